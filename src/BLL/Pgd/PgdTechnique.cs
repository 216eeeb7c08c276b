/*
 * Exposes one technique record to a property grid as labelled fields under one category, and holds
 * no state of its own. Every getter and setter goes straight to StaticMode.Technique_Mod, so an
 * edit lands in that shared record as soon as the grid commits it. The record must therefore be
 * chosen there before the grid reads this object. Text setters convert input to Traditional
 * Chinese and keep a code page 932 byte copy beside the string. The prerequisite field turns an
 * id-and-tab string into a record and address from StaticMode's lists, and the flag and income
 * fields index fixed slots of arrays in the record.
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
    /// The grid sorts field names alphabetically within a category, so the numeric prefix on each
    /// DisplayName sets the order in which fields are listed.
    /// </summary>
    class PgdTechnique
    {

        [DisplayName("01 名称"), Category("00 技术"), Description(@"5汉字以内")]
        public string Name
        {
            get
            {
                return StaticMode.Technique_Mod.Name;
            }
            // The converted string is stored first and the bytes are then built from that stored
            // copy, so Name and NameBytes always hold the same characters. The string is turned
            // into UTF-16 bytes, and Encoding.Convert re-encodes them to code page 932. Characters
            // that page cannot hold become the encoding's fallback character. The length in the
            // Description is shown as guidance only; the bytes keep whatever length the conversion
            // gives.
            set
            {
                // A simplified character typed in, for example 术, is stored in its traditional
                // form 術.
                StaticMode.Technique_Mod.Name = Strings.StrConv(value, VbStrConv.TraditionalChinese, 0);
                byte[] unicode = System.Text.Encoding.Unicode.GetBytes(StaticMode.Technique_Mod.Name);
                StaticMode.Technique_Mod.NameBytes = System.Text.Encoding.Convert(System.Text.Encoding.Unicode, System.Text.Encoding.GetEncoding(932), unicode);
            }
        }

        [DisplayName("02 读音"), Category("00 技术"), Description(@"20bits")]
        public string Pronounciation
        {
            get
            {
                return StaticMode.Technique_Mod.Pronounciation;
            }
            // Follows the same path as Name: the traditional-form string is kept, and
            // PronounciationBytes is replaced by its code page 932 encoding.
            set
            {
                StaticMode.Technique_Mod.Pronounciation = Strings.StrConv(value, VbStrConv.TraditionalChinese, 0);
                byte[] unicode = System.Text.Encoding.Unicode.GetBytes(StaticMode.Technique_Mod.Pronounciation);
                StaticMode.Technique_Mod.PronounciationBytes = System.Text.Encoding.Convert(System.Text.Encoding.Unicode, System.Text.Encoding.GetEncoding(932), unicode);
            }
        }

        [DisplayName("03 说明"), Category("00 技术"), Description(@"22汉字以内")]
        public string Mark
        {
            get
            {
                return StaticMode.Technique_Mod.Mark;
            }
            // Every edit rebuilds MarkBytes in full, so the byte length follows the new text
            // rather than the old one.
            set
            {
                StaticMode.Technique_Mod.Mark = Strings.StrConv(value, VbStrConv.TraditionalChinese, 0);
                byte[] unicode = System.Text.Encoding.Unicode.GetBytes(StaticMode.Technique_Mod.Mark);
                StaticMode.Technique_Mod.MarkBytes = System.Text.Encoding.Convert(System.Text.Encoding.Unicode, System.Text.Encoding.GetEncoding(932), unicode);
            }
        }

        /// <summary>
        /// Plain integer fields like this one are passed through unchecked. The grid's own Int32
        /// conversion rejects non-numeric text before the setter runs.
        /// </summary>
        [DisplayName("04 系统"), Category("00 技术")]
        public int Kind
        {
            get
            {
                return StaticMode.Technique_Mod.Kind;
            }
            set
            {
                StaticMode.Technique_Mod.Kind = value;
            }
        }

        /// <summary>
        /// TechniqueTable supplies the grid's handling of this field. The value travels as a string
        /// whose text before the first tab is a technique id.
        /// </summary>
        [DisplayName("05 必要技术"), Category("00 技术")]
        [TypeConverter(typeof(TechniqueTable))]
        public string NeededTechnique
        {
            get
            {
                // A null link is shown as -1 followed by a tab, the same sentinel the setter reads
                // as no prerequisite, so writing back an empty link keeps it empty.
                return StaticMode.Technique_Mod.NeededTechnique == null ? "-1\t" : StaticMode.Technique_Mod.NeededTechnique.IdName;
            }
            set
            {
                // Only the text before the first tab is parsed: for a choice made of 12, a tab and
                // a name, TechniqueId is 12. The value must contain a tab, because otherwise
                // IndexOf returns -1 and Substring throws.
                int TechniqueId = Convert.ToInt32(value.Substring(0, value.IndexOf("\t")));
                if (TechniqueId == -1)
                {
                    // An id of -1 clears both the record link and its stored address to 0, so the
                    // two fields never disagree about whether a prerequisite exists.
                    StaticMode.Technique_Mod.NeededTechnique = null;
                    StaticMode.Technique_Mod.NeededTechniqueAddress = 0;
                }
                else
                {
                    // The id is used directly as an index into both TechniqueList and
                    // TechniqueId_Address. Both must hold an entry at that id in the same order,
                    // so that the stored address is the one paired with the chosen record.
                    StaticMode.Technique_Mod.NeededTechnique = StaticMode.TechniqueList[TechniqueId];
                    StaticMode.Technique_Mod.NeededTechniqueAddress = StaticMode.TechniqueId_Address[TechniqueId];
                }
            }
        }

        [DisplayName("06 级别"), Category("00 技术")]
        public int Rank
        {
            get
            {
                return StaticMode.Technique_Mod.Rank;
            }
            set
            {
                StaticMode.Technique_Mod.Rank = value;
            }
        }

        [DisplayName("07 难度"), Category("00 技术")]
        public int Hardness
        {
            get
            {
                return StaticMode.Technique_Mod.Hardness;
            }
            set
            {
                StaticMode.Technique_Mod.Hardness = value;
            }
        }

        [DisplayName("08 费用"), Category("00 技术")]
        public int Cost
        {
            get
            {
                return StaticMode.Technique_Mod.Cost;
            }
            set
            {
                StaticMode.Technique_Mod.Cost = value;
            }
        }

        [DisplayName("09 攻击"), Category("00 技术")]
        public int Attack
        {
            get
            {
                return StaticMode.Technique_Mod.Attack;
            }
            set
            {
                StaticMode.Technique_Mod.Attack = value;
            }
        }

        [DisplayName("10 守备"), Category("00 技术")]
        public int Defence
        {
            get
            {
                return StaticMode.Technique_Mod.Defence;
            }
            set
            {
                StaticMode.Technique_Mod.Defence = value;
            }
        }

        [DisplayName("11 破坏"), Category("00 技术")]
        public int Damage
        {
            get
            {
                return StaticMode.Technique_Mod.Damage;
            }
            set
            {
                StaticMode.Technique_Mod.Damage = value;
            }
        }

        [DisplayName("12 射程"), Category("00 技术")]
        public int Range
        {
            get
            {
                return StaticMode.Technique_Mod.Range;
            }
            set
            {
                StaticMode.Technique_Mod.Range = value;
            }
        }

        [DisplayName("13 攻击间隔"), Category("00 技术")]
        public int AttackInterval
        {
            get
            {
                return StaticMode.Technique_Mod.AttackInterval;
            }
            set
            {
                StaticMode.Technique_Mod.AttackInterval = value;
            }
        }

        [DisplayName("14 机动力"), Category("00 技术")]
        public int MachinePower
        {
            get
            {
                return StaticMode.Technique_Mod.MachinePower;
            }
            set
            {
                StaticMode.Technique_Mod.MachinePower = value;
            }
        }

        [DisplayName("15 斗志"), Category("00 技术")]
        public int Energy
        {
            get
            {
                return StaticMode.Technique_Mod.Energy;
            }
            set
            {
                StaticMode.Technique_Mod.Energy = value;
            }
        }

        [DisplayName("16 战法威力"), Category("00 技术")]
        public int Power
        {
            get
            {
                return StaticMode.Technique_Mod.Power;
            }
            set
            {
                StaticMode.Technique_Mod.Power = value;
            }
        }

        [DisplayName("17 战法附加效果"), Category("00 技术")]
        public int Effect
        {
            get
            {
                return StaticMode.Technique_Mod.Effect;
            }
            set
            {
                StaticMode.Technique_Mod.Effect = value;
            }
        }

        [DisplayName("18 连携"), Category("00 技术")]
        public int Lianxie
        {
            get
            {
                return StaticMode.Technique_Mod.Lianxie;
            }
            set
            {
                StaticMode.Technique_Mod.Lianxie = value;
            }
        }

        /// <summary>
        /// The four HalfKilled properties map to slots 0 to 3 of the record's int array. The getter
        /// casts the stored int to Enum_Bool so the grid can offer the enum's names, and the setter
        /// stores the enum's underlying int back. The cast does not check that the stored int is a
        /// defined member.
        /// </summary>
        [DisplayName("19 足轻战法被害减半"), Category("00 技术")]
        public Enum_Bool HalfKilled0
        {
            get
            {
                return (Enum_Bool)StaticMode.Technique_Mod.HalfKilled[0];
            }
            set
            {
                StaticMode.Technique_Mod.HalfKilled[0] = (int)value;
            }
        }

        [DisplayName("20 骑马战法被害减半"), Category("00 技术")]
        public Enum_Bool HalfKilled1
        {
            get
            {
                return (Enum_Bool)StaticMode.Technique_Mod.HalfKilled[1];
            }
            set
            {
                StaticMode.Technique_Mod.HalfKilled[1] = (int)value;
            }
        }

        [DisplayName("21 弓箭战法被害减半"), Category("00 技术")]
        public Enum_Bool HalfKilled2
        {
            get
            {
                return (Enum_Bool)StaticMode.Technique_Mod.HalfKilled[2];
            }
            set
            {
                StaticMode.Technique_Mod.HalfKilled[2] = (int)value;
            }
        }

        [DisplayName("22 铁炮战法被害减半"), Category("00 技术")]
        public Enum_Bool HalfKilled3
        {
            get
            {
                return (Enum_Bool)StaticMode.Technique_Mod.HalfKilled[3];
            }
            set
            {
                StaticMode.Technique_Mod.HalfKilled[3] = (int)value;
            }
        }

        /// <summary>
        /// PreventAbnormal0 to PreventAbnormal3 use the same int-to-Enum_Bool mapping on slots 0 to
        /// 3 of PreventAbnormal, so that array needs at least four elements.
        /// </summary>
        [DisplayName("23 防足止"), Category("00 技术")]
        public Enum_Bool PreventAbnormal0
        {
            get
            {
                return (Enum_Bool)StaticMode.Technique_Mod.PreventAbnormal[0];
            }
            set
            {
                StaticMode.Technique_Mod.PreventAbnormal[0] = (int)value;
            }
        }

        [DisplayName("24 防动摇"), Category("00 技术")]
        public Enum_Bool PreventAbnormal1
        {
            get
            {
                return (Enum_Bool)StaticMode.Technique_Mod.PreventAbnormal[1];
            }
            set
            {
                StaticMode.Technique_Mod.PreventAbnormal[1] = (int)value;
            }
        }

        [DisplayName("25 lp92"), Category("00 技术")]
        public Enum_Bool PreventAbnormal2
        {
            get
            {
                return (Enum_Bool)StaticMode.Technique_Mod.PreventAbnormal[2];
            }
            set
            {
                StaticMode.Technique_Mod.PreventAbnormal[2] = (int)value;
            }
        }

        [DisplayName("26 lp93"), Category("00 技术")]
        public Enum_Bool PreventAbnormal3
        {
            get
            {
                return (Enum_Bool)StaticMode.Technique_Mod.PreventAbnormal[3];
            }
            set
            {
                StaticMode.Technique_Mod.PreventAbnormal[3] = (int)value;
            }
        }

        /// <summary>
        /// Income0 to Income8 expose slots 0 to 8 of the record's Income array, one property per
        /// slot. That array therefore needs at least nine elements, and values are stored exactly
        /// as entered.
        /// </summary>
        [DisplayName("27 市收入"), Category("00 技术")]
        public int Income0
        {
            get
            {
                return StaticMode.Technique_Mod.Income[0];
            }
            set
            {
                StaticMode.Technique_Mod.Income[0] = value;
            }
        }

        [DisplayName("28 商馆收入"), Category("00 技术")]
        public int Income1
        {
            get
            {
                return StaticMode.Technique_Mod.Income[1];
            }
            set
            {
                StaticMode.Technique_Mod.Income[1] = value;
            }
        }

        [DisplayName("29 旱田收入"), Category("00 技术")]
        public int Income2
        {
            get
            {
                return StaticMode.Technique_Mod.Income[2];
            }
            set
            {
                StaticMode.Technique_Mod.Income[2] = value;
            }
        }

        [DisplayName("30 渔户收入"), Category("00 技术")]
        public int Income3
        {
            get
            {
                return StaticMode.Technique_Mod.Income[3];
            }
            set
            {
                StaticMode.Technique_Mod.Income[3] = value;
            }
        }

        [DisplayName("31 水田收入"), Category("00 技术")]
        public int Income4
        {
            get
            {
                return StaticMode.Technique_Mod.Income[4];
            }
            set
            {
                StaticMode.Technique_Mod.Income[4] = value;
            }
        }

        [DisplayName("32 兵舍收入"), Category("00 技术")]
        public int Income5
        {
            get
            {
                return StaticMode.Technique_Mod.Income[5];
            }
            set
            {
                StaticMode.Technique_Mod.Income[5] = value;
            }
        }

        [DisplayName("33 道场收入"), Category("00 技术")]
        public int Income6
        {
            get
            {
                return StaticMode.Technique_Mod.Income[6];
            }
            set
            {
                StaticMode.Technique_Mod.Income[6] = value;
            }
        }

        [DisplayName("34 锻冶场收入"), Category("00 技术")]
        public int Income7
        {
            get
            {
                return StaticMode.Technique_Mod.Income[7];
            }
            set
            {
                StaticMode.Technique_Mod.Income[7] = value;
            }
        }

        /// <summary>
        /// This label shares the 34 prefix with the field above it, so the grid orders the pair by
        /// the text after the prefix.
        /// </summary>
        [DisplayName("34 牧场收入"), Category("00 技术")]
        public int Income8
        {
            get
            {
                return StaticMode.Technique_Mod.Income[8];
            }
            set
            {
                StaticMode.Technique_Mod.Income[8] = value;
            }
        }
    }
}
