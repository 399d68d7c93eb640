/*
 * Runs a query on the connection the system declares for strIP. With bNoLog false it hands over to
 * the two-argument Execute. Otherwise it fills a DataSet directly and, on failure, only sets
 * _errorCode and returns an empty DataView.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace Common
{
    public abstract partial class MySqlHelper
    {
        // Execute语句，返回一个DataView(使用系统声明数据库)；bNoLog: a failure is not written to the log
        // (as SqliteHelper.Execute's bNoLog)
        public static DataView Execute(string strIP, string cmdText, bool bNoLog)
        {
            if (!bNoLog)
            {
                return Execute(strIP, cmdText);
            }
            try
            {
                _errorCode = string.Empty;
                using (MySqlConnection conn = new MySqlConnection(Conn(strIP)))
                {
                    MySqlCommand cmd = new MySqlCommand(cmdText, conn);
                    cmd.CommandTimeout = _CommandTimeout;
                    DataSet ds = new DataSet();
                    // The adapter opens the closed connection itself for the fill and closes it
                    // afterwards.
                    new MySqlDataAdapter(cmd).Fill(ds);
                    return ds.Tables.Count > 0 ? ds.Tables[0].DefaultView : new DataView();
                }
            }
            catch (Exception ex)
            {
                _errorCode = ex.Message;
                return new DataView();
            }
        }
    }
}
