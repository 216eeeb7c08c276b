/*
 * Property-grid converter that turns a string property into a fixed dropdown: one entry per
 * player, giving index and full name, then a final entry meaning none.
 */
using System.ComponentModel;
using Nobu13.Mode;

namespace Nobu13.BLL.Pgd {
    class PlayersFullName : StringConverter {
        private string[] str;

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context) {
            return true;
        }
        /// <summary>
        /// Returning true here means the grid accepts only the listed values and not free text.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context) {
            return true;
        }
        /// <summary>
        /// The list is rebuilt on each call so it matches the current player list. With two players
        /// the entries are "0\t&lt;name&gt;", "1\t&lt;name&gt;" and "-1\t".
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) {
            str = new string[StaticMode.PlayerList.Count + 1];
            for( int i = 0; i < str.Length-1; i++ )
                str[i] = i + "\t" + StaticMode.PlayerList[i].FullName;
            str[str.Length - 1] = "-1\t";
            return new StandardValuesCollection(str);
        }
    }
}
