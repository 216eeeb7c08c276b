/*
 * The state every form, manager and grid shares: the attached game process, the user's settings,
 * the language id, and for each kind of record its list, the maps from a record's address to its
 * index and back, the working copy an edit changes (X_Mod) and the marks of the fields that edit
 * changed (X_B). A read fills the lists and maps; an edit fills the working copy and the marks.
 */
using System.Collections.Generic;

namespace Nobu13.Mode
{
    public static class StaticMode
    {
        public static NHL_7.VB.MemoryReadAndWrite Memory;
        public static SMySetting MySetting;
        public static int LanguageId;
        public static General General;

        public static List<Player> PlayerList;
        public static Dictionary<int, int> PlayerAddress_Id;
        public static Dictionary<int, int> PlayerId_Address;
        public static Player Player_Mod;
        public static Player Player_B;

        public static List<Nation> NationList;
        public static Dictionary<int, int> NationAddress_Id;
        public static Dictionary<int, int> NationId_Address;
        public static Nation Nation_Mod;
        public static Nation Nation_B;

        public static List<ArmyGroup> ArmyGroupList;
        public static Dictionary<int, int> ArmyGroupAddress_Id;
        public static Dictionary<int, int> ArmyGroupId_Address;
        public static ArmyGroup ArmyGroup_Mod;
        public static ArmyGroup ArmyGroup_B;

        public static List<BeachHead> BeachHeadList;
        public static Dictionary<int, int> BeachHeadAddress_Id;
        public static Dictionary<int, int> BeachHeadId_Address;
        public static BeachHead BeachHead_Mod;
        public static BeachHead BeachHead_B;

        public static List<BeachHeadName> BeachHeadNameList;
        public static Dictionary<int, int> BeachHeadNameAddress_Id;
        public static Dictionary<int, int> BeachHeadNameId_Address;
        public static BeachHeadName BeachHeadName_Mod;
        public static BeachHeadName BeachHeadName_B;

        public static List<Building> BuildingList;
        public static Dictionary<int, int> BuildingAddress_Id;
        public static Dictionary<int, int> BuildingId_Address;
        public static Building Building_Mod;
        public static Building Building_B;

        public static List<Skill> SkillList;
        public static Dictionary<int, int> SkillAddress_Id;
        public static Dictionary<int, int> SkillId_Address;
        public static Skill Skill_Mod;
        public static Skill Skill_B;

        public static List<Technique> TechniqueList;
        public static Dictionary<int, int> TechniqueAddress_Id;
        public static Dictionary<int, int> TechniqueId_Address;
        public static Technique Technique_Mod;
        public static Technique Technique_B;

        public static List<ArmsOfServices> ArmsOfServicesList;
        public static Dictionary<int, int> ArmsOfServicesAddress_Id;
        public static Dictionary<int, int> ArmsOfServicesId_Address;
        public static ArmsOfServices ArmsOfServices_Mod;
        public static ArmsOfServices ArmsOfServices_B;
    }
}
