/*
 * Loads 264 base records and their 264 name records from a game process into
 * StaticMode.BeachHeadList and StaticMode.BeachHeadNameList, shows the bases in list views, merges
 * property-grid edits into one or many selected bases, and writes both tables back through
 * MemoryReadAndWrite. Read must run first: it builds the lists and the address/index maps, with
 * base i at Address.BeachHead + i * 352 and name i at Address.BeachHeadName + i * 48; Nobu13Manager
 * then links each base to its name, army group and holder. Two dialogs share one edit:
 * TransferBeforeEdit prepares both the base (BeachHead_Mod) and its name (BeachHeadName_Mod),
 * ChangeValue marks whichever grid changed, and TransferAfterEdit copies only the marked fields
 * into every selected base and its name record.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Nobu13;
using Nobu13.Mode;

namespace Nobu13.BLL {
    /// <summary>
    /// Holds no state of its own; all data lives in StaticMode and BasicSetting.
    /// </summary>
    class BeachHeadManager {
        /// <summary>
        /// Column keys and captions, in the order Show adds them after "Id" and Cells fills them.
        /// </summary>
        private static readonly string[,] columns = {
            {"Name", "名称"}, {"Pronounciation", "读音"},
            {"Soldier", "兵力"}, {"Injured", "伤兵"}, {"Horse", "马匹"}, {"Gun", "铁炮"},
            {"Pochengchui", "破城槌"}, {"Gongchenglu", "攻城櫓"}, {"Datong", "大筒"},
            {"Morale", "士气"}, {"Energy", "体力"}, {"ArmyGroup", "军团"}, {"Host", "城主"}};

        /// <summary>
        /// 得到据点信息
        /// </summary>
        public void Read(NHL_7.VB.MemoryReadAndWrite memory) {
            // Also finds Address.BeachHeadName.
            AddressManager.GetBeachHeadAddress();
            StaticMode.BeachHeadList = new List<BeachHead>();
            StaticMode.BeachHeadAddress_Id = new Dictionary<int, int>();
            StaticMode.BeachHeadId_Address = new Dictionary<int, int>();
            StaticMode.BeachHeadNameList = new List<BeachHeadName>();
            StaticMode.BeachHeadNameAddress_Id = new Dictionary<int, int>();
            StaticMode.BeachHeadNameId_Address = new Dictionary<int, int>();
            // Offsets within a record: Soldier 4, Injured 8, Horse 12, Gun 16, Pochengchui 20,
            // Gongchenglu 24, Datong 28, Morale 32, Energy 36, ArmyGroupAddress 40, HostAddress 44
            // (the holder, a player record), NameAddress 260 (a name record); every other 4-byte
            // slot from 48 to 348 is lp, 272 (lp110) being the building chain. A name record
            // (stride 48) holds the name at 4..13 and the reading at 14..23.
            for (int i = 0; i < Amount.BEACHHEAD; i++) {
                int a = Address.BeachHead + i * 352;
                BeachHead bh = new BeachHead();
                StaticMode.BeachHeadAddress_Id.Add(a, i);
                StaticMode.BeachHeadId_Address.Add(i, a);
                bh.Id = i;
                // Nobu13Manager adds the name once names are linked.
                bh.IdName = bh.Id + "\t";
                bh.Soldier = MemoryManager.ReadInt(memory, a + 4);
                bh.Injured = MemoryManager.ReadInt(memory, a + 8);
                bh.Horse = MemoryManager.ReadInt(memory, a + 12);
                bh.Gun = MemoryManager.ReadInt(memory, a + 16);
                bh.Pochengchui = MemoryManager.ReadInt(memory, a + 20);
                bh.Gongchenglu = MemoryManager.ReadInt(memory, a + 24);
                bh.Datong = MemoryManager.ReadInt(memory, a + 28);
                bh.Morale = MemoryManager.ReadInt(memory, a + 32);
                bh.Energy = MemoryManager.ReadInt(memory, a + 36);
                bh.ArmyGroupAddress = MemoryManager.ReadInt(memory, a + 40);
                bh.HostAddress = MemoryManager.ReadInt(memory, a + 44);
                bh.NameAddress = MemoryManager.ReadInt(memory, a + 260);
                //hc
                bh.lp = new Dictionary<string, int>();
                for (int off = 48; off < 352; off += 4)
                    if (off != 260) bh.lp.Add("lp" + Convert.ToString(off, 16), MemoryManager.ReadInt(memory, a + off));
                StaticMode.BeachHeadList.Add(bh);

                //据点名称
                int na = Address.BeachHeadName + i * 48;
                BeachHeadName n = new BeachHeadName();
                StaticMode.BeachHeadNameAddress_Id.Add(na, i);
                StaticMode.BeachHeadNameId_Address.Add(i, na);
                n.Id = i;
                n.NameBytes = MemoryManager.ReadBytes(memory, na + 4, 10);
                n.Name = MemoryManager.Decode(n.NameBytes);
                n.PronounciationBytes = MemoryManager.ReadBytes(memory, na + 14, 10);
                n.Pronounciation = MemoryManager.Decode(n.PronounciationBytes);
                StaticMode.BeachHeadNameList.Add(n);
            }
        }

        /// <summary>
        /// 显示
        /// </summary>
        public void Show(ListView lvw, ToolStripProgressBar proBar) {
            lvw.Clear();
            //显示标题
            lvw.Columns.Add("Id", "序号");
            for (int k = 0; k < columns.GetLength(0); k++)
                lvw.Columns.Add(columns[k, 0], columns[k, 1]);
            lvw.BeginUpdate();
            //显示内容
            for (int i = 0; i < Amount.BEACHHEAD; i++) {
                ListViewItem item = new ListViewItem(i.ToString());
                item.SubItems.AddRange(Cells(StaticMode.BeachHeadList[i]));
                item.SubItems.Add("");
                lvw.Items.Add(item);
                ControlManager.ChangeProBar(proBar, i, Amount.BEACHHEAD);
            }
            ControlManager.ChangeListViewWidth(lvw, proBar);
            lvw.EndUpdate();
        }

        /// <summary>
        /// One base's cells in the order of columns; an unlinked name, army group or holder shows
        /// as empty cells, and an army group by its leader's name.
        /// </summary>
        private string[] Cells(BeachHead bh) {
            return new string[] {
                bh.Name == null ? "" : bh.Name.Name,
                bh.Name == null ? "" : bh.Name.Pronounciation,
                bh.Soldier.ToString(),
                bh.Injured.ToString(),
                bh.Horse.ToString(),
                bh.Gun.ToString(),
                bh.Pochengchui.ToString(),
                bh.Gongchenglu.ToString(),
                bh.Datong.ToString(),
                bh.Morale.ToString(),
                bh.Energy.ToString(),
                bh.ArmyGroup == null || bh.ArmyGroup.Host == null ? "" : bh.ArmyGroup.Host.FullName,
                bh.Host == null ? "" : bh.Host.FullName};
        }

        /// <summary>
        /// 显示hc
        /// </summary>
        public void ShowOthers(ListView lvw) {
            ControlManager.ShowOthers(lvw, "名称", StaticMode.BeachHeadList.Select(bh => bh.Name == null ? "" : bh.Name.Name).ToList(),
                StaticMode.BeachHeadList.Select(r => r.lp).ToList());
        }

        /// <summary>
        /// 编辑前传值
        /// </summary>
        public void TransferBeforeEdit() {
            // The first selected base supplies the starting values for both dialogs; the fresh
            // BeachHead_B and BeachHeadName_B hold no marks.
            int iRow = BasicSetting.UserowLeft[0];
            StaticMode.BeachHead_Mod = (BeachHead)StaticMode.BeachHeadList[iRow].Clone();
            StaticMode.BeachHead_B = new BeachHead();
            StaticMode.BeachHeadName_Mod = StaticMode.BeachHead_Mod.Name == null ? new BeachHeadName() : (BeachHeadName)StaticMode.BeachHead_Mod.Name.Clone();
            StaticMode.BeachHeadName_B = new BeachHeadName();
        }

        /// <summary>
        /// 修改propertygird中的值后
        /// </summary>
        public void ChangeValue(PropertyValueChangedEventArgs e) {
            string sLabel = e.ChangedItem.Label;
            // "01 兵力" becomes "兵力"; marking an address also covers its object.
            sLabel = sLabel.Remove(0, sLabel.IndexOf(" ") + 1);
            switch (sLabel) {
                case "名称":
                    StaticMode.BeachHeadName_B.Name = "";
                    break;
                case "读音":
                    StaticMode.BeachHeadName_B.Pronounciation = "";
                    break;
                case "兵力":
                    StaticMode.BeachHead_B.Soldier = 1;
                    break;
                case "伤兵":
                    StaticMode.BeachHead_B.Injured = 1;
                    break;
                case "马匹":
                    StaticMode.BeachHead_B.Horse = 1;
                    break;
                case "铁炮":
                    StaticMode.BeachHead_B.Gun = 1;
                    break;
                case "破城槌":
                    StaticMode.BeachHead_B.Pochengchui = 1;
                    break;
                case "攻城櫓":
                    StaticMode.BeachHead_B.Gongchenglu = 1;
                    break;
                case "大筒":
                    StaticMode.BeachHead_B.Datong = 1;
                    break;
                case "士气":
                    StaticMode.BeachHead_B.Morale = 1;
                    break;
                case "体力":
                    StaticMode.BeachHead_B.Energy = 1;
                    break;
                case "军团":
                    StaticMode.BeachHead_B.ArmyGroupAddress = 1;
                    break;
                case "城主":
                    StaticMode.BeachHead_B.HostAddress = 1;
                    break;
            }
        }

        /// <summary>
        /// 编辑完成后批量保存到据点列表
        /// </summary>
        public void TransferAfterEdit() {
            BeachHead mod = StaticMode.BeachHead_Mod;
            BeachHead b = StaticMode.BeachHead_B;
            BeachHeadName nMod = StaticMode.BeachHeadName_Mod;
            BeachHeadName nB = StaticMode.BeachHeadName_B;
            for (int i = 0; i < BasicSetting.UserowLeft.Length; i++) {
                BeachHead bh = StaticMode.BeachHeadList[BasicSetting.UserowLeft[i]];
                if (b.Soldier != 0) bh.Soldier = mod.Soldier;
                if (b.Injured != 0) bh.Injured = mod.Injured;
                if (b.Horse != 0) bh.Horse = mod.Horse;
                if (b.Gun != 0) bh.Gun = mod.Gun;
                if (b.Pochengchui != 0) bh.Pochengchui = mod.Pochengchui;
                if (b.Gongchenglu != 0) bh.Gongchenglu = mod.Gongchenglu;
                if (b.Datong != 0) bh.Datong = mod.Datong;
                if (b.Morale != 0) bh.Morale = mod.Morale;
                if (b.Energy != 0) bh.Energy = mod.Energy;
                if (b.ArmyGroupAddress != 0) {
                    bh.ArmyGroup = mod.ArmyGroup;
                    bh.ArmyGroupAddress = mod.ArmyGroupAddress;
                }
                if (b.HostAddress != 0) {
                    bh.Host = mod.Host;
                    bh.HostAddress = mod.HostAddress;
                }
                // A name edit goes into the base's own name record, which Write stores; a base
                // with no linked name record has nowhere to take it.
                if (nB.Name != null && bh.Name != null) {
                    bh.Name.Name = nMod.Name;
                    bh.Name.NameBytes = nMod.NameBytes;
                    bh.IdName = bh.Id + "\t" + bh.Name.Name;
                }
                if (nB.Pronounciation != null && bh.Name != null) {
                    bh.Name.Pronounciation = nMod.Pronounciation;
                    bh.Name.PronounciationBytes = nMod.PronounciationBytes;
                }
            }
        }

        /// <summary>
        /// 编辑后刷新显示
        /// </summary>
        public void Refresh(ListView lvw) {
            // Columns are found by the keys Show gave them; the i-th selected item is paired with
            // UserowLeft[i].
            for (int i = 0; i < lvw.SelectedItems.Count; i++) {
                ListViewItem item = lvw.SelectedItems[i];
                string[] cells = Cells(StaticMode.BeachHeadList[BasicSetting.UserowLeft[i]]);
                for (int k = 0; k < cells.Length; k++)
                    item.SubItems[lvw.Columns[columns[k, 0]].Index].Text = cells[k];
            }
        }

        //批量写内存
        public void Write(NHL_7.VB.MemoryReadAndWrite memory) {
            // Writes every base's numbers and link addresses and every name record's bytes at
            // Read's offsets; NameAddress and lp are never written.
            for (int i = 0; i < StaticMode.BeachHeadList.Count; i++) {
                BeachHead bh = StaticMode.BeachHeadList[i];
                int a = Address.BeachHead + i * 352;
                MemoryManager.WriteInt(memory, a + 4, bh.Soldier);
                MemoryManager.WriteInt(memory, a + 8, bh.Injured);
                MemoryManager.WriteInt(memory, a + 12, bh.Horse);
                MemoryManager.WriteInt(memory, a + 16, bh.Gun);
                MemoryManager.WriteInt(memory, a + 20, bh.Pochengchui);
                MemoryManager.WriteInt(memory, a + 24, bh.Gongchenglu);
                MemoryManager.WriteInt(memory, a + 28, bh.Datong);
                MemoryManager.WriteInt(memory, a + 32, bh.Morale);
                MemoryManager.WriteInt(memory, a + 36, bh.Energy);
                MemoryManager.WriteInt(memory, a + 40, bh.ArmyGroupAddress);
                MemoryManager.WriteInt(memory, a + 44, bh.HostAddress);
            }
            int iValue = 0;
            for (int i = 0; i < StaticMode.BeachHeadNameList.Count; i++) {
                BeachHeadName n = StaticMode.BeachHeadNameList[i];
                for (int j = 0; j < n.NameBytes.Length; j++) {
                    iValue = n.NameBytes[j];
                    memory.Write(Address.BeachHeadName + i * 48 + j + 4, ref iValue, 1);
                }
                for (int j = 0; j < n.PronounciationBytes.Length; j++) {
                    iValue = n.PronounciationBytes[j];
                    memory.Write(Address.BeachHeadName + i * 48 + j + 14, ref iValue, 1);
                }
            }
        }
    }
}
