/*
 * Moves the scenario's general data between the game's memory and a ListView, using
 * StaticMode.General as the shared copy. Read must run first: it replaces StaticMode.General,
 * reads the name and description bytes one at a time from fixed offsets past Address.Genera,
 * decodes them from code page 932, and reads six four-byte date fields. Show builds the columns
 * and the single row, and Refresh rewrites that row's cells. Write copies the name bytes and the
 * six dates back to the same offsets; the description is not written back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHL_7.VB;
using Nobu13.Mode;
using System.Windows.Forms;

namespace Nobu13.BLL
{
    class GeneralManager
    {
        public void Read(MemoryReadAndWrite memory)
        {
            StaticMode.General = new General();
            int date = 0;
            int value = 0;

            // The name spans 0x674 to 0x689 (22 bytes) and the description spans 0x68b to 0x832
            // (424 bytes), so byte 0x68a is read by neither.
            StaticMode.General.ScenarioNameBytes = new byte[22];
            StaticMode.General.ScenarioMarkBytes = new byte[424];

            for (int i = 0; i < StaticMode.General.ScenarioNameBytes.Length; i++)
            {
                memory.Read(Address.Genera + i + 0x674, ref value, 1);
                // The cast keeps only the low eight bits of value.
                StaticMode.General.ScenarioNameBytes[i] = (byte)value;
            }
            byte[] unicode = Encoding.Convert(Encoding.GetEncoding(932), Encoding.Unicode,
                                                StaticMode.General.ScenarioNameBytes);
            StaticMode.General.ScenarioName = Encoding.Unicode.GetString(unicode);
            // Zero padding bytes decode to NUL characters. Removing every NUL drops the padding,
            // along with any NULs inside the text.
            StaticMode.General.ScenarioName = StaticMode.General.ScenarioName.Replace("\0", "");

            for (int i = 0; i < StaticMode.General.ScenarioMarkBytes.Length; i++)
            {
                memory.Read(Address.Genera + i + 0x68b, ref value, 1);
                StaticMode.General.ScenarioMarkBytes[i] = (byte)value;
            }
            unicode = Encoding.Convert(Encoding.GetEncoding(932), Encoding.Unicode,
                                                StaticMode.General.ScenarioMarkBytes);
            StaticMode.General.ScenarioMark = Encoding.Unicode.GetString(unicode);
            StaticMode.General.ScenarioMark = StaticMode.General.ScenarioMark.Replace("\0", "");

            // Dates are four-byte ints: the begin date is at 0x870 to 0x878 and the current date
            // at 0x880 to 0x888, with 0x87c skipped.
            memory.Read(Address.Genera + 0x870, ref date, 4);
            StaticMode.General.BeginYear = date;
            memory.Read(Address.Genera + 0x874, ref date, 4);
            StaticMode.General.BeginMonth = date;
            memory.Read(Address.Genera + 0x878, ref date, 4);
            StaticMode.General.BeginDay = date;
            memory.Read(Address.Genera + 0x880, ref date, 4);
            StaticMode.General.Year = date;
            memory.Read(Address.Genera + 0x884, ref date, 4);
            StaticMode.General.Month = date;
            memory.Read(Address.Genera + 0x888, ref date, 4);
            StaticMode.General.Day = date;
        }

        public void Show(ListView lvw, ToolStripProgressBar proBar)
        {
            lvw.Clear();
            // The unnamed first column shows the item's own text, which stays empty, so the four
            // values land in sub-items 1 to 4 under columns 1 to 4.
            lvw.Columns.Add("", "");
            lvw.Columns.Add("scenarioName", "剧本名称");
            lvw.Columns.Add("Year", "年");
            lvw.Columns.Add("Month", "月");
            lvw.Columns.Add("Day", "日");

            ListViewItem item = new ListViewItem();
            // The trailing empty string adds a fifth sub-item that has no column of its own.
            item.SubItems.AddRange(new string[]
                {
                    StaticMode.General.ScenarioName,
                    StaticMode.General.Year.ToString(),
                    StaticMode.General.Month.ToString(),
                    StaticMode.General.Day.ToString(),
                    ""
                });
            lvw.Items.Add(item);
            ControlManager.ChangeListViewWidth(lvw, proBar);
        }

        public void Refresh(ListView lvw)
        {
            // Indexes are found through the keys Show gave the columns. Show must have run: a
            // missing key returns null, and Items[0] needs the row.
            Dictionary<string, int> column = new Dictionary<string, int>();

            column.Add("scenarioName", lvw.Columns["scenarioName"].Index);
            column.Add("Year", lvw.Columns["Year"].Index);
            column.Add("Month", lvw.Columns["Month"].Index);
            column.Add("Day", lvw.Columns["Day"].Index);

            lvw.Items[0].SubItems[column["scenarioName"]].Text = StaticMode.General.ScenarioName;
            lvw.Items[0].SubItems[column["Year"]].Text = StaticMode.General.Year.ToString();
            lvw.Items[0].SubItems[column["Month"]].Text = StaticMode.General.Month.ToString();
            lvw.Items[0].SubItems[column["Day"]].Text = StaticMode.General.Day.ToString();
        }

        /// <summary>
        /// Only the name bytes and the six dates are written. Changing ScenarioName alone has no
        /// effect here unless ScenarioNameBytes is updated too.
        /// </summary>
        public void Write(MemoryReadAndWrite memory)
        {
            int date = 0;
            int value = 0;

            // The loop runs over the array's own length. A buffer longer than 22 bytes would write
            // past 0x689 into the bytes that follow.
            for (int i = 0; i < StaticMode.General.ScenarioNameBytes.Length; i++)
            {
                value = StaticMode.General.ScenarioNameBytes[i];
                memory.Write(Address.Genera + i + 0x674, ref value, 1);
            }

            date = StaticMode.General.BeginYear;
            memory.Write(Address.Genera + 0x870, ref date, 4);

            date = StaticMode.General.BeginMonth;
            memory.Write(Address.Genera + 0x874, ref date, 4);

            date = StaticMode.General.BeginDay;
            memory.Write(Address.Genera + 0x878, ref date, 4);

            date = StaticMode.General.Year;
            memory.Write(Address.Genera + 0x880, ref date, 4);

            date = StaticMode.General.Month;
            memory.Write(Address.Genera + 0x884, ref date, 4);

            date = StaticMode.General.Day;
            memory.Write(Address.Genera + 0x888, ref date, 4);
        }

    }
}
