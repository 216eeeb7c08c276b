/*
 * Supplies a fixed dropdown of troop types for a grid field; the list is rebuilt on every request,
 * and only its entries are accepted.
 */
using System.ComponentModel;

using Nobu13.Mode;

namespace Nobu13.BLL.Pgd
{
    class ArmsOfServicesTable : StringConverter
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
        /// The array is always 32 long. Slots 0 to 30 take IdName from the first 31 entries of
        /// ArmsOfServicesList, whatever its count, and the last slot holds -1 and a tab, the
        /// sentinel for none.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            this.str = new string[Amount.ARMSOFSERVICES + 1];

            for (int i = 0; i < this.str.Length - 1; i++)
                this.str[i] = StaticMode.ArmsOfServicesList[i].IdName;

            this.str[this.str.Length - 1] = "-1\t";
            return new TypeConverter.StandardValuesCollection(this.str);
        }
    }
}
