/*
 * Decides whether channel right-click menu entries are shown or enabled, and runs the single
 * start, cycle start and reset-step actions for the selected channels. The opening checks are
 * chains of guards. The first guard that fails writes its reason into the menu item's tooltip,
 * when an item is given, and returns false. The start and reset actions send 9S devices down
 * Client9 paths. Otherwise they open a modal step editor seeded from a stored or server-side step,
 * filter the channels confirmed in the dialog, and send the step through the client. Single start
 * and reset share DefaultStep.xml in the config directory, and each opened editor is stored in
 * RuntimeData.WinStepEdier.
 */
namespace WpfBTS.Utils
{
using BTSDALib;
    using Common;
    using Common.Resource;
    using Infrastructure.Extensions;
    using Network;
    using Network.FtpCnd;
    using Network.NWPacket.RecvPacket;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using WpfBTS.ViewModel;
    using WpfCommon;
    using WpfCommon.Models;
    using WpfControl.Resource;
    using WpfControl.Utils;
    using WpfStep.View;
    using WpfStep.ViewModel;
    using WpfCommon.Models.Step;
    partial class ChlViewRightMenuUtil
    {
        /// <summary>
        /// Runs the guards for BMS entries in a fixed order: channel present, a Client, device
        /// support, two server flags, CAN FD for the two dynamic/interval types, not calibrating,
        /// Allow, then the general OnMenuOpening checks. On any exception it logs, shows the
        /// message as the tooltip and returns false.
        /// </summary>
        private static bool OnMenuBmsOpening(SysConfigParam sysConfig, IClient iclient, Channel currChl, List<Channel> listChl, UserManager.type t, ChlRightMenuItem menuItem = null) //do not pass in ref SysConfigParam, or you will change the current param !!!
        {
            try
            {
                if (null == currChl)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTip = Resource.selectChlNull;
                    }
                    return false;
                }
                // Any IClient that is not a Client cannot offer these functions and is rejected
                // here.
                Client client = iclient as Client;
                if (null == client)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTip = Resource.disableSvrFunc;
                    }
                    return false;
                }

                // If the device is not found, dev is null and both device checks below are
                // skipped, so only the server-side flags gate the entry.
                Device dev = client.LookForDev(currChl.DevType, currChl.DevID);
                if (null != dev && !dev.EnableBmsCommTimeAdjacentInterval)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTip = Resource.pleaseUpdateZwj;
                    }
                    return false;
                }

                if (!client.AllowUpgradeBmsDataBin)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTip = Resource.SvrNotEnableBmsBit;
                    }
                    return false;
                }

                if (!client.AllowUpgradeBmsCommTimeAdjacentInterval)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTip = Resource.pleaseUpgradeSvr;
                    }
                    return false;
                }


                // CAN FD is required only for these two types. The device is checked first and
                // then the server, so the tooltip names which side lacks support (ZwjVersion or
                // ServerVersion).
                if (UserManager.type.BMS_DYNAMIC == t || UserManager.type.BMS_INTERVAL == t)
                {
                    if (null != dev)
                    {
                        if (!dev.EnableCanFdBinData)
                        {
                            if (null != menuItem)
                            {
                                menuItem.ToolTip = string.Format(Resource1.VerNotEnableCanFdData, Resource.ZwjVersion);
                            }
                            return false;
                        }
                    }

                    if (!client.AllowCanFD)
                    {
                        if (null != menuItem)
                        {
                            menuItem.ToolTip = string.Format(Resource1.VerNotEnableCanFdData, Resource.ServerVersion);
                        }
                        return false;
                    }
                }


                if (currChl.IsCaling)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTip = Resource.caliing;
                    }
                    return false;
                }

                // Allow receives the menu item and is left to set its own tooltip, so none is
                // written here.
                if (!Allow(client, t, currChl, menuItem))
                {
                    return false;
                }

                // On success OnMenuOpening clears the tooltip, which removes any stale reason from
                // an earlier evaluation.
                return OnMenuOpening(sysConfig, client, currChl, listChl, menuItem);
            }
            catch (Exception ex)
            {
                if (null != menuItem)
                {
                    menuItem.ToolTip = ex.Message;
                }

                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }
        /// <summary>
        /// General checks shared by channel entries: the channel is enabled, no more than one
        /// channel is selected, and the user has language permission. The first failure sets the
        /// tooltip and returns false; exceptions are logged and also return false.
        /// </summary>
        internal static bool OnMenuOpening(SysConfigParam sysConfig, IClient client, Channel currChl, List<Channel> listChl, ChlRightMenuItem menuItem = null) //do not pass in ref SysConfigParam, or you will change the current param !!!
        {
            try

            {
                if (!IsChlEnable(currChl, menuItem))
                {
                    return false;
                }

                // Only a multi-selection is rejected; an empty listChl passes this check.
                if (listChl.Count > 1)
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTip = Common.Resource.Resource.CannotSelectMultipleChannels;
                    }
                    return false;
                }

                if (!IsLanguageValid(client, currChl, sysConfig.Language))
                {
                    if (null != menuItem)
                    {
                        menuItem.ToolTip = Common.Resource.Resource.noLanguagePopedom;
                    }
                    return false;
                }

                // Clearing the tooltip on success matters because the same item may have shown a
                // failure reason the last time the menu opened.
                if (null != menuItem)
                {
                    menuItem.ToolTip = string.Empty;
                }
                return true;
            }
            catch (Exception ex)
            {
                if (null != menuItem)
                {
                    menuItem.ToolTip = ex.Message;
                }

                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }
        /// <summary>
        /// The return value says whether the item is shown; enable says whether it can be clicked.
        /// A tag item (nonzero ChannelTagID) is shown if at least one selected channel lacks that
        /// tag. For example, channels tagged {3} and {3,5} with tag 5 give canAdd true. The parent
        /// item (tag 0) is always shown, but is enabled only when it has a visible sub item. A null
        /// item returns false.
        /// </summary>
        private static bool OnMenuAddTagChannelOpening(List<Channel> listChl, ChlRightMenuItem menuItem, out bool enable)
        {
            // The out value must be set before any return, so it starts true. Tag items and
            // failure returns leave it true.
            enable = true;
            try
            {
                if (null == menuItem)
                {
                    return false;
                }
                if (0 != menuItem.ChannelTagID) //如果是标签面板的话
                {
                    // With an empty channel list the loop never runs, canAdd stays false, and the
                    // tag item is hidden.
                    var canAdd = false;
                    foreach (var item in listChl)
                    {
                        if (!item.ListChannelTagID.Contains(menuItem.ChannelTagID))
                        {
                            canAdd = true; //新添加标签，任意通道不含有当前标签ID
                            break;
                        }
                    }
                    if (!canAdd)
                    {
                        return false;
                    }
                }
                else if (null == menuItem.SubItems)
                {
                    // A parent with no sub items stays visible but is disabled.
                    enable = false;
                }
                else
                {
                    enable = menuItem.SubItems.Any(item => item.IsVisible);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }

        /// <summary>
        /// Mirror of the add check. A tag item is shown only if every selected channel already has
        /// that tag. For example, {3} and {3,5} with tag 5 are hidden because the first channel
        /// lacks 5, while tag 3 is shown. An empty list keeps canDelete true, so the item is shown.
        /// </summary>
        private static bool OnMenuDeleteTagChannelOpening(List<Channel> listChl, ChlRightMenuItem menuItem, out bool enable)
        {
            enable = true;
            try
            {
                if (null == menuItem)
                {
                    return false;
                }
                if (0 != menuItem.ChannelTagID) //如果是标签面板的话
                {
                    var canDelete = true;
                    foreach (var item in listChl)
                    {
                        if (!item.ListChannelTagID.Contains(menuItem.ChannelTagID))
                        {
                            canDelete = false; //存在任意通道不含有当前标签ID，则不允许删除
                            break;
                        }
                    }
                    if (!canDelete)
                    {
                        return false;
                    }
                }
                else if (null == menuItem.SubItems)
                {
                    enable = false;
                }
                else
                {
                    // Same rule as for the add parent: enabled only when some sub item is visible.
                    enable = menuItem.SubItems.Any(item => item.IsVisible);
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format(" {0}", ex.ToString()));
                return false;
            }
        }
        #region 开一次始
        /// <summary>
        /// Single start. It runs the opening and parallel-range checks, then sends 9S cases to
        /// their own path. Otherwise it seeds the editor according to StepDisplayMode and shows it
        /// modally. On OK it filters the chosen channels, attaches GlobalPrt, sends the step,
        /// stores the backup choice, saves the step to DefaultStep.xml and logs.
        /// </summary>
        public static void OnMenuStartSingle(SysConfigParam sysConfig, IClient iclient, Common.Channel chl, List<Common.Channel> listChl, List<Common.Channel> listAllChl, DeviceTreeNode currNode, bool bProduction = false)
        {
            if (!OnMenuStartSingleOpening(sysConfig, iclient, chl, listChl))
            {
                return;
            }
            // The range check runs before the 9S branch, so it applies to both paths.
            if (!CheckParalRange(chl))
            {
                return;
            }

            // Either the client type or the channel's device type is enough to choose the 9S path.
            if (iclient is Client9 || Common.DevType.Is9S(chl.DevType)) //九路
            {
                OnMenuStartSingle9s(sysConfig, iclient, chl, listChl, listAllChl, currNode, bProduction);
                return;
            }

            Client client = iclient as Client;
            if (null == client)
            {
                return;
            }
            StepModel stepModel = null;
            Step step = null;
            // After a successful start the step is written back to this same path. As a result,
            // the next Xml-mode start reopens the step last started.
            string path = Path.Combine(BTS.ConfigDir(), "DefaultStep.xml");
            // In Xml mode the stored file is used only if it exists. In ModelLimit mode the
            // channel's current step is fetched from the server. In any other mode both seeds stay
            // null.
            if (SystemSet.StepDisplayType.Xml == sysConfig.sysSet.StepDisplayMode)
            {
                if (File.Exists(path)) //单击开始用原先保存的工步内容
                {
                    stepModel = new StepModel();
                    stepModel.FullPath = path;
                }
            }
            else if (SystemSet.StepDisplayType.ModelLimit == sysConfig.sysSet.StepDisplayMode)
            {
                step = BTSDALib.StepHelper.GetStep(chl, client.SvrIP, sysConfig.sysSet.HideCtrlStepID);
                // SN is blanked on the fetched step so that its previous value is not carried into
                // the new start.
                step.SN = "";
            }

            var window = new WinStepEditer();
            RuntimeData.WinStepEdier = window;
            // The constructor overload depends on the display mode. The range list is taken from
            // the first selected channel, so listChl must not be empty here.
            var vm = sysConfig.sysSet.StepDisplayMode == SystemSet.StepDisplayType.ModelLimit
                                                 ? new WinStepEditerViewModel(step, listChl.First().ListParalRange, chl)
                                                 : new WinStepEditerViewModel(stepModel, listChl.First().ListParalRange, chl);
            vm.StartDev = client.LookForDev(chl.DevType, chl.DevID);
            vm.Client = client;
            vm.EditerTitle = Resource.singleStart;
            vm.DevType = chl.DevType;
            vm.ViewType = StepEditerViewType.Start;
            // Every selected channel appears ticked in the dialog. Each row wraps its Channel,
            // which is read back after OK.
            vm.ChannelList = listChl.Select(item => new MainChannelModel(item)
            {
                DevID = item.DevID,
                XwjID = item.XwjID,
                ChlID = item.ChlIDDisplay,
                UnitID = item.UnitIDDisplay,
                ChlRemark = item.Remark,
                IsSelected = true
            }).ToList();
            vm.CurrRange = listChl.First().ChgParalRange;
            vm.CurrRangeList = listChl.First().ListParalRange;
            vm.VoltRange = listChl.First().VoltRange;
            // The dialog opens with auto backup switched on and the last saved default backup
            // parameters.
            vm.IsSetAutoBackUp = true;
            vm.AutoBackUpVM = new AutoBackUpViewModel(BackupManager.GetDefault());
            if (SystemSet.StepDisplayType.ModelLimit == sysConfig.sysSet.StepDisplayMode)
            {
                // Only in ModelLimit mode, and only when the fetched step lacks XML info, is a
                // DownloadStepGuidFileManager created for this step, channel and view model.
                if (!step.HasXmlInfo())
                {
                    DownloadStepGuidFileManager stepGuid = new DownloadStepGuidFileManager(step, chl, vm);
                }
            }
            window.DataContext = vm;
            window.Owner = Application.Current.MainWindow;
            // InitWinConfig is called after DataContext and Owner are assigned.
            window.InitWinConfig();

            // Cancelling returns before anything is sent. Backup settings and DefaultStep.xml stay
            // untouched.
            if (window.ShowDialog() != true)
                return;

            // Only rows still ticked are kept. The remark edited in the dialog goes into both
            // StartRemark and Remark, and the barcode is copied onto the Channel before sending.
            listChl = vm.ChannelList.Where(item => item.IsSelected)
                            .Select(item =>
                            {
                                item.Channel.StartRemark = item.ChlRemark;
                                item.Channel.Remark = item.ChlRemark;
                                item.Channel.Barcode = item.BarCode;
                                return item.Channel;
                            }).ToList();
            // Channels that cannot start are then dropped: the work type must allow a start, both
            // online flags must be set and the channel must be unlocked.
            listChl = listChl.Where(item => WorkType.AllowStart(item.WorkTypee) && item.IsOnline && item.IsAuxOnline && !item.Locked).ToList();
            // When starting on free channels is not allowed, the six listed work types are
            // excluded on top of the AllowStart rule.
            if (!sysConfig.sysSet.AllowStartWhenFree)
            {
                listChl = listChl.Where(table => (table.WorkTypee != WorkType.type.NONE &&
                                                   table.WorkTypee != WorkType.type.BUSY &&
                                                   table.WorkTypee != WorkType.type.TESTING &&
                                                   table.WorkTypee != WorkType.type.TESTED &&
                                                   table.WorkTypee != WorkType.type.FINISHUPGRADEFIVE &&
                                                   table.WorkTypee != WorkType.type.UPGRADING)).ToList();
            }
            Step _step = vm.StartStep;
            // GlobalPrt for this device's DevUid is attached just before sending. The copy saved
            // below therefore includes it.
            _step.GlobalPrt = SysGlobalPrt.Load(sysConfig.GlobalPrtApplyToAll, chl.DevUid);
            client.SendStartStep(listChl, _step, null, sysConfig.sysSet.IsBusIndexMap);

            // The backup choice made in this dialog becomes the default that the next start dialog
            // opens with.
            if (vm.IsSetAutoBackUp)
            {
                BackupManager.SetIsSetBackup(true);
                BackupManager.SetDefault(vm.AutoBackUpVM.BackupParam);
            }
            else
            {
                BackupManager.SetIsSetBackup(false);
            }

            // Saved only after sending. OnMenuResetStep also reads this file for WholePrt.
            XmlStep.SaveStepFile(path, _step, AutoVersion.Version);
            LogAction.WriteLine(LogAction.LogType.STEPSTART_CHL, client.UserInfo.UserStr, " ", listChl, _step.StartStepID.ToString());
            vm.Dispose();
        }
        #endregion
        #region 一次开始9S
        /// <summary>
        /// 9S single start. It always seeds from GetStep9 and overlays the start info of the
        /// channel's current test, with no display-mode choice. It attaches no GlobalPrt, has no
        /// AllowStartWhenFree filter and does not save DefaultStep.xml, and it sends through
        /// Client9.StartTest. When called directly rather than from OnMenuStartSingle, the opening
        /// checks are not run.
        /// </summary>
        public static void OnMenuStartSingle9s(SysConfigParam sysConfig, IClient iclient, Channel chl, List<Channel> listChl, List<Channel> listAllChl, DeviceTreeNode currNode, bool bProduction = false)
        {
            Client9 client = iclient as Client9;
            if (null == client)
            {
                return;
            }
            // The current test ID is resolved from the channel's TestID. It is used only to look
            // up the previous start info below.
            uint currTestID = Common.MySqlHelper9.GetCurrTestID(chl.SvrIP, chl.Zwj.Nuid, chl.RealChlID, chl.TestID);
            Step9 exampleStep = BTSDALib.StepHelper.GetStep9(chl, chl.SvrIP);
            if (null != exampleStep)
            {
                // Values from the previous start (battery model, batch as SN, names, creator) are
                // copied into the seed step, so the dialog shows them prefilled. If there is no
                // example step or no info, this is skipped.
                var info = MySqlHelper9.GetStartInfo(chl.SvrIP, chl.Zwj.Nuid, chl.RealChlID, currTestID);
                if (null != info)
                {
                    exampleStep.BatteryStyle = info.battery_model;
                    exampleStep.SN = info.batch;
                    exampleStep.TestName = info.stepname;
                    exampleStep.Creator = info.creator;
                    exampleStep.StepName = info.filename;
                }
            }

            var window = new WinStepEditer9s();
            RuntimeData.WinStepEdier = window;
            var vm = new WinStepEditer9sViewModel(exampleStep, listChl.First().ListParalRange, chl);
            vm.EditerTitle = Resource.singleStart;
            vm.DevType = chl.DevType;
            vm.ViewType = StepEditerViewType.Start;
            vm.ChannelList = listChl.Select(item => new MainChannelModel(item)
            {
                DevID = item.DevID,
                XwjID = item.XwjID,
                ChlID = item.ChlIDDisplay,
                UnitID = item.UnitIDDisplay,
                ChlRemark = item.Remark,
                IsSelected = true
            }).ToList();
            vm.CurrRange = listChl.First().ChgParalRange;
            vm.CurrRangeList = listChl.First().ListParalRange;
            vm.VoltRange = listChl.First().VoltRange;
            vm.IsSetAutoBackUp = true;
            vm.AutoBackUpVM = new AutoBackUpViewModel(BackupManager.GetDefault());

            window.DataContext = vm;
            window.Owner = Application.Current.MainWindow;
            window.InitWinConfig();

            if (window.ShowDialog() != true)
                return;

            listChl = vm.ChannelList.Where(item => item.IsSelected)
                            .Select(item =>
                            {
                                item.Channel.StartRemark = item.ChlRemark;
                                item.Channel.Remark = item.ChlRemark;
                                item.Channel.Barcode = item.BarCode;
                                return item.Channel;
                            }).ToList();
            // Same start filter as the non-9S path, but without the AllowStartWhenFree
            // restriction.
            listChl = listChl.Where(item => WorkType.AllowStart(item.WorkTypee) && item.IsOnline && item.IsAuxOnline && !item.Locked).ToList();
            Step9 _step = vm.GetStartStep();
            client.StartTest(_step, listChl);

            if (vm.IsSetAutoBackUp)
            {
                BackupManager.SetIsSetBackup(true);
                BackupManager.SetDefault(vm.AutoBackUpVM.BackupParam);
            }
            else
            {
                BackupManager.SetIsSetBackup(false);
            }
            LogAction.WriteLine(LogAction.LogType.STEPSTART_CHL, client.UserInfo.UserStr, " ", listChl, _step.StartStepID.ToString());
            vm.Dispose();
        }
        #endregion
        #region 循环启动
        /// <summary>
        /// Restarts the channel's current step in cycle mode. It checks the client, the opening
        /// rules, the parallel range, the maximum step count, the existence of a history test and
        /// the user's confirmation. It then flushes, logs, and either sends at once or defers
        /// sending until a step file download completes.
        /// </summary>
        public static void OnMenuCycleStart(SysConfigParam sysConfig, IClient iclient, Common.Channel chl, List<Common.Channel> listChl)
        {
            Client client = iclient as Client;
            if (null == client)
            {
                return;
            }
            if (!OnMenuCycleStartOpening(sysConfig, client, chl, listChl))
            {
                return;
            }
            if (!CheckParalRange(chl))
            {
                return;
            }
            Step step = BTSDALib.StepHelper.GetStep(chl, client.SvrIP, sysConfig.sysSet.HideCtrlStepID);
            // A null step skips the count check. The limit depends on the device type.
            if (null != step && step.ListStep.Count > Step.MaxStepCount(chl.DevType))
            {
                MessageBoxEx.ShowError(string.Format(Resource1.stepCount, Step.MaxStepCount(chl.DevType)), null, null);
                return;
            }

            // A current test ID of 0 means there is no history test to cycle from.
            if (0 == MySql.GetCurrTestID(chl))
            {
                MessageBoxEx.ShowError(Resource.noHisTestCycleStart, Resource.tip, null);
                return;
            }

            if (MessageBoxResult.Yes != MessageBoxEx.ShowQuestion(Resource.makesureCycleStart, Resource.ask, null, MessageBoxButton.YesNo))
            {
                return;
            }
            // The flush is sent only after the user confirms and before any start command.
            client.SendFlushDf(chl.DevType, chl.DevID);
            LogAction.WriteLine(LogAction.LogType.CYCLE, client.CurrUserName, " ", listChl, step.StartStepID.ToString());
            // Without XML info the step file is downloaded first. Sending then happens in
            // GuidManager_DownloadFinish, so this method returns early. ParentClient is set
            // because that handler sends through it.
            if(!step.HasXmlInfo())
            {
                DownloadStepGuidFileManager stepGuidFileManager = new DownloadStepGuidFileManager(step, chl);
                stepGuidFileManager.ParentClient = client;
                stepGuidFileManager.DownloadFinish += GuidManager_DownloadFinish;
                stepGuidFileManager.RunDownLoadStepCnd();
                return;
            }

            // One barcode is built for chl only, read from the database for the channel's current
            // TestID so the cycle start keeps the same barcode. listChl is used here only for the
            // log entry.
            BarcodeDefine barcode = new BarcodeDefine();
            barcode.DevType = (byte)chl.DevType;
            barcode.DevID = (int)chl.DevID;
            barcode.UnitID = (int)chl.UnitID;
            barcode.ChlID = chl.ChlID;
            barcode.Barcode = Common.MySql.GetBarcode(chl.SvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, (uint)chl.TestID);
            List<BarcodeDefine> listBarcode = new List<BarcodeDefine>() { barcode };

            // Only the first simulation stage found has its file loaded.
            foreach (var item in step.ListStep) //轮询阶段是仿真文件，则加载
            {
                if (StepType.type.SIMULATION == item.StepTypee)
                {
                    SimFile.LoadSimFile(item.Limit.simStep);
                    break;
                }
            }
            // IsCycleStart is set on the step object before it is sent.
            step.IsCycleStart = true;
            client.SendStartStep(chl.DevType, chl.DevID, step, listBarcode, null, null, false);
        }

        /// <summary>
        /// Finishes a deferred cycle start once the step file download completes. It repeats the
        /// barcode, simulation-file and IsCycleStart steps of OnMenuCycleStart, using the manager's
        /// Chl and Step, and blocks its calling thread for 500 ms before sending.
        /// </summary>
        private static void GuidManager_DownloadFinish(object sender ,EventArgs e)
        {
            var guidmanager= sender as DownloadStepGuidFileManager;
            if(null == guidmanager)
                return;
            // OnMenuCycleStart always sets ParentClient; a manager without one sends nothing.
            if(null == guidmanager.ParentClient)
                return;
            Thread.Sleep(500); //启动有点慢，需要延时
            Common.Channel chl = guidmanager.Chl;
            BarcodeDefine barcode = new BarcodeDefine();
            barcode.DevType = (byte)chl.DevType;
            barcode.DevID = (int)chl.DevID;
            barcode.UnitID = (int)chl.UnitID;
            barcode.ChlID = chl.ChlID;
            barcode.Barcode = Common.MySql.GetBarcode(chl.SvrIP, (byte)chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, (uint)chl.TestID);
            List<BarcodeDefine> listBarcode = new List<BarcodeDefine>() { barcode };

            foreach (var item in guidmanager.Step.ListStep) //轮询阶段是仿真文件，则加载
            {
                if (StepType.type.SIMULATION == item.StepTypee)
                {
                    SimFile.LoadSimFile(item.Limit.simStep);
                    break;
                }
            }
            guidmanager.Step.IsCycleStart = true;
            ((Client)guidmanager.ParentClient).SendStartStep(chl.DevType, chl.DevID, guidmanager.Step, listBarcode, null, null, false);
        }
        #endregion
        #region 从当前重新开始
        /// <summary>
        /// Resets the running step from its current position. It checks the opening rules and sends
        /// 9S cases to OnMenuResetStep9. It requires parallel channels to match, seeds the editor
        /// from the server step with WholePrt taken from DefaultStep.xml, sends the reset on OK,
        /// and writes only WholePrt back to the file.
        /// </summary>
        public static void OnMenuResetStep(SysConfigParam sysConfig, IClient iclient, Common.Channel chl, List<Common.Channel> listChl, List<Common.Channel> listAllChl, DeviceTreeNode currNode, bool bProduction = false)
        {
            if (!OnMenuResetStepOpening(sysConfig, iclient, listChl))
            {
                return;
            }
            if (iclient is Client9 || Common.DevType.Is9S(chl.DevType)) //九路
            {
                OnMenuResetStep9(sysConfig, iclient, chl, listChl);
                return;
            }

            Client client = iclient as Client;
            if (null == client)
            {
                return;
            }

            // Every parallel channel must have the same charge current range and an identical
            // step-range list, compared element by element. The first mismatch shows a message and
            // aborts. For example, [1,2] against [1,3] fails at i=1 with paralErr2.
            if (chl.ParallChls.Count > 0)
            {
                foreach (var paralChl in chl.ParallChls)
                {
                    if (chl.ChgCurrRange != paralChl.ChgCurrRange)
                    {
                        MessageBoxEx.Show(Resource.paralErr1, Resource.tip);
                        return;
                    }
                    if (chl.ListStepRange.Count != paralChl.ListStepRange.Count)
                    {
                        MessageBoxEx.Show(Resource.paralErr2, Resource.tip);
                        return;
                    }
                    for (int i = 0; i < chl.ListStepRange.Count; i++)
                    {
                        if (chl.ListStepRange[i] != paralChl.ListStepRange[i])
                        {
                            MessageBoxEx.Show(Resource.paralErr2, Resource.tip);
                            return;
                        }
                    }
                }
            }

            Step step = BTSDALib.StepHelper.GetStep(chl, client.SvrIP, sysConfig.sysSet.HideCtrlStepID);
            // The SN is read from the database only for steps that carry XML info.
            if (step.HasXmlInfo())
            {
                step.SN = MySql.GetSn(chl, 0);
            }
            Step oldStep = null;
            string path = Path.Combine(BTS.ConfigDir(), "DefaultStep.xml");
            // WholePrt comes from the last saved start file rather than from the server step. If
            // the file is missing or fails to load, the server value stays.
            if (File.Exists(path))
            {
                oldStep = new XmlStep().LoadFile(path, WpfCommon.RuntimeData.SysConfig.sysSet.ByteCodePath, null);
                if (null != oldStep)
                {
                    step.WholePrt = oldStep.WholePrt; //终止式不能重置
                }
            }

            var window = new WinStepEditer();
            RuntimeData.WinStepEdier = window;
            var vm = new WinStepEditerViewModel(step, listChl.First().ListParalRange, chl);
            // Steps without XML info get a DownloadStepGuidFileManager bound to this view model,
            // as in single start.
            if (!step.HasXmlInfo())
            {
                DownloadStepGuidFileManager stepGuid = new DownloadStepGuidFileManager(step, chl, vm);
            }
            vm.StartDev = client.LookForDev(chl.DevType, chl.DevID);
            vm.Client = client;
            vm.EditerTitle = Resource.resetStep;
            vm.DevType = chl.DevType;
            vm.ViewType = StepEditerViewType.ResetStep;
            // Both start IDs are zeroed so the editor lets the user pick any step, starting from
            // the first.
            vm.EditingStep.MinStartStepID = 0;
            vm.EditingStep.StartStepID = 0; //为了计算传给上面调用的方法中，也要干掉
            vm.ChannelList = listChl.Select(item => new MainChannelModel(item)
            {
                DevID = item.DevID,
                XwjID = item.XwjID,
                ChlID = item.ChlIDDisplay,
                UnitID = item.UnitIDDisplay,
                ChlRemark = item.Remark,
                IsSelected = true
            }).ToList();
            vm.CurrRange = listChl.First().ChgParalRange;
            vm.CurrRangeList = listChl.First().ListParalRange;
            vm.VoltRange = listChl.First().VoltRange;
            window.DataContext = vm;
            window.Owner = Application.Current.MainWindow;
            window.InitWinConfig();

            if (window.ShowDialog() != true)
                return;

            Step _step = vm.StartStep;
            _step.GlobalPrt = SysGlobalPrt.Load(sysConfig.GlobalPrtApplyToAll, chl.DevUid);
            // The client is given this sysConfig before SendResetStep is called.
            client.sysConfig = sysConfig;
            client.SendResetStep(chl, _step, null, false, true);
            // Only WholePrt from the edited step is written into the loaded file; the rest of
            // DefaultStep.xml is kept. When no file existed, nothing is saved.
            if (null != oldStep)
            {
                oldStep.WholePrt = _step.WholePrt;
                XmlStep.SaveStepFile(path, oldStep, AutoVersion.Version);
            }
            // Reset is logged as UPDATA_STEP, with the chosen start step ID.
            LogAction.WriteLine(LogAction.LogType.UPDATA_STEP, client.UserInfo.UserStr, " ", listChl, _step.StartStepID.ToString());
            vm.Dispose();
        }
        #endregion
    }
}
