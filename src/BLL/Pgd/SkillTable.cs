/*
 * Supplies the property grid with a closed drop-down of skill labels, taken from each skill's
 * IdName plus a final "-1\t" entry.
 */
using Nobu13.Mode;
using System.ComponentModel;
namespace Nobu13.BLL.Pgd
{
    /// <summary>
    /// PropertyGrid下拉菜单
    /// </summary>
    class SkillTable : StringConverter
    {
        string[] str;
        #region 覆盖方法
        /// <summary>
        /// 返回 TRUE 表示PropertyGrid中的PropertyValue可提供标准值
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesSupported(
          ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// 返回 TRUE 表示PropertyValue只能选择被提供值中的一个
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Returning true here makes the grid accept only values from this list, not typed
            // text.
            return true;
        }

        /// <summary>
        /// 返回可供选择的标准值
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public override TypeConverter.StandardValuesCollection GetStandardValues(
        ITypeDescriptorContext context)
        {
            // The list is rebuilt on every call, so edited skills show their current labels.
            // Indexes 0 to 71 come from StaticMode.SkillList, which must hold at least
            // Amount.SKILL entries, and index 72 holds the extra entry, for 73 entries in total.
            str = new string[Amount.SKILL + 1];

            for (int i = 0; i < str.Length - 1; i++)
                str[i] = StaticMode.SkillList[i].IdName;

            str[str.Length - 1] = "-1\t";//最后一个设为-1，没什么用的说
            return new StandardValuesCollection(str);
        }

        #endregion
    }
}
