/*
 * Loads 66 faction records from a game process into StaticMode.NationList, shows them in list
 * views, merges property-grid edits into one or many selected records, and writes the edited
 * values back through MemoryReadAndWrite. Read must run first: it builds NationList and the
 * address/index maps, and every later method finds records by list position, with record i at
 * Address.Nation + i * 400. An edit runs TransferBeforeEdit, then ChangeValue for each changed
 * property, then TransferAfterEdit, which copies only the marked fields into every selected row.
 * Refresh then redraws those rows, and Write stores the names and main properties of all records.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Nobu13;
using Nobu13.Mode;

namespace Nobu13.BLL {
    /// <summary>
    /// Holds no state of its own; all data lives in StaticMode and BasicSetting, so every instance
    /// works on the same records and selection.
    /// </summary>
    class NationManager {
        /// <summary>
        /// 得到势力信息
        /// </summary>
        public void Read(NHL_7.VB.MemoryReadAndWrite memory) {
            // Runs before any record address is computed; every address below is Address.Nation
            // plus a record offset plus a field offset.
            AddressManager.GetNationAddress();
            // New collections on every call mean a second Read replaces the earlier records rather
            // than appending to them, and the Dictionary.Add calls below cannot hit keys left from
            // a previous load.
            StaticMode.NationList = new List<Nation>();
            StaticMode.NationAddress_Id = new Dictionary<int, int>();
            StaticMode.NationId_Address = new Dictionary<int, int>();
            // Records are 400 bytes apart, so record i starts at Address.Nation + i * 400; record
            // 3, for example, starts 1200 bytes past Address.Nation, and the field offsets in the
            // helpers are added to that start.
            for (int i = 0; i < Amount.NATION; i++) {
                Nation n = new Nation();
                // The two maps let code go from a record's start address to its index and back;
                // the 66 starts are distinct multiples of 400, so no key repeats and Add never
                // throws here.
                StaticMode.NationAddress_Id.Add(Address.Nation + i * 400, i);
                StaticMode.NationId_Address.Add(i, Address.Nation + i * 400);
                //得到姓名
                //氏
                ReadName(n, memory, i);
                //得到势力属性
                ReadProperties(n, memory, i);
                //别的
                ReadOthers(n, memory, i);
                // Records are appended in index order, so NationList[i] is always the record at
                // Address.Nation + i * 400, which Show, TransferAfterEdit and Write depend on.
                StaticMode.NationList.Add(n);
            }
        }
        /// <summary>
        /// 得到姓名
        /// </summary>
        private void ReadName(Nation n, NHL_7.VB.MemoryReadAndWrite memory,int i) {
            // Fills Id, the two raw byte buffers and their decoded strings; the raw bytes are kept
            // because Write sends the buffers, not the strings, back to memory.
            n.Id = i;
            int iValue = 0;
            //名前
            n.NameBytes = new byte[12];
            for (int j = 0; j < n.NameBytes.Length; j++) {
                // Reads one byte at a time from offsets 0x04 through 0x0F (12 bytes); the (byte)
                // cast keeps only the low byte, so whatever iValue held from the previous read
                // cannot reach the buffer.
                memory.Read(Address.Nation + i * 400 + j + 0x04, ref iValue, 1);
                n.NameBytes[j] = (byte)iValue;
            }
            // Converts the bytes from code page 932 to UTF-16 and decodes them; zero padding
            // becomes NUL characters, which the next line strips, so a 4-byte name followed by
            // eight zero bytes ends up with no NULs.
            n.Name = System.Text.Encoding.Unicode.GetString(System.Text.Encoding.Convert(System.Text.Encoding.GetEncoding(932), System.Text.Encoding.Unicode, n.NameBytes));
            n.Name = n.Name.Replace("\0", "");
            // IdName joins index and name with a tab, giving for record 5 the text "5", a tab,
            // then the name.
            n.IdName =n.Id+"\t"+ n.Name;

            //字
            n.PronounciationBytes = new byte[26];
            // The pronunciation is a separate 26-byte field at 0x11 through 0x2A, read and decoded
            // exactly like the name.
            for (int j = 0; j < n.PronounciationBytes.Length; j++) {
                memory.Read(Address.Nation + i * 400 + j + 0x11, ref iValue, 1);
                n.PronounciationBytes[j] = (byte)iValue;
            }
            n.Pronounciation = System.Text.Encoding.Unicode.GetString(System.Text.Encoding.Convert(System.Text.Encoding.GetEncoding(932), System.Text.Encoding.Unicode, n.PronounciationBytes));
            n.Pronounciation = n.Pronounciation.Replace("\0", "");
        }
        /// <summary>
        /// 得到势力属性
        /// </summary>
        private void ReadProperties(Nation n, NHL_7.VB.MemoryReadAndWrite memory, int i) {
            // Each Read overwrites iValue before it is copied out, so one variable serves every
            // field. WriteProperties uses the same offsets, and the two methods must be changed
            // together.
            int iValue = 0;
            //家徽
            memory.Read(Address.Nation + i * 400 + 0xC4, ref iValue, 4);
            n.Heraldry = iValue;
            //旗帜
            memory.Read(Address.Nation + i * 400 + 0xC8, ref iValue, 4);
            n.Flag = iValue;

            //三名声值
            n.Mana = new int[3];
            // Three consecutive 4-byte values at 0xCC + l * 4, that is 0xCC, 0xD0 and 0xD4.
            for (int l = 0; l < n.Mana.Length; l++) {
                memory.Read(Address.Nation + i * 400 + l * 4 + 0xCC, ref iValue, 4);
                n.Mana[l] = iValue;
            }
            //贡献
            memory.Read(Address.Nation + i * 400 + 0x150, ref iValue, 4);
            n.Contribution = iValue;

            //主据点
            memory.Read(Address.Nation + i * 400 + 0x11c, ref iValue, 4);
            // Only the raw addresses are stored; the MainBeachHead and Host objects are never set
            // in this class, which is why Show and Refresh null-check them.
            n.MainBeachHeadAddress = iValue;

            //大名
            memory.Read(Address.Nation + i * 400 + 0x120, ref iValue, 4);
            n.HostAddress = iValue;
        }
        /// <summary>
        /// 得到hc
        /// </summary>
        private void ReadOthers(Nation n, NHL_7.VB.MemoryReadAndWrite memory, int i) {
            // Stores every remaining 4-byte slot from 0x2C to 0x18C under a key built from its hex
            // offset, so the slot at 0xA0 is keyed "lpa0". The offsets read by ReadProperties
            // (0xC4 to 0xD7, 0x11C, 0x120, 0x150) are skipped. These values are only displayed by
            // ShowOthers and are never written back.
            int iValue = 0;
            //hc
            n.lp = new Dictionary<string, int>();
            // Keys must match the strings ShowOthers looks up exactly; a mismatch makes the
            // indexer there throw KeyNotFoundException.
            memory.Read(Address.Nation + i * 400 + 0x2c, ref iValue, 4);
            n.lp.Add("lp2c", iValue);
            memory.Read(Address.Nation + i * 400 + 0x30, ref iValue, 4);
            n.lp.Add("lp30", iValue);
            memory.Read(Address.Nation + i * 400 + 0x34, ref iValue, 4);
            n.lp.Add("lp34", iValue);
            memory.Read(Address.Nation + i * 400 + 0x38, ref iValue, 4);
            n.lp.Add("lp38", iValue);
            memory.Read(Address.Nation + i * 400 + 0x3c, ref iValue, 4);
            n.lp.Add("lp3c", iValue);
            memory.Read(Address.Nation + i * 400 + 0x40, ref iValue, 4);
            n.lp.Add("lp40", iValue);
            memory.Read(Address.Nation + i * 400 + 0x44, ref iValue, 4);
            n.lp.Add("lp44", iValue);
            memory.Read(Address.Nation + i * 400 + 0x48, ref iValue, 4);
            n.lp.Add("lp48", iValue);
            memory.Read(Address.Nation + i * 400 + 0x4c, ref iValue, 4);
            n.lp.Add("lp4c", iValue);
            memory.Read(Address.Nation + i * 400 + 0x50, ref iValue, 4);
            n.lp.Add("lp50", iValue);
            memory.Read(Address.Nation + i * 400 + 0x54, ref iValue, 4);
            n.lp.Add("lp54", iValue);
            memory.Read(Address.Nation + i * 400 + 0x58, ref iValue, 4);
            n.lp.Add("lp58", iValue);
            memory.Read(Address.Nation + i * 400 + 0x5c, ref iValue, 4);
            n.lp.Add("lp5c", iValue);
            memory.Read(Address.Nation + i * 400 + 0x60, ref iValue, 4);
            n.lp.Add("lp60", iValue);
            memory.Read(Address.Nation + i * 400 + 0x64, ref iValue, 4);
            n.lp.Add("lp64", iValue);
            memory.Read(Address.Nation + i * 400 + 0x68, ref iValue, 4);
            n.lp.Add("lp68", iValue);
            memory.Read(Address.Nation + i * 400 + 0x6c, ref iValue, 4);
            n.lp.Add("lp6c", iValue);
            memory.Read(Address.Nation + i * 400 + 0x70, ref iValue, 4);
            n.lp.Add("lp70", iValue);
            memory.Read(Address.Nation + i * 400 + 0x74, ref iValue, 4);
            n.lp.Add("lp74", iValue);
            memory.Read(Address.Nation + i * 400 + 0x78, ref iValue, 4);
            n.lp.Add("lp78", iValue);
            memory.Read(Address.Nation + i * 400 + 0x7c, ref iValue, 4);
            n.lp.Add("lp7c", iValue);
            memory.Read(Address.Nation + i * 400 + 0x80, ref iValue, 4);
            n.lp.Add("lp80", iValue);
            memory.Read(Address.Nation + i * 400 + 0x84, ref iValue, 4);
            n.lp.Add("lp84", iValue);
            memory.Read(Address.Nation + i * 400 + 0x88, ref iValue, 4);
            n.lp.Add("lp88", iValue);
            memory.Read(Address.Nation + i * 400 + 0x8c, ref iValue, 4);
            n.lp.Add("lp8c", iValue);
            memory.Read(Address.Nation + i * 400 + 0x90, ref iValue, 4);
            n.lp.Add("lp90", iValue);
            memory.Read(Address.Nation + i * 400 + 0x94, ref iValue, 4);
            n.lp.Add("lp94", iValue);
            memory.Read(Address.Nation + i * 400 + 0x98, ref iValue, 4);
            n.lp.Add("lp98", iValue);
            memory.Read(Address.Nation + i * 400 + 0x9C, ref iValue, 4);
            n.lp.Add("lp9c", iValue);
            memory.Read(Address.Nation + i * 400 + 0xA0, ref iValue, 4);
            n.lp.Add("lpa0", iValue);
            memory.Read(Address.Nation + i * 400 + 0xA4, ref iValue, 4);
            n.lp.Add("lpa4", iValue);
            memory.Read(Address.Nation + i * 400 + 0xA8, ref iValue, 4);
            n.lp.Add("lpa8", iValue);
            memory.Read(Address.Nation + i * 400 + 0xAC, ref iValue, 4);
            n.lp.Add("lpac", iValue);
            memory.Read(Address.Nation + i * 400 + 0xB0, ref iValue, 4);
            n.lp.Add("lpb0", iValue);
            memory.Read(Address.Nation + i * 400 + 0xB4, ref iValue, 4);
            n.lp.Add("lpb4", iValue);
            memory.Read(Address.Nation + i * 400 + 0xB8, ref iValue, 4);
            n.lp.Add("lpb8", iValue);
            memory.Read(Address.Nation + i * 400 + 0xBC, ref iValue, 4);
            n.lp.Add("lpbc", iValue);
            memory.Read(Address.Nation + i * 400 + 0xC0, ref iValue, 4);
            n.lp.Add("lpc0", iValue);
            // Jumps from 0xC0 to 0xD8 because 0xC4 through 0xD7 hold Heraldry, Flag and the three
            // Mana values read in ReadProperties.
            memory.Read(Address.Nation + i * 400 + 0xD8, ref iValue, 4);
            n.lp.Add("lpd8", iValue);
            memory.Read(Address.Nation + i * 400 + 0xDC, ref iValue, 4);
            n.lp.Add("lpdc", iValue);
            memory.Read(Address.Nation + i * 400 + 0xE0, ref iValue, 4);
            n.lp.Add("lpe0", iValue);
            memory.Read(Address.Nation + i * 400 + 0xE4, ref iValue, 4);
            n.lp.Add("lpe4", iValue);
            memory.Read(Address.Nation + i * 400 + 0xE8, ref iValue, 4);
            n.lp.Add("lpe8", iValue);
            memory.Read(Address.Nation + i * 400 + 0xEC, ref iValue, 4);
            n.lp.Add("lpec", iValue);
            memory.Read(Address.Nation + i * 400 + 0xF0, ref iValue, 4);
            n.lp.Add("lpf0", iValue);
            memory.Read(Address.Nation + i * 400 + 0xF4, ref iValue, 4);
            n.lp.Add("lpf4", iValue);
            memory.Read(Address.Nation + i * 400 + 0xF8, ref iValue, 4);
            n.lp.Add("lpf8", iValue);
            memory.Read(Address.Nation + i * 400 + 0xFC, ref iValue, 4);
            n.lp.Add("lpfc", iValue);
            memory.Read(Address.Nation + i * 400 + 0x100, ref iValue, 4);
            n.lp.Add("lp100", iValue);
            memory.Read(Address.Nation + i * 400 + 0x104, ref iValue, 4);
            n.lp.Add("lp104", iValue);
            memory.Read(Address.Nation + i * 400 + 0x108, ref iValue, 4);
            n.lp.Add("lp108", iValue);
            memory.Read(Address.Nation + i * 400 + 0x10C, ref iValue, 4);
            n.lp.Add("lp10c", iValue);
            memory.Read(Address.Nation + i * 400 + 0x110, ref iValue, 4);
            n.lp.Add("lp110", iValue);
            memory.Read(Address.Nation + i * 400 + 0x114, ref iValue, 4);
            n.lp.Add("lp114", iValue);
            memory.Read(Address.Nation + i * 400 + 0x118, ref iValue, 4);
            n.lp.Add("lp118", iValue);
            // Jumps from 0x118 to 0x124 because 0x11C and 0x120 hold MainBeachHeadAddress and
            // HostAddress.
            memory.Read(Address.Nation + i * 400 + 0x124, ref iValue, 4);
            n.lp.Add("lp124", iValue);
            memory.Read(Address.Nation + i * 400 + 0x128, ref iValue, 4);
            n.lp.Add("lp128", iValue);
            memory.Read(Address.Nation + i * 400 + 0x12C, ref iValue, 4);
            n.lp.Add("lp12c", iValue);
            memory.Read(Address.Nation + i * 400 + 0x130, ref iValue, 4);
            n.lp.Add("lp130", iValue);
            memory.Read(Address.Nation + i * 400 + 0x134, ref iValue, 4);
            n.lp.Add("lp134", iValue);
            memory.Read(Address.Nation + i * 400 + 0x138, ref iValue, 4);
            n.lp.Add("lp138", iValue);
            memory.Read(Address.Nation + i * 400 + 0x13C, ref iValue, 4);
            n.lp.Add("lp13c", iValue);
            memory.Read(Address.Nation + i * 400 + 0x140, ref iValue, 4);
            n.lp.Add("lp140", iValue);
            memory.Read(Address.Nation + i * 400 + 0x144, ref iValue, 4);
            n.lp.Add("lp144", iValue);
            memory.Read(Address.Nation + i * 400 + 0x148, ref iValue, 4);
            n.lp.Add("lp148", iValue);
            memory.Read(Address.Nation + i * 400 + 0x14C, ref iValue, 4);
            n.lp.Add("lp14c", iValue);
            // Jumps from 0x14C to 0x154 because 0x150 holds Contribution.
            memory.Read(Address.Nation + i * 400 + 0x154, ref iValue, 4);
            n.lp.Add("lp154", iValue);
            memory.Read(Address.Nation + i * 400 + 0x158, ref iValue, 4);
            n.lp.Add("lp158", iValue);
            memory.Read(Address.Nation + i * 400 + 0x15C, ref iValue, 4);
            n.lp.Add("lp15c", iValue);
            memory.Read(Address.Nation + i * 400 + 0x160, ref iValue, 4);
            n.lp.Add("lp160", iValue);
            memory.Read(Address.Nation + i * 400 + 0x164, ref iValue, 4);
            n.lp.Add("lp164", iValue);
            memory.Read(Address.Nation + i * 400 + 0x168, ref iValue, 4);
            n.lp.Add("lp168", iValue);
            memory.Read(Address.Nation + i * 400 + 0x16C, ref iValue, 4);
            n.lp.Add("lp16c", iValue);
            memory.Read(Address.Nation + i * 400 + 0x170, ref iValue, 4);
            n.lp.Add("lp170", iValue);
            memory.Read(Address.Nation + i * 400 + 0x174, ref iValue, 4);
            n.lp.Add("lp174", iValue);
            memory.Read(Address.Nation + i * 400 + 0x178, ref iValue, 4);
            n.lp.Add("lp178", iValue);
            memory.Read(Address.Nation + i * 400 + 0x17C, ref iValue, 4);
            n.lp.Add("lp17c", iValue);
            memory.Read(Address.Nation + i * 400 + 0x180, ref iValue, 4);
            n.lp.Add("lp180", iValue);
            memory.Read(Address.Nation + i * 400 + 0x184, ref iValue, 4);
            n.lp.Add("lp184", iValue);
            memory.Read(Address.Nation + i * 400 + 0x188, ref iValue, 4);
            n.lp.Add("lp188", iValue);
            memory.Read(Address.Nation + i * 400 + 0x18C, ref iValue, 4);
            n.lp.Add("lp18c", iValue);
        }

        /// <summary>
        /// 显示
        /// </summary>
        public void Show(ListView lvw, ToolStripProgressBar proBar) {
            // Clear removes the columns as well as the items, so ShowTitle must rebuild the
            // headers on every call before any row is added.
            lvw.Clear();
            //显示标题
            ShowTitle(lvw);
            // BeginUpdate and EndUpdate suspend repainting while 66 rows are added and the widths
            // adjusted; the two calls must stay paired.
            lvw.BeginUpdate();
            //显示内容
            for (int i = 0; i < Amount.NATION; i++)
                ShowContent(lvw, i, proBar);
            //调整文本框宽
            ControlManager.ChangeListViewWidth(lvw, proBar);
            lvw.EndUpdate();
        }
        /// <summary>
        /// 显示标题
        /// </summary>
        private void ShowTitle(ListView lvw) {
            //id
            lvw.Columns.Add("Id", "序号");
            //姓名
            lvw.Columns.Add("Name", "势力");
            //大名
            lvw.Columns.Add("Host", "大名");
            // 主据点
            lvw.Columns.Add("MainBeachHead", "主据点");
            //家徽
            lvw.Columns.Add("Heraldry", "家徽");
            //旗帜
            lvw.Columns.Add("Flag", "旗帜");
            //名声0
            lvw.Columns.Add("Mana0", "名声0");
            //名声1
            lvw.Columns.Add("Mana1", "名声1");
            //名声2
            lvw.Columns.Add("Mana2", "名声2");
            //贡献
            lvw.Columns.Add("Contribution", "贡献");
        }
        /// <summary>
        /// 显示内容
        /// </summary>
        private void ShowContent(ListView lvw, int i, ToolStripProgressBar proBar) {
            // Reads NationList by index, so Read must already have filled all 66 entries. The cell
            // strings follow ShowTitle's column order, Name through Contribution, after the index
            // that forms the item text.
            Nation n = StaticMode.NationList[i];
            ListViewItem item = new ListViewItem(i.ToString());
            // Host and MainBeachHead may be null because only their addresses come from memory,
            // and MainBeachHead's Name may be null too; each null shows as an empty cell instead
            // of throwing.
            item.SubItems.AddRange(new string[] { 
                n.Name,
                n.Host==null?"":n.Host.FullName,
                n.MainBeachHead==null?"":n.MainBeachHead.Name==null?"":n.MainBeachHead.Name.Name,
                n.Heraldry.ToString(),
                n.Flag.ToString(),
                n.Mana[0].ToString(),
                n.Mana[1].ToString(),
                n.Mana[2].ToString(),
                n.Contribution.ToString(),
                ""});
            // Progress is reported as row i out of 66 after each row is added.
            lvw.Items.Add(item);
            //调整进度条
            ControlManager.ChangeProBar(proBar, i, Amount.NATION);
        }

        /// <summary>
        /// 显示hc
        /// </summary>
        public void ShowOthers(ListView lvw) {
            // Builds a separate view with the index, the faction name and one column per unknown
            // slot. Columns are added without keys, so position is the only link between a header
            // and its cell, and the header list and the value array below must keep the same
            // order.
            lvw.Clear();
            //id
            lvw.Columns.Add("序号");
            //姓名
            lvw.Columns.Add("势力");
            lvw.Columns.Add("lp2c");
            lvw.Columns.Add("lp30");
            lvw.Columns.Add("lp34");
            lvw.Columns.Add("lp38");
            lvw.Columns.Add("lp3c");
            lvw.Columns.Add("lp40");
            lvw.Columns.Add("lp44");
            lvw.Columns.Add("lp48");
            lvw.Columns.Add("lp4c");
            lvw.Columns.Add("lp50");
            lvw.Columns.Add("lp54");
            lvw.Columns.Add("lp58");
            lvw.Columns.Add("lp5c");
            lvw.Columns.Add("lp60");
            lvw.Columns.Add("lp64");
            lvw.Columns.Add("lp68");
            lvw.Columns.Add("lp6c");
            lvw.Columns.Add("lp70");
            lvw.Columns.Add("lp74");
            lvw.Columns.Add("lp78");
            lvw.Columns.Add("lp7c");
            lvw.Columns.Add("lp80");
            lvw.Columns.Add("lp84");
            lvw.Columns.Add("lp88");
            lvw.Columns.Add("lp8c");
            lvw.Columns.Add("lp90");
            lvw.Columns.Add("lp94");
            lvw.Columns.Add("lp98");
            lvw.Columns.Add("lp9c");
            lvw.Columns.Add("lpa0");
            lvw.Columns.Add("lpa4");
            lvw.Columns.Add("lpa8");
            lvw.Columns.Add("lpac");
            lvw.Columns.Add("lpb0");
            lvw.Columns.Add("lpb4");
            lvw.Columns.Add("lpb8");
            lvw.Columns.Add("lpbc");
            lvw.Columns.Add("lpc0");
            lvw.Columns.Add("lpd8");
            lvw.Columns.Add("lpdc");
            lvw.Columns.Add("lpe0");
            lvw.Columns.Add("lpe4");
            lvw.Columns.Add("lpe8");
            lvw.Columns.Add("lpec");
            lvw.Columns.Add("lpf0");
            lvw.Columns.Add("lpf4");
            lvw.Columns.Add("lpf8");
            lvw.Columns.Add("lpfc");
            lvw.Columns.Add("lp100");
            lvw.Columns.Add("lp104");
            lvw.Columns.Add("lp108");
            lvw.Columns.Add("lp10c");
            lvw.Columns.Add("lp110");
            lvw.Columns.Add("lp114");
            lvw.Columns.Add("lp118");
            lvw.Columns.Add("lp124");
            lvw.Columns.Add("lp128");
            lvw.Columns.Add("lp12c");
            lvw.Columns.Add("lp130");
            lvw.Columns.Add("lp134");
            lvw.Columns.Add("lp138");
            lvw.Columns.Add("lp13c");
            lvw.Columns.Add("lp140");
            lvw.Columns.Add("lp144");
            lvw.Columns.Add("lp148");
            lvw.Columns.Add("lp14c");
            lvw.Columns.Add("lp154");
            lvw.Columns.Add("lp158");
            lvw.Columns.Add("lp15c");
            lvw.Columns.Add("lp160");
            lvw.Columns.Add("lp164");
            lvw.Columns.Add("lp168");
            lvw.Columns.Add("lp16c");
            lvw.Columns.Add("lp170");
            lvw.Columns.Add("lp174");
            lvw.Columns.Add("lp178");
            lvw.Columns.Add("lp17c");
            lvw.Columns.Add("lp180");
            lvw.Columns.Add("lp184");
            lvw.Columns.Add("lp188");
            lvw.Columns.Add("lp18c");
            // Repainting is suspended only for row insertion; the header additions above have
            // already run.
            lvw.BeginUpdate();
            //显示缓冲
            for (int i = 0; i < Amount.NATION; i++) {
                Nation n = StaticMode.NationList[i];
                ListViewItem item = new ListViewItem(i.ToString());
                // Convert.ToString(value, 16) gives lowercase hex without leading zeros and shows
                // negative values as 32-bit two's complement, so 255 appears as "ff" and -1 as
                // "ffffffff".
                item.SubItems.AddRange(new string[] {      
                    n.Name,
                    Convert.ToString(n.lp["lp2c"], 16),
                    Convert.ToString(n.lp["lp30"], 16),
                    Convert.ToString(n.lp["lp34"], 16),
                    Convert.ToString(n.lp["lp38"], 16),
                    Convert.ToString(n.lp["lp3c"], 16),
                    Convert.ToString(n.lp["lp40"], 16),
                    Convert.ToString(n.lp["lp44"], 16),
                    Convert.ToString(n.lp["lp48"], 16),
                    Convert.ToString(n.lp["lp4c"], 16),
                    Convert.ToString(n.lp["lp50"], 16),
                    Convert.ToString(n.lp["lp54"], 16),
                    Convert.ToString(n.lp["lp58"], 16),
                    Convert.ToString(n.lp["lp5c"], 16),
                    Convert.ToString(n.lp["lp60"], 16),
                    Convert.ToString(n.lp["lp64"], 16),
                    Convert.ToString(n.lp["lp68"], 16),
                    Convert.ToString(n.lp["lp6c"], 16),
                    Convert.ToString(n.lp["lp70"], 16),
                    Convert.ToString(n.lp["lp74"], 16),
                    Convert.ToString(n.lp["lp78"], 16),
                    Convert.ToString(n.lp["lp7c"], 16),
                    Convert.ToString(n.lp["lp80"], 16),
                    Convert.ToString(n.lp["lp84"], 16),
                    Convert.ToString(n.lp["lp88"], 16),
                    Convert.ToString(n.lp["lp8c"], 16),
                    Convert.ToString(n.lp["lp90"], 16),
                    Convert.ToString(n.lp["lp94"], 16),
                    Convert.ToString(n.lp["lp98"], 16),
                    Convert.ToString(n.lp["lp9c"], 16),
                    Convert.ToString(n.lp["lpa0"], 16),
                    Convert.ToString(n.lp["lpa4"], 16),
                    Convert.ToString(n.lp["lpa8"], 16),
                    Convert.ToString(n.lp["lpac"], 16),
                    Convert.ToString(n.lp["lpb0"], 16),
                    Convert.ToString(n.lp["lpb4"], 16),
                    Convert.ToString(n.lp["lpb8"], 16),
                    Convert.ToString(n.lp["lpbc"], 16),
                    Convert.ToString(n.lp["lpc0"], 16),
                    Convert.ToString(n.lp["lpd8"], 16),
                    Convert.ToString(n.lp["lpdc"], 16),
                    Convert.ToString(n.lp["lpe0"], 16),
                    Convert.ToString(n.lp["lpe4"], 16),
                    Convert.ToString(n.lp["lpe8"], 16),
                    Convert.ToString(n.lp["lpec"], 16),
                    Convert.ToString(n.lp["lpf0"], 16),
                    Convert.ToString(n.lp["lpf4"], 16),
                    Convert.ToString(n.lp["lpf8"], 16),
                    Convert.ToString(n.lp["lpfc"], 16),
                    Convert.ToString(n.lp["lp100"], 16),
                    Convert.ToString(n.lp["lp104"], 16),
                    Convert.ToString(n.lp["lp108"], 16),
                    Convert.ToString(n.lp["lp10c"], 16),
                    Convert.ToString(n.lp["lp110"], 16),
                    Convert.ToString(n.lp["lp114"], 16),
                    Convert.ToString(n.lp["lp118"], 16),
                    Convert.ToString(n.lp["lp124"], 16),
                    Convert.ToString(n.lp["lp128"], 16),
                    Convert.ToString(n.lp["lp12c"], 16),
                    Convert.ToString(n.lp["lp130"], 16),
                    Convert.ToString(n.lp["lp134"], 16),
                    Convert.ToString(n.lp["lp138"], 16),
                    Convert.ToString(n.lp["lp13c"], 16),
                    Convert.ToString(n.lp["lp140"], 16),
                    Convert.ToString(n.lp["lp144"], 16),
                    Convert.ToString(n.lp["lp148"], 16),
                    Convert.ToString(n.lp["lp14c"], 16),
                    Convert.ToString(n.lp["lp154"], 16),
                    Convert.ToString(n.lp["lp158"], 16),
                    Convert.ToString(n.lp["lp15c"], 16),
                    Convert.ToString(n.lp["lp160"], 16),
                    Convert.ToString(n.lp["lp164"], 16),
                    Convert.ToString(n.lp["lp168"], 16),
                    Convert.ToString(n.lp["lp16c"], 16),
                    Convert.ToString(n.lp["lp170"], 16),
                    Convert.ToString(n.lp["lp174"], 16),
                    Convert.ToString(n.lp["lp178"], 16),
                    Convert.ToString(n.lp["lp17c"], 16),
                    Convert.ToString(n.lp["lp180"], 16),
                    Convert.ToString(n.lp["lp184"], 16),
                    Convert.ToString(n.lp["lp188"], 16),
                    Convert.ToString(n.lp["lp18c"], 16),
                    "",
                });
                lvw.Items.Add(item);
            }
            lvw.EndUpdate();
        }

        /// <summary>
        /// 编辑前传值
        /// </summary>
        public void TransferBeforeEdit() {
            // Only the first selected row supplies the starting values; in a multi-row edit the
            // other rows receive whichever fields get marked. Edits go to the object returned by
            // Clone, and TransferAfterEdit decides which of its fields reach NationList.
            int iRow = BasicSetting.UserowLeft[0];
            //修改中的势力
            StaticMode.Nation_Mod = (Nation)StaticMode.NationList[iRow].Clone();
            //修改中的对比数据---恒定数据
            StaticMode.Nation_B = new Nation();
            // Nation_B acts as a set of change marks: a new Nation has null strings and zero
            // numbers, meaning unchanged. Mana is created here so ChangeValue can mark its
            // elements without a null reference. Because each call starts a fresh Nation_B, the
            // marks from the previous edit are cleared.
            StaticMode.Nation_B.Mana = new int[3];
        }
        /// <summary>
        /// 修改propertygird中的值后
        /// </summary>
        public void ChangeValue(PropertyValueChangedEventArgs e) {
            //得到改动的属性项
            string sLabel = e.ChangedItem.Label;
            // Drops everything up to and including the first space, so a label "03 家徽" becomes
            // "家徽"; with no space IndexOf returns -1, Remove(0, 0) removes nothing, and the label
            // is matched as it is.
            sLabel = sLabel.Remove(0, sLabel.IndexOf(" ") + 1);
            // Each case only records that a field changed: strings become empty, which is
            // non-null, and numbers become 1, which is non-zero. The new values stay in
            // Nation_Mod. A label not listed here leaves no mark, so that property is never copied
            // by TransferAfterEdit.
            switch (sLabel) {
                case "势力":
                    StaticMode.Nation_B.Name = "";
                    break;
                case "读音":
                    StaticMode.Nation_B.Pronounciation = "";
                    break;
                case "家徽":
                    StaticMode.Nation_B.Heraldry = 1;
                    break;
                case "旗帜":
                    StaticMode.Nation_B.Flag = 1;
                    break;
                case "名声0":
                    StaticMode.Nation_B.Mana[0] = 1;
                    break;
                case "名声1":
                    StaticMode.Nation_B.Mana[1] = 1;
                    break;
                case "名声2":
                    StaticMode.Nation_B.Mana[2] = 1;
                    break;
                case "贡献":
                    StaticMode.Nation_B.Contribution = 1;
                    break;
                // Marking HostAddress also covers the Host object, because TransferAfterEdit
                // copies the two together; the same holds for MainBeachHeadAddress and
                // MainBeachHead.
                case "大名":
                    StaticMode.Nation_B.HostAddress = 1;
                    break;
                case "主据点":
                    StaticMode.Nation_B.MainBeachHeadAddress = 1;
                    break;
            }
        }

        /// <summary>
        /// 编辑完成后批量保存到势力列表
        /// </summary>
        public void TransferAfterEdit() {
            // Applies the marked fields to every selected row. With rows 4 and 9 selected and only
            // 旗帜 changed to 12, Nation_B.Flag is 1, so both rows get Flag 12 and keep all their
            // other values.
            for (int i = 0; i < BasicSetting.UserowLeft.Length; i++) {
                //得到批量修改的一个grid的行
                int iRow = BasicSetting.UserowLeft[i];
                // nBefore is the list entry itself, so the assignments below change NationList
                // directly.
                Nation nBefore = StaticMode.NationList[iRow];
                //保存修改过后的数据
                if (StaticMode.Nation_B.Name != null) {
                    // Arrays are assigned by reference, so after a multi-row edit every changed
                    // row holds the same NameBytes array instance; Write only reads the arrays and
                    // sends those same bytes to each record.
                    nBefore.Name = StaticMode.Nation_Mod.Name;
                    nBefore.NameBytes = StaticMode.Nation_Mod.NameBytes;
                    nBefore.IdName = nBefore.Id + "\t" + nBefore.Name;
                }
                if (StaticMode.Nation_B.Pronounciation != null) {
                    nBefore.Pronounciation = StaticMode.Nation_Mod.Pronounciation;
                    nBefore.PronounciationBytes = StaticMode.Nation_Mod.PronounciationBytes;
                }
                // The object and its address are copied as a pair, so the list shows the same
                // leader that Write will store.
                if (StaticMode.Nation_B.HostAddress != 0) {
                    nBefore.Host = StaticMode.Nation_Mod.Host;
                    nBefore.HostAddress = StaticMode.Nation_Mod.HostAddress;
                }
                if (StaticMode.Nation_B.MainBeachHeadAddress != 0) {
                    nBefore.MainBeachHead = StaticMode.Nation_Mod.MainBeachHead;
                    nBefore.MainBeachHeadAddress = StaticMode.Nation_Mod.MainBeachHeadAddress;
                }
                if (StaticMode.Nation_B.Heraldry != 0)
                    nBefore.Heraldry = StaticMode.Nation_Mod.Heraldry;
                if (StaticMode.Nation_B.Flag != 0)
                    nBefore.Flag = StaticMode.Nation_Mod.Flag;
                // Mana is copied element by element into each row's own array, so one fame value
                // can change without touching the other two.
                if (StaticMode.Nation_B.Mana[0] != 0)
                    nBefore.Mana[0] = StaticMode.Nation_Mod.Mana[0];
                if (StaticMode.Nation_B.Mana[1] != 0)
                    nBefore.Mana[1] = StaticMode.Nation_Mod.Mana[1];
                if (StaticMode.Nation_B.Mana[2] != 0)
                    nBefore.Mana[2] = StaticMode.Nation_Mod.Mana[2];
                if (StaticMode.Nation_B.Contribution != 0)
                    nBefore.Contribution = StaticMode.Nation_Mod.Contribution;
            }
        }

        /// <summary>
        /// 编辑后刷新显示
        /// </summary>
        public void Refresh(ListView lvw, Nation n) {
            // Finds column positions by the keys ShowTitle assigned, so renaming a key there
            // breaks these lookups.
            Dictionary<string, int> d = new Dictionary<string, int>();
            d.Add("Name", lvw.Columns["Name"].Index);
            d.Add("Host", lvw.Columns["Host"].Index);
            d.Add("MainBeachHead", lvw.Columns["MainBeachHead"].Index);
            d.Add("Heraldry", lvw.Columns["Heraldry"].Index);
            d.Add("Flag", lvw.Columns["Flag"].Index);
            d.Add("Mana0", lvw.Columns["Mana0"].Index);
            d.Add("Mana1", lvw.Columns["Mana1"].Index);
            d.Add("Mana2", lvw.Columns["Mana2"].Index);
            d.Add("Contribution", lvw.Columns["Contribution"].Index);
            // Pairs the i-th selected list item with UserowLeft[i]; this is right only if both
            // list the same rows in the same order, otherwise a row shows another faction's
            // values. Only these cells are rewritten, and the rest of the list stays as Show left
            // it.
            for (int i = 0; i < lvw.SelectedItems.Count; i++) {
                ListViewItem item = lvw.SelectedItems[i];
                //得到批量修改的一个grid的行
                int iRow = BasicSetting.UserowLeft[i];
                Nation nBefore = StaticMode.NationList[iRow];
                item.SubItems[d["Name"]].Text = nBefore.Name;
                item.SubItems[d["Host"]].Text = nBefore.Host == null ? "" : nBefore.Host.FullName;
                item.SubItems[d["MainBeachHead"]].Text = nBefore.MainBeachHead == null ? "" : nBefore.MainBeachHead.Name == null ? "" : nBefore.MainBeachHead.Name.Name;
                item.SubItems[d["Heraldry"]].Text = nBefore.Heraldry.ToString();
                item.SubItems[d["Flag"]].Text = nBefore.Flag.ToString();
                item.SubItems[d["Mana0"]].Text = nBefore.Mana[0].ToString();
                item.SubItems[d["Mana1"]].Text = nBefore.Mana[1].ToString();
                item.SubItems[d["Mana2"]].Text = nBefore.Mana[2].ToString();
                item.SubItems[d["Contribution"]].Text = nBefore.Contribution.ToString();
            }
        }
        //批量写内存
        public void Write(NHL_7.VB.MemoryReadAndWrite memory) {
            // Writes every record in NationList, not only the edited ones, so unedited records get
            // back the values Read took from them. List index i doubles as the record index,
            // giving each record's address as Address.Nation + i * 400. The unknown lp values are
            // never written.
            for (int i = 0; i < StaticMode.NationList.Count; i++) {
                Nation n = StaticMode.NationList[i];
                //名字
                WriteName(n, memory, i);
                //属性
                WriteProperties(n, memory, i);
            }
        }

        //名字
        private void WriteName(Nation nation, NHL_7.VB.MemoryReadAndWrite memory, int i) {

            #region 写入竖着的名字
            // Writes the raw byte buffers, not the Name strings, one byte at a time to the offsets
            // ReadName used: 0x04 for the name and 0x11 for the pronunciation. The number of bytes
            // written equals the buffer length, which is 12 and 26 for buffers filled by ReadName.
            int iValue = 0;
            //名前
            for (int j = 0; j < nation.NameBytes.Length; j++) {
                // Each byte is widened into an int because Write takes an int by reference; a
                // length of 1 sends a single byte.
                iValue = nation.NameBytes[j];
                memory.Write(Address.Nation + i * 400 + j + 0x04, ref iValue, 1);
            }

            //字
            for (int j = 0; j < nation.PronounciationBytes.Length; j++) {
                iValue = nation.PronounciationBytes[j];
                memory.Write(Address.Nation + i * 400 + j + 0x11, ref iValue, 1);
            }
            #endregion
        }
        //写属性
        private void WriteProperties(Nation nation, NHL_7.VB.MemoryReadAndWrite memory, int i) {
            // Mirrors ReadProperties offset for offset; only the HostAddress and
            // MainBeachHeadAddress numbers reach memory, not the Host or MainBeachHead objects.
            int value = 0;
            //家徽
            value = nation.Heraldry;
            memory.Write(Address.Nation + i * 400 + 0xC4, ref value, 4);

            //旗帜
            value = nation.Flag;
            memory.Write(Address.Nation + i * 400 + 0xC8, ref value, 4);

            //三名声值
            for (int l = 0; l < nation.Mana.Length; l++) {
                value = nation.Mana[l];
                // Writes to 0xCC, 0xD0 and 0xD4 for l = 0, 1 and 2, the same slots ReadProperties
                // filled Mana from.
                memory.Write(Address.Nation + i * 400 + l * 4 + 0xCC, ref value, 4);
            }

            //贡献
            value = nation.Contribution;
            memory.Write(Address.Nation +i * 400 + 0x150, ref value, 4);

            //主据点
            value = nation.MainBeachHeadAddress;
            memory.Write(Address.Nation + i * 400 + 0x11c, ref value, 4);

            //大名
            value = nation.HostAddress;
            memory.Write(Address.Nation + i * 400 + 0x120, ref value, 4);
        }

    }
}
