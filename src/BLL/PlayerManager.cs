/*
 * Loads the game's 2600 character records into StaticMode.PlayerList, shows them in list views,
 * merges property-grid edits into one or many selected records, and writes the edited values
 * back through MemoryReadAndWrite. Read must run first: it builds PlayerList and the
 * address/index maps, with record i at Address.Player + i * 504. Links (skill, army group, base,
 * relatives) are read as addresses only; Nobu13Manager turns them into objects. An edit runs
 * TransferBeforeEdit, then ChangeValue for each changed property, then TransferAfterEdit, which
 * copies only the marked fields into every selected row. Refresh then redraws those rows, and
 * Write stores the names, the editable numbers and the link addresses of all records.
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
    class PlayerManager {
        // Column keys of the list after "Id", with their captions, in the order Cells gives each
        // row's texts; Refresh finds the columns by these keys.
        private static readonly string[] Keys = { "FullName", "Command", "Force", "Inteligence", "Polity", "Skill", "ArmyGroup", "BeachHead", "Loyalty", "Wage", "BirthYear", "Style", "Justice", "ApperYear", "Dieyear" };
        private static readonly string[] Captions = { "姓名", "统率", "勇武", "智力", "政治", "战法", "军团", "所在", "忠诚", "俸禄", "出生年", "相性", "义理", "登场年", "死亡年" };

        /// <summary>
        /// 得到武将信息
        /// </summary>
        public void Read(NHL_7.VB.MemoryReadAndWrite memory) {
            AddressManager.GetPlayerAddress();
            StaticMode.PlayerList = new List<Player>();
            StaticMode.PlayerAddress_Id = new Dictionary<int, int>();
            StaticMode.PlayerId_Address = new Dictionary<int, int>();
            // Offsets within a record: family name 4..13, given name 14..23, family reading
            // 24..41, given reading 42..59, FaceId 64, VoiceId 68, TeachMethodId 72, HealthId 76,
            // GenderId 80, Style 84, Justice 88, Yinju 92, Wage 96, Loyalty 100, Growth 104,
            // Command 108, Force 112, Inteligence 116, Polity 120, SuitClassId[0..4] 124..143,
            // RankId 144, BloodLine 148, BirthYear 152, ApperYear 156, Dieyear 160,
            // StartWorkYear 164, StateId 168, BackgroundId 172, father 176, foster father 180,
            // mate 184, loved 188/192, hated 196/200, skill 284, army group 324, base 376; every
            // other 4-byte slot from 60 to 500 is lp (280, the skill chain, is lp118), which fills
            // the 504-byte stride.
            for (int i = 0; i < Amount.PLAYER; i++) {
                int a = Address.Player + i * 504;
                Player p = new Player();
                StaticMode.PlayerAddress_Id.Add(a, i);
                StaticMode.PlayerId_Address.Add(i, a);
                p.Id = i;
                //姓名
                p.FirstNameBytes = MemoryManager.ReadBytes(memory, a + 4, 10);
                p.FirstName = MemoryManager.Decode(p.FirstNameBytes);
                p.LastNameBytes = MemoryManager.ReadBytes(memory, a + 14, 10);
                p.LastName = MemoryManager.Decode(p.LastNameBytes);
                p.FirstPronounciationBytes = MemoryManager.ReadBytes(memory, a + 24, 18);
                p.FirstPronounciation = MemoryManager.Decode(p.FirstPronounciationBytes);
                p.LastPronounciationBytes = MemoryManager.ReadBytes(memory, a + 42, 18);
                p.LastPronounciation = MemoryManager.Decode(p.LastPronounciationBytes);
                p.FullName = p.FirstName + p.LastName;
                p.IdName = p.Id + "\t" + p.FullName;
                //属性
                p.FaceId = MemoryManager.ReadInt(memory, a + 64);
                p.VoiceId = MemoryManager.ReadInt(memory, a + 68);
                p.TeachMethodId = MemoryManager.ReadInt(memory, a + 72);
                p.HealthId = MemoryManager.ReadInt(memory, a + 76);
                p.GenderId = MemoryManager.ReadInt(memory, a + 80);
                p.Style = MemoryManager.ReadInt(memory, a + 84);
                p.Justice = MemoryManager.ReadInt(memory, a + 88);
                p.Yinju = MemoryManager.ReadInt(memory, a + 92);
                p.Wage = MemoryManager.ReadInt(memory, a + 96);
                p.Loyalty = MemoryManager.ReadInt(memory, a + 100);
                p.Growth = MemoryManager.ReadInt(memory, a + 104);
                p.Command = MemoryManager.ReadInt(memory, a + 108);
                p.Force = MemoryManager.ReadInt(memory, a + 112);
                p.Inteligence = MemoryManager.ReadInt(memory, a + 116);
                p.Polity = MemoryManager.ReadInt(memory, a + 120);
                p.SuitClassId = new int[5];
                for (int l = 0; l < 5; l++)
                    p.SuitClassId[l] = MemoryManager.ReadInt(memory, a + 124 + l * 4);
                p.RankId = MemoryManager.ReadInt(memory, a + 144);
                p.BloodLine = MemoryManager.ReadInt(memory, a + 148);
                p.BirthYear = MemoryManager.ReadInt(memory, a + 152);
                p.ApperYear = MemoryManager.ReadInt(memory, a + 156);
                p.Dieyear = MemoryManager.ReadInt(memory, a + 160);
                p.StartWorkYear = MemoryManager.ReadInt(memory, a + 164);
                p.StateId = MemoryManager.ReadInt(memory, a + 168);
                p.BackgroundId = MemoryManager.ReadInt(memory, a + 172);
                //关系
                p.FartherAddress = MemoryManager.ReadInt(memory, a + 176);
                p.FosterFartherAddress = MemoryManager.ReadInt(memory, a + 180);
                p.MateAddress = MemoryManager.ReadInt(memory, a + 184);
                p.LovedPlayerAddress = new int[] { MemoryManager.ReadInt(memory, a + 188), MemoryManager.ReadInt(memory, a + 192) };
                p.HatedPlayerAddress = new int[] { MemoryManager.ReadInt(memory, a + 196), MemoryManager.ReadInt(memory, a + 200) };
                // Empty until Nobu13Manager links them, so Clone works before linking too.
                p.LovedPlayer = new Player[2];
                p.HatedPlayer = new Player[2];
                p.SkillAddress = MemoryManager.ReadInt(memory, a + 284);
                p.ArmyGroupAddress = MemoryManager.ReadInt(memory, a + 324);
                p.BeachHeadAddress = MemoryManager.ReadInt(memory, a + 376);
                //hc
                p.lp = new Dictionary<string, int>();
                for (int off = 60; off < 504; off += 4) {
                    if ((off >= 64 && off < 204) || off == 284 || off == 324 || off == 376) continue;
                    p.lp.Add("lp" + Convert.ToString(off, 16), MemoryManager.ReadInt(memory, a + off));
                }
                StaticMode.PlayerList.Add(p);
            }
        }

        /// <summary>
        /// 显示
        /// </summary>
        public void Show(ListView lvw, ToolStripProgressBar proBar) {
            lvw.Clear();
            //显示标题
            lvw.Columns.Add("Id", "序号");
            for (int k = 0; k < Keys.Length; k++)
                lvw.Columns.Add(Keys[k], Captions[k]);
            lvw.BeginUpdate();
            //显示内容
            for (int i = 0; i < StaticMode.PlayerList.Count; i++) {
                ListViewItem item = new ListViewItem(i.ToString());
                item.SubItems.AddRange(Cells(StaticMode.PlayerList[i]));
                item.SubItems.Add("");
                lvw.Items.Add(item);
                ControlManager.ChangeProBar(proBar, i, StaticMode.PlayerList.Count);
            }
            ControlManager.ChangeListViewWidth(lvw, proBar);
            lvw.EndUpdate();
        }

        /// <summary>
        /// A row's texts in the order of Keys; unlinked skills, army groups and bases show as empty
        /// cells.
        /// </summary>
        private string[] Cells(Player p) {
            return new string[] {
                p.FullName,
                p.Command.ToString(),
                p.Force.ToString(),
                p.Inteligence.ToString(),
                p.Polity.ToString(),
                p.Skill == null ? "" : p.Skill.Name,
                p.ArmyGroup == null ? "" : p.ArmyGroup.Host == null ? "" : p.ArmyGroup.Host.FullName,
                p.BeachHead == null ? "" : p.BeachHead.Name == null ? "" : p.BeachHead.Name.Name,
                p.Loyalty.ToString(),
                p.Wage.ToString(),
                p.BirthYear.ToString(),
                p.Style.ToString(),
                p.Justice.ToString(),
                p.ApperYear.ToString(),
                p.Dieyear.ToString()};
        }

        /// <summary>
        /// 显示hc
        /// </summary>
        public void ShowOthers(ListView lvw) {
            ControlManager.ShowOthers(lvw, "姓名", StaticMode.PlayerList.Select(p => p.FullName).ToList(),
                StaticMode.PlayerList.Select(r => r.lp).ToList());
        }

        /// <summary>
        /// 编辑前传值
        /// </summary>
        public void TransferBeforeEdit() {
            // The first selected row supplies the starting values; Player_B starts with null
            // strings and zeros, meaning unchanged, and zeroed arrays for the marked elements.
            int iRow = BasicSetting.UserowLeft[0];
            StaticMode.Player_Mod = (Player)StaticMode.PlayerList[iRow].Clone();
            StaticMode.Player_B = new Player();
            StaticMode.Player_B.SuitClassId = new int[5];
            StaticMode.Player_B.LovedPlayerAddress = new int[2];
            StaticMode.Player_B.HatedPlayerAddress = new int[2];
        }

        /// <summary>
        /// 修改propertygird中的值后
        /// </summary>
        public void ChangeValue(PropertyValueChangedEventArgs e) {
            string sLabel = e.ChangedItem.Label;
            // "01 统率" becomes "统率"; marking a link's address also covers its object.
            sLabel = sLabel.Remove(0, sLabel.IndexOf(" ") + 1);
            // The two loved and the two hated slots share a label, so the property name tells
            // which slot changed.
            int slot = e.ChangedItem.PropertyDescriptor.Name.EndsWith("1") ? 1 : 0;
            Player b = StaticMode.Player_B;
            switch (sLabel) {
                case "姓": b.FirstName = ""; break;
                case "名": b.LastName = ""; break;
                case "姓读音": b.FirstPronounciation = ""; break;
                case "名读音": b.LastPronounciation = ""; break;
                case "统率": b.Command = 1; break;
                case "勇武": b.Force = 1; break;
                case "智力": b.Inteligence = 1; break;
                case "政治": b.Polity = 1; break;
                case "足轻适性": b.SuitClassId[0] = 1; break;
                case "骑马适性": b.SuitClassId[1] = 1; break;
                case "弓箭适性": b.SuitClassId[2] = 1; break;
                case "铁炮适性": b.SuitClassId[3] = 1; break;
                case "兵器适性": b.SuitClassId[4] = 1; break;
                case "战法": b.SkillAddress = 1; break;
                case "相性": b.Style = 1; break;
                case "义理": b.Justice = 1; break;
                case "声音": b.VoiceId = 1; break;
                case "指南法": b.TeachMethodId = 1; break;
                case "健康": b.HealthId = 1; break;
                case "性别": b.GenderId = 1; break;
                case "俸禄": b.Wage = 1; break;
                case "忠诚": b.Loyalty = 1; break;
                case "成长力": b.Growth = 1; break;
                case "隐居": b.Yinju = 1; break;
                case "军团": b.ArmyGroupAddress = 1; break;
                case "所在": b.BeachHeadAddress = 1; break;
                case "血族": b.BloodLine = 1; break;
                case "出生年": b.BirthYear = 1; break;
                case "登场年": b.ApperYear = 1; break;
                case "死亡年": b.Dieyear = 1; break;
                case "仕官年": b.StartWorkYear = 1; break;
                case "登场": b.StateId = 1; break;
                case "出自": b.BackgroundId = 1; break;
                case "亲爱武将": b.LovedPlayerAddress[slot] = 1; break;
                case "憎恶武将": b.HatedPlayerAddress[slot] = 1; break;
                case "生父": b.FartherAddress = 1; break;
                case "养父": b.FosterFartherAddress = 1; break;
                case "配偶": b.MateAddress = 1; break;
            }
        }

        /// <summary>
        /// 编辑完成后批量保存到武将列表
        /// </summary>
        public void TransferAfterEdit() {
            Player mod = StaticMode.Player_Mod;
            Player b = StaticMode.Player_B;
            for (int i = 0; i < BasicSetting.UserowLeft.Length; i++) {
                Player p = StaticMode.PlayerList[BasicSetting.UserowLeft[i]];
                //姓名
                if (b.FirstName != null) {
                    p.FirstName = mod.FirstName;
                    p.FirstNameBytes = mod.FirstNameBytes;
                }
                if (b.LastName != null) {
                    p.LastName = mod.LastName;
                    p.LastNameBytes = mod.LastNameBytes;
                }
                // Rebuilt from this row's own parts, so changing only the family name of several
                // rows keeps each row's given name.
                if (b.FirstName != null || b.LastName != null) {
                    p.FullName = p.FirstName + p.LastName;
                    p.IdName = p.Id + "\t" + p.FullName;
                }
                if (b.FirstPronounciation != null) {
                    p.FirstPronounciation = mod.FirstPronounciation;
                    p.FirstPronounciationBytes = mod.FirstPronounciationBytes;
                }
                if (b.LastPronounciation != null) {
                    p.LastPronounciation = mod.LastPronounciation;
                    p.LastPronounciationBytes = mod.LastPronounciationBytes;
                }
                //属性
                if (b.Command != 0) p.Command = mod.Command;
                if (b.Force != 0) p.Force = mod.Force;
                if (b.Inteligence != 0) p.Inteligence = mod.Inteligence;
                if (b.Polity != 0) p.Polity = mod.Polity;
                // Element by element into each row's own array, so one aptitude can change alone.
                for (int l = 0; l < 5; l++)
                    if (b.SuitClassId[l] != 0) p.SuitClassId[l] = mod.SuitClassId[l];
                if (b.Style != 0) p.Style = mod.Style;
                if (b.Justice != 0) p.Justice = mod.Justice;
                if (b.VoiceId != 0) p.VoiceId = mod.VoiceId;
                if (b.TeachMethodId != 0) p.TeachMethodId = mod.TeachMethodId;
                if (b.HealthId != 0) p.HealthId = mod.HealthId;
                if (b.GenderId != 0) p.GenderId = mod.GenderId;
                if (b.Wage != 0) p.Wage = mod.Wage;
                if (b.Loyalty != 0) p.Loyalty = mod.Loyalty;
                if (b.Growth != 0) p.Growth = mod.Growth;
                if (b.Yinju != 0) p.Yinju = mod.Yinju;
                if (b.BloodLine != 0) p.BloodLine = mod.BloodLine;
                if (b.BirthYear != 0) p.BirthYear = mod.BirthYear;
                if (b.ApperYear != 0) p.ApperYear = mod.ApperYear;
                if (b.Dieyear != 0) p.Dieyear = mod.Dieyear;
                if (b.StartWorkYear != 0) p.StartWorkYear = mod.StartWorkYear;
                if (b.StateId != 0) p.StateId = mod.StateId;
                if (b.BackgroundId != 0) p.BackgroundId = mod.BackgroundId;
                //关联: the object and its address together
                if (b.SkillAddress != 0) {
                    p.Skill = mod.Skill;
                    p.SkillAddress = mod.SkillAddress;
                }
                if (b.ArmyGroupAddress != 0) {
                    p.ArmyGroup = mod.ArmyGroup;
                    p.ArmyGroupAddress = mod.ArmyGroupAddress;
                }
                if (b.BeachHeadAddress != 0) {
                    p.BeachHead = mod.BeachHead;
                    p.BeachHeadAddress = mod.BeachHeadAddress;
                }
                if (b.FartherAddress != 0) {
                    p.Farther = mod.Farther;
                    p.FartherAddress = mod.FartherAddress;
                }
                if (b.FosterFartherAddress != 0) {
                    p.FosterFarther = mod.FosterFarther;
                    p.FosterFartherAddress = mod.FosterFartherAddress;
                }
                if (b.MateAddress != 0) {
                    p.Mate = mod.Mate;
                    p.MateAddress = mod.MateAddress;
                }
                for (int l = 0; l < 2; l++) {
                    if (b.LovedPlayerAddress[l] != 0) {
                        p.LovedPlayer[l] = mod.LovedPlayer[l];
                        p.LovedPlayerAddress[l] = mod.LovedPlayerAddress[l];
                    }
                    if (b.HatedPlayerAddress[l] != 0) {
                        p.HatedPlayer[l] = mod.HatedPlayer[l];
                        p.HatedPlayerAddress[l] = mod.HatedPlayerAddress[l];
                    }
                }
            }
        }

        /// <summary>
        /// 编辑后刷新显示
        /// </summary>
        public void Refresh(ListView lvw, Player b) {
            // Columns are found by the keys Show gave them; the i-th selected item is paired with
            // UserowLeft[i].
            int[] index = new int[Keys.Length];
            for (int k = 0; k < Keys.Length; k++)
                index[k] = lvw.Columns[Keys[k]].Index;
            for (int i = 0; i < lvw.SelectedItems.Count; i++) {
                ListViewItem item = lvw.SelectedItems[i];
                string[] cells = Cells(StaticMode.PlayerList[BasicSetting.UserowLeft[i]]);
                for (int k = 0; k < Keys.Length; k++)
                    item.SubItems[index[k]].Text = cells[k];
            }
        }

        //批量写内存
        public void Write(NHL_7.VB.MemoryReadAndWrite memory) {
            // Writes every record at Read's offsets: the name bytes, the numbers the grid edits
            // and the link addresses. FaceId, RankId and lp are never written.
            for (int i = 0; i < StaticMode.PlayerList.Count; i++) {
                int a = Address.Player + i * 504;
                Player p = StaticMode.PlayerList[i];
                //姓名
                MemoryManager.WriteBytes(memory, a + 4, p.FirstNameBytes);
                MemoryManager.WriteBytes(memory, a + 14, p.LastNameBytes);
                MemoryManager.WriteBytes(memory, a + 24, p.FirstPronounciationBytes);
                MemoryManager.WriteBytes(memory, a + 42, p.LastPronounciationBytes);
                //属性
                MemoryManager.WriteInt(memory, a + 68, p.VoiceId);
                MemoryManager.WriteInt(memory, a + 72, p.TeachMethodId);
                MemoryManager.WriteInt(memory, a + 76, p.HealthId);
                MemoryManager.WriteInt(memory, a + 80, p.GenderId);
                MemoryManager.WriteInt(memory, a + 84, p.Style);
                MemoryManager.WriteInt(memory, a + 88, p.Justice);
                MemoryManager.WriteInt(memory, a + 92, p.Yinju);
                MemoryManager.WriteInt(memory, a + 96, p.Wage);
                MemoryManager.WriteInt(memory, a + 100, p.Loyalty);
                MemoryManager.WriteInt(memory, a + 104, p.Growth);
                MemoryManager.WriteInt(memory, a + 108, p.Command);
                MemoryManager.WriteInt(memory, a + 112, p.Force);
                MemoryManager.WriteInt(memory, a + 116, p.Inteligence);
                MemoryManager.WriteInt(memory, a + 120, p.Polity);
                for (int l = 0; l < 5; l++)
                    MemoryManager.WriteInt(memory, a + 124 + l * 4, p.SuitClassId[l]);
                MemoryManager.WriteInt(memory, a + 148, p.BloodLine);
                MemoryManager.WriteInt(memory, a + 152, p.BirthYear);
                MemoryManager.WriteInt(memory, a + 156, p.ApperYear);
                MemoryManager.WriteInt(memory, a + 160, p.Dieyear);
                MemoryManager.WriteInt(memory, a + 164, p.StartWorkYear);
                MemoryManager.WriteInt(memory, a + 168, p.StateId);
                MemoryManager.WriteInt(memory, a + 172, p.BackgroundId);
                //关系
                MemoryManager.WriteInt(memory, a + 176, p.FartherAddress);
                MemoryManager.WriteInt(memory, a + 180, p.FosterFartherAddress);
                MemoryManager.WriteInt(memory, a + 184, p.MateAddress);
                MemoryManager.WriteInt(memory, a + 188, p.LovedPlayerAddress[0]);
                MemoryManager.WriteInt(memory, a + 192, p.LovedPlayerAddress[1]);
                MemoryManager.WriteInt(memory, a + 196, p.HatedPlayerAddress[0]);
                MemoryManager.WriteInt(memory, a + 200, p.HatedPlayerAddress[1]);
                MemoryManager.WriteInt(memory, a + 284, p.SkillAddress);
                MemoryManager.WriteInt(memory, a + 324, p.ArmyGroupAddress);
                MemoryManager.WriteInt(memory, a + 376, p.BeachHeadAddress);
            }
        }
    }
}
