/*
 * The rules the list's own jobs rest on: the export text, the column sort and the search.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Nobu13.Mode;
using Xunit;

namespace Nobu13.Tests
{
    /// <summary>
    /// Placing the class in the "game" collection makes the Game fixture start the game process
    /// before these tests run.
    /// </summary>
    [Collection("game")]
    public class Lists : IClassFixture<ReadEditor>
    {
        /// <summary>
        /// A single ReadEditor is shared by every test in the class, so the list's contents and
        /// selection carry over from one test to the next; each test therefore clicks its data menu
        /// first.
        /// </summary>
        readonly ReadEditor ed;

        public Lists(ReadEditor ed) { this.ed = ed; }

        /// <summary>
        /// Builds the line the export should write for one nation: ten fields joined by tabs, then
        /// a tab before CRLF, the same layout as the title line. A null host or main base gives an
        /// empty field, e.g. "3\tX\t\t...".
        /// </summary>
        static string Row(Nation n)
        {
            return string.Join("\t", n.Id, n.Name, n.Host == null ? "" : n.Host.FullName,
                n.MainBeachHead == null ? "" : n.MainBeachHead.Name.Name, n.Heraldry, n.Flag, n.Mana[0], n.Mana[1],
                n.Mana[2], n.Contribution) + "\t\r\n";
        }

        [Fact]
        public void Export_WritesTheTitlesAndTheSelectedRowsTabSeparatedInUtf16()
        {
            ed.Click("tsmNationData");
            // Rows are chosen by the id in their first column, not by their position in the list.
            ed.Select(2, 5);
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                // Ui.Save answers the save dialog that the export opens by typing the path and
                // pressing save; Modal fails the test if that dialog never shows.
                Ui.Modal(() => ed.Item("tsmExport").PerformClick(), Ui.Save(path));
                byte[] bytes = File.ReadAllBytes(path);
                // FF FE is the little-endian UTF-16 byte order mark, which is the form
                // Encoding.Unicode decodes once these two bytes are skipped.
                Assert.Equal(new byte[] { 0xFF, 0xFE }, bytes.Take(2));
                Assert.Equal("序号\t势力\t大名\t主据点\t家徽\t旗帜\t名声0\t名声1\t名声2\t贡献\t\r\n" +
                    Row(StaticMode.NationList[2]) + Row(StaticMode.NationList[5]),
                    Encoding.Unicode.GetString(bytes, 2, bytes.Length - 2));
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void Export_WithNothingSelectedOrCancelled_WritesNothing()
        {
            ed.Click("tsmNationData");
            // With no ids given, every row ends up unselected.
            ed.Select();
            // With no handler given, any dialog or box that opens fails the test, so with nothing
            // selected the export must open nothing at all.
            Ui.Modal(() => ed.Item("tsmExport").PerformClick());
            ed.Select(2);
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            // A real path is typed before cancelling, so a missing file can only come from the
            // cancel and not from an empty name.
            Ui.Modal(() => ed.Item("tsmExport").PerformClick(), f =>
            {
                ((ComboBox)Private.Get(Private.Get(f, "owner"), "fileNameComboBox")).Text = path;
                ((Button)Private.Get(Private.Get(f, "owner"), "cancelButton")).PerformClick();
            });
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void ColumnClick_SortsTheRowsByThatColumnOnce()
        {
            ed.Click("tsmPlayerData");
            int[] before = Column("Command");
            // OnColumnClick is protected, so it is called through reflection on the form thread to
            // raise ColumnClick the way a header click would.
            Ui.Run(() => typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(ed.List, new object[] { new ColumnClickEventArgs(ed.List.Columns["Command"].Index) }));
            Assert.Equal(before.OrderBy(v => v), Column("Command"));
            // A null sorter afterwards means the rows were sorted once and no sorter was left
            // attached to the list.
            Assert.Null(ed.List.ListViewItemSorter);
        }

        /// <summary>
        /// Reads the cell in column key for every row, on the form thread, parsing each as an int;
        /// a cell that isn't a whole number throws FormatException.
        /// </summary>
        int[] Column(string key)
        {
            int[] values = null;
            Ui.Run(() => values = ed.List.Items.Cast<ListViewItem>()
                .Select(i => int.Parse(i.SubItems[ed.List.Columns[key].Index].Text)).ToArray());
            return values;
        }

        [Fact]
        public void Search_WarnsOnAnEmptyListAndOtherwiseSelectsTheRowsFound()
        {
            // A new main window that has not read the game has an empty list; using disposes it
            // before the read editor is touched.
            using (var empty = new Editor())
            {
                string said = null;
                Ui.Modal(() => empty.Item("tsmSearch").PerformClick(), Ui.Box((c, t) => said = t));
                Assert.Equal("没有可搜索的内容！", said);
            }
            ed.Click("tsmPlayerData");
            string name = StaticMode.PlayerList[17].FullName;
            Ui.Modal(() => ed.Item("tsmSearch").PerformClick(), f =>
            {
                // The handler must close the search form itself, because Modal requires each
                // handler to close its form.
                var search = (FrmSearch)f;
                search.txtSearch.Text = name;
                search.btnSearch.PerformClick();
                search.Close();
            });
            string[] found = null, selected = null;
            Ui.Run(() =>
            {
                // A row counts as found if any of its cells contains the name, so partial matches
                // also count.
                found = ed.List.Items.Cast<ListViewItem>().Where(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>()
                    .Any(s => s.Text.Contains(name))).Select(i => i.Text).ToArray();
                selected = ed.List.SelectedItems.Cast<ListViewItem>().Select(i => i.Text).ToArray();
            });
            Assert.Contains("17", found);
            // The selection must equal the found rows exactly, in list order.
            Assert.Equal(found, selected);
        }
    }
}
