/*
 * Stand-in for Microsoft.VisualBasic's Strings.StrConv and VbStrConv, whose Traditional Chinese
 * conversion needs Windows and throws PlatformNotSupportedException under Mono. Only the one
 * conversion the grids ask for is declared, and it keeps the text as typed.
 */
namespace Microsoft.VisualBasic
{
    public enum VbStrConv
    {
        TraditionalChinese
    }

    public static class Strings
    {
        /// <summary>
        /// Returns str unchanged: the name setters store the text as the user typed it.
        /// </summary>
        public static string StrConv(string str, VbStrConv Conversion, int LocaleID)
        {
            return str;
        }
    }
}
