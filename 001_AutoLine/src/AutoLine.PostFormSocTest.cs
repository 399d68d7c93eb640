/*
 * Reads per-cell test data files from a fixture's data directory and posts each file's parsed
 * result to MES, for both formation (IC) and capacity (SOC) runs. Both upload methods work the
 * same way. They check the data and backup directories, build one MesRequestInfo from
 * configuration, and then loop over the files. For each file they take the barcode and channel
 * from the underscore-separated file name, load extra fields, run a parser that fills a params
 * object, call PostAnalyFileResult, and log the MES response. Because the same entity instance is
 * reused across iterations, each file's fields overwrite those of the previous file. Smaller
 * helpers build a dated shared backup directory, ask a web API for a process file path returned as
 * JSON, and read a flow type from a barcode CSV.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using Common;
using Common.Log;
using AutoLine.WebReference_postIC;
using CATL.MES.CellTest;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region Mes相关

        //处理测试文件，检查上抛MES
        private bool AnalyAndPostFormTestData(FixtureStatus fix)
        {
            // Any exception here, such as a malformed file name partway through the loop, lands in
            // the catch below. It stops the remaining files and makes the whole call return false.
            try
            {
                string strMsg = "";
                string strEx = "";
                string strAllFilesPath = fix.BaseDataPath;
                string strConfigFilesPath = string.Empty;

                // In the N2, QH, L52 and QH_Form modes, the backup directory is one fixed
                // configured path. In every other mode it is built by plain concatenation, for
                // example "D:\Form\" + "F1" + "\" + "S" gives "D:\Form\F1\S", so DefaultFormPath
                // must carry its own trailing separator.
                if (StartModee == Common.SystemSet.StartMode.N2 || StartModee == Common.SystemSet.StartMode.QH || StartModee == Common.SystemSet.StartMode.L52 || StartModee == Common.SystemSet.StartMode.QH_Form)
                {
                    strConfigFilesPath = Config.TrayIDAndRetestPath;
                }
                else
                {
                    //获取工步选定测试数据的路径
                    strConfigFilesPath = DefaultFormPath + fix.FormationName + "\\" + fix.StrFileName;
                }
                string strLog = "";
                // The raw data directory must already exist. Nothing is created here, and a
                // missing directory fails before any MES field is filled.
                DirectoryInfo di = new DirectoryInfo(strAllFilesPath);
                if (!di.Exists)
                {
                    fix.Errorr = Common.Resource.Resource.TherrPT0Send10 + ":" + strAllFilesPath;
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }
                // The blank check comes before DirectoryInfo is built, because constructing
                // DirectoryInfo from an empty path throws rather than reporting a missing
                // directory.
                if (string.IsNullOrWhiteSpace(strConfigFilesPath))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.TherrPT0Send11);
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }
                DirectoryInfo diConfig = new DirectoryInfo(strConfigFilesPath);
                // The backup directory must also exist beforehand. Each file's BackupPath later
                // points inside it.
                if (!diConfig.Exists)
                {
                    fix.Errorr = string.Format(Common.Resource.Resource1.TherrPT1Send7, strConfigFilesPath);
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }

                MesRequestInfo entity = new MesRequestInfo();
                // All eleven MES settings must be non-blank. MesResource and MesURL are required
                // even in modes where Resource and URL are later taken from elsewhere.
                if (
                    !string.IsNullOrWhiteSpace(_config.MesSite) &&
                    !string.IsNullOrWhiteSpace(_config.MesOperation) &&
                    !string.IsNullOrWhiteSpace(_config.MesOperVersion) &&
                    !string.IsNullOrWhiteSpace(_config.MesResource) &&
                    !string.IsNullOrWhiteSpace(_config.MesUserName) &&
                    !string.IsNullOrWhiteSpace(_config.MesPasswd) &&
                    !string.IsNullOrWhiteSpace(_config.MesURL) &&
                    !string.IsNullOrWhiteSpace(_config.MesTimeout) &&
                    !string.IsNullOrWhiteSpace(_config.MesAtivityID) &&
                    !string.IsNullOrWhiteSpace(_config.MesUser) &&
                    !string.IsNullOrWhiteSpace(_config.MesDcGroupVers)
                    )
                {
                    entity.MesUserName = _config.MesUserName;
                    entity.MesPasswd = _config.MesPasswd;
                    entity.Site = _config.MesSite;
                    entity.Operation = _config.MesOperation;
                    entity.OperatRevision = _config.MesOperVersion;
                    entity.DcGroupVerison = _config.MesDcGroupVers;
                    entity.User = _config.MesUser;
                    entity.ActivityID = _config.MesAtivityID;

                    if (StartModee == Common.SystemSet.StartMode.N2 || StartModee == Common.SystemSet.StartMode.QH || StartModee == Common.SystemSet.StartMode.L52 || StartModee == Common.SystemSet.StartMode.QH_Form)
                    {
                        string strResource = string.Empty;
                        int iDevice = 0;
                        // The resource name is looked up per fixture. On failure, the device
                        // number filled in by the lookup goes into the error text.
                        if (!GetResource_ToFixID(fix.FixtureID, ref strResource, ref iDevice))
                        {
                            fix.Errorr = string.Format(Common.Resource.Resource1.Export10PPM1Send4, iDevice);
                            SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                            return false;
                        }
                        entity.Resource = strResource;
                    }
                    else
                    {
                        entity.Resource = _config.MesResource;
                    }

                    //从Mes获取流程
                    if (StartModee == Common.SystemSet.StartMode.QH || StartModee == Common.SystemSet.StartMode.QH_Form)
                    {
                        // In the QH modes the configured operation is replaced by the one mapped
                        // to this fixture's station and floor. Station and floor appear in the
                        // error when no mapping exists.
                        int station = 0, floor = 0;
                        string strOperation = string.Empty;
                        if (!GetDevStationToFixID(fix.FixtureID, ref strOperation, ref station, ref floor))
                        {
                            SendTip(fix.FixtureID, Leaver.Error, string.Format("从Mes获取启动工步时，设备:{0} 层:{1}对应工位的参数为空，请配置", station, floor));
                            return false;
                        }
                        entity.Operation = strOperation;
                    }

                    entity.MesTimeOut = _config.MesTimeout;

                    string strUrl = "";
                    // The URL is resolved per fixture and mode for the postICResult call, not
                    // taken directly from _config.MesURL.
                    if (!GetMesUrl(fix, _config, StartModee, MesUrlType.postICResult, out strUrl))
                    {
                        fix.Errorr = (string.Format("Mes网址url获取失败，请核查配置"));
                        SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                        return false;
                    }
                    entity.URL = strUrl;

                    // A configured DcGroup always wins. When it is blank, retest runs use "*B" and
                    // first runs use "*A".
                    if (string.IsNullOrWhiteSpace(_config.MesDcGroup))
                    {
                        if (fix.Retest)
                        {
                            entity.DcGroup = "*B";
                        }
                        else
                        {
                            entity.DcGroup = "*A";
                        }
                    }
                    else
                    {
                        entity.DcGroup = _config.MesDcGroup;
                    }
                }
                else
                {
                    fix.Errorr = (string.Format(Common.Resource.Resource.AldeTorMes0Send15));
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }

                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.N2 || StartModee == Common.SystemSet.StartMode.QH || StartModee == Common.SystemSet.StartMode.QH_Form || StartModee == Common.SystemSet.StartMode.L52)
                {
                    //托架器编号
                    int desiredLayer = GetMesWantLayerNumber(fix);
                    // "{0:00}" pads to at least two digits: layer 3 becomes "03", and 12 stays
                    // "12".
                    entity.ControlSystemID = string.Format("{0:00}", desiredLayer);
                }
                else
                {
                    entity.ControlSystemID = string.Format("{0:00}", fix.FixtureID);
                }

                // FixId is always the two-digit fixture number, even when ControlSystemID carries
                // a layer number instead.
                entity.FixId = string.Format("{0:00}", fix.FixtureID);

                // GetFileSystemInfos returns subdirectories as well as files. This count is the
                // "total" in the per-file progress tip, and zero entries is an error.
                int iFilesCount = di.GetFileSystemInfos().Length;
                if (iFilesCount == 0)
                {
                    fix.Errorr = String.Format(Common.Resource.Resource1.TherrPT1Send8, strAllFilesPath);
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }

                if (StartModee == Common.SystemSet.StartMode.QH || StartModee == Common.SystemSet.StartMode.QH_Form)
                {
                    if (string.IsNullOrWhiteSpace(fix.TrayCode))
                    {
                        string strTrayCode = "";
                        string codeType = "";
                        // The tray code is fetched from scheduling only when the fixture has none
                        // cached, and the result is then cached on fix. The flow type that is
                        // returned is not used in this method.
                        if (!GetTrayIdAndFlowType(fix, ref strTrayCode, ref codeType))
                        {
                            fix.Errorr = string.Format("解析上抛结果时，从调度获取托盘编码和流程类型(是否复测)失败");
                            SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                            return false;
                        }
                        fix.TrayCode = strTrayCode;
                    }

                    entity.TrayCode = fix.TrayCode;

                    // The start leak rate is read from the ini key "dLeakRate" plus the fixture
                    // ID. The default "dLeakRateNull" marks the key as missing, so a key that
                    // literally holds that text is also rejected.
                    entity.ICStartLeak = ReadIniStr($"dLeakRate{fix.FixtureID}", "dLeakRateNull");
                    if (entity.ICStartLeak == "dLeakRateNull")
                    {
                        fix.Errorr = string.Format("解析上抛结果时，化成起始漏率的值不存在");
                        SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                        return false;
                    }
                    if (string.IsNullOrWhiteSpace(fix.CurrentUseProcedurePath))
                    {
                        // The process file path is cached on fix after the first ini read, so
                        // later calls skip the ini lookup.
                        fix.CurrentUseProcedurePath = ReadIniStr($"CurrentUseProcedurePath{fix.FixtureID}", "");
                    }

                    entity.ProcessfilePath = fix.CurrentUseProcedurePath;
                }

                // This is a 1-based counter, so the progress tip reads "1 of N" for the first
                // file.
                int iFileNum = 1;
                // This becomes true as soon as any single file is posted successfully. One good
                // file makes the whole call succeed, even if the others fail.
                bool isSucceed = false;
                // The counter is incremented once per call, before any file is posted, whatever
                // the outcome.
                fix.MESUpDataAbnormalCount++;
                strLog = string.Format(Common.Resource.Resource1.Export10PPM1LogMES2, FixtureStatus.Text(fix.Modee));
                LogMESHit(fix.FixtureID, Common.Log.Leaver.AutoLine, Common.SystemSet.InterfaceType.MES, strLog);
                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.N2 || StartModee == Common.SystemSet.StartMode.QH || StartModee == Common.SystemSet.StartMode.QH_Form || StartModee == Common.SystemSet.StartMode.L52)
                {
                    strLog = string.Format(Common.Resource.Resource2.Export10PPM2LogMES1, entity.Resource, fix.TrayCode);
                    LogMESHit(fix.FixtureID, Common.Log.Leaver.AutoLine, Common.SystemSet.InterfaceType.MES, strLog);
                }

                // The directory is enumerated a second time. Entries added or removed since the
                // count was taken change how many iterations run compared with iFilesCount.
                foreach (FileSystemInfo fsInfo in di.GetFileSystemInfos())
                {
                    string fileFullName = fsInfo.FullName;
                    string strRenameFile = strConfigFilesPath + "\\";
                    // The last backslash-separated segment is the bare file name. For example,
                    // "D:\Data\ABC_x_y_7_z.csv" gives "ABC_x_y_7_z.csv".
                    string[] arrTemp = fileFullName.Split(new string[] { "\\" }, StringSplitOptions.None);
                    int iArraysLen = arrTemp.Count();
                    string strRealFileName = arrTemp[iArraysLen - 1];

                    strRenameFile = strRenameFile + strRealFileName;
                    // The name must have at least four underscore-separated parts. Part 0 is the
                    // barcode and part 3 is the channel. For "ABC_x_y_7_z.csv", the barcode is
                    // "ABC" and the channel is "07". Fewer parts or a non-numeric part 3 throws
                    // and ends the loop.
                    string[] strArrayTemp = strRealFileName.Split(new string[] { "_" }, StringSplitOptions.None);

                    entity.ChannelID = string.Format("{0:00}", Convert.ToInt32(strArrayTemp[3]));
                    entity.StrBarcode = strArrayTemp[0];
                    // For formation data, BackupPath is the backup directory plus this file's
                    // name.
                    entity.BackupPath = strRenameFile;
                    // Both fields get the directory part of the source path, including its
                    // trailing backslash. For example, "D:\Data\ABC_x_y_7_z.csv" gives "D:\Data\".
                    entity.PROCESSFILEPATH = entity.FORIGDATA = fileFullName.Substring(0, fileFullName.Length - strRealFileName.Length);

                    string strLogHead = string.Empty; //MES LOG 中会回传通道和条码
                    if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.N2 || StartModee == Common.SystemSet.StartMode.QH || StartModee == Common.SystemSet.StartMode.QH_Form || StartModee == Common.SystemSet.StartMode.L52)
                    {
                        // The prefix tags each MES log line with channel and barcode so lines can
                        // be matched to a cell. Other modes leave it empty.
                        strLogHead = string.Format("[chlNumbel]{0}[chlNumbel]&[Barcode]{1}[Barcode]>>>", entity.ChannelID, entity.StrBarcode);
                    }

                    if (string.IsNullOrWhiteSpace(fix.Press))
                    {
                        // A blank pressure is written back to fix as "0", so the default persists
                        // for later files and later calls.
                        fix.Press = "0";
                    }

                    entity.FPRESS = fix.Press;
                    // The end time is the moment of posting, formatted with the current culture's
                    // default DateTime text.
                    entity.ENDTIME = DateTime.Now.ToString();
                    // Loading the file fills start time, start temperature and, in QH modes, out
                    // time and high temperature on the entity. A failure or blank values are only
                    // logged, and the file is still parsed and posted.
                    if (LoadFormTestData(fix, fileFullName, entity))
                    {
                        if (StartModee == Common.SystemSet.StartMode.QH || StartModee == Common.SystemSet.StartMode.QH_Form)
                        {
                            if (string.IsNullOrWhiteSpace(entity.FOSTATIME)
                                || string.IsNullOrWhiteSpace(entity.FOSTARTTEMP)
                                || string.IsNullOrWhiteSpace(entity.ICOutTime)
                                || string.IsNullOrWhiteSpace(entity.HighTemp))
                            {
                                strLog = string.Format("夹具{0} 获取条码：{1}相应的启动时间和层板温度，结束时间和最高温度为空", fix.FixtureID, entity.StrBarcode);
                                Common.LogFile.LogErr(strLog);
                            }
                        }
                        else if (string.IsNullOrWhiteSpace(entity.FOSTATIME) || string.IsNullOrWhiteSpace(entity.FOSTARTTEMP))
                        {
                            strLog = string.Format("夹具{0} 获取条码：{1}相应的启动时间和层板温度为空", fix.FixtureID, entity.StrBarcode);
                            Common.LogFile.LogErr(strLog);
                        }
                    }
                    else
                    {
                        strLog = string.Format("夹具{0}加载单个电芯的测试数据文件：{1} 失败，无法获取需要的参数", fix.FixtureID, fileFullName);
                        Common.LogFile.LogErr(strLog);
                    }

                    // A fresh params object is used per file, so parsed values from one cell never
                    // carry over to the next.
                    CellICTestParams icTestParams = new CellICTestParams();
                    Common.LogFile.LogHit(string.Format("夹具{0}开始调用解析化成文件接口： ParseICLogFile 解析文件: {1}", fix.FixtureID, fileFullName));

                    // The upload goes ahead whatever the parser reports. Its message and exception
                    // text only reach the log.
                    AnalysisFormFile_IC(fix.FixtureID, fileFullName, strRenameFile, ref icTestParams, out strMsg, out strEx);
                    strLog = Common.Resource.Resource.Export10PPM0LogMES2 + strRenameFile;
                    LogMESHit(fix.FixtureID, Common.Log.Leaver.AutoLine, Common.SystemSet.InterfaceType.MES, strLogHead + strLog);

                    Common.LogFile.LogHit(string.Format("夹具{0}调用解析化成文件接口结束： ParseICLogFile 返回的消息 MSG：{1}  ExMessage: {2}", fix.FixtureID, strMsg, strEx));

                    // The password passes through MesPasswdEncryptedString, so the log shows
                    // either a fixed mask or an encrypted form.
                    strLog = string.Format(Common.Resource.ResourceN.Export10PPMNLogMES4,
                        entity.Site,//站点
                        entity.MesUserName,//mesUserName
                        MesPasswdEncryptedString(entity.MesPasswd),//mes密码
                        entity.Operation,//工序
                        entity.OperatRevision,//工序版本
                        entity.Resource,//资源
                        entity.ControlSystemID,//控制系统的ID（托架器编号）
                        entity.ChannelID,//[otherEquipmentID] => 1
                        entity.StrBarcode,//条码
                        entity.User,//mes用户
                        entity.DcGroup,//dgGrp
                        entity.DcGroupVerison,//dgVersion
                        entity.ActivityID,//schedualActivityName
                        entity.MesTimeOut,//mes超时时间
                        entity.URL);
                    LogMESHit(fix.FixtureID, Common.Log.Leaver.AutoLine, Common.SystemSet.InterfaceType.MES, strLogHead + strLog);
                    Common.LogFile.LogHit(strLog);

                    bool bProxyStart = false;
                    mipostICResultExResponse postICResinRes = new mipostICResultExResponse();
                    DateTime dtTimeSatrt = DateTime.Now;

                    // The start mode selects which MES operation PostAnalyFileResult runs. Modes
                    // not listed here fall to FORM with an empty log prefix.
                    if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.N2)
                    {
                        bProxyStart = PostAnalyFileResult(fix, entity, icTestParams, eMesOpera.N2, ref postICResinRes, strLogHead);
                    }
                    else if (StartModee == Common.SystemSet.StartMode.QH || StartModee == Common.SystemSet.StartMode.QH_Form)
                    {
                        bProxyStart = PostAnalyFileResult(fix, entity, icTestParams, eMesOpera.QH_FORM, ref postICResinRes, strLogHead);
                    }
                    else if (Common.SystemSet.StartMode.L52 == _sysConfig.sysSet.StartModee)
                    {
                        bProxyStart = PostAnalyFileResult(fix, entity, icTestParams, eMesOpera.L52_IC, ref postICResinRes, strLogHead);
                    }
                    else
                    {
                        bProxyStart = PostAnalyFileResult(fix, entity, icTestParams, eMesOpera.FORM, ref postICResinRes, "");
                    }

                    // The elapsed milliseconds cover the whole PostAnalyFileResult call, not only
                    // the network round trip.
                    double dMesCT = (DateTime.Now - dtTimeSatrt).TotalMilliseconds;//返回结果s
                    // A null @return means no result body came back, and that is logged at error
                    // level.
                    if (postICResinRes.@return != null)
                    {
                        strLog = string.Format(Common.Resource.ResourceN.Export10PPMNLogMES3, dMesCT, postICResinRes.@return.code, postICResinRes.@return.message);
                        LogMESHit(fix.FixtureID, Common.Log.Leaver.AutoLine, Common.SystemSet.InterfaceType.MES, strLogHead + strLog);
                    }
                    else
                    {
                        strLog = string.Format(Common.Resource.Resource.Export10PPM0LogMES1);
                        LogMESHit(fix.FixtureID, Common.Log.Leaver.Error, Common.SystemSet.InterfaceType.MES, strLogHead + strLog);
                    }

                    if (bProxyStart)
                    {
                        isSucceed = true;
                        // MESUpDataIsOK is only ever set to true here. A later failed file does
                        // not clear it.
                        fix.MESUpDataIsOK = true;
                        strLog = string.Format(Common.Resource.Resource1.Export10PPM1LogMES1, fileFullName);
                        LogMESHit(fix.FixtureID, Common.Log.Leaver.AutoLine, Common.SystemSet.InterfaceType.MES, strLogHead + strLog);
                    }
                    else
                    {
                        strLog = string.Format(Common.Resource.Resource1.Export10PPM1LogMES3, fileFullName);
                        LogMESHit(fix.FixtureID, Common.Log.Leaver.Error, Common.SystemSet.InterfaceType.MES, strLogHead + strLog);
                    }

                    // A progress tip is sent after every file, whether it succeeded or failed.
                    strLog = string.Format(Common.Resource.Resource2.Export10PPM2Send1, iFileNum, iFilesCount);
                    SendTip(fix.FixtureID, Leaver.AutoLine, strLogHead + strLog);

                    iFileNum++;
                }

                if (isSucceed)
                {
                    if (StartModee == Common.SystemSet.StartMode.N2 || StartModee == Common.SystemSet.StartMode.QH || StartModee == Common.SystemSet.StartMode.QH_Form || StartModee == Common.SystemSet.StartMode.L52)
                    {
                        // In these four modes a failed export-count update turns the result to
                        // false, even though MES already accepted at least one file.
                        if (!UpdateN2ExportCount(fix))
                        {
                            return false;
                        }
                    }
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                // Only the exception message goes to the operator tip. The full exception text,
                // including the stack trace, goes to the error log.
                fix.Errorr = ("解析和上抛化成测试数据异常");
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr + ":" + ex.Message);
                Common.LogFile.LogErr(fix.Errorr + ":" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Appends "&lt;yyyy-MM-dd&gt;\&lt;resource&gt;_&lt;layer&gt;\&lt;formation&gt;\" to the
        /// caller's path and creates every missing directory in it. For example, resource "R1",
        /// layer 3 and formation "F1" append "&lt;date&gt;\R1_03\F1\".
        /// </summary>
        private bool SharedBackupPathSegment(FixtureStatus fix, ref string strSharedBackup)
        {
            try
            {
                string strTempBak = string.Empty;
                DateTime beginTime;
                // The date folder comes from the fixture's start time. If that is unavailable, the
                // method returns false without a tip.
                if (!GetStartTime(fix, out beginTime)) return false;
                string strYMD = beginTime.ToString("yyyy-MM-dd");
                strTempBak += string.Format("{0}\\", strYMD);

                string strRemark = string.Empty;
                int iDevice = 0;
                // The resource name becomes the first part of the second folder name. A failed
                // lookup reports the device number.
                if (!GetResource_ToFixID(fix.FixtureID, ref strRemark, ref iDevice))
                {
                    fix.Errorr = Common.Resource.Resource.device + "：" + iDevice.ToString() + "，" + Common.Resource.Resource.ExportN20Send4;
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }

                int desiredLayer = GetMesWantLayerNumber(fix);

                strTempBak += string.Format("{0}_{1:D2}\\{2}\\", strRemark, desiredLayer, fix.FormationName);
                // The ref string is extended before the directory is created, so if Create throws,
                // the caller's path has already changed even though false is returned.
                strSharedBackup += strTempBak;
                DirectoryInfo dirInfo = new DirectoryInfo(strSharedBackup);
                // Create also makes any missing parent folders and does nothing if the directory
                // already exists.
                dirInfo.Create();//所有文件夹路径都创建确认下
                return true;
            }
            catch (Exception e)
            {
                fix.Errorr = (string.Format("共享路径细分失败"));
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                Common.LogFile.LogErr(string.Format("共享路径细分失败:{0}", e.ToString()));
                return false;
            }
        }

        /// <summary>
        /// 处理并上抛容量测试数据
        /// </summary>
        /// <returns></returns>
        private void AnalyAndPostSocTestData(FixtureStatus fix)
        {
            // This method has no try/catch, so exceptions such as a non-numeric ProcessStep or a
            // malformed file name propagate to the caller.
            string strStartTime = "";
            string strMsg = "";
            string strEx = "";
            string strAllFilesPath = fix.BaseDataPath;
            string strConfigFilesPath = DefaultFormPath + fix.FormationName + "\\" + fix.StrFileName;
            string strLog = "";

            if (string.IsNullOrWhiteSpace(fix.ProcessStep))
            {
                // A missing process step is read from the ini key "ProcessStep" plus the fixture
                // ID and cached on fix. It must parse as an integer.
                fix.ProcessStep = ReadIniStr($"ProcessStep{fix.FixtureID}", "");
                if (string.IsNullOrWhiteSpace(fix.ProcessStep))
                {
                    SendTip(fix.FixtureID, Leaver.Error, Common.Resource.Resource.Export10PPM0Send4);
                    return;
                }
            }
            int iProcessStep = int.Parse(fix.ProcessStep);

            DirectoryInfo di = new DirectoryInfo(strAllFilesPath);
            if (!di.Exists)
            {
                SendTip(fix.FixtureID, Leaver.Error, Common.Resource.Resource.Export10PPM0Send5);
                return;
            }
            // Here the backup directory is always built from DefaultFormPath, whatever the start
            // mode.
            if (!new DirectoryInfo(strConfigFilesPath).Exists)
            {
                SendTip(fix.FixtureID, Leaver.Error, Common.Resource.Resource.Export10PPM0Send6);
                return;
            }

            MesRequestInfo entity = new MesRequestInfo();
            // Fixture IDs map to resources in blocks of four: up to 4 uses Resource1, 5 to 8 uses
            // Resource2, and 9 to 12 uses Resource3. IDs above 12 leave Resource unset and carry
            // on.
            if (fix.FixtureID <= 4)
            {
                if (!string.IsNullOrWhiteSpace(_config.Resource1))
                {
                    entity.Resource = _config.Resource1;
                }
                else
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.Export10PPM0Send7);
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return;
                }
            }
            else if (fix.FixtureID >= 5 && fix.FixtureID <= 8)
            {
                if (!string.IsNullOrWhiteSpace(_config.Resource2))
                {
                    entity.Resource = _config.Resource2;
                }
                else
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.Export10PPM0Send8);
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return;
                }
            }
            else if (fix.FixtureID >= 9 && fix.FixtureID <= 12)
            {
                if (!string.IsNullOrWhiteSpace(_config.Resource3))
                {
                    entity.Resource = _config.Resource3;
                }
                else
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.Export10PPM0Send9);
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return;
                }
            }

            // Nine settings are required here. Unlike the formation upload, MesResource and
            // MesTimeout are not checked, and MesTimeout is copied even when blank.
            if (
                !string.IsNullOrWhiteSpace(_config.MesSite) &&
                !string.IsNullOrWhiteSpace(_config.MesOperation) &&
                !string.IsNullOrWhiteSpace(_config.MesOperVersion) &&
                !string.IsNullOrWhiteSpace(_config.MesUserName) &&
                !string.IsNullOrWhiteSpace(_config.MesPasswd) &&
                !string.IsNullOrWhiteSpace(_config.MesDcGroupVers) &&
                !string.IsNullOrWhiteSpace(_config.MesUser) &&
                !string.IsNullOrWhiteSpace(_config.MesAtivityID) &&
                !string.IsNullOrWhiteSpace(_config.MesURL))
            {
                entity.MesUserName = _config.MesUserName;
                entity.MesPasswd = _config.MesPasswd;
                entity.Site = _config.MesSite;
                entity.Operation = _config.MesOperation;
                entity.OperatRevision = _config.MesOperVersion;
                entity.DcGroupVerison = _config.MesDcGroupVers;
                entity.User = _config.MesUser;
                entity.ActivityID = _config.MesAtivityID;
                entity.MesTimeOut = _config.MesTimeout;

                string strUrl = "";
                if (!GetMesUrl(fix, _config, StartModee, MesUrlType.postICResult, out strUrl))
                {
                    fix.Errorr = (string.Format("Mes网址url获取失败，请核查配置"));
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return;
                }
                entity.URL = strUrl;

                if (string.IsNullOrWhiteSpace(_config.MesDcGroup))
                {
                    if (fix.Retest)
                    {
                        entity.DcGroup = "*B";
                    }
                    else
                    {
                        entity.DcGroup = "*A";
                    }
                }
                else
                {
                    entity.DcGroup = _config.MesDcGroup;
                }
            }
            else
            {
                fix.Errorr = string.Format(Common.Resource.Resource.AldeTorMes0Send15);
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                return;
            }

            if (StartModee == Common.SystemSet.StartMode.CapacityForm || StartModee == Common.SystemSet.StartMode.YG || StartModee == Common.SystemSet.StartMode.YG_Form)
            {
                // The fixture ID is reduced into the range 1 to 4 by repeatedly subtracting 4. For
                // example, 7 gives 3, 8 gives 4 and 13 gives 1. An ID of 0 or less skips the loop
                // and keeps its value.
                int iLayer = fix.FixtureID;
                while (iLayer - 4 > 0)
                {
                    iLayer -= 4;
                }
                entity.ControlSystemID = string.Format("{0:00}", iLayer);
            }
            else
            {
                entity.ControlSystemID = string.Format("{0:00}", fix.FixtureID);
            }

            // This counts files and subdirectories, and zero entries stops the upload before any
            // post.
            int iFilesCount = di.GetFileSystemInfos().Length;
            if (iFilesCount == 0)
            {
                string strErr = string.Format(Common.Resource.Resource1.TherrPT1Send8, strAllFilesPath);
                SendTip(fix.FixtureID, Leaver.Error, strErr);
                return;
            }
            SendTip(fix.FixtureID, Leaver.AutoLine, string.Format(Common.Resource.Resource2.Export10PPM2Send2, strAllFilesPath, iFilesCount));

            foreach (FileSystemInfo fsInfo in di.GetFileSystemInfos())
            {
                string fileFullName = fsInfo.FullName;
                string strRenameFile = strConfigFilesPath + "\\";
                string[] arrTemp = fileFullName.Split(new string[] { "\\" }, StringSplitOptions.None);
                int iArraysLen = arrTemp.Count();
                string strRealFileName = arrTemp[iArraysLen - 1];
                strRenameFile = strRenameFile + strRealFileName;
                string[] strArrayTemp = strRealFileName.Split(new string[] { "_" }, StringSplitOptions.None);
                // The same file-name rule as the formation upload applies: part 0 is the barcode
                // and part 3 is the channel, padded to two digits.
                entity.ChannelID = string.Format("{0:00}", Convert.ToInt32(strArrayTemp[3]));
                entity.StrBarcode = strArrayTemp[0];
                // For capacity data, BackupPath is the backup directory itself, without the file
                // name.
                entity.BackupPath = strConfigFilesPath;
                // The data path is the source directory with its trailing backslash.
                entity.SocDataPath = fileFullName.Substring(0, fileFullName.Length - strRealFileName.Length);

                // strStartTime lives outside the loop and is only copied when non-blank. A file
                // with no start time therefore leaves the previous file's SocStartTime on the
                // entity.
                if (LoadSocTestData(fix, fileFullName, ref strStartTime))
                {
                    if (!string.IsNullOrWhiteSpace(strStartTime))
                    {
                        entity.SocStartTime = strStartTime;
                    }
                    else
                    {
                        strLog = string.Format("夹具{0} 获取条码：{1}相应的启动时间为空", fix.FixtureID, entity.StrBarcode);
                        Common.LogFile.LogErr(strLog);
                    }
                }
                else
                {
                    strLog = string.Format("夹具{0}加载单个电芯的测试数据文件：{1} 失败，无法获取相应的启动时间", fix.FixtureID, fileFullName);
                    Common.LogFile.LogErr(strLog);
                }

                CellDGTestParams cellDGTestParams = new CellDGTestParams();
                Common.LogFile.LogHit(string.Format("开始调用解析容量文件接口： ParseDGLogFile 解析文件: {0}", fileFullName));

                // The parser receives the process step so it can pick the capacity step to read,
                // and fills the fresh params object.
                AnalysisSOCFile(fileFullName, strRenameFile, iProcessStep, ref cellDGTestParams, out strMsg, out strEx);
                Common.LogFile.LogHit(string.Format("调用解析容量文件接口结束： ParseDGLogFile 返回的消息 MSG：{0}  ExMessage: {1}", strMsg, strEx));

                // Int32.Parse strips the two-digit padding for the log, so "03" is printed as 3.
                strLog = string.Format(Common.Resource.ResourceN.Export10PPMNLogMES4,
                              entity.Site,//站点
                              entity.MesUserName,//mesUserName
                              MesPasswdEncryptedString(entity.MesPasswd),//mes密码
                              entity.Operation,//工序
                              entity.OperatRevision,//工序版本
                              entity.Resource,
                              Int32.Parse(entity.ControlSystemID),
                              Int32.Parse(entity.ChannelID),
                              entity.StrBarcode,
                              entity.ActivityID,
                              entity.DcGroup,
                              entity.DcGroupVerison,
                              entity.User,
                              entity.MesTimeOut,//mes超时时间
                              entity.URL
                              );
                mipostICResultExResponse postICResinRes = new mipostICResultExResponse();
                LogMESHit(fix.FixtureID, Common.Log.Leaver.AutoLine, Common.SystemSet.InterfaceType.MES, strLog);
                DateTime dtTimeSatrt = DateTime.Now;

                // Capacity data always uses the SOC operation with an empty log prefix, whatever
                // the start mode.
                bool bProxyStart = PostAnalyFileResult(fix, entity, cellDGTestParams, eMesOpera.SOC, ref postICResinRes, "");

                double dMesCT = (DateTime.Now - dtTimeSatrt).TotalMilliseconds;//返回结果s

                if (postICResinRes.@return != null)
                {
                    strLog = string.Format(Common.Resource.ResourceN.Export10PPMNLogMES3, dMesCT, postICResinRes.@return.code, postICResinRes.@return.message);
                    LogMESHit(fix.FixtureID, Common.Log.Leaver.AutoLine, Common.SystemSet.InterfaceType.MES, strLog);
                }
                else
                {
                    strLog = string.Format(Common.Resource.Resource.Export10PPM0LogMES1);
                    LogMESHit(fix.FixtureID, Common.Log.Leaver.Error, Common.SystemSet.InterfaceType.MES, strLog);
                }

                // The outcome is only logged. This method keeps no success flag and sets nothing
                // on fix.
                if (bProxyStart)
                {
                    strLog = string.Format(Common.Resource.Resource2.Export10PPM2LogMES2, fix.FixtureID, fileFullName);
                    LogMESHit(fix.FixtureID, Common.Log.Leaver.AutoLine, Common.SystemSet.InterfaceType.MES, strLog);
                }
                else
                {
                    strLog = string.Format(Common.Resource.Resource2.Export10PPM2LogMES3, fix.FixtureID, fileFullName);
                    LogMESHit(fix.FixtureID, Common.Log.Leaver.Error, Common.SystemSet.InterfaceType.MES, strLog);
                }
            }
        }

        private string MesPasswdEncryptedString(string strMesPasswd)
        {
            // When encrypted display is off, a fixed mask is returned. Otherwise the encrypted
            // form is returned, prefixed so that readers know it is not the plain value.
            if (!_config.bPasswordEncryptedDisplay)
            {
                return "******";
            }
            return "[已加密]" + Common.EncryptedString.Encryption(strMesPasswd);
        }
        #endregion
        #region JSON解析和保存化成文件
        /// <summary>
        /// 将 json 数据反序列化为 Dictionary 集合
        /// </summary>
        /// <param name="jsonData">json 字符串</param>
        /// <returns></returns>
        private Dictionary<string, object> JsonToDictionary(string jsonData)
        {
            // JavaScriptSerializer returns nested JSON objects as Dictionary<string, object>,
            // which GetProcessFilePath relies on when it casts "Data".
            JavaScriptSerializer jss = new JavaScriptSerializer();
            try
            {
                var d = jss.Deserialize<Dictionary<string, object>>(jsonData);
                return d;
            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception with only the original message. The original
                // exception type and stack trace are not passed on.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 获取流程文件
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool GetProcessFilePath(FixtureStatus fix, ref string strPath)
        {
            string flag = "";
            try
            {
                if (string.IsNullOrWhiteSpace(Config.UrlConfig))
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.Export0Send31);
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }

                string strUrlPath = Config.UrlConfig + "/BIS/PIEF/GetSchedultPath/";

                // Only the first non-blank barcode is collected, so the web method receives at
                // most one argument, or none when every barcode is blank.
                List<string> currentBarcodes = new List<string>();
                foreach (var item in fix.ListBarcode)
                {
                    if (!string.IsNullOrWhiteSpace(item.Barcode))
                    {
                        currentBarcodes.Add(item.Barcode);

                        break;
                    }
                }
                string[] strParms = currentBarcodes.ToArray();
                // Array covariance lets the string array serve as the object[] argument list
                // without copying.
                object[] objParms = strParms;
                string strMesg = Config.UrlConfig + "/BIS/PIEF/GetSchedultPath/";
                // A null result from the web call makes ToString throw. The catch below turns that
                // into a logged false.
                string strMesg2 = WebServiceHelper.InvokeWebService(strMesg, "GetSchedultPath", objParms).ToString();

                Dictionary<string, object> dicResult = JsonToDictionary(strMesg2);

                // The expected reply has the shape {"Code":"0","Data":{"Result":"<path>"}}. Code
                // is compared as text, so a numeric 0 also passes.
                if (dicResult.ContainsKey("Code"))
                {
                    flag = dicResult["Code"].ToString();
                    if (flag != "0")
                    {
                        LogFile.LogErr(string.Format("调用webAPI:GetSchedultPath，URL:{0} Input:{1} Out: {2} Code 节点失败:{3}", strUrlPath, objParms, strMesg2, flag));
                        return false;
                    }
                    //把返回结果的JSON格式字符串解析到集合类中
                    if (dicResult.ContainsKey("Data"))
                    {
                        // If "Data" is not a JSON object, this cast throws, and the catch below
                        // turns that into false.
                        Dictionary<string, object> data = (Dictionary<string, object>)dicResult["Data"];
                        if (data.ContainsKey("Result"))
                        {
                            // The ref path is assigned before the blank check, so a blank result
                            // still overwrites the caller's value.
                            strPath = data["Result"].ToString();
                            if (string.IsNullOrWhiteSpace(strPath))
                            {
                                LogFile.LogErr(string.Format("调用webAPI:GetSchedultPath，URL:{0} Input:{1} Out: {2} 返回路径为空", strUrlPath, objParms, strMesg2));
                                return false;
                            }
                        }
                        else
                        {
                            LogFile.LogErr(string.Format("调用webAPI:GetSchedultPath，URL:{0} Input:{1} Out: {2} 无法找到Result节点", strUrlPath, objParms, strMesg2));
                            return false;
                        }
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("调用webAPI:GetSchedultPath，URL:{0} Input:{1} Out: {2} 无法找到Data节点", strUrlPath, objParms, strMesg2));
                        return false;
                    }
                }
                else
                {
                    LogFile.LogErr(string.Format("调用webAPI:GetSchedultPath，URL:{0} Input:{1} Out: {2} 无法找到Code节点", strUrlPath, objParms, strMesg2));
                    return false;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }

            // True is reached only when Code is "0" and a non-blank Result was found.
            return true;
        }

        /// <summary>
        /// 处理条码文件,用于调度到库位出站后MES机切化成testid的调度文件
        /// </summary>
        /// <returns></returns>
        private bool LoadBarcodeFile(FixtureStatus fix, string strFilePath, ref string strFlowType)
        {
            try
            {
                // The CSV must have at least three columns. Fewer columns throws and is only
                // logged, so the method returns false without a tip to the operator.
                CsvStreamReader csv = new CsvStreamReader(strFilePath);
                bool bhaveflag = false;
                if (csv.ColCount < 3)
                {
                    throw new Exception("csv column count error");
                }
                // Row 1 is skipped, and rows 2 through RowCount are scanned in column 3. The first
                // non-blank value is the flow type.
                for (int i = 2; i <= csv.RowCount; i++)
                {
                    strFlowType = csv[i, 3];
                    if (!string.IsNullOrWhiteSpace(strFlowType))
                    {
                        bhaveflag = true;
                        break;
                    }
                }
                // If no row has a flow type, the operator gets a tip and false is returned.
                // strFlowType then holds whatever the last scanned cell contained.
                if (!bhaveflag)
                {
                    SendTip(fix.FixtureID, Leaver.Error, string.Format(Common.Resource.Resource.IFactory0Send2));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        #endregion
    }
}
