/*
 * Parses per-cell capacity test files left by a fixture and posts each result to the MES, with one
 * method for the AG file format and one for the BG format. Each method picks a backup destination
 * folder by start mode and resolves the process step. It then checks that the source and
 * destination folders exist and fills one MesRequestInfo from the configuration and the fixture.
 * Next it walks every entry of the source folder: it takes the channel and barcode from the file
 * name, parses the file with AnalysisCapFile_AG or _BG and posts it with PostAnalyFileResult. A
 * call returns true only if at least one file was posted and, in the modes that track it, the N2
 * export count update also succeeds; each failure before the loop sends a tip for the fixture and
 * returns false.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using static Common.LogFile;
using static Common.SystemSet;
using Common.Log;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// AG固定格式的容量测试文件，分析和上抛
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool AnalyAndPostCapTestData_AG(FixtureStatus fix, eMesOpera mesOperation)
        {
            // Everything below runs inside one try. Any exception, such as a non-numeric process
            // step or a file name with too few underscore parts, ends the whole call with a tip,
            // an error log entry and false, even if earlier files in the loop were already posted.
            try
            {
                string strErrorMSG = "", strExMessage = "";
                string srcFilePath = fix.BaseDataPath;
                var destPath = string.Empty;
                // The four capacity start modes write to the shared backup folder from the
                // configuration; any other mode uses a per-fixture folder built from
                // DefaultFormPath, the formation name and the file name. The same four-mode test
                // recurs below for the resource, control system ID, log lines and N2 count, while
                // the three modes without plain Cap also drive the operation name and the form
                // data loading.
                if (StartModee == Common.SystemSet.StartMode.CapAndM0CapAndResisCapComplete || StartModee == Common.SystemSet.StartMode.CapAndM0AndACIVAndDCIVCapComplete || StartModee == Common.SystemSet.StartMode.CapAndM0CapAndResisCap || StartModee == Common.SystemSet.StartMode.Cap)
                {
                    destPath = _config.TrayIDAndRetestPath;//取出第一次测试完成后写入的文件夹backupdata
                }
                else
                {
                    destPath = DefaultFormPath + fix.FormationName + "\\" + fix.StrFileName;
                }
                // When the fixture holds no process step, it is read from the INI key ProcessStep
                // plus the fixture ID (fixture 3 reads ProcessStep3) and stored back on the
                // fixture, so later calls skip the read; a blank value there stops the upload.
                if (string.IsNullOrWhiteSpace(fix.ProcessStep))
                {
                    fix.ProcessStep = ReadIniStr(string.Format("ProcessStep{0}", fix.FixtureID), "");
                    if (string.IsNullOrWhiteSpace(fix.ProcessStep))
                    {
                        SendTip(fix.FixtureID, Leaver.测试机, Common.Resource.Resource.Export10PPM0Send4);
                        return false;
                    }
                }
                // int.Parse throws on a value that is not an integer, and the catch at the end
                // turns that into a failed call.
                int processStep = int.Parse(fix.ProcessStep);
                //源路径和目标路径检验
                DirectoryInfo directorySrcPath = new DirectoryInfo(srcFilePath);
                bool bNeedProcess = false;
                // Both folders must already exist, because nothing here creates them; the tip
                // includes the missing path.
                if (!directorySrcPath.Exists)
                {
                    SendTip(fix.FixtureID, Leaver.测试机, Common.Resource.Resource.Export10PPM0Send5 + ":" + srcFilePath);
                    return false;
                }
                DirectoryInfo directoryDestPath = new DirectoryInfo(destPath);
                if (!directoryDestPath.Exists)
                {
                    SendTip(fix.FixtureID, Leaver.测试机, Common.Resource.Resource.Export10PPM0Send6 + ":" + destPath);
                    return false;
                }
                //配置信息的检验
                MesRequestInfo mesInfo = new MesRequestInfo();
                string strURL = "";
                // All ten MES settings must be non-blank before anything is filled in; if any one
                // is blank, the else branch further down fails the call with a configuration tip.
                if (!string.IsNullOrWhiteSpace(_config.MesSite) && !string.IsNullOrWhiteSpace(_config.MesOperation) && !string.IsNullOrWhiteSpace(_config.MesOperVersion) &&
                    !string.IsNullOrWhiteSpace(_config.MesResource) && !string.IsNullOrWhiteSpace(_config.MesUserName) && !string.IsNullOrWhiteSpace(_config.MesPasswd) &&
                    !string.IsNullOrWhiteSpace(_config.MesDcGroupVers) && !string.IsNullOrWhiteSpace(_config.MesUser) && !string.IsNullOrWhiteSpace(_config.MesAtivityID) &&
                    !string.IsNullOrWhiteSpace(_config.MesURL))
                {
                    // A MiPostParam of zero stops the upload with the configuration-empty tip,
                    // even when all ten strings are set.
                    if (_config.MiPostParam == 0)
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource.MESConfigurationEmptyThrow);
                        SendTip(fix.FixtureID, Leaver.测试机, fix.Errorr);
                        return false;
                    }
                    mesInfo.MesUserName = _config.MesUserName;
                    mesInfo.MesPasswd = _config.MesPasswd;
                    mesInfo.Site = _config.MesSite;
                    mesInfo.OperatRevision = _config.MesOperVersion;
                    mesInfo.DcGroupVerison = _config.MesDcGroupVers;
                    mesInfo.User = _config.MesUser;
                    mesInfo.ActivityID = _config.MesAtivityID;
                    // In the four capacity modes the MES resource comes from a per-fixture lookup
                    // instead of the single configured resource; the devid filled in by the lookup
                    // is shown in the failure tip.
                    if (StartModee == Common.SystemSet.StartMode.CapAndM0CapAndResisCapComplete || StartModee == Common.SystemSet.StartMode.CapAndM0AndACIVAndDCIVCapComplete ||
                        StartModee == Common.SystemSet.StartMode.CapAndM0CapAndResisCap || StartModee == Common.SystemSet.StartMode.Cap)
                    {
                        string fixid = string.Empty;
                        int devid = 0;
                        if (!GetResource_ToFixID(fix.FixtureID, ref fixid, ref devid))
                        {
                            fix.Errorr = string.Format(Common.Resource.Resource1.Export10PPM1Send4, devid);
                            SendTip(fix.FixtureID, Leaver.测试机, fix.Errorr);
                            return false;
                        }
                        else
                        {
                            mesInfo.Resource = fixid;
                        }
                    }
                    else
                    {
                        mesInfo.Resource = _config.MesResource;
                    }

                    // Only the three combined modes take the operation name from the device/layer
                    // station mapping, which returns it as dcgroupname; plain Cap and every other
                    // mode use the configured operation.
                    if (StartModee == Common.SystemSet.StartMode.CapAndM0CapAndResisCapComplete || StartModee == Common.SystemSet.StartMode.CapAndM0AndACIVAndDCIVCapComplete ||
                        StartModee == Common.SystemSet.StartMode.CapAndM0CapAndResisCap)
                    {
                        int devid = 0, fixLayid = 0;
                        string dcgroupname = string.Empty;
                        if (!GetDevStationToFixID(fix.FixtureID, ref dcgroupname, ref devid, ref fixLayid))
                        {
                            SendTip(fix.FixtureID, Leaver.测试机, string.Format("解析和上抛化成测试数据时，设备:{0} 层:{1}对应工位的参数为空，请配置", devid, fixLayid));
                            return false;
                        }
                        else
                        {
                            mesInfo.Operation = dcgroupname;
                        }
                    }
                    else
                    {
                        mesInfo.Operation = _config.MesOperation;
                    }

                    mesInfo.MesTimeOut = _config.MesTimeout;
                    strURL = "";
                    // The post-result URL is resolved from the fixture, configuration and start
                    // mode rather than copied from MesURL, which above was only checked for being
                    // non-blank.
                    if (!GetMesUrl(fix, _config, StartModee, MesUrlType.postICResult, out strURL))
                    {
                        fix.Errorr = string.Format("Mes网址url获取失败，请核查配置");
                        SendTip(fix.FixtureID, Leaver.测试机, fix.Errorr);
                        return false;
                    }
                    mesInfo.URL = strURL;
                    // With no configured data collection group, a retest posts under *B and a
                    // first test under *A; a configured group overrides both.
                    if (string.IsNullOrWhiteSpace(_config.MesDcGroup))
                    {
                        if (fix.Retest)
                        {
                            mesInfo.DcGroup = "*B";
                        }
                        else
                        {
                            mesInfo.DcGroup = "*A";
                        }
                    }
                    else
                    {
                        mesInfo.DcGroup = _config.MesDcGroup;
                    }
                }
                else
                {
                    fix.Errorr = string.Format(Common.Resource.Resource.AldeTorMes0Send15);
                    SendTip(fix.FixtureID, Leaver.测试机, fix.Errorr);
                    return false;
                }
                if (StartModee == Common.SystemSet.StartMode.CapAndM0CapAndResisCapComplete || StartModee == Common.SystemSet.StartMode.CapAndM0AndACIVAndDCIVCapComplete ||
                        StartModee == Common.SystemSet.StartMode.CapAndM0CapAndResisCap || StartModee == Common.SystemSet.StartMode.Cap)
                {
                    // Both IDs are zero-padded to two digits, so 3 becomes "03"; in the capacity
                    // modes the number comes from GetMesWantLayerNumber instead of the fixture ID.
                    int control_systemID = GetMesWantLayerNumber(fix);
                    mesInfo.ControlSystemID = $"{control_systemID:00}";//层号,反转层号
                }
                else
                {
                    mesInfo.ControlSystemID = $"{fix.FixtureID:00}";//层号
                }
                mesInfo.FixId = $"{fix.FixtureID:00}";//夹具号(01-04)
                // An empty source folder fails here, before the abnormal counter is raised, so no
                // MES call is made.
                if (directorySrcPath.GetFileSystemInfos().Count() == 0)
                {
                    string strErr = string.Format(Common.Resource.Resource1.TherrPT1Send8, srcFilePath);
                    SendTip(fix.FixtureID, Leaver.测试机, strErr);
                    return false;
                }
                bNeedProcess = false;
                // The counter rises once for each call that reaches this point, whatever the posts
                // below return; this method never resets it.
                fix.MESUpDataAbnormalCount++; //MES过站抛异常次数加1
                #region 记录资源号抛数 N2托盘号
                if (StartModee == Common.SystemSet.StartMode.CapAndM0CapAndResisCapComplete || StartModee == Common.SystemSet.StartMode.CapAndM0AndACIVAndDCIVCapComplete ||
                        StartModee == Common.SystemSet.StartMode.CapAndM0CapAndResisCap || StartModee == Common.SystemSet.StartMode.Cap)
                {
                    // One MES log line per call records the resource and tray code before any file
                    // is posted.
                    string strMES = string.Format(Common.Resource.Resource2.Export10PPM2LogMES1, mesInfo.Resource, fix.TrayCode);
                    LogMESHit(fix.FixtureID, Leaver.MES, InterfaceType.预留1, strMES);
                }
                #endregion

                // Every entry of the source folder, including any subfolder, is treated as a cell
                // file. mesInfo is reused across iterations, so each pass overwrites the per-file
                // fields below before posting.
                foreach (FileSystemInfo fileInfo in directorySrcPath.GetFileSystemInfos())
                {
                    string fileFullName = fileInfo.FullName;
                    string destFilePath = destPath + "\\";
                    // The file name is the last backslash-separated segment of the full path, and
                    // the destination file is that same name inside destPath.
                    string[] vecSubItem = fileFullName.Split(new string[] { "\\" }, StringSplitOptions.None);
                    int nFileCount = vecSubItem.Count();
                    string fileNameOrigin = vecSubItem[nFileCount - 1];
                    destFilePath += fileNameOrigin;
                    //cell5+groupName+化成分容工步序列号+化成分容工步序号+序列循环计数+通道序号+分容模块序号+测试腔体序号+15位流水码_日期_时间.csv
                    //ANLLMAST10600W90D012_180521_135344_06_08_00_0_0_0_1_KXKM7A180300061.csv

                    string[] vecItem = fileNameOrigin.Split(new string[] { "_" }, StringSplitOptions.None);
                    // Splitting the sample name on underscores gives segment 0,
                    // "ANLLMAST10600W90D012", as the barcode and segment 3, "06", as the channel.
                    // int.Parse then re-pads the channel, so "6" also becomes "06". A name with
                    // fewer than four segments, or a non-numeric channel, throws and ends the
                    // call.
                    mesInfo.ChannelID = $"{int.Parse(vecItem[3]):00}";// 通道号01..16
                    mesInfo.StrBarcode = vecItem[0];
                    //20181009添加
                    mesInfo.BackupPath = destPath;//备份路径
                    // CapPath is the full path minus the file name, keeping the trailing
                    // backslash: for D:\src\a.csv (12 characters) and a.csv (5 characters) it is
                    // the first 7 characters, D:\src\.
                    mesInfo.CapPath = fileFullName.Substring(0, fileFullName.Length - fileNameOrigin.Length);//文件路径

                    #region 记录资源号抛数区分记录条码绑定托盘号 N2托盘号
                    // In the capacity modes, the post and its log lines for each file carry a
                    // prefix with channel and barcode tags; otherwise the prefix stays empty.
                    string strMES2 = string.Empty;
                    if (StartModee == Common.SystemSet.StartMode.CapAndM0CapAndResisCapComplete || StartModee == Common.SystemSet.StartMode.CapAndM0AndACIVAndDCIVCapComplete ||
                        StartModee == Common.SystemSet.StartMode.CapAndM0CapAndResisCap || StartModee == Common.SystemSet.StartMode.Cap)
                    {
                        strMES2 = string.Format("[chlNumbel]{0}[chlNumbel]&[Barcode]{1}[Barcode]>>>", mesInfo.ChannelID, mesInfo.StrBarcode);
                    }
                    #endregion

                    #region 从容量文件中加载第0步,第9步,全容量（第7步）,10PPM-IR(第8步)
                    // In the three combined modes the form data file is loaded into mesInfo first.
                    // A missing CapOutTime or CAPAC4, a missing CAPAC7 when the operation is
                    // CAPAC2, or a failed load is only logged; the file is still parsed and
                    // posted.
                    if (StartModee == Common.SystemSet.StartMode.CapAndM0CapAndResisCapComplete || StartModee == Common.SystemSet.StartMode.CapAndM0AndACIVAndDCIVCapComplete ||
                        StartModee == Common.SystemSet.StartMode.CapAndM0CapAndResisCap)
                    {
                        if (LoadFormTestData(fix, fileFullName, mesInfo))
                        {
                            if (string.IsNullOrWhiteSpace(mesInfo.CapOutTime) || string.IsNullOrWhiteSpace(mesInfo.CAPAC4))
                            {
                                Common.LogFile.LogErr(string.Format(Common.Resource.Resource2.Export10PPM2LogL1, fix.FixtureID, mesInfo.StrBarcode));
                            }
                            if (_config.MesOperation == "CAPAC2" && string.IsNullOrWhiteSpace(mesInfo.CAPAC7))
                            {
                                Common.LogFile.LogErr(string.Format("夹具{0} 获取条码：{1}相应的CAPAC全容量(第7步全容量）为空", fix.FixtureID, mesInfo.StrBarcode));
                            }
                        }
                        else
                        {
                            Common.LogFile.LogErr(string.Format("夹具{0}加载单个电芯的测试数据文件：{1} 失败，无法获取需要的参数", fix.FixtureID, fileFullName));
                        }
                    }
                    #endregion

                    // 解析容量文件 用就的容量文件路径
                    CATL.MES.CellTest.CellAGTestParams mesFormInfo = new CATL.MES.CellTest.CellAGTestParams();
                    Common.LogFile.LogHit(string.Format("开始调用解析容量文件接口： ParseAGLogFile 解析文件: {0}", fileFullName));
                    // The parse result is not checked: its messages are only logged, and
                    // PostAnalyFileResult runs next whatever they say.
                    AnalysisCapFile_AG(fileFullName, destFilePath, processStep, ref mesFormInfo, out strErrorMSG, out strExMessage);
                    Common.LogFile.LogHit(string.Format("调用解析容量文件接口结束： ParseAGLogFile 返回的消息 MSG：{0}  ExMessage: {1}", strErrorMSG, strExMessage));
                    // 上抛解析后的容量数据文件
                    // 上传文件
                    string strMesInfo = string.Format(Common.Resource.ResourceN.Export10PPMNLogMES1, mesInfo.Site, mesInfo.MesUserName,
                        MesPasswdEncryptedString(mesInfo.MesPasswd), mesInfo.Operation, mesInfo.OperatRevision, mesInfo.Resource, mesInfo.ControlSystemID,
                        mesInfo.ChannelID, mesInfo.StrBarcode, mesInfo.URL);
                    // The response is passed by reference into the post and read afterwards for
                    // its code and message.
                    WebReference_postIC.mipostICResultExResponse resultMES = new WebReference_postIC.mipostICResultExResponse();

                    LogMESHit(fix.FixtureID, Leaver.MES, InterfaceType.预留1, strMES2 + strMesInfo);
                    // The elapsed time of the post, in milliseconds, goes into the response log
                    // line.
                    DateTime dtStart = DateTime.Now;
                    bool ret = false;
                    ret = PostAnalyFileResult(fix, mesInfo, mesFormInfo, mesOperation, ref resultMES, strMES2);
                    double dt = (DateTime.Now - dtStart).TotalMilliseconds;
                    // A response with no return member is logged at the test machine level with a
                    // fixed message instead of a code and message.
                    if (resultMES.@return != null)
                    {
                        strMesInfo = string.Format(Common.Resource.ResourceN.Export10PPMNLogMES3, dt, resultMES.@return.code, resultMES.@return.message);

                        LogMESHit(fix.FixtureID, Leaver.MES, InterfaceType.预留1, strMES2 + strMesInfo);
                    }
                    else
                    {
                        strMesInfo = string.Format(Common.Resource.Resource.Export10PPM0LogMES1);
                        LogMESHit(fix.FixtureID, Leaver.测试机, InterfaceType.预留1, strMES2 + strMesInfo);
                    }
                    // One successful post is enough to mark the call for success and set
                    // MESUpDataIsOK. A failed post only logs, and the loop moves on to the next
                    // file; nothing here sets the flag back to false.
                    if (ret)
                    {
                        bNeedProcess = true;
                        fix.MESUpDataIsOK = true;
                        Common.LogFile.LogHit(string.Format("调用上抛文件解析结果的MES接口： MipostICResult 成功，上抛的数据文件：{0}", fileFullName));
                    }
                    else
                    {
                        Common.LogFile.LogHit(string.Format("调用上抛文件解析结果的MES接口： MipostICResult 失败，上抛的数据文件：{0}", fileFullName));
                    }
                }

                // Success needs at least one posted file. In the capacity modes the N2 export
                // count must also update, or the call fails even though files were posted.
                if (bNeedProcess)
                {
                    if (StartModee == Common.SystemSet.StartMode.CapAndM0CapAndResisCapComplete || StartModee == Common.SystemSet.StartMode.CapAndM0AndACIVAndDCIVCapComplete ||
                        StartModee == Common.SystemSet.StartMode.CapAndM0CapAndResisCap || StartModee == Common.SystemSet.StartMode.Cap)
                    {
                        bool IsOK = UpdateN2ExportCount(fix);//记录N2导出个数
                        if (IsOK == false)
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
                // The exception message goes to the operator tip and the full text to the error
                // log.
                SendTip(fix.FixtureID, Leaver.测试机, ex.Message);
                Common.LogFile.LogErr("解析和上抛AG测试数据异常：" + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// BG固定格式的Cap、IV测试文件，分析和上抛
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool AnalyAndPostCapTestData_BG(FixtureStatus fix, eMesOpera mesOperation)
        {
            // This method has no try/catch, so exceptions from parsing the process step or file
            // names, from file system calls or from the MES calls reach the caller.
            string strErrorMSG = "", strExMessage = "";
            string srcFilePath = fix.BaseDataPath;
            var destPath = DefaultFormPath + fix.FormationName + "\\" + fix.StrFileName;
            // Only plain Cap mode uses the shared backup folder here; every other mode, the
            // combined capacity modes included, uses the per-fixture folder.
            if (StartModee == Common.SystemSet.StartMode.Cap)
            {
                destPath = _config.TrayIDAndRetestPath;//取出第一次测试完成后写入的文件夹backupdata
            }
            else
            {
                destPath = DefaultFormPath + fix.FormationName + "\\" + fix.StrFileName;
            }
            // Same INI fallback as the AG method, keyed ProcessStep plus the fixture ID and stored
            // back on the fixture.
            if (string.IsNullOrWhiteSpace(fix.ProcessStep))
            {
                fix.ProcessStep = ReadIniStr(string.Format("ProcessStep{0}", fix.FixtureID), "");
                if (string.IsNullOrWhiteSpace(fix.ProcessStep))
                {
                    SendTip(fix.FixtureID, Leaver.测试机, Common.Resource.Resource.Export10PPM0Send4);
                    return false;
                }
            }
            int processStep = int.Parse(fix.ProcessStep);
            //源路径和目标路径检验
            DirectoryInfo directorySrcPath = new DirectoryInfo(srcFilePath);

            // Both folders must already exist; these tips do not include the path.
            if (!directorySrcPath.Exists)
            {
                SendTip(fix.FixtureID, Leaver.测试机, Common.Resource.Resource.Export10PPM0Send5);
                return false;
            }
            DirectoryInfo directoryDestPath = new DirectoryInfo(destPath);
            if (!directoryDestPath.Exists)
            {
                SendTip(fix.FixtureID, Leaver.测试机, Common.Resource.Resource.Export10PPM0Send6);
                return false;
            }

            //配置信息的检验
            MesRequestInfo mesInfo = new MesRequestInfo();

            // The same ten settings are required, but there is no MiPostParam check.
            if (!string.IsNullOrWhiteSpace(_config.MesSite) && !string.IsNullOrWhiteSpace(_config.MesOperation) && !string.IsNullOrWhiteSpace(_config.MesOperVersion) &&
                !string.IsNullOrWhiteSpace(_config.MesResource) && !string.IsNullOrWhiteSpace(_config.MesUserName) && !string.IsNullOrWhiteSpace(_config.MesPasswd) &&
                !string.IsNullOrWhiteSpace(_config.MesDcGroupVers) && !string.IsNullOrWhiteSpace(_config.MesUser) && !string.IsNullOrWhiteSpace(_config.MesAtivityID) &&
                !string.IsNullOrWhiteSpace(_config.MesURL))
            {
                mesInfo.MesUserName = _config.MesUserName;
                mesInfo.MesPasswd = _config.MesPasswd;
                mesInfo.Site = _config.MesSite;
                mesInfo.OperatRevision = _config.MesOperVersion;
                mesInfo.DcGroupVerison = _config.MesDcGroupVers;
                mesInfo.User = _config.MesUser;
                mesInfo.ActivityID = _config.MesAtivityID;
                mesInfo.MesTimeOut = _config.MesTimeout;

                // With no configured group, a retest posts under *B and a first test under *A.
                if (string.IsNullOrWhiteSpace(_config.MesDcGroup))
                {
                    if (fix.Retest)
                    {
                        mesInfo.DcGroup = "*B";
                    }
                    else
                    {
                        mesInfo.DcGroup = "*A";
                    }
                }
                else
                {
                    mesInfo.DcGroup = _config.MesDcGroup;
                }

                // The resource comes from the per-fixture lookup in the four capacity modes and
                // from the configuration otherwise.
                if (StartModee == Common.SystemSet.StartMode.CapAndM0CapAndResisCapComplete || StartModee == Common.SystemSet.StartMode.CapAndM0AndACIVAndDCIVCapComplete ||
                        StartModee == Common.SystemSet.StartMode.CapAndM0CapAndResisCap || StartModee == Common.SystemSet.StartMode.Cap)
                {
                    string fixid = string.Empty;
                    int devid = 0;
                    if (!GetResource_ToFixID(fix.FixtureID, ref fixid, ref devid))
                    {
                        fix.Errorr = string.Format(Common.Resource.Resource1.Export10PPM1Send4, devid);
                        SendTip(fix.FixtureID, Leaver.测试机, fix.Errorr);
                        return false;
                    }
                    else
                    {
                        mesInfo.Resource = fixid;
                    }
                }
                else
                {
                    mesInfo.Resource = _config.MesResource;
                }

                // The operation comes from the station mapping only in the three combined modes.
                if (StartModee == Common.SystemSet.StartMode.CapAndM0CapAndResisCapComplete || StartModee == Common.SystemSet.StartMode.CapAndM0AndACIVAndDCIVCapComplete ||
                    StartModee == Common.SystemSet.StartMode.CapAndM0CapAndResisCap)
                {
                    int devid = 0, fixLayid = 0;
                    string dcgroupname = string.Empty;
                    if (!GetDevStationToFixID(fix.FixtureID, ref dcgroupname, ref devid, ref fixLayid))
                    {
                        SendTip(fix.FixtureID, Leaver.测试机, string.Format("解析和上抛化成测试数据时，设备:{0} 层:{1}对应工位的参数为空，请配置", devid, fixLayid));
                        return false;
                    }
                    else
                    {
                        mesInfo.Operation = dcgroupname;
                    }
                }
                else
                {
                    mesInfo.Operation = _config.MesOperation;
                }

                string strURL = "";
                if (!GetMesUrl(fix, _config, StartModee, MesUrlType.postICResult, out strURL))
                {
                    fix.Errorr = string.Format("Mes网址url获取失败，请核查配置");
                    SendTip(fix.FixtureID, Leaver.测试机, fix.Errorr);
                    return false;
                }
                mesInfo.URL = strURL;
            }
            else
            {
                fix.Errorr = string.Format(Common.Resource.Resource.AldeTorMes0Send15);
                SendTip(fix.FixtureID, Leaver.测试机, fix.Errorr);
                return false;
            }
            // Zero-padded to two digits as in the AG method, with GetMesWantLayerNumber in the
            // capacity modes.
            if (StartModee == Common.SystemSet.StartMode.CapAndM0CapAndResisCapComplete || StartModee == Common.SystemSet.StartMode.CapAndM0AndACIVAndDCIVCapComplete ||
                        StartModee == Common.SystemSet.StartMode.CapAndM0CapAndResisCap || StartModee == Common.SystemSet.StartMode.Cap)
            {
                int control_systemID = GetMesWantLayerNumber(fix);
                mesInfo.ControlSystemID = $"{control_systemID:00}";//层号,反转层号
            }
            else
            {
                mesInfo.ControlSystemID = $"{fix.FixtureID:00}";//层号
            }
            mesInfo.FixId = $"{fix.FixtureID:00}";//夹具号(01-04)
            // An empty source folder fails before any MES call.
            if (directorySrcPath.GetFileSystemInfos().Count() == 0)
            {
                string strErr = string.Format(Common.Resource.Resource1.TherrPT1Send8, srcFilePath);
                SendTip(fix.FixtureID, Leaver.测试机, strErr);
                return false;
            }
            // This method writes no abnormal counter and no per-call resource log line.
            bool bNeedProcess = false;
            foreach (FileSystemInfo fileInfo in directorySrcPath.GetFileSystemInfos())
            {
                string fileFullName = fileInfo.FullName;
                string destFilePath = destPath + "\\";
                string[] vecSubItem = fileFullName.Split(new string[] { "\\" }, StringSplitOptions.None);
                int nFileCount = vecSubItem.Count();
                string fileNameOrigin = vecSubItem[nFileCount - 1];
                destFilePath += fileNameOrigin;
                //cell5+groupName+化成分容工步序列号+化成分容工步序号+序列循环计数+通道序号+分容模块序号+测试腔体序号+15位流水码_日期_时间.csv
                //ANLLMAST10600W90D012_180521_135344_06_08_00_0_0_0_1_KXKM7A180300061.csv
                string[] vecItem = fileNameOrigin.Split(new string[] { "_" }, StringSplitOptions.None);
                // vecItem[3] is a string, so the 00 format has no effect and the channel segment
                // is used as written: "06" stays "06" and "6" stays "6". A name with fewer than
                // four underscore segments throws out of the method.
                mesInfo.ChannelID = $"{vecItem[3]:00}";// 通道号01..16
                mesInfo.StrBarcode = vecItem[0];
                //20181009添加
                mesInfo.BackupPath = destPath;//备份路径
                // Directory part of the full path with its trailing backslash, computed as in the
                // AG method.
                mesInfo.CapPath = fileFullName.Substring(0, fileFullName.Length - fileNameOrigin.Length);//文件路径
                // 解析容量文件 用就的容量文件路径
                CATL.MES.CellTest.CellBGTestParams mesFormInfo = new CATL.MES.CellTest.CellBGTestParams();
                Common.LogFile.LogHit(string.Format("开始调用解析容量文件接口： ParseBGLogFile 解析文件: {0}", fileFullName));
                // As in the AG method, the parse messages are only logged, and the post runs
                // regardless.
                AnalysisCapFile_BG(fileFullName, destFilePath, processStep, ref mesFormInfo, out strErrorMSG, out strExMessage);
                Common.LogFile.LogHit(string.Format("调用解析容量文件接口结束： ParseBGLogFile 返回的消息 MSG：{0}  ExMessage: {1}", strErrorMSG, strExMessage));
                // Logged with the BG resource format and no channel/barcode prefix; an empty
                // prefix is also passed to the post.
                string strMesInfo = string.Format(Common.Resource.ResourceN.Export10PPMNLogMES2, mesInfo.Site, mesInfo.MesUserName,
                    MesPasswdEncryptedString(mesInfo.MesPasswd), mesInfo.Operation, mesInfo.OperatRevision, mesInfo.Resource, mesInfo.ControlSystemID,
                    mesInfo.ChannelID, mesInfo.StrBarcode, mesInfo.URL);
                WebReference_postIC.mipostICResultExResponse resultMES = new WebReference_postIC.mipostICResultExResponse();

                LogMESHit(fix.FixtureID, Leaver.MES, InterfaceType.预留1, strMesInfo);
                DateTime dtStart = DateTime.Now;
                bool ret = false;
                ret = PostAnalyFileResult(fix, mesInfo, mesFormInfo, mesOperation, ref resultMES, "");
                double dt = (DateTime.Now - dtStart).TotalMilliseconds;
                // A missing return member is logged at the test machine level with a fixed
                // message.
                if (resultMES.@return != null)
                {
                    strMesInfo = string.Format(Common.Resource.ResourceN.Export10PPMNLogMES3, dt, resultMES.@return.code, resultMES.@return.message);

                    LogMESHit(fix.FixtureID, Leaver.MES, InterfaceType.预留1, strMesInfo);
                }
                else
                {
                    strMesInfo = string.Format(Common.Resource.Resource.Export10PPM0LogMES1);
                    LogMESHit(fix.FixtureID, Leaver.测试机, InterfaceType.预留1, strMesInfo);
                }
                // A successful post marks the call for success but does not set MESUpDataIsOK
                // here.
                if (ret)
                {
                    bNeedProcess = true;
                    Common.LogFile.LogHit(string.Format("调用上抛文件解析结果的MES接口： MipostICResult 成功，上抛的数据文件：{0}", fileFullName));
                }
                else
                {
                    Common.LogFile.LogHit(string.Format("调用上抛文件解析结果的MES接口： MipostICResult 失败，上抛的数据文件：{0}", fileFullName));
                }
            }
            if (bNeedProcess)
            {
                #region 记录N2托盘上数情况 BG BARCAP  N2托盘上数情况
                // The N2 export count is updated only in plain Cap mode here, and a failed update
                // fails the call even though files were posted.
                if (StartModee == Common.SystemSet.StartMode.Cap)//记录N2托盘上数情况
                {
                    bool IsExportCountOK = UpdateN2ExportCount(fix);
                    if (IsExportCountOK == false)
                    {
                        return false;
                    }
                }

                #endregion
                return true;
            }
            else
                return false;
        }
    }
}
