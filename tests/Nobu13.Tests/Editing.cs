/*
 * The rules an edit and a write rest on: a multi-row edit changes only the marked field of every
 * selected row, and a write puts back, at Read's offsets, what the edit changed and nothing else.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Nobu13.Mode;
using Xunit;

namespace Nobu13.Tests
{
    [Collection("game")]
    public class Editing : IClassFixture<ReadEditor>
    {
        readonly ReadEditor ed;

        public Editing(ReadEditor ed) { this.ed = ed; }

        static object[] M(string name, string data, string edit, Action<Form> dialog, Func<IList> list, string marked)
        {
            return new object[] { new Kind { Name = name, Data = data, Edit = edit, Dialog = dialog, List = list, Marked = marked } };
        }

        public static IEnumerable<object[]> Edits()
        {
            yield return M("武将 统率", "tsmPlayerData", "tsmPlayerEdit", Ui.Grid("00 统率", 150), () => StaticMode.PlayerList, "Command");
            yield return M("武将 战法 无", "tsmPlayerData", "tsmPlayerEdit", Ui.Grid("09 战法", "-1\t"), () => StaticMode.PlayerList, "Skill");
            yield return M("势力 名声1", "tsmNationData", "tsmNationEdit", Ui.Grid("06 名声1", 4321), () => StaticMode.NationList, "Mana[1]");
            yield return M("军团 势力", "tsmArmyGroupData", "tsmArmyGroupEdit", Ui.Grid("02 势力", "7\t"), () => StaticMode.ArmyGroupList, "NationAddress");
            yield return M("据点 兵力", "tsmBeachHeadData", "tsmBeachHeadEdit", Ui.Grid("01 兵力", 54321), () => StaticMode.BeachHeadList, "Soldier");
            yield return M("据点 名称", "tsmBeachHeadData", "tsmBeachHeadNameEdit", Ui.Grid("01 名称", "新城"), () => StaticMode.BeachHeadNameList, "Name");
            yield return M("设施 lp96", "tsmBuildingData", "tsmBuildingEdit", Ui.Grid("10 lp96", (Func<object, object>)(o =>
                (Enum_Bool)o == Enum_Bool.是 ? Enum_Bool.否 : Enum_Bool.是)), () => StaticMode.BuildingList, "Special[2]");
            yield return M("战法 威力", "tsmSkillData", "tsmSkillEdit", Ui.Grid("06 威力", 200), () => StaticMode.SkillList, "Power");
            yield return M("战法 效果", "tsmSkillData", "tsmSkillEdit1", Ui.Check, () => StaticMode.SkillList, "Special[");
            yield return M("技术 市收入", "tsmTechniqueData", "tsmTechniqueEdit", Ui.Grid("27 市收入", 4321), () => StaticMode.TechniqueList, "Income[0]");
            yield return M("兵种 射程", "tsmArmsOfServicesData", "tsmArmsOfServicesEdit", Ui.Grid("05 射程", 200), () => StaticMode.ArmsOfServicesList, "Range");
        }

        /// <summary>
        /// Rows 4 and 9 (in that order) are edited; the grid starts from row 4. Every value whose
        /// key starts with marked takes row 4's new value in both rows, every other keeps its own.
        /// </summary>
        [Theory, MemberData(nameof(Edits))]
        public void MultiRowEdit_ChangesOnlyTheMarkedFieldInEveryRow(Kind e)
        {
            ed.Click(e.Data);
            ed.Select(4, 9);
            var before = new[] { Record.Values(e.List()[4]), Record.Values(e.List()[9]) };
            Ui.Modal(() => ed.Item(e.Edit).PerformClick(), e.Dialog);
            var after = new[] { Record.Values(e.List()[4]), Record.Values(e.List()[9]) };
            Assert.Contains(before[0].Keys, k => k.StartsWith(e.Marked) && !Equals(before[0][k], after[0][k]));
            for (int r = 0; r < 2; r++)
                foreach (string k in after[r].Keys)
                    Assert.True(Equals(k.StartsWith(e.Marked) ? after[0][k] : before[r][k], after[r][k]), "row " + r + " " + k);
        }
    }

    [Collection("game")]
    public class Writing : IClassFixture<FreshGame>
    {
        readonly FreshGame ed;

        public Writing(FreshGame ed) { this.ed = ed; }

        /// <summary>
        /// One field of row 3 is edited and written: in the game's table only that field's bytes in
        /// record 3 change, and a new read gives back every value of the row.
        /// </summary>
        [Theory, MemberData(nameof(Kind.All), MemberType = typeof(Kind))]
        public void Write_ChangesOnlyTheEditedFieldsBytes(Kind k)
        {
            ed.Click(k.Data);
            ed.Select(3);
            Ui.Modal(() => ed.Item(k.Edit).PerformClick(), k.Dialog);
            int size = k.List().Count * k.Stride, at = 3 * k.Stride + k.Offset;
            byte[] before = Game.Bytes(k.Table, size);
            var edited = Record.Values(k.List()[3]);
            ed.Click("tsmWriteMemory");
            byte[] after = Game.Bytes(k.Table, size);
            var changed = Enumerable.Range(0, size).Where(i => before[i] != after[i]).ToList();
            Assert.NotEmpty(changed);
            Assert.All(changed, i => Assert.InRange(i, at, at + k.Size - 1));
            ed.Read();
            Assert.Equal(edited, Record.Values(k.List()[3]));
        }

        public static IEnumerable<object[]> Grids()
        {
            return Kind.All().Where(k => ((Kind)k[0]).Dialog != Ui.Check);
        }

        /// <summary>
        /// Every value in row 3's grid is changed and written: only record 3 of the game's table
        /// changes, a new read gives back every value of the row, and the grid opened again shows
        /// every value as it was set.
        /// </summary>
        [Theory, MemberData(nameof(Grids))]
        public void Write_PutsEveryEditedValueWhereReadFindsIt(Kind k)
        {
            var set = new Dictionary<string, string>();
            var shown = new Dictionary<string, string>();
            ed.Click(k.Data);
            ed.Select(3);
            Ui.Modal(() => ed.Item(k.Edit).PerformClick(), Ui.GridAll(set, true));
            int size = k.List().Count * k.Stride;
            byte[] before = Game.Bytes(k.Table, size);
            var edited = Record.Values(k.List()[3]);
            ed.Click("tsmWriteMemory");
            byte[] after = Game.Bytes(k.Table, size);
            Assert.All(Enumerable.Range(0, size).Where(i => before[i] != after[i]),
                i => Assert.InRange(i, 3 * k.Stride, 4 * k.Stride - 1));
            ed.Read();
            Assert.Equal(edited, Record.Values(k.List()[3]));
            ed.Click(k.Data);
            ed.Select(3);
            Ui.Modal(() => ed.Item(k.Edit).PerformClick(), Ui.GridAll(shown, false));
            Assert.Equal(set, shown);
        }
    }
}
