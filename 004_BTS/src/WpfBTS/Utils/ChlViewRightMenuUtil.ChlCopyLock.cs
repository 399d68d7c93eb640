/*
 * Handles the channel right-click menu commands: resetting or copying a test step, stopping and
 * continuing channels, locking and unlocking, resetting barcodes, driving the indicator light,
 * unit setup and channel mapping. Most handlers follow the same order: null checks on client and
 * channel, then a matching ...Opening check whose false result ends the command, then an optional
 * modal dialog, then a command sent through the client or saved by IP, and often a LogAction
 * entry. Where 9-series support exists, the handler splits on whether the IClient is a Client9 and
 * uses MySqlHelper9, Step9 and the 9s editor; otherwise it uses Client, Common.MySql and the plain
 * editor. The selected channel list, not only the clicked channel, is what each command acts on.
 */
using BTSDALib;
using Common;
using Common.Resource;
using Network;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using WpfBTS.View;
using WpfBTS.View.ChlMenu;
using WpfBTS.ViewModel;
using WpfCommon;
using WpfCommon.Models;
using WpfCommon.Models.Step;
using WpfControl.Utils;
using WpfStep.View;
using WpfStep.ViewModel;

namespace WpfBTS.Utils
{
    partial class ChlViewRightMenuUtil
    {
        /// <summary>
        /// Restarts the selected channels' test from a chosen step. It reads the latest test ID and
        /// start info for the clicked channel, fills a Step9 with it, and opens WinStepEditer9s in
        /// resetStep mode with every channel in listChl preselected. Only if the dialog returns
        /// true does it read the start step back and send StartRestStep for the whole list.
        /// </summary>
        static void OnMenuResetStep9(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl)
        {
            // The as cast gives null for any client that is not a Client9, so the reset quietly
            // does nothing for other client types.
            Client9 client = iclient as Client9;
            if (client == null)
            {
                return;
            }

            if (chl == null)
            {
                return;
            }

            if (!OnMenuResetStepOpening(sysConfig, client, listChl))
            {
                return;
            }

            //拿到最新的TestID
            var sqlOutByte = MySqlHelper9.GetCurrTestID(chl.SvrIP, chl.Zwj.Nuid, chl.RealChlID, chl.TestID);

            // currStep may be null; then the start-info lookup is skipped and the editor view
            // model is built with a null step.
            Step9 currStep = StepHelper.GetStep9(chl, chl.SvrIP, 0);

            //根据获取到的TestID查询是否有测试信息
            if (currStep != null)
            {
                // The start info is looked up by the ID that GetCurrTestID returned, not by
                // chl.TestID, which only goes into that earlier query. Without a record the step
                // keeps what GetStep9 loaded.
                var info = MySqlHelper9.GetStartInfo(chl.SvrIP, chl.Zwj.Nuid, chl.RealChlID, sqlOutByte);
                if (info != null)
                {
                    currStep.BatteryStyle = info.battery_model;
                    currStep.SN = info.batch;
                    currStep.TestName = info.stepname;
                    currStep.Creator = info.creator;
                    currStep.StepName = info.filename;
                }
            }

            // The editor is stored in RuntimeData.WinStepEdier before it is shown, so it can be
            // reached there while the modal dialog is open.
            var winEditer = new WinStepEditer9s();
            RuntimeData.WinStepEdier = winEditer;
            // listChl.First() throws on an empty list. The parallel range, current range and
            // voltage range shown in the editor all come from the first selected channel only.
            var vmEditer = new WinStepEditer9sViewModel(currStep, listChl.First().ListParalRange, chl);
            vmEditer.EditerTitle = Resource.resetStep;
            vmEditer.DevType = chl.DevType;
            vmEditer.ViewType = StepEditerViewType.resetStep;
            // The reset offers step 1 as both the lowest allowed start step and the default, so
            // the user may restart from any step from the first onwards.
            vmEditer.EditingStep.MinStartStepID = 1;
            vmEditer.EditingStep.StartStepID = 1;
            vmEditer.ChannelList = listChl.Select(item => new MainChannelModel(item)
            {
                DevID = item.DevID,
                XwjID = item.XwjID,
                ChlID = item.ChlIDDisplay,
                UnitID = item.UnitIDDisplay,
                ChlRemark = item.Remark,
                IsSelected = true
            }).ToList();
            vmEditer.CurrRange = listChl.First().ChgParalRange;
            vmEditer.CurrRangeList = listChl.First().ListParalRange;
            vmEditer.VoltRange = listChl.First().VoltRange;
            winEditer.DataContext = vmEditer;
            winEditer.Owner = Application.Current.MainWindow;
            winEditer.InitWinConfig();
            // ShowDialog returns a nullable bool; a false or null result both cancel before
            // anything is sent.
            if (winEditer.ShowDialog() != true)
            {
                return;
            }

            Step9 step = vmEditer.GetStartStep();

            client.StartRestStep(step, listChl);

            // The chosen StartStepID is written into the log entry alongside the channel list.
            LogAction.WriteLine(LogAction.LogType.resetSingle, client.CurrUserName, " ", listChl, step.StartStepID.ToString());
        }


        /// <summary>
        /// Stops the whole selected list. chl is used only by the opening check, and
        /// AllowStopWhenPause from the system settings is passed through to SendStop unchanged.
        /// </summary>
        public static void OnMenuStopSingle(SysConfigParam sysConfig, IClient client, Channel chl, List<Channel> listChl, bool bProduction = false)
        {
            if (client == null)
            {
                return;
            }

            if (!OnMenuStopSingleOpening(sysConfig, client, chl))
            {
                return;
            }

            client.SendStop(listChl, sysConfig.sysSet.AllowStopWhenPause);

            LogAction.WriteLine(LogAction.LogType.stop, client.UserInfo.UserStr, " ", listChl);
        }

        /// <summary>
        /// Continues paused channels. When some selected channels are stopped by protection,
        /// qualified ones may first be removed from the list (if the ContinueQualified menu is
        /// enabled), and then the ContinueIfProtected setting either blocks, asks, or lets the
        /// command through.
        /// </summary>
        public static void OnMenuContinue(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl)
        {
            if (iclient == null)
            {
                return;
            }

            if (!OnMenuContinueOpening(sysConfig, iclient, chl, listChl))
            {
                return;
            }

            // This check comes after the opening check, so an empty selection still goes through
            // that check before returning here.
            if (listChl.Count == 0)
            {
                return;
            }

            // listPrt is a lazy query over the list object listChl held at this point. Reassigning
            // listChl later does not change what it enumerates.
            var listPrt = listChl.Where(c => c.WorkTypee == WorkType.type.prtPause
            || c.WorkTypee == WorkType.type.prtIc
            || c.WorkTypee == WorkType.type.prtICPause);
            if (listPrt.Count() > 0)
            {
                //同时继续合格工步
                if (sysConfig.sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.ContinueQualified))
                {
                    // Removing from a copy keeps listChl unchanged while listPrt enumerates it;
                    // removing from the list being enumerated would throw
                    // InvalidOperationException.
                    List<Channel> listTemp = new List<Channel>();
                    listTemp.AddRange(listChl);
                    foreach (var c in listPrt)
                    {
                        // A protected channel is dropped when DevLog holds an entry for its
                        // PrtCode whose reason is qualified. Example: three selected channels, one
                        // in prtPause with a qualified log entry, leave two channels to continue.
                        var hashCode = c.PrtCode;
                        if (DevLog.GetInstance().DicLogs.ContainsKey(hashCode) &&
                            DevLog.GetInstance().DicLogs[hashCode].PrtReasonn == DevLogItem.PrtReason.qualified)
                        {
                            listTemp.Remove(c);
                        }
                    }

                    listChl = listTemp;
                }

                // The setting is checked only when at least one protected channel was selected.
                // NotTip blocks the command with an error, Tip asks and stops on No, and any other
                // value continues without asking.
                if (sysConfig.sysSet.ContinueIfProtected == SystemSet.TipType.NotTip)
                {
                    MessageBoxEx.ShowError(Resource.prtForbitContinue, Resource.error);
                    return;
                }
                else if (sysConfig.sysSet.ContinueIfProtected == SystemSet.TipType.Tip && MessageBoxEx.ShowQuestion(Resource.prtQueryContinue, Resource.ask, null, MessageBoxButton.YesNo) == MessageBoxResult.No)
                {
                    return;
                }
            }

            // The command and the log both use the possibly filtered list.
            iclient.SendContinue(listChl);
            LogAction.WriteLine(LogAction.LogType.continueSingle, iclient.UserInfo.UserStr, " ", listChl);
        }

        //手动生产锁定
        public static void OnMenuLock(SysConfigParam sysConfig, IClient client, Channel chl, List<Channel> listChl)
        {
            // Only a null clicked channel is rejected here; client is passed on to the opening
            // check and later used for its SvrIP.
            if (chl == null)
            {
                return;
            }

            if (!OnMenuLockOpening(sysConfig, client, chl))
            {
                return;
            }

            // The text typed into this dialog becomes the lock reason shared by every selected
            // channel.
            BTSBusinessControls.Views.WinTextEdit winTextEdit = new BTSBusinessControls.Views.WinTextEdit(
Resource.chlLock, Resource.ManualLockReason);
            // A false result from the dialog cancels before any lock record is built or saved.
            if (winTextEdit.ShowDialog() == false)
            {
                return;
            }

            List<ChlLock> listLock = new List<ChlLock>();

            foreach (var item in listChl)
            {
                // Each channel gets its own lock record, identified by DevType, DevID, UnitID and
                // ChlID, marked Locked with the shared reason, the local time formatted as
                // year.month.day hours:minutes:seconds, and the logged-in user name, or null when
                // no user is logged in.
                ChlLock chlLock = new ChlLock();
                chlLock.DevType = item.DevType;
                chlLock.DevID = item.DevID;
                chlLock.UnitID = item.UnitID;
                chlLock.ChlID = item.ChlID;
                chlLock.Locked = true;
                chlLock.LockReason = winTextEdit.Value;
                chlLock.LockTime = DateTime.Now.ToString("yyyy.MM.dd HH:mm:ss");
                chlLock.UserName = BTSBusinessControls.ViewModels.UcUserLoginViewModel.Instance.CurrUser?.UserName;
                listLock.Add(chlLock);

                // The channel's LockInfo is set in memory inside the loop, while the records go to
                // the server in one batch afterwards.
                item.LockInfo = chlLock;
            }

            ChlLock.SaveLock(client.SvrIP, listLock);
        }


        /// <summary>
        /// 重设条码
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="iclient"></param>
        /// <param name="listChl"></param>
        /// <param name="ucChannelPanelViewModel"></param>
        public static void OnMenuResetBarcode(SysConfigParam sysConfig, IClient iclient, List<Channel> listChl, UcChannelPanelViewModel ucChannelPanelViewModel)
        {
            // The dialog lists one row per selected channel, each showing the current test ID as
            // FormResult and the barcode stored for that test.
            if (!OnMenuResetBarcodeOpening(sysConfig, iclient, listChl))
            {
                return;
            }

            WinResetBarcode win = new WinResetBarcode(iclient);
            // For a Client9 the lookups use the channel's Zwj.Nuid and RealChlID, and the test ID
            // is asked for with 0 as the last argument. The barcode is then read for the returned
            // ID.
            if (iclient is Client9)
            {
                foreach (var channel in listChl)
                {
                    BarcodeDefine barcodeDefine = new BarcodeDefine();
                    barcodeDefine.DevType = (byte)channel.DevType;
                    barcodeDefine.DevID = channel.DevID;
                    barcodeDefine.UnitID = channel.UnitID;
                    barcodeDefine.ChlID = channel.ChlID;

                    //查询最新Barcode
                    var TestId = MySqlHelper9.GetCurrTestID(iclient.SvrIP, channel.Zwj.Nuid, channel.RealChlID, 0);

                    barcodeDefine.FormResult = TestId.ToString();
                    barcodeDefine.Barcode = MySqlHelper9.GetBarcode(channel, TestId);
                    win.BarcodeList.Add(new WinResetBarcode.BarcodeModel(barcodeDefine));
                }

                // Only the 9-series path hands the channel list to the window.
                win.ListChl = listChl;
            }
            else
            {
                // Other clients key both lookups by DevType, DevID, UnitID and ChlID through
                // Common.MySql. The barcode query passes 0 as its last argument instead of the
                // test ID it just read.
                foreach (var channel in listChl)
                {
                    BarcodeDefine barcodeDefine = new BarcodeDefine();
                    barcodeDefine.DevType = (byte)channel.DevType;
                    barcodeDefine.DevID = channel.DevID;
                    barcodeDefine.UnitID = channel.UnitID;
                    barcodeDefine.ChlID = channel.ChlID;
                    barcodeDefine.FormResult = Common.MySql.GetCurrTestID(iclient.SvrIP, (byte)channel.DevType, (int)channel.DevID, (int)channel.UnitID, channel.ChlID).ToString();
                    barcodeDefine.Barcode = Common.MySql.GetBarcode(iclient.SvrIP, (byte)channel.DevType, (int)channel.DevID, (int)channel.UnitID, channel.ChlID, 0);
                    win.BarcodeList.Add(new WinResetBarcode.BarcodeModel(barcodeDefine));
                }
            }

            // The log entry is written and the panel changed only when the dialog returns true.
            if (win.ShowDialog() == true)
            {
                LogAction.WriteLine(LogAction.LogType.resetBarcode, BTSBusinessControls.ViewModels.UcUserLoginViewModel.Instance.CurrUser?.UserName, " ", listChl);

                // Each panel channel whose Channel is in the selection has HaveBarcode set to
                // false after the reset.
                foreach (var chl in ucChannelPanelViewModel.DevChannels)
                {
                    if (listChl.Contains(chl.Channel))
                    {
                        chl.HaveBarcode = false;
                    }
                }
            }
        }


        public static void OnMenuChlCopy(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl, DeviceTreeNode currNode)
        {
            // Copying runs only from a channel node in the device tree; any other node type, or no
            // node, ends the command.
            if (currNode == null || currNode.NodeType != DeviceTreeNodeType.Channel)
            {
                return;
            }

            if (chl == null)
            {
                return;
            }

            if (!OnMenuStepCopyOpening(sysConfig, iclient, listChl))
            {
                return;
            }

            // A Client9, or a 9S device type, is passed to OnMenuChlCopy9. That method returns at
            // once if the client is not a Client9, so a 9S channel on a plain client copies
            // nothing.
            if (iclient is Client9 || DevType.Is9S(chl.DevType))
            {
                OnMenuChlCopy9(sysConfig, iclient, chl, listChl, currNode);
                return;
            }

            var client = iclient as Client;
            if (client == null)
            {
                return;
            }

            //并联通道设置不相同
            if (chl.ParallChls.Count > 0)
            {
                // Every parallel channel must match the clicked channel in ChgCurrRange and in
                // ListStepRange, element by element. A different current range shows paralErr1; a
                // different count or element shows paralErr2. Example: ranges [A,B] against [A,C]
                // differ at index 1 and abort with paralErr2.
                foreach (var parallchl in chl.ParallChls)
                {
                    if (chl.ChgCurrRange != parallchl.ChgCurrRange)
                    {
                        MessageBoxEx.Show(Resource.paralErr1, Resource.tip);
                        return;
                    }
                    if (chl.ListStepRange.Count != parallchl.ListStepRange.Count)
                    {
                        MessageBoxEx.Show(Resource.paralErr2, Resource.tip);
                        return;
                    }

                    for (int i = 0; i < chl.ListStepRange.Count; i++)
                    {
                        if (chl.ListStepRange[i] != parallchl.ListStepRange[i])
                        {
                            MessageBoxEx.Show(Resource.paralErr2, Resource.tip);
                            return;
                        }
                    }
                }
            }

            StepModel stepModel = null;
            Step step = null;

            // In FileMode the editor opens DefaultStep.xml from the config directory when it
            // exists. Otherwise stepModel stays null and the editor starts without a file.
            string pathDefault = System.IO.Path.Combine(BTS.ConfigDir(), "DefaultStep.xml");
            if (sysConfig.sysSet.StepDisplayMode == SystemSet.StepDisplayType.FileMode)
            {
                if (System.IO.File.Exists(pathDefault))
                {
                    stepModel = new StepModel();
                    stepModel.FullPath = pathDefault;
                }
            }
            else if (sysConfig.sysSet.StepDisplayMode == SystemSet.StepDisplayType.StepMode)
            {
                // In StepMode the running step is read from the clicked channel. Its SN is
                // cleared, so the copy does not carry the source channel's serial number.
                step = StepHelper.GetStep(chl, client.SvrIP, sysConfig.sysSet.HideCtrlStepID);
                step.SN = "";
                // In Out start mode a non-blank out remark from the database replaces the step's
                // remark; a blank one keeps the existing remark.
                if (sysConfig.sysSet.StartModee == SystemSet.StartMode.Out)
                {
                    string outRemark = Common.MySql.GetOutRemark(chl);
                    if (!string.IsNullOrWhiteSpace(outRemark))
                    {
                        step.Remark = outRemark;
                    }
                }
            }

            var winEditer = new WinStepEditer();
            RuntimeData.WinStepEdier = winEditer;
            // The constructor overload follows the display mode. Any mode other than StepMode
            // takes the StepModel overload, which may be null.
            var vmEditer = (sysConfig.sysSet.StepDisplayMode == SystemSet.StepDisplayType.StepMode) ? new WinStepEditerViewModel(step, listChl.First().ListParalRange, chl) : new WinStepEditerViewModel(stepModel, listChl.First().ListParalRange, chl);
            vmEditer.StartDev = client.LookForDev(chl.DevType, chl.DevID);
            vmEditer.Client = client;
            vmEditer.EditerTitle = Resource.ChlCopy;
            vmEditer.DevType = chl.DevType;
            vmEditer.ViewType = StepEditerViewType.copyChannel;
            // The copy targets offered are all channels of the node's device, each preselected.
            // OrignalChannelList keeps the underlying Channel objects behind the rows.
            var channels = client.LookForChls(currNode.DevType, currNode.DevID);
            vmEditer.ChannelList = channels.Select(item => new MainChannelModel(item)
            {
                DevID = item.DevID,
                XwjID = item.XwjID,
                ChlID = item.ChlIDDisplay,
                UnitID = item.UnitIDDisplay,
                ChlRemark = item.Remark,
                IsSelected = true
            }).ToList();

            vmEditer.OrignalChannelList = channels;
            vmEditer.CurrentChannel = chl;
            vmEditer.CurrRange = listChl.First().ChgParalRange;
            vmEditer.CurrRangeList = listChl.First().ListParalRange;
            vmEditer.VoltRange = listChl.First().VoltRange;

            // In StepMode step was already dereferenced above, so it is non-null here. A step
            // without XML info gets a DownloadStepGuidFileManager built with the step, the channel
            // and the editor view model.
            if (sysConfig.sysSet.StepDisplayMode == SystemSet.StepDisplayType.StepMode && !step.HasXmlInfo())
            {
                Network.DownloadStepGuidFileManager downloadStepGuidFileManager = new Network.DownloadStepGuidFileManager(step, chl, vmEditer);
            }

            //加载自动备份
            var backParam = Common.BackupManager.GetParam(client.SvrIP, chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID);
            // A saved backup setting for the source channel opens the editor with auto-backup
            // switched on. Without one, the global default parameters are shown and the switch
            // keeps the view model's initial value.
            if (backParam != null)
            {
                vmEditer.AutoBackUpVM = new AutoBackUpViewModel(backParam);
                vmEditer.IsSetAutoBackUp = true;
            }
            else
            {
                vmEditer.AutoBackUpVM = new AutoBackUpViewModel(Common.BackupManager.GetDefault());
            }

            winEditer.DataContext = vmEditer;
            winEditer.Owner = Application.Current.MainWindow;
            winEditer.InitWinConfig();
            if (winEditer.ShowDialog() != true)
            {
                return;
            }

            //保存定时备份配置
            if (vmEditer.IsSetAutoBackUp)
            {
                // The choice is saved globally rather than per channel. Turning backup on also
                // stores the dialog's parameters as the new default; turning it off clears only
                // the flag and leaves the previous default in place.
                Common.BackupManager.SetIsSetBackup(true);
                Common.BackupManager.SetDefault(vmEditer.AutoBackUpVM.BackupParam);
            }
            else
            {
                Common.BackupManager.SetIsSetBackup(false);
            }

            // The targets are the channels the user kept selected in the editor, not listChl.
            List<Channel> newList = vmEditer.CopyChannelList;
            Step startStep = vmEditer.StartStep;
            // Global protection is loaded for the source channel's DevUid, as governed by
            // GlobalPrtApplyToAll, and attached to the start step before it is sent.
            startStep.GlobalPrt = SysGlobalPrt.Load(sysConfig.GlobalPrtApplyToAll, chl.DevUid);
            client.SendStartStep(newList, startStep, null, sysConfig.sysSet.IsBusIndexMap);

            var orignalList = new List<Channel>();
            orignalList.Add(chl);
            // The log records the single source channel together with every target channel.
            LogAction.WriteLine(LogAction.LogType.copyChannelStep, client.UserInfo.UserStr, " ", orignalList, newList, true);
            // The view model is disposed only after the start command has been sent and logged.
            vmEditer.Dispose();
        }

        /// <summary>
        /// The 9-series copy follows the same steps as the plain path, except that there is no
        /// parallel-range check and no default-step file, and no global protection is attached. The
        /// step comes from the latest test record, and the copy is started with StartTest.
        /// </summary>
        static void OnMenuChlCopy9(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl, DeviceTreeNode currNode)
        {
            Client9 client = iclient as Client9;
            if (client == null)
            {
                return;
            }
            // The window is created and stored in RuntimeData before the database reads, so it is
            // set even if the later steps do not get as far as showing it.
            var winEditer = new WinStepEditer9s();
            RuntimeData.WinStepEdier = winEditer;
            //拿到最新的TestID
            var sqlOutByte = MySqlHelper9.GetCurrTestID(chl.SvrIP, chl.Zwj.Nuid, chl.RealChlID, chl.TestID);

            Step9 currStep = StepHelper.GetStep9(chl, chl.SvrIP, 0);

            //根据获取到的TestID查询是否有测试信息
            if (currStep != null)
            {
                var info = MySqlHelper9.GetStartInfo(chl.SvrIP, chl.Zwj.Nuid, chl.RealChlID, sqlOutByte);
                if (info != null)
                {
                    currStep.BatteryStyle = info.battery_model;
                    currStep.SN = info.batch;
                    currStep.TestName = info.stepname;
                    currStep.Creator = info.creator;
                    currStep.StepName = info.filename;
                }
            }

            var vmEditer = new WinStepEditer9sViewModel(currStep, listChl.First().ListParalRange, chl);
            vmEditer.EditerTitle = Resource.ChlCopy;
            vmEditer.DevType = chl.DevType;
            vmEditer.ViewType = StepEditerViewType.copyChannel;
            var channels = client.LookForChls(currNode.DevType, currNode.DevID);
            vmEditer.ChannelList = channels.Select(item => new MainChannelModel(item)
            {
                DevID = item.DevID,
                XwjID = item.XwjID,
                ChlID = item.ChlIDDisplay,
                UnitID = item.UnitIDDisplay,
                ChlRemark = item.Remark,
                IsSelected = true
            }).ToList();
            vmEditer.OrignalChannelList = channels;
            vmEditer.CurrentChannel = chl;
            vmEditer.CurrRange = listChl.First().ChgParalRange;
            vmEditer.CurrRangeList = listChl.First().ListParalRange;
            vmEditer.VoltRange = listChl.First().VoltRange;

            //加载自动备份
            var backParam = Common.BackupManager.GetParam(client.SvrIP, chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID);
            if (backParam != null)
            {
                vmEditer.AutoBackUpVM = new AutoBackUpViewModel(backParam);
                vmEditer.IsSetAutoBackUp = true;
            }
            else
            {
                vmEditer.AutoBackUpVM = new AutoBackUpViewModel(Common.BackupManager.GetDefault());
            }

            winEditer.DataContext = vmEditer;
            winEditer.Owner = Application.Current.MainWindow;
            winEditer.InitWinConfig();
            if (winEditer.ShowDialog() != true)
            {
                return;
            }

            //保存定时备份配置
            if (vmEditer.IsSetAutoBackUp)
            {
                Common.BackupManager.SetIsSetBackup(true);
                Common.BackupManager.SetDefault(vmEditer.AutoBackUpVM.BackupParam);
            }
            else
            {
                Common.BackupManager.SetIsSetBackup(false);
            }

            Step9 step = vmEditer.GetStartStep();
            List<Channel> newList = vmEditer.CopyChannelList;

            // The step chosen in the editor is started on every channel left selected in the copy
            // list.
            client.StartTest(step, newList);

            var orignalList = new List<Channel>();
            orignalList.Add(chl);
            // This path logs the logged-in user name, where the plain path logs
            // client.UserInfo.UserStr.
            LogAction.WriteLine(LogAction.LogType.copyChannelStep, BTSBusinessControls.ViewModels.UcUserLoginViewModel.Instance.CurrUser?.UserName, " ", orignalList, newList, true);
        }


        //手动解除锁定
        public static void OnMenuUnLock(SysConfigParam sysConfig, IClient client, Channel chl, List<Channel> listChl)
        {
            if (chl == null)
            {
                return;
            }

            if (!OnMenuUnLockOpening(sysConfig, client, chl))
            {
                return;
            }

            // The first batch writes an unlocked flag that still carries each channel's previous
            // lock reason and time (null when LockInfo is null). It has to run before the second
            // loop, which clears LockInfo and would leave these fields null.
            List<ChlLock> listLockFlag = new List<ChlLock>();
            foreach (var item in listChl)
            {
                ChlLock chlLock = new ChlLock();
                chlLock.DevType = item.DevType;
                chlLock.DevID = item.DevID;
                chlLock.UnitID = item.UnitID;
                chlLock.ChlID = item.ChlID;
                chlLock.Locked = false;
                chlLock.LockReason = item.LockInfo?.LockReason;
                chlLock.LockTime = item.LockInfo?.LockTime;
                listLockFlag.Add(chlLock);
            }
            ChlLock.SaveLockFlag(client.SvrIP, listLockFlag);

            // The second batch writes the plain lock state as unlocked with an empty reason and no
            // time or user. After it, the channels hold no lock info in memory.
            List<ChlLock> listLock = new List<ChlLock>();

            foreach (var item in listChl)
            {
                ChlLock chlLock = new ChlLock();
                chlLock.DevType = item.DevType;
                chlLock.DevID = item.DevID;
                chlLock.UnitID = item.UnitID;
                chlLock.ChlID = item.ChlID;
                chlLock.Locked = false;
                chlLock.LockReason = "";
                listLock.Add(chlLock);

                item.LockInfo = null;
            }

            ChlLock.SaveLock(client.SvrIP, listLock);
        }

        /// <summary>
        /// 复位指示灯
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="iclient"></param>
        /// <param name="chl"></param>
        /// <param name="listChl"></param>
        public static void OnMenuLight(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl)
        {
            // Sets the indicator light on the selected channels by sending SendLight with true;
            // any client that is not a Client does nothing.
            Client client = iclient as Client;
            if (client == null)
            {
                return;
            }

            if (chl == null)
            {
                return;
            }

            if (!OnMenuLightOpening(sysConfig, client, chl))
            {
                return;
            }

            client.SendLight(listChl, true);
        }

        /// <summary>
        /// 解除复位指示灯
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="iclient"></param>
        /// <param name="chl"></param>
        /// <param name="listChl"></param>
        public static void OnMenuUnLight(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl)
        {
            // Same steps as OnMenuLight, but sends false to clear the light.
            Client client = iclient as Client;
            if (client == null)
            {
                return;
            }

            if (chl == null)
            {
                return;
            }

            if (!OnMenuUnLightOpening(sysConfig, client, chl))
            {
                return;
            }

            client.SendLight(listChl, false);
        }


        /// <summary>
        /// 单元号设置
        /// </summary>
        /// <param name="sysConfig"></param>
        /// <param name="client"></param>
        /// <param name="listChl"></param>
        public static bool OnMenuSetUnit(SysConfigParam sysConfig, IClient client, List<Channel> listChl)
        {
            // Returns false on every path, including after the dialog has closed.
            if (client == null)
            {
                return false;
            }

            if (!OnMenuUnitSetOpening(sysConfig, client, listChl))
            {
                return false;
            }

            // WinConfigPlatform is a shared instance; its owner, opacity and unit-set view are
            // reset each time before it is shown modally, and listChl only feeds the opening
            // check.
            BTSBusinessControls.Views.WinConfigPlatform.Instance.Owner = Application.Current.MainWindow;
            BTSBusinessControls.Views.WinConfigPlatform.Instance.Opacity = 1;
            BTSBusinessControls.Views.WinConfigPlatform.Instance.LoadType(BTSBusinessControls.Views.WinConfigPlatform.ConfigDisplayType.ShowUnitSet);
            BTSBusinessControls.Views.WinConfigPlatform.Instance.ShowDialog();
            return false;
        }


        public static void OnMenuMap(SysConfigParam sysConfig, IClient iclient, Channel Chl, List<Channel> listChl, DeviceTreeNode currNode)
        {
            // Mapping needs a channel node that is online and a non-null client; an offline node
            // only writes a debug log.
            if (currNode == null || currNode.NodeType != DeviceTreeNodeType.Channel)
            {
                return;
            }

            if (!currNode.IsOnline || iclient == null)
            {
                LogFile.LogDebug("设备不在线");
                return;
            }

            if (!OnMenuSetMapOpening(sysConfig, iclient, currNode))
            {
                return;
            }

            // The window's data context is created and its events wired with BingEvent only when
            // SetDevType left no DataContext, so an existing view model is reused.
            WinResetChlMap winResetChlMap = new WinResetChlMap();
            winResetChlMap.SetDevType(currNode.DevType);
            if (winResetChlMap.DataContext == null)
            {
                winResetChlMap.DataContext = new WinResetChlMapViewModel();
                winResetChlMap.BingEvent();
            }

            // The view model is pointed at the node's server, device type and device before any
            // branch loads map data.
            var vm = winResetChlMap.DataContext as WinResetChlMapViewModel;
            vm.SvrIP = currNode.SvrIP;
            vm.DevType = currNode.DevType;
            vm.DevID = currNode.DevID;
            // Client9 mapping is handed off whole. Plus devices have their own loader, and the
            // remaining types all start from InitMainMap(32, 32, 4, 4).
            if (iclient is Client9)
            {
                OnChlMap9s(iclient as Client9, winResetChlMap, vm);
                return;
            }

            var client = iclient as Client;
            if (client == null)
            {
                return;
            }

            if (DevType.IsPlus(currNode.DevType))
            {
                OnChlMapPlus(sysConfig, client, winResetChlMap, vm);
            }
            else if (currNode.DevType >= DevType._7D_FD)
            {
                // Device types ordered at or after _7D_FD load through OnChlMap83. Earlier types
                // request the channel view from the device with SendGetChlView.
                vm.InitMainMap(32, 32, 4, 4);
                OnChlMap83(winResetChlMap, vm, sysConfig, client);
            }
            else
            {
                vm.InitMainMap(32, 32, 4, 4);
                client.SendGetChlView(currNode.DevType, currNode.DevID, winResetChlMap);
            }
        }
    }
}
