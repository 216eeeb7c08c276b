/*
 * Stand-in for the helper library NHL_7's BasicSetting: the language of the user interface, the
 * program's res folder and the database file in it, shared as static members. The program's own
 * Nobu13.BasicSetting derives from it and reaches them under its name too.
 */
using System;
using System.Globalization;
using System.IO;

namespace NHL_7.CSharp
{
    public class BasicSetting
    {
        public static string Language;
        public static string ResPath;
        public static string DbPath;

        /// <summary>
        /// 简体中文 or 繁體中文 for a Simplified or Traditional Chinese UI culture, English otherwise.
        /// </summary>
        public static string GetLanguage()
        {
            string name = CultureInfo.CurrentUICulture.Name;
            if (!name.StartsWith("zh")) return "English";
            // zh-TW, zh-HK and zh-MO are written in traditional characters, like zh-Hant and zh-CHT.
            if (name.Contains("Hant") || name.Contains("CHT") || name.EndsWith("TW") ||
                name.EndsWith("HK") || name.EndsWith("MO"))
                return "繁體中文";
            return "简体中文";
        }

        /// <summary>
        /// The res folder that ships beside the program, or "" when there is none. folder names the
        /// game's folder; it does not change where res is looked for.
        /// </summary>
        public static string GetResPath(string folder)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "res");
            return Directory.Exists(path) ? path : "";
        }
    }
}
