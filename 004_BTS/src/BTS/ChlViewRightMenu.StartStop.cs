/*
 * Handles the channel tree's right-click commands for starting, cycle-restarting, stopping and
 * paralleling test channels, as static methods of the partial ChlViewRightMenu class. Each command
 * first returns when the Client is null, then calls its matching ...Opening hook and returns when
 * that hook reports false. It then validates the channels and prompts the user, and finally sends
 * the command through Client and writes an action log entry. Single and cycle starts rebuild the
 * channel's last step plan from the MySql store. Cycle start completes asynchronously when a
 * DownloadStepGuidFileManager raises DownloadFinish, and floor start completes when the StartFloor
 * window raises StartByFloor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AutoLine;
using DBC.Net;
using Keyence.AutoID.SDK;
using MySql.Data.MySqlClient;
using Network;
using Proto;
using BTS.RigthMenuView;
using BTS.MiniCell352;
using BTS.RigthMenuView.StepEditAndView;
using BTS.Download;
using Common;
using Common.Resource;
using Steps;
using Regedit;

namespace BTS
{
    using Dev = Common.Device;
    partial class ChlViewRightMenu
    {
        #region 开工
        /// <summary>
        /// Opens the step editor for the clicked channel and lets the user pick the plan and the
        /// target channels, then filters those channels. It confirms by password or by message, as
        /// configured, and in the Quavilor start mode writes the per-channel INI files before
        /// sending the start. bProduction is passed only to the opening hook.
        /// </summary>
        public static void OnMenuStartSingle(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl, List<Channel> listAllChl, NodeEx currNode, bool bProduction = false)
        {
            if (client == null) { return; }

            // 调用开始前函数
            if (!OnMenuStartSingleOpening(sysConfig, client, chl, listChl, bProduction))
                return;

            #region 判断是否绑定工单（用户解锁工单）
            // A true result here means the work-order binding check blocks the start, so the
            // method stops; the sense is the opposite of the opening hook above.
            if (OnMenuStartCheckIsUerMesBind(sysConfig, client, chl, listChl))
                return;
            #endregion 判断是否绑定工单（用户解锁工单）


            #region 检查并联设置正确性
            // Every channel paralleled with chl must share its charge current range and have an
            // identical step range list, entry by entry; the first mismatch shows an error and
            // aborts. For example, ranges [5,1] against [5,0.5] pass the count check and fail at
            // index 1.
            if (chl.ParallChls.Count > 0)
            {
                foreach (Channel item in chl.ParallChls)
                {
                    if (chl.ChgCurrRange != item.ChgCurrRange)
                    {
                        MessageBox.Show(Common.Resource.Resource.paralErr1);
                        return;
                    }
                    if (chl.ListStepRange.Count != item.ListStepRange.Count)
                    {
                        MessageBox.Show(Common.Resource.Resource.paralErr2);
                        return;
                    }
                    for (int i = 0; i < chl.ListStepRange.Count; i++)
                    {
                        if (chl.ListStepRange[i] != item.ListStepRange[i])
                        {
                            MessageBox.Show(Common.Resource.Resource.paralErr2);
                            return;
                        }
                    }
                }
            }
            #endregion
            // The editor is built for the channel's device in single mode. Each permission flag
            // below comes from Allow for this client and channel, so a user lacking a right sees
            // the matching editor action disabled.
            StepEdit wnd = new StepEdit(sysConfig, chl.DevID, StepEdit.type.single);
            wnd.Client = client;
            wnd.CurrChl = chl;
            wnd.StartDev = (Dev)(client.LookForDev(chl.DevType, chl.DevID));
            wnd.EnableZwjVer = client.AllowZwjFunc;
            wnd.ClientVersion = MainFrame.Title;

            wnd.EnableEdit = Allow(client, UserManager.type.StepEdit, chl);
            wnd.EnableEditSingle = Allow(client, UserManager.type.StepEditSingle, chl);
            wnd.EnableLoad = Allow(client, UserManager.type.StepLoad, chl);
            wnd.EnableSave = Allow(client, UserManager.type.StepSave, chl);
            wnd.EnableBackup = Allow(client, UserManager.type.Backup, chl);
            wnd.EnableNdc = client.AllowDownloadNdc;

            wnd.ListChl = listAllChl;
            wnd.ListSelChl = listChl;

            wnd.DeviceType = currNode.DeviceType;

            wnd.UserName = client.UserInfo.UserStr;

            // The value from Unit.GetCurrRange is round-tripped through its string form to a float
            // for the editor's current range; each step range below is converted the same way.
            wnd.CurrRange = float.Parse(Unit.GetCurrRange(chl.ChgCurrRange).ToString());
            wnd.VoltRange = (int)chl.VoltRange;
            foreach (float f in chl.ListStepRange)
            {
                wnd.ListStepRange.Add(float.Parse(Unit.GetCurrRange(f).ToString()));
            }
            wnd.SvrIP = client.SvrIP;
            wnd.StepEditstartMergeCtrlStep = new Steps.StepEdit.StepEditstartMergeCtrlStepDelegate(MiddleMergeCtrlStep);
            wnd.CheckPwd = new StepEdit.DelegateCheckPwd(CheckPwd);
            // For paralleled channels the editor's current range becomes the sum of all members'
            // charge ranges, so a head of 5 with one partner of 5 gives 10; the step range list is
            // adjusted in the inner loop.
            if (chl.ParallChls.Count > 0)
            {
                foreach (Channel item in chl.ParallChls)
                {
                    wnd.CurrRange += float.Parse(Unit.GetCurrRange(item.ChgCurrRange).ToString());
                    for (int i = 0; i < item.ListStepRange.Count; i++)
                    {
                        if (i == item.ListStepRange.Count - 1)
                        {
                            wnd.ListStepRange[i] = wnd.ListStepRange[i] + float.Parse(Unit.GetCurrRange(item.ListStepRange[i]).ToString());
                        }
                    }
                }
            }

            // Aux voltage and temperature ranges are taken from the first aux channel only.
            if (chl.ListAuxChl.Count > 0)
            {
                wnd.HaveAux = true;
                wnd.AuxVoltRange = (int)chl.ListAuxChl[0].VoltRange;
                wnd.AuxTempRange = (int)chl.ListAuxChl[0].TempRange;
            }
            else
            {
                wnd.HaveAux = false;
            }

            // Unless disabled in settings, the editor is preloaded with the channel's last plan.
            // Step rows and the channel step are read from MySql, and DBC, Smbus and
            // custom-variable data are filled in. The steps are then decoded using the charge
            // range re-read into a copy of the channel, so chl itself is not overwritten.
            if (!sysConfig.sysSet.NotShowLastStepInSingleStart)
            {
                List<SqlStep> listSqlStep = Common.MySql.GetStepInfo(client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                Step lastStep = Common.MySql.GetStepChlInfo(client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
                DBCDecode.GetChlDBCdata(client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, lastStep.ListDbc, lastStep.Smbus, lastStep.CusVarGroup);
                Channel tempChl = new Channel(chl);
                Common.MySql.GetChlRange(tempChl.SvrIP, tempChl);
                ProtoStep.StepFromProto(listSqlStep, tempChl.ChgCurrRange, chl.DevType, lastStep, sysConfig.sysSet.HideCtrlStepID);
                // SN is cleared so the preloaded plan does not carry over its previous value.
                lastStep.SN = "";

                wnd.SetStep(lastStep, false);

                wnd.StepFileName = lastStep.StepFileName;
                DownloadStepGuidFileManager manager = new DownloadStepGuidFileManager(lastStep, chl, wnd, 0);
            }


            wnd.IsSetBackup = BackupManager.GetIsSetBackup();
            wnd.BackupParam = BackupManager.GetDefault();

            // Anything but OK from the editor cancels the start. From here the edited StartStep is
            // the plan to send, and the editor's DBC list replaces the step's list when one was
            // set.
            if (wnd.ShowDialog() != DialogResult.OK) return;
            if (wnd.ListDbc != null)
                wnd.StartStep.ListDbc = wnd.ListDbc;
            Step step = wnd.StartStep;


            // The backup choice made in the editor is stored as the default for the next start.
            if (wnd.IsSetBackup)
            {
                BackupManager.SetIsSetBackup(true);
                BackupManager.SetDefault(wnd.BackupParam);
            }
            else
            {
                BackupManager.SetIsSetBackup(false);
            }


            listChl = wnd.GetSelChl();
            // Only channels the user selected in the editor survive, and of those only ones whose
            // work state allows start, that are online with aux online, and that are not locked.
            // With AllowStartWhenFree off, free, free-alarm, data-error and critical-error
            // channels are dropped as well. The list can end up empty.
            listChl = listChl.Where(table => table.WorkTypee.AllowStart() && table.IsOnline && table.IsAuxOnline && !table.Locked).ToList();
            if (!sysConfig.sysSet.AllowStartWhenFree)
            {
                listChl = listChl.Where(table => table.WorkTypee != WorkType.type.Free && table.WorkTypee != WorkType.type.FreeAlarm
                                && table.WorkTypee != WorkType.type.DataErr && table.WorkTypee != WorkType.type.CriticalErr).ToList();
            }
            // Password mode requires a re-login holding the StartSingle right. Message mode asks
            // Yes/No with No as the default button, using the configured text or the built-in
            // prompt when that text is blank.
            if (sysConfig.sysSet.StartTip == SystemSet.TipType.Pwd)//需要输入密码
            {
                UserLogin loginWnd = new UserLogin(client, StrChg.ByteToStr(client.UserInfo.User), UserLogin.type.CheckPwd, sysConfig);
                loginWnd.PopedomTypeList.Add(UserManager.type.StartSingle);
                if (loginWnd.ShowDialog() != DialogResult.OK) return;
            }
            else if (sysConfig.sysSet.StartTip == SystemSet.TipType.Msg)//显示提示
            {
                string strTip = sysConfig.sysSet.StartTipMsg;
                if (string.IsNullOrWhiteSpace(strTip))
                {
                    strTip = Common.Resource.Resource.makeSureToStart;
                }
                if (MessageBox.Show(strTip, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return;
                }
            }

            // In the Quavilor start modes a test folder ExistLgTestNameRoot\TestNameDir\TestName
            // is created and the plan is saved there as XML; the start aborts if the file does not
            // exist afterwards.
            if (SystemSet.IsQuavilor(sysConfig.sysSet.StartModee))
            {
                string path = sysConfig.sysSet.ExistLgTestNameRoot + "\\" + wnd.TestNameDir;
                string pathchl = path + "\\" + wnd.TestName;

                DirectoryInfo directoryInfo = new DirectoryInfo(pathchl);
                directoryInfo.Create();


                //创建csv工步测试文件，这个必须要有
                string xmlfile = pathchl;
                // With no step file name the plan is saved as test.xml.
                if (string.IsNullOrWhiteSpace(step.StepFileName))
                {
                    xmlfile += "\\test.xml";
                }
                else
                {
                    xmlfile += "\\" + step.StepFileName;
                }

                XmlStep.SaveStepFile(xmlfile, step, MainFrame.Title, wnd.CurrRange);
                if (!File.Exists(xmlfile))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.saveFileFailed, xmlfile));
                    return;
                }

                // Each target channel gets an INI at the test folder plus DevID_UnitID_ChlID, for
                // example 1_2_3. It holds the test name, root path, XML name, first-cycle counts,
                // server IP, device type, device ID and a channel index. Any failed write or
                // missing file aborts the whole start before anything is sent.
                foreach (Channel selChannel in listChl)
                {
                    //更改为单个通道创建自己testname的文件夹，里面包含各自的设置,然后生成csv工步测试文件
                    string channelpath = $"{pathchl}\\{$"{selChannel.DevID}_{selChannel.UnitID}_{selChannel.ChlID}"}";
                    bool bRt = true;
                    //当前测试名，在配置LG的接口路径文件夹的名称
                    if (!IniFile.Write(channelpath, "CHLINFO", "testName", wnd.TestName)) { bRt = false; }
                    //配置上路径：LgTestNameRoot=>ICT测试数据
                    if (!IniFile.Write(channelpath, "CHLINFO", "testNamePath", path)) { bRt = false; }
                    //过站测试xml工步文件名称
                    if (!IniFile.Write(channelpath, "CHLINFO", "xmlName", wnd.StepFilePath)) { bRt = false; }
                    //第一个循环中的循环数量
                    int lastStepCount = step.GetLgCCDCCycleCount();
                    // The charge and discharge first-cycle counts come from the plan's LG cycle
                    // helpers and are written as text.
                    if (!IniFile.Write(channelpath, "CHLINFO", "chgFirstCycleNum", lastStepCount.ToString())) { bRt = false; }
                    //第一个循环中的循环数量
                    lastStepCount = step.GetLgDCCCCycleCount();
                    if (!IniFile.Write(channelpath, "CHLINFO", "dischgFirstCycleNum", lastStepCount.ToString())) { bRt = false; }

                    if (!IniFile.Write(channelpath, "CHLINFO", "channelIp", selChannel.SvrIP)) { bRt = false; }
                    if (!IniFile.Write(channelpath, "CHLINFO", "devType", ((byte)selChannel.DevType).ToString())) { bRt = false; }
                    if (!IniFile.Write(channelpath, "CHLINFO", "devId", selChannel.DevID.ToString())) { bRt = false; }
                    // chlparam is Index plus one, so a channel at Index 0 is written as 1.
                    if (!IniFile.Write(channelpath, "CHLINFO", "chlparam", (selChannel.Index + 1).ToString())) { bRt = false; }
                    //这里对各自创建主测试目录的时候，同时写入的INI配置不成功，同时下一步不再继续
                    if (!bRt || !File.Exists(channelpath))
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource1.saveFileFailed, channelpath));
                        return;
                    }
                }
                //更改为单个通道创建自己testname的文件夹，里面包含各自的设置,然后生成csv工步测试文件
                step.LgTestName = wnd.TestName;
                // The plan carries the test name and folder. Its remark is the test name, with "
                // #up#" appended when upload was chosen, and TestName is overwritten with the user
                // name.
                step.LgTestNameDir = wnd.TestNameDir;
                step.Remark = wnd.TestName;
                if (wnd.IsUpload)
                {
                    step.Remark += " #up#";
                }
                step.TestName = client.UserInfo.UserStr;//测试人，兼容过站测试
            }
            //扫码枪设置
            wnd.GetScanBarcode();
            // Global protection settings are loaded and attached just before the plan is sent to
            // all filtered channels; the log records the plan's start step ID.
            step.GlobalPrt = SysGlobalPrt.Load();
            client.SendStartStep(listChl, step);
            LogAction.WriteLine(LogAction.LogType.startWorkSingle, client.UserInfo.UserStr, " ", listChl, step.StartStepID.ToString());

            // After sending, settings may clear each channel's barcode, and separately its start
            // remark and BDMS barcode, so the next start does not reuse them.
            foreach (Channel item in listChl)
            {
                if (sysConfig.sysSet.SaveBarcodeUnAuto)
                {
                    item.Barcode = string.Empty;
                }
                if (sysConfig.sysSet.SaveSingleRemarkUnAuto)
                {
                    item.StartRemark = string.Empty;
                    item.BdmsBarcode = string.Empty;
                }
            }
        }
        /// <summary>
        /// Restarts the channel from its last history, using the plan stored in MySql instead of an
        /// editor. The actual start is sent later by GuidManager_DownloadFinish once the download
        /// completes.
        /// </summary>
        public static void OnMenuCycleStart(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl, bool bProduction = false)
        {
            if (client == null) { return; }
            if (!OnMenuCycleStartOpening(sysConfig, client, chl, listChl, bProduction))
                return;

            #region 判断是否绑定工单（用户解锁工单）
            if (OnMenuStartCheckIsUerMesBind(sysConfig, client, chl, listChl))
                return;
            #endregion 判断是否绑定工单（用户解锁工单）

            #region 检查并联设置正确性
            if (chl.ParallChls.Count > 0)
            {
                foreach (Channel item in chl.ParallChls)
                {
                    if (chl.ChgCurrRange != item.ChgCurrRange)
                    {
                        MessageBox.Show(Common.Resource.Resource.paralErr1);
                        return;
                    }
                    if (chl.ListStepRange.Count != item.ListStepRange.Count)
                    {
                        MessageBox.Show(Common.Resource.Resource.paralErr2);
                        return;
                    }
                    for (int i = 0; i < chl.ListStepRange.Count; i++)
                    {
                        if (chl.ListStepRange[i] != item.ListStepRange[i])
                        {
                            MessageBox.Show(Common.Resource.Resource.paralErr2);
                            return;
                        }
                    }
                }
            }
            #endregion

            List<SqlStep> listSqlStep = Common.MySql.GetStepInfo(client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);

            Step lastStep = Common.MySql.GetStepChlInfo(client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
            // Plans over 255 steps are refused only when the device type compares below WBT in the
            // enum order.
            if (lastStep.ListStep.Count > 255 && chl.DevType < DevType.type.WBT)
            {
                MessageBox.Show(Common.Resource.Resource.stepCount255);
                return;
            }
            DBCDecode.GetChlDBCdata(client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, lastStep.ListDbc, lastStep.Smbus, lastStep.CusVarGroup);
            Channel tempChl = new Channel(chl);
            Common.MySql.GetChlRange(tempChl.SvrIP, tempChl);
            ProtoStep.StepFromProto(listSqlStep, tempChl.ChgCurrRange, chl.DevType, lastStep, sysConfig.sysSet.HideCtrlStepID);

            // The manager built from the decoded plan is run only after the checks and prompts
            // below pass.
            DownloadStepGuidFileManager manager = new DownloadStepGuidFileManager(lastStep, chl);
            // A current test ID of 0 means there is no history test to continue, so the cycle
            // start is refused.
            if (Common.MySql.GetCurrTestID(chl) == 0)
            {
                MessageBox.Show(Common.Resource.Resource.noHisTestCycleStart);
                return;
            }
            // This confirmation defaults to Yes, unlike the start prompt below, which defaults to
            // No.
            if (MessageBox.Show(Common.Resource.Resource.makesureCycleStart, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes)
            {
                return;
            }
            if (sysConfig.sysSet.StartTip == SystemSet.TipType.Pwd)//需要输入密码
            {
                UserLogin loginWnd = new UserLogin(client, StrChg.ByteToStr(client.UserInfo.User), UserLogin.type.CheckPwd, sysConfig);
                loginWnd.PopedomTypeList.Add(UserManager.type.CycleStart);
                if (loginWnd.ShowDialog() != DialogResult.OK) return;
            }
            else if (sysConfig.sysSet.StartTip == SystemSet.TipType.Msg)//显示提示
            {
                string strTip = sysConfig.sysSet.StartTipMsg;
                if (string.IsNullOrWhiteSpace(strTip))
                {
                    strTip = Common.Resource.Resource.makeSureToStart;
                }
                if (MessageBox.Show(strTip, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                {
                    return;
                }
            }
            // A flush is sent to the device before the plan download begins; the log entry uses
            // the last plan's start step ID.
            client.SendFlushDf(chl.DevType, chl.DevID);
            LogAction.WriteLine(LogAction.LogType.beginHistoryLastTestStart, client.UserInfo.UserStr, " ", listChl, lastStep.StartStepID.ToString());

            // ParentClient must be set before the download runs, because the finish handler
            // ignores a manager without one.
            manager.ParentClient = client;
            manager.DownloadFinish += new EventHandler(GuidManager_DownloadFinish);
            manager.RunDownLoadStepCnd();
        }

        /// <summary>
        /// Runs when a cycle-start download finishes. It waits 500 ms on the calling thread, builds
        /// a single barcode entry from the barcode stored in MySql for the manager's channel, marks
        /// the plan as a cycle start and sends it to that channel's device.
        /// </summary>
        private static void GuidManager_DownloadFinish(object sender, EventArgs e)
        {
            DownloadStepGuidFileManager manager = sender as DownloadStepGuidFileManager;
            if (manager == null) return;
            if (manager.ParentClient == null) return;
            Thread.Sleep(500);
            Channel chl = manager.Chl;
            BarcodeDefine barcodeDefine = new BarcodeDefine();
            barcodeDefine.DevType = (byte)chl.DevType;
            barcodeDefine.DevID = chl.DevID;
            barcodeDefine.UnitID = chl.UnitID;
            barcodeDefine.ChlID = chl.ChlID;
            barcodeDefine.Barcode = Common.MySql.GetBarcode(chl.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID);
            List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
            listBarcode.Add(barcodeDefine);
            manager.Step.IsCycleStart = true;

            manager.ParentClient.SendStartStep(chl.DevType, chl.DevID, manager.Step, listBarcode);
        }
        #endregion 开工

        #region 批次设备相关
        /// <summary>
        /// Runs the MES opening hook and the same parallel-range checks as the other starts; when
        /// they pass it returns without sending anything.
        /// </summary>
        public static void OnMenuStartMES(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl, List<Channel> listAllChl, NodeEx currNode)
        {
            if (client == null) { return; }

            // 调用开始前函数
            if (!OnMenuStartMESOpening(sysConfig, client, chl, listChl))
                return;
            if (chl.ParallChls.Count > 0)
            {
                foreach (Channel item in chl.ParallChls)
                {
                    if (chl.ChgCurrRange != item.ChgCurrRange)
                    {
                        MessageBox.Show(Common.Resource.Resource.paralErr1);
                        return;
                    }
                    if (chl.ListStepRange.Count != item.ListStepRange.Count)
                    {
                        MessageBox.Show(Common.Resource.Resource.paralErr2);
                        return;
                    }
                    for (int i = 0; i < chl.ListStepRange.Count; i++)
                    {
                        if (chl.ListStepRange[i] != item.ListStepRange[i])
                        {
                            MessageBox.Show(Common.Resource.Resource.paralErr2);
                            return;
                        }
                    }
                }
            }
        }
        #endregion 批次设备相关


        #region 停止
        /// <summary>
        /// Stops every channel in listChl once the opening hook allows it; AllowStopWhenPause from
        /// settings is passed with the stop request.
        /// </summary>
        public static void OnMenuStopSingle(SysConfigParam sysConfig, Client client, Channel chl, List<Channel> listChl, bool bProduction = false)
        {
            if (client == null) { return; }

            // 调用开始前函数
            if (!OnMenuStopSingleOpening(sysConfig, client, chl, bProduction))
                return;

            client.SendStop(listChl, sysConfig.sysSet.AllowStopWhenPause);

            LogAction.WriteLine(LogAction.LogType.stopChannelWork, client.UserInfo.UserStr, " ", listChl);
        }
        #endregion 停止

        #region 整柜启动,柜MB启动,单层启动
        /// <summary>
        /// Whole-cabinet start works only on an online device node. If any channel of the cabinet
        /// is in a state that does not allow start, the user may cancel, and answering Yes
        /// continues. The AllStart dialog then does the work, wired to the merge-step and
        /// barcode-matching delegates. Any exception is logged, not rethrown.
        /// </summary>
        public static void OnMenuStartAll(SysConfigParam sysConfig, NodeEx currNode, Client client, Channel chl, List<Channel> listAllChl, bool bProduction = false)
        {
            try
            {
                if (client == null || currNode == null || currNode.NodeType != NodeEx.type.device || !currNode.IsOnline) { return; }

                // 调用开始前函数
                if (!OnMenuStartAllOpening(sysConfig, client, chl, currNode, bProduction))
                    return;

                bool chlRun = false;
                foreach (Channel item in listAllChl)
                {
                    if (!item.WorkTypee.AllowStart())
                    {
                        chlRun = true;
                        break;
                    }
                }
                if (chlRun && MessageBox.Show(Resource.chlRunIsStart, Resource.tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                // The fixture count per device comes from the static config when it is set, and is
                // otherwise 0.
                int fixCountEachDev = 0;
                if (config != null)
                {
                    fixCountEachDev = config.FixCountEachDev;
                }
                AllStart allStart = new AllStart() { chl = chl, FixCountEachDev = fixCountEachDev, Node = currNode, SysConfig = sysConfig, Client = client, listAllChl = listAllChl };
                allStart.StepEditstartMergeCtrlStep = new AllStart.StepEditstartMergeCtrlStepDelegate(MiddleMergeCtrlStep);
                allStart.fucBarcodeMatchsProcessNamePlus += MiddleBarcodeMatchsProcessNamePlus;
                allStart.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("右键菜单--整柜启动时错误：{0}", ex.Message));
            }
        }
        /// <summary>
        /// Uses the same guards and running-channel prompt as whole-cabinet start, then picks the
        /// dialog by start mode. Any exception is logged.
        /// </summary>
        public static void OnMenuMBStart(SysConfigParam sysConfig, NodeEx currNode, Client client, Channel chl, List<Channel> listAllChl, bool bProduction = false)
        {
            try
            {
                if (client == null || currNode == null || !currNode.IsOnline || currNode.NodeType != NodeEx.type.device) { return; }

                // 调用开始前函数
                if (!OnMenuMBStartOpening(sysConfig, client, chl, listAllChl, currNode))
                    return;

                bool chlRun = false;
                foreach (Channel item in listAllChl)
                {
                    if (!item.WorkTypee.AllowStart())
                    {
                        chlRun = true;
                        break;
                    }
                }
                if (chlRun && MessageBox.Show(Resource.chlRunIsMBStart, Resource.tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                // Only the WBTMB and HWWBTMB start modes open a dialog; in any other mode nothing
                // happens. Only the HWWBTMB dialog receives the channel list.
                if (sysConfig.sysSet.StartModee == SystemSet.StartMode.WBTMB)
                {
                    MBStartUpWnd MBStart = new MBStartUpWnd() { config = config, Node = currNode, SysConfig = sysConfig, Client = client };
                    MBStart.ShowDialog();
                }
                else if (sysConfig.sysSet.StartModee == SystemSet.StartMode.HWWBTMB)
                {
                    HWMBStartUpWnd hwMBStart = new HWMBStartUpWnd() { config = config, Node = currNode, SysConfig = sysConfig, Client = client, listChl = listAllChl };
                    hwMBStart.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("右键菜单--MB启动时错误：{0}", ex.Message));
            }
        }
        /// <summary>
        /// Floor start opens StartFloor for the node's device. The start itself is sent by
        /// Wnd_StartByFloor when the window raises StartByFloor.
        /// </summary>
        public static void OnMenuStartFloor(SysConfigParam sysConfig, NodeEx currNode, Client client, Channel chl, MiniCell352.MiniCell MiniCellWnd = null, bool bProduction = false)
        {
            if (client == null || currNode == null || currNode.NodeType != NodeEx.type.device || !currNode.IsOnline) { return; }

            // 调用开始前函数
            if (!OnMenuStartFloorOpening(sysConfig, client, chl, currNode, bProduction))
                return;

            StartFloor wnd = new StartFloor();
            wnd.DevTypee = currNode.DeviceType;
            wnd.DevID = currNode.DevID;
            wnd.SysConfig = sysConfig;
            wnd.Client = client;
            wnd.EnableChgPath = Allow(client, UserManager.type.SetStartFloorPath, chl);
            wnd.MiniCellWnd = MiniCellWnd;
            List<Channel> listChl = client.LookForChls(currNode.DeviceType, currNode.DevID);
            // The window's current range comes from the device's first channel; with no channels
            // it keeps the window's own value.
            if (listChl.Count > 0)
            {
                wnd.CurrRange = float.Parse(Unit.GetCurrRange(listChl[0].ChgCurrRange).ToString());
            }
            wnd.StartByFloor += new EventHandler(Wnd_StartByFloor);
            wnd.ShowDialog();
        }
        /// <summary>
        /// Handles StartByFloor. The event args must be a Steps.StartEvent with a client, and a
        /// non-blank message from SimFile.LoadSimFile is shown and stops the start. Any exception
        /// is logged with its full text.
        /// </summary>
        private static void Wnd_StartByFloor(object sender, EventArgs e)
        {
            try
            {

                Steps.StartEvent args = e as Steps.StartEvent;
                if (args == null) { LogFile.LogErr("ex == null"); return; }
                if (args.Client == null) return;
                string ret = SimFile.LoadSimFile(args.Stepp);
                if (!string.IsNullOrWhiteSpace(ret))
                {
                    MessageBox.Show(ret);
                    return;
                }
                // For MBDEV the barcodes name virtual channels. Each one is looked up through the
                // client and re-addressed to the real channel's device, unit and channel IDs,
                // keeping its barcode, retest and form result. Entries with no matching channel
                // are dropped, and if none remain only an error is logged.
                if (args.DevTypee == DevType.type.MBDEV)
                {
                    List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
                    foreach (BarcodeDefine item0 in args.ListBarcode)//上位机把虚拟通道转换为真实通道
                    {
                        Channel itemChl = args.Client.LookForChl(args.DevTypee, (int)args.DevID, (int)item0.UnitID, item0.ChlID);
                        if (itemChl != null)
                        {
                            BarcodeDefine temp = new BarcodeDefine();
                            temp.DevType = (byte)itemChl.DevType;
                            temp.DevID = itemChl.DevID;
                            temp.UnitID = itemChl.UnitID;
                            temp.ChlID = itemChl.ChlID;
                            temp.Barcode = item0.Barcode;
                            temp.Retest = item0.Retest;
                            temp.FormResult = item0.FormResult;
                            listBarcode.Add(temp);
                        }
                    }
                    if (listBarcode.Count > 0)
                    {
                        args.Client.SendStartStep(args.DevTypee, args.DevID, args.Stepp, listBarcode);
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("要启动的真实通道个数为0"));
                    }
                }
                else
                {
                    args.Client.SendStartStep(args.DevTypee, args.DevID, args.Stepp, args.ListBarcode);
                }

                // The log list is built from the original barcode entries under the event's
                // device, copying RealChlID when the channel is found. For MBDEV it therefore
                // lists the virtual addresses.
                List<Channel> listChl = new List<Channel>();
                foreach (BarcodeDefine item0 in args.ListBarcode)
                {
                    Channel itemChl = new Channel();
                    itemChl.DevType = args.DevTypee;
                    itemChl.DevID = args.DevID;
                    itemChl.UnitID = item0.UnitID;
                    itemChl.ChlID = item0.ChlID;
                    Channel temp = args.Client.LookForChl(itemChl.DevType, itemChl.DevID, itemChl.UnitID, itemChl.ChlID);
                    if (temp != null)
                    {
                        itemChl.RealChlID = temp.RealChlID;
                    }
                    itemChl.Barcode = item0.Barcode;
                    listChl.Add(itemChl);
                }
                LogAction.WriteLine(LogAction.LogType.beginSingleWork, args.Client.UserInfo.UserStr, " ", listChl, args.Stepp.StartStepID.ToString());
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion 整柜启动,柜MB启动,单层启动

        #region 整柜停止
        /// <summary>
        /// Stops the node's whole device in one request, then logs the target as DeviceType-DevID.
        /// </summary>
        public static void OnMenuStopAll(SysConfigParam sysConfig, Client client, NodeEx currNode, Channel chl)
        {
            if (client == null) { return; }
            if (currNode == null) { return; }
            if (!OnMenuStopAllOpening(sysConfig, client, chl, currNode))
                return;

            client.SendStopAll(currNode.DeviceType, currNode.DevID, sysConfig.sysSet.AllowStopWhenPause);

            LogAction.WriteLine(LogAction.LogType.stopWholeCabinetWork, client.UserInfo.UserStr, string.Format("{0}-{1}", currNode.DeviceType, currNode.DevID));
        }
        #endregion 整柜停止

        #region 并联
        /// <summary>
        /// Parallels the selected channels with listChl[0] as the head. The hover flag moves from
        /// any other member to the head and the others are deselected, so the view shows one
        /// combined channel, then the grouping is sent. The loop starts at index 1, so the head
        /// keeps its selection.
        /// </summary>
        public static void OnMenuParall(SysConfigParam sysConfig, Client client, ToolStripMenuItem MenuItemParall, NodeEx currNode, List<Channel> listChl)
        {
            if (client == null) { return; }
            if (!OnMenuParalOpening(sysConfig, client, listChl, MenuItemParall, currNode))
                return;

            bool firstIsSel = false;
            for (int i = 1; i < listChl.Count; i++)
            {
                if (listChl[i].IsMouseIn)
                {
                    firstIsSel = true;
                }
                listChl[i].IsMouseIn = false;
                listChl[i].IsSelect = false;
            }
            if (firstIsSel)
            {
                listChl[0].IsMouseIn = true;
            }
            client.SendSetParalDB(listChl);

            LogAction.WriteLine(LogAction.LogType.SetChlParallStatus, client.UserInfo.UserStr, " ", listChl);
        }

        /// <summary>
        /// Removing the parallel group sends only listChl[0], so listChl must hold at least one
        /// channel when this line runs.
        /// </summary>
        public static void OnMenuFreeParall(SysConfigParam sysConfig, Client client, ToolStripMenuItem MenuItemFreeParall, NodeEx currNode, Channel currChl, List<Channel> listChl)
        {
            if (client == null) { return; }
            if (!OnMenuFreeParalOpening(sysConfig, client, listChl, MenuItemFreeParall, currNode))
                return;

            client.SendDelParalDB(listChl[0]);

            LogAction.WriteLine(LogAction.LogType.CloseChlParallStatus, client.UserInfo.UserStr, " ", listChl);
        }


        #endregion 并联
    }
}
