/*
 * Locates the start of each game table in the target process by following a pointer out of a table
 * already found, then scanning for a fixed 4-byte value that marks the table's first record. Each
 * result goes into a static Address field, so the searches must run in this order: Player first,
 * then ArmyGroup, BeachHead and Skill, which read Player records; then Nation, which reads
 * ArmyGroup; Technique, which reads Nation; Building, which reads BeachHead; and ArmsOfServices,
 * which reads Skill. Every public search returns at once when BasicSetting.IsOldHandle is set.
 */
namespace Nobu13.BLL
{
    using Nobu13.Mode;
    using static Nobu13.Mode.StaticMode;
    using System;
    using System.Windows.Forms;

    internal class AddressManager
    {
        /// <summary>
        /// Only the version string pk1.00 is handled, compared case-insensitively. Any other
        /// version leaves Address.Player as it was.
        /// </summary>
        public static void GetPlayerAddress()
        {
            if (BasicSetting.IsOldHandle) return;

            int Check = 0;

            switch (MySetting.VersionString.ToLower())
            {
                case "pk1.00":
                    Memory.Read(0x1075208, ref Address.Player, 4);
                    // Rounds the pointer down to a 0x10000 boundary, steps back 19 blocks and adds
                    // 36. For example, a pointer of 0x12345678 gives 0x12210024, and the loop then
                    // probes 0x12210024, 0x12220024 and so on up to 0x12340024, one probe per
                    // block.
                    Address.Player = ((Address.Player / 0x10000) - 19) * 0x10000 + 36;

                    for (int i = 0; i <= 19; i++)
                    {
                        Memory.Read(Address.Player + i * 0x10000, ref Check, 4);
                        if (Check == 0xE8CE9C)
                        {
                            // The first block holding the marker wins. If none matches,
                            // Address.Player stays at the base computed above.
                            Address.Player = Address.Player + i * 0x10000;
                            return;
                        }
                    }

                    break;
            }
        }

        public static void GetNationAddress()
        {
            if (BasicSetting.IsOldHandle) return;

            int Check = 0;

            int RefValue = 0;

            // Walks up to 100 army-group records, 152 bytes apart, looking for a nonzero pointer
            // at offset 8. The first one found, minus 0x6720, is a starting guess that is scanned
            // forward in 400-byte steps for up to 67 records.
            for (int i = 0; i < Amount.ARMYGROUP; i++)
            {
                Memory.Read((Address.ArmyGroup + (i * 152) + 8), ref RefValue, 4);

                // If a guess finds no marker, the outer loop moves on to the next record and forms
                // a new guess, so one unusable pointer does not end the search.
                if (RefValue != 0)
                {
                    Address.Nation = RefValue - 0x6720;

                    for (int j = 0; j <= Amount.NATION; j++)
                    {
                        Memory.Read(Address.Nation + 400 * j, ref Check, 4);
                        if (Check == 0xE8D53C)
                        {
                            Address.Nation = Address.Nation + 400 * j;
                            return;
                        }
                    }
                }
            }
        }

        //Player偏移 324
        public static void GetArmyGroupAddress()
        {
            if (BasicSetting.IsOldHandle) return;

            int Check = 0;

            int RefValue = 0;

            // Player records are 504 bytes apart and the pointer sits at offset 324, so record 2
            // is read at Address.Player + 1332.
            for (int i = 0; i < Amount.PLAYER; i++)
            {
                Memory.Read(Address.Player + (i * 504) + 324, ref RefValue, 4);

                if (RefValue != 0)
                {
                    Address.ArmyGroup = RefValue - 0x3B60;

                    for (int j = 0; j <= Amount.ARMYGROUP; j++)
                    {
                        Memory.Read(Address.ArmyGroup + (j * 152), ref Check, 4);
                        if (Check == 0xE8EDE0)
                        {
                            Address.ArmyGroup = Address.ArmyGroup + (j * 152);
                            return;
                        }
                    }
                }
            }
        }

        //Player偏移 376
        public static void GetBeachHeadAddress()
        {
            if (BasicSetting.IsOldHandle) return;

            int Check = 0;

            int RefValue = 0;

            for (int i = 0; i < Amount.PLAYER; i++)
            {
                Memory.Read(Address.Player + (i * 504) + 376, ref RefValue, 4);

                if (RefValue != 0)
                {
                    Address.BeachHead = RefValue - 0x16B00;

                    for (int j = 0; j <= Amount.BEACHHEAD; j++)
                    {
                        Memory.Read(Address.BeachHead + (j * 352), ref Check, 4);
                        if (Check == 0xE8D1D8)
                        {
                            Address.BeachHead = Address.BeachHead + (j * 352);
                            // Base names are found only through the base table, so this runs only
                            // after Address.BeachHead has been set by a successful match.
                            GetBeachHeadNameAddress();
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the pointer at offset 260 of each base record, steps back 0x3180 bytes and scans
        /// 48-byte name records for their marker. It has no IsOldHandle check and is called only
        /// from GetBeachHeadAddress.
        /// </summary>
        private static void GetBeachHeadNameAddress()
        {
            int Check = 0;

            int RefValue = 0;

            for (int i = 0; i < Amount.BEACHHEAD; i++)
            {
                Memory.Read(Address.BeachHead + (i * 352) + 260, ref RefValue, 4);
                if (RefValue != 0)
                {
                    Address.BeachHeadName = RefValue - 0x3180;

                    for (int j = 0; j <= Amount.BEACHHEADNAME; j++)
                    {
                        Memory.Read(Address.BeachHeadName + (48 * j), ref Check, 4);
                        if (Check == 0xE8D094)
                        {
                            Address.BeachHeadName = Address.BeachHeadName + (j * 48);
                            return;
                        }
                    }
                }
            }
        }

        //BH偏移 272
        public static void GetBuildingAddress()
        {
            if (BasicSetting.IsOldHandle) return;

            int Check = 0;

            for (int i = 0; i < 59; i++)
            {
                // Two reads: first the pointer at offset 272 of a base record, then the value 4
                // bytes past that pointer. That second value is the one tested for zero and offset
                // back by 0x2270. Only the first 59 base records are tried.
                Memory.Read(Address.BeachHead + (i * 352) + 272, ref Check, 4);
                Memory.Read(Check + 4, ref Check, 4);

                if (Check != 0)
                {
                    Address.Building = Check - 0x2270;

                    for (int j = 0; j < Amount.BUILDING; j++)
                    {
                        Memory.Read(Address.Building + (152 * j), ref Check, 4);
                        if (Check == 0xE8D79C)
                        {
                            Address.Building = Address.Building + (j * 152);
                            return;
                        }
                    }
                }
            }
        }

        //Player偏移 280
        public static void GetSkillAddress()
        {
            if (BasicSetting.IsOldHandle) return;

            int Check = 0;

            int RefValue = 0;

            for (int i = 0; i < Amount.PLAYER; i++)
            {
                // Three reads deep: the pointer at offset 280 of a player record is followed once,
                // and the value 8 bytes past its target is the candidate. That candidate is offset
                // back by 0x27F0 before 144-byte skill records are scanned.
                Memory.Read(Address.Player + (i * 504) + 280, ref RefValue, 4);
                Memory.Read(RefValue, ref Check, 4);
                Memory.Read(Check + 8, ref RefValue, 4);

                if (RefValue != 0)
                {
                    Address.Skill = RefValue - 0x27F0;

                    for (int j = 0; j < Amount.SKILL; j++)
                    {
                        Memory.Read(Address.Skill + j * 144, ref Check, 4);
                        if (Check == 0xE90148)
                        {
                            Address.Skill = Address.Skill + j * 144;
                            return;
                        }
                    }
                }
            }
        }

        //Nation偏移 44
        public static void GetTechniqueAddress()
        {
            if (BasicSetting.IsOldHandle) return;

            int Check = 0;

            int RefValue = 0;

            for (int i = 0; i < Amount.NATION; i++)
            {
                // The same three-level chain, here from nation records 400 bytes apart with the
                // pointer at offset 44. The final value, minus 0x4AD0, is scanned in 228-byte
                // technique records.
                Memory.Read(Address.Nation + (i * 400) + 44, ref RefValue, 4);
                Memory.Read(RefValue, ref RefValue, 4);
                Memory.Read(RefValue + 8, ref Check, 4);

                if (Check != 0)
                {
                    Address.Technique = Check - 0x4AD0;

                    for (int j = 0; j < Amount.TECHNIQUE; j++)
                    {
                        Memory.Read(Address.Technique + (j * 228), ref Check, 4);
                        if (Check == 0xE8F968)
                        {
                            Address.Technique = Address.Technique + j * 228;
                            return;
                        }
                    }
                }
            }

        }

        //技能偏移 84
        public static void GetArmsOfServicesAddress()
        {
            if (BasicSetting.IsOldHandle) return;

            int Check = 0;

            for (int i = 0; i < Amount.SKILL; i++)
            {
                // There is no nonzero test here: every skill record's pointer at offset 84 is
                // followed, and its target minus 0xF78 is scanned in 132-byte steps for up to 31
                // records.
                Memory.Read(Address.Skill + i * 144 + 84, ref Check, 4);
                Memory.Read(Check, ref Check, 4);
                Address.ArmsOfServices = Check - 0xF78;
                for (int j = 0; j < Amount.ARMSOFSERVICES; j++)
                {
                    Memory.Read(Address.ArmsOfServices + j * 132, ref Check, 4);
                    if (Check == 0xE8EE7C)
                    {
                        Address.ArmsOfServices = Address.ArmsOfServices + j * 132;
                        return;
                    }
                }
            }
        }
    }
}
