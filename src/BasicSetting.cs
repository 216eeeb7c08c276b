/*
 * The program's own settings, shared by the forms, the managers and the grids: the attached
 * process's handle and whether the last read found the same one, the kind of record being edited,
 * the ids of the selected rows, and which kinds were edited since the last read or write. It
 * derives from the helper library's BasicSetting, so Language, ResPath and DbPath are reached
 * under this name too.
 */
namespace Nobu13
{
    public class BasicSetting : NHL_7.CSharp.BasicSetting
    {
        public static bool IsOldHandle;
        public static int OldHandle;
        public static string ModifyType;
        public static int[] UserowLeft;
        public static SMemoryEdited MemoryEdited;

        /// <summary>
        /// One mark for each kind of record FrmNobu13 writes back; a new value has none set.
        /// </summary>
        public struct SMemoryEdited
        {
            public bool General;
            public bool Player;
            public bool Nation;
            public bool ArmyGroup;
            public bool BeachHead;
            public bool Building;
            public bool Skill;
            public bool Technique;
            public bool ArmsOfServices;
        }
    }
}
