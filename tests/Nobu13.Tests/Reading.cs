/*
 * The rules a read rests on: AddressManager's searches over the stand-in's tables, the same
 * process keeping the tables found first, the box when no game runs, and Nobu13Manager's links
 * from zero, unknown and known addresses.
 */
using System;
using Nobu13.Mode;
using Xunit;

namespace Nobu13.Tests
{
    /// <summary>
    /// The FreshGame fixture restarts the game before its read and again on dispose, so whatever
    /// these tests write does not reach other classes.
    /// </summary>
    [Collection("game")]
    public class Reading : IClassFixture<FreshGame>
    {
        readonly FreshGame ed;

        public Reading(FreshGame ed) { this.ed = ed; }

        [Fact]
        public void Searches_FindEveryTableWhereTheGameKeepsIt()
        {
            // The addresses the search found must match, table by table and in the same order, the
            // addresses the game process lays its tables out at.
            Assert.Equal(new[] { Game.Player, Game.ArmyGroup, Game.BeachHead, Game.BeachHeadName, Game.Nation,
                Game.Building, Game.Skill, Game.Technique, Game.ArmsOfServices }, new[] { Address.Player,
                Address.ArmyGroup, Address.BeachHead, Address.BeachHeadName, Address.Nation, Address.Building,
                Address.Skill, Address.Technique, Address.ArmsOfServices });
        }

        [Fact]
        public void SameProcess_KeepsTheTablesFoundFirst()
        {
            // The original value is kept so the finally block can put it back for later reads.
            int pointer = Game.Int(0x1075208);
            // The game's pointer moves on; its tables stay where they are.
            Game.Poke(0x1075208, 0);
            try
            {
                // This second read attaches to the same process, with the same pid, as the first
                // read.
                ed.Read();
                // IsOldHandle being true shows that the editor recognised the process it had
                // already read.
                Assert.True(BasicSetting.IsOldHandle);
                Assert.Equal(Game.Player, Address.Player);
                // The first player's first name must equal the 10-byte code page 932 field at
                // offset 4 of the kept table, so the records really come from that table.
                Assert.Equal(Game.Text(Game.Player + 4, 10), StaticMode.PlayerList[0].FirstName);
            }
            finally { Game.Poke(0x1075208, pointer); }
        }

        [Fact]
        public void WithoutTheGame_TheReadSaysSoInABox()
        {
            // Stopping the game kills the process, so the read below finds nothing to attach to.
            Game.Stop();
            try
            {
                string caption = null, text = null;
                Ui.Modal(() => ed.Item("tsmReadMemory").PerformClick(), Ui.Box((c, t) => { caption = c; text = t; }));
                Assert.Equal("NHL_7 Games Editor", caption);
                Assert.Contains("standin_game", text);
            }
            finally
            {
                // A new process is started and read again, leaving the shared editor attached for
                // the tests that follow in this class.
                Game.Start();
                ed.Read();
            }
        }
    }

    /// <summary>
    /// A game whose records link, here and there, to nothing (0), to no record (Unknown) or to
    /// chosen records.
    /// </summary>
    public class LinkedGame : FreshGame
    {
        /// <summary>
        /// A nonzero value that is not any record's address, so every link that reads it must come
        /// out null.
        /// </summary>
        public const int Unknown = 0x12345678;

        /// <summary>
        /// FreshGame restarts the game and runs Change before reading, so the read sees every value
        /// poked here.
        /// </summary>
        public LinkedGame() : base(Change) { }

        /// <summary>
        /// Player records lie 504 bytes apart, so P(100) is Game.Player + 50400.
        /// </summary>
        static int P(int i) { return Game.Player + i * 504; }

        static void Change()
        {
            // Player 100 links to no record, 101 to chosen ones, 102 to nothing.
            foreach (int o in new[] { 284, 324, 376 }) Game.Poke(P(100) + o, Unknown);
            // These are offsets inside a player record: the first three hold the skill, army group
            // and base links, and the remaining seven the player links that Links checks as
            // Farther, FosterFarther, Mate, LovedPlayer[0..1] and HatedPlayer[0..1].
            int[] offsets = { 284, 324, 376, 176, 180, 184, 188, 192, 196, 200 };
            // Paired with offsets by index, e.g. offset 284 gets skill 3 at Game.Skill + 432.
            int[] to = { Game.Skill + 3 * 144, Game.ArmyGroup + 7 * 152, Game.BeachHead + 9 * 352,
                P(5), P(6), P(7), P(8), P(9), P(10), P(11) };
            for (int j = 0; j < offsets.Length; j++)
            {
                Game.Poke(P(101) + offsets[j], to[j]);
                Game.Poke(P(102) + offsets[j], 0);
            }
            // Army groups 4 and 5: leader, nation.
            Game.Poke(Game.ArmyGroup + 4 * 152 + 12, 0);
            // Offset 12 holds the army group's leader and offset 8 its nation.
            Game.Poke(Game.ArmyGroup + 4 * 152 + 8, Unknown);
            Game.Poke(Game.ArmyGroup + 5 * 152 + 12, P(9));
            Game.Poke(Game.ArmyGroup + 5 * 152 + 8, Game.Nation + 3 * 400);
            // Bases 2 and 3: holder, army group, name.
            Game.Poke(Game.BeachHead + 2 * 352 + 44, Unknown);
            Game.Poke(Game.BeachHead + 2 * 352 + 40, 0);
            Game.Poke(Game.BeachHead + 2 * 352 + 260, Unknown);
            Game.Poke(Game.BeachHead + 3 * 352 + 44, P(11));
            Game.Poke(Game.BeachHead + 3 * 352 + 40, Game.ArmyGroup + 2 * 152);
            Game.Poke(Game.BeachHead + 3 * 352 + 260, Game.BeachHeadName + 5 * 48);
            // Nations 1 and 2: head, main base.
            Game.Poke(Game.Nation + 400 + 0x120, 0);
            Game.Poke(Game.Nation + 400 + 0x11C, Unknown);
            Game.Poke(Game.Nation + 800 + 0x120, P(8));
            Game.Poke(Game.Nation + 800 + 0x11C, Game.BeachHead + 2 * 352);
            // Techniques 6, 7 and 8: the one needed first.
            Game.Poke(Game.Technique + 6 * 228 + 84, Unknown);
            // Technique 7 needs technique 2, while 6 (Unknown) and 8 (zero) should need nothing.
            Game.Poke(Game.Technique + 7 * 228 + 84, Game.Technique + 2 * 228);
            Game.Poke(Game.Technique + 8 * 228 + 84, 0);
        }
    }

    [Collection("game")]
    public class Links : IClassFixture<LinkedGame>
    {
        /// <summary>
        /// The constructor takes the LinkedGame fixture only so that it is created; the tests read
        /// the StaticMode lists that its read filled.
        /// </summary>
        public Links(LinkedGame game) { }

        [Fact]
        public void KnownAddresses_LinkToTheirRecords()
        {
            Player p = StaticMode.PlayerList[101];
            Assert.Same(StaticMode.SkillList[3], p.Skill);
            Assert.Same(StaticMode.ArmyGroupList[7], p.ArmyGroup);
            Assert.Same(StaticMode.BeachHeadList[9], p.BeachHead);
            // The ids 5 to 11 come back in the same order as offsets 176 to 200.
            Assert.Equal(new[] { 5, 6, 7, 8, 9, 10, 11 }, new[] { p.Farther.Id, p.FosterFarther.Id, p.Mate.Id,
                p.LovedPlayer[0].Id, p.LovedPlayer[1].Id, p.HatedPlayer[0].Id, p.HatedPlayer[1].Id });
            ArmyGroup a = StaticMode.ArmyGroupList[5];
            Assert.Same(StaticMode.PlayerList[9], a.Host);
            // IdName is the army group's id, a tab, then its leader's full name.
            Assert.Equal("5\t" + StaticMode.PlayerList[9].FullName, a.IdName);
            Assert.Same(StaticMode.NationList[3], a.Nation);
            BeachHead b = StaticMode.BeachHeadList[3];
            Assert.Same(StaticMode.PlayerList[11], b.Host);
            Assert.Same(StaticMode.ArmyGroupList[2], b.ArmyGroup);
            Assert.Same(StaticMode.BeachHeadNameList[5], b.Name);
            Assert.Equal("3\t" + StaticMode.BeachHeadNameList[5].Name, b.IdName);
            Assert.Same(StaticMode.PlayerList[8], StaticMode.NationList[2].Host);
            Assert.Same(StaticMode.BeachHeadList[2], StaticMode.NationList[2].MainBeachHead);
            Assert.Same(StaticMode.TechniqueList[2], StaticMode.TechniqueList[7].NeededTechnique);
        }

        [Fact]
        public void ZeroAndUnknownAddresses_LinkToNothing()
        {
            Player u = StaticMode.PlayerList[100], z = StaticMode.PlayerList[102];
            ArmyGroup a = StaticMode.ArmyGroupList[4];
            BeachHead b = StaticMode.BeachHeadList[2];
            Nation n = StaticMode.NationList[1];
            // Assert.Null is applied to every link, covering both Unknown (player 100, army group
            // 4, base 2) and zero (player 102 and the rest).
            Assert.All(new object[] { u.Skill, u.ArmyGroup, u.BeachHead, z.Skill, z.ArmyGroup, z.BeachHead, z.Farther,
                z.FosterFarther, z.Mate, z.LovedPlayer[0], z.LovedPlayer[1], z.HatedPlayer[0], z.HatedPlayer[1],
                a.Host, a.Nation, b.Host, b.ArmyGroup, b.Name, n.Host, n.MainBeachHead,
                StaticMode.TechniqueList[6].NeededTechnique, StaticMode.TechniqueList[8].NeededTechnique }, Assert.Null);
            // With no leader, IdName keeps the id and the tab with nothing after them.
            Assert.Equal("4\t", a.IdName);
            Assert.Equal("2\t", b.IdName);
        }
    }
}
