namespace Nobu13
{
    partial class FrmNobu13
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNobu13));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmFile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmReadMemory = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmWriteMemory = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmExit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmGeneralData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPlayerData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmNationData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmArmyGroupData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBeachHeadData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBuildingData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOtherData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSkillData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmTechniqueData = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmArmsOfServicesData = new System.Windows.Forms.ToolStripMenuItem();
            this.战法其他ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.技术其他ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.兵种其他ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.武将其他ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.势力其他ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.军团其他ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.据点其他ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设施其他ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmOption = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmReadme = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.proBar = new System.Windows.Forms.ToolStripProgressBar();
            this.lvwLeft = new System.Windows.Forms.ListView();
            this.tmr1 = new System.Windows.Forms.Timer(this.components);
            this.cmsPlayer = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmPlayerEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsGeneral = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmGeneralEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsNation = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmNationEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsSkill = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmSkillEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmSkillEdit1 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsArmyGroup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmArmyGroupEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsBeachHead = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmBeachHeadEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBeachHeadNameEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsTechnique = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmTechniqueEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsArmsOfServices = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmArmsOfServicesEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsBuilding = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmBuildingEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.cmsPlayer.SuspendLayout();
            this.cmsGeneral.SuspendLayout();
            this.cmsNation.SuspendLayout();
            this.cmsSkill.SuspendLayout();
            this.cmsArmyGroup.SuspendLayout();
            this.cmsBeachHead.SuspendLayout();
            this.cmsTechnique.SuspendLayout();
            this.cmsArmsOfServices.SuspendLayout();
            this.cmsBuilding.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmFile,
            this.tsmEdit,
            this.tsmSetting,
            this.tsmHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(747, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsmFile
            // 
            this.tsmFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmReadMemory,
            this.tsmWriteMemory,
            this.ToolStripMenuItem1,
            this.tsmExit});
            this.tsmFile.Name = "tsmFile";
            this.tsmFile.Size = new System.Drawing.Size(44, 21);
            this.tsmFile.Text = "文件";
            // 
            // tsmReadMemory
            // 
            this.tsmReadMemory.Name = "tsmReadMemory";
            this.tsmReadMemory.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.tsmReadMemory.Size = new System.Drawing.Size(173, 22);
            this.tsmReadMemory.Text = "读取内存";
            this.tsmReadMemory.Click += new System.EventHandler(this.tsmReadMemory_Click);
            // 
            // tsmWriteMemory
            // 
            this.tsmWriteMemory.Enabled = false;
            this.tsmWriteMemory.Name = "tsmWriteMemory";
            this.tsmWriteMemory.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.tsmWriteMemory.Size = new System.Drawing.Size(173, 22);
            this.tsmWriteMemory.Text = "写入内存";
            this.tsmWriteMemory.Click += new System.EventHandler(this.tsmWriteMemory_Click);
            // 
            // ToolStripMenuItem1
            // 
            this.ToolStripMenuItem1.Name = "ToolStripMenuItem1";
            this.ToolStripMenuItem1.Size = new System.Drawing.Size(170, 6);
            // 
            // tsmExit
            // 
            this.tsmExit.Name = "tsmExit";
            this.tsmExit.Size = new System.Drawing.Size(173, 22);
            this.tsmExit.Text = "退出";
            this.tsmExit.Click += new System.EventHandler(this.tsmExit_Click);
            // 
            // tsmEdit
            // 
            this.tsmEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmGeneralData,
            this.tsmPlayerData,
            this.tsmNationData,
            this.tsmArmyGroupData,
            this.tsmBeachHeadData,
            this.tsmBuildingData,
            this.tsmOtherData,
            this.武将其他ToolStripMenuItem,
            this.势力其他ToolStripMenuItem,
            this.军团其他ToolStripMenuItem,
            this.据点其他ToolStripMenuItem,
            this.设施其他ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.tsmSelectAll,
            this.tsmSearch,
            this.tsmExport});
            this.tsmEdit.Name = "tsmEdit";
            this.tsmEdit.Size = new System.Drawing.Size(44, 21);
            this.tsmEdit.Text = "编辑";
            // 
            // tsmGeneralData
            // 
            this.tsmGeneralData.Enabled = false;
            this.tsmGeneralData.Name = "tsmGeneralData";
            this.tsmGeneralData.Size = new System.Drawing.Size(152, 22);
            this.tsmGeneralData.Text = "全局信息";
            this.tsmGeneralData.Click += new System.EventHandler(this.tsmGeneralData_Click);
            // 
            // tsmPlayerData
            // 
            this.tsmPlayerData.Enabled = false;
            this.tsmPlayerData.Name = "tsmPlayerData";
            this.tsmPlayerData.Size = new System.Drawing.Size(152, 22);
            this.tsmPlayerData.Text = "武将信息";
            this.tsmPlayerData.Click += new System.EventHandler(this.tsmPlayerData_Click);
            // 
            // tsmNationData
            // 
            this.tsmNationData.Enabled = false;
            this.tsmNationData.Name = "tsmNationData";
            this.tsmNationData.Size = new System.Drawing.Size(152, 22);
            this.tsmNationData.Text = "势力信息";
            this.tsmNationData.Click += new System.EventHandler(this.tsmNationData_Click);
            // 
            // tsmArmyGroupData
            // 
            this.tsmArmyGroupData.Enabled = false;
            this.tsmArmyGroupData.Name = "tsmArmyGroupData";
            this.tsmArmyGroupData.Size = new System.Drawing.Size(152, 22);
            this.tsmArmyGroupData.Text = "军团信息";
            this.tsmArmyGroupData.Click += new System.EventHandler(this.tsmArmyGroupData_Click);
            // 
            // tsmBeachHeadData
            // 
            this.tsmBeachHeadData.Enabled = false;
            this.tsmBeachHeadData.Name = "tsmBeachHeadData";
            this.tsmBeachHeadData.Size = new System.Drawing.Size(152, 22);
            this.tsmBeachHeadData.Text = "据点信息";
            this.tsmBeachHeadData.Click += new System.EventHandler(this.tsmBeachHeadData_Click);
            // 
            // tsmBuildingData
            // 
            this.tsmBuildingData.Enabled = false;
            this.tsmBuildingData.Name = "tsmBuildingData";
            this.tsmBuildingData.Size = new System.Drawing.Size(152, 22);
            this.tsmBuildingData.Text = "设施信息";
            this.tsmBuildingData.Click += new System.EventHandler(this.tsmBuildingData_Click);
            // 
            // tsmOtherData
            // 
            this.tsmOtherData.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSkillData,
            this.tsmTechniqueData,
            this.tsmArmsOfServicesData,
            this.战法其他ToolStripMenuItem,
            this.技术其他ToolStripMenuItem,
            this.兵种其他ToolStripMenuItem});
            this.tsmOtherData.Enabled = false;
            this.tsmOtherData.Name = "tsmOtherData";
            this.tsmOtherData.Size = new System.Drawing.Size(152, 22);
            this.tsmOtherData.Text = "其它";
            // 
            // tsmSkillData
            // 
            this.tsmSkillData.Name = "tsmSkillData";
            this.tsmSkillData.Size = new System.Drawing.Size(124, 22);
            this.tsmSkillData.Text = "战法信息";
            this.tsmSkillData.Click += new System.EventHandler(this.tsmSkillData_Click);
            // 
            // tsmTechniqueData
            // 
            this.tsmTechniqueData.Name = "tsmTechniqueData";
            this.tsmTechniqueData.Size = new System.Drawing.Size(124, 22);
            this.tsmTechniqueData.Text = "技术信息";
            this.tsmTechniqueData.Click += new System.EventHandler(this.tsmTechniqueData_Click);
            // 
            // tsmArmsOfServicesData
            // 
            this.tsmArmsOfServicesData.Name = "tsmArmsOfServicesData";
            this.tsmArmsOfServicesData.Size = new System.Drawing.Size(124, 22);
            this.tsmArmsOfServicesData.Text = "兵种信息";
            this.tsmArmsOfServicesData.Click += new System.EventHandler(this.tsmArmsOfServicesData_Click);
            // 
            // 战法其他ToolStripMenuItem
            // 
            this.战法其他ToolStripMenuItem.Name = "战法其他ToolStripMenuItem";
            this.战法其他ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.战法其他ToolStripMenuItem.Text = "战法其他";
            this.战法其他ToolStripMenuItem.Visible = false;
            this.战法其他ToolStripMenuItem.Click += new System.EventHandler(this.战法其他ToolStripMenuItem_Click);
            // 
            // 技术其他ToolStripMenuItem
            // 
            this.技术其他ToolStripMenuItem.Name = "技术其他ToolStripMenuItem";
            this.技术其他ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.技术其他ToolStripMenuItem.Text = "技术其他";
            this.技术其他ToolStripMenuItem.Visible = false;
            this.技术其他ToolStripMenuItem.Click += new System.EventHandler(this.技术其他ToolStripMenuItem_Click);
            // 
            // 兵种其他ToolStripMenuItem
            // 
            this.兵种其他ToolStripMenuItem.Name = "兵种其他ToolStripMenuItem";
            this.兵种其他ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.兵种其他ToolStripMenuItem.Text = "兵种其他";
            this.兵种其他ToolStripMenuItem.Visible = false;
            this.兵种其他ToolStripMenuItem.Click += new System.EventHandler(this.兵种其他ToolStripMenuItem_Click);
            // 
            // 武将其他ToolStripMenuItem
            // 
            this.武将其他ToolStripMenuItem.Name = "武将其他ToolStripMenuItem";
            this.武将其他ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.武将其他ToolStripMenuItem.Text = "武将其他";
            this.武将其他ToolStripMenuItem.Visible = false;
            this.武将其他ToolStripMenuItem.Click += new System.EventHandler(this.武将其他ToolStripMenuItem_Click);
            // 
            // 势力其他ToolStripMenuItem
            // 
            this.势力其他ToolStripMenuItem.Name = "势力其他ToolStripMenuItem";
            this.势力其他ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.势力其他ToolStripMenuItem.Text = "势力其他";
            this.势力其他ToolStripMenuItem.Visible = false;
            this.势力其他ToolStripMenuItem.Click += new System.EventHandler(this.势力其他ToolStripMenuItem_Click);
            // 
            // 军团其他ToolStripMenuItem
            // 
            this.军团其他ToolStripMenuItem.Name = "军团其他ToolStripMenuItem";
            this.军团其他ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.军团其他ToolStripMenuItem.Text = "军团其他";
            this.军团其他ToolStripMenuItem.Visible = false;
            this.军团其他ToolStripMenuItem.Click += new System.EventHandler(this.军团其他ToolStripMenuItem_Click);
            // 
            // 据点其他ToolStripMenuItem
            // 
            this.据点其他ToolStripMenuItem.Name = "据点其他ToolStripMenuItem";
            this.据点其他ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.据点其他ToolStripMenuItem.Text = "据点其他";
            this.据点其他ToolStripMenuItem.Visible = false;
            this.据点其他ToolStripMenuItem.Click += new System.EventHandler(this.据点其他ToolStripMenuItem_Click);
            // 
            // 设施其他ToolStripMenuItem
            // 
            this.设施其他ToolStripMenuItem.Name = "设施其他ToolStripMenuItem";
            this.设施其他ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.设施其他ToolStripMenuItem.Text = "设施其他";
            this.设施其他ToolStripMenuItem.Visible = false;
            this.设施其他ToolStripMenuItem.Click += new System.EventHandler(this.设施其他ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(149, 6);
            // 
            // tsmSelectAll
            // 
            this.tsmSelectAll.Name = "tsmSelectAll";
            this.tsmSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.tsmSelectAll.Size = new System.Drawing.Size(152, 22);
            this.tsmSelectAll.Text = "全选";
            this.tsmSelectAll.Click += new System.EventHandler(this.tsmSelectAll_Click);
            // 
            // tsmSearch
            // 
            this.tsmSearch.Name = "tsmSearch";
            this.tsmSearch.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.tsmSearch.Size = new System.Drawing.Size(152, 22);
            this.tsmSearch.Text = "搜索";
            this.tsmSearch.Click += new System.EventHandler(this.tsmSearch_Click);
            // 
            // tsmExport
            // 
            this.tsmExport.Name = "tsmExport";
            this.tsmExport.Size = new System.Drawing.Size(152, 22);
            this.tsmExport.Text = "导出";
            this.tsmExport.Click += new System.EventHandler(this.tsmExport_Click);
            // 
            // tsmSetting
            // 
            this.tsmSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmOption});
            this.tsmSetting.Name = "tsmSetting";
            this.tsmSetting.Size = new System.Drawing.Size(44, 21);
            this.tsmSetting.Text = "设置";
            // 
            // tsmOption
            // 
            this.tsmOption.Enabled = false;
            this.tsmOption.Name = "tsmOption";
            this.tsmOption.Size = new System.Drawing.Size(100, 22);
            this.tsmOption.Text = "选项";
            // 
            // tsmHelp
            // 
            this.tsmHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmReadme});
            this.tsmHelp.Name = "tsmHelp";
            this.tsmHelp.Size = new System.Drawing.Size(44, 21);
            this.tsmHelp.Text = "帮助";
            // 
            // tsmReadme
            // 
            this.tsmReadme.Name = "tsmReadme";
            this.tsmReadme.Size = new System.Drawing.Size(124, 22);
            this.tsmReadme.Text = "使用说明";
            this.tsmReadme.Click += new System.EventHandler(this.tsmReadme_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.proBar});
            this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.statusStrip1.Location = new System.Drawing.Point(0, 390);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(747, 49);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // proBar
            // 
            this.proBar.Maximum = 1000;
            this.proBar.Name = "proBar";
            this.proBar.Size = new System.Drawing.Size(742, 16);
            this.proBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // lvwLeft
            // 
            this.lvwLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwLeft.FullRowSelect = true;
            this.lvwLeft.GridLines = true;
            this.lvwLeft.Location = new System.Drawing.Point(0, 25);
            this.lvwLeft.Name = "lvwLeft";
            this.lvwLeft.Size = new System.Drawing.Size(747, 365);
            this.lvwLeft.TabIndex = 2;
            this.lvwLeft.UseCompatibleStateImageBehavior = false;
            this.lvwLeft.View = System.Windows.Forms.View.Details;
            this.lvwLeft.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwLeft_ColumnClick);
            // 
            // tmr1
            // 
            this.tmr1.Interval = 500;
            this.tmr1.Tick += new System.EventHandler(this.tmr1_Tick);
            // 
            // cmsPlayer
            // 
            this.cmsPlayer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmPlayerEdit});
            this.cmsPlayer.Name = "cmsPlayer";
            this.cmsPlayer.Size = new System.Drawing.Size(101, 26);
            // 
            // tsmPlayerEdit
            // 
            this.tsmPlayerEdit.Name = "tsmPlayerEdit";
            this.tsmPlayerEdit.Size = new System.Drawing.Size(100, 22);
            this.tsmPlayerEdit.Text = "编辑";
            this.tsmPlayerEdit.Click += new System.EventHandler(this.tsmPlayerEdit_Click);
            // 
            // cmsGeneral
            // 
            this.cmsGeneral.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmGeneralEdit});
            this.cmsGeneral.Name = "cmsPlayer";
            this.cmsGeneral.Size = new System.Drawing.Size(101, 26);
            // 
            // tsmGeneralEdit
            // 
            this.tsmGeneralEdit.Name = "tsmGeneralEdit";
            this.tsmGeneralEdit.Size = new System.Drawing.Size(100, 22);
            this.tsmGeneralEdit.Text = "编辑";
            this.tsmGeneralEdit.Click += new System.EventHandler(this.tsmGeneralEdit_Click);
            // 
            // cmsNation
            // 
            this.cmsNation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmNationEdit});
            this.cmsNation.Name = "cmsPlayer";
            this.cmsNation.Size = new System.Drawing.Size(101, 26);
            // 
            // tsmNationEdit
            // 
            this.tsmNationEdit.Name = "tsmNationEdit";
            this.tsmNationEdit.Size = new System.Drawing.Size(100, 22);
            this.tsmNationEdit.Text = "编辑";
            this.tsmNationEdit.Click += new System.EventHandler(this.tsmNationEdit_Click);
            // 
            // cmsSkill
            // 
            this.cmsSkill.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmSkillEdit,
            this.tsmSkillEdit1});
            this.cmsSkill.Name = "cmsPlayer";
            this.cmsSkill.Size = new System.Drawing.Size(101, 48);
            // 
            // tsmSkillEdit
            // 
            this.tsmSkillEdit.Name = "tsmSkillEdit";
            this.tsmSkillEdit.Size = new System.Drawing.Size(100, 22);
            this.tsmSkillEdit.Text = "编辑";
            this.tsmSkillEdit.Click += new System.EventHandler(this.tsmSkillEdit_Click);
            // 
            // tsmSkillEdit1
            // 
            this.tsmSkillEdit1.Name = "tsmSkillEdit1";
            this.tsmSkillEdit1.Size = new System.Drawing.Size(100, 22);
            this.tsmSkillEdit1.Text = "效果";
            this.tsmSkillEdit1.Click += new System.EventHandler(this.tsmSkillEdit1_Click);
            // 
            // cmsArmyGroup
            // 
            this.cmsArmyGroup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmArmyGroupEdit});
            this.cmsArmyGroup.Name = "cmsPlayer";
            this.cmsArmyGroup.Size = new System.Drawing.Size(101, 26);
            // 
            // tsmArmyGroupEdit
            // 
            this.tsmArmyGroupEdit.Name = "tsmArmyGroupEdit";
            this.tsmArmyGroupEdit.Size = new System.Drawing.Size(100, 22);
            this.tsmArmyGroupEdit.Text = "编辑";
            this.tsmArmyGroupEdit.Click += new System.EventHandler(this.tsmArmyGroupEdit_Click);
            // 
            // cmsBeachHead
            // 
            this.cmsBeachHead.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmBeachHeadEdit,
            this.tsmBeachHeadNameEdit});
            this.cmsBeachHead.Name = "cmsPlayer";
            this.cmsBeachHead.Size = new System.Drawing.Size(101, 48);
            // 
            // tsmBeachHeadEdit
            // 
            this.tsmBeachHeadEdit.Name = "tsmBeachHeadEdit";
            this.tsmBeachHeadEdit.Size = new System.Drawing.Size(100, 22);
            this.tsmBeachHeadEdit.Text = "编辑";
            this.tsmBeachHeadEdit.Click += new System.EventHandler(this.tsmBeachHeadEdit_Click);
            // 
            // tsmBeachHeadNameEdit
            // 
            this.tsmBeachHeadNameEdit.Name = "tsmBeachHeadNameEdit";
            this.tsmBeachHeadNameEdit.Size = new System.Drawing.Size(100, 22);
            this.tsmBeachHeadNameEdit.Text = "名称";
            this.tsmBeachHeadNameEdit.Click += new System.EventHandler(this.tsmBeachHeadNameEdit_Click);
            // 
            // cmsTechnique
            // 
            this.cmsTechnique.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmTechniqueEdit});
            this.cmsTechnique.Name = "cmsPlayer";
            this.cmsTechnique.Size = new System.Drawing.Size(101, 26);
            // 
            // tsmTechniqueEdit
            // 
            this.tsmTechniqueEdit.Name = "tsmTechniqueEdit";
            this.tsmTechniqueEdit.Size = new System.Drawing.Size(100, 22);
            this.tsmTechniqueEdit.Text = "编辑";
            this.tsmTechniqueEdit.Click += new System.EventHandler(this.tsmTechniqueEdit_Click);
            // 
            // cmsArmsOfServices
            // 
            this.cmsArmsOfServices.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmArmsOfServicesEdit});
            this.cmsArmsOfServices.Name = "cmsPlayer";
            this.cmsArmsOfServices.Size = new System.Drawing.Size(101, 26);
            // 
            // tsmArmsOfServicesEdit
            // 
            this.tsmArmsOfServicesEdit.Name = "tsmArmsOfServicesEdit";
            this.tsmArmsOfServicesEdit.Size = new System.Drawing.Size(100, 22);
            this.tsmArmsOfServicesEdit.Text = "编辑";
            this.tsmArmsOfServicesEdit.Click += new System.EventHandler(this.tsmArmsOfServicesEdit_Click);
            // 
            // cmsBuilding
            // 
            this.cmsBuilding.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmBuildingEdit});
            this.cmsBuilding.Name = "cmsPlayer";
            this.cmsBuilding.Size = new System.Drawing.Size(101, 26);
            // 
            // tsmBuildingEdit
            // 
            this.tsmBuildingEdit.Name = "tsmBuildingEdit";
            this.tsmBuildingEdit.Size = new System.Drawing.Size(100, 22);
            this.tsmBuildingEdit.Text = "编辑";
            this.tsmBuildingEdit.Click += new System.EventHandler(this.tsmBuildingEdit_Click);
            // 
            // FrmNobu13
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(747, 439);
            this.Controls.Add(this.lvwLeft);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmNobu13";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "信长13-天道修改器";
            this.Load += new System.EventHandler(this.FrmNobu13_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.cmsPlayer.ResumeLayout(false);
            this.cmsGeneral.ResumeLayout(false);
            this.cmsNation.ResumeLayout(false);
            this.cmsSkill.ResumeLayout(false);
            this.cmsArmyGroup.ResumeLayout(false);
            this.cmsBeachHead.ResumeLayout(false);
            this.cmsTechnique.ResumeLayout(false);
            this.cmsArmsOfServices.ResumeLayout(false);
            this.cmsBuilding.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmFile;
        private System.Windows.Forms.ToolStripMenuItem tsmReadMemory;
        private System.Windows.Forms.ToolStripMenuItem tsmWriteMemory;
        private System.Windows.Forms.ToolStripSeparator ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem tsmExit;
        private System.Windows.Forms.ToolStripMenuItem tsmEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmPlayerData;
        private System.Windows.Forms.ToolStripMenuItem tsmSetting;
        private System.Windows.Forms.ToolStripMenuItem tsmOption;
        private System.Windows.Forms.ToolStripMenuItem tsmHelp;
        private System.Windows.Forms.ToolStripMenuItem tsmReadme;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Timer tmr1;
        private System.Windows.Forms.ContextMenuStrip cmsPlayer;
        private System.Windows.Forms.ToolStripMenuItem tsmPlayerEdit;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem tsmSearch;
        internal System.Windows.Forms.ListView lvwLeft;
        private System.Windows.Forms.ToolStripMenuItem tsmSelectAll;
        private System.Windows.Forms.ToolStripMenuItem 武将其他ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripProgressBar proBar;
        private System.Windows.Forms.ToolStripMenuItem tsmGeneralData;
        private System.Windows.Forms.ContextMenuStrip cmsGeneral;
        private System.Windows.Forms.ToolStripMenuItem tsmGeneralEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmNationData;
        private System.Windows.Forms.ToolStripMenuItem 势力其他ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmsNation;
        private System.Windows.Forms.ToolStripMenuItem tsmNationEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmOtherData;
        private System.Windows.Forms.ToolStripMenuItem tsmSkillData;
        private System.Windows.Forms.ContextMenuStrip cmsSkill;
        private System.Windows.Forms.ToolStripMenuItem tsmSkillEdit;
        private System.Windows.Forms.ToolStripMenuItem 战法其他ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmSkillEdit1;
        private System.Windows.Forms.ToolStripMenuItem tsmArmyGroupData;
        private System.Windows.Forms.ToolStripMenuItem 军团其他ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmsArmyGroup;
        private System.Windows.Forms.ToolStripMenuItem tsmArmyGroupEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmBeachHeadData;
        private System.Windows.Forms.ToolStripMenuItem 据点其他ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmsBeachHead;
        private System.Windows.Forms.ToolStripMenuItem tsmBeachHeadEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmBeachHeadNameEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmTechniqueData;
        private System.Windows.Forms.ToolStripMenuItem 技术其他ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmsTechnique;
        private System.Windows.Forms.ToolStripMenuItem tsmTechniqueEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmExport;
        private System.Windows.Forms.ToolStripMenuItem tsmArmsOfServicesData;
        private System.Windows.Forms.ToolStripMenuItem 兵种其他ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmsArmsOfServices;
        private System.Windows.Forms.ToolStripMenuItem tsmArmsOfServicesEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmBuildingData;
        private System.Windows.Forms.ToolStripMenuItem 设施其他ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cmsBuilding;
        private System.Windows.Forms.ToolStripMenuItem tsmBuildingEdit;
    }
}
