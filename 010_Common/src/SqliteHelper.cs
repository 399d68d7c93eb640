/*
 * Runs SQLite statements and queries against one database file whose path is held in a static
 * field. Conn checks the path, creates an empty database file when none exists, and builds the
 * connection string. Each public call then opens its own connection through PrepareCommand.
 * Exceptions are caught, their message is stored in ErrorCode, and failure shows as -1, null, an
 * empty DataView or false. The timeout and ErrorCode are static, so they are shared by every
 * caller.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace Common
{
    public class SqliteHelper
    {
        /// <summary>
        /// The database file path used by every call. It must be set before the first operation.
        /// </summary>
        private static string _path = string.Empty;
        /// <summary>
        /// Holds the message of the last caught exception. Operations clear it on entry.
        /// </summary>
        private static string _errorCode = string.Empty;

        public static string Path
        {
            get { return _path; }
            set { _path = value; }
        }

        public static string ErrorCode
        {
            get { return _errorCode; }
        }

        /// <summary>
        /// 执行数据库操作的超时时长（默认是10分钟）
        /// </summary>
        private static int _CommandTimeout = 600;
        /// <summary>
        /// 执行数据库操作的超时时长（默认是10分钟）
        /// </summary>
        public int CommandTimeout { get { return _CommandTimeout; } set { _CommandTimeout = value; } }

        /// <summary>
        /// Returns an empty string after logging when no path is set. Otherwise it creates the file
        /// if it is missing and returns, for example, Data Source=data.db;Initial Catalog=sqlite;
        /// for the path data.db.
        /// </summary>
        private static string Conn()
        {
            if (string.IsNullOrWhiteSpace(_path))
            {
                LogFile.LogErr("sqlite数据库路径为空!");
                return string.Empty;
            }

            if (!System.IO.File.Exists(_path))
            {
                // Creating the file here means that even a query against a missing path leaves an
                // empty database file behind.
                SQLiteConnection.CreateFile(_path);
            }

            string strTemp = "Data Source=" + _path + ";Initial Catalog=sqlite;";
            return strTemp;
        }

        /// <summary>
        /// 执行数据库，增、删或修改命令
        /// </summary>
        public static int ExecuteNonQuery(string cmdText)
        {
            using (new FuncTime(cmdText, 10000))
            {
                // This overload accepts no parameters, so the null array makes PrepareCommand add
                // none.
                SQLiteParameter[] commandParameters = null;
                var cmd = new SQLiteCommand();
                cmd.CommandTimeout = _CommandTimeout;
                _errorCode = string.Empty;
                using (var conn = new SQLiteConnection(Conn()))
                {
                    try
                    {
                        PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                        var val = cmd.ExecuteNonQuery();
                        cmd.Parameters.Clear();
                        return val;
                    }
                    catch (Exception ee)
                    {
                        _errorCode = ee.Message;
                        // Statements shorter than 1024 characters are logged whole. Longer ones
                        // are cut to their first 1024 characters followed by "...", so a
                        // 5000-character statement logs only its first 1024.
                        if (cmdText.Length < 1024)
                        {
                            LogFile.LogErr(string.Format("路径:{0},执行SQLite语句{1}失败：{2}", _path, cmdText, ee.ToString()));
                        }
                        else
                        {
                            LogFile.LogErr(string.Format("路径:{0},执行SQLite语句{1}...失败：{2}", _path, cmdText.Substring(0, 1024), ee.ToString()));
                        }
                        // SQLite failures return -1, unlike the -2 used by OracleHelper.
                        return -1;
                    }
                }
            }
        }

        /// <summary>
        /// 执行查询；返回DataReader
        /// </summary>
        private static SQLiteDataReader ExecuteReader(string cmdText, params SQLiteParameter[] commandParameters)
        {
            var cmd = new SQLiteCommand();
            cmd.CommandTimeout = _CommandTimeout;
            _errorCode = string.Empty;
            // The reader closes the connection when it is closed (CommandBehavior.CloseConnection).
            var conn = new SQLiteConnection(Conn());
            {
                try
                {
                    PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                    var rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    cmd.Parameters.Clear();
                    return rdr;
                }
                catch (Exception ee)
                {
                    // There is no using block around this connection, so on failure it must be
                    // closed here.
                    conn.Close();
                    _errorCode = ee.Message;
                    LogFile.LogErr(string.Format("路径:{0},执行SQLite语句{1}失败：{2}", _path, cmdText, ee.ToString()));
                    return null;
                }
            }
        }

        /// <summary>
        /// 执行查询；返回DataView （推荐用此方法）
        /// </summary>
        public static DataView Execute(string cmdText, bool bNoLog = false)
        {
            try
            {
                _errorCode = string.Empty;
                DataSet ds = GetDataSet(cmdText, bNoLog);
                // Also treats a result with no tables as empty, so statements that return no rows
                // give an empty view instead of throwing.
                if (ds == null || ds.Tables.Count <= 0)
                {
                    return new DataView();
                }
                DataView dv = ds.Tables[0].DefaultView;
                return dv;
            }
            catch (Exception ee)
            {
                // This catch does not log, whatever bNoLog is.
                _errorCode = ee.Message;
                return new DataView();
            }
        }

        /// <summary>
        /// Returns null on failure. The bNoLog flag suppresses only the log entry, and ErrorCode is
        /// still set.
        /// </summary>
        public static DataSet GetDataSet(string cmdText, bool bNoLog, params SQLiteParameter[] commandParameters)
        {
            using (new FuncTime(cmdText, 10000))
            {
                var cmd = new SQLiteCommand();
                cmd.CommandTimeout = _CommandTimeout;
                _errorCode = string.Empty;
                using (var conn = new SQLiteConnection(Conn()))
                {
                    try
                    {
                        PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                        var da = new SQLiteDataAdapter();
                        da.SelectCommand = cmd;
                        var ds = new DataSet();
                        // Fills one DataTable per result set, using the connection PrepareCommand
                        // has just opened.
                        da.Fill(ds);
                        cmd.Parameters.Clear();
                        conn.Close();
                        return ds;
                    }
                    catch (Exception ee)
                    {
                        _errorCode = ee.Message;
                        if (!bNoLog)
                        {
                            LogFile.LogErr(string.Format("路径:{0},执行SQLite语句{1}失败：{2}", _path, cmdText, ee.ToString()));
                        }
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// 执行一条返回第一条记录第一列的SQLite命令
        /// </summary>
        private static object ExecuteScalar(SQLiteConnection connection, string cmdText, params SQLiteParameter[] commandParameters)
        {
            //创建SQLiteCommand命令，并进行预处理
            var cmd = new SQLiteCommand { CommandTimeout = _CommandTimeout };
            // The caller owns the connection. This method opens it if needed but never closes it,
            // and exceptions are not caught here.
            PrepareCommand(cmd, connection, null, cmdText, commandParameters);
            //执行命令                       
            var val = cmd.ExecuteScalar();
            // Returns the first column of the first row, which is null when the query produces no
            // rows.
            cmd.Parameters.Clear();
            return val;
        }

        /// <summary>
        /// 为执行命令准备参数
        /// </summary>
        private static void PrepareCommand(SQLiteCommand cmd, SQLiteConnection conn, SQLiteTransaction trans, string cmdText, SQLiteParameter[] cmdParms)
        {
            if (conn.State != ConnectionState.Open)
            {
                try
{
                    conn.Open();
}
                catch (Exception)
{
                    conn.Open();
}
            }
            cmd.Connection = conn;
            cmd.CommandText = cmdText;

            if (trans != null)
            {
                cmd.Transaction = trans;
            }
            cmd.CommandType = CommandType.Text;
            if (cmdParms != null)
            {
                foreach (SQLiteParameter parm in cmdParms)
                {
                    cmd.Parameters.Add(parm);
                }
            }
        }

        /// <summary>
        /// Returns true when sqlite_master holds at least one table entry whose name equals
        /// strTableName, and false when there is none or when any step fails.
        /// </summary>
        public static bool DataBaseExists(string strTableName)
        {
            try
            {
                // The name is bound through the @name parameter rather than joined into the SQL
                // text.
                string strSql = "SELECT * FROM sqlite_master where type='table' and name=@name ";
                using (new FuncTime("DataBaseExists", 10000))
                {
                    var cmd = new SQLiteCommand();
                    cmd.CommandTimeout = _CommandTimeout;
                    _errorCode = string.Empty;
                    using (var conn = new SQLiteConnection(Conn()))
                    {
                        try
                        {
                            PrepareCommand(cmd, conn, null, strSql, new[] { new SQLiteParameter("@name") { Value = strTableName } });
                            var da = new SQLiteDataAdapter();
                            da.SelectCommand = cmd;
                            var ds = new DataSet();
                            da.Fill(ds);
                            cmd.Parameters.Clear();
                            conn.Close();
                            // Only the row count matters. The row contents are not read.
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                return true;
                            }

                            return false;
                        }
                        catch (Exception ee)
                        {
                            _errorCode = ee.Message;
                            LogFile.LogErr(string.Format("路径:{0},执行SQLite语句{1}失败：{2}", _path, strSql, ee.ToString()));
                            return false;
                        }
                    }
                }
            }
            catch (Exception ec)
{
                // Handles exceptions raised outside the inner try, such as those from building the
                // connection, which are not covered by the inner catch.
                LogFile.LogErr(ec.ToString());
                return false;
}
        }
    }
}
