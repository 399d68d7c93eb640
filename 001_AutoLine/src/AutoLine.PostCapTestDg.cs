using System;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using System.Web.Services;
using AutoLine;
using Common.Log;
using static Common.SystemSet;
using Common;
using CATL.MES.CellTest;
using System.IO;
using System.Web;
namespace AutoLine
{
    /// <summary>
    /// 自动线12槽需求提交
    /// 1.使用新的发送电池码数接口
    /// 2.使用新的解析化成容量测试文件及上抛的接口  
    /// </summary>
    partial class AutoLine
    {
        /// <summary>
        /// Processes every entry in the fixture's data directory one at a time: it parses each
        /// capacity file and posts the result to MES. It returns true when at least one post
        /// succeeded and, in the four DG modes, the export count update also succeeds. Any
        /// exception along the way is caught below, shown as a tip, logged, and turns into false.
        /// </summary>
        private bool AnalyAndPostCapTestData_DG(FixtureStatus fix, eMesOpera mesOperation)
        {
            try
            {
                // ss and strMySqlPath are filled for each file by AnalysisCapFile_DG and only
                // written to the hit log afterwards, as MSG and ExMessage.
                string ss = "";
                #region====获取路径相关的参数
                string strMySqlPath = "";
                string strCsvPath = fix.BaseDataPath;              //temp数据存放目录 
                string strBackPath = "";

                // The four DG start modes use one configured backup directory. Every other mode
                // builds the path DefaultFormPath + FormationName + "\" + StrFileName, so for
                // example formation "F1" and file name "T01" give DefaultFormPath + "F1\T01".
                if (StartModee == StartMode.DFXEVG_DG || StartModee == StartMode.DFXEVGI_DG
                    || StartModee == StartMode.SonyDFXEVG_DG || StartModee == StartMode.ACIS_DEBULKING_DG)
                {
                    strBackPath = _config.TrayIDAndRetestPath;
                }
                else
                {
                    strBackPath = DefaultFormPath + fix.FormationName + "\\" + fix.StrFileName ;
                }
                //=============获取工程
                if (string.IsNullOrWhiteSpace(fix.ProcessStep))
                {
                    // When the fixture has no process step, it falls back to the ini key
                    // "ProcessStep" plus the fixture ID, so fixture 3 reads "ProcessStep3". If
                    // that is blank too, the call stops before any file is touched.
                    fix.ProcessStep = ReadIniStr("ProcessStep" + fix.FixtureID, "");
                    if (string.IsNullOrWhiteSpace(fix.ProcessStep))
                    {
                        SendTip(fix.FixtureID, Leaver.AutoLine, Common.Resource.Resource.Export10PPM0Send4);
                        return false;
                    }
                }
                // int.Parse throws on a non-numeric step. The outer catch turns that into a tip
                // and a false result.
                int Lastproc = int.Parse(fix.ProcessStep);
                //=============获取路径
                DirectoryInfo Dire = new DirectoryInfo(strCsvPath);
                // The source and backup directories must both exist before any MES parameter is
                // prepared. Each missing directory is reported together with its path.
                if (!Dire.Exists)
                {
                    SendTip(fix.FixtureID, Leaver.AutoLine, Common.Resource.Resource.Export10PPM0Send5 + ":" + strCsvPath);
                    return false;
                }

                DirectoryInfo Direbook = new DirectoryInfo(strBackPath);
                if (!Direbook.Exists)
                {
                    SendTip(fix.FixtureID, Leaver.AutoLine, Common.Resource.Resource.Export10PPM0Send6 + ":" + strBackPath);
                    return false;
                }
                #endregion=============获取路径相关的参数

                #region====实例 MesRequestInfo、提供初始化参数
                MesRequestInfo mesInfo = new MesRequestInfo();

                //Mes 参数检测
                if (!(String.IsNullOrWhiteSpace(_config.MesSite) || String.IsNullOrWhiteSpace(_config.MesOperation) ||
                    String.IsNullOrWhiteSpace(_config.MesOperVersion) || String.IsNullOrWhiteSpace(_config.MesResource) ||
                    String.IsNullOrWhiteSpace(_config.MesUserName) || String.IsNullOrWhiteSpace(_config.MesPasswd) ||
                    String.IsNullOrWhiteSpace(_config.MesDcGroupVers) || String.IsNullOrWhiteSpace(_config.MesUser) ||
                    String.IsNullOrWhiteSpace(_config.MesAtivityID) || String.IsNullOrWhiteSpace(_config.MesURL)))
                {

                    //提供Mes的参数
                    mesInfo.MesUserName = _config.MesUserName;
                    mesInfo.MesPasswd = _config.MesPasswd;
                    mesInfo.Site = _config.MesSite;  //工程
                    mesInfo.OperatRevision = _config.MesOperVersion;
                    mesInfo.DcGroupVerison = _config.MesDcGroupVers;
                    mesInfo.User = _config.MesUser;
                    mesInfo.ActivityID = _config.MesAtivityID;
                    if (StartModee == StartMode.DFXEVG_DG || StartModee == StartMode.DFXEVGI_DG
                        || StartModee == StartMode.SonyDFXEVG_DG || StartModee == StartMode.ACIS_DEBULKING_DG)
                    {
                        string strResource = string.Empty;
                        int devNo = 0;
                        // In the DG modes the resource code is looked up per fixture instead of
                        // taken from _config.MesResource. The devNo filled by the lookup is shown
                        // in the error text.
                        if (!GetResource_ToFixID(fix.FixtureID, ref strResource, ref devNo))
                        {
                            fix.Errorr = string.Format(Common.Resource.Resource1.Export10PPM1Send4, devNo);// "解析和MES上抛化成测试数据时，设备:{0} 设备对应的编号为空，请配置";
                            SendTip(fix.FixtureID, Leaver.AutoLine, fix.Errorr);
                            return false;
                        }
                        mesInfo.Resource = strResource;
                    }
                    else
                    {
                        mesInfo.Resource = _config.MesResource; //资源 设备编码
                    }

                    // Only the three DFX-type DG modes take a per-fixture operation.
                    // ACIS_DEBULKING_DG uses a per-fixture resource but still uses the configured
                    // operation.
                    if (StartModee == StartMode.DFXEVG_DG || StartModee == StartMode.DFXEVGI_DG
                        || StartModee == StartMode.SonyDFXEVG_DG)
                    {
                        int devNo = 0;
                        int stationNO = 0;
                        string operation = string.Empty;
                        if (!GetDevStationToFixID(fix.FixtureID, ref operation, ref devNo, ref stationNO))
                        {
                            SendTip(fix.FixtureID, Leaver.AutoLine, string.Format("解析和上抛化成测试数据时，设备:{0} 层:{1}对应工位的参数为空，请配置", devNo, stationNO));
                            return false;
                        }
                        mesInfo.Operation = operation;
                    }
                    else
                    {
                        mesInfo.Operation = _config.MesOperation;
                    }
                    mesInfo.MesTimeOut = _config.MesTimeout;

                    string strUrl = "";
                    // The URL is resolved for the postICResult endpoint type. If it cannot be
                    // resolved, the run aborts with an error stored on the fixture.
                    if (!GetMesUrl(fix, _config, StartModee, AutoLine.MesUrlType.postICResult, out strUrl))
                    {
                        fix.Errorr = string.Format("Mes网址url获取失败，请核查配置");
                        SendTip(fix.FixtureID, Leaver.AutoLine, fix.Errorr);
                        return false;
                    }
                    mesInfo.URL = strUrl;
                    // A configured data group always wins. Without one, a retest fixture posts to
                    // group "*B" and a normal run posts to "*A".
                    if (string.IsNullOrWhiteSpace(_config.MesDcGroup))
                    {
                        if (fix.Retest)  //判斷是否是re test來修改姓名
                        {
                            mesInfo.DcGroup = "*B";
                        }
                        else
                        {
                            mesInfo.DcGroup = "*A";//数据组
                        }
                    }
                    else
                    {
                        mesInfo.DcGroup = _config.MesDcGroup;
                    }

                }
                else
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.CAtlMes0Send15);// "CAtlMES主要参数设置返回为空。传送MES头信息所需要的参数设置错误！";
                    SendTip(fix.FixtureID, Leaver.AutoLine, fix.Errorr);
                    return false;
                }

                if (StartModee == StartMode.DFXEVG_DG || StartModee == StartMode.DFXEVGI_DG
                    || StartModee == StartMode.SonyDFXEVG_DG || StartModee == StartMode.ACIS_DEBULKING_DG)
                {
                    // In the DG modes the controller ID is the layer number; otherwise it is the
                    // fixture ID. Both are padded to two digits with "{0:00}", so 5 becomes "05",
                    // while 123 stays "123".
                    var nLayer = GetMesWantLayerNumber(fix);
                    mesInfo.ControlSystemID = string.Format("{0:00}", nLayer); //控制器ID 
                }
                else
                {
                    mesInfo.ControlSystemID = string.Format("{0:00}", fix.FixtureID); //控制器ID 
                }
                mesInfo.FixId = string.Format("{0:00}", fix.FixtureID); //化成夹具编号                 
                #endregion====实例 MesRequestInfo 、提供初始化参数

                // An empty data directory is reported only after the MES header has been built. A
                // configuration error is therefore reported before an empty directory is.
                if (Dire.GetFileSystemInfos().Count() == 0)
                {
                    string strMsg = string.Format(Common.Resource.Resource1.TherrPT1Send8, strCsvPath);
                    SendTip(fix.FixtureID, Leaver.AutoLine, strMsg);
                    return false;
                }

                bool bHaveSend = false;      //是否上传成功的标识
                // The abnormal counter is raised once per call, before any file is posted,
                // whatever the outcome of the posts.
                fix.MESUpDataAbnormalCount++;

                //上抛之前界面上架更新UI信息
                string sigmeesg = string.Empty;
                if (StartModee == StartMode.DFXEVG_DG || StartModee == StartMode.DFXEVGI_DG
                    || StartModee == StartMode.SonyDFXEVG_DG)
                {
                    // If the procedure-file path is empty it is read from the ini key
                    // "CurrentUseProcedurePath" plus the fixture ID. The resource lookup is
                    // repeated here so the device code and tray code can be written to the MES log
                    // before posting.
                    if (string.IsNullOrWhiteSpace(fix.CurrentUseProcedurePath))
                    {
                        fix.CurrentUseProcedurePath = ReadIniStr("CurrentUseProcedurePath" + fix.FixtureID, "");
                    }
                    mesInfo.ProcessfilePath = fix.CurrentUseProcedurePath;//工步文件的路径
                    string devCode = string.Empty;
                    int devNo = 0;
                    if (!GetResource_ToFixID(fix.FixtureID, ref devCode, ref devNo))
                    {
                        fix.Errorr = Common.Resource.Resource.device + "：" + devNo.ToString() + "，" + Common.Resource.Resource.ExportN20Send4;
                        SendTip(fix.FixtureID, Leaver.AutoLine, fix.Errorr);
                        return false;
                    }

                    var str1 = string.Format(Common.Resource.Resource2.Export10PPM2LogMES1, devCode, fix.TrayCode);
                    LogMESHit(fix.FixtureID, Leaver.Log, InterfaceType.MyMsgType_SQLType, str1);
                }

                // Subdirectories are returned by GetFileSystemInfos as well as files, and they go
                // through the same name parsing as files.
                foreach (FileSystemInfo info in Dire.GetFileSystemInfos())
                {
                    string fullPath = info.FullName;
                    // bookPath is the backup directory plus this entry's name. It is handed to the
                    // parser as the second path.
                    string bookPath = strBackPath + "\\";
                    // The entry name is the last backslash-separated segment. It is split on "_":
                    // field 0 is taken as the barcode and field 3 as the channel. For example,
                    // "AB12_x_y_7_z.csv" gives barcode "AB12" and channel "07". A name with fewer
                    // than four fields, or a non-integer fourth field, throws. That aborts the
                    // whole loop, so the remaining entries are not posted.
                    string[] foldstr = fullPath.Split(new string[] { "\\" }, StringSplitOptions.None);
                    int lastIndex = foldstr.Count();
                    string lastStr = foldstr[lastIndex - 1];
                    bookPath += lastStr;
                    string[] sArray = lastStr.Split(new string[] { "_" }, StringSplitOptions.None);
                    mesInfo.ChannelID = string.Format("{0:00}", int.Parse(sArray[3])); //测试通道
                    mesInfo.StrBarcode = sArray[0];
                    mesInfo.BackupPath = strBackPath;
                    // CapPath is the directory part of the full path, including its trailing
                    // backslash.
                    mesInfo.CapPath = fullPath.Substring(0, fullPath.Length - lastStr.Length);
                    //Add in 2014.3.18  化成日志中不单独显示电池码
                    string ssd = string.Empty;
                    if (StartModee == StartMode.DFXEVG_DG || StartModee == StartMode.DFXEVGI_DG
                        || StartModee == StartMode.SonyDFXEVG_DG || StartModee == StartMode.ACIS_DEBULKING_DG)
                    {
                        // ssd tags later MES log lines with channel and barcode in the DG modes.
                        // In other modes it stays empty, so the log lines carry no prefix.
                        ssd = string.Format("[chlNumbel]{0}[chlNumbel]&[Barcode]{1}[Barcode]>>>", mesInfo.ChannelID, mesInfo.StrBarcode);
                    }
                    //获取电芯的开始时间 Add in 20220928
                    if (StartModee == StartMode.DFXEVG_DG || StartModee == StartMode.DFXEVGI_DG
                        || StartModee == StartMode.SonyDFXEVG_DG)
                    {
                        // A failed load is only logged; parsing and posting of this file still go
                        // ahead with whatever values mesInfo holds.
                        if (!LoadFormTestData(fix, fullPath, mesInfo))
                        {
                            LogFile.LogErr(string.Format("夹具{0}加载单个电芯的测试数据文件：{1} 失败，无法获取需要的参数", fix.FixtureID, fullPath));                                        
                        }
                        else
                        {
                            if (_config.MesOperation == "CAPAC4" && string.IsNullOrWhiteSpace(mesInfo.CAPAC7))
                            {
                                LogFile.LogErr(string.Format("夹具{0} 获取条码：{1}相应的CAPAC全容量(第7步全容量）为空", fix.FixtureID, mesInfo.StrBarcode));
                            }
                        }
                    }
                    
                    // A fresh parameter object is created for each file. AnalysisCapFile_DG fills
                    // it by ref, and it is then passed to PostAnalyFileResult.
                    CATL.MES.CellTest.CellDGTestParams parameter = new CellDGTestParams();
                    Common.LogFile.LogHit(string.Format("开始调用解析容量文件接口： ParseDGLogFile 解析文件: {0}", fullPath));
                    AnalysisCapFile_DG(fullPath, bookPath, Lastproc, ref parameter, out ss, out strMySqlPath);
                    Common.LogFile.LogHit(string.Format("调用解析容量文件接口结束： ParseDGLogFile 返回的消息 MSG：{0}  ExMessage: {1}", ss, strMySqlPath));

                    // The password goes through MesPasswdEncryptedString before it is written into
                    // the log line.
                    string str = string.Format(Common.Resource.ResourceN.Export10PPMNLogMES2,
                    mesInfo.Site, mesInfo.MesUserName, MesPasswdEncryptedString(mesInfo.MesPasswd),// 密码加密处理 （重要数据）
                            mesInfo.Operation, mesInfo.OperatRevision, mesInfo.Resource, mesInfo.ControlSystemID, mesInfo.ChannelID, mesInfo.StrBarcode, Lastproc, mesInfo.URL);
                    var ResultCapa = new WebReference_postIC.mipostICResultExResponse();
                    LogMESHit(fix.FixtureID, Leaver.Log, InterfaceType.MyMsgType_SQLType, ssd + str);

                    // Only the PostAnalyFileResult call is timed, in milliseconds. The time is
                    // logged together with the response code and message when the response carries
                    // a return object.
                    DateTime dtstart = DateTime.Now;
                    //databup : 数据上抛结果
                    bool databup = PostAnalyFileResult(fix, mesInfo, parameter, mesOperation, ref ResultCapa, ssd);
                    double sapnSecd = (DateTime.Now - dtstart).TotalMilliseconds;
                    if (ResultCapa.@return != null)
                    {
                        str = string.Format(Common.Resource.ResourceN.Export10PPMNLogMES3, sapnSecd, ResultCapa.@return.code, ResultCapa.@return.message);
                        LogMESHit(fix.FixtureID, Leaver.Log, InterfaceType.MyMsgType_SQLType, ssd + str);
                    }
                    else
                    {
                        str = string.Format(Common.Resource.Resource.Export10PPM0LogMES1);
                        LogMESHit(fix.FixtureID, Leaver.AutoLine, InterfaceType.MyMsgType_SQLType, ssd + str);
                    }


                    // A success sets both flags, and a later failure never clears them. So one
                    // successful file among several failures still counts as a sent fixture.
                    if (databup == true)
                    {
                        bHaveSend = true;
                        fix.MESUpDataIsOK = true;
                        LogFile.LogHit(string.Format("调用上抛文件解析结果的MES接口： MipostICResult 成功，上抛的数据文件：{0}", fullPath));
                        str = string.Format(Common.Resource.Resource1.Export10PPM1LogMES1, fullPath);
                        LogMESHit(fix.FixtureID, Leaver.Log, InterfaceType.MyMsgType_SQLType, ssd + str);

                        
                    }
                    else
                    {
                        LogFile.LogHit(string.Format("调用上抛文件解析结果的MES接口： MipostICResult 失败，上抛的数据文件：{0}", fullPath));
                        str = string.Format(Common.Resource.Resource1.Export10PPM1LogMES1, fullPath);
                        LogMESHit(fix.FixtureID, Leaver.Log, InterfaceType.MyMsgType_SQLType, ssd + str);
                    }

                }//End if foreach

                if (bHaveSend)    //只要有一个文件上传成功，就被认为是成功
                {
                    if (StartModee == StartMode.DFXEVG_DG || StartModee == StartMode.DFXEVGI_DG
                        || StartModee == StartMode.SonyDFXEVG_DG || StartModee == StartMode.ACIS_DEBULKING_DG)
                    {
                        // In the DG modes, a failed export count update makes the whole call
                        // return false even though data has already been posted.
                        if (!UpdateN2ExportCount(fix))
                        {
                            return false;
                        }
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a parse error on a file name, ends processing of the
                // remaining files for this fixture.
                SendTip(fix.FixtureID, Leaver.AutoLine, ex.Message);
                Common.LogFile.LogErr("解析和上抛AG测试数据异常：" + ex.ToString());
                return false;
            }
        }

        //解析化成容量测试文件 获取启动温度
        private bool LoadFormTestData(FixtureStatus fix, string strPath, MesRequestInfo mesInfo)
        {
            try
            {
                // Reads one cell's formation CSV and fills the start time, start temperature,
                // highest temperature and the CAPAC4/CAPAC7 capacities into mesInfo. Which columns
                // are read depends on the start mode.
                CsvStreamReader Csv = new CsvStreamReader(strPath);
                //启动时间默认值 
                int startTimeColIndex = 9;
                //启动温度默认值
                int startTepColIndex = 11;
                int procediCloumnsIndex = 4;
                int nCapColIndex = 7;
                // Sony modes need at least 13 columns and read the temperature from column 12. The
                // listed DFX, ACIS, PF, Jabil, Rist and DFX_LF modes need at least 11 columns. Any
                // other mode keeps the default indices 9, 11, 4 and 7 and only logs; it does no
                // column check.
                if (StartModee == StartMode.SonyDFXEVG || StartModee == StartMode.SonyDFXEVG_DG)
                {
                    if (Csv.ColCount < 13)
                    {
                        throw new Exception(string.Format("加载路径：{0}下的化成测试数据时，csv列的个数少于13", strPath));
                    }
                    //启动时间对应第9列，启动温度对应第12列
                    startTimeColIndex = 9;
                    startTepColIndex = 12;
                }
                else if (StartModee == StartMode.DFXEVG || StartModee == StartMode.DFXEVGI 
                    || StartModee == StartMode.DFXEVG_DG || StartModee == StartMode.DFXEVGI_DG
                    || StartModee == StartMode.ACIS_DEBULKING || StartModee == StartMode.PF
                    || StartModee == StartMode.Jabil || StartModee == StartMode.Rist || StartModee == StartMode.DFX_LF)
                {
                    if (Csv.ColCount < 11)
                    {
                        throw new Exception(string.Format("加载路径：{0}下的化成测试数据时，csv列的个数少于11", strPath));
                    }
                    //启动时间对应第9列，启动温度对应第11列
                    startTimeColIndex = 9;
                    startTepColIndex = 11;
                    procediCloumnsIndex = 4;
                    nCapColIndex = 7;

                }
                else
                {
                    LogFile.LogErr("未定义的启动模式,按默认格式获取启动温度和启动时间");
                }
                string strStartTime = string.Empty;
                string strTemp = string.Empty;
                string strCap = string.Empty;

                // These fields are cleared before the scan, so values from the previous file in
                // the caller's loop cannot remain when this file lacks them.
                mesInfo.FOSTATIME = string.Empty;
                mesInfo.FOSTARTTEMP = string.Empty;
                mesInfo.CAPAC4 = string.Empty;
                mesInfo.CAPAC7 = string.Empty;
                double maxTemp = 0;
                // Rows are read from 2 up to and including RowCount, so the first row is skipped.
                for (int i = 2; i <= Csv.RowCount; i++)
                {
                    strStartTime = Csv[i, startTimeColIndex];
                    strTemp = Csv[i, startTepColIndex];
                    string sProcedure = Csv[i, procediCloumnsIndex];
                    strCap = Csv[i, nCapColIndex];//Add in 20221008

                    //获取启动温度以及启动时间
                    if (string.IsNullOrWhiteSpace(mesInfo.FOSTATIME)
                        || string.IsNullOrWhiteSpace(mesInfo.FOSTARTTEMP))
                    {
                        mesInfo.FOSTATIME = strStartTime;
                        mesInfo.FOSTARTTEMP = strTemp;
                    }

                    // The highest temperature counts only parseable values. Because it starts at
                    // 0, a file with no parseable temperature, or only negative ones, reports "0".
                    double dTemp = 0;
                    if (Double.TryParse(strTemp, out dTemp))
                    {
                        if (maxTemp < dTemp)
                        {
                            maxTemp = dTemp;
                        }
                    }

                    // CapOutTime and ICOutTime end up holding the last non-blank start time in the
                    // file, not the first.
                    if (!string.IsNullOrWhiteSpace(strStartTime))
                    {
                        mesInfo.CapOutTime = strStartTime; //Cap工步开始时间
                        mesInfo.ICOutTime = strStartTime;// ic工步开始时间
                    }

                    // When a procedure appears on several rows, the last matching row's capacity
                    // is the one kept.
                    if (sProcedure == "4")
                    {
                        mesInfo.CAPAC4 = strCap;
                    }

                    if (sProcedure == "7")
                    {
                        mesInfo.CAPAC7 = strCap;
                    }
                }
                mesInfo.HighTemp = maxTemp.ToString();

                // Both capacities are rounded to two decimals, so "2.3456" becomes "2.35". A
                // missing or unparseable value becomes "0", which means CAPAC7 is never left blank
                // after a successful load.
                double dOutValCAPAC4 = 0;
                double dotVal1 = 0;
                if (Double.TryParse(mesInfo.CAPAC4, out dOutValCAPAC4))
                {
                    mesInfo.CAPAC4 = Math.Round(dOutValCAPAC4, 2).ToString();
                }
                else
                {
                    mesInfo.CAPAC4 = "0";
                }

                if (Double.TryParse(mesInfo.CAPAC7, out dotVal1))
                {
                    mesInfo.CAPAC7 = Math.Round(dotVal1, 2).ToString();
                }
                else
                {
                    mesInfo.CAPAC7 = "0";
                }

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Scans column 9 from row 2 and stops at the first non-blank value. If every row is blank,
        /// strStartTime keeps the last row's blank value; if there are no data rows, it keeps the
        /// caller's value. It still returns true in both cases, and returns false only when an
        /// exception occurs, including a file with fewer than 9 columns.
        /// </summary>
        private bool LoadSocTestData(FixtureStatus fix, string strPath, ref string strStartTime)
        {
            try
            {
                CsvStreamReader Csv = new CsvStreamReader(strPath);
                if (Csv.ColCount < 9)
                {
                    throw new Exception("csv column count error");
                }

                for (int i = 2; i <= Csv.RowCount; i++)
                {
                    strStartTime = Csv[i, 9];
                    if (!string.IsNullOrWhiteSpace(strStartTime))
                    {
                        break;
                    }
                }
                
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }
    }
}
