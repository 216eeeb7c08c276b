/*
 * Presents one troop-type record in a property grid under a single category, holding no data
 * itself. Each property reads and writes StaticMode.ArmsOfServices_Mod directly, so whichever
 * record is placed there is the one shown and edited. The three text fields convert input to
 * Traditional Chinese and refresh a code page 932 byte copy on each edit. The numeric fields pass
 * values through unchanged, with only the grid's integer parsing in front of them.
 */
using System;
using System.Data;
using System.ComponentModel;
using Microsoft.VisualBasic;
using Nobu13.Mode;

using Nobu13.BLL;

namespace Nobu13.BLL.Pgd
{
    /// <summary>
    /// The two-digit prefixes in DisplayName set the field order, because the grid lists fields
    /// alphabetically within the category.
    /// </summary>
    class PgdArmsOfServices
    {
        [DisplayName("01 名称"), Category("00 兵种"), Description(@"5汉字以内")]
        public string Name
        {
            get
            {
                return StaticMode.ArmsOfServices_Mod.Name;
            }
            // The traditional-form name is stored before its bytes are built, so NameBytes always
            // matches the stored Name rather than the raw input. Characters outside code page 932
            // become that encoding's fallback character. The five-character limit in the
            // Description is not applied here.
            set
            {
                StaticMode.ArmsOfServices_Mod.Name = Strings.StrConv(value, VbStrConv.TraditionalChinese, 0);
                byte[] unicode = System.Text.Encoding.Unicode.GetBytes(StaticMode.ArmsOfServices_Mod.Name);
                StaticMode.ArmsOfServices_Mod.NameBytes = System.Text.Encoding.Convert(System.Text.Encoding.Unicode, System.Text.Encoding.GetEncoding(932), unicode);
            }
        }

        [DisplayName("02 读音"), Category("00 兵种"), Description(@"18bits")]
        public string Pronounciation
        {
            get
            {
                return StaticMode.ArmsOfServices_Mod.Pronounciation;
            }
            // Same conversion as Name. PronounciationBytes is replaced whole on each edit, so its
            // length follows the new text.
            set
            {
                StaticMode.ArmsOfServices_Mod.Pronounciation = Strings.StrConv(value, VbStrConv.TraditionalChinese, 0);
                byte[] unicode = System.Text.Encoding.Unicode.GetBytes(StaticMode.ArmsOfServices_Mod.Pronounciation);
                StaticMode.ArmsOfServices_Mod.PronounciationBytes = System.Text.Encoding.Convert(System.Text.Encoding.Unicode, System.Text.Encoding.GetEncoding(932), unicode);
            }
        }

        [DisplayName("03 说明"), Category("00 兵种"), Description(@"21汉字以内")]
        public string Mark
        {
            get
            {
                return StaticMode.ArmsOfServices_Mod.Mark;
            }
            // Each edit rebuilds MarkBytes from the converted Mark. A simplified character such as
            // 兵 has the same form in both scripts, while one such as 种 is stored as 種.
            set
            {
                StaticMode.ArmsOfServices_Mod.Mark = Strings.StrConv(value, VbStrConv.TraditionalChinese, 0);
                byte[] unicode = System.Text.Encoding.Unicode.GetBytes(StaticMode.ArmsOfServices_Mod.Mark);
                StaticMode.ArmsOfServices_Mod.MarkBytes = System.Text.Encoding.Convert(System.Text.Encoding.Unicode, System.Text.Encoding.GetEncoding(932), unicode);
            }
        }

        /// <summary>
        /// This field and the ones after it hold no conversion or range checks; any Int32 the grid
        /// accepts is written to the record as is.
        /// </summary>
        [DisplayName("04 机动力"), Category("00 兵种")]
        public int MachinePower
        {
            get
            {
                return StaticMode.ArmsOfServices_Mod.MachinePower;
            }
            set
            {
                StaticMode.ArmsOfServices_Mod.MachinePower = value;
            }
        }
        [DisplayName("05 射程"), Category("00 兵种")]
        public int Range
        {
            get
            {
                return StaticMode.ArmsOfServices_Mod.Range;
            }
            set
            {
                StaticMode.ArmsOfServices_Mod.Range = value;
            }
        }
        /// <summary>
        /// DirectAttack and IndirectAttack are separate integers, and setting one never changes the
        /// other.
        /// </summary>
        [DisplayName("06 直接攻击"), Category("00 兵种")]
        public int DirectAttack
        {
            get
            {
                return StaticMode.ArmsOfServices_Mod.DirectAttack;
            }
            set
            {
                StaticMode.ArmsOfServices_Mod.DirectAttack = value;
            }
        }
        [DisplayName("07 间接攻击"), Category("00 兵种")]
        public int IndirectAttack
        {
            get
            {
                return StaticMode.ArmsOfServices_Mod.IndirectAttack;
            }
            set
            {
                StaticMode.ArmsOfServices_Mod.IndirectAttack = value;
            }
        }
        [DisplayName("08 破坏"), Category("00 兵种")]
        public int Damage
        {
            get
            {
                return StaticMode.ArmsOfServices_Mod.Damage;
            }
            set
            {
                StaticMode.ArmsOfServices_Mod.Damage = value;
            }
        }
        [DisplayName("09 守备"), Category("00 兵种")]
        public int Defence
        {
            get
            {
                return StaticMode.ArmsOfServices_Mod.Defence;
            }
            set
            {
                StaticMode.ArmsOfServices_Mod.Defence = value;
            }
        }
        [DisplayName("10 连携"), Category("00 兵种")]
        public int Lianxie
        {
            get
            {
                return StaticMode.ArmsOfServices_Mod.Lianxie;
            }
            set
            {
                StaticMode.ArmsOfServices_Mod.Lianxie = value;
            }
        }
        [DisplayName("11 战法守备"), Category("00 兵种")]
        public int DefenceOfSkill
        {
            get
            {
                return StaticMode.ArmsOfServices_Mod.DefenceOfSkill;
            }
            set
            {
                StaticMode.ArmsOfServices_Mod.DefenceOfSkill = value;
            }
        }
        /// <summary>
        /// AttackFront and AttackBack are independent values, and nothing here keeps one tied to
        /// the other.
        /// </summary>
        [DisplayName("12 攻击前"), Category("00 兵种")]
        public int AttackFront
        {
            get
            {
                return StaticMode.ArmsOfServices_Mod.AttackFront;
            }
            set
            {
                StaticMode.ArmsOfServices_Mod.AttackFront = value;
            }
        }
        [DisplayName("13 攻击后"), Category("00 兵种")]
        public int AttackBack
        {
            get
            {
                return StaticMode.ArmsOfServices_Mod.AttackBack;
            }
            set
            {
                StaticMode.ArmsOfServices_Mod.AttackBack = value;
            }
        }
        [DisplayName("14 攻击间隔"), Category("00 兵种")]
        public int AttackInterval
        {
            get
            {
                return StaticMode.ArmsOfServices_Mod.AttackInterval;
            }
            set
            {
                StaticMode.ArmsOfServices_Mod.AttackInterval = value;
            }
        }
    }
}
