/*
 * Builds the player dropdown for a grid field, and only its listed entries are accepted.
 */
using System.ComponentModel;

using Nobu13.Mode;

namespace Nobu13.BLL.Pgd
{
    class PlayerTable : StringConverter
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
        /// The array is sized from PlayerList.Count plus one, so every player appears in list
        /// order. With an empty list, the only choice is -1 and a tab, the sentinel for none.
        /// </summary>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            this.str = new string[StaticMode.PlayerList.Count + 1];

            for (int i = 0; i < this.str.Length - 1; i++)
                this.str[i] = StaticMode.PlayerList[i].IdName;

            this.str[this.str.Length - 1] = "-1\t";
            return new TypeConverter.StandardValuesCollection(this.str);
        }
    }
}
