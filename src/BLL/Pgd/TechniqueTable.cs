/*
 * Gives a string property in the grid a fixed drop-down: the first 85 TechniqueList IdName strings
 * plus a final "-1\t" entry. The list is exclusive, so only these can be chosen, and TechniqueList
 * must hold at least 85 entries.
 */
using System.ComponentModel;

using NHL_7.CSharp;

using Nobu13.Mode;

namespace Nobu13.BLL.Pgd
{
	class TechniqueTable : System.ComponentModel.StringConverter
	{
		private string[] str;

		public override bool GetStandardValuesSupported( ITypeDescriptorContext context )
		{
			return true;
		}

		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues( ITypeDescriptorContext context )
		{
			str = new string[Amount.TECHNIQUE + 1];
			for ( int i = 0; i < str.Length - 1; i++ )
				str[i] = StaticMode.TechniqueList[i].IdName;

			str[str.Length - 1] = "-1\t";
			return new StandardValuesCollection( str );
		}

		public override bool GetStandardValuesExclusive( ITypeDescriptorContext context )
		{
			return true;
		}
	}
}
