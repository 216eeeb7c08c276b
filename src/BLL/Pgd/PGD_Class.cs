/*
 * Exposes the currently selected character and faction records held in StaticMode to a property
 * grid, with every property reading and writing straight through to StaticMode.Player_Mod or
 * StaticMode.Nation_Mod. StaticMode must already hold a record before the grid reads these
 * objects, and edits take effect the moment a setter runs. Name edits are converted to traditional
 * characters and re-encoded into code page 932 (Japanese) bytes kept beside the string. Links to
 * other records travel as "id\tname" strings: getters return the linked record's IdName, or "-1\t"
 * when there is none. Setters parse the id before the tab and store both the record from the
 * matching list and its address from the matching id-to-address table. NationTable supplies a
 * closed drop-down of factions ending with the "-1\t" entry for none.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Collections.Generic;

using Nobu13.Mode;
using Nobu13.BLL;

namespace Nobu13.BLL.Pgd
{
	#region PGD_Player
	/// <summary>
	/// Holds no state of its own: every property targets whatever StaticMode.Player_Mod refers to
	/// at call time, so pointing Player_Mod at another character makes the same instance show that
	/// character.
	/// </summary>
	internal class PgdPlayer
	{
		//*****名字*****

		[Category("00 人名")]
		[DisplayName("01 姓")]
		[Description("5汉字以内")]
		public string FirstNameString
		{
			get { return StaticMode.Player_Mod.FirstName; }
			set
			{
				// StrConv with VbStrConv.TraditionalChinese maps simplified characters to
				// traditional ones (locale id 0 picks the default), so the stored name and its
				// bytes are always in traditional form whatever the user typed.
				StaticMode.Player_Mod.FirstName = Microsoft.VisualBasic.Strings.StrConv(value, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 0);
				// FullName is rebuilt from both parts on every edit, so it stays equal to
				// FirstName + LastName whichever half changed; LastNameString does the same.
				StaticMode.Player_Mod.FullName = StaticMode.Player_Mod.FirstName + StaticMode.Player_Mod.LastName;
				// The string is turned into UTF-16 bytes and then converted to code page 932, and
				// the result replaces FirstNameBytes, so the byte copy always follows the last
				// string set.
				byte[] unicode = Encoding.Unicode.GetBytes(StaticMode.Player_Mod.FirstName);
				StaticMode.Player_Mod.FirstNameBytes = Encoding.Convert(Encoding.Unicode, Encoding.GetEncoding(932), unicode);
			}
		}
		[Category("00 人名")]
		[DisplayName("02 名")]
		[Description("5汉字以内")]
		public string LastNameString
		{
			get { return StaticMode.Player_Mod.LastName; }
			set
			{
				// Same steps as the family-name setter: traditional conversion, FullName rebuilt,
				// then the code page 932 byte copy.
				StaticMode.Player_Mod.LastName = Microsoft.VisualBasic.Strings.StrConv(value, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 0);
				StaticMode.Player_Mod.FullName = StaticMode.Player_Mod.FirstName + StaticMode.Player_Mod.LastName;
				byte[] unicode = Encoding.Unicode.GetBytes(StaticMode.Player_Mod.LastName);
				StaticMode.Player_Mod.LastNameBytes = Encoding.Convert(Encoding.Unicode, Encoding.GetEncoding(932), unicode);
			}
		}
		[Category("00 人名")]
		[DisplayName("03 姓读音")]
		[Description("18bits")]
		public string FirstPronounciationString
		{
			get { return StaticMode.Player_Mod.FirstPronounciation; }
			set
			{
				// Unlike the name setters, the pronunciation is stored exactly as typed with no
				// traditional conversion; only its code page 932 byte copy is derived.
				StaticMode.Player_Mod.FirstPronounciation = value;
				byte[] unicode = Encoding.Unicode.GetBytes(StaticMode.Player_Mod.FirstPronounciation);
				StaticMode.Player_Mod.FirstPronounciationBytes = Encoding.Convert(Encoding.Unicode, Encoding.GetEncoding(932), unicode);
			}
		}
		[Category("00 人名")]
		[DisplayName("04 名读音")]
		[Description("18bits")]
		public string LastPronounciationString
		{
			get { return StaticMode.Player_Mod.LastPronounciation; }
			set
			{
				StaticMode.Player_Mod.LastPronounciation = value;
				byte[] unicode = Encoding.Unicode.GetBytes(StaticMode.Player_Mod.LastPronounciation);
				StaticMode.Player_Mod.LastPronounciationBytes = Encoding.Convert(Encoding.Unicode, Encoding.GetEncoding(932), unicode);
			}
		}

		//*****能力*****

		[Category("01 能力")]
		[DisplayName("00 统率")]
		public int Command
		{
			get { return StaticMode.Player_Mod.Command; }
			set { StaticMode.Player_Mod.Command = value; }
		}
		[Category("01 能力")]
		[DisplayName("01 勇武")]
		public int Force
		{
			get { return StaticMode.Player_Mod.Force; }
			set { StaticMode.Player_Mod.Force = value; }
		}
		[Category("01 能力")]
		[DisplayName("02 智力")]
		public int Inteligence
		{
			get { return StaticMode.Player_Mod.Inteligence; }
			set { StaticMode.Player_Mod.Inteligence = value; }
		}
		[Category("01 能力")]
		[DisplayName("03 政治")]
		public int Polity
		{
			get { return StaticMode.Player_Mod.Polity; }
			set { StaticMode.Player_Mod.Polity = value; }
		}
		[Category("01 能力")]
		[DisplayName("04 足轻适性")]
		[Description("改完后要存档再读档")]
		public Enum_SuitClass SuitClassId0
		{
			// SuitClassId holds five slots, 0 to 4, one per aptitude property below. Casting an
			// int to an enum does not check that it is a defined member, so an unexpected stored
			// number is shown as a bare number rather than failing.
			get { return (Enum_SuitClass)StaticMode.Player_Mod.SuitClassId[0]; }
			set { StaticMode.Player_Mod.SuitClassId[0] = (int)value; }
		}
		[Category("01 能力")]
		[DisplayName("05 骑马适性")]
		[Description("改完后要存档再读档")]
		public Enum_SuitClass SuitClassId1
		{
			get { return (Enum_SuitClass)StaticMode.Player_Mod.SuitClassId[1]; }
			set { StaticMode.Player_Mod.SuitClassId[1] = (int)value; }
		}
		[Category("01 能力")]
		[DisplayName("06 弓箭适性")]
		[Description("改完后要存档再读档")]
		public Enum_SuitClass SuitClassId2
		{
			get { return (Enum_SuitClass)StaticMode.Player_Mod.SuitClassId[2]; }
			set { StaticMode.Player_Mod.SuitClassId[2] = (int)value; }
		}
		[Category("01 能力")]
		[DisplayName("07 铁炮适性")]
		[Description("改完后要存档再读档")]
		public Enum_SuitClass SuitClassId3
		{
			get { return (Enum_SuitClass)StaticMode.Player_Mod.SuitClassId[3]; }
			set { StaticMode.Player_Mod.SuitClassId[3] = (int)value; }
		}
		[Category("01 能力")]
		[DisplayName("08 兵器适性")]
		[Description("改完后要存档再读档")]
		public Enum_SuitClass SuitClassId4
		{
			get { return (Enum_SuitClass)StaticMode.Player_Mod.SuitClassId[4]; }
			set { StaticMode.Player_Mod.SuitClassId[4] = (int)value; }
		}
		[Category("01 能力")]
		[DisplayName("09 战法")]
		[TypeConverter(typeof(SkillTable))]
		public string Skill
		{
			// A missing skill is shown as "-1\t", the same id-tab shape the picker uses, so the
			// grid can still display it.
			get { return StaticMode.Player_Mod.Skill == null ? "-1\t" : StaticMode.Player_Mod.Skill.IdName; }
			set
			{
				// The id is the text before the first tab; for example "12\tname" gives 12. A
				// value with no tab makes IndexOf return -1 and Substring throw, so every value
				// must keep the id-tab form.
				int SkillId = Convert.ToInt32(value.Substring(0, value.IndexOf("\t")));
				// An id of -1 (the picker's "none") clears the skill and sets its address to 0; any
				// other id indexes SkillId_Address and SkillList directly, so it must exist in both.
				if (SkillId == -1)
				{
					StaticMode.Player_Mod.SkillAddress = 0;
					StaticMode.Player_Mod.Skill = null;
				}
				else
				{
					StaticMode.Player_Mod.SkillAddress = StaticMode.SkillId_Address[SkillId];
					StaticMode.Player_Mod.Skill = StaticMode.SkillList[SkillId];
				}
			}
		}

		//*****属性*****

		[Category("02 属性")]
		[DisplayName("01 相性")]
		public int Style
		{
			get { return StaticMode.Player_Mod.Style; }
			set { StaticMode.Player_Mod.Style = value; }
		}
		[Category("02 属性")]
		[DisplayName("02 义理")]
		public int Justice
		{
			get { return StaticMode.Player_Mod.Justice; }
			set { StaticMode.Player_Mod.Justice = value; }
		}
		[Category("02 属性")]
		[DisplayName("03 声音")]
		public Enum_Voice VoiceId
		{
			get { return (Enum_Voice)StaticMode.Player_Mod.VoiceId; }
			set { StaticMode.Player_Mod.VoiceId = (int)value; }
		}
		[Category("02 属性")]
		[DisplayName("04 指南法")]
		public Enum_TeachMethod TeachMethodId
		{
			get { return (Enum_TeachMethod)StaticMode.Player_Mod.TeachMethodId; }
			set { StaticMode.Player_Mod.TeachMethodId = (int)value; }
		}
		[Category("02 属性")]
		[DisplayName("05 健康")]
		public Enum_Health HealthId
		{
			get { return (Enum_Health)StaticMode.Player_Mod.HealthId; }
			set { StaticMode.Player_Mod.HealthId = (int)value; }
		}
		[Category("02 属性")]
		[DisplayName("06 性别")]
		public Enum_Gender Gender
		{
			get { return (Enum_Gender)StaticMode.Player_Mod.GenderId; }
			set { StaticMode.Player_Mod.GenderId = (int)value; }
		}
		[Category("02 属性")]
		[DisplayName("07 俸禄")]
		public int Wage
		{
			get { return StaticMode.Player_Mod.Wage; }
			set { StaticMode.Player_Mod.Wage = value; }
		}
		[Category("02 属性")]
		[DisplayName("08 忠诚")]
		public int Loyalty
		{
			get { return StaticMode.Player_Mod.Loyalty; }
			set { StaticMode.Player_Mod.Loyalty = value; }
		}
		[Category("02 属性")]
		[DisplayName("09 成长力")]
		public int Growth
		{
			get { return StaticMode.Player_Mod.Growth; }
			set { StaticMode.Player_Mod.Growth = value; }
		}
		[Category("02 属性")]
		[DisplayName("10 隐居")]
		public Enum_Bool Yinju
		{
			get { return (Enum_Bool)StaticMode.Player_Mod.Yinju; }
			set { StaticMode.Player_Mod.Yinju = (int)value; }
		}
		[Category("02 属性")]
		[DisplayName("11 军团")]
		[TypeConverter(typeof(ArmyGroupTable))]
		public string ArmyGroup
		{
			// A null army group is reported as "-1\t", which the setter below turns back into a
			// cleared link.
			get { return StaticMode.Player_Mod.ArmyGroup == null ? "-1\t" : StaticMode.Player_Mod.ArmyGroup.IdName; }
			set
			{
				int ArmyGroupId = Convert.ToInt32(value.Substring(0, value.IndexOf("\t")));
				// Choosing -1 clears the reference and sets the address to 0 together, keeping the
				// pair consistent.
				if (ArmyGroupId == -1)
				{
					StaticMode.Player_Mod.ArmyGroup = null;
					StaticMode.Player_Mod.ArmyGroupAddress = 0;
				}
				else
				{
					// The reference and its address are always set as a pair from two tables keyed
					// by the same id, so neither can point at a different army group.
					StaticMode.Player_Mod.ArmyGroup = StaticMode.ArmyGroupList[ArmyGroupId];
					StaticMode.Player_Mod.ArmyGroupAddress = StaticMode.ArmyGroupId_Address[ArmyGroupId];
				}
			}
		}
		[Category("02 属性")]
		[DisplayName("12 所在")]
		[Description("如果武将正在工作状态，改所在据点可能会导致游戏出错。改完后要存档再读档")]
		[TypeConverter(typeof(BeachHeadTable))]
		public string BeachHead
		{
			// Same id-tab scheme as the army group, using BeachHeadList and BeachHeadId_Address.
			get { return StaticMode.Player_Mod.BeachHead == null ? "-1\t" : StaticMode.Player_Mod.BeachHead.IdName; }
			set
			{
				// Parsed the same way: for "5\tname" the id is 5, and -1 clears both the base and
				// its address.
				int BeachHeadId = Convert.ToInt32(value.Substring(0, value.IndexOf("\t")));
				if (BeachHeadId == -1)
				{
					StaticMode.Player_Mod.BeachHead = null;
					StaticMode.Player_Mod.BeachHeadAddress = 0;
				}
				else
				{
					StaticMode.Player_Mod.BeachHead = StaticMode.BeachHeadList[BeachHeadId];
					StaticMode.Player_Mod.BeachHeadAddress = StaticMode.BeachHeadId_Address[BeachHeadId];
				}
			}
		}

		//*****背景*****

		[Category("03 背景")]
		[DisplayName("01 血族")]
		public int BloodLine
		{
			// BirthYear, ApperYear, Dieyear and StartWorkYear below are passed through unchecked,
			// so no order between the years is enforced here.
			get { return StaticMode.Player_Mod.BloodLine; }
			set { StaticMode.Player_Mod.BloodLine = value; }
		}
		[Category("03 背景")]
		[DisplayName("02 出生年")]
		public int BirthYear
		{
			get { return StaticMode.Player_Mod.BirthYear; }
			set { StaticMode.Player_Mod.BirthYear = value; }
		}
		[Category("03 背景")]
		[DisplayName("03 登场年")]
		public int ApperYear
		{
			get { return StaticMode.Player_Mod.ApperYear; }
			set { StaticMode.Player_Mod.ApperYear = value; }
		}
		[Category("03 背景")]
		[DisplayName("04 死亡年")]
		public int Dieyear
		{
			get { return StaticMode.Player_Mod.Dieyear; }
			set { StaticMode.Player_Mod.Dieyear = value; }
		}
		[Category("03 背景")]
		[DisplayName("05 仕官年")]
		public int StartWorkYear
		{
			get { return StaticMode.Player_Mod.StartWorkYear; }
			set { StaticMode.Player_Mod.StartWorkYear = value; }
		}
		[Category("03 背景")]
		[DisplayName("06 登场")]
		public Enum_State StateId
		{
			get { return (Enum_State)StaticMode.Player_Mod.StateId; }
			set { StaticMode.Player_Mod.StateId = (int)value; }
		}
		[Category("03 背景")]
		[DisplayName("07 出自")]
		public Enum_Background BackgroundId
		{
			get { return (Enum_Background)StaticMode.Player_Mod.BackgroundId; }
			set { StaticMode.Player_Mod.BackgroundId = (int)value; }
		}
		[Category("03 背景")]
		[DisplayName("08 亲爱武将")]
		[TypeConverter(typeof(PlayerTable))]
		public string LovedPlayer0
		{
			// LovedPlayer and LovedPlayerAddress are parallel two-slot arrays; this property edits
			// slot 0 and LovedPlayer1 edits slot 1, always writing the same index in both arrays.
			get { return StaticMode.Player_Mod.LovedPlayer[0] == null ? "-1\t" : StaticMode.Player_Mod.LovedPlayer[0].IdName; }
			set
			{
				// The id parsed here indexes both PlayerList and PlayerId_Address, so it must be
				// -1 or a key present in both.
				int PlayerId = Convert.ToInt32(value.Substring(0, value.IndexOf("\t")));
				if (PlayerId == -1)
				{
					StaticMode.Player_Mod.LovedPlayer[0] = null;
					StaticMode.Player_Mod.LovedPlayerAddress[0] = 0;
				}
				else
				{
					StaticMode.Player_Mod.LovedPlayer[0] = StaticMode.PlayerList[PlayerId];
					StaticMode.Player_Mod.LovedPlayerAddress[0] = StaticMode.PlayerId_Address[PlayerId];

				}
			}
		}
		[Category("03 背景")]
		[DisplayName("09 亲爱武将")]
		[TypeConverter(typeof(PlayerTable))]
		public string LovedPlayer1
		{
			get { return StaticMode.Player_Mod.LovedPlayer[1] == null ? "-1\t" : StaticMode.Player_Mod.LovedPlayer[1].IdName; }
			set
			{
				int PlayerId = Convert.ToInt32(value.Substring(0, value.IndexOf("\t")));
				if (PlayerId == -1)
				{
					StaticMode.Player_Mod.LovedPlayer[1] = null;
					StaticMode.Player_Mod.LovedPlayerAddress[1] = 0;
				}
				else
				{
					StaticMode.Player_Mod.LovedPlayer[1] = StaticMode.PlayerList[PlayerId];
					StaticMode.Player_Mod.LovedPlayerAddress[1] = StaticMode.PlayerId_Address[PlayerId];
				}
			}
		}
		[Category("03 背景")]
		[DisplayName("10 憎恶武将")]
		[TypeConverter(typeof(PlayerTable))]
		public string HatedPlayer0
		{
			// Same pattern as the loved slots, on HatedPlayer and HatedPlayerAddress slot 0;
			// HatedPlayer1 uses slot 1.
			get { return StaticMode.Player_Mod.HatedPlayer[0] == null ? "-1\t" : StaticMode.Player_Mod.HatedPlayer[0].IdName; }
			set
			{
				int PlayerId = Convert.ToInt32(value.Substring(0, value.IndexOf("\t")));
				if (PlayerId == -1)
				{
					StaticMode.Player_Mod.HatedPlayer[0] = null;
					StaticMode.Player_Mod.HatedPlayerAddress[0] = 0;
				}
				else
				{
					StaticMode.Player_Mod.HatedPlayer[0] = StaticMode.PlayerList[PlayerId];
					StaticMode.Player_Mod.HatedPlayerAddress[0] = StaticMode.PlayerId_Address[PlayerId];
				}
			}
		}
		[Category("03 背景")]
		[DisplayName("11 憎恶武将")]
		[TypeConverter(typeof(PlayerTable))]
		public string HatedPlayer1
		{
			get { return StaticMode.Player_Mod.HatedPlayer[1] == null ? "-1\t" : StaticMode.Player_Mod.HatedPlayer[1].IdName; }
			set
			{
				int PlayerId = Convert.ToInt32(value.Substring(0, value.IndexOf("\t")));
				if (PlayerId == -1)
				{
					StaticMode.Player_Mod.HatedPlayer[1] = null;
					StaticMode.Player_Mod.HatedPlayerAddress[1] = 0;
				}
				else
				{
					StaticMode.Player_Mod.HatedPlayer[1] = StaticMode.PlayerList[PlayerId];
					StaticMode.Player_Mod.HatedPlayerAddress[1] = StaticMode.PlayerId_Address[PlayerId];
				}
			}
		}
		[Category("03 背景")]
		[DisplayName("12 生父")]
		[TypeConverter(typeof(PlayerTable))]
		public string Farther
		{
			// The father, foster father and mate links below all use the player picker and the
			// same clear-on-minus-one rule as the loved and hated slots.
			get { return StaticMode.Player_Mod.Farther == null ? "-1\t" : StaticMode.Player_Mod.Farther.IdName; }
			set
			{
				int PlayerId = Convert.ToInt32(value.Substring(0, value.IndexOf("\t")));
				if (PlayerId == -1)
				{
					StaticMode.Player_Mod.Farther = null;
					StaticMode.Player_Mod.FartherAddress = 0;
				}
				else
				{
					StaticMode.Player_Mod.Farther = StaticMode.PlayerList[PlayerId];
					StaticMode.Player_Mod.FartherAddress = StaticMode.PlayerId_Address[PlayerId];
				}
			}
		}
		[Category("03 背景")]
		[DisplayName("13 养父")]
		[TypeConverter(typeof(PlayerTable))]
		public string FosterFarther
		{
			get { return StaticMode.Player_Mod.FosterFarther == null ? "-1\t" : StaticMode.Player_Mod.FosterFarther.IdName; }
			set
			{
				int PlayerId = Convert.ToInt32(value.Substring(0, value.IndexOf("\t")));
				if (PlayerId == -1)
				{
					StaticMode.Player_Mod.FosterFarther = null;
					StaticMode.Player_Mod.FosterFartherAddress = 0;
				}
				else
				{
					StaticMode.Player_Mod.FosterFarther = StaticMode.PlayerList[PlayerId];
					StaticMode.Player_Mod.FosterFartherAddress = StaticMode.PlayerId_Address[PlayerId];
				}
			}
		}
		[Category("03 背景")]
		[DisplayName("14 配偶")]
		[TypeConverter(typeof(PlayerTable))]
		public string Mate
		{
			get { return StaticMode.Player_Mod.Mate == null ? "-1\t" : StaticMode.Player_Mod.Mate.IdName; }
			set
			{
				int PlayerId = Convert.ToInt32(value.Substring(0, value.IndexOf("\t")));
				if (PlayerId == -1)
				{
					StaticMode.Player_Mod.Mate = null;
					StaticMode.Player_Mod.MateAddress = 0;
				}
				else
				{
					StaticMode.Player_Mod.Mate = StaticMode.PlayerList[PlayerId];
					StaticMode.Player_Mod.MateAddress = StaticMode.PlayerId_Address[PlayerId];
				}
			}
		}
	}
	#endregion
	#region PGD_Nation
	/// <summary>
	/// Because standard values are both supported and exclusive, the grid shows a drop-down and
	/// accepts only the strings built in GetStandardValues.
	/// </summary>
	internal class NationTable : StringConverter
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
		public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			// The array is rebuilt on every call, so it reflects NationList as it is when the
			// drop-down opens.
			str = new string[Amount.NATION + 1];
			// Slots 0 to 65 take NationList entries 0 to 65, and the last slot holds "-1\t" so
			// "none" can always be picked; NationList must therefore have at least 66 entries.
			for (int i = 0; i < str.Length - 1; i++) str[i] = StaticMode.NationList[i].IdName;
			str[str.Length - 1] = "-1\t";
			return new TypeConverter.StandardValuesCollection(str);
		}
	}
	/// <summary>
	/// Same write-through scheme as PgdPlayer, aimed at StaticMode.Nation_Mod.
	/// </summary>
	internal class PgdNation
	{
		//*****势力名称*****
		[Category("00 势力")]
		[DisplayName("01 势力")]
		[Description("6汉字以内")]
		public string NameString
		{
			get { return StaticMode.Nation_Mod.Name; }
			set
			{
				// The faction name is converted to traditional characters before being encoded; no
				// combined name is kept, unlike the character's FullName.
				StaticMode.Nation_Mod.Name = Microsoft.VisualBasic.Strings.StrConv(value, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 0);
				byte[] unicode = Encoding.Unicode.GetBytes(StaticMode.Nation_Mod.Name);
				StaticMode.Nation_Mod.NameBytes = Encoding.Convert(Encoding.Unicode, Encoding.GetEncoding(932), unicode);
			}
		}
		[Category("00 势力")]
		[DisplayName("02 读音")]
		[Description("26bits")]
		public string NamePronounciationString
		{
			get { return StaticMode.Nation_Mod.Pronounciation; }
			set
			{
				// Unlike the character pronunciations, the faction pronunciation also goes through
				// the traditional conversion before encoding.
				StaticMode.Nation_Mod.Pronounciation = Microsoft.VisualBasic.Strings.StrConv(value, Microsoft.VisualBasic.VbStrConv.TraditionalChinese, 0);
				byte[] unicode = Encoding.Unicode.GetBytes(StaticMode.Nation_Mod.Pronounciation);
				StaticMode.Nation_Mod.PronounciationBytes = Encoding.Convert(Encoding.Unicode, Encoding.GetEncoding(932), unicode);
			}
		}
		[Category("00 势力")]
		[DisplayName("03 家徽")]
		public int Heraldry
		{
			get { return StaticMode.Nation_Mod.Heraldry; }
			set { StaticMode.Nation_Mod.Heraldry = value; }
		}
		[Category("00 势力")]
		[DisplayName("04 旗帜")]
		public int Flag
		{
			get { return StaticMode.Nation_Mod.Flag; }
			set { StaticMode.Nation_Mod.Flag = value; }
		}
		[Category("00 势力")]
		[DisplayName("05 名声0")]
		public int Mana0
		{
			// Mana is indexed 0 to 2, one grid row per slot.
			get { return StaticMode.Nation_Mod.Mana[0]; }
			set { StaticMode.Nation_Mod.Mana[0] = value; }
		}
		[Category("00 势力")]
		[DisplayName("06 名声1")]
		public int Mana1
		{
			get { return StaticMode.Nation_Mod.Mana[1]; }
			set { StaticMode.Nation_Mod.Mana[1] = value; }
		}
		[Category("00 势力")]
		[DisplayName("07 名声2")]
		public int Mana2
		{
			get { return StaticMode.Nation_Mod.Mana[2]; }
			set { StaticMode.Nation_Mod.Mana[2] = value; }
		}
		[Category("00 势力")]
		[DisplayName("08 贡献")]
		public int Contribution
		{
			get { return StaticMode.Nation_Mod.Contribution; }
			set { StaticMode.Nation_Mod.Contribution = value; }
		}
		[Category("00 势力")]
		[DisplayName("09 大名")]
		[TypeConverter(typeof(PlayerTable))]
		public string Host
		{
			// The ruler link uses the player picker: -1 clears Host and sets HostAddress to 0, and
			// any other id is looked up in PlayerList and PlayerId_Address.
			get { return StaticMode.Nation_Mod.Host == null ? "-1\t" : StaticMode.Nation_Mod.Host.IdName; }
			set
			{
				int PlayerId = Convert.ToInt32(value.Substring(0, value.IndexOf("\t")));
				if (PlayerId == -1)
				{
					StaticMode.Nation_Mod.Host = null;
					StaticMode.Nation_Mod.HostAddress = 0;
				}
				else
				{
					StaticMode.Nation_Mod.Host = StaticMode.PlayerList[PlayerId];
					StaticMode.Nation_Mod.HostAddress = StaticMode.PlayerId_Address[PlayerId];
				}
			}
		}
		[Category("00 势力")]
		[DisplayName("10 主据点")]
		[TypeConverter(typeof(BeachHeadTable))]
		public string MainBeachHead
		{
			get { return StaticMode.Nation_Mod.MainBeachHead == null ? "-1\t" : StaticMode.Nation_Mod.MainBeachHead.IdName; }
			set
			{
				// For example "3\tname" selects BeachHeadList[3] and BeachHeadId_Address[3] as the
				// main base; -1 clears both.
				int BeachHeadId = Convert.ToInt32(value.Substring(0, value.IndexOf("\t")));
				if (BeachHeadId == -1)
				{
					StaticMode.Nation_Mod.MainBeachHead = null;
					StaticMode.Nation_Mod.MainBeachHeadAddress = 0;
				}
				else
				{
					StaticMode.Nation_Mod.MainBeachHead = StaticMode.BeachHeadList[BeachHeadId];
					StaticMode.Nation_Mod.MainBeachHeadAddress = StaticMode.BeachHeadId_Address[BeachHeadId];
				}
			}
		}
	}
	#endregion
}
