/*
 * Exposes the base held in StaticMode.BeachHead_Mod to a property grid; each property reads and
 * writes that shared object directly. The nine numbers pass through with no range check. The army
 * group and the holder are links that travel as "id\tname" strings: the getter returns the linked
 * record's IdName, or "-1\t" when there is none, and the setter parses the id before the tab and
 * stores the record and its address together. The base's name is edited by PgdBeachHeadName.
 */
using System;
using System.ComponentModel;
using Nobu13.Mode;

namespace Nobu13.BLL.Pgd
{
    internal class PgdBeachHead
    {
        [Category("00 据点")]
        [DisplayName("01 兵力")]
        public int Soldier
        {
            get { return StaticMode.BeachHead_Mod.Soldier; }
            set { StaticMode.BeachHead_Mod.Soldier = value; }
        }
        [Category("00 据点")]
        [DisplayName("02 伤兵")]
        public int Injured
        {
            get { return StaticMode.BeachHead_Mod.Injured; }
            set { StaticMode.BeachHead_Mod.Injured = value; }
        }
        [Category("00 据点")]
        [DisplayName("03 马匹")]
        public int Horse
        {
            get { return StaticMode.BeachHead_Mod.Horse; }
            set { StaticMode.BeachHead_Mod.Horse = value; }
        }
        [Category("00 据点")]
        [DisplayName("04 铁炮")]
        public int Gun
        {
            get { return StaticMode.BeachHead_Mod.Gun; }
            set { StaticMode.BeachHead_Mod.Gun = value; }
        }
        [Category("00 据点")]
        [DisplayName("05 破城槌")]
        public int Pochengchui
        {
            get { return StaticMode.BeachHead_Mod.Pochengchui; }
            set { StaticMode.BeachHead_Mod.Pochengchui = value; }
        }
        [Category("00 据点")]
        [DisplayName("06 攻城櫓")]
        public int Gongchenglu
        {
            get { return StaticMode.BeachHead_Mod.Gongchenglu; }
            set { StaticMode.BeachHead_Mod.Gongchenglu = value; }
        }
        [Category("00 据点")]
        [DisplayName("07 大筒")]
        public int Datong
        {
            get { return StaticMode.BeachHead_Mod.Datong; }
            set { StaticMode.BeachHead_Mod.Datong = value; }
        }
        [Category("00 据点")]
        [DisplayName("08 士气")]
        public int Morale
        {
            get { return StaticMode.BeachHead_Mod.Morale; }
            set { StaticMode.BeachHead_Mod.Morale = value; }
        }
        [Category("00 据点")]
        [DisplayName("09 体力")]
        public int Energy
        {
            get { return StaticMode.BeachHead_Mod.Energy; }
            set { StaticMode.BeachHead_Mod.Energy = value; }
        }
        [Category("00 据点")]
        [DisplayName("10 军团")]
        [TypeConverter(typeof(ArmyGroupTable))]
        public string ArmyGroup
        {
            get { return StaticMode.BeachHead_Mod.ArmyGroup == null ? "-1\t" : StaticMode.BeachHead_Mod.ArmyGroup.IdName; }
            set
            {
                // -1 clears the army group and its address together; any other id indexes
                // ArmyGroupList and ArmyGroupId_Address.
                int ArmyGroupId = Convert.ToInt32(value.Substring(0, value.IndexOf("\t")));
                if (ArmyGroupId == -1)
                {
                    StaticMode.BeachHead_Mod.ArmyGroup = null;
                    StaticMode.BeachHead_Mod.ArmyGroupAddress = 0;
                }
                else
                {
                    StaticMode.BeachHead_Mod.ArmyGroup = StaticMode.ArmyGroupList[ArmyGroupId];
                    StaticMode.BeachHead_Mod.ArmyGroupAddress = StaticMode.ArmyGroupId_Address[ArmyGroupId];
                }
            }
        }
        [Category("00 据点")]
        [DisplayName("11 城主")]
        [TypeConverter(typeof(PlayerTable))]
        public string Host
        {
            get { return StaticMode.BeachHead_Mod.Host == null ? "-1\t" : StaticMode.BeachHead_Mod.Host.IdName; }
            set
            {
                int PlayerId = Convert.ToInt32(value.Substring(0, value.IndexOf("\t")));
                if (PlayerId == -1)
                {
                    StaticMode.BeachHead_Mod.Host = null;
                    StaticMode.BeachHead_Mod.HostAddress = 0;
                }
                else
                {
                    StaticMode.BeachHead_Mod.Host = StaticMode.PlayerList[PlayerId];
                    StaticMode.BeachHead_Mod.HostAddress = StaticMode.PlayerId_Address[PlayerId];
                }
            }
        }
    }
}
