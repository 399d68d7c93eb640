/*
 * Reads and writes per-channel test records on a MySQL server. Every query is built as SQL text
 * and sent through Execute or ExecuteNonQuery, which pass the shared static user, password,
 * database, port and latin1 charset to MySqlHelper and then copy back its ErrorCode. Most lookups
 * take a server address, a Zwj NUID, a channel and a test ID. A zero test ID is first resolved by
 * GetCurrTestID, and the NUID is mapped by BTS9.BTS.ChangeNuid and printed as eight hex digits to
 * name the per-channel tables. Tables that may be split into several parts are found with
 * GetLikeTableName and queried together with UNION ALL. Stored times are microseconds converted to
 * local DateTime values, and failures are mostly logged and returned as false, zero, null or empty
 * results.
 */
using Common.Ndc;
using Common.Nda;
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Text;

namespace Common
{
    /// <summary>
    /// BTS9的数据库操作封装
    /// </summary>
    public partial class MySqlHelper9
    {
        /// <summary>
        /// Character set handed to MySqlHelper on every call made by the three execute wrappers.
        /// The log tables built by CreateLogTable declare the same latin1 charset, while the step
        /// XML and temperature box tables declare utf8.
        /// </summary>
        private static string _charSet = "latin1";

        #region 数据成员

        #region 公共属性

        /// <summary>
        /// 用户名
        /// </summary>
        public static string UserName { get { return _userName; } set { _userName = value; } }

        /// <summary>
        /// 密码
        /// </summary>
        public static string Pwd { get { return _pwd; } set { _pwd = value; } }

        /// <summary>
        /// 数据名
        /// </summary>
        public static string DbName { get { return _dbName; } set { _dbName = value; } }

        /// <summary>
        /// 数据库端口
        /// </summary>
        public static string Port { get { return _port; } set { _port = value; } }

        /// <summary>
        /// 错误代码
        /// </summary>
        public static string ErrorCode { get { return _errorCode; } }

        #endregion 公共属性

        /// <summary>
        /// Default connection settings. The public properties read and write these static fields,
        /// and every wrapper reads them at call time, so a change made by any caller applies to all
        /// later queries from every caller.
        /// </summary>
        private static string _userName = "BtsClient";
        private static string _pwd = "<db-password>";
        /// <summary>
        /// Besides being the database passed to MySqlHelper, _dbName is the TABLE_SCHEMA value in
        /// ExistTableSchema and in the table-existence checks of the step XML methods.
        /// </summary>
        private static string _dbName = "bts63";
        private static string _port = "3307";
        /// <summary>
        /// Holds MySqlHelper.ErrorCode from the most recent Execute, ExecuteNonQuery or GetDataSet.
        /// It is a single static field, so its value belongs to whichever call ran last, from any
        /// caller.
        /// </summary>
        private static string _errorCode = string.Empty;
        /// <summary>
        /// Cache of GetSvrVersionStr results keyed by server address; it is read and written only
        /// while holding _lockSvrVerStr.
        /// </summary>
        private static Dictionary<string, string> _dicSvrVersionStr = new Dictionary<string, string>();
        private static object _lockSvrVerStr = new object();
        #endregion 数据成员

        #region SQL方法
        #region  MYSQL

        /// <summary>
        /// 转义拼接到SQL字符串中的值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // A null value stays null, and string.Format prints a null argument as an empty
            // string. The result is meant for values placed inside single quotes in the built SQL;
            // table names and numbers are concatenated into queries without passing through here.
            return value == null ? null : global::MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// 执行SQL，返回一个DataView
        /// </summary>
        /// <param name="strIP">服务器IP地址</param>
        /// <param name="cmdText">command命令</param>
        /// <returns></returns>
        public static DataView Execute(string strIP, string cmdText)
        {
            // The server address is the only per-call connection value; database, user, password,
            // port and charset all come from the static fields.
            DataView dataView = MySqlHelper.Execute(strIP, _dbName, _userName, _pwd, _port, cmdText, _charSet);
            // The code is copied straight after the call so it describes this query; a later read
            // of ErrorCode may already show the code of another query.
            _errorCode = MySqlHelper.ErrorCode;
            return dataView;
        }

        /// <summary>
        ///  执行SQL，返回影响行数
        /// </summary>
        /// <param name="strIP">服务器IP地址</param>
        /// <param name="cmdText">command命令</param>
        /// <returns></returns>
        public static int ExecuteNonQuery(string strIP, string cmdText)
        {
            int nRtn = MySqlHelper.ExecuteNonQuery(strIP, _dbName, _userName, _pwd, _port, cmdText, _charSet);
            _errorCode = MySqlHelper.ErrorCode;
            return nRtn;
        }

        /// <summary>
        /// 执行SQL，返回结果集
        /// </summary>
        /// <param name="strIP">服务器IP地址</param>
        /// <param name="cmdText">command命令</param>
        /// <param name="commandParameters">参数</param>
        /// <returns></returns>
        public static DataSet GetDataSet(string strIP, string cmdText, params MySqlParameter[] commandParameters)
        {
            // Of the three wrappers this is the only one that takes MySqlParameter values; they
            // are passed unchanged to GetDataSetPort.
            DataSet ds = MySqlHelper.GetDataSetPort(strIP, _dbName, _userName, _pwd, _port, cmdText, _charSet, commandParameters);
            _errorCode = MySqlHelper.ErrorCode;
            return ds;
        }

        /// <summary>
        /// 判断表是否存在
        /// </summary>
        /// <param name="strTableSchema">表名</param>
        /// <returns></returns>
        public static bool ExistTableSchema(string strTableSchema)
        {
            // Runs the check against the database on the local address, so it only sees tables of
            // a server on this machine.
            return ExistTableSchema("127.0.0.1", strTableSchema);
        }

        /// <summary>
        /// 判断表是否存在
        /// </summary>
        /// <param name="strTableSchema">表名</param>
        /// <returns></returns>
        public static bool ExistTableSchema(string strIp, string strTableSchema)
        {
            try
            {
                // The table name is escaped and matched exactly against information_schema.TABLES
                // within the schema named by DbName; one or more rows mean the table exists.
                string strSql = string.Format("SELECT * FROM information_schema.TABLES where table_name='{0}' and TABLE_SCHEMA='{1}'", EscapeSql(strTableSchema), DbName);
                DataView dataView = Execute(strIp, strSql);
                if ((dataView == null) || (dataView.Count == 0))
                {
                    return false;
                }
                return true;
            }
            catch (Exception err)
            {
                // Any exception is logged and reported as "table absent", the same answer as a
                // failed query that returns null.
                LogFile.LogErr(err.ToString());
                return false;
            }
        }
        #endregion MYSQL
        #endregion SQL方法

        #region 公共方法

        #region 流程

        #region 仅中位机通道相关
        /// <summary>
        /// 获取通道的测试ID
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        public static uint GetCurrTestID(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID = 0)
        {
            // A nonzero ID is returned as is, so callers that already know the test skip the
            // database entirely; only zero triggers the lookup.
            if (nTestID != 0)
            {
                return nTestID;
            }
            // Table names use the NUID from ChangeNuid printed as eight lowercase hex digits:
            // 0x1A2B becomes 00001a2b, so channel 3 reads bts902_testinfo_h_memory_00001a2b_3.
            uint unitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
            // Picks the newest test of the channel: data_type 0 rows sorted by test_id descending,
            // first row only.
            string strSql = "select test_id from bts902_testinfo_h_memory_" + string.Format("{0:x8}", unitNuid) + "_" + nRealChlID.ToString() + " where chl_phyid=" + nRealChlID.ToString() + " and data_type=0 order by test_id desc limit 1;";
            DataView dataView = Execute(strIP, strSql);
            if ((dataView != null) && (dataView.Count > 0))
            {
                return Sql.ParseUInt32(dataView, 0, "test_id");
            }

            // Retries in the table of the same name without "memory_". Replace only touches the
            // table name because that text appears nowhere else in the query.
            strSql = strSql.Replace("bts902_testinfo_h_memory_", "bts902_testinfo_h_");
            dataView = Execute(strIP, strSql);
            if ((dataView != null) && (dataView.Count > 0))
            {
                return Sql.ParseUInt32(dataView, 0, "test_id");
            }
            // Zero means neither table has a row for the channel. Methods that resolved a zero ID
            // through here go on querying with test ID 0.
            return 0;
        }

        /// <summary>
        /// 获取通道的测试ID
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        public static uint GetCurrTestID(Channel chl)
        {
            // A null channel or a channel without Zwj yields 0 without a query; otherwise the
            // channel's own TestID is passed, so a channel that already knows its test skips the
            // lookup.
            if ((chl == null) || (chl.Zwj == null))
            {
                return 0;
            }
            return GetCurrTestID(chl.SvrIP, chl.Zwj.Nuid, chl.RealChlID, chl.TestID);
        }

        /// <summary>
        /// 获取前一次测试的测试ID
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="nZwjNuid"></param>
        /// <param name="nRealChlID"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static uint GetLastTestID(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID = 0)
        {
            // Same lookup as GetCurrTestID but reading two rows: the second-newest test_id is the
            // previous test. A nonzero nTestID is returned unchanged and is not treated as the
            // current test.
            if (nTestID != 0)
            {
                return nTestID;
            }
            var unitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
            var strSql = "select test_id from bts902_testinfo_h_memory_" + string.Format("{0:x8}", unitNuid) + "_" + nRealChlID.ToString() + " where chl_phyid=" + nRealChlID.ToString() + " and data_type=0 order by test_id desc limit 2;";
            var dataView = Execute(strIP, strSql);
            // The two rows must come from the same table; rows of the memory table and of the
            // other table are never combined, so one row in each gives 0.
            if ((dataView != null) && (dataView.Count > 1))
            {
                return Sql.ParseUInt32(dataView, 1, "test_id");
            }

            strSql = strSql.Replace("bts902_testinfo_h_memory_", "bts902_testinfo_h_");
            dataView = Execute(strIP, strSql);
            if ((dataView != null) && (dataView.Count > 1))
            {
                return Sql.ParseUInt32(dataView, 1, "test_id");
            }
            return 0;
        }

        /// <summary>
        /// 获取步骤信息
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="nuid"></param>
        /// <param name="nChlID"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static Step9 GetStepInfo(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            // A zero test ID is replaced by the channel's newest test before the step row is read.
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(strIP, nZwjNuid, nRealChlID);
            }
            uint unitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
            // Reads only the step blob from the data_type 0 row of this test in the non-memory
            // table.
            string strSql = "select step_excutedata from bts902_testinfo_h_" + string.Format("{0:x8}", unitNuid) + "_" + nRealChlID.ToString() + " where chl_phyid=" + nRealChlID.ToString() + " and data_type=0 and test_id=" + nTestID.ToString() + " limit 1;";
            byte[] data = Sql.ParseBytes(Execute(strIP, strSql), 0, "step_excutedata");

            BTS9.NjobFile file = new BTS9.NjobFile();
            Step9 step = new Step9();
            // A Step9 is always returned; when the blob does not decode it is left as constructed,
            // so callers cannot detect a failed decode by checking for null.
            if (file.DecodeStep(data))
            {
                step.ChangeFromNjob(file, true);
            }
            return step;
        }

        /// <summary>
        /// 获取中位机信息
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        public static bool GetZwjInfo(Channel chl)
        {
            // The channel itself must not be null; a channel without Zwj returns false with no
            // query.
            if (chl.Zwj == null)
            {
                return false;
            }

            // The unit row is found by chl.Zwj.UnitNuid as stored, without passing through
            // ChangeNuid as the per-channel table names do.
            string strSql = "select * from bts902_unit where unit_nuid = " + chl.Zwj.UnitNuid.ToString();
            DataView dataView = Execute(chl.SvrIP, strSql);
            // With no unit row (or a failed query) the channel keeps its ranges and versions.
            if (dataView == null || dataView.Count < 1)
            {
                return false;
            }
            // Only the first range columns (volt0, ccurr0, dcurr0) are read. The voltage range is
            // cast from double to uint, which drops the fraction: 5.9 becomes 5.
            chl.VoltRange = (uint)Sql.ParseDouble(dataView, 0, "unit_range_volt0");
            chl.ChgCurrRange = (float)Sql.ParseDouble(dataView, 0, "unit_range_ccurr0");
            chl.DchgCurrRange = (float)Sql.ParseDouble(dataView, 0, "unit_range_dcurr0");
            chl.Zwj.DevType = (BTS9.BTS.eMIDDLETYPE)Sql.ParseUInt16(dataView, 0, "unit_type");
            chl.Zwj.FirewareVer = Sql.ParseUInt16(dataView, 0, "unit_firm_ware_ver");
            chl.Zwj.HardwareVer = Sql.ParseUInt16(dataView, 0, "unit_hard_ware_ver");
            return true;
        }

        /// <summary>
        /// 获取测试开始信息
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="nuid"></param>
        /// <param name="nChlID"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static BTS9.SqlStartInfo9 GetStartInfo(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(strIP, nZwjNuid, nRealChlID);
            }
            uint unitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
            // One data_type 0 row of the test in the non-memory table holds all the start
            // information selected here.
            string strSql = "select test_id, startfirstStepID, creator, batch, battery_model, description, filename, stepname, bgn_time, end_time, test_datasn, mid_dev_id, chl_idrow, chl_idcol, mid_type, uploadserver, reset_step, test_result, ng_code, reserved1_data from bts902_testinfo_h_" + string.Format("{0:x8}", unitNuid) + "_" + nRealChlID.ToString() + " where chl_phyid=" + nRealChlID.ToString() + " and data_type=0 and test_id=" + nTestID.ToString() + " limit 1;";
            DataView dataView = Execute(strIP, strSql);
            // No row gives null, so callers must check before reading fields.
            if ((dataView == null) || (dataView.Count <= 0))
            {
                return null;
            }

            // Text columns pass through StrChg.ChangeBarcode before being stored; bgn_time and
            // end_time stay raw 64-bit values, which the time helpers in this class divide by 1000
            // to get milliseconds; reserved1_data is copied into a byte list.
            return new BTS9.SqlStartInfo9
            {
                testID = Sql.ParseUInt32(dataView, 0, "test_id"),
                startfirstStepID = Sql.ParseInt32(dataView, 0, "startfirstStepID"),
                creator = Common.StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "creator")),
                batch = Common.StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "batch")),
                battery_model = Common.StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "battery_model")),
                description = Common.StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "description")),
                filename = Common.StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "filename")),
                stepname = Common.StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "stepname")),
                bgn_time = Sql.ParseUInt64(dataView, 0, "bgn_time"),
                end_time = Sql.ParseUInt64(dataView, 0, "end_time"),
                test_datasn = Sql.ParseInt32(dataView, 0, "test_datasn"),
                mid_dev_id = Sql.ParseInt32(dataView, 0, "mid_dev_id"),
                chl_idrow = Sql.ParseInt32(dataView, 0, "chl_idrow"),
                chl_idcol = Sql.ParseInt32(dataView, 0, "chl_idcol"),
                mid_type = Sql.ParseInt32(dataView, 0, "mid_type"),
                uploadserver = Sql.ParseInt32(dataView, 0, "uploadserver"),
                reset_step = Sql.ParseInt32(dataView, 0, "reset_step"),
                test_result = Sql.ParseInt32(dataView, 0, "test_result"),
                ng_code = Sql.ParseInt32(dataView, 0, "ng_code"),
                ListReservedData1 = Sql.ParseBytes(dataView, 0, "reserved1_data").ToList()
            };
        }

        /// <summary>
        /// 获取步骤图的信息
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="nZwjNuid"></param>
        /// <param name="nRealChlID"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static BTS9.StepImageTestInfo GetStepImageTestInfo(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            // Same row as GetStartInfo plus the step blob and image; unlike GetStartInfo, any
            // exception here is caught, logged and returned as null.
            try
            {
                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(strIP, nZwjNuid, nRealChlID);
                }
                uint unitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
                string strSql = "select test_id, startfirstStepID, creator, batch, battery_model, description, filename, stepname, bgn_time, end_time, test_datasn, mid_dev_id, chl_idrow, chl_idcol, mid_type, step_excutedata, image_data, reset_step from bts902_testinfo_h_" + string.Format("{0:x8}", unitNuid) + "_" + nRealChlID.ToString() + " where chl_phyid=" + nRealChlID.ToString() + " and data_type=0 and test_id=" + nTestID.ToString() + " limit 1;";
                DataView dataView = Execute(strIP, strSql);
                if ((dataView == null) || (dataView.Count <= 0))
                {
                    return null;
                }

                // Fills the same fields as GetStartInfo except uploadserver, test_result, ng_code
                // and the reserved bytes, which this query does not select; those keep the
                // defaults of a new SqlStartInfo9.
                var info = new BTS9.SqlStartInfo9();
                info.testID = Sql.ParseUInt32(dataView, 0, "test_id");
                info.startfirstStepID = Sql.ParseInt32(dataView, 0, "startfirstStepID");
                info.creator = Common.StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "creator"));
                info.batch = Common.StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "batch"));
                info.battery_model = Common.StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "battery_model"));
                info.description = Common.StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "description"));
                info.filename = Common.StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "filename"));
                info.stepname = Common.StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "stepname"));
                info.bgn_time = Sql.ParseUInt64(dataView, 0, "bgn_time");
                info.end_time = Sql.ParseUInt64(dataView, 0, "end_time");
                info.test_datasn = Sql.ParseInt32(dataView, 0, "test_datasn");
                info.mid_dev_id = Sql.ParseInt32(dataView, 0, "mid_dev_id");
                info.chl_idrow = Sql.ParseInt32(dataView, 0, "chl_idrow");
                info.chl_idcol = Sql.ParseInt32(dataView, 0, "chl_idcol");
                info.mid_type = Sql.ParseInt32(dataView, 0, "mid_type");
                info.reset_step = Sql.ParseInt32(dataView, 0, "reset_step");

                byte[] data = Sql.ParseBytes(dataView, 0, "step_excutedata");

                BTS9.NjobFile file = new BTS9.NjobFile();
                // Step stays null when the blob does not decode, unlike GetStepInfo which returns
                // a Step9 in that case, so users of the Step property must check for null.
                Step9 step = null;
                if (file.DecodeStep(data))
                {
                    step = new Step9();
                    step.ChangeFromNjob(file, true);
                }

                // The image bytes are handed on exactly as read from the row; no decoding happens
                // here.
                byte[] imageData = Sql.ParseBytes(dataView, 0, "image_data");

                var ret = new BTS9.StepImageTestInfo
                {
                    Step = step,
                    TestInfo = info,
                    ChlImageBuf = imageData
                };
                return ret;
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                return null;
            }
        }
        #endregion 仅中位机通道相关


        #region 通道记录数据和日志数据相关

        /// <summary>
        /// 获取测试开始的时间
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="nZwjNuid"></param>
        /// <param name="nRealChlID"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static DateTime GetStartTime(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            // The base is the Unix epoch converted to local time. Raw values are divided by 1000
            // to get milliseconds, so they are microseconds since the epoch: 1,500,000 becomes
            // 1,500 ms, 1.5 seconds after the base.
            DateTime dtBase = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            try
            {
                ulong nStart = GetStartTimeUInt64(strIP, nZwjNuid, nRealChlID, nTestID);
                // A missing row or failed query gives 0, which maps to the base itself; callers
                // such as GetBarcode and UpdateBarcode detect this by checking for the epoch's
                // year, month and day.
                return dtBase.AddMilliseconds(nStart / 1000);
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return dtBase;
            }
        }

        /// <summary>
        /// 获取测试开始的时间 ulong
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="nZwjNuid"></param>
        /// <param name="nRealChlID"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static ulong GetStartTimeUInt64(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            // The bool from GetStartEndTime is ignored; when no row is found both out values stay
            // 0, so 0 doubles as "not found".
            try
            {
                ulong nStart, nEnd;
                GetStartEndTime(strIP, nZwjNuid, nRealChlID, nTestID, out nStart, out nEnd);
                return nStart;
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return 0;
            }
        }

        /// <summary>
        /// 获取测试结束的时间
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="nZwjNuid"></param>
        /// <param name="nRealChlID"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static DateTime GetEndTime(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            DateTime dtBase = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            try
            {
                // An end of 0 maps to the base as well; by this point GetStartEndTime has already
                // tried the data_type 1 row when the data_type 0 row had no end.
                ulong nEnd = GetEndTimeUInt64(strIP, nZwjNuid, nRealChlID, nTestID);
                return dtBase.AddMilliseconds((nEnd) / 1000);
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return dtBase;
            }
        }

        /// <summary>
        /// 获取测试结束的时间 ulong
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="nZwjNuid"></param>
        /// <param name="nRealChlID"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static ulong GetEndTimeUInt64(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            try
            {
                ulong nStart, nEnd;
                GetStartEndTime(strIP, nZwjNuid, nRealChlID, nTestID, out nStart, out nEnd);
                return nEnd;
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return 0;
            }
        }

        /// <summary>
        /// 获取测试开始和结束的时间
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="nZwjNuid"></param>
        /// <param name="nRealChlID"></param>
        /// <param name="nTestID"></param>
        /// <param name="dtStart"></param>
        /// <param name="dtEnd"></param>
        /// <returns></returns>
        public static bool GetStartEndDateTime(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID, out DateTime dtStart, out DateTime dtEnd)
        {
            // Both outputs start at the base so every false return leaves a defined value in them.
            dtStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            dtEnd = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));

            try
            {
                ulong nStart, nEnd;
                bool bRet = GetStartEndTime(strIP, nZwjNuid, nRealChlID, nTestID, out nStart, out nEnd);
                if (!bRet)
                {
                    return false;
                }
                // Converts both raw values the same way as GetStartTime, microseconds divided by
                // 1000 then added as milliseconds to the local epoch.
                DateTime dtBase = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                dtStart = dtBase.AddMilliseconds(nStart / 1000);
                dtEnd = dtBase.AddMilliseconds(nEnd / 1000);
                return true;
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取测试开始和结束的时间
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="nZwjNuid"></param>
        /// <param name="nRealChlID"></param>
        /// <param name="nTestID"></param>
        /// <param name="nStart"></param>
        /// <param name="nEnd"></param>
        /// <returns></returns>
        public static bool GetStartEndTime(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID, out ulong nStart, out ulong nEnd)
        {
            // Outputs are zeroed first, so any return before the row is read leaves 0 in both.
            nStart = 0;
            nEnd = 0;

            try
            {
                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(strIP, nZwjNuid, nRealChlID);
                }
                uint unitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
                string strSql = "select  bgn_time, end_time from bts902_testinfo_h_" + string.Format("{0:x8}", unitNuid) + "_" + nRealChlID.ToString() + " where chl_phyid=" + nRealChlID.ToString() + " and data_type=0 and test_id=" + nTestID.ToString() + " limit 1;";
                DataView dataView = Execute(strIP, strSql);
                if ((dataView == null) || (dataView.Count <= 0))
                {
                    return false;
                }

                nStart = Sql.ParseUInt64(dataView, 0, "bgn_time");
                nEnd = Sql.ParseUInt64(dataView, 0, "end_time");

                // An end_time of 0 makes the code fetch the data_type 1 row of the same test and
                // take its end_time; the start always comes from the data_type 0 row. If that
                // second row is missing the end stays 0 and true is still returned.
                if (nEnd == 0)
                {
                    strSql = strSql.Replace("data_type=0", "data_type=1");
                    dataView = Execute(strIP, strSql);
                    if ((dataView != null) && (dataView.Count > 0))
                    {
                        nEnd = Sql.ParseUInt64(dataView, 0, "end_time");
                    }
                }
                return true;
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取所有相似的表名
        /// </summary>
        /// <param name="strPrefix"></param>
        /// <returns></returns>
        public static List<string> GetLikeTableName(string strSvrIP, string strPrefix)
        {
            // The list starts empty and is returned even after an exception, holding whatever
            // names were added before it.
            List<string> tableList = new List<string>();
            try
            {
                // Matches every table whose name starts with the escaped prefix. Rows come back
                // sorted by name ascending, and callers join their per-table queries in this
                // order, which their own comments equate with creation order.
                string strSql = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'bts63' AND TABLE_NAME LIKE '" + EscapeSql(strPrefix) + "%' ORDER BY table_name";
                DataView dataView = Execute(strSvrIP, strSql);
                if (dataView != null)
                {
                    for (int i = 0; i < dataView.Count; i++)
                    {
                        string strTable = Sql.ParseStr(dataView, i, "TABLE_NAME");
                        // A channel's tables are "<prefix>" and "<prefix>_<n>"; channel 1's prefix also
                        // matches channel 10's tables, which are left out. A prefix ending in "_" takes all.
                        if (strPrefix.EndsWith("_") || strTable == strPrefix || strTable.StartsWith(strPrefix + "_"))
                        {
                            tableList.Add(strTable);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Errors from this method go to the console rather than to LogFile.
                Console.WriteLine(err.ToString());
            }
            return tableList;
        }

        /// <summary>
        /// 获取DF数据的最大序号
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="nZwjNuid"></param>
        /// <param name="nRealChlID"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static int GetChlTestDataSnMax(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            // Finds the largest data sequence number of the test across every part of the
            // channel's DF blob table; 0 covers both "no data" and failure.
            try
            {
                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(strIP, nZwjNuid, nRealChlID);
                }
                uint unitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);

                //拼接查询表名(可能会有多个表)
                string strBaseTableName = string.Format("bts902_data_df_blob_{0}_{1}", string.Format("{0:x8}", unitNuid), nRealChlID);
                // The base name is bts902_data_df_blob_<8 hex digits>_<channel>; GetLikeTableName
                // returns it together with its "_<n>" parts, sorted by name.
                List<string> tableList = GetLikeTableName(strIP, strBaseTableName);
                List<string> LstSql = new List<string>();
                int nCount = tableList.Count;
                if (nCount <= 0)
                {
                    return 0;
                }

                //拼接查询最大序号的sql
                for (int i = 0; i < nCount; i++)
                {
                    // Per table, the largest test_datasn_max among this test's rows, one row at
                    // most.
                    StringBuilder strSql = new StringBuilder("select test_datasn_max FROM " + tableList[i] + " where ");
                    strSql.Append(string.Format("chltest_uid ={0} order by test_datasn_max desc limit 1", nTestID));
                    LstSql.Add(strSql.ToString());
                }

                string SQL = string.Empty;
                //按创建时间先后顺序拼接sql
                if (LstSql.Count > 1)
                {
                    // With several tables, each query is parenthesised and joined with UNION ALL,
                    // and the combined rows are sorted so the first row read is the largest.
                    SQL = string.Format("({0}) order by test_datasn_max desc limit 1", string.Join(") UNION ALL (", LstSql));
                }
                else //基础表也没有多少份
                {
                    // With exactly one table its query runs alone. LstSql cannot be empty here,
                    // because zero tables already returned 0 above.
                    SQL = LstSql[0];
                }
                var dataView = Execute(strIP, SQL);
                if ((dataView == null) || (dataView.Count < 1))
                {
                    return 0;
                }
                // Returns 0 when no table has a row for the test as well as on errors, so callers
                // cannot tell "nothing stored" from "failed" by the value alone.
                return Sql.ParseInt32(dataView, 0, "test_datasn_max");
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return 0;
            }
        }

        /// <summary>
        /// 获取通道DF数据的数量
        /// </summary>
        ///<param name="strIP"></param>
        /// <param name="nZwjNuid"></param>
        /// <param name="nRealChlID"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static int GetChlDfTableDataCount(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID, uint nNdcLastSeqID)
        {
            // Counts DF blob rows of the test across every part of the channel's table, optionally
            // only from a given sequence number on.
            try
            {
                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(strIP, nZwjNuid, nRealChlID);
                }

                uint unitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);

                //拼接查询表名(可能会有多个表)
                string strBaseTableName = string.Format("bts902_data_df_blob_{0}_{1}", string.Format("{0:x8}", unitNuid), nRealChlID);
                List<string> tableList = GetLikeTableName(strIP, strBaseTableName);
                List<string> LstSql = new List<string>();
                int nCount = tableList.Count;
                if (nCount <= 0)
                {
                    return 0;
                }

                //拼接查询记录数的sql
                for (int i = 0; i < nCount; i++)
                {
                    // With a last sequence ID, a row counts when its range starts or ends at or
                    // after that ID, so a row containing the ID counts too. With last ID 100, rows
                    // 90–120 and 121–150 count, 60–89 does not.
                    if (nNdcLastSeqID > 0)
                    {
                        StringBuilder strSql = new StringBuilder("select Count(*) FROM " + tableList[i] + " where ");
                        strSql.Append(string.Format("chltest_uid ={0} and (test_datasn_min >= {1} or test_datasn_max >= {2}) order by test_datasn_min", nTestID, nNdcLastSeqID, nNdcLastSeqID));
                        LstSql.Add(strSql.ToString());
                    }
                    else
                    {
                        StringBuilder strSql = new StringBuilder("select Count(*) FROM " + tableList[i] + " where ");
                        strSql.Append(string.Format("chltest_uid ={0}", nTestID));
                        LstSql.Add(strSql.ToString());
                    }

                }

                string SQL = string.Empty;
                //按创建时间先后顺序拼接sql
                if (LstSql.Count > 1)
                {
                    // No outer ordering or limit is needed because every row returned is added up
                    // below.
                    SQL = string.Format("({0})", string.Join(") UNION ALL (", LstSql));
                }
                else //基础表也没有多少份
                {
                    SQL = LstSql[0];
                }
                var dataView = Execute(strIP, SQL);
                if ((dataView == null) || (dataView.Count < 1))
                {
                    return 0;
                }

                // The count column is read by its literal name "Count(*)"; each table gives one row.
                int nTotal = 0;
                for (int i = 0; i < dataView.Count; i++)
                {
                    nTotal += Sql.ParseInt32(dataView, i, "Count(*)");
                }
                return nTotal;
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return 0;
            }
        }

        /// <summary>
        /// 分批获取DF任务饱和数据
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="nZwjNuid"></param>
        /// <param name="nRealChlID"></param>
        /// <param name="nTestID"></param>
        /// <param name="listDfTask"></param>
        /// <param name="nDfSize">df包的长度</param>
        /// <param name="nQueryDataCount">返回查询数据条数大于0,这样才能知道是否已经都查完,不能使用listDfTask.Count>0判断</param>
        /// <returns></returns>
        public static bool GetChlDownloadDfTask(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID, uint nNdcLastSeqID, int nLimitMax,
            out List<NdcFile.DownloadDfTask> listDfTask, out uint nDfSize, out int nQueryDataCount)
        {
            // Outputs start empty and zero so every early false return leaves them in that state.
            listDfTask = new List<NdcFile.DownloadDfTask>();
            nDfSize = 0;
            nQueryDataCount = 0;
            try
            {
                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(strIP, nZwjNuid, nRealChlID);
                }

                uint unitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);

                //拼接查询表名(可能会有多个表)
                string strBaseTableName = string.Format("bts902_data_df_blob_{0}_{1}", string.Format("{0:x8}", unitNuid), nRealChlID);
                List<string> tableList = GetLikeTableName(strIP, strBaseTableName);
                List<string> LstSql = new List<string>();
                int nCount = tableList.Count;
                if (nCount <= 0)
                {
                    return false;
                }

                //拼接查询最小序号，最大序号，长度，记录数的sql
                for (int i = 0; i < nCount; i++)
                {
                    // Each table contributes at most nLimitMax rows in test_datasn_min order, so
                    // one batch can hold up to nLimitMax rows per table. The table name is
                    // selected as a literal column so every row remembers its source table.
                    if (nNdcLastSeqID > 0)
                    {
                        StringBuilder strSql = new StringBuilder("select test_datasn_min, test_datasn_max, test_len, test_record_count, '"+ tableList[i] + "' as table_name FROM " + tableList[i] + " where ");
                        strSql.Append(string.Format("chltest_uid ={0} and (test_datasn_min >= {1} or test_datasn_max >= {2}) order by test_datasn_min limit {3}",
                           nTestID, nNdcLastSeqID, nNdcLastSeqID, nLimitMax));
                        LstSql.Add(strSql.ToString());
                    }
                    else
                    {
                        StringBuilder strSql = new StringBuilder("select test_datasn_min, test_datasn_max, test_len, test_record_count, '" + tableList[i] + "' as table_name FROM " + tableList[i] + " where ");
                        strSql.Append(string.Format("chltest_uid ={0} order by test_datasn_min limit {1}", nTestID, nLimitMax));
                        LstSql.Add(strSql.ToString());
                    }

                }

                string SQL = string.Empty;
                //按创建时间先后顺序拼接sql
                if (LstSql.Count > 1)
                {
                    SQL = string.Format("({0})", string.Join(") UNION ALL (", LstSql));
                }
                else //基础表也没有多少份
                {
                    SQL = LstSql[0];
                }
                var dataView = Execute(strIP, SQL);
                if ((dataView == null) || (dataView.Count < 1))
                {
                    return false;
                }

                // From here nCount counts result rows, not tables.
                nCount = dataView.Count;
                //最低序号为1
                uint min = Sql.ParseUInt32(dataView, 0, "test_datasn_min");
                // For a download from the start (last ID 0) the first row must begin at sequence
                // 1; otherwise the query and that first number are logged and false is returned.
                // With a last ID the first row may begin anywhere.
                if (min != 1 && nNdcLastSeqID == 0)
                {
                    LogFile.LogErr(string.Format("查询DF数据异常,sql:{0}, 第一条DF数据序号{1} != 1", SQL, min));
                    return false;
                }
                else
                {
                    // The record size comes from the first row only; every task of this call
                    // carries it, and GetChlDfData later filters on test_len equal to it.
                    nDfSize = Sql.ParseUInt32(dataView, 0, "test_len");
                    // Task 0 begins at the first row's minimum; its maximum and table are set by
                    // the loop, since the first row always lands in it or opens task 1.
                    listDfTask.Add(new NdcFile.DownloadDfTask(nDfSize, min));
                    //单次任务50M
                    uint nMax = 50 * 1024 * 1024 / nDfSize;
                    // nMax above caps records per task so a task stays near 50 MiB: for 128-byte
                    // records, 52,428,800 / 128 = 409,600 records. A test_len of 0 makes that
                    // division throw, which the catch turns into false.
                    int nTaskIndex = 0;
                    uint nAddCount = 0;
                    // Rows are grouped in order. A row joins the current task while the running
                    // record count stays below nMax; a row that would reach or pass nMax opens a
                    // new task and the count restarts at its own count. With nMax 1000 and rows of
                    // 400 records each, rows one and two extend task 0 to 800, row three gives
                    // 1200 and starts task 1 at 400.
                    for (int i = 0; i < nCount; i++)
                    {
                        min = Sql.ParseUInt32(dataView, i, "test_datasn_min");
                        uint max = Sql.ParseUInt32(dataView, i, "test_datasn_max");
                        uint nRecordNum = Sql.ParseUInt32(dataView, i, "test_record_count");
                        string tableName = Sql.ParseStr(dataView, i, "table_name");
                       
                        //该范围直接加会超过最大限制,则换下一个包
                        if (nAddCount + nRecordNum >= nMax)
                        {
                            // The new task takes this row's own minimum, maximum and table.
                            NdcFile.DownloadDfTask task = new NdcFile.DownloadDfTask(nDfSize, min, max, tableName);
                            listDfTask.Add(task);
                            nAddCount = nRecordNum;
                            nTaskIndex++;
                        }
                        else
                        {
                            //数量累加
                            nAddCount += nRecordNum;
                            // Extending a task moves its maximum to this row's maximum and hands
                            // this row's table to SetTableName.
                            listDfTask[nTaskIndex].SetMax(max);
                            listDfTask[nTaskIndex].SetTableName(tableName);
                        }
                    }

                    // The row count of this batch lets the caller see whether the query still
                    // returned data; it is 0 on every false return.
                    nQueryDataCount = nCount;
                    return true;
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return false;
            }
        }


        /// <summary>
        /// 获取通道DF的数据
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="nTestID"></param>
        /// <param name="taskItem"></param>
        /// <param name="lastBlock">上一批次最后一个序号</param>
        /// <param name="nNdcLastSeqID"></param>
        /// <returns></returns>
        public static Dictionary<uint, NdcFile.BlockDfData> GetChlDfData(string strIP, uint nTestID, NdcFile.DownloadDfTask taskItem, NdcFile.BlockDfData lastBlock, uint nNdcLastSeqID)
        {
            // The dictionary is keyed by block index and comes back empty when the task has no
            // tables, no rows match, or an exception occurs.
            var dicData = new Dictionary<uint, NdcFile.BlockDfData>();
            try
            {
                var tables = taskItem.ListTableName;
                int nCount = tables.Count;
                if (nCount <= 0)
                {
                    return dicData;
                }

                List<string> LstSql = new List<string>();
                for (int i = 0; i < nCount; i++)
                {
                    // Each table is filtered to this test, to rows lying wholly inside the task's
                    // Min–Max range, and to the task's record size, so rows of another size are
                    // left out.
                    LstSql.Add(string.Format("select test_data from {0} where chltest_uid ={1} and test_datasn_min >= {2} and " +
                            " test_datasn_max <= {3} and test_len = {4} order by test_datasn_min", tables[i],
                           nTestID, taskItem.Min, taskItem.Max, taskItem.DfSize));
                }

                string SQL = string.Empty;
                //按创建时间先后顺序拼接sql
                if (LstSql.Count > 1)
                {
                    SQL = string.Format("({0})", string.Join(") UNION ALL (", LstSql));
                }
                else //基础表也没有多少份
                {
                    SQL = LstSql[0];
                }

                //一次数据返回长度=数据序号+dfsize*块数
                var dataView = Execute(strIP, SQL);
                if ((dataView == null) || (dataView.Count < 1))
                {
                    return dicData;
                }

                // Records per block: 3960 divided by the record size, for example 3960 / 120 = 33.
                // A record's block is (sequence − 1) / 33, so sequences 1–33 fall in block 0 and
                // 34–66 in block 1.
                uint maxBlockNum = 3960 / taskItem.DfSize;
                nCount = dataView.Count;
                //datasnkey
                int start = 0;
                List<uint> repeats = new List<uint>();
                Dictionary<uint, bool> seq = new Dictionary<uint, bool>();
                uint nPreSeq = 0;
                uint blockSize = taskItem.DfSize;
                //从第二次开始,肯定是有上一个List未凑满3960,然后需要再加上批次重新分块存储
                //之前批次切块后最后一个不满3960的list
                if (lastBlock != null)
                {
                    // The partly filled last block of the previous batch is put back under its own
                    // index, so new records of that block index are added to it instead of to a
                    // fresh block.
                    dicData[lastBlock.BlockIndex] = lastBlock;
                }

                for (int i = 0; i < nCount; i++)
                {
                    var listByte = Sql.ParseBytes(dataView, i, "test_data").ToList();
                    // Each blob holds whole records of blockSize bytes; a trailing partial record
                    // is ignored by the integer division.
                    var haveRec = listByte.Count / blockSize;
                    for (var j = 0; j < haveRec; j++)
                    {
                        var dfs = listByte.GetRange((int)(j * blockSize), (int)blockSize).ToArray();
                        start = 8;
                        // The sequence number is read as a 32-bit value starting at byte offset 8
                        // of the record, with false passed as DecodeUInt32's flag.
                        uint seqKey = EncodeDecodeBase.DecodeUInt32(dfs, ref start, false);
                        // Records numbered below the last sequence already written are skipped, so
                        // a batch overlapping earlier data does not add them again.
                        if (seqKey < nNdcLastSeqID)
                        {
                            continue;
                        }
                        //整数部分遵循Math.Floor  由于去头,实际要减去1才是新的块的序号
                        uint nBlockIndex = (seqKey - 1) / maxBlockNum;
                        // A block is created the first time one of its records appears, sized by
                        // the record size and records per block.
                        if (!dicData.ContainsKey(nBlockIndex))
                        {
                            dicData[nBlockIndex] = new NdcFile.BlockDfData(nBlockIndex, blockSize, maxBlockNum);
                        }

                        //有重复数据写入
                        if (seq.ContainsKey(seqKey))
                        {
                            // A sequence seen earlier in this call is still passed to AddData
                            // again and listed for the single LogHit after the loop; the seq map
                            // only covers one call, so repeats across batches are not noticed
                            // here.
                            seq[seqKey] = true;
                            repeats.Add(seqKey);
                            dicData[nBlockIndex].AddData(seqKey, dfs);
                            nPreSeq = seqKey;
                        }
                        //排除重复数据
                        else
                        {
                            // First sight of a sequence: a gap from the previous number is logged
                            // but the record is kept. The first record of each call is never
                            // compared because nPreSeq starts at 0, so gaps between batches are
                            // not reported.
                            seq[seqKey] = false;
                            //正常序号为preSeq+1
                            if (nPreSeq > 0 && seqKey != nPreSeq + 1)
                            {
                                LogFile.LogErr(string.Format("数据序号不连续，前一条数据序号为{0},后一条数据序号为{1},可能出现数据缺失", nPreSeq,
                                    seqKey));
                            }

                            dicData[nBlockIndex].AddData(seqKey, dfs);
                            nPreSeq = seqKey;
                        }
                    }
                }

                if (repeats.Count > 0)
                {
                    LogFile.LogHit(string.Format("DF数据序号{0}重复", string.Join(",", repeats)));
                }

                return dicData;
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                // An exception returns a fresh empty dictionary, dropping every block built so
                // far, including the lastBlock passed in.
                return new Dictionary<uint, NdcFile.BlockDfData>();
            }
        }

        /// <summary>
        /// 获取通道DF的数据
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="nZwjNuid"></param>
        /// <param name="nRealChlID"></param>
        /// <param name="nTestID"></param>
        /// <param name="nNdcLastSeqID"></param>
        /// <param name="listDfData"></param>
        /// <param name="nDfSize"></param>
        /// <returns></returns>
        public static bool GetChlDfData(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID, uint nNdcLastSeqID, out List<byte[]> listDfData, out uint nDfSize)
        {
            // Loads every DF record of the test in one pass and returns one record per distinct
            // sequence number, failing on any gap.
            listDfData = new List<byte[]>();
            nDfSize = 0;
            try
            {
                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(strIP, nZwjNuid, nRealChlID);
                }

                uint unitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);

                //拼接查询表名(可能会有多个表)
                string strBaseTableName = string.Format("bts902_data_df_blob_{0}_{1}", string.Format("{0:x8}", unitNuid), nRealChlID);
                List<string> tableList = GetLikeTableName(strIP, strBaseTableName);
                List<string> LstSql = new List<string>();
                int nCount = tableList.Count;
                if (nCount <= 0)
                {
                    return false;
                }

                //拼接查询sql
                for (int i = 0; i < nCount; i++)
                {
                    // Every column of each table is selected, in sequence order within each table.
                    LstSql.Add(string.Format("select * from {0} where chltest_uid ={1} order by test_datasn_min", tableList[i], nTestID));
                }

                string SQL = string.Empty;
                //按创建时间先后顺序拼接sql
                if (LstSql.Count > 1)
                {
                    SQL = string.Format("({0})", string.Join(") UNION ALL (", LstSql));
                }
                else //基础表也没有多少份
                {
                    SQL = LstSql[0];
                }

                var dataView = Execute(strIP, SQL);
                if ((dataView == null) || (dataView.Count < 1))
                {
                    return false;
                }

                nCount = dataView.Count;
                //最低序号为1
                uint min = Sql.ParseUInt32(dataView, 0, "test_datasn_min");
                // The first row must begin at sequence 1 or nothing is returned.
                if (min != 1)
                {
                    LogFile.LogErr(string.Format("查询DF数据异常,sql:{0}, 第一条DF数据序号{1} != 1", SQL, min));
                    return false;
                }
                else
                {
                    // The record size again comes from the first row and is applied to every blob.
                    nDfSize = Sql.ParseUInt32(dataView, 0, "test_len");
                    int start = 0;
                    Dictionary<uint, byte[]> dfData = new Dictionary<uint, byte[]>();
                    List<uint> repeats = new List<uint>();
                    uint nPreSeq = 0;
                    for (int i = 0; i < nCount; i++)
                    {
                        var listByte = Sql.ParseBytes(dataView, i, "test_data").ToList();
                        var haveRec = listByte.Count / nDfSize;
                        for (var j = 0; j < haveRec; j++)
                        {
                            var dfs = listByte.GetRange((int)(j * nDfSize), (int)nDfSize).ToArray();
                            start = 8;
                            uint seqKey = EncodeDecodeBase.DecodeUInt32(dfs, ref start, false);
                            //有重复数据写入
                            if (dfData.ContainsKey(seqKey))
                            {
                                // A repeated sequence replaces the record stored earlier, so the
                                // last copy read wins; repeats are not checked for gaps.
                                dfData[seqKey] = dfs;
                                repeats.Add(seqKey);
                                nPreSeq = seqKey;
                            }
                            //排除重复数据
                            else
                            {
                                //正常序号为preSeq+1
                                if (nPreSeq > 0 && seqKey != nPreSeq + 1)
                                {
                                    LogFile.LogErr(string.Format("数据序号不连续，前一条数据序号为{0},后一条数据序号为{1}", nPreSeq,
                                        seqKey));
                                    // Any gap ends the call with false and discards everything
                                    // read, unlike the task-based overload, which only logs gaps.
                                    return false;
                                }

                                dfData[seqKey] = dfs;
                                nPreSeq = seqKey;
                            }
                        }
                    }

                    if (repeats.Count > 0)
                    {
                        LogFile.LogErr(string.Format("DF数据序号{0}重复", string.Join(",", repeats)));
                    }
                    // One byte array per distinct sequence number, taken from the dictionary's
                    // values.
                    listDfData = dfData.Values.ToList();
                    return true;
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return false;
            }
        }

        /// <summary>
        /// 碰撞获取最新实时日志
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="listLogData"></param>
        /// <returns></returns>
        public static bool GetChlRealLogData(string strIP, List<Channel> listChl, out List<NdaFile.NdaLog9> listLogData)
        {
            // Gathers the current test's logs for each channel from its start time to now.
            listLogData = new List<NdaFile.NdaLog9>();
            try
            {
                int nCount = listChl.Count;
                for (int i = 0; i < nCount; i++)
                {
                    var chl = listChl[i];

                    // The channel's RtTestID is used when nonzero; otherwise the newest test of
                    // the channel is looked up.
                    var nTestID = GetCurrTestID(strIP, chl.Zwj.Nuid, chl.RealChlID, chl.RtTestID);
                    var nStart = GetStartTimeUInt64(strIP, chl.Zwj.Nuid, chl.RealChlID, nTestID);

                    // The end is now in microseconds, elapsed milliseconds since the epoch times
                    // 1000, the same unit as the stored times.
                    var nEnd = (ulong)((DateTime.Now - new DateTime(1970, 1, 1)).TotalMilliseconds) * 1000;
                    List<NdaFile.NdaLog9> logList;
                    GetChlAllLogData(strIP, (ushort)chl.Zwj.DevType, chl.DevID, chl.Zwj.Nuid, chl.UnitIDDisplay, chl.RealChlID, nTestID,
                        nStart, nEnd, out logList);

                    // The bool from GetChlAllLogData is not used; it assigns an empty list before
                    // anything else, so a channel that fails adds nothing and the loop moves on.
                    if (logList.Count > 0)
                    {
                        listLogData.AddRange(logList);
                    }
                }
                // True even when channels produced no logs; false only when an exception stops the
                // loop, and listLogData then keeps the logs of the channels handled before.
                return true;
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return false;
            }
        }

        /// <summary>
        /// 碰撞获取历史日志
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="listLogData"></param>
        /// <returns></returns>
        public static bool GetChlHisLogData(string strIP, List<Channel> listChl, ulong nStart, ulong nEnd, out List<NdaFile.NdaLog9> listLogData)
        {
            listLogData = new List<NdaFile.NdaLog9>();
            try
            {
                int nCount = listChl.Count;
                for (int i = 0; i < nCount; i++)
                {
                    var chl = listChl[i];
                    // Device logs come from the channel's comprehensive tables, selected by
                    // mid_nuid and the time window rather than by test, so rows of several tests
                    // may appear; each keeps its own chltest_uid as test ID.
                    uint nUnitNuid = BTS9.BTS.ChangeNuid(chl.Zwj.Nuid);

                    //拼接查询表名(可能会有多个表)
                    string strBaseTableName = string.Format("bts902_data_comprehensive_{0}_{1}", string.Format("{0:x8}", nUnitNuid), chl.RealChlID);
                    List<string> tableList = GetLikeTableName(strIP, strBaseTableName);
                    List<string> LstSql = new List<string>();
                    int aggregateCount = tableList.Count;
                    // A channel without any comprehensive table is skipped entirely, its client
                    // logs included.
                    if (aggregateCount > 0)
                    {
                        //拼接查询sql
                        for (int j = 0; j < aggregateCount; j++)
                        {
                            LstSql.Add(string.Format("select test_data, chltest_uid, test_atime from {0} where " +
                                    "mid_nuid = {1} and test_atime >= {2} and test_atime <= {3} and data_type >= 170 and data_type <= 172 order by test_datasn", tableList[j], chl.Zwj.Nuid, nStart, nEnd));
                        }

                        string SQL = string.Empty;
                        //按创建时间先后顺序拼接sql
                        if (LstSql.Count > 1)
                        {
                            SQL = string.Format("({0})", string.Join(") UNION ALL (", LstSql));
                        }
                        else //基础表也没有多少份
                        {
                            SQL = LstSql[0];
                        }
                        DataView dataView = Execute(strIP, SQL);
                        if (dataView == null)
                        {
                            // A failed query for any channel ends the whole call with false;
                            // channels already added stay in listLogData and the remaining ones
                            // are not read.
                            return false;
                        }

                        List<NdaFile.NdaLog9> listBuf = new List<NdaFile.NdaLog9>();
                        aggregateCount = dataView.Count;
                        for (int j = 0; j < aggregateCount; j++)
                        {
                            List<byte> list = Sql.ParseBytes(dataView, j, "test_data").ToList();
                            NdaFile.NdaLog9 log9 = new NdaFile.NdaLog9();

                            log9.AnalysisDfData(list);
                            log9.btDevType = (byte)chl.Zwj.DevType;
                            log9.wDevId = chl.DevID;
                            log9.btUnitID = (byte)chl.UnitIDDisplay;
                            log9.btPhyChlID = (byte)chl.RealChlID;
                            log9.dwTestID = Sql.ParseUInt32(dataView, j, "chltest_uid");
                            log9.dwMidNuid = chl.Zwj.Nuid;
                            log9.dwUnitNuid = nUnitNuid;
                            log9.u64LocalTime = Sql.ParseUInt64(dataView, j, "test_atime");
                            listBuf.Add(log9);
                        }

                        //碰撞上位机日志,直接内部进行排序返回,历史日志需要
                        List<NdaFile.NdaLog9> listFromCmp = new List<NdaFile.NdaLog9>();
                        //首先内部产生
                        if (listBuf.Count > 0)
                        {
                            listFromCmp.AddRange(listBuf);
                        }
                        // list中的时间跨度没有日志多相差2-3s,这样容易漏做
                        List<NdaFile.NdaLog9> listClient;
                        // Client logs are fetched with test ID 0 and bOffSet false, so the window
                        // is used exactly as given, without the five-second widening.
                        bool bGet = GetChlClientSvrLogData(strIP, (ushort)chl.Zwj.DevType, chl.DevID, chl.Zwj.Nuid, chl.UnitIDDisplay, chl.RealChlID, 0, nStart, nEnd, out listClient, false);
                        // The channel's device and client logs are added only when this fetch
                        // returns true; a false return drops the device logs gathered above for
                        // this channel.
                        if (bGet)
                        {
                            if (listClient.Count > 0)
                            {
                                listFromCmp.AddRange(listClient);
                            }

                            // Both sources are sorted together by local time; OrderBy is stable,
                            // so device logs stay ahead of client logs with the same time.
                            var listT = listFromCmp.OrderBy(p => p.u64LocalTime).ToList();
                            if (listT.Count > 0)
                            {
                                listLogData.AddRange(listT);
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取实时所有日志
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="btDevType"></param>
        /// <param name="nZwjNuid"></param>
        /// <param name="btUnitID"></param>
        /// <param name="nRealChlID"></param>
        /// <param name="nTestID"></param>
        /// <param name="nStart"></param>
        /// <param name="nEnd"></param>
        /// <param name="listLogData"></param>
        /// <returns></returns>
        public static bool GetChlAllLogData(string strIP, ushort btDevType, int nDevID, uint nZwjNuid, int btUnitID, int nRealChlID, uint nTestID, ulong nStart, ulong nEnd, out List<NdaFile.NdaLog9> listLogData)
        {
            // Combines device logs of the test with client logs of the time window, sorted by
            // time; either part failing makes the whole call fail with an empty list.
            listLogData = new List<NdaFile.NdaLog9>();
            try
            {
                List<NdaFile.NdaLog9> listDevLog;
                // A channel with no comprehensive table makes GetChlDevLogData return false, so
                // this call returns false too.
                bool bRet = GetChlDevLogData(strIP, btDevType, nDevID, nZwjNuid, btUnitID, nRealChlID, nTestID, out listDevLog);
                if (!bRet)
                {
                    return false;
                }
                List<NdaFile.NdaLog9> listClientLog;
                // Client logs use the default bOffSet, so the window is widened by five seconds on
                // each side.
                bRet = GetChlClientSvrLogData(strIP, btDevType, nDevID, nZwjNuid, btUnitID, nRealChlID, nTestID, nStart, nEnd, out listClientLog);
                if (!bRet)
                {
                    return false;
                }

                List<NdaFile.NdaLog9> list = new List<NdaFile.NdaLog9>();
                list.AddRange(listDevLog);
                list.AddRange(listClientLog);

                //按时间排序
                listLogData = list.OrderBy(p => p.u64LocalTime).ToList();
                return true;
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取通道数据表的日志
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="btDevType"></param>
        /// <param name="nZwjNuid"></param>
        /// <param name="btUnitID"></param>
        /// <param name="nRealChlID"></param>
        /// <param name="nTestID"></param>
        /// <param name="listLogData"></param>
        /// <returns></returns>
        public static bool GetChlDevLogData(string strIP, ushort btDevType, int nDevID, uint nZwjNuid, int btUnitID, int nRealChlID, uint nTestID, out List<NdaFile.NdaLog9> listLogData)
        {
            listLogData = new List<NdaFile.NdaLog9>();
            try
            {
                // Table naming follows the DF tables, with the comprehensive prefix, the
                // ChangeNuid value in eight hex digits and the channel.
                uint nUnitNum = BTS9.BTS.ChangeNuid(nZwjNuid);
                //拼接查询表名(可能会有多个表)
                string strBaseTableName = string.Format("bts902_data_comprehensive_{0}_{1}", string.Format("{0:x8}", nUnitNum), nRealChlID);
                List<string> tableList = GetLikeTableName(strIP, strBaseTableName);
                List<string> LstSql = new List<string>();
                int nCount = tableList.Count;
                if (nCount <= 0)
                {
                    // No table gives false rather than an empty success.
                    return false;
                }

                //拼接查询sql
                for (int i = 0; i < nCount; i++)
                {
                    // Rows with data_type 170 to 172 for this test, in test_datasn order within
                    // each table.
                    LstSql.Add(string.Format("select test_data, test_atime from {0} where chltest_uid ={1} and data_type >= 170 and data_type <= 172 order by test_datasn", tableList[i], nTestID));
                }

                string SQL = string.Empty;
                //按创建时间先后顺序拼接sql
                if (LstSql.Count > 1)
                {
                    SQL = string.Format("({0})", string.Join(") UNION ALL (", LstSql));
                }
                else //基础表也没有多少份
                {
                    SQL = LstSql[0];
                }
                DataView dataView = Execute(strIP, SQL);
                // A failed query gives false; zero rows give true with an empty list.
                if (dataView == null)
                {
                    return false;
                }

                nCount = dataView.Count;
                for (int i = 0; i < nCount; i++)
                {
                    List<byte> list = Sql.ParseBytes(dataView, i, "test_data").ToList();
                    NdaFile.NdaLog9 log9 = new NdaFile.NdaLog9();

                    // AnalysisDfData decodes the blob first; the identity fields set afterwards
                    // come from the arguments, so those values take precedence over anything
                    // decoded.
                    log9.AnalysisDfData(list);
                    log9.btDevType = (byte)btDevType;
                    // Identity values are narrowed by casts: device ID to 16 bits, unit and
                    // channel to 8 bits, so a channel of 300 would be stored as 44.
                    log9.wDevId = (ushort)nDevID;
                    log9.btUnitID = (byte)btUnitID;
                    log9.btPhyChlID = (byte)nRealChlID;
                    log9.dwTestID = nTestID;
                    log9.dwMidNuid = nZwjNuid;
                    log9.dwUnitNuid = nUnitNum;

                    log9.u64LocalTime = Sql.ParseUInt64(dataView, i, "test_atime");
                    listLogData.Add(log9);
                }

                return true;
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取通道数据表里的上下位日志
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="btDevType"></param>
        /// <param name="nZwjNuid"></param>
        /// <param name="btUnitID"></param>
        /// <param name="nRealChlID"></param>
        /// <param name="nTestID"></param>
        /// <param name="listLogData"></param>
        /// <returns></returns>
        public static bool GetChlClientSvrLogData(string strIP, ushort btDevType, int nDevID, uint nZwjNuid, int btUnitID, int nRealChlID, uint nTestID, ulong nStart, ulong nEnd, out List<NdaFile.NdaLog9> listLogData, bool bOffSet = true)
        {
            listLogData = new List<NdaFile.NdaLog9>();
            try
            {
                uint unitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
                // A base ending in "_" makes GetLikeTableName keep every log table, sorted by
                // name.
                string strBaseTable = "bts902_bts_log_h_";

                //模糊匹配符合条件的日志表
                List<string> tableList = GetLikeTableName(strIP, strBaseTable);

                //确定时间跨度
                DateTime dtBase = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                // Window ends are converted to local time the same way as GetStartTime,
                // microseconds divided by 1000 onto the local epoch.
                DateTime dtStart = dtBase.AddMilliseconds(nStart / 1000);
                DateTime dtEnd = dtBase.AddMilliseconds(nEnd / 1000);

                //匹配所有年月日时间戳符合的表名最接近开始的日志表
                string strStartTime = dtStart.Year.ToString("D4") + dtStart.Month.ToString("D2") + (dtStart.Day / 15 * 15).ToString("D2");
                // Log tables are split by half month: the suffix is year, two-digit month and the
                // day rounded down to 00, 15 or 30. Day 14 gives 00, day 15 gives 15, day 31 gives
                // 30.
                string strEndTime = dtEnd.Year.ToString("D4") + dtEnd.Month.ToString("D2") + (dtEnd.Day / 15 * 15).ToString("D2");

                // Both suffixes must name an existing table; if either is missing the gap is
                // logged and true is returned with no logs, so callers see success.
                int nStartIndex = tableList.FindIndex(p => p.EndsWith(strStartTime));
                int nEndIndex = tableList.FindIndex(p => p.EndsWith(strEndTime));
                if (nStartIndex == -1 || nEndIndex == -1)
                {
                    LogFile.LogErr(string.Format("未找到相应的表名开始时间({0})~结束时间({1})的日志表", dtStart.ToString("yyyyMMdd HH:mm:ss"), dtEnd.ToString("yyyyMMdd HH:mm:ss")));
                    return true;
                }

                // Because names sort by their date suffix, the range from the start index to the
                // end index holds the start table, the end table and every table between them.
                var findTable = tableList.GetRange(nStartIndex, nEndIndex - nStartIndex + 1); //从旧->新
                List<string> LstSql = new List<string>();
                //按照创建时间来拼接sql语句，从旧的->新的表
                int nCount = findTable.Count;
                if (nCount <= 0)
                {
                    return false;
                }

                // Widening of 5,000,000 time units, five seconds in microseconds, applied to both
                // ends of the window; bOffSet false sets it to 0.
                ulong offset = 5 * 1000 * 1000;
                if (!bOffSet)
                {
                    offset = 0;
                }
                //拼接sql语句
                for (int i = 0; i < nCount; i++)
                {
                    // Each log table is filtered by Zwj type, unit NUID, channel, the widened
                    // window and log types 171 and 172. The test ID is not part of the filter;
                    // every returned log is stamped with nTestID instead.
                    StringBuilder strSql = new StringBuilder("select log_type, log_code, test_atime, user_name, host_addr, host_name from " + findTable[i] + " where ");
                    strSql.Append(string.Format(" mid_type = {0} and unit_nuid = {1} and chl_phyid = {2} and ", btDevType, unitNuid, nRealChlID));
                    strSql.Append(string.Format(" test_atime >= {0} and test_atime <= {1} and ", nStart - offset, nEnd + offset));
                    //所有上位的日志
                    strSql.Append(" log_type >= 171 and log_type <= 172 ");
                    strSql.Append(" order by test_atime");
                    LstSql.Add(strSql.ToString());
                }

                string SQL = string.Empty;
                //按创建时间先后顺序拼接sql
                if (LstSql.Count > 1)
                {
                    SQL = string.Format("({0})", string.Join(") UNION ALL (", LstSql));
                }
                else //基础表也没有多少份
                {
                    SQL = LstSql[0];
                }

                DataView dataView = Execute(strIP, SQL);
                if (dataView == null)
                {
                    return false;
                }

                nCount = dataView.Count;
                for (int i = 0; i < nCount; i++)
                {
                    NdaFile.NdaLog9 log9 = new NdaFile.NdaLog9();
                    // log_type is stored in btDataFlag; device, unit, channel and test come from
                    // the arguments rather than from columns.
                    log9.btDataFlag = (byte)Sql.ParseInt32(dataView, i, "log_type");
                    log9.btDevType = (byte)btDevType;
                    log9.wDevId = (ushort)nDevID;
                    log9.btUnitID = (byte)btUnitID;
                    log9.dwTestID = nTestID;
                    log9.dwMidNuid = nZwjNuid;
                    log9.btPhyChlID = (byte)nRealChlID;
                    log9.dwUnitNuid = unitNuid;
                    log9.dwLogCode = Sql.ParseUInt32(dataView, i, "log_code");
                    log9.u64LocalTime = Sql.ParseUInt64(dataView, i, "test_atime");
                    // Text columns are copied into zeroed buffers of 32, 32 and 64 bytes. A
                    // converted value longer than its buffer makes CopyTo throw, which ends the
                    // call with false.
                    log9.vcUserName = new byte[32];
                    log9.vcHostAddr = new byte[32];
                    log9.vcHostName = new byte[64];
                    StrChg.StrToByte(Sql.ParseStr(dataView, i, "user_name").Trim()).CopyTo(log9.vcUserName, 0);
                    StrChg.StrToByte(Sql.ParseStr(dataView, i, "host_addr").Trim()).CopyTo(log9.vcHostAddr, 0);
                    StrChg.StrToByte(Sql.ParseStr(dataView, i, "host_name").Trim()).CopyTo(log9.vcHostName, 0);
                    listLogData.Add(log9);
                }
                return true;
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return false;
            }
        }

        /// <summary>
        /// 保存服务器测试过程中产生的日志，把收到的日志放到日志表中，用于后面的查询显示
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="listLogData"></param>
        public static void SaveClientLog(string strIP, List<NdaFile.NdaLog9> listLogData)
        {
            // Writes each log into the half-month log table of its time, creating that table when
            // needed and skipping logs already stored.
            try
            {
                int nCount = listLogData.Count;
                if (nCount <= 0)
                {
                    return;
                }
                string strBaseTable = "bts902_bts_log_h_";

                //模糊匹配符合条件的日志表
                List<string> tableList = GetLikeTableName(strIP, strBaseTable);

                for (int i = 0; i < nCount; i++)
                {
                    NdaFile.NdaLog9 log = listLogData[i];

                    DateTime dtBase = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                    DateTime dtLog = dtBase.AddMilliseconds(log.u64LocalTime / 1000);
                    // A time that converts to the base's own date, such as 0, is skipped without
                    // writing.
                    if (dtLog.Year == 1970 && dtLog.Month == 1 && dtLog.Day == 1)
                    {
                        continue;
                    }

                    //匹配所有年月日时间戳符合的表名最接近开始的日志表
                    string strTime = dtLog.Year.ToString("D4") + dtLog.Month.ToString("D2") + (dtLog.Day / 15 * 15).ToString("D2");

                    string strTable = string.Empty;
                    int nStartIndex = tableList.FindIndex(p => p.EndsWith(strTime));
                    // A missing table is created and added to the local list, so later logs of the
                    // same half month reuse it without another lookup; if creation fails the log
                    // is skipped.
                    if (nStartIndex == -1) //不存在则创建
                    {
                        strTable = strBaseTable + strTime;
                        if (!CreateLogTable(strIP, strTable))
                        {
                            continue;
                        }
                        tableList.Add(strTable);
                    }
                    else
                    {
                        strTable = tableList[nStartIndex];
                    }

                    int nLogLeven = 0;
                    // Level comes from the log code: codes from 4293918721 up to but not including
                    // 4294901761 get 80, codes from 4294901761 up get 90, all others 0.
                    if (log.dwLogCode >= 4293918721 && log.dwLogCode < 4294901761)
                    {
                        nLogLeven = 80;
                    }
                    else if (log.dwLogCode >= 4294901761)
                    {
                        nLogLeven = 90;
                    }


                    //判断服务器是否已存在该日志
                    ulong nOffSet = 2 * 1000 * 1000;
                    // Duplicate check: a row with the same device, unit, channel and log code in
                    // the two seconds (2,000,000 µs) before this log's time, both ends excluded,
                    // counts as already stored.
                    StringBuilder strSearch = new StringBuilder("select mid_type, mid_nuid, mid_dev_id, unit_id, chl_phyid, test_id, prikey from " + strTable + " where ");
                    strSearch.Append(string.Format(" mid_type = {0} and mid_nuid = {1} and mid_dev_id = {2} and", log.btDevType, log.dwMidNuid, log.wDevId));
                    strSearch.Append(string.Format(" unit_nuid = {0} and unit_id = {1} and", log.dwUnitNuid, log.btUnitID));
                    strSearch.Append(string.Format(" chl_phyid = {0} and log_code = {1} and", log.btPhyChlID, log.dwLogCode));
                    strSearch.Append(string.Format(" test_atime > {0} and test_atime < {1} order by test_atime desc limit 1",
                        (log.u64LocalTime - nOffSet), log.u64LocalTime));
                    DataView searchView = Execute(strIP, strSearch.ToString());
                    if ((searchView != null) && (searchView.Count > 0)) //已存在该日志
                    {
                        string strLog = string.Empty;
                        // For the hint message only, the log text is looked up in English through
                        // DevLog; an unknown or blank text falls back to the undefined-log
                        // resource string and the code in hex.
                        if (DevLog.GetInstance().DicLogs9.ContainsKey(log.dwLogCode))
                        {
                            strLog = DevLog.GetInstance().DicLogs9[log.dwLogCode].Text(SysConfigParam.Language_Tpye.EN_US);
                        }
                        if (string.IsNullOrWhiteSpace(strLog))
                        {
                            strLog = string.Format("{0}：0x{1:X}", Common.Resource.Resource.undefineLog, log.dwLogCode);
                        }
                        uint nTestID = Sql.ParseUInt32(searchView, 0, "test_id");
                        LogFile.LogHit(string.Format("通道{0}-BTS9-{1}-{2}-{3}-{4},测试ID({5}),查询数据库已存在该条日志0x{6:X}({7})",
                            strIP, log.btDevType, log.wDevId, log.btUnitID, log.btPhyChlID, nTestID, log.dwLogCode, strLog));
                    }
                    else
                    {
                        //保存该日志
                        StringBuilder strsql = new StringBuilder("REPLACE INTO " + strTable + "(mid_dev_id, log_type, mid_type, mid_nuid, unit_nuid, unit_id, " +
                            "chl_phyid, chl_idrow, chl_idcol, chl_idauxchlindex, test_id, test_atime, log_code, level_code, user_name, host_addr, host_name,log_desc) VALUES");
                        // prikey is not supplied, so under CreateLogTable's layout each REPLACE
                        // adds a new auto-increment row. Text fields are escaped and quoted;
                        // numbers are written as they are.
                        strsql.Append(string.Format("({0}, {1}, {2}, {3}, {4},", log.wDevId, log.btDataFlag, log.btDevType, log.dwMidNuid, log.dwUnitNuid));
                        strsql.Append(string.Format(" {0}, {1}, {2}, {3}, {4},", log.btUnitID, log.btPhyChlID, log.btChlIDRow, log.btChlIDCol, log.btChlIDAuxChlIndex));
                        strsql.Append(string.Format(" {0}, {1}, {2}, {3}, '{4}',", log.dwTestID, log.u64LocalTime, log.dwLogCode, nLogLeven, EscapeSql(StrChg.ByteToStr(log.vcUserName, true))));
                        strsql.Append(" '" + EscapeSql(StrChg.ByteToStr(log.vcHostAddr, true)) + "', '" + EscapeSql(StrChg.ByteToStr(log.vcHostName, true)) + "', '" + EscapeSql(StrChg.ByteToStr(log.vcLogDesc, true)) + "')");
                        ExecuteNonQuery(strIP, strsql.ToString());
                    }
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// 创建日志表
        /// </summary>
        /// <param name="strSvr"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        public static bool CreateLogTable(string strSvr, string strName)
        {
            try
            {
                // IF NOT EXISTS makes the call harmless for an existing table, which then keeps
                // its own layout.
                StringBuilder strsql = new StringBuilder("CREATE TABLE IF NOT EXISTS `" + strName + "` (");
                strsql.Append("`prikey` int(10) unsigned NOT NULL AUTO_INCREMENT COMMENT '自增主键',");
                strsql.Append("`mid_dev_id` int(10) unsigned NOT NULL DEFAULT '0' COMMENT '设备ID',");
                strsql.Append("`log_type` tinyint(3) unsigned NOT NULL DEFAULT '0' COMMENT '日志类型, 参见 EnumDFDataType',");
                strsql.Append("`mid_type` tinyint(3) unsigned NOT NULL DEFAULT '0' COMMENT '中位机类型',");
                strsql.Append("`mid_nuid` int(10) unsigned NOT NULL DEFAULT '0' COMMENT '中位机 NUID',");
                strsql.Append("`unit_nuid` int(10) unsigned NOT NULL DEFAULT '0' COMMENT '单元 NUID',");
                strsql.Append("`unit_id` tinyint(3) unsigned NOT NULL DEFAULT '0' COMMENT '子设备号',");
                strsql.Append("`chl_phyid` tinyint(3) unsigned NOT NULL DEFAULT '0' COMMENT '物理通道号',");
                strsql.Append("`chl_idrow` tinyint(3) unsigned NOT NULL DEFAULT '0' COMMENT '产生此条日志的通道的行号和列号, 用于查询',");
                strsql.Append("`chl_idcol` tinyint(3) unsigned NOT NULL DEFAULT '0' COMMENT '产生此条日志的通道的行号和列号, 用于查询',");
                strsql.Append("`chl_idauxchlindex` tinyint(3) unsigned NOT NULL DEFAULT '0' COMMENT '辅助通道号, 用于查询',");
                strsql.Append("`test_id` int(10) unsigned NOT NULL DEFAULT '0' COMMENT '测试编号',");
                strsql.Append("`test_atime` bigint(20) unsigned NOT NULL DEFAULT '0' COMMENT '绝对时间',");
                strsql.Append("`log_code` int(10) unsigned NOT NULL DEFAULT '0' COMMENT '日志码',");
                strsql.Append("`level_code` int(10) unsigned NOT NULL DEFAULT '0' COMMENT '日志级别码',");
                strsql.Append("`user_name` varchar(32) DEFAULT '' COMMENT '用户名, 只有客户端日志时, 此项才有值',");
                strsql.Append("`host_addr` varchar(32) DEFAULT '' COMMENT '主机地址',");
                strsql.Append("`host_name` varchar(32) DEFAULT '' COMMENT '主机名',");
                strsql.Append("`log_desc` varchar(128) DEFAULT '' COMMENT '日志描述',");
                strsql.Append("PRIMARY KEY(`prikey`),");
                strsql.Append("KEY `mid_nuid` (`mid_nuid`,`unit_id`)");
                // MyISAM with latin1, the same charset used for connections.
                strsql.Append(") ENGINE = MyISAM AUTO_INCREMENT = 114 DEFAULT CHARSET = latin1");

                int nRet = ExecuteNonQuery(strSvr, strsql.ToString());
                // Only -1 from ExecuteNonQuery counts as failure.
                if (nRet == -1)
                {
                    return false;
                }

                return true;
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return false;
            }
        }
        #endregion 通道记录数据和日志数据相关

        /// <summary>
        /// 获取条码
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        public static string GetBarcode(Channel chl, uint nTestID)
        {
            // Uses the channel's device type, server and Zwj with the given test ID; a zero ID is
            // resolved by the main overload.
            if (chl.Zwj == null)
            {
                return string.Empty;
            }
            return GetBarcode(chl.SvrIP, (byte)chl.DevType, chl.Zwj.Nuid, chl.RealChlID, nTestID);
        }

        /// <summary>
        /// 获取条码
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        public static string GetBarcode(Channel chl)
        {
            if (chl.Zwj == null)
            {
                return string.Empty;
            }
            // Passes the channel's stored TestID; when that is 0 the main overload looks up the
            // newest test.
            return GetBarcode(chl.SvrIP, (byte)chl.DevType, chl.Zwj.Nuid, chl.RealChlID, chl.TestID);
        }

        /// <summary>
        /// 获取条码
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="btDevType"></param>
        /// <param name="nZwjNuid"></param>
        /// <param name="nRealChlID"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static string GetBarcode(string strIP, byte btDevType, uint nZwjNuid, int nRealChlID, uint nTestID = 0)
        {
            try
            {
                // Only device types that DevType.Is9S accepts are looked up; others get an empty
                // string with no query.
                if (!DevType.Is9S(btDevType))
                {
                    return string.Empty;
                }

                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(strIP, nZwjNuid, nRealChlID);
                }
                var unitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);

                // The test's start time picks the half-month barcode table, the same way
                // UpdateBarcode picks it when writing, so a barcode saved for a test is found
                // again from the same start time.
                DateTime bgnTime = GetStartTime(strIP, nZwjNuid, nRealChlID, nTestID);
                // The base date means the start time could not be read, so no table can be chosen.
                if(bgnTime.Year == 1970 && bgnTime.Month==1 && bgnTime.Day==1)
                {
                    return string.Empty;
                }
                string strTime = bgnTime.Year.ToString("D4") + bgnTime.Month.ToString("D2") + (bgnTime.Day / 15 * 15).ToString("D2");
                string strTable = string.Format("bts902_barcode_h_{0}", strTime);

                // The row is matched by the raw Zwj NUID, the ChangeNuid unit NUID, channel and
                // test.
                string strSql = string.Format("select barcode from {0} where mid_nuid={1} and unit_nuid={2} and chl_phyid={3} and test_id={4}",
                    strTable, nZwjNuid, unitNuid, nRealChlID, nTestID);
                DataView dataView = Execute(strIP, strSql);
                if ((dataView == null) || (dataView.Count <= 0))
                {
                    return string.Empty;
                }

                // The stored barcode goes through ChangeBarcode twice before being returned.
                return Common.StrChg.ChangeBarcode(Common.StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "barcode")));
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取批次
        /// </summary>
        /// <param name="chl"></param>
        /// <returns></returns>
        public static string GetBatch(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            // Unlike GetBarcode, no device-type check is made, a missing row returns null rather
            // than an empty string, and there is no try block, so exceptions reach the caller.
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(strIP, nZwjNuid, nRealChlID);
            }
            uint unitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
            string strSql = "select  batch from bts902_testinfo_h_" + string.Format("{0:x8}", unitNuid) + "_" + nRealChlID.ToString() + " where chl_phyid=" + nRealChlID.ToString() + " and data_type=0 and test_id=" + nTestID.ToString() + " limit 1;";
            DataView dataView = Execute(strIP, strSql);
            if ((dataView == null) || (dataView.Count <= 0))
            {
                return null;
            }

            return Common.StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "batch"));
        }

        /// <summary>
        /// 获取操作人员
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="nZwjNuid"></param>
        /// <param name="nRealChlID"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static string GetCreator(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            // Same lookup as GetBatch on the creator column, with the same null result for a
            // missing row.
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(strIP, nZwjNuid, nRealChlID);
            }
            uint unitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
            string strSql = "select  creator from bts902_testinfo_h_" + string.Format("{0:x8}", unitNuid) + "_" + nRealChlID.ToString() + " where chl_phyid=" + nRealChlID.ToString() + " and data_type=0 and test_id=" + nTestID.ToString() + " limit 1;";
            DataView dataView = Execute(strIP, strSql);
            if ((dataView == null) || (dataView.Count <= 0))
            {
                return null;
            }

            return Common.StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "creator"));
        }

        /// <summary>
        /// 测试是否完成
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="devType"></param>
        /// <param name="nDevID"></param>
        /// <param name="nZwjNuid"></param>
        /// <param name="nUnitID"></param>
        /// <param name="nRealChlID"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static bool CheckFinish(string strIP, DevType.type devType, int nDevID, uint nZwjNuid, int nUnitID, int nRealChlID, uint nTestID)
        {
            //根据zwj nuid，单元是否存在新的测试来判断该通道是否做完上次，只要做过，无需判断是否正常上传完
            try
            {
                // Looks at up to 100 later tests of the channel, lowest first: the given test
                // counts as finished once any later test has test_datasn above 0. devType, nDevID
                // and nUnitID only feed the log text.
                uint unitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
                string strSql = "select  test_id, test_datasn from bts902_testinfo_h_" + string.Format("{0:x8}", unitNuid) + "_" + nRealChlID.ToString() + " where chl_phyid=" + nRealChlID.ToString() + " and data_type = 0 and test_id >" + nTestID.ToString() + " order by test_id limit 100;";
                DataView dataView = Execute(strIP, strSql);
                if ((dataView == null) || (dataView.Count <= 0))
                {
                    // No later test, or a failed query, gives false.
                    return false;
                }

                int nCount = dataView.Count;
                for (int i = 0; i < nCount; i++)
                {
                    if (Sql.ParseUInt32(dataView, i, "test_datasn") > 0)
                    {
                        uint nNewTestID = Sql.ParseUInt32(dataView, i, "test_id");
                        LogFile.LogHit(string.Format("通道{0}-{1}-{2}-{3}-{4}-{5}, 因testinfo表中测试ID为{6},已有测试数据, 判断为测试完成!", strIP, devType, nDevID, nUnitID, nRealChlID, nTestID, nNewTestID));
                        //已经确定所有的数据都上传,那么前一次的测试已经结束
                        return true;
                    }
                }

                return false;
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取步骤文件名
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="nZwjNuid"></param>
        /// <param name="nRealChlID"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static string GetStepFileName(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            // ChangeNuid runs before the zero-ID check here, which gives the same table name as
            // the other lookups.
            uint unitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(strIP, nZwjNuid, nRealChlID);
            }
            string strSql = "select  stepname from bts902_testinfo_h_" + string.Format("{0:x8}", unitNuid) + "_" + nRealChlID.ToString() + " where chl_phyid=" + nRealChlID.ToString() + " and data_type=0 and test_id=" + nTestID.ToString() + " limit 1;";
            DataView dataView = Execute(strIP, strSql);
            if ((dataView == null) || (dataView.Count <= 0))
            {
                return null;
            }

            return Common.StrChg.ChangeBarcode(Sql.ParseStr(dataView, 0, "stepname"));
        }

        /// <summary>
        /// 获取设备信息
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="nZwjNuid"></param>
        /// <param name="nRealChlID"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static NdaFile.NdaUnitInfo9 GetUnitInfo(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            // Decodes reserved1_data of the test row from offset 0 into an NdaUnitInfo9; no row
            // gives null.
            if (nTestID == 0)
            {
                nTestID = GetCurrTestID(strIP, nZwjNuid, nRealChlID);
            }
            //新增设备信息
            uint unitNuid = BTS9.BTS.ChangeNuid(nZwjNuid); //reserved1_data
            string strSql = "select reserved1_data from bts902_testinfo_h_" + string.Format("{0:x8}", unitNuid) + "_" + nRealChlID.ToString() +
                " where chl_phyid=" + nRealChlID.ToString() + " and data_type=0 and test_id=" + nTestID.ToString() + " limit 1;";
            DataView dataView = Execute(strIP, strSql);
            if ((dataView == null) || (dataView.Count <= 0))
            {
                return null;
            }
            //可以判断人机通道
            List<byte> buffer = Sql.ParseBytes(dataView, 0, "reserved1_data").ToList();
            NdaFile.NdaUnitInfo9 info = new NdaFile.NdaUnitInfo9();
            int nIndex = 0;
            info.Decode(buffer, ref nIndex, true);
            return info;
        }

        /// <summary>
        /// 更新条码
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="btDevType"></param>
        /// <param name="midType9"></param>
        /// <param name="nZwjNuid"></param>
        /// <param name="nUnitID"></param>
        /// <param name="nRealChlID"></param>
        /// <param name="strBarcode"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static bool UpdateBarcode(string strIP, byte btDevType, byte midType9, uint nZwjNuid, uint nUnitID, int nRealChlID, string strBarcode, uint nTestID = 0)
        {
            try
            {
                // Device types that DevType.Is9S rejects are treated as success with nothing
                // written.
                if (!DevType.Is9S(btDevType))
                {
                    return true;
                }
                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(strIP, nZwjNuid, nRealChlID);
                }

                uint unitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
                // The start time is needed to choose the table; a missing start, shown as the base
                // date, returns false.
                ulong nStarTime = GetStartTimeUInt64(strIP, nZwjNuid, nRealChlID, nTestID);
                DateTime dtBase = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                DateTime dtStart = dtBase.AddMilliseconds(nStarTime / 1000);
                if (dtStart.Year == 1970 && dtStart.Month == 1 && dtStart.Day == 1)
                {
                    return false;
                }

                // The barcode is trimmed, converted with UnicodeToUtf8Str and escaped before being
                // quoted. A null barcode makes Trim throw, which the catch turns into false.
                string utf8Str = EscapeSql(Common.StrChg.UnicodeToUtf8Str(strBarcode.Trim()));

                //bgn_time用nStarTime来带入
                string strTime = dtStart.Year.ToString("D4") + dtStart.Month.ToString("D2") + (dtStart.Day / 15 * 15).ToString("D2");
                string strTable = string.Format("bts902_barcode_h_{0}", strTime);
                // Writes the barcode with a single space as pallet code, the raw start time as
                // bgn_time and the server's NOW() as update_time. The table is not created here,
                // so it must already exist; an error shows as -1 and false.
                string strSql = "replace into " + strTable + " (mid_type, mid_nuid, unit_nuid, unit_id, chl_phyid, test_id, barcode, barcode_pallet," +
                    " bgn_time, update_time) values " +
                    string.Format("({0}, {1}, {2}, {3}, {4}, {5}, '{6}', ' ', {7}, NOW())", (byte)midType9, nZwjNuid, unitNuid, nUnitID, nRealChlID, nTestID, utf8Str, nStarTime);
                if (ExecuteNonQuery(strIP, strSql) == -1)
                {
                    LogFile.LogErr(string.Format("执行sql语句{0}失败", strSql));
                    return false;
                }

                return true;
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取服务器版本信息
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <param name="bSelect"></param>
        /// <returns></returns>
        public static string GetSvrVersionStr(string strSvrIP, bool bSelect = false)
        {
            // The lock covers both the cache and the database query, so concurrent callers wait
            // for one another even for different servers.
            lock (_lockSvrVerStr)
            {
                //常驻内存内用内存的
                if (!bSelect && _dicSvrVersionStr.ContainsKey(strSvrIP))
                {
                    // The cached value is returned unless bSelect asks for a fresh read.
                    return _dicSvrVersionStr[strSvrIP];
                }

                string strRet = string.Empty;
                try
                {
                    // Takes the row with the highest srvc_nuid.
                    string strSql = "select * from bts902_dbver order by srvc_nuid desc limit 1"; //获取最新的
                    DataView dataView = Execute(strSvrIP, strSql);
                    if ((dataView != null)
                        && (dataView.Count > 0))
                    {
                        strRet = Sql.ParseStr(dataView, 0, "db_ver");
                        if (!string.IsNullOrWhiteSpace(strRet))
                        {
                            //发布版去掉.R5
                            if (strRet.Contains(".R5"))
                            {
                                // Cuts the string at the last ".R5", dropping it and anything
                                // after it: "A.R5" becomes "A".
                                int nPos = strRet.LastIndexOf(".R5");
                                if (nPos >= 0)
                                {
                                    strRet = strRet.Substring(0, nPos);
                                }
                            }
                        }
                        // Stored even when the column is empty; when the query fails or finds no
                        // row nothing is cached, so the next call queries again.
                        _dicSvrVersionStr[strSvrIP] = strRet;
                    }
                }
                catch (Exception err)
                {
                    Console.WriteLine(err.ToString());
                }
                return strRet;
            }
        }
        #endregion 流程

        #region 步骤xml信息

        #region v9XML保存 仅9000系统内部使用

        /// <summary>
        /// 更新xml信息
        /// </summary>
        /// <param name="xmlInfo"></param>
        /// <param name="strIP"></param>
        /// <param name="btDevType"></param>
        /// <param name="strTableName"></param>
        /// <param name="nIndex"></param>
        public static void UpdateXmlInfo(StepStartXmlInfo xmlInfo, string strIP, byte btDevType, string strTableName = "", int nIndex = 0)
        {
            try
            {
                // Saves one row per channel in ListChlTestID, each with the same step XML,
                // protection XML, step name and versions.
                if (!DevType.Is9S(btDevType))
                {
                    return;
                }

                if (xmlInfo == null || xmlInfo.ListChlTestID == null || xmlInfo.ListChlTestID.Count <= 0)
                {
                    return;
                }

                // Without a table name the current month's table is used and created if missing;
                // the forcing overload passes an existing table instead.
                if (string.IsNullOrWhiteSpace(strTableName))
                {
                    strTableName = string.Format("Step_Start_Xml{0:yyyyMM}", DateTime.Now);
                    CreateStepStartXmlTable(strIP, strTableName);
                }
                int nCount = xmlInfo.ListChlTestID.Count;
                for (int i = 0; i < nCount; i++)
                {
                    // Tuple order is (Zwj NUID, unit ID, channel, test ID); the insert writes
                    // Item4 to test_id, Item1 to zwj_nuid, Item2 to unit_id and Item3 to chl_id.
                    var chlInfo = xmlInfo.ListChlTestID[i];
                    StringBuilder strBuilder = new StringBuilder("REPLACE INTO" + " " + strTableName + "(" +
                        "test_id, zwj_nuid, unit_id, chl_id, modify_id, step_name, step, advanced_prt, svr_ver, client_ver, hardware_ver, fireware_ver, other) VALUES");
                    var stepInfo = EscapeSql(xmlInfo.StepXmlInfo);
                    var advancedPrtInfo = EscapeSql(xmlInfo.AdvancedPrtXmlInfo);
                    // nIndex becomes modify_id. CreateStepStartXmlTable keys rows by test, Zwj
                    // NUID, unit, channel and modify_id, so saving again with the same index
                    // replaces that row.
                    strBuilder.Append(string.Format(
                        " ({0}, {1},{2}, {3}, {4}, '{5}','{6}','{7}', '{8}', '{9}', {10}, {11},'')",
                        chlInfo.Item4, chlInfo.Item1, chlInfo.Item2, chlInfo.Item3, nIndex, EscapeSql(xmlInfo.StepName), stepInfo, advancedPrtInfo,
                        EscapeSql(xmlInfo.SvrVersion), EscapeSql(xmlInfo.Version), xmlInfo.HardwareVer, xmlInfo.FirewareVer));

                    // Only successful writes are logged; a failed write leaves no message here.
                    if (ExecuteNonQuery(strIP, strBuilder.ToString()) != -1)
                    {
                        LogFile.LogHit(string.Format("通道{0}-{1}-{2}-{3},保存ID({4})XML信息{5}", string.Format("{0:X8}", chlInfo.Item1), chlInfo.Item2, chlInfo.Item3, chlInfo.Item4, nIndex, xmlInfo.StepName));
                    }
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// 强制更新xml信息
        /// </summary>
        /// <param name="xmlInfo"></param>
        /// <param name="strIP"></param>
        /// <param name="btDevType"></param>
        /// <param name="nuid"></param>
        /// <param name="btUnitID"></param>
        /// <param name="nChlID"></param>
        public static void UpdateXmlInfo(StepStartXmlInfo xmlInfo, string strIP, byte btDevType, uint nuid, byte btUnitID, int nChlID)
        {
            // Appends a new revision for one channel's current test: finds its latest stored row,
            // then saves with a modify_id one higher.
            try
            {
                if (!DevType.Is9S(btDevType))
                {
                    return;
                }

                if (xmlInfo == null)
                {
                    return;
                }
                // The newest test of the channel is always used, whatever the xmlInfo holds.
                uint nTestID = GetCurrTestID(strIP, nuid, nChlID);
                DateTime start = GetStartTime(strIP, nuid, nChlID, nTestID);
                if (start.Year == 1)
                {
                    return;
                }

                // Rows are looked for in the table of the start month, then the next month, then
                // the previous one; the first table holding a row for this channel and test wins.
                List<string> listTable = new List<string>();
                listTable.Add(string.Format("Step_Start_Xml{0:yyyyMM}", start));
                listTable.Add(string.Format("Step_Start_Xml{0:yyyyMM}", start.AddMonths(1)));
                listTable.Add(string.Format("Step_Start_Xml{0:yyyyMM}", start.AddMonths(-1)));


                int max = -1;
                int nCount = listTable.Count;

                string tableName = string.Empty;
                string step_name = string.Empty;
                for (int i = 0; i < nCount; i++)
                {
                    string strSql = string.Format("SELECT * FROM information_schema.TABLES where table_name='{0}' and TABLE_SCHEMA='{1}'",
                        listTable[i], DbName);
                    DataView dataView = Execute(strIP, strSql);
                    if ((dataView == null) || (dataView.Count == 0))
                    {
                        continue;
                    }
                    else
                    {
                        strSql = "select step_name, modify_id from " + listTable[i] + " where unit_id = " + btUnitID.ToString() +
                        " and chl_id = " + nChlID.ToString() + " and test_id = " + nTestID.ToString() + " and zwj_nuid = " + nuid.ToString() + " order by modify_id desc limit 1";
                        dataView = Execute(strIP, strSql);
                        if ((dataView != null) && (dataView.Count > 0))
                        {
                            max = Sql.ParseInt32(dataView, 0, "modify_id");
                            step_name = Sql.ParseStr(dataView, 0, "step_name");
                            tableName = listTable[i];
                            break;
                        }
                    }
                }
                // With no earlier row nothing is saved, so this overload never writes the first
                // revision.
                if (max == -1 || string.IsNullOrWhiteSpace(tableName))
                {
                    return;
                }

                // Latest modify_id 2 gives a new row with modify_id 3.
                max++;
                // The caller's xmlInfo is changed: its channel list is replaced by this single
                // channel, and an empty StepName is filled from the latest row.
                xmlInfo.ListChlTestID = new List<Tuple<uint, uint, int, uint>>();
                xmlInfo.ListChlTestID.Add(new Tuple<uint, uint, int, uint>(nuid, btUnitID, nChlID, nTestID));
                if (string.IsNullOrWhiteSpace(xmlInfo.StepName) && !string.IsNullOrWhiteSpace(step_name))
                {
                    xmlInfo.StepName = step_name;
                }

                UpdateXmlInfo(xmlInfo, strIP, btDevType, tableName, max);

            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// 创建步骤开始xml表
        /// </summary>
        /// <param name="strIp"></param>
        /// <param name="strTableName"></param>
        public static void CreateStepStartXmlTable(string strIp, string strTableName)
        {
            try
            {
                // One row per test, Zwj NUID, unit, channel and modify_id, as the primary key
                // states.
                StringBuilder strBuilder = new StringBuilder("create table if not exists ");
                strBuilder.Append("`" + strTableName + "` (\r\n");
                strBuilder.Append(" `test_id` INT(10) UNSIGNED NOT NULL DEFAULT '0' COMMENT '测试ID',\r\n");
                strBuilder.Append(" `zwj_nuid` INT(10) UNSIGNED NOT NULL DEFAULT '0' COMMENT '中位机nuid',\r\n");
                strBuilder.Append(" `unit_id` TINYINT(3) UNSIGNED NOT NULL DEFAULT '0' COMMENT '单元号',\r\n");
                strBuilder.Append(" `chl_id` TINYINT(3) UNSIGNED NOT NULL DEFAULT '0' COMMENT '通道号',\r\n");
                strBuilder.Append(" `modify_id` INT(10) UNSIGNED NOT NULL DEFAULT '0' COMMENT '索引ID',\r\n");
                strBuilder.Append(" `step_name` varchar(100) DEFAULT '' COMMENT '工步名称',\r\n");
                //需要最大的尺寸
                strBuilder.Append(" `step` LONGTEXT DEFAULT NULL COMMENT '工步',\r\n");
                strBuilder.Append(" `advanced_prt` MEDIUMTEXT DEFAULT NULL COMMENT '高级保护参数',\r\n");
                strBuilder.Append(" `svr_ver` varchar(100) DEFAULT '' COMMENT '服务器版本',\r\n");
                strBuilder.Append(" `client_ver` varchar(100) DEFAULT '' COMMENT '客户端版本',\r\n");
                strBuilder.Append(" `hardware_ver` INT(10) DEFAULT 0 COMMENT '中位机硬件版本',\r\n");
                strBuilder.Append(" `fireware_ver` INT(10) DEFAULT 0 COMMENT '中位机固件版本',\r\n");
                strBuilder.Append(" `other` MEDIUMTEXT DEFAULT NULL,\r\n");
                strBuilder.Append(" PRIMARY KEY(`test_id`,`zwj_nuid`,`unit_id`,`chl_id`,`modify_id`)");
                // InnoDB with utf8, unlike the latin1 log tables.
                strBuilder.Append(" ) ENGINE = INNODB DEFAULT CHARSET = utf8");

                // The result is not checked here; a failure only shows through ErrorCode.
                ExecuteNonQuery(strIp, strBuilder.ToString());
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// 获取通道索引xml信息
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="btDevType"></param>
        /// <param name="btUnitID"></param>
        /// <param name="nChlID"></param>
        /// <param name="nuid"></param>
        /// <param name="nTestID"></param>
        /// <param name="nModifyId"></param>
        public static StepStartXmlInfo GetXmlInfoFromSql(string strIP, byte btDevType, byte btUnitID, int nChlID, uint nuid, uint nTestID = 0,
            int nModifyId = 0)
        {
            try
            {
                // Device types that DevType.Is9S rejects get null with no query.
                if (!DevType.Is9S(btDevType))
                {
                    return null;
                }

                StepStartXmlInfo xmlInfo = null;
                // A negative revision offset is treated as 0, the newest revision.
                if (nModifyId < 0)
                {
                    nModifyId = 0;
                }

                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(strIP, nuid, nChlID);
                }

                DateTime start = GetStartTime(strIP, nuid, nChlID, nTestID);
                if (start.Year == 1)
                {
                    return null;
                }

                List<string> listTable = new List<string>();
                listTable.Add(string.Format("Step_Start_Xml{0:yyyyMM}", start));
                listTable.Add(string.Format("Step_Start_Xml{0:yyyyMM}", start.AddMonths(1)));
                listTable.Add(string.Format("Step_Start_Xml{0:yyyyMM}", start.AddMonths(-1)));

                int nCount = listTable.Count;

                for (int i = 0; i < nCount; i++)
                {
                    string strSql = string.Format("SELECT * FROM information_schema.TABLES where table_name='{0}' and TABLE_SCHEMA='{1}'",
                        listTable[i], DbName);
                    DataView dataView = Execute(strIP, strSql);
                    if ((dataView == null) || (dataView.Count == 0))
                    {
                        continue;
                    }
                    else
                    {
                        // Rows are sorted by modify_id descending, so nModifyId counts back from
                        // the newest: with revisions 0, 1 and 2 stored, 0 picks revision 2 and 2
                        // picks revision 0.
                        strSql = "select step_name, step, advanced_prt, svr_ver, client_ver, hardware_ver, fireware_ver from " + listTable[i] + " where " +
                           " unit_id = " + btUnitID.ToString() + " and chl_id = " + nChlID.ToString() + " and test_id = " + nTestID.ToString() + " and zwj_nuid = " + nuid.ToString() +
                           " order by modify_id desc";

                        dataView = Execute(strIP, strSql);
                        //可能0也会走不到
                        if ((dataView != null) && (dataView.Count > nModifyId))
                        {
                            // A table is used only when it holds more rows than nModifyId;
                            // otherwise the next table is tried, and null is returned when none
                            // fits.
                            xmlInfo = new StepStartXmlInfo();
                            xmlInfo.StepName = Sql.ParseStr(dataView, nModifyId, "step_name");
                            xmlInfo.StepXmlInfo = Sql.ParseStr(dataView, nModifyId, "step");
                            xmlInfo.AdvancedPrtXmlInfo = Sql.ParseStr(dataView, nModifyId, "advanced_prt");
                            xmlInfo.SvrVersion = Sql.ParseStr(dataView, nModifyId, "svr_ver");
                            xmlInfo.Version = Sql.ParseStr(dataView, nModifyId, "client_ver");
                            xmlInfo.HardwareVer = Sql.ParseUInt16(dataView, nModifyId, "hardware_ver");
                            xmlInfo.FirewareVer = Sql.ParseUInt16(dataView, nModifyId, "fireware_ver");
                            // The result's channel list holds just this channel and test, in the
                            // tuple order UpdateXmlInfo expects.
                            xmlInfo.ListChlTestID = new List<Tuple<uint, uint, int, uint>>();
                            xmlInfo.ListChlTestID.Add(new Tuple<uint, uint, int, uint>(nuid, btUnitID, nChlID, nTestID));
                            break;
                        }
                    }
                }

                return xmlInfo;
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return null;
            }
        }

        /// <summary>
        /// 获取通道修改的次数
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="btDevType"></param>
        /// <param name="btUnitID"></param>
        /// <param name="nChlID"></param>
        /// <param name="nuid"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static int GetModifyCount(string strIP, byte btDevType, byte btUnitID, int nChlID, uint nuid, uint nTestID)
        {
            // Returns the highest modify_id stored for the test, 0 when none; there is no try
            // block, so exceptions reach the caller.
            if (!DevType.Is9S(btDevType))
            {
                return 0;
            }
            DateTime start = GetStartTime(strIP, nuid, nChlID, nTestID);
            if (start.Year == 1)
            {
                return 0;
            }

            // Only the start month and the next month are searched here, not the previous month as
            // in the other XML lookups.
            List<string> listTable = new List<string>();
            listTable.Add(string.Format("Step_Start_Xml{0:yyyyMM}", start));
            listTable.Add(string.Format("Step_Start_Xml{0:yyyyMM}", start.AddMonths(1)));

            int nCount = listTable.Count;

            int max = 0;
            for (int i = 0; i < nCount; i++)
            {
                string strSql = string.Format("SELECT * FROM information_schema.TABLES where table_name='{0}' and TABLE_SCHEMA='{1}'",
                    listTable[i], DbName);
                DataView dataView = Execute(strIP, strSql);
                if ((dataView == null) || (dataView.Count == 0))
                {
                    continue;
                }
                else
                {
                    // MAX over the matching rows of each table; the larger value of the two tables
                    // is kept.
                    strSql = "SELECT max(modify_id) as max_index FROM `" + listTable[i] + "` WHERE  unit_id = " + btUnitID.ToString() +
                        " and chl_id = " + nChlID.ToString() + " and zwj_nuid = " + nuid.ToString() + " and test_id = " + nTestID.ToString();
                    dataView = Execute(strIP, strSql);
                    if ((dataView != null) && (dataView.Count > 0))
                    {
                        int nTem = Sql.ParseInt32(dataView, 0, "max_index");
                        if (nTem > max)
                        {
                            max = nTem;
                        }
                    }
                }
            }
            return max;
        }
        #endregion v9XML保存 仅9000系统内部使用

        #endregion 步骤xml信息

        #region 温箱xml保存 保存在服务器
        /// <summary>
        /// 创建温箱配置xml表
        /// </summary>
        /// <param name="strIp"></param>
        public static void CreateTempBoxConfigXmlTable(string strIp)
        {
            try
            {
                // One row per controller NUID and box number, so each box holds a single
                // configuration.
                StringBuilder strBuilder = new StringBuilder("create table if not exists ");
                strBuilder.Append("`tempbox_config_xml` (\r\n");
                strBuilder.Append(" `ctrl_nuid` INT(10) UNSIGNED NOT NULL DEFAULT '0' COMMENT '温箱控制器nuid',\r\n");
                strBuilder.Append(" `tempbox_id` TINYINT(3) UNSIGNED NOT NULL DEFAULT '0' COMMENT '温箱号',\r\n");
                strBuilder.Append(" `config_name` varchar(100) DEFAULT '' COMMENT '配置名称',\r\n");
                //需要最大的尺寸
                strBuilder.Append(" `config` LONGTEXT DEFAULT NULL COMMENT '配置',\r\n");
                strBuilder.Append(" `svr_ver` varchar(100) DEFAULT '' COMMENT '服务器版本',\r\n");
                strBuilder.Append(" `client_ver` varchar(100) DEFAULT '' COMMENT '客户端版本',\r\n");
                strBuilder.Append(" `other` MEDIUMTEXT DEFAULT NULL,\r\n");
                strBuilder.Append(" PRIMARY KEY(`ctrl_nuid`,`tempbox_id`)");
                strBuilder.Append(" ) ENGINE = INNODB DEFAULT CHARSET = utf8");

                ExecuteNonQuery(strIp, strBuilder.ToString());
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }


        /// <summary>
        /// 更新温箱配置xml信息
        /// </summary>
        /// <param name="config"></param>
        /// <param name="strIP"></param>
        /// <param name="ctrlNuid"></param>
        /// <param name="tempboxID"></param>
        public static void UpdateTempBoxConfigXmlInfo(BTS9.TempBoxConfig config, string strIP, uint ctrlNuid, byte tempboxID)
        {
            try
            {
                if (config == null)
                {
                    return;
                }

                // The table is created, if missing, on every save before writing.
                CreateTempBoxConfigXmlTable(strIP);
                StringBuilder strBuilder = new StringBuilder("REPLACE INTO tempbox_config_xml(" +
                       "ctrl_nuid, tempbox_id,config_name, config, svr_ver, client_ver, other) VALUES");
                // The configuration is serialized to XML text and escaped; svr_ver is written
                // empty and client_ver comes from config.ClientVer.
                string strConfigInfo = BTS9.XmlTempBox.GetTempBoxConfigXmlStr(config);
                var configInfo = EscapeSql(strConfigInfo);
                strBuilder.Append(string.Format(
                    " ({0}, {1},'{2}', '{3}','', '{4}','')",
                    ctrlNuid, tempboxID, EscapeSql(config.ConfigName), configInfo, EscapeSql(config.ClientVer)));
                // REPLACE overwrites any earlier configuration of the same box; success is logged,
                // failure is not.
                if (ExecuteNonQuery(strIP, strBuilder.ToString()) != -1)
                {
                    LogFile.LogHit(string.Format("保存9系列温箱 NUID:{0} 温箱号:{1}  配置XML信息{2}", ctrlNuid, tempboxID, config.ConfigName));
                }

            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// 获取温箱配置XML信息
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="ctrlNuid"></param>
        /// <param name="tempboxID"></param>
        /// <returns></returns>
        public static BTS9.TempBoxConfig GetTempBoxConfigXmlInfoFromSql(string strIP, uint ctrlNuid, byte tempboxID)
        {
            try
            {
                // Reads the single row of this controller and box.
                string strSql = "select config_name, config, svr_ver, client_ver from tempbox_config_xml where " +

                     " ctrl_nuid = " + ctrlNuid.ToString() + " and tempbox_id = " + tempboxID.ToString();

                DataView dataView = Execute(strIP, strSql);
                if ((dataView == null) || (dataView.Count == 0))
                {
                    return null;
                }
                else
                {
                    if ((dataView != null) && (dataView.Count > 0))
                    {
                        string strInfo = Sql.ParseStr(dataView, 0, "config");
                        // Empty configuration text gives null without parsing.
                        if (string.IsNullOrWhiteSpace(strInfo))
                        {
                            return null;
                        }

                        BTS9.TempBoxConfig xmlInfo = BTS9.XmlTempBox.GetTempBoxConfigFromXmlStr(strInfo);
                        //老版的config就包含name
                        if (xmlInfo != null)
                        {
                            // A non-empty config_name column overrides the name parsed from the
                            // XML; an empty column keeps the parsed name.
                            string strConfigName = Sql.ParseStr(dataView, 0, "config_name");
                            if (!string.IsNullOrWhiteSpace(strConfigName))
                            {
                                xmlInfo.ConfigName = strConfigName;
                            }
                        }

                        return xmlInfo;
                    }
                    return null;
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return null;
            }
        }
        #endregion

        #region 搁置

        /// <summary>
        /// 获取通道的移入通道索引信息
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="nZwjNuid"></param>
        /// <param name="nUnitID"></param>
        /// <param name="nRealChlID"></param>
        /// <param name="nTestID"></param>
        public static BTS9.SqlChlInfo GetMoveToChl(string strIP, uint nZwjNuid, uint nUnitID, int nRealChlID, uint nTestID)
        {
            try
            {
                // After resolving a zero ID, a still-zero ID means the channel has no test and
                // returns null without a move lookup.
                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(strIP, nZwjNuid, nRealChlID);
                }

                if (nTestID == 0)
                {
                    return null;
                }

                uint unitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
                // Finds where this channel's test was moved to: the row whose src_ columns match
                // this channel and test, reading its destination columns.
                string strSql = "select mid_nuid, unit_nuid, unit_id, chl_phyid, test_id from bts902_chl_move where " +
                     string.Format("src_mid_nuid={0} and src_unit_nuid={1} and src_unit_id={2} and src_chl_phyid={3} and src_test_id={4} limit 1",
                     nZwjNuid, unitNuid, nUnitID, nRealChlID, nTestID);
                DataView dataView = Execute(strIP, strSql);
                if ((dataView == null) || (dataView.Count <= 0))
                {
                    return null;
                }

                return new BTS9.SqlChlInfo
                {
                    ZwjNuid = Sql.ParseUInt32(dataView, 0, "mid_nuid"),
                    UnitNuid = Sql.ParseUInt32(dataView, 0, "unit_nuid"),
                    UnitID = Sql.ParseUInt32(dataView, 0, "unit_id"),
                    ChlID = Sql.ParseUInt32(dataView, 0, "chl_phyid"),
                    TestID = Sql.ParseUInt32(dataView, 0, "test_id")
                };
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return null;
            }
        }

        /// <summary>
        /// 获取通道的移出通道索引信息
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="nZwjNuid"></param>
        /// <param name="nUnitID"></param>
        /// <param name="nRealChlID"></param>
        /// <param name="nTestID"></param>
        public static BTS9.SqlChlInfo GetMoveFromChl(string strIP, uint nZwjNuid, uint nUnitID, int nRealChlID, uint nTestID)
        {
            try
            {
                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(strIP, nZwjNuid, nRealChlID);
                }

                if (nTestID == 0)
                {
                    return null;
                }

                uint unitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
                // Reverse direction: the row whose desc_ columns match this channel and test gives
                // the source channel and test it came from.
                string strSql = "select src_mid_nuid, src_unit_nuid, src_unit_id, src_chl_phyid, src_test_id from bts902_chl_move where " +
                     string.Format("desc_mid_nuid={0} and desc_unit_nuid={1} and desc_unit_id={2} and desc_chl_phyid={3} and desc_test_id={4} limit 1",
                     nZwjNuid, unitNuid, nUnitID, nRealChlID, nTestID);
                DataView dataView = Execute(strIP, strSql);
                if ((dataView == null) || (dataView.Count <= 0))
                {
                    return null;
                }

                return new BTS9.SqlChlInfo
                {
                    ZwjNuid = Sql.ParseUInt32(dataView, 0, "src_mid_nuid"),
                    UnitNuid = Sql.ParseUInt32(dataView, 0, "src_unit_nuid"),
                    UnitID = Sql.ParseUInt32(dataView, 0, "src_unit_id"),
                    ChlID = Sql.ParseUInt32(dataView, 0, "src_chl_phyid"),
                    TestID = Sql.ParseUInt32(dataView, 0, "src_test_id")
                };
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return null;
            }
        }

        /// <summary>
        /// 获取指定通道对应的前通道信息
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="nZwjNuid"></param>
        /// <param name="nUnitID"></param>
        /// <param name="nRealChlID"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static List<BTS9.SqlChlInfo> GetMoveFromChls(string strIP, uint nZwjNuid, uint nUnitID, int nRealChlID, uint nTestID)
        {
            // Follows the move chain backwards by recursion. Each source found goes before the
            // current one and its own sources before that, so the list runs from the oldest
            // channel to the nearest: C moved from B and B from A gives [A, B] for C.
            List<BTS9.SqlChlInfo> chlList = new List<BTS9.SqlChlInfo>();

            try
            {
                BTS9.SqlChlInfo nowChl = GetMoveFromChl(strIP, nZwjNuid, nUnitID, nRealChlID, nTestID);
                if (nowChl != null)
                {
                    chlList.Insert(0, nowChl);

                    // The recursive call passes the source's unit and test IDs; that test ID is
                    // nonzero whenever the row stored one, so no current-test lookup happens.
                    List<BTS9.SqlChlInfo> lstChl = GetMoveFromChls(strIP, nowChl.ZwjNuid, nowChl.UnitID, (int)nowChl.ChlID, nowChl.TestID);
                    if (lstChl.Count > 0)
                    {
                        chlList.InsertRange(0, lstChl);
                    }
                }
                return chlList;
            }
            catch (Exception err)
            {
                // On an exception the sources found so far at this level are returned.
                LogFile.LogErr(err.ToString());
                return chlList;
            }
        }

        #endregion 搁置

        /// <summary>
        /// 获取中位机信息
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="nDevID"></param>
        /// <param name="nUnitID"></param>
        /// <returns></returns>
        public static ZwjItem GetZwj(string strIP, uint nDevID, uint nUnitID)
        {
            ZwjItem zwj = null;
            try
            {
                // Finds a Zwj by device ID joined to its units; the unit_id condition in WHERE
                // means only a Zwj with a unit of that number is returned.
                string strSql = "SELECT m.* from bts902_mid as m LEFT JOIN bts902_unit as u ON u.mid_nuid = m.mid_nuid " +
                    string.Format("WHERE m.mid_dev_id = {0} and u.unit_id = {1} LIMIT 1", nDevID, nUnitID);

                DataView dataView = Execute(strIP, strSql);
                if ((dataView != null) && (dataView.Count > 0))
                {
                    zwj = new ZwjItem();
                    zwj.Nuid = Sql.ParseUInt32(dataView, 0, "mid_nuid");
                    zwj.DevType = (BTS9.BTS.eMIDDLETYPE)Sql.ParseInt32(dataView, 0, "mid_dev_type");
                    zwj.FirewareVer = Sql.ParseUInt16(dataView, 0, "mid_firm_ware_ver");
                    zwj.HardwareVer = Sql.ParseUInt16(dataView, 0, "mid_hard_ware_ver");
                    zwj.ZwjSn = Sql.ParseStr(dataView, 0, "mid_sn");
                    zwj.ZwjIP = Sql.ParseStr(dataView, 0, "mid_dev_ip");
                    zwj.ZwjName = Sql.ParseStr(dataView, 0, "mid_dev_name");
                    // Online when mid_status is nonzero.
                    zwj.IsOnline = (Sql.ParseInt32(dataView, 0, "mid_status") != 0) ? true : false;
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return null;
            }
            // Null when no row matched or on error.
            return zwj;
        }

        /// <summary>
        /// 获取历史所有表名
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <returns></returns>
        public static List<string> GetAllTestTableName(string strSvrIP)
        {
            List<string> tableList = new List<string>();
            try
            {
                // The LIKE pattern also matches the memory tables; the length test below narrows
                // the result. Names come back sorted descending.
                string strSql = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'bts63' AND TABLE_NAME " +
                    "LIKE 'bts902_testinfo_h%' ORDER BY table_name DESC";
                DataView dataView = Execute(strSvrIP, strSql);
                if (dataView != null)
                {
                    for (int i = 0; i < dataView.Count; i++)
                    {
                        string strTable = Sql.ParseStr(dataView, i, "TABLE_NAME");
                        // Keeps names of exactly 28 characters: the 18-character prefix
                        // bts902_testinfo_h_, eight hex digits, "_" and a one-digit channel add up
                        // to 28, so memory tables and channels of two or more digits are left out.
                        if (strTable.Length == 28)
                        {
                            tableList.Add(strTable);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err.ToString());
            }

            return tableList;
        }

        /// <summary>
        /// 获取历史条码表名
        /// </summary>
        /// <param name="strSvrIP"></param>
        /// <returns></returns>
        public static List<string> GetAllBarcodeTableName(string strSvrIP)
        {
            List<string> tableList = new List<string>();
            try
            {
                string strSql = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_SCHEMA = 'bts63' AND TABLE_NAME " +
                    "LIKE 'bts902_barcode_h_%' ORDER BY table_name DESC";
                DataView dataView = Execute(strSvrIP, strSql);
                if (dataView != null)
                {
                    for (int i = 0; i < dataView.Count; i++)
                    {
                        string strTable = Sql.ParseStr(dataView, i, "TABLE_NAME");
                        // Keeps names longer than 20 characters; a name built as in GetBarcode has
                        // 25, the 17-character prefix plus an eight-digit date suffix.
                        if (strTable.Length > 20)
                        {
                            tableList.Add(strTable);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err.ToString());
            }

            return tableList;
        }

        /// <summary>
        /// 检查通道正在上传DF数据
        /// </summary>
        /// <param name="strIP"></param>
        /// <param name="nZwjNuid"></param>
        /// <param name="nRealChlID"></param>
        /// <param name="nTestID"></param>
        /// <returns></returns>
        public static bool CheckChlUploadingDf(string strIP, uint nZwjNuid, int nRealChlID, uint nTestID)
        {
            try
            {
                if (nTestID == 0)
                {
                    nTestID = GetCurrTestID(strIP, nZwjNuid, nRealChlID);
                }
                uint unitNuid = BTS9.BTS.ChangeNuid(nZwjNuid);
                // update_time of the test's data_type 0 row is read and compared with the local
                // clock; a missing row or an error gives false.
                string strSql = "select update_time from bts902_testinfo_h_" + string.Format("{0:x8}", unitNuid) + "_" + nRealChlID.ToString() + " where chl_phyid=" + nRealChlID.ToString() + " and data_type=0 and test_id=" + nTestID.ToString() + " limit 1;";
                DataView dataView = Execute(strIP, strSql);
                if ((dataView == null) || (dataView.Count <= 0))
                {
                    return false;
                }

                DateTime dtUpdate = Sql.ParseDateTime(dataView, 0, "update_time");

                //一分钟之内还有数据更新认为正在
                if ((DateTime.Now - dtUpdate).TotalSeconds < 60)
                {
                    return true;
                }
                return false;
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
            return false;
        }
        #endregion 公共方法
    }
}
