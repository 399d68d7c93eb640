/*
 * Handles the channel right-click menu: jumping steps, channel info, data viewing and export,
 * backups, clearing flags, save-as, jump-next and parallel grouping, plus a pre-move check for 9S
 * channels. Most handlers follow one pattern: cast the IClient to Client or Client9, call the
 * matching ...Opening check and stop if it returns false, then show a dialog or send commands and
 * record the action through LogAction. The channel's DevType (DevType.Is9S) picks the data path,
 * either MySqlHelper9 with Client9 or MySql with Client. Downloads go through the shared
 * DownloadUtil.Instance queue.
 */
using BTS9;
using BTSDALib.Download;
using Common;
using Common.Resource;
using Network;
using System;
using System.Collections.Generic;
using System.Linq;
using WpfBTS.View;
using WpfCommon;
using WpfCommon.Models;
using WpfStep.ViewModel;
using WpfBTS.CustomWindow;
using Common.Printer;
using System.IO;
using Common.Model.ObjH264;
using Common.Util;
using Common.SocketEx;
using Common.SocketEx.Messages;
using Newtonsoft.Json;
using WpfCommon.Windows;
using WpfBTSDALib.ViewModel;
using WpfBTSDALib.View;
using WpfBTS.ViewModel;
using WpfControl.Utils;
using WpfBTS.ResultPrinter;
using Common.Model;
using BTSDALib;
using Common.SystemDA;
using Common.Model.Report;
using System.Windows;
using Network.TransmitData;
using WpfControl.Controls;

namespace WpfBTS.Utils
{
    /// <summary>
    /// ChlViewRightMenuUtil 的摘要说明。
    /// 需注意菜单之方法名称命名规则：菜单项ID + 功能名称
    /// 相应实行代理名称：菜单项ID + 功能名称+ Ex/Back
    /// </summary>
    partial class ChlViewRightMenuUtil
    {

        /// <summary>
        /// 单元或通道搬移检查
        /// 自动检查搬移前,与搬移到的目的通道前置
        /// 源通道和目标通道为同一组辅助通道时返回true，否则false
        /// </summary>
        /// <param name="chlMoveFrom"></param>
        /// <param name="chlMoveTo"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        private static bool MoveCheck9(Common.Channel chlMoveFrom, Common.Channel chlMoveTo, Client9 client, ref string msg)
        {
            // Checks run in a fixed order and the first one that fails writes its reason into msg
            // and returns false. Any exception is logged and also ends in false. True means every
            // check passed, not only the auxiliary-channel match.
            try
            {
                // Both channels and their Zwj must be non-null, because later steps read SvrIP,
                // Zwj.Nuid and RealChlID from them.
                if (chlMoveFrom == null)
                {
                    msg = string.Format(Resource1.empty, Resource.sourceChl);
                    return false;
                }
                
                if (chlMoveFrom.Zwj == null)
                {
                    msg = string.Format(Resource1.empty, Resource.sourceChl + " " + Resource.zwj);
                    return false;
                }

                if (chlMoveTo == null)
                {
                    msg = string.Format(Resource1.empty, Resource.targetChl);
                    return false;
                }

                if (chlMoveTo.Zwj == null)
                {
                    msg = string.Format(Resource1.empty, Resource.targetChl + " " + Resource.zwj);
                    return false;
                }

                //修正上一次测试号码
                MySqlHelper9.GetCurrTestID(chlMoveFrom.SvrIP, chlMoveFrom.Zwj.Nuid, chlMoveFrom.RealChlID, 0);
                // The test ID used from here on comes from GetLastTestID. A result of 0 means the
                // source channel has no test record, so there is nothing to move.
                uint currTestId = MySqlHelper9.GetLastTestID(chlMoveFrom.SvrIP, chlMoveFrom.Zwj.Nuid, chlMoveFrom.RealChlID, 0);
                if (currTestId == 0)//当账号无测试记录
                {

                    msg = string.Format("{0} {1}", Resource.sourceChl, chlMoveFrom) + string.Format(Resource1.empty, Resource.lastTest);
                    return false;
                }

                // The stored test must carry start info, an image buffer and test info. Each
                // missing piece gets its own message in the form "sourceChl chl-testId " followed
                // by the reason.
                StepImageTestInfo testInfo = MySqlHelper9.GetStepImageTestInfo(chlMoveFrom.SvrIP, chlMoveFrom.Zwj.Nuid, chlMoveFrom.RealChlID, currTestId);
                if (testInfo == null)
                {
                    msg = string.Format("{0} {1}-{2} ", Resource.sourceChl, chlMoveFrom, currTestId) + Resource.startInfoEmptyCannotMove;
                    return false;
                }

                if (testInfo.ChlImageBuf == null)//图像文件为空
                {
                    msg = string.Format("{0} {1}-{2} ", Resource.sourceChl, chlMoveFrom, currTestId) + Resource.imageFileEmptyCannotMove;
                    return false;
                }
                // The image must be longer than 1028 bytes. For example, a 1028-byte buffer is
                // rejected and a 1029-byte buffer passes.
                if (testInfo.ChlImageBuf.Length <= 1028)//图像文件长度错误<=1028
                {
                    msg = string.Format("{0} {1}-{2} ", Resource.sourceChl, chlMoveFrom, currTestId) + Resource.imageFileLengthErrCannotMove;
                    return false;
                }

                if (testInfo.TestInfo == null)//测试信息为空
                {
                    msg = string.Format("{0} {1}-{2} ", Resource.sourceChl, chlMoveFrom, currTestId) + Resource.testinfoEmptyCannotMove;
                    return false;
                }

                // A step loaded by StepHelper replaces testInfo.Step. If it is null, the Step
                // already in testInfo is kept, and the move is refused only when both are null.
                Step9 step = StepHelper.GetStep9(chlMoveFrom, chlMoveFrom.SvrIP, currTestId);//获取步次信息
                if (step != null)
                {
                    testInfo.Step = step;
                }
                if (testInfo.Step == null)
                {
                    msg = string.Format("{0} {1}-{2} ", Resource.sourceChl, chlMoveFrom, currTestId) + string.Format(Resource1.empty, Resource.stepInfo);
                    return false;
                }

                // A non-null move-to channel for this test ID means the test was already moved, so
                // a second move is refused.
                uint? moveToChlID = MySqlHelper9.GetMoveToChl(chlMoveFrom.SvrIP, chlMoveFrom.Zwj.Nuid, chlMoveFrom.UnitID, chlMoveFrom.RealChlID, currTestId);
                if (moveToChlID != null)
                {
                    msg = string.Format("{0} {1}-{2} ", Resource.sourceChl, chlMoveFrom, currTestId) + Resource.noMoveTwice;
                    return false;
                }
                #region 若源通道或目标通道有文件正在上传,则不允许进行单元或通道搬移
                if (MySqlHelper9.CheckChlUploadingDf(chlMoveFrom.SvrIP, chlMoveFrom.Zwj.Nuid, chlMoveFrom.RealChlID, currTestId))
                {
                    msg = Resource.waitUpDF;
                    return false;
                }

                // The target is checked with test ID 0, while the source was checked with its
                // current test ID.
                if (MySqlHelper9.CheckChlUploadingDf(chlMoveTo.SvrIP, chlMoveTo.Zwj.Nuid, chlMoveTo.RealChlID, 0))
                {
                    msg = Resource.waitUpDF;
                    return false;
                }
                #endregion
                List<Channel> listAux1 = new List<Channel>();
                List<Channel> listAux2 = new List<Channel>();

                // With different Zwj Nuids, the auxiliary channels mapped to each channel's
                // UnitID/ChlID are fetched separately, sorted by Index, and must match in count
                // and in Index at each position. For example, source {1,3} against target {1,3}
                // passes, while {1,2} against {1,3} fails at i = 1.
                if (chlMoveFrom.Zwj.Nuid != chlMoveTo.Zwj.Nuid)
                {
                    listAux1 = client.LookForAuxChls(chlMoveFrom.Zwj.Nuid).Where(aux => aux.AuxMapUnitID == chlMoveFrom.UnitID && aux.AuxMapChlID == chlMoveFrom.ChlID).ToList();
                    listAux2 = client.LookForAuxChls(chlMoveTo.Zwj.Nuid).Where(aux => aux.AuxMapUnitID == chlMoveTo.UnitID && aux.AuxMapChlID == chlMoveTo.ChlID).ToList();

                    listAux1 = listAux1.OrderBy(aux => aux.Index).ToList();
                    listAux2 = listAux2.OrderBy(aux => aux.Index).ToList();
                    if (listAux1.Count != listAux2.Count)
                    {
                        msg = Resource.moveAuxChlMapError;
                        return false;
                    }

                    for (int i = 0; i < listAux1.Count; i++)
                    {
                        if (listAux1[i].Index != listAux2[i].Index)
                        {
                            msg = Resource.moveAuxChlMapError;
                            return false;
                        }
                    }
                }
                else
                {
                    // With the same Nuid, one auxiliary list is fetched and only the counts for
                    // the two channels are compared. Index values are not compared here.
                    List<Channel> allAux = client.LookForAuxChls(chlMoveFrom.Zwj.Nuid);
                    listAux1 = allAux.Where(aux => aux.AuxMapUnitID == chlMoveFrom.UnitID && aux.AuxMapChlID == chlMoveFrom.ChlID).ToList();
                    listAux2 = allAux.Where(aux => aux.AuxMapUnitID == chlMoveTo.UnitID && aux.AuxMapChlID == chlMoveTo.ChlID).ToList();
                    if (listAux1.Count != listAux2.Count)
                    {
                        msg = Resource.moveAuxChlMapError;
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
            // Reached only after an exception was caught and logged.
            return false;
        }
        #region 菜单项处理
        #region 测试控制

        #region 跳步 jump
        /// <summary>
        /// 跳步
        /// </summary>
        public static bool OnMenuJump(SysConfigParam sysConfig, IClient iclient, Channel Chl, List<Channel> listChl)
        { 
            // A null client or a null clicked channel returns false before the Opening check or
            // any dialog.
            IClient client = (IClient)iclient;
            if (null == client) return false;
            if (Chl == null) 
                return false;
            if (!OnMenuJumpOpening(sysConfig, client,Chl, listChl))
            {
                return false;
            }
            Step step = null;
            Step9 step9 = null;
            // 9S devices refresh the test ID and load a Step9; other devices load a Step using the
            // configured HideCtrlStepID. The other variable stays null, and WinJumpStep receives
            // both.
            if (DevType.Is9S(Chl.DevType))
            {
                MySqlHelper9.GetCurrTestID(Chl.SvrIP, Chl.Zwj.Nuid, Chl.RealChlID, Chl.TestID);//修正上一次测试号码
                step9 = StepHelper.GetStep9(Chl, Chl.SvrIP); //测试步次
            }
            else
                step = StepHelper.GetStep(Chl, client.SvrIP, sysConfig.sysSet.HideCtrlStepID); //测试步次


            // The dialog is built from the clicked channel Chl, but the chosen jump is sent to
            // every channel in listChl.
            WinJumpStep jumpWin = new WinJumpStep(Chl, step, step9);
            bool? ret = jumpWin.ShowDialog();
            if (ret == true)
            {
                // An empty listChl returns false even after the user confirms.
                if (listChl.Count == 0) return false;

                List<int> stepIDList = new List<int>();
                // JumpStep is a string parsed with int.Parse, so a non-integer value throws
                // FormatException; this method does not catch it. One step ID is sent for every
                // channel.
                stepIDList.Add(int.Parse(jumpWin.JumpStep));
                client.SendJump(listChl, stepIDList);

                LogAction.WriteLine(LogAction.LogType.MENU_JUMP,
                                   client.UserInfo.UserStr, " ", listChl, jumpWin.JumpStep.ToString());
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region 通道修改  chlInfo
        /// <summary>
        /// 通道修改
        /// </summary>
        public static bool OnMenuChlInfo(SysConfigParam sysConfig, IClient iclient, Channel Chl, List<Channel> listChl)
        {
            // Access is decided by OnMenuUnitSetOpening over the whole selection, before the null
            // and empty checks below.
            if (!OnMenuUnitSetOpening(sysConfig, iclient, listChl))
            {
                return false;
            }

            if (Chl == null || listChl.Count == 0)
                return false;

            WinChannelInfoViewModel winChannelInfoViewModel = new WinChannelInfoViewModel();
            winChannelInfoViewModel.Channel = Chl;
            // The version shown is the running assembly's version followed by
            // SystemDefine.BuildDate in parentheses.
            winChannelInfoViewModel.ClientVersion = string.Format("BTS Client {0}({1})", Application.ResourceAssembly.GetName().Version.ToString(), SystemDefine.BuildDate);
            winChannelInfoViewModel._sysConfig = sysConfig;
            uint uiTestID = 0;
            BackupParam param = null;
            // 9S channels need a Client9. The test ID, the barcode for that test ID, the Step9 and
            // the server version string are read through MySqlHelper9 and the client.
            if (DevType.Is9S(Chl.DevType))
            {
                Client9 client9 = iclient as Client9;
                if (null == client9) return false;
                uiTestID = MySqlHelper9.GetCurrTestID(Chl.SvrIP, Chl.Zwj.Nuid, Chl.RealChlID);
                winChannelInfoViewModel.TestID  = uiTestID;
                winChannelInfoViewModel.BarCode = MySqlHelper9.GetBarcode(Chl.SvrIP, (byte)Chl.DevType, Chl.Zwj.Nuid, Chl.RealChlID, winChannelInfoViewModel.TestID);

                winChannelInfoViewModel.CurrStepID = (int)Chl.StepID;
                Step9 step9 = StepHelper.GetStep9(Chl, Chl.SvrIP); //测试步次
                winChannelInfoViewModel.SvrVer = client9.SvrVerStr;
                winChannelInfoViewModel.step9 = step9;
            }
            else
            {
                // Other devices need a Client. Step data, formation name, start time, barcode and
                // parallel range come from MySql and StepHelper.
                Client client = iclient as Client;
                if (null == client) return false;
                TestNoteChlInfo testNoteChlInfo = MySql.GetTestNoteChlInfo(client.SvrIP, (byte)Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID);
                // For an offline channel, the range and the step range are read from MySql into
                // Chl before the step is loaded.
                if (!Chl.IsOnline)
                {
                    MySql.GetChlRange(client.SvrIP, Chl);
                    Chl.ListStepRange = MySql.GetCurStepRange(client.SvrIP, Chl);
                }
                Step step = StepHelper.GetStep(Chl, client.SvrIP, sysConfig.sysSet.HideCtrlStepID, winChannelInfoViewModel.winStepEditerViewModel);
                Step xmlStep = StepHelper.GetXmlStep(client.SvrIP, (byte)Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID, uiTestID);
                // When an XML step exists, only its WholePrt is copied onto the loaded step.
                if (xmlStep != null)
                { //老测试步骤文件
                    step.WholePrt = xmlStep.WholePrt;
                }

                WpfCommon.Models.Step.StepModel oTestStepNode = null;
                string defaultStepFilePath = System.IO.Path.Combine(BTS.ConfigDir(), SystemDefine.c_strDefaultStepFileName);
                // A StepModel is supplied only in Tree display mode and only when the default step
                // file exists in the config directory; otherwise stepNode stays null.
                if (sysConfig.sysSet.StepDisplayMode == SystemSet.StepDisplayType.Tree && File.Exists(defaultStepFilePath))
                {
                    oTestStepNode = new WpfCommon.Models.Step.StepModel();
                    oTestStepNode.FullPath = defaultStepFilePath;
                }
                uiTestID = MySql.GetCurrTestID(Chl);//修正上一次测试号码
                winChannelInfoViewModel.TestID = uiTestID;
                winChannelInfoViewModel.FormationName = testNoteChlInfo.FormationName;
                winChannelInfoViewModel.StepName = MySql.GetStepFileName(Chl, uiTestID);
                winChannelInfoViewModel.step = step;
                winChannelInfoViewModel.stepNode = oTestStepNode;
                // SubStepID values are copied as ints into ListCurrStepID, outermost level first.
                if (Chl.SubStepID != null)
                {
                    foreach (uint uiStepID in Chl.SubStepID)
                    {
                        winChannelInfoViewModel.ListCurrStepID.Add((int)uiStepID);
                    }
                }
                winChannelInfoViewModel.CurrStepID = (int)Chl.StepID;
                winChannelInfoViewModel.StartTime = MySql.GetStartTime(client.SvrIP, (byte)Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID);
                winChannelInfoViewModel.BarCode = MySql.GetBarcode(client.SvrIP, (byte)Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID, 0);
                winChannelInfoViewModel.CurrRange = Chl.ChgParalRange;
                winChannelInfoViewModel.CurrRangeList = Chl.ListParalRange;

                // These three requests are given the view model together with the channel address.
                // The version request also gets the refreshed test ID.
                client.SendGetZwjSnEx(Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID, 0, winChannelInfoViewModel, true);
                client.SendGetXwjSn(Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID, 0, winChannelInfoViewModel);
                client.SendGetVersionInfo(Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID, uiTestID, winChannelInfoViewModel);
            }
            // The backup directory comes from the live BackupManager setting first and otherwise
            // from BackupManagerHis keyed by test ID. If neither has a setting, BackUpDir is left
            // unset.
            param = BackupManager.GetParam(Chl.SvrIP, Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID);
            if (param == null)
            {
                param = BackupManagerHis.GetParam(Chl.SvrIP, Chl.DevType, Chl.DevID, Chl.UnitID, Chl.ChlID, uiTestID);
            }
            if (param != null)
            {
                winChannelInfoViewModel.BackUpDir = param.BackupDir;
            }
            winChannelInfoViewModel.StartType = WinStartType.StartTest;
            // Init runs only after every field above has been set.
            winChannelInfoViewModel.Init();

            WinChannelInfo winChannelInfo = new WinChannelInfo();
            winChannelInfo.DataContext = winChannelInfoViewModel;
            winChannelInfo.InitWinConfig();
            // The window is modal, so Dispose runs after it closes. The method returns false
            // whatever the dialog result.
            winChannelInfo.ShowDialog();
            winChannelInfoViewModel.Dispose();
            return false;
        }

        #endregion
        #endregion

        #region 数据查看和导出菜单项

        /// <summary>
        /// 数据查看和导出
        /// </summary>
        public static void OnMenuViewData(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl)
        {
            try
            {
                //Get 当前所选通道
                Client client = iclient as Client;
                // Non-9S devices need a Client here; 9S devices are checked for Client9 further
                // down.
                if ((!DevType.Is9S(chl.DevType)) && (client == null)) return;
                if (listChl.Count <= 0) return;
                if (!OnMenuViewDataOpening(sysConfig, iclient, listChl))
                {
                    return;
                }

                if (chl == null) return;
                // The clicked channel's TestID is reset to 0 before any download task is queued.
                // This changes the caller's Channel object.
                chl.TestID = 0;

                DownloadUtil downloadUtil = DownloadUtil.Instance;
                if (DevType.Is9S(chl.DevType))
                {
                    if (!(iclient is Client9))
                    {
                        return;
                    }
                    // For 9S devices, one save-as task is queued for the clicked channel only, and
                    // the download view is shown.
                    downloadUtil.AddSaveAsNdaxTask(chl, "", "", false, true);
                    downloadUtil.ShowDownloadView(true);
                }
                else
                {
                    bool isAllowDownload = false;
                    // A flush request is sent for the device before the download decision.
                    client.SendFlushDf(chl.DevType, chl.DevID);
                    if ((int)listChl[0].DevType >= 25)
                    {
                        isAllowDownload = true;
                        if (listChl[0].SvrIP != "127.0.0.1")
                        {
                            if (!client.AllowDownloadNdc)
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (listChl[0].SvrIP == "127.0.0.1" || client.AllowDownloadNdc)
                        {
                            isAllowDownload = true;
                        }
                    }

                    // Once allowed, the route is chosen as follows. A local client server opens
                    // BTSDA for the whole selection. AllowDownloadNdc queues one task for the
                    // clicked channel. Anything else queues a task per selected channel.
                    if (isAllowDownload)
                    {
                        if (client.SvrIP == "127.0.0.1")
                        {
                            ViewDataBTSDAEx(sysConfig, client, listChl);
                        }
                        else if (client.AllowDownloadNdc)
                        {
                            downloadUtil.AddSaveAsNdaxTask(chl, "", "", false, true);
                            downloadUtil.ShowDownloadView(true);
                        }
                        else
                        {
                            foreach (Channel c in listChl)
                            {
                                // Each task gets a fresh Channel carrying only address fields and
                                // TestID, not the live channel object.
                                Channel c1 = new Channel();
                                c1.SvrIP = c.SvrIP;
                                c1.DevType = c.DevType;
                                c1.DevID = c.DevID;
                                c1.UnitID = c.UnitID;
                                c1.ChlID = c.ChlID;
                                c1.TestID = c.TestID;
                                downloadUtil.AddSaveAsNdaxTask(c1, "", "", false, true);
                            }
                            downloadUtil.ShowDownloadView(true);
                        }
                    }
                    else
                    {
                        LogFile.LogErr("服务器不支持下载");
                        return;
                    }
                }
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }

        /// <summary>
        /// 用BTSDA.exe查看数据
        /// </summary>
        public static void ViewDataBTSDAEx(SysConfigParam sysConfig, Client client, List<Channel> listChl)
        {
            // The executable path is wrapped in quotes so that a base directory containing spaces
            // stays one argument.
            string btsDAPath = "\"" + AppDomain.CurrentDomain.BaseDirectory + "\\BTSDA.exe" + "\"";

            string agrs = string.Empty;
            foreach (Channel c in listChl)
            {
                string saveAsPath = SaveAsPath.GetSaveAsPath(c, "", sysConfig);
                uint currTestID = MySql.GetCurrTestID(c);
                // Each channel adds one OPENLOCALBYCHL record, with fields separated by "####" and
                // records ending in ">>>>". For two channels the result is
                // "OPENLOCALBYCHL####DEVTYPE=…####CUSTOMNAME=\"…\">>>>OPENLOCALBYCHL####…>>>>".
                // HANDLE is the ToString of the main window.
                agrs += string.Format("OPENLOCALBYCHL####DEVTYPE={0}####DEVID={1}####UNITID={2}####CHLID={3}####TESTID={4}####HANDLE={5}####SVRIP={6}####LANGUAGE={7}####CUSTOMNAME=\"{8}\">>>>", (byte)c.DevType, c.DevID, c.UnitID, c.ChlID, currTestID, App.Current.MainWindow, c.SvrIP, (int)sysConfig.Language,   saveAsPath);
            }
            // This removes only the trailing ">>>>". The last record ends with a quote, so no
            // other '>' is trimmed.
            agrs = agrs.TrimEnd('>');
            LogFile.LogHit(agrs);
            // The viewer is started without waiting for it, and then backup copies are queued for
            // each channel.
            System.Diagnostics.Process.Start(btsDAPath, agrs);

            foreach (Channel c in listChl)
            {
                DownLoadBackupNdax(client, c);
            }
        }

        /// <summary>
        /// Builds a channel using the client's SvrIP and the current test ID. It queues a save-as
        /// task only when an automatic backup setting exists for that test. This caller does not
        /// show the download view.
        /// </summary>
        private static void DownLoadBackupNdax(Client client, Channel chl)
        {
            Channel c = new Channel();
            c.SvrIP = client.SvrIP;
            c.DevType = chl.DevType;
            c.DevID = chl.DevID;
            c.UnitID = chl.UnitID;
            c.ChlID = chl.ChlID;
            c.TestID = MySql.GetCurrTestID(c);

            BackupParam param = BackupManager.GetParam(client.SvrIP, chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, c.TestID);
            if (param != null)
            {
                LogFile.LogHit(String.Format("{0}-{1}-{2}有自动备份任务，自动拷贝到备份目录", c.SvrIP, c.ToString(), c.TestID));
                DownloadUtil.Instance.AddSaveAsNdaxTask(c, "", "", false, false);
            }
        }
        #endregion

        #region 手动备份   自动备份
        /// <summary>
        /// 自动备份
        /// </summary>
        public static void OnMenuAutoBackup(SysConfigParam sysConfig, IClient iclient, List<Channel> listChl, Channel currChl)
        {
            // Either client type is accepted, and the test ID is refreshed through MySql for
            // Client or MySqlHelper9 for Client9.
            Client client = iclient as Client;
            Client9 client9 = iclient as Client9;
            if (null == client && null == client9)
                return;
            if (!OnMenuAutoBackupOpening(sysConfig, iclient, listChl))
            {
                return;
            }

            uint testid = 0;
            if (client != null)
            {
                testid = MySql.GetCurrTestID(currChl);//修正上一次测试号码
            }
            else if (client9 != null)
            {
                testid = MySqlHelper9.GetCurrTestID(currChl);
            }
            else
            {
                return;
            }
            
            // Whether a setting already exists for this channel and test decides between editing
            // it and adding a new task.
            BackupParam param = BackupManager.GetParam(iclient.SvrIP, currChl.DevType, currChl.DevID, currChl.UnitID, currChl.ChlID, testid);
            AutoBackUpViewModel viewModel = new AutoBackUpViewModel(param);
            WinAutoBackup winAutoBackup = new WinAutoBackup();
            winAutoBackup.DataContext = viewModel;
            bool? ret = winAutoBackup.ShowDialog();
            if (ret == true)
            {
                // For an existing setting, the settings are saved through
                // BackupManager.SaveBackupSet and no task is added. Otherwise a new task is added
                // for currChl with the refreshed test ID. Cancelling the dialog changes nothing.
                if (param != null)
                {
                    param = viewModel.BackupParam;
                    BackupManager.SaveBackupSet();
                    return;
                }
                BackupManager.AddTask(viewModel.BackupParam, currChl, testid);
            }
        }
        #endregion

        #region ClearFlag 清除标记
        /// <summary>
        /// 清除标记
        /// </summary>
        public static void OnMenuCLearFlag(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl)
        {
            IClient client = (IClient)iclient;
            if (client == null) return;
            // An empty selection returns before the Opening check, and that check looks only at
            // the clicked channel.
            if (listChl.Count == 0) return;

            if (!OnMenuClearFlagOpening(sysConfig, client, chl))
            {
                return;
            }

            // MailRemind is cleared on every selected channel before the confirmation. It stays
            // cleared even if the user answers No.
            foreach (Channel oChannel in listChl)
            {
                oChannel.MailRemind = false;
            }
            if (MessageBoxEx.ShowQuestion(Resource.clearFlagTip, Resource.ask) != MessageBoxResult.Yes)
            {
                return;
            }

            // Only channels whose WorkTypee allows clearing and that are not Locked are reset. The
            // log entry lists this filtered set.
            listChl = listChl.Where(item =>
            {
                return WorkType.AllowClearFlag(item.WorkTypee, true) && !item.Locked;
            }).ToList();

            // The branch follows the clicked channel's DevType. For 9S devices the order is:
            // disable the channels, reset their status, then send SendSelectDev(false) for the
            // clicked channel's DevID.
            if (DevType.Is9S(chl.DevType))
            {
                (client as Client9).SendSetChlDisable(listChl);
                Client9 client9 = client as Client9;
                client.SendResetChlStatus(listChl, true);
                client9.SendSelectDev(false, chl.DevID);
            }
            else
            {
                client.SendResetChlStatus(listChl, true);
            }

            LogAction.WriteLine(LogAction.LogType.MENU_CLEAR_FLAG,
                               client.UserInfo.UserStr, " ", listChl);
        }
        #endregion

        #region	保存为NDA Ctrl+D	MenuItemSaveAsNda
        /// <summary>
        /// 保存为NDA Ctrl+D
        /// </summary>
        public static void OnMenuSaveAsNda(SysConfigParam sysConfig, IClient client, List<Channel> listChl)
        {
            // Shares OnMenuSaveAs with the Excel handler; false selects NDA output.
            OnMenuSaveAs(sysConfig, client, listChl, false);
        }
        #endregion

        #region 保存为EXCEL Ctrl+I
        /// <summary>
        ///  保存为EXCEL Ctrl+I
        /// </summary>
        public static void OnMenuSaveAsExcel(SysConfigParam sysConfig, IClient client, List<Channel> listChl)
        {
            // true selects Excel output in the shared OnMenuSaveAs.
            OnMenuSaveAs(sysConfig, client, listChl, true);
        }
        #endregion
        #endregion
        #region Jump Special(Special Cell)

        /// <summary>
        /// 跳过下一步 
        /// 双击或 MenuItemSpecialJump 或 Ctrl + N
        /// </summary>
        public static void OnMenuJumpNext(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl)
        {
            // Requires a Client and a clicked channel; the Opening check then sees the whole
            // selection.
            Client client = iclient as Client;
            if (client == null) return;
            if (chl == null) return;//没选择通道退出
            if (!OnMenuJumpNextOpening(sysConfig, client, chl, listChl))
            {
                return;
            }
            // Each channel is jumped separately with its own one-item list. Channels whose
            // WorkTypee does not allow a jump are skipped.
            for (int i = 0; i < listChl.Count; i++)
            {
                if (!WorkType.AllowJump(listChl[i].WorkTypee))
                {
                    continue;
                }

                List<int> listStepID = new List<int>();
                List<Channel> listChl1 = new List<Channel>();
                listChl1.Add(listChl[i]);

                if (DevType.IsPlus(listChl[i].DevType))
                {
                    // On Plus devices the sub-step path comes from each listChl[i]. Its last
                    // level is incremented. Example: sub steps {2,5} jump to {2,6}.
                    if (listChl[i].SubStepID == null || listChl[i].SubStepID.Count() <= 0)
                    {
                        continue;
                    }

                    for (int j = 0; j < listChl[i].SubStepID.Count(); j++)
                    {
                        listStepID.Add((int)listChl[i].SubStepID[j]);
                    }
                    listStepID[listStepID.Count - 1] += 1;
                }
                else
                {
                    // Other devices jump to StepID + 1, for example step 4 to step 5. Each such
                    // jump is logged per channel.
                    listStepID.Add((int)listChl[i].StepID + 1);
                    LogAction.WriteLine(LogAction.LogType.MENU_JUMP_NEXT,
                                   client.UserInfo.UserStr, " ", listChl1, (listChl[i].StepID + 1).ToString());
                }
                client.SendJump(listChl1, listStepID);
            }
        }

        #endregion

        #region 菜单并联处理函数

        /// <summary>
        /// 并联
        /// </summary>
        public static void OnMenuParall(SysConfigParam sysConfig, IClient iclient, ChlRightMenuItem MenuItemParall, DeviceTreeNode currNode, List<Channel> listChl)
        {
            Client client = iclient as Client;
            if (client == null) return;
            if (!OnMenuParalOpening(sysConfig, client, listChl, MenuItemParall))
            {
                return;
            }

            // Selection and hover are cleared from the second channel onward, so only the first
            // stays selected. The whole list is still sent as one parallel group.
            for (int i = 1; i < listChl.Count; i++)
            {
                listChl[i].IsSelect = false;
                listChl[i].IsMouseIn = false;
            }
            client.SendSetParalDB(listChl);
            LogAction.WriteLine(LogAction.LogType.PARALL_GROUP_CHANNEL,
                               client.UserInfo.UserStr, " ", listChl);
        }


        /// <summary>
        /// 取消并联
        /// </summary>
        public static void OnMenuFreeParall(SysConfigParam sysConfig, IClient iclient, ChlRightMenuItem MenuItemFreeParall, List<Channel> listChl)
        {
            Client client = iclient as Client;
            if (client == null) return;
            if (!OnMenuFreeParalOpening(sysConfig, client, listChl, MenuItemFreeParall))
            {
                return;
            }
            // Only the first selected channel is passed to SendDelParalDB.
            client.SendDelParalDB(listChl[0]);
            LogAction.WriteLine(LogAction.LogType.PARALL_FREE_CHANNEL,
                               client.UserInfo.UserStr, " ", listChl);
        }


        /// <summary>
        /// 一键并联
        /// </summary>
        public static void OnMenuOneKeyParall(SysConfigParam sysConfig, IClient iclient, ChlRightMenuItem MenuItemParall, DeviceTreeNode currNode, List<Channel> listChl)
        {
            Client client = iclient as Client;
            if (client == null) return;
            OnMenuOneKeyParalOpening(sysConfig, client, MenuItemParall, currNode);

            // Consecutive channels are grouped in pairs and sent as they fill. For example, with 5
            // channels, (0,1) and (2,3) are sent and the fifth stays unsent in listPairChl.
            int n = 0;
            List<Channel> listPairChl = new List<Channel>();
            for (int i = 0; i < listChl.Count; i++)
            {
                listChl[i].IsSelect = false;
                listPairChl.Add(listChl[i]);
                n++;
                if (n == 2)
                {
                    n = 0;
                    client.SendSetParalDB(listPairChl);
                    LogAction.WriteLine(LogAction.LogType.PARALL_GROUP_CHANNEL,
                               client.CurrUserName, " ", listPairChl);
                    listPairChl.Clear();
                }
            }
        }


        /// <summary>
        /// 一键取消并联
        /// </summary>
        public static void OnMenuOneKeyFreeParall(SysConfigParam sysConfig, IClient iclient, ChlRightMenuItem MenuItemFreeParall, DeviceTreeNode currNode, List<Channel> listChl)
        {
            Client client = iclient as Client;
            if (client == null) return;
            OnMenuOneKeyFreeParalOpening(sysConfig, client, MenuItemFreeParall, currNode);

            // A delete request is sent for every channel, followed by a single log entry for the
            // whole list.
            for (int i = 0; i < listChl.Count; i++)
            {
                client.SendDelParalDB(listChl[i]);
            }
            LogAction.WriteLine(LogAction.LogType.PARALL_FREE_CHANNEL,
                               client.CurrUserName, " ", listChl);
        }


        #endregion
    }
}
