using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;
using System.Linq;
using System.Windows.Forms;
using System.ServiceModel;
using System.Resources;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

using Common;
using Common.Log;
using Common.Data;

using Network;
using WCFManager;

using static Common.SystemSet;

using System.Linq.Expressions;

using System.ServiceModel.Configuration;
using CATL.MES.CellTest;
using BatMes.Service.Model;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region BG文件格式处理
        /// <summary>
        /// Checks the process step, the capacity folder and the backup folder, then parses and
        /// uploads every entry in the capacity folder. File names are split on '_': field 0 is the
        /// barcode and field 3 is the channel. Channels above 16 belong to the right tray. One
        /// unparsable file is skipped, but an exception ends the whole run with false. A true
        /// result only means the loop finished; upload success is recorded separately in
        /// MESUpDataIsOK.
        /// </summary>
        bool AnalyAndPost3PTCapTestData_BG(FixtureStatus fix)
        {
            try
            {
                // Both are reused as out targets on every parse call, so after the loop they hold
                // only the last file's messages.
                string strMsg = "";
                string strExMsg = "";
                string strCapPath = fix.BaseDataPath;
                // No separator is inserted between DefaultFormPath and FormationName, so this path
                // relies on DefaultFormPath already ending in one.
                string strFormPath = this.DefaultFormPath + fix.FormationName + "\\" + fix.StrFileName;
                if (string.IsNullOrWhiteSpace(fix.ProcessStep))
                {
                    // Falls back to the ini key built from the fixture ID (fixture 3 reads
                    // "ProcessStep3"). The value is cached on the fixture, so later calls skip the
                    // ini read.
                    fix.ProcessStep = ReadIniStr(string.Format("ProcessStep{0}", fix.FixtureID), "");
                    if (string.IsNullOrWhiteSpace(fix.ProcessStep))
                    {
                        SendTip(fix.FixtureID, Leaver.工序, Common.Resource.Resource.Export10PPM0Send4);
                        return false;
                    }
                }
                // A non-numeric step throws here. The outer catch shows its message as a tip and
                // returns false.
                int nStep = int.Parse(fix.ProcessStep);
                DirectoryInfo dir = new DirectoryInfo(strCapPath);
                if (!dir.Exists)
                {
                    SendTip(fix.FixtureID, Leaver.工序, Common.Resource.Resource.Export10PPM0Send5);
                    return false;
                }
                if (!new DirectoryInfo(strFormPath).Exists)
                {
                    SendTip(fix.FixtureID, Leaver.工序, Common.Resource.Resource.Export10PPM0Send6);
                    return false;
                }

                // A single request object is shared by every file in the loop. Each iteration
                // overwrites the per-file fields (channel, tray, barcode, paths), so values from
                // one file never leak into the next.
                MesRequestInfo mesInfo = new MesRequestInfo();   /////打包mes数据交互结构

                // "*A" is sent for the first test and "*B" for a retest.
                if (!fix.Retest) mesInfo.DcGroup = "*A";
                else mesInfo.DcGroup = "*B";
                // "{0:00}" pads to two digits, so fixture 7 becomes "07".
                mesInfo.FixId = string.Format("{0:00}", fix.FixtureID);

                // An empty folder is rejected before the abnormal-upload counter is touched, so
                // only runs that reach real files are counted.
                if (dir.GetFileSystemInfos().Count() == 0)//文件夹下无文件
                {
                    string strErr = string.Format(Common.Resource.Resource1.TherrPT1Send8, strCapPath);
                    SendTip(fix.FixtureID, Leaver.工序, strErr); // 5.文件不存在(_WRK_FILE)或有其它错误
                    return false;
                }
                // Incremented once per call that reaches the files, regardless of how many uploads
                // later succeed.
                fix.MESUpDataAbnormalCount++;
                // GetFileSystemInfos also returns subdirectories, and each entry is handled as a
                // capacity file.
                foreach (FileSystemInfo fsInfo in dir.GetFileSystemInfos())
                {
                    // A new list is created per file because Post3PTMipostDataToFTS appends to it;
                    // a shared list would make one channel's upload carry all previous channels'
                    // parameters.
                    List<machineIntegrationParametricData> parametricDataArray = new List<machineIntegrationParametricData>();

                    string capFileName = fsInfo.FullName;
                    string bakFileName = strFormPath + "\\";
                    string[] fileNameArr2 = capFileName.Split(new string[] { "\\" }, StringSplitOptions.None);
                    int arrLen3 = fileNameArr2.Count();
                    // The last '\' segment is the bare file name. For "D:\data\X_a_b_05_c.txt"
                    // that gives "X_a_b_05_c.txt".
                    string tmpFilename = fileNameArr2[arrLen3 - 1];

                    bakFileName += tmpFilename;

                    string[] tmpFileNameArr = tmpFilename.Split(new string[] { "_" }, StringSplitOptions.None);
                    // At least four '_' fields are required; fewer throws and aborts the loop
                    // through the outer catch. int.Parse plus "{0:00}" normalises "5" to "05".
                    mesInfo.ChannelID = string.Format("{0:00}", int.Parse(tmpFileNameArr[3]));

                    // Re-read for every file, so the +5 added for the right tray below never
                    // accumulates across iterations.
                    int iFlowNo = Get3PTFloorNo(fix.FixtureID);      //获取产线控制系统编号 

                    int chlID;
                    int.TryParse(mesInfo.ChannelID, out chlID);
                    // Channels 1–16 stay on the left tray. Higher channels move to the right tray,
                    // are renumbered from 1 and use a control-system number offset by 5. Example:
                    // channel 20 with floor 2 gives TrayCode = TrayCodeRight, ChannelID "04" and
                    // ControlSystemID "07".
                    if (chlID > 16)
                    {
                        mesInfo.IsLeftTray = false;
                        mesInfo.TrayCode = fix.TrayCodeRight;
                        mesInfo.ChannelID = string.Format("{0:00}", chlID - 16);
                        iFlowNo += 5;
                    }
                    else
                    {
                        mesInfo.IsLeftTray = true;
                        mesInfo.TrayCode = fix.TrayCode;
                        mesInfo.ChannelID = string.Format("{0:00}", chlID);
                    }
                    mesInfo.ControlSystemID = string.Format("{0:00}", iFlowNo); //  
                    mesInfo.StrBarcode = tmpFileNameArr[0];
                    mesInfo.BackupPath = strFormPath;
                    // Keeps the directory part of the file path, including its trailing backslash.
                    mesInfo.CapPath = capFileName.Substring(0, capFileName.Length - tmpFilename.Length);
                    // Passed by ref so the parser can replace it or set it to null to signal a
                    // failed parse.
                    CellDGTestParams CalResult = new CellDGTestParams();      //获取解析结果

                    LogFile.LogHit(string.Format("开始调用解析容量文件接口： ParseDGLogFile 解析文件: {0}", capFileName));
                    // The backup file path and the process step go with the source file, so the
                    // parser can also handle the backup copy.
                    AnalysisCapFile_DG(capFileName, bakFileName, nStep, ref CalResult, out strMsg, out strExMsg);
                    LogFile.LogHit(string.Format("调用解析容量文件接口结束： ParseDGLogFile 返回的消息 MSG：{0}  ExMessage: {1}", strMsg, strExMsg));

                    // A failed parse skips only this file; the remaining files are still
                    // processed.
                    if (CalResult == null)
                    {
                        LogFile.LogHit(string.Format("夹具{0}调用解析容量文件接口失败", fix.FixtureID));
                        continue;
                    }

                    string strLogMesMsg = string.Format(Common.Resource.ResourceN.Export10PPMNLogMES2, mesInfo.Site, mesInfo.MesUserName, MesPasswdEncryptedString(mesInfo.MesPasswd),
                        mesInfo.Operation, mesInfo.OperatRevision, mesInfo.Resource, mesInfo.ControlSystemID, mesInfo.ChannelID, mesInfo.StrBarcode, nStep, mesInfo.URL);  //MES交互参数写入日志

                    //上传数据
                    if (Post3PTMipostDataToFTS(fix, mesInfo, CalResult, eMesOpera.CAPAC4, parametricDataArray))
                    {
                        // Once any file uploads, the flag stays true for the rest of the loop;
                        // this method never resets it to false.
                        fix.MESUpDataIsOK = true;
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                // Any exception (bad file name, bad step, IO error) stops the remaining files and
                // is reported both as a tip and in the error log.
                SendTip(fix.FixtureID, Leaver.工序, e.Message);
                LogFile.LogErr("解析和上抛DG测试数据异常：" + e.ToString());
            }
            return false;
        }
        #endregion

        #region DG文件格式处理
        /// <summary>
        /// Same flow as the BG variant, with two differences: it records a per-channel "reached
        /// last step" result in StepTestResult and uploads with the DG_3PT_BASE operation. The
        /// channel field is taken from the file name as text and then parsed with TryParse. Returns
        /// true once the loop finishes, whatever the upload outcomes were.
        /// </summary>
        bool AnalyAndPost3PTCapTestData_DG(FixtureStatus fix)
        {
            try
            {
                string strMsg = "";
                string strExMsg = "";
                string strCapPath = fix.BaseDataPath;
                string strFormPath = this.DefaultFormPath + fix.FormationName + "\\" + fix.StrFileName;
                if (string.IsNullOrWhiteSpace(fix.ProcessStep))
                {
                    fix.ProcessStep = ReadIniStr(string.Format("ProcessStep{0}", fix.FixtureID), "");
                    if (string.IsNullOrWhiteSpace(fix.ProcessStep))
                    {
                        SendTip(fix.FixtureID, Leaver.工序, Common.Resource.Resource.Export10PPM0Send4);
                        return false;
                    }
                }
                int nStep = int.Parse(fix.ProcessStep);
                DirectoryInfo dir = new DirectoryInfo(strCapPath);
                if (!dir.Exists)
                {
                    SendTip(fix.FixtureID, Leaver.工序, Common.Resource.Resource.Export10PPM0Send5);
                    return false;
                }
                if (!new DirectoryInfo(strFormPath).Exists)
                {
                    SendTip(fix.FixtureID, Leaver.工序, Common.Resource.Resource.Export10PPM0Send6);
                    return false;
                }
                // Recreated on every call and sized to the fixture's channel count. Channels whose
                // file is missing or fails to parse keep the default 0.
                fix.StepTestResult = new int[_config.TotalChlCountEachFix];
                // The expected total step count comes from the procedure file name (see
                // GetStepCnt); it is 0 if that name cannot be parsed.
                int iTotalStepCnt = GetStepCnt(fix);

                MesRequestInfo mesInfo = new MesRequestInfo();   /////打包mes数据交互结构

                if (!fix.Retest) mesInfo.DcGroup = "*A";
                else mesInfo.DcGroup = "*B";
                mesInfo.FixId = string.Format("{0:00}", fix.FixtureID);

                if (dir.GetFileSystemInfos().Count() == 0)//文件夹下无文件
                {
                    string strErr = string.Format(Common.Resource.Resource1.TherrPT1Send8, strCapPath);
                    SendTip(fix.FixtureID, Leaver.工序, strErr); // 5.文件不存在(_WRK_FILE)或有其它错误
                    return false;
                }
                fix.MESUpDataAbnormalCount++;
                foreach (FileSystemInfo fsInfo in dir.GetFileSystemInfos())
                {
                    List<machineIntegrationParametricData> parametricDataArray = new List<machineIntegrationParametricData>();

                    string capFileName = fsInfo.FullName;         //容量文件
                    string bakFileName = strFormPath + "\\";     //备份文件
                    string[] fileNameArr2 = capFileName.Split(new string[] { "\\" }, StringSplitOptions.None);
                    int arrLen3 = fileNameArr2.Count();
                    string tmpFilename = fileNameArr2[arrLen3 - 1];

                    bakFileName += tmpFilename;
                    string[] tmpFileNameArr = tmpFilename.Split(new string[] { "_" }, StringSplitOptions.None);
                    // A format spec has no effect on a string argument, so ChannelID holds field 3
                    // exactly as written in the file name.
                    mesInfo.ChannelID = string.Format("{0:00}", tmpFileNameArr[3]);

                    int chlID;
                    // A non-numeric channel field leaves chlID at 0.
                    int.TryParse(mesInfo.ChannelID, out chlID);
                    // Read per file so the right-tray +5 offset does not build up.
                    int iFlowNo = Get3PTFloorNo(fix.FixtureID);      //获取产线控制系统编号 

                    // Example: field "20" becomes right tray, ChannelID "04", control system floor
                    // + 5. Field "03" becomes left tray, ChannelID "03".
                    if (chlID > 16)
                    {
                        mesInfo.IsLeftTray = false;
                        mesInfo.TrayCode = fix.TrayCodeRight;
                        mesInfo.ChannelID = string.Format("{0:00}", chlID - 16);
                        iFlowNo += 5;
                    }
                    else
                    {
                        mesInfo.IsLeftTray = true;
                        mesInfo.TrayCode = fix.TrayCode;
                        mesInfo.ChannelID = string.Format("{0:00}", chlID);
                    }
                    mesInfo.ControlSystemID = string.Format("{0:00}", iFlowNo); //  
                    mesInfo.StrBarcode = tmpFileNameArr[0];
                    mesInfo.BackupPath = strFormPath;
                    mesInfo.CapPath = capFileName.Substring(0, capFileName.Length - tmpFilename.Length);
                    CellDGTestParams CalResult = new CellDGTestParams();      //获取解析结果

                    LogFile.LogHit(string.Format("开始调用解析容量文件接口： ParseDGLogFile 解析文件: {0}", capFileName));
                    AnalysisCapFile_DG(capFileName, bakFileName, nStep, ref CalResult, out strMsg, out strExMsg);
                    LogFile.LogHit(string.Format("调用解析容量文件接口结束： ParseDGLogFile 返回的消息 MSG：{0}  ExMessage: {1}", strMsg, strExMsg));

                    if (CalResult == null)
                    {
                        LogFile.LogHit(string.Format("夹具{0}调用解析容量文件接口失败", fix.FixtureID));
                        continue;
                    }

                    // Indexed by the raw file channel, before the right-tray renumbering, so
                    // channel 20 writes slot 19. The value is 0 when the parsed step equals the
                    // procedure's total (total 12, STEP 12 gives 0) and 1 otherwise (STEP 9 gives
                    // 1). An index outside the array throws and ends the loop through the catch.
                    fix.StepTestResult[chlID - 1] = (CalResult.STEP == iTotalStepCnt) ? 0 : 1;//最后一步
                    string strLogMesMsg = string.Format(Common.Resource.ResourceN.Export10PPMNLogMES2, mesInfo.Site, mesInfo.MesUserName, MesPasswdEncryptedString(mesInfo.MesPasswd),
                        mesInfo.Operation, mesInfo.OperatRevision, mesInfo.Resource, mesInfo.ControlSystemID, mesInfo.ChannelID, mesInfo.StrBarcode, mesInfo.URL);  //MES交互参数写入日志

                    //上传数据
                    if (Post3PTMipostDataToFTS(fix, mesInfo, CalResult, eMesOpera.DG_3PT_BASE, parametricDataArray))
                    {
                        // Sticky: one successful channel upload marks the fixture as uploaded.
                        fix.MESUpDataIsOK = true;
                    }
                }

                return true;
            }
            catch (Exception e)
            {
                SendTip(fix.FixtureID, Leaver.工序, e.Message);
                LogFile.LogErr("解析和上抛DG测试数据异常：" + e.ToString());
            }
            return false;
        }
        #endregion


        #region 更改运动通知FTS
        /// <summary>
        /// Turns a parse result into FTS parameter records and sends them. The process type must
        /// have a non-zero needParam entry in DictFtsPostParamList. The factory picks the parameter
        /// set for the operation, SetMesParam fills in values, and SetNeededParam selects which
        /// ones to post. Only parameters flagged needPost are appended to the caller's list before
        /// the channel upload. The result is the upload's success flag.
        /// </summary>
        public bool Post3PTMipostDataToFTS(FixtureStatus fix, MesRequestInfo mesInfo, object CalResult, eMesOpera opera, List<machineIntegrationParametricData> parametricDataArray)
        {
            // ContainsKey is checked first so the indexer below cannot throw for an unconfigured
            // process type.
            if (!Config.DictFtsPostParamList.ContainsKey(fix.ProcessType) ||
                    Config.DictFtsPostParamList[fix.ProcessType].needParam == 0)
            {
                SendTip(fix.FixtureID, Leaver.工序, string.Format(Common.Resource.Resource1.haventSetPostParamWithProcessType, fix.ProcessType));
                return false;
            }

            FactoryMiPost factoryMi = new FactoryMiPost();
            MiPostData miPost = factoryMi.CreatePostData(opera);
            miPost.SetMesParam(mesInfo, CalResult);
            // Must run after SetMesParam, because the needPost flags it sets are what the loop
            // below filters on.
            miPost.SetNeededParam(Config.DictFtsPostParamList[fix.ProcessType].needParam);
            int count = 0;
            foreach (var p in miPost.paramArray)
            {
                if (p.needPost)
                {
                    machineIntegrationParametricData item = new machineIntegrationParametricData();
                    item.name = p.paramName;
                    item.value = p.paramValue;
                    // The parameter's type is sent as text produced by MiPostParam.Text.
                    item.dataType = MiPostParam.Text(p.dataType);
                    count++;
                    parametricDataArray.Add(item);
                }
            }

            return FTSCatlPostIcResultBychl(fix, mesInfo, parametricDataArray);
        }
        #endregion


        #region 处理FTS的交互
        /// <summary>
        /// Thread entry point. While it runs, it publishes the fixture ID in _currOutPutTrayFixID
        /// so a rejected caller can report which fixture is busy. An argument that is not a
        /// FixtureStatus is ignored.
        /// </summary>
        public void RunNoticeOutputTrayThread(object fixture)
        {
            try
            {
                FixtureStatus fix = fixture as FixtureStatus;
                if (fix != null)
                {
                    _currOutPutTrayFixID = fix.FixtureID;
                    this.RunNoticeOutputTray(fix);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                // Reset in finally so the busy marker is cleared even when the notice throws.
                _currOutPutTrayFixID = 0;
            }
        }

       /// <summary>
       /// Allows only one output-tray notice thread at a time. A call made while one is alive just
       /// shows a tip naming the fixture in progress. LastNoticeOutputTray is stamped only when a
       /// thread is actually started.
       /// </summary>
       public void RunNoticeOutputTrayThread(FixtureStatus fix)
        {
            if (_threadSendOutPutTray != null && _threadSendOutPutTray.IsAlive)
            {
                SendTip(fix.FixtureID, Leaver.工序, string.Format(Common.Resource.Resource1.RunningNoticeOutPutTrayThread, _currOutPutTrayFixID));
                return;
            }
            // The method group binds to the object overload above, which the Thread constructor
            // accepts as a parameterized start.
            _threadSendOutPutTray = new Thread(RunNoticeOutputTrayThread);
            this.RefreshLanguage();
            _threadSendOutPutTray.IsBackground = true;
            _threadSendOutPutTray.Start(fix);
            fix.LastNoticeOutputTray = DateTime.Now;
        }

        /// <summary>
        /// Runs the notice through the delegate's BeginInvoke without the single-thread guard used
        /// by RunNoticeOutputTrayThread. The async result is not awaited.
        /// </summary>
        public void RunNoticeOutputTrayAsync(FixtureStatus fix)
        {
            var ret = new NoticeOutputTrayDelegate(RunNoticeOutputTray).BeginInvoke(fix, null, null);
        }

        /// <summary>
        /// Maps the 1-based fixture ID to its device and slot, checks the PLC state, and asks FTS
        /// to take the tray out. It returns silently if the device is missing or is not an LY_3PT
        /// PLC. Blocking states are reported through fix.Errorr instead of a tip.
        /// </summary>
        public void RunNoticeOutputTray(FixtureStatus fix)
        {
            int devInternalID = (fix.FixtureID - 1) / Config.FixCountEachDev + 1;
            Device d = _client.LookForDev(DeviceType, (byte)devInternalID);
            if (d == null || d.PlcTypee != Device.PlcType.LY_3PT) return;
            Device.PlcLY3PT ltpt = d.Plc3PT as Device.PlcLY3PT;
            int index = (fix.FixtureID - 1) % Config.FixCountEachDev;
            // Blocks the take-out while 炉内床脱开 is set and 炉外床脱开 is not.
            if (ltpt.ListStatus[index].Enable(Device.PlcLY3PTItem.type.炉内床脱开) && !ltpt.ListStatus[index].Enable(Device.PlcLY3PTItem.type.炉外床脱开))
            {
                fix.Errorr = Common.Resource.Resource.BedNotOpen;
                return;
            }
            // Blocks the take-out while the 炉门SW在跑前炉A flag is set.
            if (ltpt.ListStatus[index].Enable(Device.PlcLY3PTItem.type.炉门SW在跑前炉A))  //开/关跑前炉门
            {
                fix.Errorr = Common.Resource.Resource.FiredoorNotClose;
                return;
            }
            // A fixture flagged with SendAbnormalOutput requests the abnormal move type instead of
            // the normal one.
            eMoveType bakmode = eMoveType.normal;
            if (fix.SendAbnormalOutput)
                bakmode = eMoveType.abnormal;
            if (FTSNoticeTakeOut(fix, bakmode))
            {
                // Only set on success; a failed notice leaves the previous value in place.
                fix.SendTraySuccess = true;
            }
        }
        /// <summary>
        /// Handles the press release request according to StartModee. In 床开卷开 the request is marked
        /// done without contacting FTS. In 床开底层开, FTS is called only after OpenBedWaitTime seconds
        /// have passed since BeginApplyDisconnPress. Any other mode does nothing here. After that,
        /// the bed-open command is sent when the request has succeeded and the PLC flags match.
        /// </summary>
        public void RunApplyDisconnPress(FixtureStatus fix)
        {
            bool bSendOpenBed = false;
            int devInternalID = (fix.FixtureID - 1) / Config.FixCountEachDev + 1;
            Device d = _client.LookForDev(DeviceType, (byte)devInternalID);
            if (d == null || d.PlcTypee != Device.PlcType.LY_3PT) return;
            Device.PlcLY3PT ltpt = d.Plc3PT as Device.PlcLY3PT;
            int index = (fix.FixtureID - 1) % Config.FixCountEachDev;
            if (StartModee == StartMode.床开卷开)
            {
                fix.SendApplyDiscPressSuccess = true;//不调接口
            }
            else if (StartModee == StartMode.床开底层开)
            {
                double openBedWaitTime = this.Config.OpenBedWaitTime;
                // A wait of zero or less falls back to 30 seconds. For example, a configured 0
                // means FTS is called once 31 seconds have passed.
                if (openBedWaitTime <= 0)
                    openBedWaitTime = 30;
                if ((DateTime.Now - fix.BeginApplyDisconnPress).TotalSeconds > openBedWaitTime)
                {
                    if (FTSApplyDisconnectPress(fix))
                    {
                        SendTip(fix.FixtureID, Leaver.电脑, string.Format(Common.Resource.Resource.TherrPT0Send13));
                        bSendOpenBed = true;
                        // The success flag persists across calls, so later calls skip the FTS
                        // request but can still reach the bed-open send below.
                        fix.SendApplyDiscPressSuccess = true;
                        fix.Errorr = string.Empty;
                    }
                    else
                    {
                        SendTip(fix.FixtureID, Leaver.工序, string.Format(Common.Resource.Resource.TherrPT0Send14));
                        fix.Errorr = "向FTS申请压床脱开失败";
                    }
                }
            }
            // Because SendApplyDiscPressSuccess persists, the bed-open command is re-sent on every
            // call for as long as the PLC flags stay in this state.
            if ((fix.SendApplyDiscPressSuccess || bSendOpenBed) && ltpt.ListStatus[index].Enable(Device.PlcLY3PTItem.type.炉内床脱开) && !ltpt.ListStatus[index].Enable(Device.PlcLY3PTItem.type.炉外床脱开))
            {
                // Slots are 1-based on the PLC, hence index + 1.
                _client.SendBedOpenClose(DeviceType, (byte)devInternalID, (byte)(index + 1), true);
                SendTip(fix.FixtureID, Leaver.电脑, Common.Resource.Resource.SendPressBedOpen);
            }
        }
        #endregion

        /// <summary>
        /// 发送工序完成信号给FTS系统
        /// </summary>
        public void RunCompleteProcess(FixtureStatus fix)
        {
            // Starts true; FTSCatlProcessFinishedByLocation reports failure by setting it false
            // through the ref parameter.
            bool result = true;

            this.FTSCatlProcessFinishedByLocation(fix, ref result);
            if (!result)
            {
                fix.Errorr = "向FTS发送HTTP请求未返回成功";
                LogDplHit(fix.FixtureID, Leaver.工序, string.Format("向FTS发送HTTP请求未返回成功"));
                return;
            }
            // Set only when FTS confirmed, so a failed attempt leaves the fixture eligible for
            // another try.
            fix.SendCompleteProcSuccess = true;
        }
        public void RunTrayInfoHeartbeat()
        {
            // 1. 发工序位置心跳
            if (_config.UseFTSHeartBeat)
                RunLocationTrayInfoCheck();
        }
        // 库位状态心跳
        public void RunLocStatusHeartbeat()
        {
            // Runs only when the location-status heartbeat is enabled in the configuration.
            if (_config.UseFTSHeartBeatLocStatus)
                FTSPostDeviceStatusByLocation();

        }
        /// <summary>
        /// Asks FTS to change the storage lock. Only after FTS accepts does it update the fixture's
        /// lock state and reason, persisting them to the ini under keys such as
        /// "StorageLockStatus_3" (the enum's integer value) and "StorageLockReason_3".
        /// </summary>
        public void RunSetLocationLock(FixtureStatus fix, eLockStatus lockStatus, string strLockReason)
        {
            try
            {
                if (FTSSetLocationLock(fix, lockStatus))
                {
                    fix.StorageLockStatus = lockStatus;
                    fix.StorageLockReason = strLockReason;

                    WriteIni(string.Format("StorageLockStatus_{0}", fix.FixtureID), ((int)fix.StorageLockStatus).ToString());
                    WriteIni(string.Format("StorageLockReason_{0}", fix.FixtureID), fix.StorageLockReason);

                    SendTip(fix.FixtureID, Leaver.电脑, string.Format("库位锁定状态变更成功"));
                }
                else
                {
                    SendTip(fix.FixtureID, Leaver.工序, string.Format("库位锁定状态变更失败"));
                }
            }
            catch (Exception e)
            {
                // Exceptions are only logged; the fixture keeps its previous lock state.
                LogFile.LogErr(e.ToString());
            }
        }
        /// <summary>
        /// Fetches FTS's tray view for the row and reconciles it with each mapped fixture side. A
        /// tray code that differs, where one side is empty, is reported as eDiffEmptyTray. Two
        /// different non-empty codes are reported as eTrayErr. Matching trays with a different
        /// process code are reported as eDiffProcessType. Otherwise all location error texts are
        /// stripped from fix.Errorr and eNoErr is reported for both sides. FTS's data is treated as
        /// the reference.
        /// </summary>
        public void RunLocationTrayInfoCheck()
        {
            try
            {
                FTSRowTrayInfoRet ret = new FTSRowTrayInfoRet();
                List<int> removeIndexes = new List<int>();
                if (this.FTSGetTrayInfoByRow(ref ret))
                {
                    foreach (AssembleInfo cont in ret.containers)
                    {
                        int fixID;
                        bool leftTray;
                        // Containers that do not map to a fixture are skipped. fixID is 1-based,
                        // so the list is indexed with fixID - 1.
                        if (this.FindFixByFTSLocation(cont, out fixID, out leftTray))
                        {
                            FixtureStatus fix = this.ListFixStatus[fixID - 1];
                            string tmpStr = string.Empty;
                            if (leftTray)
                                tmpStr = fix.TrayCode;
                            else
                                tmpStr = fix.TrayCodeRight;
                            if (!tmpStr.Equals(cont.containerCode))//tray状态和FTS的不一致以FTS为准
                            {
                                if (string.IsNullOrWhiteSpace(tmpStr) || string.IsNullOrWhiteSpace(cont.containerCode))
                                {
                                    string strEmptyError = FTSErrLoc.FtsErrText(eFTSLocatError.eDiffEmptyTray);
                                    this.FTSLocationError(fix, ((int)eFTSLocatError.eDiffEmptyTray).ToString(), strEmptyError, leftTray, true);
                                    // The error text is added only once: it sets an empty Errorr,
                                    // or is appended on a new line when Errorr does not already
                                    // contain it.
                                    if (string.IsNullOrWhiteSpace(fix.Errorr))
                                    {
                                        fix.Errorr = strEmptyError;
                                    }
                                    else if(!fix.Errorr.Contains(strEmptyError))
                                    {
                                        fix.Errorr += "\r\n" + strEmptyError;
                                    }
                                }
                                else
                                {
                                    string strErr = FTSErrLoc.FtsErrText(eFTSLocatError.eTrayErr);
                                    FTSLocationError(fix, ((int)eFTSLocatError.eTrayErr).ToString(), strErr, leftTray, true);
                                    if (string.IsNullOrWhiteSpace(fix.Errorr))
                                    {
                                        fix.Errorr = strErr;
                                    }
                                    else if (!fix.Errorr.Contains(strErr))
                                    {
                                        fix.Errorr += "\r\n" +strErr;
                                    }
                                }
                            }
                            else if (!fix.ProcessType.Equals(cont.processCode))
                            {
                                    // The process-type mismatch is reported for both tray sides,
                                    // whichever side the container was on.
                                    FTSLocationError(fix, ((int)eFTSLocatError.eDiffProcessType).ToString(), FTSErrLoc.FtsErrText(eFTSLocatError.eDiffProcessType), true, true);
                                    FTSLocationError(fix, ((int)eFTSLocatError.eDiffProcessType).ToString(), FTSErrLoc.FtsErrText(eFTSLocatError.eDiffProcessType), false, true);
                            }
                            else
                            {
                                // Only the location error texts are removed so that other errors
                                // on the fixture survive.
                                if(!string.IsNullOrWhiteSpace(fix.Errorr))//去掉报警的库位信息错误描述信息， 
                                {
                                    //不能只是解决一次调用以后就不管了。应该留下正常的错误描述信息。万一是20个格式都对的只有1个对应报警，也就是应报缺失信息。
                                    string tmpErr = fix.Errorr;
                                    // Removes the text of every location error except eNoErr.
                                    // Example: "A\r\n<tray error text>" becomes "A\r\n", which
                                    // Trim reduces to "A".
                                    foreach (eFTSLocatError item in Enum.GetValues(typeof(eFTSLocatError)))
                                    {
                                        if (item != eFTSLocatError.eNoErr)
                                            tmpErr = tmpErr.Replace(FTSErrLoc.FtsErrText(item), "");
                                    }
                                    fix.Errorr = tmpErr.Trim();
                                }
                                FTSLocationError(fix, ((int)eFTSLocatError.eNoErr).ToString(), "", true, true);
                                FTSLocationError(fix, ((int)eFTSLocatError.eNoErr).ToString(), "", false, true);
                            }
                        }
                    }
                }
                else
                {
                    // Fixture 0 is used for tips that are not tied to any single fixture.
                    SendTip(00, Leaver.工序, string.Format(Common.Resource.Resource.TherrPT0Send17));
                }
            }
            catch (Exception e)
            {
                SendTip(00, Leaver.工序, string.Format(Common.Resource.Resource1.TherrPT1Send10, e.Message));
            }
        }
        /// <summary>
        /// 夹具下线报警
        /// </summary>
        public void RunDevOfflineAlarm()
        {
            try
            {
                // The singleton's bRunning flag is set before the thread starts, so repeated calls
                // return early while the alarm is active. This method never clears the flag.
                if (_config.DevOfflineAlarmUsed)
                {
                    if (common.CommonAlarmVoice.Instance.bRunning)
                    {
                        return;
                    }
                    common.CommonAlarmVoice.Instance.bRunning = true;
                    // A new alarm thread is created only when none exists or the previous one has
                    // finished.
                    if (_threadDevOfflineAlarm == null || !_threadDevOfflineAlarm.IsAlive)
                    {
                        _threadDevOfflineAlarm = new Thread(SetDevOfflineAlarm);
                        _threadDevOfflineAlarm.IsBackground = true;
                        _threadDevOfflineAlarm.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }

        }
        private void SetDevOfflineAlarm()
        {
            try
            {
                // Starts the voice alarm with the given sound file; any failure is only logged.
                common.CommonAlarmVoice.Instance.SetAlarm(true, "fangkongjingbao.wav");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// After a 10-second delay and a wait for the client to connect, queries FTS for locked
        /// channels on every online fixture. It marks the matching channels as mesLocked. Channels
        /// are only ever marked, never cleared, so an unlock needs another path. Any exception ends
        /// the scan for all remaining fixtures.
        /// </summary>
        public void RunQueryChlMesLock()
        {
            try
            {
                Thread.Sleep(10 * 1000);

                while (this.Client == null || !this.Client.Connected) ;

                // i is the 0-based fixture index used by both IsFixOnLine and the status list.
                for (int i = 0; i < _config.TotalFixCount; i++)
                {
                    if (!this.IsFixOnLine(i))
                        continue;

                    FixtureStatus fix = _listFistureStatus[i];

                    FTSMesLockRet lockRet = new FTSMesLockRet();
                    if (this.FTSGetLockedChannelByLocation(fix, ref lockRet,false))
                    {
                        // Set when the query succeeds, even if no channel turns out to be locked.
                        fix.GetMesChannelStatusIsOK = true;
                        foreach (ChannelLockStatus status in lockRet.channelStatus)
                        {
                            // Any status other than "0" counts as locked.
                            if (status.status != "0") //非0表示锁定通道
                            {
                                int iChl = -1;
                                // A non-numeric channel is reported as a tip and skipped; the
                                // other channels of the fixture are still processed.
                                if (!int.TryParse(status.channel, out iChl))
                                {
                                    SendTip(fix.FixtureID, Leaver.工序, Common.Resource.Resource.TherrPT0Send8 + status.channel);
                                    continue;
                                }
                                List<FixtureConfig> cfgs = _config.GetChlConfig(fix.FixtureID - 1);
                                if (cfgs == null || cfgs.Count < 1)
                                    continue;
                                // FTS channel numbers are 1-based, so channel "3" uses cfgs[2].
                                Channel chl = LookForChl(fix.FixtureID, cfgs[iChl - 1], false);
                                if (chl != null)
                                    chl.mesLocked = true;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.Message);
            }
        }
        /// <summary>
        /// For each online fixture that is Free and has no error text, reports eNoErr for both tray
        /// sides.
        /// </summary>
        private void RunProFreeNoticeFTSLocNoErr()
        {
            //没有错误的时候如果检查的请求时空闲中就发送无错信息
            try
            {
                if (this._config != null)
                {
                    for (int i = 0; i < _config.TotalFixCount; i++)
                    {
                        if (!this.IsFixOnLine(i))
                            continue;
                        FixtureStatus fix = _listFistureStatus[i];
                        if (fix.Progres == FixtureStatus.Progress.Free && string.IsNullOrEmpty(fix.Errorr))
                        {
                            string gg = FTSErrLoc.FtsErrText(eFTSLocatError.eNoErr);
                            FTSLocationError(fix, ((int)eFTSLocatError.eNoErr).ToString(), gg, true, false);
                            FTSLocationError(fix, ((int)eFTSLocatError.eNoErr).ToString(), gg, false, false);
                        }
                    }
                }
            
               
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.Message);
            }
        }
        /// <summary>
        /// Reports a location code to FTS on a separate background thread, one thread per call, so
        /// the caller does not block on the request. Nothing is sent in DebugMode.
        /// </summary>
        private void ProFreeNoticeFTS(FixtureStatus status, eFTSLocatError eFTSLoc)
        {
            try
            {
                if (Config.DebugMode)
                    return;
                NoticeFTSInfo info = new NoticeFTSInfo();

                info.Fix = status;
                info.eFTSLoc = eFTSLoc;

                Thread thr = new Thread(RunProFreeNoticeFTS);
                thr.IsBackground = true;
                thr.Start(info);//异步不会多次发送而占用资源
               
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.Message);
            }
        }
        /// <summary>
        /// Thread body: sends the given code and its text for both tray sides. A wrong argument
        /// type leads to an exception that is caught and logged.
        /// </summary>
        private void RunProFreeNoticeFTS(object objInfo)
        {
            // 注意强制关闭检查窗体，或检查窗体在FTS检查到不允许有料后超过20秒关闭后，需要通知FTS空闲，否则FTS一直认为是允许有料
            try
            {
                NoticeFTSInfo info = objInfo as NoticeFTSInfo;
                string gg = string.Empty;
                gg = FTSErrLoc.FtsErrText(info.eFTSLoc);
                FTSLocationError(info.Fix, ((int)info.eFTSLoc).ToString(), gg, true, false);
                FTSLocationError(info.Fix, ((int)info.eFTSLoc).ToString(), gg, false, false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.Message);
            }
        }

        #region NG Code
        /// <summary>
        /// 发送NcCode.上下限的
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="chl"></param>
        /// <param name="strNcCode"></param>
        public void SendNcCode(FixtureStatus fix, Common.Channel chl, string strNcCode)
        {
            try
            {
                // Only codes enabled (true) in DictNcCode are sent. An unknown code makes the
                // indexer throw, and the catch only logs it.
                if (!Config.DictNcCode[strNcCode])
                    return;
                NcSfcParametricData nc = new NcSfcParametricData();
                nc.ncCode = strNcCode;
                nc.isNc = true;

                NcCodeInfo nci = new NcCodeInfo();
                nci.Fix = fix;
                nci.Chl = chl;
                nci.ListNcData = new List<NcSfcParametricData>();
                nci.ListNcData.Add(nc);

                // The FTS call, including the barcode lookup, runs on a background thread so the
                // caller is not held up.
                Thread thr = new Thread(RunSendNcCode);
                thr.IsBackground = true;
                thr.Start(nci);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.Message);
            }
        }

        private void RunSendNcCode(object obj)
        {
            try
            {
                NcCodeInfo info = obj as NcCodeInfo;
                //讲条码获取操作添加到调用FTS处理NC函数内，避免重复调用。提升运行效率
                string strBarcode = Common.MySql.GetBarcode(
                                        _client.SvrIP, (byte)info.Chl.DevType, info.Chl.DevID, info.Chl.UnitID, info.Chl.ChlID, 0);

                this.FTSNonConformanceForSfc(info.Fix, info.Chl, strBarcode, info.ListNcData);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.Message);
            }
        }

        /// <summary>
        /// 清除通道的错误信息
        /// </summary>
        /// <param name="chl">通道</param>
        public void SendClearChannelError(Common.Channel chl)
        {
            int fixID = FindFixNo(chl.DevID, chl.UnitID, chl.ChlID);
            if (fixID >= this.ListFixStatus.Count || fixID < 1)
                return;
            FixtureStatus fix = this.ListFixStatus[fixID - 1];
        }

        /// <summary>
        /// Reads the total step count from the procedure file name. The path falls back to the ini
        /// key "CurrentUseProcedurePath{FixtureID}". The last four characters are dropped and the
        /// third '-' field is parsed. Example: "A-B-12.xml" becomes "A-B-12", whose third field
        /// "12" gives 12. A short name, fewer than three fields or a non-numeric field yields 0.
        /// </summary>
        public int GetStepCnt(FixtureStatus fix)
        {
            int iStepCnt = 0;
            try
            {
                if (string.IsNullOrWhiteSpace(fix.CurrentUseProcedurePath))
                    fix.CurrentUseProcedurePath = ReadIniStr(string.Format("CurrentUseProcedurePath{0}", fix.FixtureID), "");
                string strFileName = Path.GetFileName(fix.CurrentUseProcedurePath);
                string StrStepCnt = strFileName.Substring(0, strFileName.Length - 4).Split(new char[] { '-' })[2];
                int.TryParse(StrStepCnt, out iStepCnt);
                return iStepCnt;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.Message);
                return iStepCnt;
            }
        }
        /// <summary>
        /// Parses "CODE-step" pairs separated by '|' into _dicNcCodeStepType, keyed by step.
        /// "N1-3|N2-5" adds 3→N1 and 5→N2. Pairs without exactly one '-' are ignored, and a
        /// non-numeric step uses key 0. A step already present makes Add throw; the catch then logs
        /// it and skips the remaining pairs.
        /// </summary>
        public void GetNcCodeAndStepType(string strNC)
        {
            try
            {
                int iStepId = 0;
                string[] ListNC = strNC.Split(new char[] { '|' });
                if (ListNC.Length > 0)
                {
                    foreach (string strTmpNc in ListNC)
                    {
                        string[] ListTmpStrNC = strTmpNc.Split(new char[] { '-' });
                        if (ListTmpStrNC.Length == 2)
                        {
                            int.TryParse(ListTmpStrNC[1], out iStepId);
                            _dicNcCodeStepType.Add(iStepId, ListTmpStrNC[0]);
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                LogFile.LogHit(ex.Message);
            }
        }
        /// <summary>
        /// Rebuilds the NC code set from the LY3PTAbnormalNo strings of every device log. It uses
        /// the same "CODE-step|CODE-step" format, keyed by code. Every code found starts as false,
        /// and repeated codes simply overwrite the same entry.
        /// </summary>
        public static void GetNcCodes(ref Dictionary<string, bool> dicNcCode)
        {
            dicNcCode.Clear();
            string strNc = string.Empty;
            foreach (KeyValuePair<uint, DevLogItem> kvp in DevLog.GetInstance().DicLogs)
            {
                if (!string.IsNullOrEmpty(kvp.Value.LY3PTAbnormalNo))
                {
                    string[] ListNC = kvp.Value.LY3PTAbnormalNo.Split(new char[] { '|' });
                    foreach (string strTmpNc in ListNC)
                    {
                        string[] ListTmpStrNC = strTmpNc.Split(new char[] { '-' });
                        if (ListTmpStrNC.Length == 2)
                            dicNcCode[ListTmpStrNC[0]] = false;
                    }
                }
            }
        }
        #endregion
    }
}
