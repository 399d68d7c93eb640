/*
 * Runs a query against a server named per call by host, database, user, password, port and
 * character set, rather than against the connection the system declares. GetDataSetPort fills a
 * DataSet and, after logging a failure, returns null. Execute turns that null, or a result with no
 * table, into an empty DataView. Both clear the shared _errorCode first and leave the exception
 * message in it on failure.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;

namespace Common
{
    public abstract partial class MySqlHelper
    {
        // Execute语句，返回一个DataView(使用传入的参数声明数据库和字符集)
        public static DataView Execute(string strIP, string strDbName, string strUserName, string strPwd, string strPort, string cmdText, string strCharSet)
        {
            try
            {
                _errorCode = string.Empty;
                // The cast passes a null parameter array rather than an array holding one null, so
                // the command runs without parameters.
                DataSet ds = GetDataSetPort(strIP, strDbName, strUserName, strPwd, strPort, cmdText, strCharSet, (MySqlParameter[])null);
                if (ds == null || ds.Tables.Count == 0)
                {
                    return new DataView();
                }
                return ds.Tables[0].DefaultView;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, ex.ToString()));
                _errorCode = ex.Message;
                return new DataView();
            }
        }

        // Execute语句，返回一个DataSet(使用传入的参数声明数据库连接信息和字符集)
        public static DataSet GetDataSetPort(string strIP, string strDbName, string strUserName, string strPwd, string strPort, string cmdText, string strCharSet, params MySqlParameter[] commandParameters)
        {
            // The whole call runs inside a FuncTime scope made with the command text, disposed
            // when the method returns or throws.
            using (new FuncTime(cmdText))
            {
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandTimeout = _CommandTimeout;
                _errorCode = string.Empty;
                using (MySqlConnection conn = new MySqlConnection(Conn(strIP, strDbName, strUserName, strPwd, strPort, strCharSet)))
                {
                    try
                    {
                        PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                        MySqlDataAdapter adapter = new MySqlDataAdapter();
                        adapter.SelectCommand = cmd;
                        DataSet ds = new DataSet();
                        adapter.Fill(ds);
                        // Detaches the passed parameters from this command once the data has been
                        // read.
                        cmd.Parameters.Clear();
                        conn.Close();
                        return ds;
                    }
                    catch (Exception ex)
                    {
                        _errorCode = ex.Message;
                        LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, ex.ToString()));
                        return null;
                    }
                }
            }
        }
    }
}
