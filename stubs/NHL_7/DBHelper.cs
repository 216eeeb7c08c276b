/*
 * Stand-in for the helper library NHL_7's DBHelper: opens the database file at
 * BasicSetting.DbPath, an SQLite file here, through Mono.Data.Sqlite, and runs scalar queries on
 * it. Each parameter the caller gives is passed on under its name as an SqliteParameter.
 */
extern alias OleDbStandIn;
using Mono.Data.Sqlite;
using OleDbParameter = OleDbStandIn::System.Data.OleDb.OleDbParameter;

namespace NHL_7.CSharp
{
    public class DBHelper
    {
        private SqliteConnection conn;

        /// <summary>
        /// DbPath is built with backslashes; they are taken as path separators.
        /// </summary>
        public void OpenDB()
        {
            conn = new SqliteConnection("Data Source=" + BasicSetting.DbPath.Replace('\\', '/'));
            conn.Open();
        }

        public void CloseDB()
        {
            if (conn != null) conn.Close();
        }

        /// <summary>
        /// The first column of the first row, or null when there is no row. param may be null.
        /// </summary>
        public object ExecuteQuerySqlScalar(string sql, OleDbParameter[] param)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                if (param != null)
                    foreach (OleDbParameter p in param)
                        cmd.Parameters.Add(new SqliteParameter(p.ParameterName, p.Value));
                return cmd.ExecuteScalar();
            }
        }
    }
}
