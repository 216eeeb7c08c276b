/*
 * Reads what the start needs from the database at BasicSetting.DbPath into StaticMode: the id of
 * the current language, and the user's settings from the single row of table MySetting.
 */
using System;
using NHL_7.CSharp;
using Nobu13.Mode;

namespace Nobu13.DAL
{
    class Factory
    {
        public void ReadLanguageId()
        {
            StaticMode.LanguageId = new LanguageIdService().QueryLanguageId();
        }

        public void ReadMySetting()
        {
            DBHelper db = new DBHelper();
            try
            {
                db.OpenDB();
                SMySetting setting = new SMySetting();
                setting.BackupType = Convert.ToInt32(db.ExecuteQuerySqlScalar("select BackupType from MySetting", null));
                setting.ProcessName = Convert.ToString(db.ExecuteQuerySqlScalar("select ProcessName from MySetting", null));
                setting.VersionString = Convert.ToString(db.ExecuteQuerySqlScalar("select VersionString from MySetting", null));
                setting.IsAutoWidth = Convert.ToBoolean(db.ExecuteQuerySqlScalar("select IsAutoWidth from MySetting", null));
                StaticMode.MySetting = setting;
            }
            finally
            {
                db.CloseDB();
            }
        }
    }
}
