/*
 * Runs SQL against MySQL servers picked per call by IP, using static methods that share a set of
 * default credentials, a port, a charset map, a command timeout and a last-error string. Each
 * public method builds a connection string from the stored settings or from its arguments and
 * creates a new connection. PrepareCommand opens that connection and attaches the text and
 * parameters, then the method executes the command and disposes the connection. Errors raised
 * while opening or executing are logged through LogFile and their message is left in ErrorCode. In
 * that case the method returns -1, null, false or an empty DataView instead of throwing. Because
 * the settings and ErrorCode are static, anything one call sets or records is visible to every
 * later call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using MySql.Data.MySqlClient;

namespace Common
{
    public abstract partial class MySqlHelper
    {
        /// <summary>
        /// 用户名
        /// </summary>
        private static string _userName = string.Empty;
        /// <summary>
        /// Default login used by Conn(strIP) and CreateDb(strIP, strDbName), and so by every
        /// overload that takes only an IP. Overloads given a user name and password ignore both
        /// this and Pwd.
        /// </summary>
        public static string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        /// <summary>
        /// 密码
        /// </summary>
        private static string _pwd = string.Empty;
        public static string Pwd
        {
            get { return _pwd; }
            set { _pwd = value; }
        }

        /// <summary>
        /// 数据库名称
        /// </summary>
        private static string _dbName = string.Empty;
        /// <summary>
        /// Database named in connection strings built by Conn(strIP) and by the short GetDataSet
        /// overload. CreateDb and DataBaseExists leave the database out of their connection
        /// strings.
        /// </summary>
        public static string DbName
        {
            get { return _dbName; }
            set { _dbName = value; }
        }

        /// <summary>
        /// Maps a server key of the form IP-port to the charset put in its connection string. A
        /// server dbhost on port 3306 is looked up as dbhost-3306, and an absent key falls back to
        /// latin1.
        /// </summary>
        private static Dictionary<string, string> _dicCharSet = new Dictionary<string, string>();
        public static Dictionary<string, string> DicCharSet
        {
            get
            {
                return _dicCharSet;
            }
            // Assigning replaces the whole map, so connections built afterwards see only the new
            // entries.
            set
            {
                _dicCharSet = value;
            }
        }

        /// <summary>
        /// 端口号
        /// </summary>
        private static string _port = "3306";
        /// <summary>
        /// Kept as a string and inserted into connection strings as is. Every builder uses it
        /// except the Conn overload that takes strPort and DataBaseExists, which use their argument
        /// instead.
        /// </summary>
        public static string Port
        {
            get { return _port; }
            set { _port = value; }
        }

        /// <summary>
        /// 当前执行函数异常信息
        /// </summary>
        private static string _errorCode = string.Empty;
        /// <summary>
        /// Callers can only read it. Most methods clear it on entry and store the exception message
        /// on failure, so it reflects the latest such call from any thread and belongs to a call
        /// only if read straight after it.
        /// </summary>
        public static string ErrorCode
        {
            get { return _errorCode; }
        }

        /// <summary>
        /// 超时时间
        /// </summary>
        private static int _CommandTimeout = 600;
        /// <summary>
        /// An instance property backed by the static field, so setting it through any instance
        /// changes the timeout, in seconds, for every command the class creates afterwards.
        /// </summary>
        public int CommandTimeout
        {
            get { return _CommandTimeout; }
            set { _CommandTimeout = value; }
        }

        /// <summary>
        /// Holds parameter arrays stored by CacheParameters under a key the caller chooses. The
        /// synchronized wrapper serializes access from different threads, and GetCachedParameters
        /// hands out clones, so the stored objects never join a command.
        /// </summary>
        private static Hashtable parmCache = Hashtable.Synchronized(new Hashtable());

        //数据库连接字符串(使用用户信息库信息)
        private static string Conn(string strIP)
        {
            string strCharSet = "latin1";
            // Uses the stored database and login. The charset key pairs the IP with the shared
            // _port, which is also the port the string connects on.
            string keyIP = string.Format("{0}-{1}", strIP, _port);
            if (_dicCharSet.ContainsKey(keyIP))
            {
                strCharSet = _dicCharSet[keyIP];
            }
            // Each value is wrapped in single quotes. pooling=true lets the connector reuse
            // physical connections across calls after each MySqlConnection is disposed, and
            // SslMode Preferred uses TLS when the server supports it.
            return "Database='" + _dbName + "';Data Source='" + strIP + "';User Id='" + _userName + "';" + "Password='" + _pwd + "';charset='" + strCharSet + "';pooling=true;port='" + _port + "' ;SslMode = Preferred";
        }

        //数据库连接字符串(使用传入的参数)
        private static string Conn(string strIP, string strDbName, string strUserName, string strPwd)
        {
            string strCharSet = "latin1";
            // Same lookup as above, but the database and login come from the arguments while the
            // port and the charset key still use the shared _port.
            string keyIP = string.Format("{0}-{1}", strIP, _port);
            if (_dicCharSet.ContainsKey(keyIP))
            {
                strCharSet = _dicCharSet[keyIP];
            }
            return "Database='" + strDbName + "';Data Source='" + strIP + "';User Id='" + strUserName + "';" + "Password='" + strPwd + "';charset='" + strCharSet + "';pooling=true;port='" + _port + "' ;SslMode = Preferred";
        }

        //数据库连接字符串(使用传入的参数)
        private static string Conn(string strIP, string strDbName, string strUserName, string strPwd, string strPort, string strCharSet = "")
        {
            // A non-blank strCharSet is used as given and skips the map; only null, empty or
            // whitespace triggers the map lookup and the latin1 default. For example, passing utf8
            // yields charset='utf8' even if the map holds another charset for that server.
            if (string.IsNullOrWhiteSpace(strCharSet))
            {
                strCharSet = "latin1";
                // Unlike the other overloads, both the key and the port in the string come from
                // strPort, so a map entry for dbhost-3307 applies when strPort is 3307.
                string keyIP = string.Format("{0}-{1}", strIP, strPort);
                if (_dicCharSet.ContainsKey(keyIP))
                {
                    strCharSet = _dicCharSet[keyIP];
                }
            }
            return "Database='" + strDbName + "';Data Source='" + strIP + "';User Id='" + strUserName + "';" + "Password='" + strPwd + "';charset='" + strCharSet + "';pooling=true;port='" + strPort + "' ;SslMode = Preferred";
        }

        /// <summary>
        /// 创建数据库
        /// </summary>
        public static int CreateDb(string strIP, string strDbName)
        {
            // Uses the stored login plus the shared _port and charset map.
            return CreateDb(strIP, strDbName, _userName, _pwd);
        }

        //创建数据库
        public static int CreateDb(string strIP, string strDbName, string strUserName, string strPwd)
        {
            string connStr;
            string strCharSet = "latin1";
            string keyIP = string.Format("{0}-{1}", strIP, _port);
            if (_dicCharSet.ContainsKey(keyIP))
            {
                strCharSet = _dicCharSet[keyIP];
            }
            // There is no Database entry, because the target database may not exist yet; the
            // connection opens at server level.
            connStr = "Data Source='" + strIP + "';User Id='" + strUserName + "';" + "Password='" + strPwd + "';charset='" + strCharSet + "';pooling=true;port='" + _port + "'";

            // Backticks inside the name are doubled so it stays one quoted identifier: the name
            // a`b becomes `a``b`. A null name becomes an empty identifier.
            string cmdCreate = "CREATE DATABASE IF NOT EXISTS `" + (strDbName ?? string.Empty).Replace("`", "``") + "`";
            using (MySqlConnection conn = new MySqlConnection(connStr))
            {
                try
                {
                    MySqlParameter[] param = null;
                    MySqlCommand cmd = new MySqlCommand() { CommandTimeout = _CommandTimeout };
                    _errorCode = string.Empty;
                    PrepareCommand(cmd, conn, null, cmdCreate, param);
                    // With IF NOT EXISTS, a database that already exists raises no error, so the
                    // call still returns the server's count.
                    int val = cmd.ExecuteNonQuery();
                    cmd.Parameters.Clear();
                    return val;
                }
                catch (Exception ex)
                {
                    _errorCode = ex.Message;
                    LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdCreate, ex.ToString()));
                    // A return of -1 marks failure; the cause is in ErrorCode and in the log.
                    return -1;
                }
            }
        }

        #region ExecuteNonQuery 执行sql语句

        //執行sql語句(使用用户信息库信息)
        public static int ExecuteNonQuery(string strIP, string cmdText)
        {
            // The FuncTime object is created with the SQL text and is disposed when the method
            // returns, on success and on failure alike.
            using (new FuncTime(cmdText))
            {
                MySqlParameter[] param = null;
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandTimeout = _CommandTimeout;
                // Cleared before the connection is built, so a message left by an earlier call
                // never survives a later successful one.
                _errorCode = string.Empty;
                // Connects with the stored database, login and _port. The using block disposes the
                // connection even on the early returns below.
                using (MySqlConnection conn = new MySqlConnection(Conn(strIP)))
                {
                    try
                    {
                        PrepareCommand(cmd, conn, null, cmdText, param);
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

        //執行sql語句(使用传入参数)
        public static int ExecuteNonQuery(string strIP, string strDbName, string strUserName, string strPwd, string cmdText)
        {
            using (new FuncTime(cmdText))
            {
                MySqlParameter[] param = null;
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandTimeout = _CommandTimeout;
                _errorCode = string.Empty;
                using (MySqlConnection conn = new MySqlConnection(Conn(strIP, strDbName, strUserName, strPwd)))
                {
                    try
                    {
                        PrepareCommand(cmd, conn, null, cmdText, param);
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

        //執行sql語句(使用传入参数)
        public static int ExecuteNonQuery(string strIP, string strDbName, string strUserName, string strPwd, string strPort, string cmdText)
        {
            using (new FuncTime(cmdText))
            {
                MySqlParameter[] param = null;
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandTimeout = _CommandTimeout;
                _errorCode = string.Empty;
                // The six-argument Conn gets no charset, so it takes the map entry for
                // strIP-strPort, or latin1, and connects on strPort rather than _port.
                using (MySqlConnection conn = new MySqlConnection(Conn(strIP, strDbName, strUserName, strPwd, strPort)))
                {
                    try
                    {
                        PrepareCommand(cmd, conn, null, cmdText, param);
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

        /// <summary>
        /// Same as the overload above, except that strCharSet is forwarded. A blank value falls
        /// back to the map and then latin1; a non-blank one is used as given.
        /// </summary>
        public static int ExecuteNonQuery(string strIP, string strDbName, string strUserName, string strPwd, string strPort, string cmdText, string strCharSet)
        {
            using (new FuncTime(cmdText))
            {
                MySqlParameter[] param = null;
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandTimeout = _CommandTimeout;
                _errorCode = string.Empty;
                using (MySqlConnection conn = new MySqlConnection(Conn(strIP, strDbName, strUserName, strPwd, strPort, strCharSet)))
                {
                    try
                    {
                        PrepareCommand(cmd, conn, null, cmdText, param);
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
        #endregion

        #region ExecuteReader 执行查询类sql语句的datareader
        //执行查询类sql语句的datareader(使用用户信息库信息)
        private static MySqlDataReader ExecuteReader(string strIP, string cmdText, params MySqlParameter[] commandParameters)
        {
            MySqlCommand cmd = new MySqlCommand();
            cmd.CommandTimeout = _CommandTimeout;
            _errorCode = string.Empty;
            // Left outside a using block, because disposing the connection here would close it
            // before the caller could read any row from the returned reader.
            MySqlConnection conn = new MySqlConnection(Conn(strIP));
            {
                try
                {
                    PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                    // CloseConnection makes closing the reader close the connection, so the
                    // caller releases the connection by closing the returned reader.
                    MySqlDataReader rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    cmd.Parameters.Clear();
                    return rdr;
                }
                catch (Exception ex)
                {
                    // The connection is closed here only on failure; the method then returns null
                    // with ErrorCode set.
                    conn.Close();
                    _errorCode = ex.Message;
                    LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, ex.ToString()));
                    return null;
                }
            }
        }

        // Execute语句，返回一个DataView(使用系统声明数据库)
        public static DataView Execute(string strIP, string cmdText)
        {
            try
            {
                _errorCode = string.Empty;
                DataSet ds = GetDataSet(strIP, cmdText, ((MySqlParameter[])null));
                // A failed query makes GetDataSet return null, so this branch returns an empty
                // DataView both on failure and for a result with no tables. ErrorCode, left as
                // GetDataSet set it, tells the two apart.
                if (ds != null && ds.Tables.Count > 0)
                {
                    return ds.Tables[0].DefaultView;
                }
                else
                {
                    return new DataView();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, ex.ToString()));
                _errorCode = ex.Message;
                return new DataView();
            }

        }

        // Execute语句，返回一个DataView(使用传入的参数声明数据库)
        public static DataView Execute(string strIP, string strDbName, string strUserName, string strPwd, string cmdText)
        {
            try
            {
                _errorCode = string.Empty;
                // Any exception here, including one from reading Tables[0] of a null or empty
                // DataSet, ends in the catch below, which returns an empty DataView and records
                // that exception's message in ErrorCode.
                return GetDataSet(strIP, strDbName, strUserName, strPwd, cmdText, ((MySqlParameter[])null)).Tables[0]
                    .DefaultView;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, ex.ToString()));
                _errorCode = ex.Message;
                return new DataView();
            }

        }

        // Execute语句，返回一个DataView(使用传入的参数声明数据库)
        public static DataView Execute(string strIP, string strDbName, string strUserName, string strPwd, string strPort, string cmdText)
        {
            try
            {
                _errorCode = string.Empty;
                DataSet ds = GetDataSetPort(strIP, strDbName, strUserName, strPwd, strPort, cmdText, (MySqlParameter[])null);
                // Only a null DataSet is checked. Tables[0] is read without checking the table
                // count, and any exception from that read goes to the catch.
                if (ds == null)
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

        // Execute语句，返回一个DataSet(使用用户信息库信息)
        public static DataSet GetDataSet(string strIP, string cmdText, params MySqlParameter[] commandParameters)
        {
            // Fills in the stored database name, user name and password; the port still comes from
            // _port.
            return GetDataSet(strIP, _dbName, _userName, _pwd, cmdText, commandParameters);
        }

        // Execute语句，返回一个DataSet(使用传入的参数声明数据库连接信息)
        private static DataSet GetDataSet(string strIP, string strDbName, string strUserName, string strPwd, string cmdText, params MySqlParameter[] commandParameters)
        {
            using (new FuncTime(cmdText))
            {
                MySqlCommand cmd = new MySqlCommand();
                cmd.CommandTimeout = _CommandTimeout;
                _errorCode = string.Empty;
                using (MySqlConnection conn = new MySqlConnection(Conn(strIP, strDbName, strUserName, strPwd)))
                {
                    try
                    {
                        // Opens the connection and attaches the caller's parameters, which stay
                        // attached until the Clear call below.
                        PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                        MySqlDataAdapter adapter = new MySqlDataAdapter();
                        adapter.SelectCommand = cmd;
                        DataSet ds = new DataSet();
                        // Fill adds one DataTable per result set. A batch of several SELECTs
                        // yields several tables, and a statement with no result set yields none.
                        adapter.Fill(ds);
                        cmd.Parameters.Clear();
                        conn.Close();
                        return ds;
                    }
                    catch (Exception ex)
                    {
                        _errorCode = ex.Message;
                        LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, ex.ToString()));
                        // A null return marks failure; callers such as Execute turn it into an
                        // empty DataView.
                        return null;
                    }
                }
            }
        }

        // Execute语句，返回一个DataSet(使用传入的参数声明数据库连接信息)
        private static DataSet GetDataSetPort(string strIP, string strDbName, string strUserName, string strPwd, string strPort, string cmdText, params MySqlParameter[] commandParameters)
        {
            // No charset given: the server's own from the charset map, else latin1.
            return GetDataSetPort(strIP, strDbName, strUserName, strPwd, strPort, cmdText, string.Empty, commandParameters);
        }

        // ExecuteScalar语句，返回一个object 
        private static object ExecuteScalar(string strIP, string cmdText, params MySqlParameter[] commandParameters)
        {
            MySqlCommand cmd = new MySqlCommand();
            cmd.CommandTimeout = _CommandTimeout;
            _errorCode = string.Empty;
            using (MySqlConnection conn = new MySqlConnection(Conn(strIP)))
            {
                try
                {
                    PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                    // Yields the first column of the first row, or null when there are no rows. A
                    // null return therefore means either no rows or failure, and ErrorCode
                    // distinguishes the two.
                    object val = cmd.ExecuteScalar();
                    cmd.Parameters.Clear();
                    return val;
                }
                catch (Exception ex)
                {
                    _errorCode = ex.Message;
                    LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, ex.ToString()));
                    return null;
                }
            }
        }

        // ExecuteScalar语句，返回一个object 
        private static object ExecuteScalar(MySqlConnection connection, string cmdText, params MySqlParameter[] commandParameters)
        {
            // There is no try block: exceptions reach the caller and ErrorCode is neither cleared
            // nor set. The connection is opened if needed but left open for the caller to close.
            MySqlCommand cmd = new MySqlCommand() { CommandTimeout = _CommandTimeout };
            PrepareCommand(cmd, connection, null, cmdText, commandParameters);
            object val = cmd.ExecuteScalar();
            cmd.Parameters.Clear();
            return val;
        }
        private static void CacheParameters(string cacheKey, params MySqlParameter[] commandParameters)
        {
            // A key that is already present has its array replaced.
            parmCache[cacheKey] = commandParameters;
        }
        private static MySqlParameter[] GetCachedParameters(string cacheKey)
        {
            // A Hashtable returns null for a missing key, and this method passes that null on.
            MySqlParameter[] cachedParms = (MySqlParameter[])parmCache[cacheKey];

            if (cachedParms == null)
                return null;

            MySqlParameter[] clonedParms = new MySqlParameter[cachedParms.Length];

            for (int i = 0, j = cachedParms.Length; i < j; i++)
                clonedParms[i] = (MySqlParameter)((ICloneable)cachedParms[i]).Clone();

            return clonedParms;
        }


        // 创建MySqlCommand对象, 其目的是作为预处理之用        
        private static void PrepareCommand(MySqlCommand cmd, MySqlConnection conn, MySqlTransaction trans, string cmdText, MySqlParameter[] cmdParms)
        {
            // A connection that is already Open, such as one passed to the connection-based
            // ExecuteScalar, is used as is; any other state triggers an open.
            if (conn.State != ConnectionState.Open)
            {
                try
                {
                    conn.Open(); //使用MySqlConnection的Open()方法打开数据库连接
                }
                catch (Exception)
                {
                    // A failed open is tried once more. If the second attempt also throws, that
                    // exception propagates to the calling method.
                    conn.Open();
                }

            }
            cmd.Connection = conn;
            cmd.CommandText = cmdText;
            if (trans != null)
                cmd.Transaction = trans;
            cmd.CommandType = CommandType.Text;
            // Parameters are added in array order. A null array, which the non-query and Execute
            // paths pass, adds none.
            if (cmdParms != null) //SQL有参数需要传递
            {
                foreach (MySqlParameter parm in cmdParms)
                    cmd.Parameters.Add(parm);
            }
        }
        #endregion

        /// <summary>
        /// 判断数据库是否存在
        /// </summary>
        /// <param name="strIP">服务器IP</param>
        /// <param name="strUserName">登录用户名</param>
        /// <param name="strPwd">登录密码</param>
        /// <param name="strPort">端口</param>
        /// <param name="strDbName">数据库名称</param>
        /// <returns></returns>
        public static bool DataBaseExists(string strIP, string strUserName, string strPwd, string strPort, string strDbName)
        {
            try
            {
                string connStr;
                // Uses its own connection string with no database, no charset entry and the port
                // from the argument, because the database being checked may not exist.
                connStr = string.Format("server={0};port={1};user={2};password={3};", strIP, strPort, strUserName, strPwd);

                // The name is bound as @dbName rather than spliced into the text, so quotes inside
                // it need no escaping.
                string cmdSql = "SELECT* FROM information_schema.SCHEMATA WHERE SCHEMA_NAME = @dbName";
                MySqlParameter[] param = new MySqlParameter[] { new MySqlParameter("@dbName", strDbName) };
                using (new FuncTime("DataBaseExists"))
                {
                    MySqlCommand cmd = new MySqlCommand();
                    cmd.CommandTimeout = _CommandTimeout;
                    _errorCode = string.Empty;
                    using (MySqlConnection conn = new MySqlConnection(connStr))
                    {
                        try
                        {
                            PrepareCommand(cmd, conn, null, cmdSql, param);
                            MySqlDataAdapter adapter = new MySqlDataAdapter();
                            adapter.SelectCommand = cmd;
                            DataSet ds = new DataSet();
                            adapter.Fill(ds);
                            cmd.Parameters.Clear();
                            conn.Close();
                            if (ds.Tables[0].Rows.Count > 0)
                            {
                                return true;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        catch (Exception ex)
                        {
                            _errorCode = ex.Message;
                            LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdSql, ex.ToString()));
                            // A failed query returns false, just like a missing database; only in
                            // this case is ErrorCode set.
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches exceptions raised outside the inner try, such as one from constructing
                // the connection. This path logs without the SQL text and does not set ErrorCode.
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
    }
}
