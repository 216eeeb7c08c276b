/*
 * Holds base addresses as public static ints, one per kind of game record, so all code shares a
 * single value for each kind. Each starts at 0 until assigned, and nothing here checks or locks
 * them.
 */
namespace Nobu13.Mode {
    /// <summary>
    /// 各種数据地址
    /// </summary>
    public class Address {
        /// <summary>
        /// 操作角色地址
        /// </summary>
        public static int Player;
        /// <summary>
        /// 其他角色地址
        /// </summary>
        public static int Genera;
        /// <summary>
        /// 相手方地址
        /// </summary>
        public static int Nation;
        /// <summary>
        /// 軍団长地址
        /// </summary>
        public static int ArmyGroup;
        /// <summary>
        /// 据点地址
        /// </summary>
        public static int BeachHead;
        /// <summary>
        /// 据点名地址
        /// </summary>
        public static int BeachHeadName;
        /// <summary>
        /// 建筑物地址
        /// </summary>
        public static int Building;
        /// <summary>
        /// 兵种技能对应表开头
        /// </summary>
        public static int Skill;
        public static int Technique;
        public static int ArmsOfServices;
    }
}
