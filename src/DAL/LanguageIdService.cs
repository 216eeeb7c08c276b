/*
 * Looks up the id stored for the current BasicSetting.Language in the LanguageId table, opening
 * the database only for this query and closing it in finally, even when the query throws.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using Nobu13.Mode;
using NHL_7.CSharp;

namespace Nobu13.DAL
{
    class LanguageIdService
    {
        private DBHelper db;
        public LanguageIdService()
        {
            db = new DBHelper();
        }

        public int QueryLanguageId()
        {
            OleDbParameter[] param = new OleDbParameter[1];
            param[0] = new OleDbParameter("@Name", BasicSetting.Language);
            try
            {
                db.OpenDB();

                // The language name is passed as the @Name parameter instead of being placed in
                // the SQL text.
                int id = Convert.ToInt32(db.ExecuteQuerySqlScalar(
                         "select * from LanguageId where Name=@Name", param));

                return id;
            }
            finally
            {
                db.CloseDB();
            }
        }

    }
}
