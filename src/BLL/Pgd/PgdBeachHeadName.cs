/*
 * Exposes a base name and its reading as editable properties. Each setter converts the input to
 * traditional Chinese characters and stores that string on BeachHeadName_Mod. It also stores the
 * string's bytes, re-encoded from UTF-16 to code page 932, so the string and byte forms stay in
 * step.
 */
using System;
using System.Text;
using Nobu13.Mode;
using static Nobu13.Mode.StaticMode;

namespace Nobu13.BLL.Pgd
{
    class PgdBeachHeadName
    {
        [System.ComponentModel.Category("00 据点名称"), System.ComponentModel.DisplayName("01 名称")]
        public string Name
        {
            get
            {
                return BeachHeadName_Mod.Name;
            }
            set
            {
                // The getter returns this converted string, so reading the property back after a
                // set can differ from what was typed in.
                BeachHeadName_Mod.Name = Microsoft.VisualBasic.Strings.StrConv(value, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 0);
                byte[] unicode = Encoding.Unicode.GetBytes(BeachHeadName_Mod.Name);
                BeachHeadName_Mod.NameBytes = Encoding.Convert(Encoding.Unicode, Encoding.GetEncoding(932), unicode);
            }
        }
        [System.ComponentModel.DisplayName("02 读音"), System.ComponentModel.Category("00 据点名称")]
        public string Pronounciation
        {
            get
            {
                return BeachHeadName_Mod.Pronounciation;
            }
            set
            {
                BeachHeadName_Mod.Pronounciation = Microsoft.VisualBasic.Strings.StrConv(value, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 0);
                byte[] unicode = Encoding.Unicode.GetBytes(BeachHeadName_Mod.Pronounciation);
                BeachHeadName_Mod.PronounciationBytes = Encoding.Convert(Encoding.Unicode, Encoding.GetEncoding(932), unicode);
            }
        }
    }
}
