/*
 * Runs Oracle commands and queries over a fresh connection for each call. Connection settings come
 * from arguments or from static defaults set through the properties. Each shorter overload fills
 * one missing setting from those defaults and forwards to a fuller one. The fullest overloads
 * build a TCP connect descriptor with Conn, open the connection and attach parameters in
 * PrepareCommand, then execute. Exceptions are caught and logged, and the message is stored in
 * ErrorCode. Failure is signalled by -2, null or an empty DataView instead of a thrown exception.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using Oracle.ManagedDataAccess.Client;

namespace Common
{
    public static class OracleHelper
    {
        /// <summary>
        /// Static defaults used by the overloads that omit host, user, password, port or service.
        /// Every caller in the process shares them.
        /// </summary>
        private static string _strIP = string.Empty;
        private static string _userName = string.Empty;
        private static string _pwd = string.Empty;
        private static string _serviceName = string.Empty;
        /// <summary>
        /// Default listener port for the overloads that take no port argument.
        /// </summary>
        private static string _port = "1521";
        private static string _dbName = string.Empty;
        /// <summary>
        /// Holds the message of the last caught exception. Every operation clears it on entry, and
        /// it is shared by all callers, so it reflects whichever call finished last.
        /// </summary>
        private static string _errorCode = string.Empty;

        public static string StrIP
        {
            get { return _strIP; }
            set { _strIP = value; }
        }

        public static string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        public static string Pwd
        {
            get { return _pwd; }
            set { _pwd = value; }
        }

        public static string ServiceName
        {
            get { return _serviceName; }
            set { _serviceName = value; }
        }

        public static string Port
        {
            get { return _port; }
            set { _port = value; }
        }

        public static string DbName
        {
            get { return _dbName; }
            set { _dbName = value; }
        }

        /// <summary>
        /// There is no setter, so only this class's methods change the value.
        /// </summary>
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
        public static int CommandTimeout { get { return _CommandTimeout; } set { _CommandTimeout = value; } }

        /// <summary>
        /// Builds the connection string from the static defaults, inserted verbatim. For example,
        /// user u, password p, host h, port 1521 and service s give User ID=u;Password=p;Data
        /// Source=(DESCRIPTION=(ADDRESS_LIST=(ADDRESS=(PROTOCOL=TCP)(HOST=h)(PORT=1521)))(CONNECT_DATA=(SERVICE_NAME=s))).
        /// </summary>
        private static string Conn()
        {
            string strTemp = "User ID=" + _userName + ";Password="
                             + _pwd + ";Data Source=(DESCRIPTION=(ADDRESS_LIST=" +
                             "(ADDRESS=(PROTOCOL=TCP)" +
                             "(HOST=" + _strIP + ")" +
                             "(PORT=" + _port + ")))(CONNECT_DATA=" +
                             "(SERVICE_NAME=" + _serviceName + ")))";
            return strTemp;
        }

        /// <summary>
        /// Same descriptor as Conn(), with the host taken from the argument and everything else
        /// from the static defaults.
        /// </summary>
        private static string Conn(string strIP)
        {
            string strTemp = "User ID=" + _userName + ";Password="
                             + _pwd + ";Data Source=(DESCRIPTION=(ADDRESS_LIST=" +
                             "(ADDRESS=(PROTOCOL=TCP)" +
                             "(HOST=" + strIP + ")" +
                             "(PORT=" + _port + ")))(CONNECT_DATA=" +
                             "(SERVICE_NAME=" + _serviceName + ")))";
            return strTemp;
        }

        /// <summary>
        /// Host, user and password come from the arguments. Port and service come from the static
        /// defaults.
        /// </summary>
        private static string Conn(string strIP, string strUserName, string strPwd)
        {
            string strTemp = "User ID=" + strUserName + ";Password="
                             + strPwd + ";Data Source=(DESCRIPTION=(ADDRESS_LIST=" +
                             "(ADDRESS=(PROTOCOL=TCP)" +
                             "(HOST=" + strIP + ")" +
                             "(PORT=" + _port + ")))(CONNECT_DATA=" +
                             "(SERVICE_NAME=" + _serviceName + ")))";
            return strTemp;
        }

        /// <summary>
        /// Only the service name still comes from the static defaults here.
        /// </summary>
        private static string Conn(string strIP, string strUserName, string strPwd, string strPort)
        {
            string strTemp = "User ID=" + strUserName + ";Password="
                             + strPwd + ";Data Source=(DESCRIPTION=(ADDRESS_LIST=" +
                             "(ADDRESS=(PROTOCOL=TCP)" +
                             "(HOST=" + strIP + ")" +
                             "(PORT=" + strPort + ")))(CONNECT_DATA=" +
                             "(SERVICE_NAME=" + _serviceName + ")))";

            return strTemp;
        }

        /// <summary>
        /// Every setting comes from the arguments, and every public method reaches its connection
        /// through this overload.
        /// </summary>
        private static string Conn(string strIP, string strUserName, string strPwd, string strPort,
                                   string serviceName)
        {
            string strTemp = "User ID=" + strUserName + ";Password="
                             + strPwd + ";Data Source=(DESCRIPTION=(ADDRESS_LIST=" +
                             "(ADDRESS=(PROTOCOL=TCP)" +
                             "(HOST=" + strIP + ")" +
                             "(PORT=" + strPort + ")))(CONNECT_DATA=" +
                             "(SERVICE_NAME=" + serviceName + ")))";
            return strTemp;
        }

        /// <summary>
        /// 执行数据库，增、删或修改命令
        /// </summary>
        public static int ExecuteNonQuery(string cmdText, int arrayBindCount = 0, OracleParameter[] commandParameters = null)
        {
            // Start of the chain. Each overload fills the next missing setting from the defaults,
            // in the order host, then user and password, then port, then service.
            return ExecuteNonQuery(_strIP, cmdText, arrayBindCount, commandParameters);
        }

        public static int ExecuteNonQuery(string strIP, string cmdText, int arrayBindCount = 0, OracleParameter[] commandParameters = null)
        {
            return ExecuteNonQuery(strIP, _userName, _pwd, cmdText, arrayBindCount, commandParameters);
        }

        public static int ExecuteNonQuery(string strIP, string strUserName, string strPwd, string cmdText, int arrayBindCount = 0,
                                          OracleParameter[] commandParameters = null)
        {
            return ExecuteNonQuery(strIP, strUserName, strPwd, _port, cmdText, arrayBindCount, commandParameters);
        }

        public static int ExecuteNonQuery(string strIP, string strUserName, string strPwd, string strPort,
                                          string cmdText, int arrayBindCount = 0, OracleParameter[] commandParameters = null)
        {
            return ExecuteNonQuery(strIP, strUserName, strPwd, strPort, _serviceName, cmdText, arrayBindCount, commandParameters);
        }

        public static int ExecuteNonQuery(string strIP, string strUserName, string strPwd, string strPort,
                                          string serviceName, string cmdText, int arrayBindCount = 0, OracleParameter[] commandParameters = null)
        {
            using (new FuncTime(cmdText, 10000))
            {
                var cmd = new OracleCommand();
                // The timeout is read from the static field when the command is created, so a
                // change to CommandTimeout affects only later calls.
                cmd.CommandTimeout = _CommandTimeout;
                // The error code is cleared before connecting, so a successful call leaves
                // ErrorCode empty.
                _errorCode = string.Empty;
                using (var conn = new OracleConnection(Conn(strIP, strUserName, strPwd, strPort, serviceName)))
                {
                    try
                    {
                        // This opens the connection, making one second attempt if the first open
                        // throws, and adds the caller's parameters to the command.
                        PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                        // With the default of 0 the statement runs once. A larger count makes
                        // ODP.NET execute it once per element of the parameters' value arrays.
                        cmd.ArrayBindCount = arrayBindCount;
                        int val = cmd.ExecuteNonQuery();
                        // Detaches the caller's parameter objects from this command so they can be
                        // added to another command later.
                        cmd.Parameters.Clear();
                        return val;
                    }
                    catch (Exception ee)
                    {
                        _errorCode = ee.Message;
                        LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, ee.ToString()));
                        // -2 marks failure. The exception message is left in ErrorCode.
                        return -2;
                    }
                }
            }
        }

        /// <summary>
        /// Runs several statements on one connection inside one transaction and returns the sum of
        /// their affected-row counts.
        /// </summary>
        public static int ExecuteNonQuery(string strIP, string strUserName, string strPwd, string strPort,
                                  string serviceName, string[] cmdText, OracleParameter[] commandParameters = null)
        {
            using (new FuncTime("批量ExecuteNonQuery", 10000))
            {
                var cmd = new OracleCommand();
                cmd.CommandTimeout = _CommandTimeout;
                _errorCode = string.Empty;
                using (var conn = new OracleConnection(Conn(strIP, strUserName, strPwd, strPort, serviceName)))
                {
                    try
                    {
                        // A failed first open is retried once. If the retry also throws, the outer
                        // catch handles it and nothing is executed.
                        try
                        {
                            conn.Open();
                        }
                        catch (Exception)
                        {
                            conn.Open();
                        }
                        // The transaction is begun after the open and set on the command before
                        // any statement runs, so every statement below belongs to it.
                        var trans = conn.BeginTransaction();
                        cmd.Transaction = trans;
                        cmd.Connection = conn;
                        cmd.CommandType = CommandType.Text;
                        // One parameter list is attached once and used by every statement in the
                        // batch.
                        if (commandParameters != null)
                        {
                            foreach (OracleParameter parm in commandParameters)
                            {
                                cmd.Parameters.Add(parm);
                            }
                        }

                        int nNums = 0;
                        // Statements run in array order. For example, statements affecting 2, 0
                        // and 5 rows return 7. An empty array commits nothing and returns 0. A
                        // null array throws here, which the catch turns into -2.
                        foreach (string sql in cmdText)
                        {
                            cmd.CommandText = sql;
                            int val = cmd.ExecuteNonQuery();
                            nNums += val;
                        }

                        // The commit is reached only after every statement has succeeded.
                        trans.Commit();
                        cmd.Parameters.Clear();
                        return nNums;
                    }
                    catch (Exception ee)
                    {
                        _errorCode = ee.Message;
                        LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, ee.ToString()));
                        // When any statement throws, the commit is skipped and -2 is returned
                        // regardless of how many statements already ran.
                        return -2;
                    }
                }
            }
        }

        /// <summary>
        /// 执行查询；返回DataReader
        /// </summary>
        private static OracleDataReader ExecuteReader(string strIP, string cmdText, params OracleParameter[] commandParameters)
        {
            var cmd = new OracleCommand();
            cmd.CommandTimeout = _CommandTimeout;
            _errorCode = string.Empty;
            using (var conn = new OracleConnection(Conn(strIP)))
            {
                try
                {
                    PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                    // With CloseConnection, closing the returned reader also closes its
                    // connection.
                    var rdr = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                    cmd.Parameters.Clear();
                    return rdr;
                }
                catch (Exception ee)
                {
                    // Closes the connection before logging and returning null.
                    conn.Close();
                    _errorCode = ee.Message;
                    LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, ee.ToString()));
                    return null;
                }
            }
        }


        /// <summary>
        /// 执行查询；返回DataView （推荐用此方法）
        /// </summary>
        public static DataView Execute(string cmdText)
        {
            // Query chain: like ExecuteNonQuery, each overload fills one missing setting from the
            // static defaults.
            return Execute(_strIP, cmdText);
        }

        public static DataView Execute(string strIP, string cmdText)
        {
            return Execute(strIP, _userName, _pwd, cmdText);
        }

        public static DataView Execute(string strIP, string strUserName, string strPwd, string cmdText)
        {
            return Execute(strIP, strUserName, strPwd, _port, cmdText);
        }

        public static DataView Execute(string strIP, string strUserName, string strPwd, string strPort,
                                       string cmdText)
        {
            return Execute(strIP, strUserName, strPwd, strPort, _serviceName, cmdText);
        }

        public static DataView Execute(string strIP, string strUserName, string strPwd, string strPort,
                                       string serviceName, String cmdText)
        {
            try
            {
                // ErrorCode is cleared here, then set again by GetDataSet if the query fails.
                _errorCode = string.Empty;
                DataSet ds = GetDataSet(strIP, strUserName, strPwd, strPort, serviceName, cmdText);
                // GetDataSet returns null on failure, so an empty view means either no rows or an
                // error. Check ErrorCode to tell them apart.
                if (ds == null)
                {
                    return new DataView();
                }
                // The view covers only the first result table. If the DataSet has no table, this
                // index throws and the catch below returns an empty view.
                DataView dv = ds.Tables[0].DefaultView;
                return dv;
            }
            catch (Exception ee)
            {
                LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, ee.ToString()));
                _errorCode = ee.Message;
                return new DataView();
            }
        }

        /// <summary>
        /// The two public GetDataSet overloads fill the host, then the user, password, port and
        /// service, from the static defaults before reaching the full private overload.
        /// </summary>
        public static DataSet GetDataSet(string cmdText, params OracleParameter[] commandParameters)
        {
            return GetDataSet(_strIP, cmdText, commandParameters);
        }
        public static DataSet GetDataSet(string strIP, string cmdText, params OracleParameter[] commandParameters)
        {
            return GetDataSet(strIP, _userName, _pwd, cmdText, commandParameters);
        }
        private static DataSet GetDataSet(string strIP, string strUserName, string strPwd, string cmdText,
                                          params OracleParameter[] commandParameters)
        {
            return GetDataSet(strIP, strUserName, strPwd, _port, cmdText, commandParameters);
        }
        private static DataSet GetDataSet(string strIP, string strUserName, string strPwd, string strPort,
                                          string cmdText, params OracleParameter[] commandParameters)
        {
            return GetDataSet(strIP, strUserName, strPwd, strPort, _serviceName, cmdText, commandParameters);
        }
        private static DataSet GetDataSet(string strIP, string strUserName, string strPwd, string strPort,
                                          string serviceName, string cmdText, params OracleParameter[] commandParameters)
        {
            using (new FuncTime(cmdText, 10000))
            {
                var cmd = new OracleCommand();
                cmd.CommandTimeout = _CommandTimeout;
                _errorCode = string.Empty;
                using (var conn = new OracleConnection(Conn(strIP, strUserName, strPwd, strPort, serviceName)))
                {
                    try
                    {
                        PrepareCommand(cmd, conn, null, cmdText, commandParameters);
                        var da = new OracleDataAdapter();
                        da.SelectCommand = cmd;
                        var ds = new DataSet();
                        // The adapter runs the select on the already opened connection and adds
                        // one DataTable per result set.
                        da.Fill(ds);
                        cmd.Parameters.Clear();
                        conn.Close();
                        return ds;
                    }
                    catch (Exception ee)
                    {
                        _errorCode = ee.Message;
                        LogFile.LogErr(string.Format("IP:{0},执行SQL语句{1}失败：{2}", strIP, cmdText, ee.ToString()));
                        // Null tells the caller the query failed. The message is in ErrorCode and
                        // the full exception has been logged.
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Shared setup for the commands in this class. It opens the connection if needed, retrying
        /// once, and sets the text, command type and parameters. The callers in this class all pass
        /// null for the transaction.
        /// </summary>
        private static void PrepareCommand(OracleCommand cmd, OracleConnection conn, OracleTransaction trans, string cmdText, OracleParameter[] cmdParms)
        {
            if (conn.State != ConnectionState.Open)
            {
                try
                {
                    conn.Open();
                }
                catch (Exception)
                {
                    // If this second open also throws, the exception propagates to the calling
                    // method's catch.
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
                foreach (OracleParameter parm in cmdParms)
                {
                    cmd.Parameters.Add(parm);
                }
            }
        }
    }
}
