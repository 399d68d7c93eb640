/*
 * Static helpers for running SQL against SQL Server, all sharing static state. DoSelect, doInsert,
 * doDelete and doUpdate build their connection string from the stored server, database, user and
 * password, so InitName or the property setters must fill these first. DoSelect also runs whatever
 * SQL is in SqlState at call time. Failures in this group show a modal message box. The Execute
 * and ExecuteNonQuery overloads instead take credentials on each call, apply CommandTimeout, run
 * inside a FuncTime scope, and on failure log through LogFile and store the message for ErrorCode.
 * Each call opens and disposes its own connection.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// 此类型为数据库操作类
    /// </summary>
    public class SqlServerHelper
    {
        /// <summary>
        /// 声明SqlServer字符串
        /// </summary>
        public static string SqlState = string.Empty;

        /// <summary>
        /// 服务器名称
        /// </summary>
        private static string _serverID = "127.0.0.1";

        /// <summary>
        /// 服务器名称
        /// </summary>
        public static string ServerID
        {
            get
            {
                // Defaults to the loopback address until InitName or the setter replaces it.
                return _serverID;
            }
            set
            {
                _serverID = value;
            }
        }


        /// <summary>
        /// 连接数据库的用户
        /// </summary>
        private static string _userName = string.Empty;


        /// <summary>
        /// 连接数据库的用户
        /// </summary>
        public static string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                _userName = value;
            }
        }

        /// <summary>
        /// 连接数据库的密码
        /// </summary>
        private static string _pwd = string.Empty;

        /// <summary>
        /// 连接数据库的密码
        /// </summary>
        public static string Pwd
        {
            get
            {
                return _pwd;
            }
            set
            {
                _pwd = value;
            }
        }

        /// <summary>
        /// 连接数据库
        /// </summary>
        private static string _dbName = string.Empty;

        /// <summary>
        /// 连接数据库名称
        /// </summary>
        public static string DbName
        {
            get
            {
                return _dbName;
            }
            set
            {
                _dbName = value;
            }
        }

        /// <summary>
        /// 连接数据库端口
        /// </summary>
        private static string _port = "1433";

        /// <summary>
        /// 连接数据库端口
        /// </summary>
        public static string Port
        {
            get
            {
                return _port;
            }
            set
            {
                _port = value;
            }
        }

        /// <summary>
        /// 返回异常信息 
        /// </summary>
        private static string _errorCode = string.Empty;

        /// <summary>
        ///  返回异常信息 
        /// </summary>
        public static string ErrorCode
        {
            // Read-only from outside. Only the four overloads that take explicit credentials write
            // it, storing the last exception message. Nothing ever resets it on success, so it can
            // still hold an earlier failure.
            get
            {
                return _errorCode;
            }
        }

        /// <summary> 默认数据库命令超时时间 </summary>
        private static int _CommandTimeout = 3;

        /// <summary>
        /// 可以设置数据库命令超时时间  单位 秒s
        /// </summary>
        public static int CommandTimeout
        {
            // Value is in seconds, default 3. It is applied only by the Execute and
            // ExecuteNonQuery overloads; the commands built by DoSelect, doInsert, doDelete and
            // doUpdate keep the provider's default timeout.
            get { return _CommandTimeout; }
            set { _CommandTimeout = value; }
        }

        /// <summary>
        /// 数据库登陆信息（服务器IP、数据库名称、用户、密码）
        /// </summary>
        /// <param name="strIP">服务器IP</param>
        /// <param name="strDbName">数据库名称</param>
        /// <param name="strUserName">数据库用户</param>
        /// <param name="strPwd">数据库密码</param>
        public static void InitName(string strIP, string strDbName, string strUserName, string strPwd)
        {
            // The values are static and shared by every caller, so a later InitName from any
            // thread changes the target of all subsequent DoSelect, doInsert, doDelete and
            // doUpdate calls.
            _serverID = strIP;
            _dbName = strDbName;
            _userName = strUserName;
            _pwd = strPwd;
        }

        private static string Conn()
        {
            // The string is rebuilt from the static fields on every call, so setter changes take
            // effect on the next operation without other steps.
            return "Data Source = " + _serverID + "; " +
                   "Initial Catalog = " + _dbName + "; " +
                   "User ID = " + _userName + "; " +
                   "Password = " + _pwd;
        }

        private static string Conn(string strIP)
        {
            return "Data Source = " + strIP + "; " +
                   "Initial Catalog = " + _dbName + "; " +
                   "User ID = " + _userName + "; " +
                   "Password = " + _pwd;
        }

        private static string Conn(string strIP, string strDbName, string strUserName, string strPwd)
        {
            return "Data Source = " + strIP + "; " +
                   "Initial Catalog = " + strDbName + "; " +
                   "User ID = " + strUserName + "; " +
                   "Password = " + strPwd;
        }

        private static string Conn(string strIP, string strDbName, string strUserName, string strPwd, int nPort)
        {
            // The port is joined to the host with a comma, which is the SQL Server form for an
            // explicit port; for example strIP "dbhost" and nPort 1500 give "Data Source =
            // dbhost,1500; Initial Catalog = ...".
            return string.Format("Data Source = {0},{1}; " +
                                 "Initial Catalog = {2}; " +
                                 "User ID = {3}; " +
                                 "Password = {4}",
                                 strIP, nPort, strDbName, strUserName, strPwd);
        }


        /// <summary>
        /// 根据数据库状态语句执行数据库查询功能
        /// </summary>
        /// <returns>数据表</returns>
        public static DataTable DoSelect()
        {
            // Uses the stored connection settings, and SqlState must already hold the query text
            // before this call.
            string connectionString = Conn();

            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    conn.Open();
                    // The adapter runs SqlState as plain text with no parameters, so any values
                    // must already be embedded in the statement.
                    SqlDataAdapter sda = new SqlDataAdapter(SqlState, conn);
                    DataTable t = new DataTable();
                    sda.Fill(t);
                    conn.Close();
                    return t;
                }
            }
            catch (Exception e)
            {
                // Shows a modal box, so a failure blocks the calling UI thread until it is
                // dismissed.
                MessageBox.Show("查询数据库错误：" + e.Message);
                // On failure, returns an empty table with no columns rather than null, so callers
                // cannot tell an error from an empty result by the return value alone.
                return new DataTable();
            }
        }

        /// <summary>
        /// 根据sql语句执行数据库插入
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="newAnimal">插入的列表</param>
        /// <returns>执行是否成功</returns>
        public static bool doInsert(string sql, List<SqlParameter[]> newAnimal)
        {
            // Runs the same statement once per parameter array in the list, all on one open
            // connection and without a transaction. An empty list returns true without executing
            // anything, and a null list fails inside the try and returns false.
            using (SqlConnection conn = new SqlConnection(Conn()))
            {
                try
                {
                    conn.Open();

                    //遍历存储参数的列表
                    foreach (SqlParameter[] sp in newAnimal)
                    {
                        //定义sqlCommand
                        SqlCommand sqlComm = new SqlCommand(sql, conn);
                        //添加参数
                        if (sp != null)
                        {
                            foreach (SqlParameter p in sp)
                            {
                                // A null entry in the list simply runs the statement with no
                                // parameters.
                                sqlComm.Parameters.Add(p);
                            }
                        }

                        // ExecuteNonQuery returns -1 for statements that report no row count, and
                        // that also stops the loop. Earlier iterations stay committed, so a false
                        // result may follow partial inserts.
                        if ((sqlComm.ExecuteNonQuery()) < 0)
                        {
                            conn.Close();
                            return false;
                        }

                        // Clearing detaches the parameters from this command; a SqlParameter can
                        // belong to only one command's collection at a time, so this lets the same
                        // objects be added to another command later.
                        sqlComm.Parameters.Clear();
                        sqlComm.Dispose();
                    }
                    conn.Close();
                    return true;
                }
                catch (Exception e)
                {
                    // Any exception, including one partway through the list, ends the whole batch
                    // and returns false after the message box.
                    MessageBox.Show("插入数据库错误：" + e.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// 根据sql语句执行数据库删除
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="deleteParameter">参数</param>
        /// <returns>执行是否成功</returns>
        public static bool doDelete(string sql, SqlParameter[] deleteParameter)
        {
            using (SqlConnection conn = new SqlConnection(Conn()))
            {
                // The command is built before the try, so only opening, executing and parameter
                // errors are reported through the message box.
                SqlCommand comm = new SqlCommand(sql, conn);

                try
                {
                    //添加参数
                    if (deleteParameter != null)
                    {
                        foreach (SqlParameter p in deleteParameter)
                        {
                            comm.Parameters.Add(p);
                        }
                    }
                    conn.Open();
                    int a = comm.ExecuteNonQuery();
                    conn.Close();

                    // Success means at least one row was affected. For example, a DELETE matching
                    // 3 rows returns true, while one matching none returns false, the same result
                    // as an error but with no message shown.
                    if (a > 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception e)
                {
                    MessageBox.Show("删除数据库错误：" + e.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// 根据sql语句执行数据库修改
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="updateParameter">参数</param>
        /// <returns>执行是否成功</returns>
        public static bool doUpdate(string sql, SqlParameter[] updateParameter)
        {
            using (SqlConnection conn = new SqlConnection(Conn()))
            {
                // Parameters are added to this command and not cleared afterwards, so the same
                // SqlParameter objects cannot be added to another command later.
                SqlCommand comm = new SqlCommand(sql, conn);
                try
                {
                    //添加参数
                    if (updateParameter != null)
                    {
                        foreach (SqlParameter p in updateParameter)
                        {
                            comm.Parameters.Add(p);
                        }
                    }
                    conn.Open();
                    int a = comm.ExecuteNonQuery();
                    conn.Close();

                    // A zero-row update returns false just like a failure; only the message box
                    // tells the two apart.
                    if (a > 0)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception e)
                {
                    MessageBox.Show("更新数据库错误：" + e.Message);
                    return false;
                }
            }
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="strIP">服务器IP</param>
        /// <param name="strDbName">数据库名称</param>
        /// <param name="strUserName">数据库用户</param>
        /// <param name="strPwd">数据库密码</param>
        /// <param name="sql">SQL语句</param>
        /// <returns>受影响的行数，-1执行失败</returns>
        public static int ExecuteNonQuery(string strIP, string strDbName, string strUserName, string strPwd,
                                          string sql)
        {
            // Ignores the stored static settings and the Port value; the connection goes where the
            // arguments point.
            string conn = Conn(strIP, strDbName, strUserName, strPwd);

            try
            {
                // The FuncTime object is created with the SQL text, 1000d and true, and is
                // disposed when the block exits, including when an exception escapes to the catch.
                using (new FuncTime(string.Format("sqlserver执行SQL语句{0};", sql), 1000d, true))
                {
                    using (SqlConnection connection = new SqlConnection(conn))
                    {
                        SqlCommand com = new SqlCommand(sql, connection);
                        com.CommandTimeout = _CommandTimeout;
                        connection.Open();
                        // Returns the provider's affected-row count unchanged. Statements that
                        // report no count give -1, which looks the same as the failure value
                        // below.
                        int returnvalue = com.ExecuteNonQuery();
                        connection.Close();
                        return returnvalue;
                    }
                }
            }
            catch (Exception ex)
            {
                _errorCode = ex.Message;
                // Logs the full exception text, including its stack trace, whereas the Execute
                // overloads log only the message.
                LogFile.LogErr(string.Format("IP:{0} 执行SQL语句{1}失败：{2}", strIP, sql, ex.ToString()));
                // On failure returns -1 after storing the message in ErrorCode.
                return -1;
            }
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="strIP">服务器IP</param>
        /// <param name="strDbName">数据库名称</param>
        /// <param name="strUserName">数据库用户</param>
        /// <param name="strPwd">数据库密码</param>
        /// <param name="sql">SQL语句</param>
        /// <returns>返回DataView</returns>
        public static DataView Execute(string strIP, string strDbName, string strUserName, string strPwd, string sql)
        {
            // Same flow as ExecuteNonQuery, but it fills a DataTable and hands back its default
            // view.
            string conn = Conn(strIP, strDbName, strUserName, strPwd);

            try
            {
                using (new FuncTime(string.Format("sqlserver执行SQL语句{0};", sql), 1000d, true))
                {
                    using (SqlConnection connection = new SqlConnection(conn))
                    {
                        SqlCommand com = new SqlCommand(sql, connection);
                        com.CommandTimeout = _CommandTimeout;
                        connection.Open();
                        SqlDataAdapter sda = new SqlDataAdapter(com);
                        DataTable data = new DataTable();
                        sda.Fill(data);
                        connection.Close();
                        // The returned view keeps the filled table reachable through its Table
                        // property.
                        return data.DefaultView;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("IP:{0} 执行SQL语句{1}失败：{2}", strIP, sql, ex.Message));
                _errorCode = ex.Message;
                // On failure this is a view with no underlying table, so code reading its Table
                // property gets null rather than an empty table.
                return new DataView();
            }
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="strIP">服务器IP</param>
        /// <param name="strDbName">数据库名称</param>
        /// <param name="strUserName">数据库用户</param>
        /// <param name="strPwd">数据库密码</param>
        /// <param name="nPort">数据库端口</param>
        /// <param name="sql">SQL语句</param>
        public static int ExecuteNonQuery(string strIP, string strDbName, string strUserName, string strPwd, int nPort,
                                          string sql)
        {
            // The port is placed into Data Source as "host,port" by the five-argument Conn.
            string conn = Conn(strIP, strDbName, strUserName, strPwd, nPort);

            try
            {
                using (new FuncTime(string.Format("sqlserver执行SQL语句{0};", sql), 1000d, true))
                {
                    using (SqlConnection connection = new SqlConnection(conn))
                    {
                        SqlCommand com = new SqlCommand(sql, connection);
                        com.CommandTimeout = _CommandTimeout;
                        connection.Open();
                        // The affected-row count is discarded. This overload returns 0 on any
                        // success and -1 only when an exception was caught.
                        com.ExecuteNonQuery();
                        connection.Close();
                        return 0;
                    }
                }
            }
            catch (Exception ex)
            {
                _errorCode = ex.Message;
                LogFile.LogErr(string.Format("IP:{0} 执行SQL语句{1}失败：{2}", strIP, sql, ex.ToString()));
                return -1;
            }
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="strIP">服务器IP</param>
        /// <param name="strDbName">数据库名称</param>
        /// <param name="strUserName">数据库用户</param>
        /// <param name="strPwd">数据库密码</param>
        /// <param name="nPort">数据库端口</param>
        /// <param name="sql">SQL语句</param>
        /// <returns>返回DataView</returns>
        public static DataView Execute(string strIP, string strDbName, string strUserName, string strPwd, int nPort,
                                       string sql)
        {
            // Mirrors the other Execute, differing only in putting an explicit port into the
            // connection string.
            string conn = Conn(strIP, strDbName, strUserName, strPwd, nPort);

            try
            {
                using (new FuncTime(string.Format("sqlserver执行SQL语句{0};", sql), 1000d, true))
                {
                    using (SqlConnection connection = new SqlConnection(conn))
                    {
                        SqlCommand com = new SqlCommand(sql, connection);
                        com.CommandTimeout = _CommandTimeout;
                        connection.Open();
                        SqlDataAdapter sda = new SqlDataAdapter(com);
                        DataTable data = new DataTable();
                        sda.Fill(data);
                        connection.Close();
                        return data.DefaultView;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("IP:{0} 执行SQL语句{1}失败：{2}", strIP, sql, ex.Message));
                _errorCode = ex.Message;
                // Same failure result as the other Execute: the message is logged and kept in
                // ErrorCode, and a view with no table is returned.
                return new DataView();
            }
        }
    }
}
