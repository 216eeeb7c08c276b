/*
 * Exposes the building held in StaticMode.Building_Mod to a property grid. Each property reads and
 * writes that shared object directly, so an edit changes it at once. The three text properties
 * convert the typed text to traditional Chinese characters and keep a code page 932 (Shift-JIS)
 * byte copy of it alongside. BuildingTable supplies a fixed drop-down list made of building IdName
 * entries followed by a final "-1\t" entry.
 */
using System;
using System.Text;
using System.ComponentModel;
using Nobu13.Mode;
using Microsoft.VisualBasic;

namespace Nobu13.BLL.Pgd
{
    /// <summary>
    /// StringConverter that turns a string property into a drop-down list of standard values.
    /// </summary>
    class BuildingTable : StringConverter
    {
        /// <summary>
        /// Rebuilt from StaticMode.BuildingList on every GetStandardValues call.
        /// </summary>
        string[] str;
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Exclusive means typed text outside the list is not accepted; only listed values can
            // be chosen.
            return true;  
        }
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            str = new string[Amount.BUILDING + 1];
            // The loop stops one short of the end. Slots 0 to 58 take BuildingList entries 0 to
            // 58, and slot 59 is left for "-1\t". BuildingList must therefore hold at least 59
            // items, or the index throws.
            for (int i = 0; i < str.Length - 1; i++)
                str[i] = StaticMode.BuildingList[i].IdName;
            str[str.Length - 1] = "-1\t";
            return new TypeConverter.StandardValuesCollection(str);
        }
    }

    /// <summary>
    /// Holds no state of its own. StaticMode.Building_Mod must be set before the grid reads any
    /// property.
    /// </summary>
    class PgdBuilding
    {
        [Category("00 设施"), DisplayName("01 名称"), Description("5汉字以内")]
        public string Name
        {
            get { return StaticMode.Building_Mod.Name; }
            set { 
                // StrConv with locale 0 converts to traditional Chinese. NameBytes is built from
                // the converted string, not from value, so the text and its bytes stay in step.
                StaticMode.Building_Mod.Name = Strings.StrConv(value, VbStrConv.TraditionalChinese, 0);
                byte[] unicode = Encoding.Unicode.GetBytes(StaticMode.Building_Mod.Name);
                // Unicode bytes are converted to code page 932. Characters that code page cannot
                // represent become replacement bytes.
                StaticMode.Building_Mod.NameBytes = Encoding.Convert(Encoding.Unicode, Encoding.GetEncoding(932), unicode);
            }
        }

        [Category("00 设施"), DisplayName("02 读音"), Description("26bits")]
        public string Pronounciation
        {
            get { return StaticMode.Building_Mod.Pronounciation; }
            set { 
                StaticMode.Building_Mod.Pronounciation = Strings.StrConv(value, VbStrConv.TraditionalChinese, 0);
                byte[] unicode = Encoding.Unicode.GetBytes(StaticMode.Building_Mod.Pronounciation);
                StaticMode.Building_Mod.PronounciationBytes = Encoding.Convert(Encoding.Unicode,
                                    Encoding.GetEncoding(932), unicode);
            }
        }

        [Category("00 设施"), DisplayName("03 说明"), Description("21汉字以内")]
        public string Mark
        {
            get { return StaticMode.Building_Mod.Mark; }
            set {
                StaticMode.Building_Mod.Mark = Strings.StrConv(value, VbStrConv.TraditionalChinese, 0);
                byte[] unicode = Encoding.Unicode.GetBytes(StaticMode.Building_Mod.Mark);
                StaticMode.Building_Mod.MarkBytes = Encoding.Convert(Encoding.Unicode,
                                    Encoding.GetEncoding(932), unicode);
            }
        }

        [Category("00 设施"), DisplayName("04 最大耐久")]
        public int MaxDurability
        {
            get { return StaticMode.Building_Mod.MaxDurability; }
            set { StaticMode.Building_Mod.MaxDurability = value; }
        }

        [Category("00 设施"), DisplayName("05 生产")]
        public int Incom
        {
            get { return StaticMode.Building_Mod.Incom; }
            set { StaticMode.Building_Mod.Incom = value; }
        }

        [Category("00 设施"), DisplayName("06 长度")]
        public int Length
        {
            get { return StaticMode.Building_Mod.Length; }
            set { StaticMode.Building_Mod.Length = value; }
        }

        [Category("00 设施"), DisplayName("07 宽度")]
        public int Width
        {
            get { return StaticMode.Building_Mod.Width; }
            set { StaticMode.Building_Mod.Width = value; }
        }

        [Category("00 设施"), DisplayName("08 拆除")]
        public Enum_Bool Special0
        {
            // Special stores ints. The cast shows an int that matches no Enum_Bool member as its
            // raw number.
            get { return (Enum_Bool)StaticMode.Building_Mod.Special[0]; }
            set { StaticMode.Building_Mod.Special[0] = (int)value; }
        }

        [Category("00 设施"), DisplayName("09 lp95")]
        public Enum_Bool Special1
        {
            get { return (Enum_Bool)StaticMode.Building_Mod.Special[1]; }
            set { StaticMode.Building_Mod.Special[1] = (int)value; }
        }

        [Category("00 设施"), DisplayName("10 lp96")]
        public Enum_Bool Special2
        {
            get { return (Enum_Bool)StaticMode.Building_Mod.Special[2]; }
            set { StaticMode.Building_Mod.Special[2] = (int)value; }
        }

        [Category("00 设施"), DisplayName("11 lp97")]
        public Enum_Bool Special3
        {
            get { return (Enum_Bool)StaticMode.Building_Mod.Special[3]; }
            set { StaticMode.Building_Mod.Special[3] = (int)value; }
        }

    }
}
