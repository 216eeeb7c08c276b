/*
 * Loads every record kind from the game's memory, then turns raw address fields into object
 * references. DealWith must run before LastDealWith, because the link step reads StaticMode's
 * record lists and address-to-index maps, indexing them up to the fixed counts in Amount. Linking
 * matches each stored address against a map to get a list index, then stores the list entry at
 * that index. An address with no match, or a zero address, becomes null.
 */
using Nobu13.Mode;
namespace Nobu13.BLL
{
    class Nobu13Manager
    {
        /// <summary>
        /// Each manager reads one record kind from StaticMode.Memory in a fixed sequence; nothing
        /// is passed between these calls here.
        /// </summary>
        public void DealWith()
        {
            PlayerManager pm = new PlayerManager();
            pm.Read(StaticMode.Memory);

            ArmyGroupManager agm = new ArmyGroupManager();
            agm.Read(StaticMode.Memory);

            BeachHeadManager bhm = new BeachHeadManager();
            bhm.Read(StaticMode.Memory);

            NationManager nm = new NationManager();
            nm.Read(StaticMode.Memory);

            BuildingManager bm = new BuildingManager();
            bm.Read(StaticMode.Memory);

            SkillManager sm = new SkillManager();
            sm.Read(StaticMode.Memory);

            TechniqueManager tm = new TechniqueManager();
            tm.Read(StaticMode.Memory);

            ArmsOfServicesManager asm = new ArmsOfServicesManager();
            asm.Read(StaticMode.Memory);
        }
        /// <summary>
        /// Address集合修改为Entity
        /// </summary>
        public void LastDealWith()
        {
            LastDealWith_Player();

            LastDealWith_ArmyGroup();

            LastDealWith_BeachHead();

            LastDealWith_Nation();

            LastDealWith_Technique();
        }
        void LastDealWith_Player()
        {
            for (int i = 0; i < Amount.PLAYER; i++)
            {
                Player p = StaticMode.PlayerList[i];
                int tempId;
                // Army group, stronghold and skill links check the map first, so any address
                // absent from its map yields null.
                if (StaticMode.ArmyGroupAddress_Id.ContainsKey(p.ArmyGroupAddress))
                {
                    tempId = StaticMode.ArmyGroupAddress_Id[p.ArmyGroupAddress];
                    p.ArmyGroup = StaticMode.ArmyGroupList[tempId];
                }
                else
                {
                    p.ArmyGroup = null;
                }
                if (StaticMode.BeachHeadAddress_Id.ContainsKey(p.BeachHeadAddress))
                {
                    tempId = StaticMode.BeachHeadAddress_Id[p.BeachHeadAddress];
                    p.BeachHead = StaticMode.BeachHeadList[tempId];
                }
                else
                {
                    p.BeachHead = null;
                }
                // This does the same lookup in one expression: a known address gives
                // SkillList[index], and anything else gives null.
                p.Skill = StaticMode.SkillAddress_Id.ContainsKey(p.SkillAddress) ? StaticMode.SkillList[StaticMode.SkillAddress_Id[p.SkillAddress]] : null;
                // Relative links treat only 0 as empty. Any other address must be a key in
                // PlayerAddress_Id, otherwise the dictionary lookup throws KeyNotFoundException
                // and linking stops at this player.
                if (p.FartherAddress == 0)
                {
                    p.Farther = null;
                }
                else
                {
                    tempId = StaticMode.PlayerAddress_Id[p.FartherAddress];
                    p.Farther = StaticMode.PlayerList[tempId];
                }
                if (p.FosterFartherAddress == 0)
                {
                    p.FosterFarther = null;
                }
                else
                {
                    tempId = StaticMode.PlayerAddress_Id[p.FosterFartherAddress];
                    p.FosterFarther = StaticMode.PlayerList[tempId];
                }
                if (p.MateAddress == 0)
                {
                    p.Mate = null;
                }
                else
                {
                    tempId = StaticMode.PlayerAddress_Id[p.MateAddress];
                    p.Mate = StaticMode.PlayerList[tempId];
                }
                // Fresh two-slot arrays are created each time, so repeated linking replaces
                // earlier results. LovedPlayerAddress and HatedPlayerAddress must each have at
                // least two entries.
                p.LovedPlayer = new Player[2];
                p.HatedPlayer = new Player[2];
                for (int j = 0; j < p.LovedPlayer.Length; j++)
                {
                    if (p.LovedPlayerAddress[j] == 0)
                    {
                        p.LovedPlayer[j] = null;
                    }
                    else
                    {
                        tempId = StaticMode.PlayerAddress_Id[p.LovedPlayerAddress[j]];
                        p.LovedPlayer[j] = StaticMode.PlayerList[tempId];
                    }
                }
                for (int j = 0; j < p.HatedPlayer.Length; j++)
                {
                    if (p.HatedPlayerAddress[j] == 0)
                    {
                        p.HatedPlayer[j] = null;
                    }
                    else
                    {
                        tempId = StaticMode.PlayerAddress_Id[p.HatedPlayerAddress[j]];
                        p.HatedPlayer[j] = StaticMode.PlayerList[tempId];
                    }
                }
            }
        }
        void LastDealWith_Nation()
        {
            for (int i = 0; i < Amount.NATION; i++)
            {
                Nation n = StaticMode.NationList[i];
                int tempId;
                // A clan's main stronghold is found through a map check, so an unknown address
                // gives null.
                if (StaticMode.BeachHeadAddress_Id.ContainsKey(n.MainBeachHeadAddress))
                {
                    tempId = StaticMode.BeachHeadAddress_Id[n.MainBeachHeadAddress];
                    n.MainBeachHead = StaticMode.BeachHeadList[tempId];
                }
                else
                {
                    n.MainBeachHead = null;
                }
                // The host uses the zero rule: zero means no host, and any other address must be
                // in PlayerAddress_Id.
                if (n.HostAddress == 0)
                {
                    n.Host = null;
                }
                else
                {
                    tempId = StaticMode.PlayerAddress_Id[n.HostAddress];
                    n.Host = StaticMode.PlayerList[tempId];
                }
            }
        }
        void LastDealWith_ArmyGroup()
        {
            for (int i = 0; i < Amount.ARMYGROUP; i++)
            {
                ArmyGroup ag = StaticMode.ArmyGroupList[i];
                int tempId;
                // IdName is built here as id, tab, then the host's full name. For example, id 3
                // with no host gives "3\t", and id 7 with a host gives "7\t" followed by that
                // host's FullName.
                if (ag.HostAddress == 0)
                {
                    ag.Host = null;
                    ag.IdName = ag.Id + "\t";
                }
                else
                {
                    tempId = StaticMode.PlayerAddress_Id[ag.HostAddress];
                    ag.Host = StaticMode.PlayerList[tempId];
                    ag.IdName = ag.Id + "\t" + ag.Host.FullName;
                }
                if (StaticMode.NationAddress_Id.ContainsKey(ag.NationAddress))
                {
                    tempId = StaticMode.NationAddress_Id[ag.NationAddress];
                    ag.Nation = StaticMode.NationList[tempId];
                }
                else
                {
                    ag.Nation = null;
                }
            }
        }
        void LastDealWith_BeachHead()
        {
            for (int i = 0; i < Amount.BEACHHEAD; i++)
            {
                BeachHead bh = StaticMode.BeachHeadList[i];
                int tempId;
                if (StaticMode.BeachHeadNameAddress_Id.ContainsKey(bh.NameAddress))
                {
                    tempId = StaticMode.BeachHeadNameAddress_Id[bh.NameAddress];
                    bh.Name = StaticMode.BeachHeadNameList[tempId];
                    // IdName follows the same id-tab-name pattern, using the linked
                    // BeachHeadName's Name; an unmatched name address leaves only the id and the
                    // tab.
                    bh.IdName = bh.Id + "\t" + bh.Name.Name;
                }
                else
                {
                    bh.Name = null;
                    bh.IdName = bh.Id + "\t";
                }
                if (StaticMode.ArmyGroupAddress_Id.ContainsKey(bh.ArmyGroupAddress))
                {
                    tempId = StaticMode.ArmyGroupAddress_Id[bh.ArmyGroupAddress];
                    bh.ArmyGroup = StaticMode.ArmyGroupList[tempId];
                }
                else
                {
                    bh.ArmyGroup = null;
                }
                // Unlike the other host links, this one checks the map instead of testing for
                // zero, so an unknown host address becomes null rather than throwing.
                if (!StaticMode.PlayerAddress_Id.ContainsKey(bh.HostAddress))
                {
                    bh.Host = null;
                }
                else
                {
                    tempId = StaticMode.PlayerAddress_Id[bh.HostAddress];
                    bh.Host = StaticMode.PlayerList[tempId];
                }
            }
        }
        void LastDealWith_Technique()
        {
            for (int i = 0; i < Amount.TECHNIQUE; i++)
            {
                Technique tc = StaticMode.TechniqueList[i];
                // A technique's prerequisite is resolved within the same technique list, and an
                // unmatched address is stored as null.
                if (StaticMode.TechniqueAddress_Id.ContainsKey(tc.NeededTechniqueAddress))
                {
                    int tempId = StaticMode.TechniqueAddress_Id[tc.NeededTechniqueAddress];
                    tc.NeededTechnique = StaticMode.TechniqueList[tempId];
                }
                else
                {
                    tc.NeededTechnique = null;
                }
            }
        }

    }
}
