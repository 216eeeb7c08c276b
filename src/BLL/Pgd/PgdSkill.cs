/*
 * Exposes the skill currently held in StaticMode.Skill_Mod to a property grid; each property reads
 * and writes that shared object directly. The text setters convert their input to Traditional
 * Chinese and store the string. They then encode it to code page 932 and pass the bytes to the
 * matching Skill setter, which pads or truncates them to the field width. The numeric properties
 * pass values through with no range check.
 */
using System;
using System.Text;
using Nobu13.Mode;
using System.ComponentModel;

namespace Nobu13.BLL.Pgd
{
    class PgdSkill
    {

        /// <summary>
        /// 战法名称
        /// </summary>
        [CategoryAttribute("00 战法"), DisplayName("01 名称"), DescriptionAttribute("5汉字以内")]
        public string Name
        {
            get { return StaticMode.Skill_Mod.Name; }
            set
            {
                // StrConv with locale 0 converts the text to Traditional Chinese before anything
                // is stored, so the string and byte forms always describe the same text.
                StaticMode.Skill_Mod.Name = Microsoft.VisualBasic.Strings.StrConv
                      (value, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 0);

                byte[] unicode = System.Text.Encoding.Unicode.GetBytes(StaticMode.Skill_Mod.Name);
                // The Unicode bytes are re-encoded in code page 932, and the NameBytes setter then
                // fits them to 10 bytes. Five double-byte characters fill the field exactly, and a
                // sixth would be cut off.
                StaticMode.Skill_Mod.NameBytes = System.Text.Encoding.Convert
                     (System.Text.Encoding.Unicode, System.Text.Encoding.GetEncoding(932), unicode);

            }
        }        
        /// <summary>
        /// 战法读音
        /// </summary>
        [CategoryAttribute("00 战法"), DisplayName("02 读音"), DescriptionAttribute("20bits")]
        public string Pronounciation
        {
            get { return StaticMode.Skill_Mod.Pronounciation; }
            set
            {
                StaticMode.Skill_Mod.Pronounciation = Microsoft.VisualBasic.Strings.StrConv
                      (value, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 0);

                byte[] unicode = System.Text.Encoding.Unicode.GetBytes(StaticMode.Skill_Mod.Pronounciation);
                // The reading is encoded the same way and then fitted to 20 bytes by
                // PronounciationBytes.
                StaticMode.Skill_Mod.PronounciationBytes = System.Text.Encoding.Convert
                     (System.Text.Encoding.Unicode, System.Text.Encoding.GetEncoding(932), unicode);

            }
        }
        /// <summary>
        /// 说明
        /// </summary>
        [CategoryAttribute("00 战法"), DisplayName("03 说明"), DescriptionAttribute("22汉字以内")]
        public string Mark
        {
            get { return StaticMode.Skill_Mod.Mark; }
            set
            {
                StaticMode.Skill_Mod.Mark = Microsoft.VisualBasic.Strings.StrConv
                      (value, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 0);

                byte[] unicode = System.Text.Encoding.Unicode.GetBytes(StaticMode.Skill_Mod.Mark);
                // The bytes are fitted to 44 bytes by MarkBytes, which holds 22 double-byte
                // characters.
                StaticMode.Skill_Mod.MarkBytes = System.Text.Encoding.Convert
                     (System.Text.Encoding.Unicode, System.Text.Encoding.GetEncoding(932), unicode);
            }
        }
        /// <summary>
        /// 战法系统
        /// </summary>
        [CategoryAttribute("00 战法"), DisplayName("04 系统")]
        public int Kind
        {
            // The value goes straight to Skill_Mod with no validation, as do Energy, Power and
            // Rank.
            get { return StaticMode.Skill_Mod.Kind; }
            set { StaticMode.Skill_Mod.Kind = value; }
        }
        /// <summary>
        /// 斗志
        /// </summary>
        [CategoryAttribute("00 战法"), DisplayName("05 斗志")]
        public int Energy
        {
            get { return StaticMode.Skill_Mod.Energy; }
            set { StaticMode.Skill_Mod.Energy = value; }
        }
        /// <summary>
        /// 威力
        /// </summary>
        [CategoryAttribute("00 战法"), DisplayName("06 威力")]
        public int Power
        {
            get { return StaticMode.Skill_Mod.Power; }
            set { StaticMode.Skill_Mod.Power = value; }
        }
        /// <summary>
        /// 等级
        /// </summary>
        [CategoryAttribute("00 战法"), DisplayName("07 等级")]
        public int Rank
        {
            get { return StaticMode.Skill_Mod.Rank; }
            set { StaticMode.Skill_Mod.Rank = value; }
        }

     }
}
