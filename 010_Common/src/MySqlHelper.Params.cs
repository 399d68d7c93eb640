using System;
using MySql.Data.MySqlClient;

namespace Common
{
    public abstract partial class MySqlHelper
    {
        /// <summary>
        /// Runs a statement with parameters on the user database of the server (as
        /// ExecuteNonQuery(strIP, cmdText) does without them); -1 on failure, else the rows it
        /// changed.
        /// </summary>
        public static int ExecuteNonQuery(string strIP, string cmdText, params MySqlParameter[] commandParameters)
        {
            using (new FuncTime(cmdText))
            {
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandTimeout = _CommandTimeout;
                _errorCode = string.Empty;
                using (MySqlConnection conn = new MySqlConnection(Conn(strIP)))
                {
                    try
                    {
                        PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                        int val = cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                        return val;
                    }
                    catch (Exception ex)
                    {
                        _errorCode = ex.Message;
                        LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, ex.ToString()));
                        return -1;
                    }
                }
            }
        }
    }
}
