/*
 * Main window of the editor: it loads settings and paths at start-up, attaches to the game
 * process, lets the user browse each data category in lvwLeft, and writes edits back. All of these
 * steps share state through the static StaticMode and BasicSetting classes. So a read must come
 * first: it sets StaticMode.Memory and enables the menus that show, edit and write data. Choosing
 * a category lets its manager fill the grid and swaps in that category's right-click menu. The
 * edit entries on that menu copy the selected row ids into BasicSetting.UserowLeft and open a
 * modal editor. A write then pushes only the categories flagged in BasicSetting.MemoryEdited and
 * clears those flags.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Configuration;

using Nobu13.BLL;
using Nobu13.Mode;

namespace Nobu13
{
    public partial class FrmNobu13 : Form
    {
        public FrmNobu13()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs start-up in a fixed order: settings, the res path check, the database path built
        /// from it, language ids, control texts, then MySetting. An exception stops the chain at
        /// that step, shows its message and arms tmr1, so the window closes itself.
        /// </summary>
        private void FrmNobu13_Load(object sender, EventArgs e)
        {
            try
            {
                //加载设置
                new BasicSettingManager();           
                //加载游戏资源文件夹

                //加载Nobu13.mdb文件路径
                if (String.IsNullOrEmpty(NHL_7.CSharp.BasicSetting.ResPath))
                {
                    // An empty ResPath stops loading. The message follows the configured language:
                    // Chinese text for the two Chinese settings and English for anything else.
                    switch (NHL_7.CSharp.BasicSetting.Language)
                    {
                        case "简体中文": 
                        case "繁體中文":
                            throw (new Exception("找不到res文件夹！"));
                        default:
                            throw (new Exception("The directory 'res' can not be found!"));
                    }
                }
                // Example: a ResPath of C:\Game\res gives C:\Game\res\Nobu13.mdb. DbPath is set
                // only after the check above, so it is never built from an empty folder.
                NHL_7.CSharp.BasicSetting.DbPath =
                    NHL_7.CSharp.BasicSetting.ResPath + "\\Nobu13.mdb";

                //加载languageid
                new LanguageIdManager();

                ChangeControlText();

                //加载mysetting
                new MySettingManager();
            }
            catch (Exception ex)
            {
                // OK is the only button, so dismissing the error always enables the timer.
                if (MessageBox.Show(ex.Message, "NHL_7 Games Editor",
               MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                    tmr1.Enabled = true;
            }
        }

        private void tmr1_Tick(object sender, EventArgs e)
        {
            // Once enabled, the timer ticks every 500 ms. Created limits the Close to a form whose
            // window exists.
            if (this.Created) this.Close();
        }

        //读取内存
        private void tsmReadMemory_Click(object sender, EventArgs e)
        {
            // Clear drops both items and columns, so nothing from an earlier read stays in the
            // grid.
            lvwLeft.Clear();

            //关闭已经打开的进程
            if (StaticMode.Memory != null && StaticMode.Memory.Handle != 0) StaticMode.Memory.DllClose();
            // Each read puts a new reader into the shared StaticMode.Memory, which every manager
            // and the write handler then use.
            StaticMode.Memory = new NHL_7.VB.MemoryReadAndWrite();
            // A failure to attach is reported and ends the read, so nothing is read from no
            // process and the menus stay as they were.
            try
            {
                StaticMode.Memory.DllStart(StaticMode.MySetting.ProcessName);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "NHL_7 Games Editor", 
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            //判断是否旧句柄
            if (StaticMode.Memory.Handle == BasicSetting.OldHandle)
            {
                // The same handle as the previous read means the same process is still attached,
                // and IsOldHandle passes this on to later code.
                BasicSetting.IsOldHandle = true;
            }
            else
            {
                // For a new handle, the handle is stored as the reference that the next read
                // compares against.
                BasicSetting.IsOldHandle = false;
                BasicSetting.OldHandle = StaticMode.Memory.Handle;
            }

            // DealWith runs before LastDealWith, and both work on the process attached just above.
            Nobu13Manager nobu13 = new Nobu13Manager();
            nobu13.DealWith();
            nobu13.LastDealWith();

            // A fresh edit record means a later write covers only edits made after this read.
            BasicSetting.MemoryEdited = new BasicSetting.SMemoryEdited();
            
            //打开一些菜单选项
            tsmWriteMemory.Enabled = true;
            // These menus start disabled in the designer and open only after a read, which
            // guarantees StaticMode.Memory is set before any show, edit or write handler uses it.
            tsmPlayerData.Enabled = true;
            tsmNationData.Enabled = true;
            tsmArmyGroupData.Enabled = true;
            tsmBeachHeadData.Enabled = true;
            tsmBuildingData.Enabled = true;
            tsmOtherData.Enabled = true;
        }

        //写入内存
        private void tsmWriteMemory_Click(object sender, EventArgs e)
        {
            // A handle of 0 means no process is attached, so nothing is written.
            if (StaticMode.Memory.Handle == 0) return;

            //部分名称编辑
            if (BasicSetting.MemoryEdited.General) 
                new GeneralManager().Write(StaticMode.Memory);
            // Each manager writes only if its category was flagged since the last read or write.
            // Unflagged categories leave the game's memory untouched, and the categories are
            // written in this fixed order.
            if (BasicSetting.MemoryEdited.Player)
                new PlayerManager().Write(StaticMode.Memory);
            if (BasicSetting.MemoryEdited.Nation)
                new NationManager().Write(StaticMode.Memory);
            if (BasicSetting.MemoryEdited.ArmyGroup)
               new ArmyGroupManager().Write(StaticMode.Memory);
            if (BasicSetting.MemoryEdited.BeachHead) 
                new BeachHeadManager().Write(StaticMode.Memory);
            if (BasicSetting.MemoryEdited.Building) 
                new BuildingManager().Write(StaticMode.Memory);
            if (BasicSetting.MemoryEdited.Skill)
                new SkillManager().Write(StaticMode.Memory);
            if (BasicSetting.MemoryEdited.Technique)
                new TechniqueManager().Write(StaticMode.Memory);
            if (BasicSetting.MemoryEdited.ArmsOfServices)
                new ArmsOfServicesManager().Write(StaticMode.Memory);

            // Clearing the flags means that writing again without new edits writes nothing.
            BasicSetting.MemoryEdited = new BasicSetting.SMemoryEdited();
        }

        //退出系统
        private void tsmExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //打开使用说明
        private void tsmReadme_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens readme.txt from the res folder with the shell's default program. If the
                // file is missing, the error box is shown instead.
                System.Diagnostics.Process.Start(NHL_7.CSharp.BasicSetting.ResPath + "\\readme.txt");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "NHL_7 Games Editor",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //全局
        private void tsmGeneralData_Click(object sender, EventArgs e)
        {
            // All category handlers follow this pattern. ModifyType goes into the shared
            // BasicSetting first. The manager then fills lvwLeft and reports progress on proBar.
            // Finally the grid's right-click menu is swapped, so its edit entries act on this
            // category.
            BasicSetting.ModifyType = "general";
            new GeneralManager().Show(this.lvwLeft, this.proBar);

            this.lvwLeft.ContextMenuStrip = cmsGeneral;
        }

        //武将
        private void tsmPlayerData_Click(object sender, EventArgs e)
        {
            BasicSetting.ModifyType = "player";
            new PlayerManager().Show(this.lvwLeft, this.proBar);

            this.lvwLeft.ContextMenuStrip = cmsPlayer;
        }

        //势力
        private void tsmNationData_Click(object sender, EventArgs e)
        {
            BasicSetting.ModifyType = "nation";
            new NationManager().Show(this.lvwLeft, this.proBar);

            this.lvwLeft.ContextMenuStrip = cmsNation;
        }

        //军团
        private void tsmArmyGroupData_Click(object sender, EventArgs e)
        {
            BasicSetting.ModifyType = "armygroup";
            new ArmyGroupManager().Show(this.lvwLeft, this.proBar);

            this.lvwLeft.ContextMenuStrip = cmsArmyGroup;
        }

        //据点
        private void tsmBeachHeadData_Click(object sender, EventArgs e)
        {
            BasicSetting.ModifyType = "beachhead";
            new BeachHeadManager().Show(this.lvwLeft, this.proBar);

            this.lvwLeft.ContextMenuStrip = cmsBeachHead;
        }

        //设施
        private void tsmBuildingData_Click(object sender, EventArgs e)
        {
            BasicSetting.ModifyType = "building";
            new BuildingManager().Show(this.lvwLeft, this.proBar);

            this.lvwLeft.ContextMenuStrip = cmsBuilding;
        }

        //战法
        private void tsmSkillData_Click(object sender, EventArgs e)
        {
            // The skill menu differs from the others: it carries two entries, one opening FrmPgd
            // and one opening FrmCheck.
            BasicSetting.ModifyType = "skill";
            new SkillManager().Show(this.lvwLeft, this.proBar);

            this.lvwLeft.ContextMenuStrip = cmsSkill;
        }

        //技术
        private void tsmTechniqueData_Click(object sender, EventArgs e)
        {
            BasicSetting.ModifyType = "technique";
            new TechniqueManager().Show(this.lvwLeft, this.proBar);

            this.lvwLeft.ContextMenuStrip = cmsTechnique;
        }

        //兵种
        private void tsmArmsOfServicesData_Click(object sender, EventArgs e)
        {
            BasicSetting.ModifyType = "armsofservices";
            new ArmsOfServicesManager().Show(this.lvwLeft, this.proBar);

            this.lvwLeft.ContextMenuStrip = cmsArmsOfServices;
        }

        //以下均为临时的

        //武将其他
        private void 武将其他ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // These menu items are hidden in the designer. ShowOthers gets only the grid, and
            // ModifyType and the context menu are left as the last category set them.
            new PlayerManager().ShowOthers(this.lvwLeft);
        }

        //势力
        private void 势力其他ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new NationManager().ShowOthers(this.lvwLeft);
        }

        //军团
        private void 军团其他ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ArmyGroupManager().ShowOthers(this.lvwLeft);
        }

        //据点
        private void 据点其他ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new BeachHeadManager().ShowOthers(this.lvwLeft);
        }

        //设施
        private void 设施其他ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new BuildingManager().ShowOthers(this.lvwLeft);
        }

        //战法
        private void 战法其他ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new SkillManager().ShowOthers(this.lvwLeft);
        }

        //技术
        private void 技术其他ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new TechniqueManager().ShowOthers(this.lvwLeft);
        }

        //兵种
        private void 兵种其他ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new ArmsOfServicesManager().ShowOthers(this.lvwLeft);
        }

        //全选
        private void tsmSelectAll_Click(object sender, EventArgs e)
        {
            // Selecting every row lets export and the edit entries act on the whole list.
            foreach (ListViewItem lvi in lvwLeft.Items)
                lvi.Selected = true;
        }

        //搜索
        private void tsmSearch_Click(object sender, EventArgs e)
        {
            // A grid with one row or none counts as nothing to search, so a warning replaces the
            // dialog.
            if (lvwLeft.Items.Count <= 1) 
            {
                MessageBox.Show("没有可搜索的内容！", "NHL_7 Games Editor",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            //显示搜索窗体
            new FrmSearch(lvwLeft, StaticMode.LanguageId).ShowDialog(); 
        }

        //导出
        private void tsmExport_Click(object sender, EventArgs e)
        {
            // Export needs at least one selected row. The output is tab-separated, one line per
            // row. Example: columns Id and Name with one selected row 5/Sun give
            // "Id\tName\t\r\n5\tSun\t\r\n".
            if (lvwLeft.SelectedItems.Count < 1) return;

            System.Text.StringBuilder strAll = new System.Text.StringBuilder("");
            // The header line holds every column title, each followed by a tab, including the last
            // one.
            for (int i = 0; i < lvwLeft.Columns.Count; i++)
            {
                strAll.Append(lvwLeft.Columns[i].Text);
                strAll.Append("\t");
            }
            strAll.Append("\r\n");
            // Each selected row writes one sub-item per column in column order, so every exported
            // row needs as many sub-items as the grid has columns.
            foreach (ListViewItem LVItems in lvwLeft.SelectedItems)
            {
                for (int i = 0; i < lvwLeft.Columns.Count; i++)
                {
                    strAll.Append(LVItems.SubItems[i].Text);
                    strAll.Append("\t");
                }
                strAll.Append("\r\n");
            }
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = @"*.txt|*.txt|*.*|*.*";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Encoding.Unicode writes UTF-16 with a byte order mark. Nothing is written if the
                // dialog is cancelled.
                File.WriteAllText(sfd.FileName, strAll.ToString(), System.Text.Encoding.Unicode);
            }
        }

        //change 
        private void ChangeControlText()
        {
        }

        //编辑以下为菜单内的操作
        private void tsmGeneralEdit_Click(object sender, EventArgs e)
        {
            // Unlike the other edit handlers, this one gathers no row ids. FrmPgd receives only
            // this form and a General instance.
            if (this.lvwLeft.SelectedItems.Count < 1) return;
            new FrmPgd(this, new General()).ShowDialog();
        }

        /// <summary>
        /// The edit handlers below share one pattern. The first column of each selected row is
        /// parsed as an integer id into the shared BasicSetting.UserowLeft, then a modal editor
        /// opens with this form and a new entity for the category.
        /// </summary>
        private void tsmPlayerEdit_Click(object sender, EventArgs e)
        {
            if (this.lvwLeft.SelectedItems.Count < 1) return;
            // The array is sized to the selection. Example: selected rows with ids 3 and 17 give
            // UserowLeft {3, 17}, in list order. A first column that is not an integer makes
            // Convert.ToInt32 throw.
            BasicSetting.UserowLeft = new int[lvwLeft.SelectedItems.Count];
            Int32 i = 0;
            foreach(ListViewItem lvi in lvwLeft.SelectedItems)
            {
                BasicSetting.UserowLeft[i++] = Convert.ToInt32(lvi.Text);
            }
            new FrmPgd(this, new Player()).ShowDialog();
        }

        private void tsmNationEdit_Click(object sender, EventArgs e)
        {
            if (this.lvwLeft.SelectedItems.Count < 1) return;
            BasicSetting.UserowLeft = new int[lvwLeft.SelectedItems.Count];
            Int32 i = 0;
            foreach(ListViewItem lvi in lvwLeft.SelectedItems)
            {
                BasicSetting.UserowLeft[i++] = Convert.ToInt32(lvi.Text);
            }
            new FrmPgd(this, new Nation()).ShowDialog();
        }

        private void tsmArmyGroupEdit_Click(object sender, EventArgs e)
        {
            if (this.lvwLeft.SelectedItems.Count < 1) return;
            BasicSetting.UserowLeft = new int[lvwLeft.SelectedItems.Count];
            Int32 i = 0;
            foreach(ListViewItem lvi in lvwLeft.SelectedItems)
            {
                BasicSetting.UserowLeft[i++] = Convert.ToInt32(lvi.Text);
            }
            new FrmPgd(this, new ArmyGroup()).ShowDialog();
        }

        private void tsmBeachHeadEdit_Click(object sender, EventArgs e)
        {
            if (this.lvwLeft.SelectedItems.Count < 1) return;
            BasicSetting.UserowLeft = new int[lvwLeft.SelectedItems.Count];
            Int32 i = 0;
            foreach(ListViewItem lvi in lvwLeft.SelectedItems)
            {
                BasicSetting.UserowLeft[i++] = Convert.ToInt32(lvi.Text);
            }
            new FrmPgd(this, new BeachHead()).ShowDialog();
        }

        //据点名称编辑
        private void tsmBeachHeadNameEdit_Click(object sender, EventArgs e)
        {
            if (this.lvwLeft.SelectedItems.Count < 1) return;
            BasicSetting.UserowLeft = new int[lvwLeft.SelectedItems.Count];
            Int32 i = 0;
            foreach(ListViewItem lvi in lvwLeft.SelectedItems)
            {
                BasicSetting.UserowLeft[i++] = Convert.ToInt32(lvi.Text);
            }
            // The name entry uses the same rows but passes a BeachHeadName instead of a BeachHead.
            new FrmPgd(this, new BeachHeadName()).ShowDialog();
        }

        private void tsmBuildingEdit_Click(object sender, EventArgs e)
        {
            if (this.lvwLeft.SelectedItems.Count < 1) return;
            BasicSetting.UserowLeft = new int[lvwLeft.SelectedItems.Count];
            Int32 i = 0;
            foreach(ListViewItem lvi in lvwLeft.SelectedItems)
            {
                BasicSetting.UserowLeft[i++] = Convert.ToInt32(lvi.Text);
            }
            new FrmPgd(this, new Building()).ShowDialog();
        }

        private void tsmSkillEdit_Click(object sender, EventArgs e)
        {
            if (this.lvwLeft.SelectedItems.Count < 1) return;
            BasicSetting.UserowLeft = new int[lvwLeft.SelectedItems.Count];
            Int32 i = 0;
            foreach(ListViewItem lvi in lvwLeft.SelectedItems)
            {
                BasicSetting.UserowLeft[i++] = Convert.ToInt32(lvi.Text);
            }
            new FrmPgd(this, new Skill()).ShowDialog();
        }

        private void tsmSkillEdit1_Click(object sender, EventArgs e)
        {
            if (this.lvwLeft.SelectedItems.Count < 1) return;
            BasicSetting.UserowLeft = new int[lvwLeft.SelectedItems.Count];
            Int32 i = 0;
            foreach(ListViewItem lvi in lvwLeft.SelectedItems)
            {
                BasicSetting.UserowLeft[i++] = Convert.ToInt32(lvi.Text);
            }
            // The skill menu's second entry sends the same rows and a Skill to FrmCheck rather
            // than FrmPgd.
            new FrmCheck(this, new Skill()).ShowDialog();
        }

        private void tsmTechniqueEdit_Click(object sender, EventArgs e)
        {
            if (this.lvwLeft.SelectedItems.Count < 1) return;
            BasicSetting.UserowLeft = new int[lvwLeft.SelectedItems.Count];
            Int32 i = 0;
            foreach(ListViewItem lvi in lvwLeft.SelectedItems)
            {
                BasicSetting.UserowLeft[i++] = Convert.ToInt32(lvi.Text);
            }
            new FrmPgd(this, new Technique()).ShowDialog();
        }

        private void tsmArmsOfServicesEdit_Click(object sender, EventArgs e)
        {
            if (this.lvwLeft.SelectedItems.Count < 1) return;
            BasicSetting.UserowLeft = new int[lvwLeft.SelectedItems.Count];
            Int32 i = 0;
            foreach(ListViewItem lvi in lvwLeft.SelectedItems)
            {
                BasicSetting.UserowLeft[i++] = Convert.ToInt32(lvi.Text);
            }
            new FrmPgd(this, new ArmsOfServices()).ShowDialog();
        }

        private void lvwLeft_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Set the ListViewItemSorter property to a new ListViewColumnSorter 
            // object. Setting this property immediately sorts the 
            // ListView using the ListViewColumnSorter object.
            this.lvwLeft.ListViewItemSorter = new NHL_7.CSharp.ListViewColumnSorter(this.lvwLeft, e.Column);
            // Clearing the sorter right after the sort keeps the rows in sorted order. It also
            // stops the ListView from re-sorting when items are later added or changed, so each
            // column click sorts exactly once.
            this.lvwLeft.ListViewItemSorter = null;
        }

    }
}
