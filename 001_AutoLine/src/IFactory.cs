/*
 * Reads and writes per-fixture test data in a MySQL dispatch database, covering tray barcodes,
 * cell barcodes, retest and spot-check flags, test types and formation or capacity results. An
 * instance stores five connection settings and a start mode. The start mode picks the tray table,
 * shifts fixture numbers and decides how test-type text is read. Most lookups first resolve a tray
 * barcode for a fixture, either one code into fix.TrayCode or several into fix.listTrayCode via
 * Mini1200GetTrayBarcodeFromDispatch, then query sc_barcode_table by that code and split
 * comma-separated columns through AnalysisMsg. A second group keys on a byte fixture ID resolved
 * through a computer number, and the Update/Updte methods write results and times back. StartModee
 * must be assigned after construction, since the constructor leaves it at the enum's default.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace AutoLine
{
    /// <summary>
    /// The instance keeps no open connection of its own; every query passes the stored host,
    /// database, user, password and port strings to Common.MySqlHelper.
    /// </summary>
    public class IFactory
    {
        /// <summary>
        /// Connection settings, set by the constructor and passed unchanged to each
        /// Common.MySqlHelper call that takes them.
        /// </summary>
        string _IP = string.Empty;
        string _Db = string.Empty;
        string _UserName = string.Empty;
        string _Pwd = string.Empty;
        string _Port = string.Empty;
        /// <summary>
        /// Has no initializer and is not set by the constructor, so until StartModee is assigned it
        /// holds the enum's default value, and that value then drives GetTableName, GetFTWFixID and
        /// every mode branch.
        /// </summary>
        Common.SystemSet.StartMode _startMode ;

        internal string IP
        {
            get { return _IP; }
            set { _IP = value; }
        }

        internal string DB
        {
            get { return _Db; }
            set { _Db = value; }
        }

        internal string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }

        internal string Pwd
        {
            get { return _Pwd; }
            set { _Pwd = value; }
        }

        internal string Port
        {
            get { return _Port; }
            set { _Port = value; }
        }

        /// <summary>
        /// The one mode switch read throughout the class; every method reads this property rather
        /// than a passed-in mode.
        /// </summary>
        internal Common.SystemSet.StartMode StartModee
        {
            get { return _startMode; }
            set { _startMode = value; }
        }

        /// <summary>
        /// Only stores the connection values; no query is made here and the start mode is left for
        /// the caller to set.
        /// </summary>
        internal IFactory(string strIP, string strDb, string strUserName, string strPwd, string strPort)
        {
            _IP = strIP;
            _Db = strDb;
            _UserName = strUserName;
            _Pwd = strPwd;
            _Port = strPort;
        }

        /// <summary>
        /// 根据夹具号,从调度数据测试流程表获取托盘号
        /// </summary>
        private void GetFixtureNoFromDispatch(byte btFixID, ref string strFixtureNo)
        {
            // The byte fixture number is mapped to a computer number; when that is blank the
            // method returns with strFixtureNo as the caller passed it, and every caller passes ""
            // and then treats a blank result as failure.
            string macID = Common.ComputerName.GetIFactoryComputerMacno(btFixID);
            if (string.IsNullOrWhiteSpace(macID))
            {
                Common.LogFile.LogErr(string.Format("夹具{0}获取电脑号为空", btFixID));
                return;
            }
            // GetTableName is called with both flags false, so modes that need MES reform to reach
            // form_table query form_pief_table here.
            string sql = string.Format(@"SELECT fixture_no FROM {0} WHERE mac_no = '{1}'", GetTableName(), EscapeSqlText(macID));
            DataView DataResult = Common.MySqlHelper.Execute(IP, DB, UserName, Pwd, Port, sql);
            // Only row 0 is read, so when several rows share the mac_no the first one returned is
            // used.
            strFixtureNo = Common.Sql.ParseStr(DataResult, 0, "fixture_no");

        }
        /// <summary>
        /// Chooses between two dispatch tables. The listed modes always get form_table,
        /// FormHC22Bottom and FtwFlow only with IsMesReform, and MiniTaln_332 only with IsMesReform
        /// and not IsALI; everything else gets form_pief_table. E.g. FtwFlow with (false, false)
        /// gives form_pief_table, and MiniTaln_332 with (true, true) also gives form_pief_table.
        /// The single &amp; on bools evaluates both sides but yields the same result as &amp;&amp;.
        /// </summary>
        internal string GetTableName(bool IsMesReform = false,bool IsALI=false)
        {
            if (StartModee == Common.SystemSet.StartMode.FormHC ||
                StartModee == Common.SystemSet.StartMode.FormHCEx ||
                StartModee == Common.SystemSet.StartMode.MiniTaln_1200 ||
                StartModee == Common.SystemSet.StartMode.MiniTaln_1200_2 ||
                StartModee == Common.SystemSet.StartMode.TSC_1200 ||
                StartModee == Common.SystemSet.StartMode.FtwFlowForm ||
                StartModee == Common.SystemSet.StartMode.TSC ||
                StartModee == Common.SystemSet.StartMode.XWD  ||
                StartModee == Common.SystemSet.StartMode.YCTL || ((StartModee == Common.SystemSet.StartMode.FormHC22Bottom || StartModee == Common.SystemSet.StartMode.FtwFlow) & IsMesReform )
                || (StartModee == Common.SystemSet.StartMode.MiniTaln_332 && IsMesReform && !IsALI))
            {
                return "form_table";
            }
            else
            {
                return "form_pief_table";
            }
        }


        /// <summary>
        /// 夹具号
        /// </summary>
        public int GetFTWFixID(int nFixID)
        {
            if (StartModee == Common.SystemSet.StartMode.FormHC22Bottom && nFixID > 12)
            {
                return (nFixID+2);
            }
            else
            {
                return nFixID;
            }
        }

        /// <summary>
        /// 根据夹具号,获取托盘号
        /// </summary>
        internal bool GetTrayBarcodeFromDispatch(FixtureStatus fix, bool bMesReform = false, bool bALI=false)
        {
            // The mapped number is used both in the WHERE clause and in every log line, so the
            // logs show the database number, not the physical one.
            int iFixID = GetFTWFixID(fix.FixtureID);
            try
            {
                // FixtureNO is formatted from an int, so it needs no escaping; the table depends
                // on both flags through GetTableName.
                string sql = string.Format(@"SELECT TrayBarcode FROM {0} WHERE FixtureNO = '{1}'", GetTableName(bMesReform, bALI), iFixID);
                DataView DataResult = Common.MySqlHelper.Execute(IP, DB, UserName, Pwd, Port, sql);
                // Exactly one row is required. A null view, zero rows and more than one row all
                // log and return false without assigning fix.TrayCode.
                if (DataResult == null || DataResult.Count == 0)
                {
                    Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取托盘号,查询失败,sql语句为:{1}",iFixID , sql));
                    return false;
                }
                else if (DataResult.Count > 1)
                {
                    Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取托盘号,查询的结果个数不唯一,sql语句为:{1}",iFixID , sql));
                    return false;
                }
                else
                {
                    // TrayCode is assigned before the blank check, so a blank value is still
                    // stored on fix when false is returned; later callers see IsNullOrWhiteSpace
                    // as true and query again.
                    fix.TrayCode = Common.Sql.ParseStr(DataResult, 0, "TrayBarcode");
                    if (string.IsNullOrWhiteSpace(fix.TrayCode))
                    {
                        Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取托盘号,查询的结果值为空,sql语句为:{1}",iFixID , sql));
                        return false;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                // Any exception from the query or parsing is logged with its full text and turned
                // into false, so the caller never receives it.
                Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取托盘号时,程序异常:{1}",iFixID ,e.ToString()));
                return false;
            }
           
        }

        /// <summary>
        /// 根据托盘条码,获取电芯条码
        /// </summary>
        internal bool GetBarcodeFromDispatchByTrayBarcode(FixtureStatus fix, ref List<Common.BarcodeDefine> listBarcode)
        {
            // The tray code is fetched only when fix has none yet, with both table flags false; a
            // cached TrayCode is reused without a new query.
            if (string.IsNullOrWhiteSpace(fix.TrayCode))
            {
                if (!GetTrayBarcodeFromDispatch(fix))
                {
                    return false;
                }
            }

            string strBarcode = string.Empty;
            // The same single-row rule as the tray lookup applies to BatteryBarcodes.
            string sql = string.Format(@"SELECT BatteryBarcodes FROM sc_barcode_table WHERE TrayBarcode = '{0}'", EscapeSqlText(fix.TrayCode));
            DataView DataResult = Common.MySqlHelper.Execute(IP, DB, UserName, Pwd, Port, sql);
            if (DataResult == null || DataResult.Count == 0)
            {
                Common.LogFile.LogErr(string.Format("从调度数据库获取条码,查询失败,sql语句为:{0}", sql));
                return false;
            }
            else if (DataResult.Count > 1)
            {
                Common.LogFile.LogErr(string.Format("从调度数据库获取条码,查询的结果个数不唯一,sql语句为:{0}", sql));
                return false;
            }
            else
            {
                strBarcode = Common.Sql.ParseStr(DataResult, 0, "BatteryBarcodes");
            }

            List<string> listCell = new List<string>();
            // With bTrim false, empty pieces are kept so channel positions between commas survive:
            // "A,,B" gives three barcodes with an empty middle one.
            AnalysisMsg(strBarcode, ref listCell, false);
            // In MiniTaln_1200_2 this blanks later duplicates in listCell in place. Its bool
            // result is ignored, so a failed series-flag lookup still lets the barcode list
            // through.
            GetIsSeriesConnection(fix, ref listCell);            
            // Every entry, empty or not, becomes one BarcodeDefine, and listBarcode is appended to
            // rather than cleared.
            foreach (string barcode in listCell)
            {
                Common.BarcodeDefine TData = new Common.BarcodeDefine();
                TData.Barcode = barcode;
                listBarcode.Add(TData);
            }
            return true;
        }



        /// <summary>
        /// XWD112_124新需求:获取复测标识
        /// </summary>
        internal int GetRetestValueSTF(FixtureStatus fix)
        {
            // Returns -1 when no tray can be found or the row count is not exactly one; otherwise
            // it returns the parsed IsRetest value.
            if (string.IsNullOrWhiteSpace(fix.TrayCode))
            {
                if (!GetTrayBarcodeFromDispatch(fix))
                {
                    return -1;
                }
            }
            // The mapped fixture number is used only in the log text here; the query is keyed on
            // the tray code.
            int iFixID = GetFTWFixID(fix.FixtureID);
            string sValue = "IsRetest";
            // sValue is a fixed column name, so only the tray code goes through EscapeSqlText.
            string sql = string.Format(@"SELECT {0} FROM sc_barcode_table WHERE TrayBarcode = '{1}'", sValue, EscapeSqlText(fix.TrayCode));
            DataView DataResult = Common.MySqlHelper.Execute(IP, DB, UserName, Pwd, Port, sql);
            if (DataResult == null || DataResult.Count == 0)
            {
                Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取正常/复测标识字段值,查询失败,sql语句为:{1}", iFixID, sql));
                return -1;
            }
            else if (DataResult.Count > 1)
            {
                Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取正常/复测标识字段值,查询的结果个数不唯一,sql语句为:{1}", iFixID, sql));
                return -1;
            }
            else
            {
                string sRetestString = Common.Sql.ParseStr(DataResult, 0, sValue);
                Common.LogFile.LogHit(string.Format("夹具{0},从调度数据库获取正常/复测标识字段值为{1}",iFixID,sRetestString));
                // A blank value keeps -1. int.TryParse sets its out argument to 0 when parsing
                // fails, so non-numeric text such as "x" returns 0, not -1.
                int sRetestResult = -1;
                if (!string.IsNullOrWhiteSpace(sRetestString))
                {
                    int.TryParse(sRetestString, out sRetestResult);
                }
                return sRetestResult;
            }
        }
        /// <summary>
        /// XWD112_124新需求:获取抽检标识
        /// </summary>
        internal int GetSpotCheckValue(FixtureStatus fix,bool bMesForm)
        {
            // sText starts as the cached single tray code. Only the MiniTaln_1200 modes fetch it
            // when missing; modes outside both branches query with fix.TrayCode as it stands.
            string sText = fix.TrayCode;
            if (StartModee == Common.SystemSet.StartMode.MiniTaln_1200 ||StartModee== Common.SystemSet.StartMode.MiniTaln_1200_2)
            {
                if (string.IsNullOrWhiteSpace(fix.TrayCode))
                {
                    if (!GetTrayBarcodeFromDispatch(fix))
                    {
                        return -1;
                    }
                }
                sText = fix.TrayCode;
            }
            else if(StartModee == Common.SystemSet.StartMode.TSC_1200 || StartModee== Common.SystemSet.StartMode.XWD)
            {
                List<string> listTray = new List<string>();
                // The multi-tray list is fetched only when fix has none.
                // Mini1200GetTrayBarcodeFromDispatch fills fix.listTrayCode itself, and the loop
                // below reads that list; listTray only receives duplicated codes.
                if (null == fix.listTrayCode || 0 == fix.listTrayCode.Count) 
                {
                    if (!Mini1200GetTrayBarcodeFromDispatch(fix, ref listTray, bMesForm))
                    {
                        return -1;
                    }
                }
                // The first non-blank tray code wins; if every code is blank, sText keeps the
                // value of fix.TrayCode.
                foreach (string sTemp in fix.listTrayCode)
                {
                    if (!string.IsNullOrWhiteSpace(sTemp))
                    {
                        sText = sTemp;
                        break;
                    }
                }
            }            
            int iFixID = GetFTWFixID(fix.FixtureID);
            string sValue = "IsSpotCheck";
            // The single-row rule and the -1 convention are the same as in GetRetestValueSTF,
            // applied to the IsSpotCheck column.
            string sql = string.Format(@"SELECT {0} FROM sc_barcode_table WHERE TrayBarcode = '{1}'", sValue, EscapeSqlText(sText));
            DataView DataResult = Common.MySqlHelper.Execute(IP, DB, UserName, Pwd, Port, sql);
            if (DataResult == null || DataResult.Count == 0)
            {
                Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取正常/抽检标识字段值,查询失败,sql语句为:{1}", iFixID, sql));
                return -1;
            }
            else if (DataResult.Count > 1)
            {
                Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取正常/抽检标识字段值,查询的结果个数不唯一,sql语句为:{1}", iFixID, sql));
                return -1;
            }
            else
            {
                string sRetestString = Common.Sql.ParseStr(DataResult, 0, sValue);
                Common.LogFile.LogHit(string.Format("夹具{0},从调度数据库获取正常/抽检标识字段值为{1}", iFixID, sRetestString));
                int sRetestResult = -1;
                if (!string.IsNullOrWhiteSpace(sRetestString))
                {
                    int.TryParse(sRetestString, out sRetestResult);
                }
                return sRetestResult;
            }
        }

        /// <summary>
        /// XWD112_124新需求:获取复测标识
        /// </summary>
        internal int GetRetestValueCC_1200(FixtureStatus fix,bool bMesForm)
        {
            List<string> traylist = new List<string>();
            // The tray list is fetched only when it is empty, with bMesForm choosing the table
            // through GetTableName.
            if (null == fix.listTrayCode || 0 == fix.listTrayCode.Count)
            {
                if (!Mini1200GetTrayBarcodeFromDispatch(fix, ref traylist, bMesForm))
                {
                    return -1;
                }
            }
            int iFixID = GetFTWFixID(fix.FixtureID);
            string sText = string.Empty;
            // If every tray code is blank, sText stays empty and the query runs with an empty
            // TrayBarcode, which then fails the row-count check unless such a row exists.
            foreach (string sTemp in fix.listTrayCode)
            {
                if (!string.IsNullOrWhiteSpace(sTemp))
                {
                    sText = sTemp;
                    break;
                }
            }
            string sValue = "IsRetest";
            string sql = string.Format(@"SELECT {0} FROM sc_barcode_table WHERE TrayBarcode = '{1}'", sValue, EscapeSqlText(sText));
            DataView DataResult = Common.MySqlHelper.Execute(IP, DB, UserName, Pwd, Port, sql);
            if (DataResult == null || DataResult.Count == 0)
            {
                Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取正常/复测标识字段值,查询失败,sql语句为:{1}", iFixID, sql));
                return -1;
            }
            else if (DataResult.Count > 1)
            {
                Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取正常/复测标识字段值,查询的结果个数不唯一,sql语句为:{1}", iFixID, sql));
                return -1;
            }
            else
            {
                string sRetestString = Common.Sql.ParseStr(DataResult, 0, sValue);
                Common.LogFile.LogHit(string.Format("夹具{0},从调度数据库获取正常/复测标识字段值为{1}", iFixID, sRetestString));
                int sRetestResult = -1;
                if (!string.IsNullOrWhiteSpace(sRetestString))
                {
                    int.TryParse(sRetestString, out sRetestResult);
                }
                return sRetestResult;
            }
        }
        /// <summary>
        /// 获取测试类型
        /// </summary>
        internal bool GetTestType(FixtureStatus fix, out string strTestType, bool bMesReform)
        {
            // Cleared first so it is empty on every false return.
            strTestType = string.Empty;
            int iFixID = GetFTWFixID(fix.FixtureID);
            string strTrayBarCode = string.Empty;
            // In FtwFlow mode, and in TSC_1200 or XWD with MES reform, the first non-empty code
            // among the fixture's trays is used, fetched here when the fixture has none yet; on
            // the single-tray path the fixture's tray code is used, fetched the same way.
            if (StartModee == Common.SystemSet.StartMode.FtwFlow || ((StartModee == Common.SystemSet.StartMode.TSC_1200 || StartModee==Common.SystemSet.StartMode.XWD) && bMesReform))
            {
                List<string> listTray = new List<string>();
                if (null == fix.listTrayCode || 0 == fix.listTrayCode.Count)
                {
                    if (!Mini1200GetTrayBarcodeFromDispatch(fix, ref listTray, bMesReform))
                    {
                        return false;
                    }
                    // After a fresh fetch the first non-blank code is taken, or empty if none
                    // exists, giving the same result as the foreach in the else branch.
                    strTrayBarCode = fix.listTrayCode.FirstOrDefault(t => !string.IsNullOrWhiteSpace(t)) ?? string.Empty;
                }
                else
                {
                    foreach (string sTemp in fix.listTrayCode)
                    {
                        if (!string.IsNullOrWhiteSpace(sTemp))
                        {
                            strTrayBarCode = sTemp;
                            break;
                        }
                    }
                }                
            }
            else
            {
                if (string.IsNullOrWhiteSpace(fix.TrayCode))
                {
                    if (!GetTrayBarcodeFromDispatch(fix))
                    {
                        return false;
                    }
                    strTrayBarCode = fix.TrayCode;
                }
                else
                {
                    strTrayBarCode = fix.TrayCode;
                }
            }

            // All columns are selected, but only TestType from row 0 is read.
            string sql = string.Format(@"SELECT * FROM sc_barcode_table WHERE TrayBarcode = '{0}'", EscapeSqlText(strTrayBarCode));
            DataView DataResult = Common.MySqlHelper.Execute(IP, DB, UserName, Pwd, Port, sql);
            if (DataResult == null || DataResult.Count == 0)
            {
                Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取TestType测试类型,查询失败,sql语句为:{1}", iFixID, sql));
                return false;
            }
            else if (DataResult.Count > 1)
            {
                Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取TestType测试类型,查询的结果个数不唯一,sql语句为:{1}", iFixID, sql));
                return false;
            }
            else
            {
                // A blank TestType still returns true; GetFormOrCapFlagLYH rejects it afterwards.
                strTestType = Common.Sql.ParseStr(DataResult, 0, "TestType");
                Common.LogFile.LogHit(string.Format("夹具{0}，从调度数据库获取TestType测试类型的值：{1}", iFixID, strTestType));
            }
            return true;
        }

        /// <summary>
        /// 获取容量测试类型
        /// </summary>
        internal AGTestType GetAGTestType(FixtureStatus fix)
        {
            int iFixID = GetFTWFixID(fix.FixtureID);
            // Resolves the tray like the other single-tray lookups, then maps the AGTestType
            // column onto the enum. Any failure, or a blank, non-numeric or undefined value, gives
            // Undefined: "2" gives simplifyAG, and "5" gives Undefined.
            if (string.IsNullOrWhiteSpace(fix.TrayCode))
            {
                if (!GetTrayBarcodeFromDispatch(fix))
                {
                    return AGTestType.Undefined;
                }
            }
            string sql = string.Format(@"SELECT * FROM sc_barcode_table WHERE TrayBarcode = '{0}'", EscapeSqlText(fix.TrayCode));
            DataView DataResult = Common.MySqlHelper.Execute(IP, DB, UserName, Pwd, Port, sql);
            if (DataResult == null || DataResult.Count == 0)
            {
                Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取AGTestType获取容量测试类型,查询失败,sql语句为:{1}", iFixID, sql));
                return AGTestType.Undefined;
            }
            else if (DataResult.Count > 1)
            {
                Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取AGTestType获取容量测试类型,查询的结果个数不唯一,sql语句为:{1}", iFixID, sql));
                return AGTestType.Undefined;
            }
            else
            {
                var strTestType = Common.Sql.ParseStr(DataResult, 0, "AGTestType");
                Common.LogFile.LogHit(string.Format("夹具{0}，从调度数据库获取AGTestType获取容量测试类型的值：{1}", iFixID, strTestType));
                if (string.IsNullOrWhiteSpace(strTestType))
                {
                    return AGTestType.Undefined;
                }
                var intTestType = 0;
                if (!int.TryParse(strTestType, out intTestType))
                {
                    return AGTestType.Undefined;
                }
                // Casting any int to the enum succeeds, so this IsDefined check is what stops
                // values such as 3 from being returned.
                if (!Enum.IsDefined(typeof(AGTestType), (AGTestType)intTestType))
                {
                    return AGTestType.Undefined;
                }
                return (AGTestType)intTestType;
            }
        }
        /// <summary>
        /// 默认值 shares the value 0 with Undefined, so only 0, 1 and 2 pass the IsDefined check in
        /// GetAGTestType.
        /// </summary>
        public enum AGTestType
        {
            Undefined = 0,
            wholeAG = 1,
            simplifyAG = 2,
            默认值 = Undefined
        }
        /// <summary>
        /// Numeric TestType codes used in FTW modes without MES reform; GetFormOrCapFlagLYH maps IC
        /// (0) to result 1 and AG or DG (1, 2) to result 2.
        /// </summary>
        public enum FtwTestType
        {
            IC = 0,
            AG = 1,
            DG = 2
        }
        /// <summary>
        /// 根据测试类型判断此次测试是化成还是容量测试
        /// 0代表化成,1代表容量,-1代表错误
        /// TestType类型；0代表化成测试，1和2代表全容和梯度容量

        /// 测试类型不同工序有不同内容 0 IC 1 AG 2 DG 容量分为简化与全容量 暂按此分析容量类型
        /// </summary>
        internal int GetFormOrCapFlagLYH(FixtureStatus fix,Common.SystemSet.StartMode StartMode,bool bMesReform = false)
        {
            // The mapped fixture number is computed but only GetTestType and the mode checks
            // decide the result; a failed or blank TestType returns -1 before any mode logic.
            int iFixID = GetFTWFixID(fix.FixtureID);
            string strTestType = string.Empty;
            if (!GetTestType(fix, out strTestType,bMesReform))
            {
                return -1;
            }
            if (string.IsNullOrWhiteSpace(strTestType))
            {
                return -1;
            }

            int iValue = -1;
            // Integer parsing applies only where TestType holds a number. That covers FTW,
            // MiniTaln_332 and FtwFlow without MES reform, and every mode outside the text-coded
            // list in the else-if. With MES reform those first modes leave iValue at -1 and rely
            // on the text match further down.
            if (Common.SystemSet.IsFTW(StartModee) || StartModee==Common.SystemSet.StartMode.MiniTaln_332 || StartModee == Common.SystemSet.StartMode.FtwFlow)
            {
                if (!bMesReform)
                {
                    if (!int.TryParse(strTestType, out iValue))
                    {
                        return -1;
                    }
                }
            }
            else if (StartModee != Common.SystemSet.StartMode.MiniTaln_1200 && StartModee != Common.SystemSet.StartMode.TSC_1200 && StartModee != Common.SystemSet.StartMode.XWD && StartModee != Common.SystemSet.StartMode.FtwFlowForm && StartModee != Common.SystemSet.StartMode.YCTL && StartModee != Common.SystemSet.StartMode.TSC && StartModee != Common.SystemSet.StartMode.Sicker_Series && StartModee != Common.SystemSet.StartMode.Merry && StartModee != Common.SystemSet.StartMode.MiniTaln_1200_2)
            {
                if (!int.TryParse(strTestType, out iValue))
                {
                    return -1;
                }
            }

            // FTW without MES reform: the number must be a defined FtwTestType. It is stored on
            // fix.ftwTestType, then 0 maps to 1 and 1 or 2 map to 2. E.g. "2" stores DG and
            // returns 2, while "3" returns -1.
            if (Common.SystemSet.IsFTW(StartModee) && !bMesReform)
            {
                if (!Enum.IsDefined(typeof(FtwTestType), (FtwTestType)iValue))
                {
                    return -1;
                }
                fix.ftwTestType = (FtwTestType)iValue;
                if (iValue == 0)
                {
                    return 1;
                }
                else if (iValue == 1 || iValue == 2)
                {
                    return 2;
                }
                else
                {
                    return -1;
                }
            }

            // Text-coded modes store the raw text on fix.mtw_5TestType and compare it exactly and
            // case-sensitively: "IC" gives 1, "AG" gives 2, and "ic" or any unlisted text gives
            // -1.
            if (StartModee==Common.SystemSet.StartMode.MiniTaln_1200 || StartModee==Common.SystemSet.StartMode.TSC_1200 || StartModee==Common.SystemSet.StartMode.XWD || StartModee==Common.SystemSet.StartMode.FtwFlowForm || StartModee==Common.SystemSet.StartMode.YCTL || StartModee==Common.SystemSet.StartMode.TSC || StartModee==Common.SystemSet.StartMode.Sicker_Series || StartModee==Common.SystemSet.StartMode.Merry || StartModee==Common.SystemSet.StartMode.MiniTaln_1200_2 || Common.SystemSet.IsFTW(StartModee) || ((StartModee == Common.SystemSet.StartMode.MiniTaln_332 || StartModee== Common.SystemSet.StartMode.FtwFlow) & bMesReform))
            {
                fix.mtw_5TestType = strTestType;
                //按照MTW返回的TestType返回 2021.3.16 MTW返回IC/CC/CF/FD分别对应IC/CC/FC/FD测试
                if (strTestType =="IC" || strTestType =="CC" || strTestType =="FC" || strTestType =="FD")
                {
                    return 1;
                }
                //返回 DG/AG/CG/DC/PC 代表容量工步
                if (strTestType =="DG" || strTestType =="AG" || strTestType =="CG" || strTestType =="DC" || strTestType =="PC")
                {
                    return 2;
                }
                return -1;
            }

            //否则为容量测试,反而返回整数值
            if (iValue != -1)
            {
                iValue += 1;
            }
            return iValue;

        }
        /// <summary>
        /// Display text for each value; 默认值 hits the Undefined case because it has the same value,
        /// and a value outside the enum, possible only through a cast, falls to default and gives
        /// an empty string.
        /// </summary>
        public string AGTestTypeText(AGTestType t)
        {
            string str = string.Empty;
            switch (t)
            {
                case AGTestType.Undefined:
                    str = "未定义";
                    break;
                case AGTestType.wholeAG:
                    str = "全容量"    ;
                    break;
                case AGTestType.simplifyAG:
                    str = "简化容量";
                    break;
                default:
                    break;
            }
            return str;
        }
        /// <summary>
        /// Returns the code's own name; an undefined value from a cast gives an empty string.
        /// </summary>
        public string FtwTestTypeText(FtwTestType t)
        {
            string str = string.Empty;
            switch (t)
            {   
                case FtwTestType.IC:
                    str = "IC";
                    break;
                case FtwTestType.AG:
                    str = "AG";
                    break;
                case FtwTestType.DG:
                    str = "DG";
                    break;
                default:
                    break;
            }
            return str;
        }

        /// <summary>
        /// 根据托盘条码,获取化成结果集
        /// </summary>
        internal bool GetFormResultLYH(FixtureStatus fix, ref List<string> listFormResult)
        {
            int iFixID = GetFTWFixID(fix.FixtureID);
            try
            {
                // The whole body sits inside the try, so exceptions from the tray fetch as well as
                // from the query are turned into false.
                if (string.IsNullOrWhiteSpace(fix.TrayCode))
                {
                    if (!GetTrayBarcodeFromDispatch(fix))
                    {
                        return false;
                    }
                }

                string sValue = "ICTestResult";
                string sql = string.Format(@"SELECT {0} FROM sc_barcode_table WHERE TrayBarcode = '{1}'", sValue, EscapeSqlText(fix.TrayCode));
                DataView DataResult = Common.MySqlHelper.Execute(IP, DB, UserName, Pwd, Port, sql);
                if (DataResult == null || DataResult.Count == 0)
                {
                    Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取化成结果,查询失败,sql语句为:{1}", iFixID, sql));
                    return false;
                }
                else if (DataResult.Count > 1)
                {
                    Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取化成结果,查询的结果个数不唯一,sql语句为:{1}", iFixID, sql));
                    return false;
                }
                else
                {
                    string sResult = Common.Sql.ParseStr(DataResult, 0, sValue);
                    Common.LogFile.LogHit(string.Format("夹具{0}从调度数据库获取化成结果的值为:{1}",iFixID, sResult));
                    // A blank result is rejected before splitting, so listFormResult is untouched
                    // on that path.
                    if (string.IsNullOrWhiteSpace(sResult))
                    {
                        Common.LogFile.LogErr(string.Format("夹具{0}从调度数据库获取化成结果的值为空,sql语句为:{1}",iFixID, sql));
                        return false;
                    }

                    // Splits with trimming on, so blank pieces are dropped: "1,,0" appends
                    // ["1","0"], and channel positions are not kept.
                    AnalysisMsg(sResult, ref listFormResult);
                }
                return true;
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(string.Format("夹具{0}从调度数据库获取化成结果 程序执行异常:{1}", iFixID,e.ToString()));
                return false;
            }

        }

        /// <summary>
        /// 从MES获取操作人和工序
        /// </summary>
        public void GetOperatorInfo(ref string strOper, ref string creator, ref string strEndPro)
        {
            // Reads one row of sys_start_table with no ORDER BY, so when several rows exist, which
            // one is used is left to the database.
            string sql = "SELECT EndProductNO,CreateBy,StaffID FROM sys_start_table limit 1";
            DataView DataResult = Common.MySqlHelper.Execute(IP, DB, UserName, Pwd, Port, sql);
            // StaffID and CreateBy fall back to "user" when blank; strEndPro keeps the caller's
            // value when EndProductNO is blank, because the method returns before assigning it.
            strOper = Common.Sql.ParseStr(DataResult, 0, "StaffID");
            if (string.IsNullOrWhiteSpace(strOper))
            {
                Common.LogFile.LogErr(string.Format("从调度数据库表sys_start_table获取staffID为空"));
                strOper = "user";
            }
            creator = Common.Sql.ParseStr(DataResult, 0, "CreateBy");
            if (string.IsNullOrWhiteSpace(creator))
            {
                Common.LogFile.LogErr(string.Format("从调度数据库表sys_start_table获取CreateBy为空"));
                creator = "user";
            }

            string strTemp = Common.Sql.ParseStr(DataResult, 0, "EndProductNO");
            if(string.IsNullOrWhiteSpace(strTemp))
            {
                Common.LogFile.LogErr(string.Format("从调度数据库表sys_start_table获取EndProductNO为空"));
                return;
            }

            strEndPro = strTemp;

        }

        /// <summary>
        /// 从调度数据库获取托盘绑定时间和是否更换容量设备
        /// </summary>
        public void GetBarInfoFromDpl(string strTrayBarcode, ref string sBindTime ,ref int nChangeAgDev)
        {
            // IFNULL turns a NULL IschangeAgDevice into 0 under the alias changeAg, which is the
            // name read back below.
            string sql = string.Format("SELECT BindTime, IFNULL(IschangeAgDevice, 0) as changeAg FROM sc_barcode_table WHERE TrayBarcode = '{0}'",EscapeSqlText(strTrayBarcode));
            DataView DataResult = Common.MySqlHelper.Execute(IP, DB, UserName, Pwd, Port, sql);
            DateTime newsBindTime=Common.Sql.ParseDateTime(DataResult, 0, "BindTime");
            // The parsed DateTime is formatted with a fixed 24-hour pattern, so sBindTime always
            // has the same text layout.
            sBindTime=newsBindTime.ToString("yyyy-MM-dd HH:mm:ss");
            if (string.IsNullOrWhiteSpace(sBindTime))
            {
                Common.LogFile.LogErr(string.Format("从调度数据库表sc_barcode_table获取BindTime为空"));
                sBindTime = "2018-11-13 11:38:09";
            }
            nChangeAgDev = Common.Sql.ParseInt32(DataResult, 0, "changeAg");
            return;

        }

        /// <summary>
        /// 根据托盘条码,获取化成结果集  XWD112_124夹具化成结果集
        /// </summary>
        internal bool GetFormResultXWD112(FixtureStatus fix, ref List<string> listFormResult)
        {
            // Uses fix.FixtureID without GetFTWFixID, matched against the channel column of the
            // cells table.
            int iFixID = fix.FixtureID;
            try
            {
                string sValue = "ICResult";
                string sResult = string.Empty;
                string sql = string.Format(@"SELECT {0} FROM cells WHERE channel = '{1}'", sValue, fix.FixtureID);
                DataView DataResult = Common.MySqlHelper.Execute(IP, DB, UserName, Pwd, Port, sql);
                if (DataResult == null || DataResult.Count == 0)
                {
                    Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取化成结果,查询失败,sql语句为:{1}", iFixID, sql));
                    return false;
                }
                else if (DataResult.Count > 112)
                {
                    Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取化成结果,查询的结果个数不唯一,sql语句为:{1}", iFixID, sql));
                    return false;
                }
                else
                {
                    for (int i = 0; i < DataResult.Count; i++)
                    {
                        string sReturn = Common.Sql.ParseStr(DataResult, i, sValue);
                        listFormResult.Add(sReturn);
                        // sResult only builds the log text, with a space after each value. The
                        // check below therefore fails only when every returned value is blank, and
                        // by then those values are already in listFormResult.
                        sResult += sReturn + " ";
                    }
                    
                    Common.LogFile.LogHit(string.Format("夹具{0}从调度数据库获取化成结果的值为:{1}", iFixID, sResult));
                    if (string.IsNullOrWhiteSpace(sResult))
                    {
                        Common.LogFile.LogErr(string.Format("夹具{0}从调度数据库获取化成结果的值为空,sql语句为:{1}", iFixID, sql));
                        return false;
                    }                    
                }
                return true;
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(string.Format("夹具{0}从调度数据库获取化成结果 程序执行异常:{1}", iFixID, e.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 根据托盘条码,获取化成结果集
        /// </summary>
        internal bool GetFormResultSTF(FixtureStatus fix, ref List<string> listFormResult)
        {
            // Uses the cached fix.TrayCode with no fetch when it is missing, and reads row 0 even
            // if several rows match.
            int iFixID = fix.FixtureID;
            try
            {
                string sValue = "ICTestResult";
                string sResult = string.Empty;
                string sql = string.Format(@"SELECT {0} FROM sc_barcode_table WHERE TrayBarCode = '{1}'", sValue, EscapeSqlText(fix.TrayCode));
                DataView DataResult = Common.MySqlHelper.Execute(IP, DB, UserName, Pwd, Port, sql);
                if (DataResult == null || DataResult.Count == 0)
                {
                    Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取化成结果,查询失败,sql语句为:{1}", iFixID, sql));
                    return false;
                }
                else
                {
                    string sReturn = Common.Sql.ParseStr(DataResult, 0, sValue);
                    // Every comma piece is added, blanks included, and then the list's last
                    // element is removed. This drops the empty piece after a trailing comma:
                    // "1,0,1," gives ["1","0","1"]. Without a trailing comma the last real value
                    // goes instead: "1,0" gives ["1"].
                    string[] strSArr = sReturn.Split(new char[] { ',' });
                    foreach (string strS in strSArr)
                    {
                        listFormResult.Add(strS);
                    }
                    listFormResult.RemoveAt(listFormResult.Count - 1);
                    Common.LogFile.LogHit(string.Format("夹具{0}从调度数据库获取化成结果的值为:{1}", iFixID, sReturn));
                    // For an empty value Split yields one empty piece, which RemoveAt then takes
                    // off again, so a false return here adds nothing to the list.
                    if (string.IsNullOrWhiteSpace(sReturn))
                    {
                        Common.LogFile.LogErr(string.Format("夹具{0}从调度数据库获取化成结果的值为空,sql语句为:{1}", iFixID, sql));
                        return false;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(string.Format("夹具{0}从调度数据库获取化成结果 程序执行异常:{1}", iFixID, e.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 根据托盘条码,获取化成结果集
        /// </summary>
        internal bool GetFormResultCC_1200(FixtureStatus fix, ref List<string> listFormResult, int nFloorChlCount)
        {
            // Walks fix.listTrayCode in order, one query per tray, and appends each tray's pieces,
            // so the list is the concatenation of all trays in floor order.
            int iFixID = fix.FixtureID;
            try
            {
                string sValue = "ICTestResult";
                string sResult = string.Empty;
                foreach (string sText in fix.listTrayCode)
                {
                    string sql = string.Format(@"SELECT {0} FROM sc_barcode_table WHERE TrayBarCode = '{1}'", sValue, EscapeSqlText(sText));
                    DataView DataResult = Common.MySqlHelper.Execute(IP, DB, UserName, Pwd, Port, sql);
                    string strResult = string.Empty;
                    // A tray with no row gets nFloorChlCount placeholder results of "1" joined by
                    // commas, e.g. 3 gives "1,1,1", so the channel count stays aligned.
                    if (DataResult == null || DataResult.Count == 0)
                    {
                        Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取化成结果,查询失败,sql语句为:{1}", iFixID, sql));
                        for (int i = 0; i < nFloorChlCount; i++)
                        {
                            strResult+="1";
                            strResult+=",";
                        }
                        strResult = strResult.Substring(0, strResult.Length-1);                        
                    }
                    else
                    {
                        // Only row 0 is read when a tray matches several rows.
                        strResult = Common.Sql.ParseStr(DataResult, 0, sValue);
                    }
                    // Blanks are kept here, so "1,,0" adds three entries for that tray.
                    string[] strSArr = strResult.Split(new char[] { ',' });
                    foreach (string strS in strSArr)
                    {
                        listFormResult.Add(strS);
                    }
                    Common.LogFile.LogHit(string.Format("老化板{0}从调度数据库获取化成结果的值为:{1}", sText, strResult));
                    // A blank tray result stops the loop with false after its one empty entry was
                    // appended; entries from earlier trays stay in the list.
                    if (string.IsNullOrWhiteSpace(strResult))
                    {
                        Common.LogFile.LogErr(string.Format("老化板{0}从调度数据库获取化成结果的值为空,sql语句为:{1}", sText, sql));
                        return false;
                    }
                }                
                return true;
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(string.Format("夹具{0}从调度数据库获取化成结果 程序执行异常:{1}", iFixID, e.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 获取容纳1200设备模拟对准托盘条码(可能多个)
        /// </summary>
        internal bool Mini1200GetTrayBarcodeFromDispatch(FixtureStatus fix, ref List<string> listTray,bool bMesReform = false)
        {
            // fix.listTrayCode is replaced with a new list before querying, so after any failure
            // the fixture holds an empty or partly filled list, never the previous one.
            int iFixID = GetFTWFixID(fix.FixtureID);
            string strTray = string.Empty;
            fix.listTrayCode = new List<string>();
            try
            {
                // ORDER BY FloorNo ASC makes the list index follow floor order, so per-tray data
                // concatenated later in GetCC_1200chBarCode and GetFormResultCC_1200 comes out
                // floor by floor.
                string sql = string.Format(@"SELECT TrayBarcode FROM {0} WHERE FixtureNO = '{1}' ORDER BY FloorNo ASC", GetTableName(bMesReform), iFixID);
                DataView DataResult = Common.MySqlHelper.Execute(IP, DB, UserName, Pwd, Port, sql);
                if (DataResult == null || DataResult.Count == 0)
                {
                    Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取托盘号,查询失败,sql语句为:{1}", iFixID, sql));
                    return false;
                }
                else if (StartModee== Common.SystemSet.StartMode.FtwFlow)
                {
                    if (DataResult.Count > 8)
                    {
                        Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取托盘号,查询的结果个数大于8,sql语句为:{1}", iFixID, sql));
                        return false;
                    }
                }
                else if (StartModee == Common.SystemSet.StartMode.TSC_1200)
                {
                    if (DataResult.Count > 22)
                    {
                        Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取托盘号,查询的结果个数大于7,sql语句为:{1}", iFixID, sql));
                        return false;
                    }
                }

                for (int i = 0; i < DataResult.Count; i++)
                {
                    strTray = Common.Sql.ParseStr(DataResult, i, "TrayBarcode");
                    fix.listTrayCode.Add(strTray);
                }
                // listTray receives each non-empty code that appears more than once:
                // ["A","B","A","",""] gives ["A"], and repeated empty codes are allowed.
                listTray = fix.listTrayCode.GroupBy(x => x).Where(x => x.Count() > 1 && x.Key != "").Select(x => x.Key).ToList();                    
                if (null == fix.listTrayCode || 0 == fix.listTrayCode.Count)
                {
                    Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取托盘号,查询的结果值为空,sql语句为:{1}", iFixID, sql));
                    return false;
                }
                // Duplicates make the call return false without a log line, while fix.listTrayCode
                // keeps the full list and listTray names the repeated codes for the caller.
                if (listTray.Count > 0)
                {
                    return false;
                }
                
                return true;
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取托盘号时,程序异常:{1}", iFixID, e.ToString()));
                return false;
            }

        }

        /// <summary>
        /// 从数据库获取电芯扫码结果集
        /// </summary>
        internal bool GetBarCodeScannResult_M6R(FixtureStatus fix, ref List<string> listFormResult)
        {
            // Reads DisabledChannel for the cached fix.TrayCode and adds every comma piece, blanks
            // included; unlike GetFormResultSTF, no trailing piece is removed.
            int iFixID = fix.FixtureID;
            try
            {
                string sValue = "DisabledChannel";
                string sResult = string.Empty;
                string sql = string.Format(@"SELECT {0} FROM sc_barcode_table WHERE TrayBarCode = '{1}'", sValue, EscapeSqlText(fix.TrayCode));
                DataView DataResult = Common.MySqlHelper.Execute(IP, DB, UserName, Pwd, Port, sql);
                if (DataResult == null || DataResult.Count == 0)
                {
                    Common.LogFile.LogErr(string.Format("夹具{0},从调度数据库获取电芯扫码结果,查询失败,sql语句为:{1}", iFixID, sql));
                    return false;
                }
                else
                {
                    sResult = Common.Sql.ParseStr(DataResult, 0, sValue);
                    string[] strSArr = sResult.Split(new char[] { ',' });
                    foreach (string strS in strSArr)
                    {
                        listFormResult.Add(strS);
                    }
                    Common.LogFile.LogHit(string.Format("夹具{0}从调度数据库获取电芯扫码结果结果的值为:{1}", iFixID, sResult));
                    // The blank check runs after the split, so a false return here has already
                    // appended one empty entry.
                    if (string.IsNullOrWhiteSpace(sResult))
                    {
                        Common.LogFile.LogErr(string.Format("夹具{0}从调度数据库获取电芯扫码结果的值为空,sql语句为:{1}", iFixID, sql));
                        return false;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                Common.LogFile.LogErr(string.Format("夹具{0}从调度数据库获取电芯扫码结果 程序执行异常:{1}", iFixID, e.ToString()));
                return false;
            }
        }

        internal bool GetIsSeriesConnection(FixtureStatus fix, ref List<string> listFormResult)
        {
            try
            {
                // Only MiniTaln_1200_2 does any work; other modes return true with the list
                // untouched.
                if (StartModee != Common.SystemSet.StartMode.MiniTaln_1200_2)
                {
                    return true;
                }
                // listData is the same list object as listFormResult, so the blanking below edits
                // the caller's list in place, and the reassignment at the end points the ref back
                // to that same object.
                List<string> listData = listFormResult;
                string sql = string.Format(@"SELECT IsSeriesConnection FROM sc_barcode_table WHERE TrayBarcode = '{0}'", EscapeSqlText(fix.TrayCode));
                DataView DataResult = Common.MySqlHelper.Execute(IP, DB, UserName, Pwd, Port, sql);
                if (DataResult == null || DataResult.Count == 0)
                {
                    Common.LogFile.LogErr(string.Format("从调度数据库获取串并标识失败,查询失败,sql语句为:{0}", sql));
                    return false;
                }
                else if (1 == Common.Sql.ParseInt32(DataResult, 0, "IsSeriesConnection"))
                {
                    fix.IsSeriesConnection = true;
                    for (int i = 0; i < listData.Count; i++)
                    {
                        for (int j = 0; j < listData.Count; j++)
                        {
                            if (i != j && listData[i] == listData[j])
                            {
                                listData[j] = "";
                            }
                        }
                        
                    }
                    listFormResult = new List<string>();
                    listFormResult = listData;
                }
                else
                {
                    fix.IsSeriesConnection = false;
                }
                return true;
            }
            catch (Exception e)
            {
                // Exceptions are logged with the method name as prefix and reported as false.
                Common.LogFile.LogErr("GetIsSeriesConnection()"+e.ToString());
                return false;
            }
        }

        /// <summary>
        /// 根据字符串分割并分析列出存到泛型容器内,按指定数量
        /// </summary>
        private void AnalysisMsg(string strMsg, ref List<string> ListData,bool bTrim = true)
        {
            // The whole string is trimmed before splitting, but the pieces are not. With bTrim
            // true, blank or whitespace-only pieces are skipped; with false every piece is kept.
            // E.g. " A, ,B " gives ["A","B"] or ["A"," ","B"]. ListData is appended to, never
            // cleared.
            string[] strSArr = strMsg.Trim().Split(new char[] { ',' });
            for (int i = 0; i < strSArr.Count(); i++)
            {
                if (!bTrim || !string.IsNullOrWhiteSpace(strSArr[i]))
                {
                    ListData.Add(strSArr[i]);
                }
            }
            return;
        }

        /// <summary>
        /// 转义SQL字符串字面量中的特殊字符
        /// </summary>
        private static string EscapeSqlText(string strValue)
        {
            // Null becomes an empty string. Only backslash and single quote are changed, both
            // doubled, which matches MySQL's default quoting of string literals: a'b\c becomes
            // a''b\\c.
            if (strValue == null)
            {
                return string.Empty;
            }
            return strValue.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// 根据夹具号,从调度数据库获取BarCode条码
        /// </summary>
        internal void GetBarcodeFromDispatch(byte btFixID, ref List<Common.BarcodeDefine> listBarcode)
        {
            // Resolves the byte fixture through GetFixtureNoFromDispatch, then looks up
            // sc_barcode_table by tpbh and splits dcbh with blanks dropped, so empty channel
            // positions are not kept.
            string strFixtureNo = "";
            GetFixtureNoFromDispatch(btFixID, ref strFixtureNo);
            if (string.IsNullOrWhiteSpace(strFixtureNo))
            {
                // This failure is written to the console, not the log file, and listBarcode is
                // left unchanged.
                Console.WriteLine("从调度数据库获取夹具号为空");
                return;
            }
            string sql = string.Format(@"SELECT dcbh FROM sc_barcode_table WHERE tpbh = '{0}'", EscapeSqlText(strFixtureNo));
            // Only row 0 of the result is read.
            string strBarcode = Common.Sql.ParseStr(Common.MySqlHelper.Execute(IP, DB, UserName, Pwd, Port, sql), 0, "dcbh");
            List<string> listCell = new List<string>();
            AnalysisMsg(strBarcode, ref listCell, true);

            foreach (string barcode in listCell)
            {
                Common.BarcodeDefine TData = new Common.BarcodeDefine();
                TData.Barcode = barcode;
                listBarcode.Add(TData);
            }
        }

         

        /// <summary>
        /// 根据电脑号,从调度form_status_table获取该电脑设置的是容量还是化成模式
        /// 值为 -1   获取失败
        ///       1   化成模式
        ///       2   容量模式
        /// </summary>
        internal int GetFormOrCapFlag(byte btFixID)
        {
            // Uses GetMacID with true to find the computer number, then reads back_id from
            // form_status_table. A blank value gives -1, any other number is returned as is, and
            // non-numeric text makes int.Parse throw to the caller.
            int nResult = 0;
            string macID = Common.ComputerName.GetMacID(btFixID, true);
            if (string.IsNullOrWhiteSpace(macID))
            {
                Common.LogFile.LogErr(string.Format("夹具{0}获取电脑号为空", btFixID));
                return -1;
            }
            string sql = string.Format(@"SELECT back_id FROM form_status_table WHERE mac_no = '{0}'", EscapeSqlText(macID));
            string strResult = Common.Sql.ParseStr(Common.MySqlHelper.Execute(IP, DB, UserName, Pwd, Port, sql), 0, "back_id");
            if (!string.IsNullOrWhiteSpace(strResult)) 
            {
                nResult = int.Parse(strResult);
            }
            else
            {
                nResult = -1;
            }
            return nResult;
        }

        /// <summary>
        /// 根据夹具号,从调度数据库获取测试类型
        /// 值为 -1   获取失败
        ///       1   化成模式
        ///       2   容量模式
        /// </summary>
        internal int GetFlowType(byte btFixID)
        {
            // Reads cslx for the fixture's tpbh: a blank value or a missing tray number gives -1,
            // a number is returned unchanged, and non-numeric text throws from int.Parse.
            string strFixtureNo = "";
            int nResult = 0;
            GetFixtureNoFromDispatch(btFixID, ref strFixtureNo);
            if (string.IsNullOrWhiteSpace(strFixtureNo))
            {
                Common.LogFile.LogErr(string.Format("夹具{0}从调度数据库获取托盘号为空", btFixID));
                return -1;

            }
            string sql = string.Format(@"SELECT cslx FROM sc_barcode_table WHERE tpbh = '{0}'", EscapeSqlText(strFixtureNo));
            string strResult = Common.Sql.ParseStr(Common.MySqlHelper.Execute(IP, DB, UserName, Pwd, Port, sql), 0, "cslx");
            if (!string.IsNullOrWhiteSpace(strResult))
            {
                nResult = int.Parse(strResult);
            }
            else
            {
                nResult = -1;
            }
            return nResult;
        }
        /// <summary>
        /// 根据夹具号,从调度数据库托盘表获取化成结果 存至链表
        /// </summary>
        internal void GetFormResult(byte btFixID, ref List<string> listFormResult)
        {
            // Appends the iccsjg values with blanks dropped; when the tray number or the result is
            // missing it only logs and leaves the list as it was.
            string strFixtureNo = "";
            GetFixtureNoFromDispatch(btFixID, ref strFixtureNo);
            if (string.IsNullOrWhiteSpace(strFixtureNo)) 
            {
                Common.LogFile.LogErr(string.Format("夹具{0}从调度数据库获取托盘号为空", btFixID));
                return;
            }
            string sql = string.Format(@"SELECT iccsjg FROM sc_barcode_table WHERE tpbh = '{0}'", EscapeSqlText(strFixtureNo));
            string strResult = Common.Sql.ParseStr(Common.MySqlHelper.Execute(IP, DB, UserName, Pwd, Port, sql), 0, "iccsjg");
            if (string.IsNullOrWhiteSpace(strResult))
            {
                Common.LogFile.LogErr(string.Format("夹具{0}从调度数据库获取化成结果为空", btFixID));
                return;
            }
            AnalysisMsg(strResult, ref listFormResult);
        }

        /// <summary>
        /// 将化成结果上传至调度数据库
        /// </summary>
        internal void UpdateFormationResult(byte btFixID, string strFormResult)
        {
            // Writes iccsjg and sets icsj to the database server's NOW(). Nothing is written when
            // the tray number lookup fails, and the call's return value is discarded.
            string strFixtureNo = "";
            GetFixtureNoFromDispatch(btFixID, ref strFixtureNo);
            if (string.IsNullOrWhiteSpace(strFixtureNo))
            {
                Common.LogFile.LogErr(string.Format("夹具{0}从调度数据库获取托盘号为空", btFixID));
                return;
            }
            string sql = string.Format(@"UPDATE sc_barcode_table SET iccsjg = '{0}', icsj = NOW() WHERE tpbh = '{1}'", EscapeSqlText(strFormResult), EscapeSqlText(strFixtureNo));
            Common.MySqlHelper.ExecuteNonQuery(IP, DB, UserName, Pwd, Port, sql);
        }
        /// <summary>
        /// 将容量结果上传至调度数据库
        /// </summary>
        internal void UpdateCapResult(byte btFixID, string strCapResult)
        {
            // Same steps as UpdateFormationResult, writing agcsjg and agsj instead.
            string strFixtureNo = "";
            GetFixtureNoFromDispatch(btFixID, ref strFixtureNo);
            if (string.IsNullOrWhiteSpace(strFixtureNo))
            {
                Common.LogFile.LogErr(string.Format("夹具{0}从调度数据库获取托盘号为空", btFixID));
                return;
            }
            string sql = string.Format(@"UPDATE sc_barcode_table SET agcsjg = '{0}', agsj = NOW() WHERE tpbh = '{1}'", EscapeSqlText(strCapResult), EscapeSqlText(strFixtureNo));
            Common.MySqlHelper.ExecuteNonQuery(IP, DB, UserName, Pwd, Port, sql);
        }

        internal void GetFormatResultFileName(Common.Version.ServerVersion svrVer,string svrIP, string strBarcode, ref string strFileName)
        {
            string sql;
            // From Version3_0_0_0 on, each name from GetAllTableName is tried in order as the
            // suffix of h_test, taking the newest test_id for the barcode. The first table with a
            // row wins and no later table is queried.
            if (svrVer >= Common.Version.ServerVersion.Version3_0_0_0)
            {
                var tabList = Common.MySql.GetAllTableName(svrIP);
                sql = "";
                foreach (var tab in tabList)
                {
                    sql = "select test_name from h_test" + tab + " where battery_code = '" + EscapeSqlText(strBarcode) + "' order by test_id desc limit 1";
                    // This overload takes only svrIP, so it does not use the stored database,
                    // user, password or port.
                    var result1 = Common.MySqlHelper.Execute(svrIP, sql);
                    // If no table returns a row, strFileName keeps the caller's value.
                    if (result1.Count > 0)
                    {
                        strFileName = Common.Sql.ParseStr(result1, 0, "test_name");
                        break;
                    }
                }
                
            }
            else
            {
                // Older servers: test_note is joined to barcode_history on four keys, and one
                // matching test_name is taken with no ordering, so which one is not fixed.
                sql = string.Format(@"SELECT test_name FROM test_note A LEFT JOIN barcode_history B ON A.test_id = B.test_id AND A.dev_uid = B.dev_uid AND A.unit_id = B.unit_id AND A.chl_id = B.chl_id WHERE B.battery_code = '{0}'  LIMIT 1", EscapeSqlText(strBarcode));
                DataView DataResult = Common.MySqlHelper.Execute(svrIP, sql);
                strFileName = Common.Sql.ParseStr(DataResult, 0, "test_name");
            }
        }

        /// <summary>
        /// 根据夹具号,从调度数据库获取BarCode条码
        /// </summary>
        internal void GetBarcodeFromDispatchByCellBarcode(int iFixID, ref List<Common.BarcodeDefine> listBarcode)
        {
            // Reads CellBarcode for the unmapped iFixID through GetTSCDatabaseQuery and keeps
            // blank pieces, so channel positions stay aligned.
            string strCell = "";
            string strFieldName = "CellBarcode";
            GetTSCDatabaseQuery(iFixID, strFieldName, ref strCell);
            List<string> listCell = new List<string>();
            AnalysisMsg(strCell, ref listCell, false);

            foreach (string barcode in listCell)
            {
                Common.BarcodeDefine TData = new Common.BarcodeDefine();
                TData.Barcode = barcode;
                listBarcode.Add(TData);
            }
        }
        /// <summary>
        /// 根据夹具号,从调度数据库获取BarCode条码
        /// XWD112-124获取条码方式
        /// </summary>
        internal void GetXWD112chBarCode(FixtureStatus fix, ref List<Common.BarcodeDefine> listBarcode)
        {
            // Starts from an empty view, which GetXWD112DatabaseQuery replaces. One BarcodeDefine
            // is made per row in pos order, and the log line lists 1-based index_barcode pairs,
            // e.g. "1_A,2_B,".
            DataView dataViewBarCode = new DataView();
            string strFieldName = "sn";
            string strQueryTest = string.Empty;
            //获取DataView
            GetXWD112DatabaseQuery(fix.FixtureID, strFieldName, ref dataViewBarCode);
            for (int i = 0; i < dataViewBarCode.Count; i++)
            {
                Common.BarcodeDefine TData = new Common.BarcodeDefine();
                string sBarCode = Common.Sql.ParseStr(dataViewBarCode, i, strFieldName);
                TData.Barcode = sBarCode;
                strQueryTest = strQueryTest + string.Format("{0}_{1},",(i+1), TData.Barcode);
                listBarcode.Add(TData);
            }
            Common.LogFile.LogHit(strQueryTest);
        }

        /// <summary>
        /// pos+0 makes MySQL compare pos as a number, so "10" sorts after "2" even when the column
        /// holds text.
        /// </summary>
        internal void GetXWD112DatabaseQuery(int iFixID, string strFieldName, ref DataView result)
        {
            //用pos排序，化成结果需要按序上传，而取数据库默认是升序排
            string sql = string.Format(@"SELECT {0} FROM cells WHERE channel = '{1}' ORDER BY  (pos+0)  ASC", strFieldName, iFixID);
            result = Common.MySqlHelper.Execute(IP, DB, UserName, Pwd, Port, sql);            
        }

        /// <summary>
        /// A generic single-field read by FixtureNO from row 0; strFieldName is a column name and
        /// goes into the SQL as given.
        /// </summary>
        internal void GetTSCDatabaseQuery(int iFixID, string strFieldName, ref string strQueryResult)
        {
            string sql = string.Format(@"SELECT {0} FROM sc_barcode_table WHERE FixtureNO = '{1}'", strFieldName, iFixID);
            DataView result = Common.MySqlHelper.Execute(IP, DB, UserName, Pwd, Port, sql);
            strQueryResult = Common.Sql.ParseStr(result, 0, strFieldName);
        }

        /// <summary>
        /// 根据夹具号,从调度数据库获取测试类型
        /// 值为 -1   获取失败
        ///       0     正常，化成
        ///       1         复测，化成
        ///       2         复测，容量
        /// </summary>
        internal int GetRetestValueTSC(int iFixID)
        {
            // A blank value gives -1; otherwise int.Parse is used, which throws on non-numeric
            // text.
            int iValue = 0;
            string sValue = "";
            string strFieldName = "IsRetest";
            GetTSCDatabaseQuery(iFixID, strFieldName, ref sValue);
            if (!string.IsNullOrWhiteSpace(sValue))
            {
                iValue = int.Parse(sValue);
            }
            else
            {
                iValue = -1;
            }
            return iValue;
        }
        /// <summary>
        /// 将结果上传至调度数据库
        /// </summary>
        internal void UpdateTSCTestResult(int btFixID, string strFormResult)
        {
            // Updates every row with that FixtureNO, not a single tray.
            string sql = string.Format(@"UPDATE sc_barcode_table SET TestResult = '{0}' WHERE FixtureNO = '{1}'", EscapeSqlText(strFormResult), btFixID);
            Common.MySqlHelper.ExecuteNonQuery(IP, DB, UserName, Pwd, Port, sql);
        }
        /// <summary>
        /// 将时间上传至调度数据库
        /// </summary>
        internal void UpdateTSCStartEndTime(int btFixID, string strStartTime, string strEndTime)
        {
            // Times are written as the given strings, so their format is set by the caller.
            string sql = string.Format(@"UPDATE sc_barcode_table SET StartTime = '{0}',EndTime = '{1}'  WHERE FixtureNO = '{2}'", EscapeSqlText(strStartTime), EscapeSqlText(strEndTime), btFixID);
            Common.MySqlHelper.ExecuteNonQuery(IP, DB, UserName, Pwd, Port, sql);
        }
        /// <summary>
        /// 将结果上传至调度数据库
        /// </summary>
        public void UpdteTestResult(string strType, string strFormResult, int iFixId, string strTrayBarcode)
        {
            // strType is a column prefix: strType "IC" sets ICTestResult and ICFixtureNO on the
            // row for that tray.
            string sql = string.Format(@"UPDATE sc_barcode_table SET {0}TestResult = '{1}',{2}FixtureNO = '{3}' WHERE TrayBarcode = '{4}'",
                strType, EscapeSqlText(strFormResult), strType, iFixId, EscapeSqlText(strTrayBarcode));
            Common.MySqlHelper.ExecuteNonQuery(IP, DB, UserName, Pwd, Port, sql);
        }
        /// <summary>
        /// 将结果上传至调度数据库
        /// </summary>
        public void UpdteTestResult(string strType, string strFormResult, string strTrayBarcode)
        {
            // Same prefix rule as the overload above, but the fixture column is left unchanged.
            string sql = string.Format(@"UPDATE sc_barcode_table SET {0}TestResult = '{1}' WHERE TrayBarcode = '{2}'",
                strType, EscapeSqlText(strFormResult), EscapeSqlText(strTrayBarcode));
            Common.MySqlHelper.ExecuteNonQuery(IP, DB, UserName, Pwd, Port, sql);
        }
        /// <summary>
        /// 将时间上传至调度数据库
        /// </summary>
        public void UpdteTestTime(string strType, string strStart, string strStartTime, string strEnd, string strEndTime, string strTrayBarcode)
        {
            // Column names are built as prefix plus name: strType "AG" with strStart "StartTime"
            // gives AGStartTime.
            string sql = string.Format(@"UPDATE sc_barcode_table SET {0}{1} = '{2}', {3}{4} = '{5}' WHERE TrayBarcode = '{6}'",
                strType, strStart, EscapeSqlText(strStartTime), strType, strEnd, EscapeSqlText(strEndTime), EscapeSqlText(strTrayBarcode));
            Common.MySqlHelper.ExecuteNonQuery(IP, DB, UserName, Pwd, Port, sql);
        }
        /// <summary>
        /// 将时间上传至调度数据库
        /// </summary>
        public void UpdteTestTime(string strType, string strEnd, string strEndTime, string strTrayBarcode)
        {
            // Writes one prefixed time column, e.g. "AG" with "EndTime" gives AGEndTime.
            string sql = string.Format(@"UPDATE sc_barcode_table SET {0}{1} = '{2}' WHERE TrayBarcode = '{3}'",
                strType, strEnd, EscapeSqlText(strEndTime), EscapeSqlText(strTrayBarcode));
            Common.MySqlHelper.ExecuteNonQuery(IP, DB, UserName, Pwd, Port, sql);
        }

        /// <summary>
        /// 根据夹具号,从调度数据库获取是否上传
        /// </summary>
        public bool GetIsUpload(int iFixID, ref int iValue)
        {
            // Returns true when IsUpload holds a number other than 1, and false when it is 1 or
            // blank. iValue carries the parsed number, or 0 when blank; e.g. "0" gives true with
            // iValue 0. Non-numeric text throws from int.Parse.
            bool bResult = false;
            iValue = 0;
            string strValue = string.Empty;
            string strFieldName = "IsUpload";
            GetTSCDatabaseQuery(iFixID, strFieldName, ref strValue);

            if (!string.IsNullOrWhiteSpace(strValue))
            {
                iValue = int.Parse(strValue);
                if(iValue!=1)
                { 
                     bResult = true;
                }
            }
            return bResult;
        }
        public void UpdteTSCIsUpload(int iFixID,int iSetValue)
        {
            // Logs the SQL before running it; iSetValue is written inside quotes, as text.
            string sql = string.Format(@"UPDATE sc_barcode_table SET  IsUpload = '{0}' WHERE FixtureNO = '{1}'", iSetValue, iFixID);
            Common.LogFile.LogHit(sql);
            Common.MySqlHelper.ExecuteNonQuery(IP, DB, UserName, Pwd, Port, sql);
        }
        /// <summary>
        /// 根据条件，查询数据库获取值。
        /// </summary>
        internal void GetEnd_TimeFromDispatch(string strQuery, string strCellId, string strProcessName,ref string strQueryResult)
        {
            // strQuery is both the selected column and the field read back, and the row with the
            // largest StepId for that cell and process is used.
            string sql = string.Format(@"SELECT {0} FROM semiautochg WHERE CellId = '{1}' and ProcessName = '{2}' ORDER BY StepId DESC LIMIT 1",
                strQuery, EscapeSqlText(strCellId), EscapeSqlText(strProcessName));
            DataView result = Common.MySqlHelper.Execute(IP, DB, UserName, Pwd, Port, sql);
            strQueryResult = Common.Sql.ParseStr(result, 0, strQuery);
        }

        /// <summary>
        /// 根据托盘条码,获取电芯条码
        /// </summary>
        internal bool GetCC_1200chBarCode(FixtureStatus fix, ref List<Common.BarcodeDefine> listBarcode, int nFloorChlCount)
        {
            //根据托盘条码获取条码
            string strBarcode = string.Empty;
            //处理一个夹具上的n块老化板 

            foreach (string sText in fix.listTrayCode)
            {
                // Builds one comma-joined string across all trays of fix.listTrayCode in list
                // order, then splits it once, so each barcode's index follows the tray order and
                // its place within the tray.
                string sql = string.Format(@"SELECT BatteryBarcodes FROM sc_barcode_table WHERE TrayBarcode = '{0}'", EscapeSqlText(sText));
                DataView DataResult = Common.MySqlHelper.Execute(IP, DB, UserName, Pwd, Port, sql);
                if (DataResult == null || DataResult.Count == 0)
                {
                    Common.LogFile.LogErr(string.Format("从调度数据库获取条码,查询失败,sql语句为:{0}", sql));
                    // A tray with no row adds nFloorChlCount commas, so the missing tray still
                    // takes that many separators in the joined string.
                    for (int i = 0; i < nFloorChlCount; i++)
                    {
                        strBarcode += ",";
                    }
                }
                else
                {
                    //处理条码                  
                    strBarcode += Common.Sql.ParseStr(DataResult, 0, "BatteryBarcodes");
                    // FtwFlow always adds a comma after each tray's text; other modes add one only
                    // if the joined string does not already end with one, so "A,B" and "A,B," both
                    // end as "A,B," before the next tray.
                    if (StartModee == Common.SystemSet.StartMode.FtwFlow)
                    {
                        strBarcode += ",";
                    }
                    else
                    {
                        //原来条码中有有 , , 最后条码末尾没有 , , 因此需要加上
                        if(!strBarcode.EndsWith(","))
                        {
                            strBarcode += ",";
                        }
                    }
                }                
                
            }
            List<string> listCell = new List<string>();
            //XWD项目使用falods方式下发条码,空位处要有分隔符 “,”,为空通道用“0”候补
            if (StartModee==Common.SystemSet.StartMode.XWD)
            {
                // Trimming on: blank pieces, including the one after the final comma, are dropped.
                AnalysisMsg(strBarcode, ref listCell, true);
            }
            else
            {
                // Blanks are kept, so empty channels stay in place and the piece after the final
                // comma becomes one more empty barcode at the end.
                AnalysisMsg(strBarcode, ref listCell, false);
            }
                       

            foreach (string barcode in listCell)
            {
                Common.BarcodeDefine TData = new Common.BarcodeDefine();
                TData.Barcode = barcode;
                listBarcode.Add(TData);
            }

            // Always returns true, even when trays had no row; a missing tray shows up only as
            // empty slots.
            return true;
        }



    }

}
