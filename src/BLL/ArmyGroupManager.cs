/*
 * Loads 100 army group records from a game process into StaticMode.ArmyGroupList, shows them in
 * list views, merges property-grid edits into one or many selected records, and writes the edited
 * links back through MemoryReadAndWrite. Read must run first: it builds ArmyGroupList and the
 * address/index maps, with record i at Address.ArmyGroup + i * 152. A record holds only two known
 * fields, the nation and the leader, both as addresses; Nobu13Manager links them to objects and
 * builds IdName from the leader. An edit runs TransferBeforeEdit, ChangeValue for each changed
 * property, then TransferAfterEdit, which copies only the marked links into every selected row.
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
    class ArmyGroupManager {
        /// <summary>
        /// 得到军团信息
        /// </summary>
        public void Read(NHL_7.VB.MemoryReadAndWrite memory) {
            AddressManager.GetArmyGroupAddress();
            StaticMode.ArmyGroupList = new List<ArmyGroup>();
            StaticMode.ArmyGroupAddress_Id = new Dictionary<int, int>();
            StaticMode.ArmyGroupId_Address = new Dictionary<int, int>();
            // Offsets within a record: NationAddress 8, HostAddress 12 (the leader, a player
            // record); every other 4-byte slot from 4 to 148 is lp, which fills the 152-byte
            // stride.
            int iValue = 0;
            for (int i = 0; i < Amount.ARMYGROUP; i++) {
                ArmyGroup ag = new ArmyGroup();
                StaticMode.ArmyGroupAddress_Id.Add(Address.ArmyGroup + i * 152, i);
                StaticMode.ArmyGroupId_Address.Add(i, Address.ArmyGroup + i * 152);
                ag.Id = i;
                // Nobu13Manager adds the leader's name once players are linked; until then the
                // label is the id and a tab, so it is never null.
                ag.IdName = ag.Id + "\t";
                //势力
                memory.Read(Address.ArmyGroup + i * 152 + 8, ref iValue, 4);
                ag.NationAddress = iValue;
                //军团长
                memory.Read(Address.ArmyGroup + i * 152 + 12, ref iValue, 4);
                ag.HostAddress = iValue;
                //hc
                ag.lp = new Dictionary<string, int>();
                for (int off = 4; off < 152; off += 4) {
                    if (off == 8 || off == 12) continue;
                    memory.Read(Address.ArmyGroup + i * 152 + off, ref iValue, 4);
                    ag.lp.Add("lp" + Convert.ToString(off, 16), iValue);
                }
                StaticMode.ArmyGroupList.Add(ag);
            }
        }

        /// <summary>
        /// 显示
        /// </summary>
        public void Show(ListView lvw, ToolStripProgressBar proBar) {
            lvw.Clear();
            //显示标题
            lvw.Columns.Add("Id", "序号");
            lvw.Columns.Add("Host", "军团长");
            lvw.Columns.Add("Nation", "势力");
            lvw.BeginUpdate();
            //显示内容
            for (int i = 0; i < Amount.ARMYGROUP; i++) {
                ArmyGroup ag = StaticMode.ArmyGroupList[i];
                ListViewItem item = new ListViewItem(i.ToString());
                // Unlinked leaders and nations show as empty cells.
                item.SubItems.AddRange(new string[] {
                    ag.Host == null ? "" : ag.Host.FullName,
                    ag.Nation == null ? "" : ag.Nation.Name,
                    ""});
                lvw.Items.Add(item);
                ControlManager.ChangeProBar(proBar, i, Amount.ARMYGROUP);
            }
            ControlManager.ChangeListViewWidth(lvw, proBar);
            lvw.EndUpdate();
        }

        /// <summary>
        /// 显示hc
        /// </summary>
        public void ShowOthers(ListView lvw) {
            ControlManager.ShowOthers(lvw, "军团长", StaticMode.ArmyGroupList.Select(ag => ag.Host == null ? "" : ag.Host.FullName).ToList(),
                StaticMode.ArmyGroupList.Select(r => r.lp).ToList());
        }

        /// <summary>
        /// 编辑前传值
        /// </summary>
        public void TransferBeforeEdit() {
            // The first selected row supplies the starting values; ArmyGroup_B starts with zero
            // addresses, meaning unchanged.
            int iRow = BasicSetting.UserowLeft[0];
            StaticMode.ArmyGroup_Mod = (ArmyGroup)StaticMode.ArmyGroupList[iRow].Clone();
            StaticMode.ArmyGroup_B = new ArmyGroup();
        }

        /// <summary>
        /// 修改propertygird中的值后
        /// </summary>
        public void ChangeValue(PropertyValueChangedEventArgs e) {
            string sLabel = e.ChangedItem.Label;
            // "01 军团长" becomes "军团长"; marking an address also covers its object.
            sLabel = sLabel.Remove(0, sLabel.IndexOf(" ") + 1);
            switch (sLabel) {
                case "军团长":
                    StaticMode.ArmyGroup_B.HostAddress = 1;
                    break;
                case "势力":
                    StaticMode.ArmyGroup_B.NationAddress = 1;
                    break;
            }
        }

        /// <summary>
        /// 编辑完成后批量保存到军团列表
        /// </summary>
        public void TransferAfterEdit() {
            for (int i = 0; i < BasicSetting.UserowLeft.Length; i++) {
                ArmyGroup agBefore = StaticMode.ArmyGroupList[BasicSetting.UserowLeft[i]];
                if (StaticMode.ArmyGroup_B.HostAddress != 0) {
                    agBefore.Host = StaticMode.ArmyGroup_Mod.Host;
                    agBefore.HostAddress = StaticMode.ArmyGroup_Mod.HostAddress;
                    // Rebuilt as Nobu13Manager builds it: id, tab, then the leader's name if any.
                    agBefore.IdName = agBefore.Id + "\t" + (agBefore.Host == null ? "" : agBefore.Host.FullName);
                }
                if (StaticMode.ArmyGroup_B.NationAddress != 0) {
                    agBefore.Nation = StaticMode.ArmyGroup_Mod.Nation;
                    agBefore.NationAddress = StaticMode.ArmyGroup_Mod.NationAddress;
                }
            }
        }

        /// <summary>
        /// 编辑后刷新显示
        /// </summary>
        public void Refresh(ListView lvw, ArmyGroup ag) {
            // Columns are found by the keys Show gave them; the i-th selected item is paired with
            // UserowLeft[i].
            Dictionary<string, int> d = new Dictionary<string, int>();
            d.Add("Host", lvw.Columns["Host"].Index);
            d.Add("Nation", lvw.Columns["Nation"].Index);
            for (int i = 0; i < lvw.SelectedItems.Count; i++) {
                ListViewItem item = lvw.SelectedItems[i];
                ArmyGroup agBefore = StaticMode.ArmyGroupList[BasicSetting.UserowLeft[i]];
                item.SubItems[d["Host"]].Text = agBefore.Host == null ? "" : agBefore.Host.FullName;
                item.SubItems[d["Nation"]].Text = agBefore.Nation == null ? "" : agBefore.Nation.Name;
            }
        }

        //批量写内存
        public void Write(NHL_7.VB.MemoryReadAndWrite memory) {
            // Writes the two link addresses of every record at Read's offsets; lp is never written.
            int value = 0;
            for (int i = 0; i < StaticMode.ArmyGroupList.Count; i++) {
                ArmyGroup ag = StaticMode.ArmyGroupList[i];
                value = ag.NationAddress;
                memory.Write(Address.ArmyGroup + i * 152 + 8, ref value, 4);
                value = ag.HostAddress;
                memory.Write(Address.ArmyGroup + i * 152 + 12, ref value, 4);
            }
        }
    }
}
