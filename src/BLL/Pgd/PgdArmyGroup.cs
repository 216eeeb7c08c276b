/*
 * Exposes the army group held in StaticMode.ArmyGroup_Mod to a property grid; each property reads
 * and writes that shared object directly. Both fields are links that travel as "id\tname"
 * strings: the getter returns the linked record's IdName, or "-1\t" when there is none, and the
 * setter parses the id before the tab and stores the record and its address together.
 */
using System;
using System.ComponentModel;
using Nobu13.Mode;

namespace Nobu13.BLL.Pgd
{
    internal class PgdArmyGroup
    {
        [Category("00 军团")]
        [DisplayName("01 军团长")]
        [TypeConverter(typeof(PlayerTable))]
        public string Host
        {
            get { return StaticMode.ArmyGroup_Mod.Host == null ? "-1\t" : StaticMode.ArmyGroup_Mod.Host.IdName; }
            set
            {
                // -1 clears the leader and its address together; any other id indexes PlayerList
                // and PlayerId_Address.
                int PlayerId = Convert.ToInt32(value.Substring(0, value.IndexOf("\t")));
                if (PlayerId == -1)
                {
                    StaticMode.ArmyGroup_Mod.Host = null;
                    StaticMode.ArmyGroup_Mod.HostAddress = 0;
                }
                else
                {
                    StaticMode.ArmyGroup_Mod.Host = StaticMode.PlayerList[PlayerId];
                    StaticMode.ArmyGroup_Mod.HostAddress = StaticMode.PlayerId_Address[PlayerId];
                }
            }
        }
        [Category("00 军团")]
        [DisplayName("02 势力")]
        [TypeConverter(typeof(NationTable))]
        public string Nation
        {
            get { return StaticMode.ArmyGroup_Mod.Nation == null ? "-1\t" : StaticMode.ArmyGroup_Mod.Nation.IdName; }
            set
            {
                int NationId = Convert.ToInt32(value.Substring(0, value.IndexOf("\t")));
                if (NationId == -1)
                {
                    StaticMode.ArmyGroup_Mod.Nation = null;
                    StaticMode.ArmyGroup_Mod.NationAddress = 0;
                }
                else
                {
                    StaticMode.ArmyGroup_Mod.Nation = StaticMode.NationList[NationId];
                    StaticMode.ArmyGroup_Mod.NationAddress = StaticMode.NationId_Address[NationId];
                }
            }
        }
    }
}
