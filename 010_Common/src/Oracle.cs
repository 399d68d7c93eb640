/*
 * Checks for and drops Oracle tables and checks for database users. Each method builds SQL text
 * with every single quote doubled by QuoteLiteral and sends it through OracleHelper with the
 * connection details the caller passes. A non-empty owner switches the lookup from user_tables,
 * the connected user's own tables, to all_tables filtered by OWNER. Failed queries are logged and
 * reported as false, so false covers both absence and error.
 */
using System;
using System.Linq;

namespace Common
{
    public class Oracle
    {
        public static int DropTable(string strIP, string strPort, string userName, string pwd, string serviceName, string tablename, string owner)
        {
            // The count and the drop run as one anonymous PL/SQL block, so the drop only runs when
            // a matching table was counted. The dropped names are wrapped in double quotes, which
            // Oracle matches exactly, so owner and tablename must be given in the case stored in
            // the dictionary. For example, owner S and table T give drop table "S"."T".
            string strSql = "declare num NUMBER; BEGIN SELECT count(1) into num from " + (string.IsNullOrEmpty(owner) ? "user_tables WHERE " : "all_tables WHERE OWNER = '" + QuoteLiteral(owner) + "' AND ") + "table_name = '" + QuoteLiteral(tablename) + "'; if num > 0 then execute immediate 'drop table " + (string.IsNullOrEmpty(owner) ? "" : "\"" + QuoteLiteral(owner) + "\".") + "\"" + QuoteLiteral(tablename) + "\"'; end if; END; ";
            return Common.OracleHelper.ExecuteNonQuery(strIP, userName, pwd, strPort, serviceName, strSql);
        }

        public static bool TableExist(string strIP, string strPort, string userName, string pwd, string serviceName, string tablename, string owner)
        {
            try
            {
                string strSql = "SELECT count(*) from " + (string.IsNullOrEmpty(owner) ? "user_tables WHERE " : "all_tables WHERE OWNER = '" + QuoteLiteral(owner) + "' AND ") + "table_name = '" + QuoteLiteral(tablename) + "'";
                var dt = Common.OracleHelper.Execute(strIP, userName, pwd, strPort, serviceName, strSql);
                if (dt == null || dt.Count == 0)
                {
                    return false;
                }
                else
                {
                    // The count comes back in a column named COUNT(*), and any non-zero value in
                    // the first row means a match.
                    return Sql.ParseUInt32(dt, 0, "COUNT(*)") != 0;
                }
            }
            catch (Exception ec)
            {
                LogFile.LogErr(ec.ToString());
                return false;
            }
        }

        public static bool OwnerExist(string strIP, string strPort, string userName, string pwd, string serviceName, string owner)
        {
            try
            {
                string strSql = "select * from all_users WHERE USERNAME='" + QuoteLiteral(owner) + "'";
                var dt = Common.OracleHelper.Execute(strIP, userName, pwd, strPort, serviceName, strSql);
                if (dt == null || dt.Count == 0)
                {
                    return false;
                }
                else
                {
                    // Execute returns an empty view on failure, so a failed lookup also lands here
                    // as false.
                    return dt.Count > 0 ? true : false;
                }
            }
            catch (Exception ec)
            {
                LogFile.LogErr(ec.ToString());
                return false;
            }
        }

        private static string QuoteLiteral(string value)
        {
            // Doubling each quote keeps the value inside a SQL string literal, so it's becomes
            // it''s. Null passes through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
