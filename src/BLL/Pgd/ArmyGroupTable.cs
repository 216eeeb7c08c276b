/*
 * Gives a grid field a closed drop-down of army groups: the IdName of each of the Amount.ARMYGROUP
 * records in StaticMode.ArmyGroupList, then "-1\t" for none. Only these entries are accepted.
 */
using System.ComponentModel;

using Nobu13.Mode;

namespace Nobu13.BLL.Pgd
{
    class ArmyGroupTable : StringConverter
    {
        private string[] str;
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Rebuilt on every call, so a leader changed in an edit shows in the next drop-down.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            this.str = new string[Amount.ARMYGROUP + 1];

            for (int i = 0; i < this.str.Length - 1; i++)
                this.str[i] = StaticMode.ArmyGroupList[i].IdName;

            this.str[this.str.Length - 1] = "-1\t";
            return new TypeConverter.StandardValuesCollection(this.str);
        }
    }
}
