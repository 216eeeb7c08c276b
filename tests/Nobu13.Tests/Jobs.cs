/*
 * One test for each job a user runs (../shared/PROJECT.md, "The jobs"), through the main window's
 * menu items, its list and its dialogs as FrmNobu13 joins them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Nobu13.Mode;
using Xunit;

namespace Nobu13.Tests
{
    /// <summary>
    /// Jobs that start from a window of their own.
    /// </summary>
    [Collection("game")]
    public class Jobs
    {
        [Fact]
        public void Start_ReadsTheResFolderTheLanguageAndTheSettings()
        {
            BasicSetting.Language = BasicSetting.ResPath = BasicSetting.DbPath = null;
            StaticMode.LanguageId = 0;
            StaticMode.MySetting = new SMySetting();
            using (var ed = new Editor())
            {
                string res = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "res");
                Assert.Equal(res, BasicSetting.ResPath);
                Assert.Equal(res + "\\Nobu13.mdb", BasicSetting.DbPath);
                Assert.Equal(Array.IndexOf(new[] { "简体中文", "繁體中文", "English" }, BasicSetting.Language) + 1,
                    StaticMode.LanguageId);
                Assert.Equal("standin_game", StaticMode.MySetting.ProcessName);
                Assert.Equal("pk1.00", StaticMode.MySetting.VersionString);
                Assert.True(ed.Form.Visible);
            }
        }

        [Fact]
        public void ReadMemory_ReadsAndLinksEveryKindThenOpensTheMenus()
        {
            using (var ed = new Editor())
            {
                Assert.False(ed.Item("tsmPlayerData").Enabled);
                ed.Read();
                Assert.Equal(new[] { 2600, 66, 100, 264, 264, 59, 72, 85, 31 }, new[] {
                    StaticMode.PlayerList.Count, StaticMode.NationList.Count, StaticMode.ArmyGroupList.Count,
                    StaticMode.BeachHeadList.Count, StaticMode.BeachHeadNameList.Count, StaticMode.BuildingList.Count,
                    StaticMode.SkillList.Count, StaticMode.TechniqueList.Count, StaticMode.ArmsOfServicesList.Count });
                int p = Game.Player + 5 * 504;
                Assert.Equal(Game.Text(p + 4, 10) + Game.Text(p + 14, 10), StaticMode.PlayerList[5].FullName);
                Assert.Same(StaticMode.BeachHeadList[(Game.Int(p + 376) - Game.BeachHead) / 352],
                    StaticMode.PlayerList[5].BeachHead);
                foreach (string m in new[] { "tsmWriteMemory", "tsmPlayerData", "tsmNationData", "tsmArmyGroupData",
                    "tsmBeachHeadData", "tsmBuildingData", "tsmOtherData" })
                    Assert.True(ed.Item(m).Enabled, m);
            }
        }

        [Fact]
        public void WriteMemory_WritesTheKindsEditedSinceTheLastReadOrWrite()
        {
            using (var ed = new FreshGame())
            {
                int command = Game.Player + 10 * 504 + 108, heraldry = Game.Nation + 3 * 400 + 0xC4;
                // The game changes a nation the user does not edit.
                Game.Poke(heraldry, 4444);
                ed.Click("tsmPlayerData");
                ed.Select(10);
                Ui.Modal(() => ed.Item("tsmPlayerEdit").PerformClick(), Ui.Grid("00 统率", 150));
                ed.Click("tsmWriteMemory");
                Assert.Equal(150, Game.Int(command));
                Assert.Equal(4444, Game.Int(heraldry));
                // Nothing edited since that write: the next writes nothing.
                Game.Poke(command, 99);
                ed.Click("tsmWriteMemory");
                Assert.Equal(99, Game.Int(command));
                Game.Poke(command, 150);
                ed.Read();
                ed.Click("tsmPlayerData");
                Assert.Equal("150", ed.Cell(10, "Command"));
            }
        }

        [Fact]
        public void Exit_ClosesTheWindow()
        {
            using (var ed = new Editor())
            {
                ed.Click("tsmExit");
                Assert.True(ed.Form.IsDisposed);
            }
        }
    }

    /// <summary>
    /// Jobs that start from a window that has read the game.
    /// </summary>
    [Collection("game")]
    public class JobsAfterARead : IClassFixture<ReadEditor>
    {
        readonly ReadEditor ed;

        public JobsAfterARead(ReadEditor ed) { this.ed = ed; }

        static object[] B(string data, string menu, int rows, string column, Func<int, string> game)
        {
            return new object[] { data, menu, rows, column, game };
        }

        public static IEnumerable<object[]> Kinds()
        {
            yield return B("tsmPlayerData", "cmsPlayer", 2600, "FullName",
                i => Game.Text(Game.Player + i * 504 + 4, 10) + Game.Text(Game.Player + i * 504 + 14, 10));
            yield return B("tsmNationData", "cmsNation", 66, "Name", i => Game.Text(Game.Nation + i * 400 + 4, 12));
            yield return B("tsmArmyGroupData", "cmsArmyGroup", 100, "Nation",
                i => Game.Text(Game.Int(Game.ArmyGroup + i * 152 + 8) + 4, 12));
            yield return B("tsmBeachHeadData", "cmsBeachHead", 264, "Name",
                i => Game.Text(Game.Int(Game.BeachHead + i * 352 + 260) + 4, 10));
            yield return B("tsmBuildingData", "cmsBuilding", 59, "Name", i => Game.Text(Game.Building + i * 152 + 4, 10));
            yield return B("tsmSkillData", "cmsSkill", 72, "Name", i => Game.Text(Game.Skill + i * 144 + 4, 10));
            yield return B("tsmTechniqueData", "cmsTechnique", 85, "Name", i => Game.Text(Game.Technique + i * 228 + 4, 10));
            yield return B("tsmArmsOfServicesData", "cmsArmsOfServices", 31, "Name",
                i => Game.Text(Game.ArmsOfServices + i * 132 + 4, 10));
        }

        [Theory, MemberData(nameof(Kinds))]
        public void Browse_FillsTheListAndSwapsInTheKindsMenu(string data, string menu, int rows, string column,
            Func<int, string> game)
        {
            ed.Click(data);
            Assert.Equal(rows, ed.List.Items.Count);
            Assert.Equal((rows - 1).ToString(), ed.List.Items[rows - 1].Text);
            Assert.NotEqual("", game(5));
            Assert.Equal(game(5), ed.Cell(5, column));
            Assert.Same(Private.Get(ed.Form, menu), ed.List.ContextMenuStrip);
        }

        [Theory, MemberData(nameof(Kind.All), MemberType = typeof(Kind))]
        public void Edit_ChangesTheRowAndTheListShowsIt(Kind k)
        {
            ed.Click(k.Data);
            ed.Select(3);
            string before = ed.Cell(3, k.Column);
            Ui.Modal(() => ed.Item(k.Edit).PerformClick(), k.Dialog);
            Assert.NotEqual(before, ed.Cell(3, k.Column));
            Assert.Equal(k.Shows(before), ed.Cell(3, k.Column));
        }

        [Fact]
        public void SelectAllThenExport_PutsEveryRowInTheFile()
        {
            ed.Click("tsmBuildingData");
            ed.Select();
            ed.Click("tsmSelectAll");
            Assert.Equal(59, ed.List.SelectedItems.Count);
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                Ui.Modal(() => ed.Item("tsmExport").PerformClick(), Ui.Save(path));
                string[] lines = File.ReadAllText(path, Encoding.Unicode).Split(new[] { "\r\n" }, StringSplitOptions.None);
                Assert.Equal(1 + 59 + 1, lines.Length);
                Assert.StartsWith("58\t" + StaticMode.BuildingList[58].Name + "\t", lines[59]);
            }
            finally { File.Delete(path); }
        }

        [Fact]
        public void Readme_ShowsTheErrorBoxWhereTheShellWillNotOpenIt()
        {
            string caption = null, text = null;
            Ui.Modal(() => ed.Item("tsmReadme").PerformClick(), Ui.Box((c, t) => { caption = c; text = t; }));
            Assert.Equal("NHL_7 Games Editor", caption);
            // Mono refuses to shell-open res/readme.txt, a file that is there but not executable.
            Assert.Equal("Access denied", text);
        }
    }
}
