/*
 * Handlers in this part of the frame open the channel-information dialog, manage the step-log
 * window, and drive the data tree grid's expand and collapse state. ChlInfo_Click checks how the
 * data was opened (database, NDAX, NDA or NDF). It collects channel, test, step and version
 * details from that source into a WinChannelInfoViewModel and shows it in a modal WinChannelInfo.
 * Double-clicking a log entry walks the tree rows, expanding cycle, step and data levels until the
 * matching record is selected. The layer buttons keep the IsExpandCycle, IsExpandStep and
 * IsExpandData flags consistent with each other. Both Enter-key handlers share one timestamp to
 * throttle reloads.
 */
using BTSDALib;
using Common;
using CommonDa;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WpfBTSDALib.View.DataView;
using WpfBTSDALib.View.Windows;
using WpfBTSDALib.ViewModel;
using WpfCommon;
using WpfCommon.Models.Step;
using WpfControl.Utils;

namespace WpfBTSDALib.View.UserControls
{
    /// <summary>
    /// UcDAChildFrame.xaml 的交互逻辑
    /// </summary>
    public partial class UcDAChildFrame : UserControl
    {
        /// <summary>
        /// Builds the channel-information view model from the current data source and shows it
        /// modally. Each of the four branches ends the same way: Init, ShowDialog, then Dispose
        /// once the dialog closes. A data source that matches no branch shows nothing. Any
        /// exception is written to the log file rather than shown.
        /// </summary>
        private void ChlInfo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                SysConfigParam sysConfig = RuntimeData.SysConfig;
                string sv = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                var chl = vm.BTSDataa.Chl;
                // Database branch: it needs a loaded channel, and it fills that channel's ranges
                // and step data from MySQL queries before the dialog reads them.
                if (vm.BTSDataa.OpenFileTypee == BTSData.OpenFileType.DB
                    && chl != null)
                {
                    uint testid = chl.TestID;
                    // A TestID of 0 means the channel holds no test id yet, so the current test id
                    // is queried instead; the queried value is used only for the dialog's TestID
                    // and the history backup lookup.
                    if (testid == 0)
                    {
                        testid = Common.MySql.GetCurrTestID(chl);
                    }
                    // GetChlRange fills range fields on chl in place, and the two following
                    // queries replace its step-range list and parallel-channel list, so these
                    // calls must come before the loop that copies ranges.
                    Common.MySql.GetChlRange(chl.SvrIP, chl);
                    chl.ListStepRange = Common.MySql.GetCurStepRange(chl.SvrIP, chl);
                    chl.ParallChls = Common.MySql.GetParalChls(chl.SvrIP, chl);
                    // Each parallel channel inherits the primary channel's charge and discharge
                    // current ranges and has the primary's step ranges appended to whatever its
                    // own list already holds.
                    foreach (var mChl in chl.ParallChls)
                    {
                        mChl.ChgCurrRange = chl.ChgCurrRange;
                        mChl.DchgCurrRange = chl.DchgCurrRange;
                        mChl.ListStepRange.AddRange(chl.ListStepRange);
                    }
                    Common.MySql.GetStepInfo(chl);

                    Common.Step step = vm.BTSDataa.GetStep();
                    var noteInfo = Common.MySql.GetTestNoteChlInfo(chl, -1);

                    // stepNode stays null unless image display mode is selected and
                    // DefaultStep.xml exists in the config directory; the view model then has no
                    // step image template to use.
                    StepModel stepNode = null;
                    var file = Path.Combine(Common.BTS.ConfigDir(), "DefaultStep.xml");
                    if (sysConfig.sysSet.StepDisplayMode == Common.SystemSet.StepDisplayType.IMAGE
                        && File.Exists(file))
                    {
                        stepNode = new StepModel();
                        stepNode.FullPath = file;
                    }

                    WinChannelInfoViewModel winChannelInfo = new WinChannelInfoViewModel()
                    {
                        FormTypee = WinChannelInfoViewModel.FormType.HisTest,
                        Channel = chl,
                        TestID = testid,
                        NdaVersion = "NDC VERSION " + vm.BTSDataa.Ndc.RealNdcVersion.ToString(),
                        ClientVersion = string.Format("BTS Client {0}({1})",sv,Common.EditInfo.ProductDate),
                        _sysConfig = sysConfig,
                        FormationName = noteInfo.FormationName,
                        StepName = noteInfo.StepName,
                        step = step,
                        stepNode = stepNode,
                        CurrStepID = (int)chl.StepID,
                        StartTime = Common.MySql.GetStartTime(chl, chl.TestID),
                        BarCode = Common.MySql.GetBarcode(chl),
                        CurrRange = chl.ChgParalRange,
                        CurrRangeList = chl.ListParalRange,
                    };
                    // Backup parameters are looked up among the live backup settings first; only
                    // when none exist does the history lookup run, which also takes the test id.
                    // The backup directory is left unset if both return null.
                    var param = Common.BackupManager.GetParam(chl.SvrIP, chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID);
                    if (param == null) 
                    {
                        param = Common.BackupManagerHis.GetParam(chl.SvrIP, chl.DevType, (int)chl.DevID, (int)chl.UnitID, chl.ChlID, testid);
                    }
                    if (param != null)
                    {
                        winChannelInfo.BackUpDir = param.BackupDir;
                    }
                    // Serial numbers and the Zwj version come from the loaded data object, and the
                    // other version arguments are passed empty.
                    winChannelInfo.OnGetZwjSn(vm.BTSDataa.ZwjSn);
                    winChannelInfo.OnGetXwjSn(vm.BTSDataa.XwjSn);
                    winChannelInfo.GetVersionInfo(vm.BTSDataa.ZwjVer, "", "", "", "");
                    winChannelInfo.StartType = WinStartType.FromNdfx;
                    winChannelInfo.Init();
                    WinChannelInfo wnd = new WinChannelInfo();
                    wnd.DataContext = winChannelInfo;
                    wnd.ShowDialog();
                    winChannelInfo.Dispose();
                }
                else if (vm.BTSDataa.OpenFileTypee == BTSData.OpenFileType.NDAX)/*ndax*/
                {
                    // NDAX branch: nothing is shown when no file is loaded.
                    if (vm.BTSDataa.File == null)
                    {
                        return;
                    }
                    Common.Step step = vm.BTSDataa.GetStep();
                    Common.DevType.type type = vm.BTSDataa.Chl.DevType;
                    Common.XmlTestInfo testInfo = vm.BTSDataa.GetXmlTestInfo();
                    StepModel stepNode = null;
                    var file = Path.Combine(Common.BTS.ConfigDir(), "DefaultStep.xml");
                    if (sysConfig.sysSet.StepDisplayMode == Common.SystemSet.StepDisplayType.IMAGE
                        && File.Exists(file))
                    {
                        stepNode = new StepModel();
                        stepNode.FullPath = file;
                    }
                    WinChannelInfoViewModel winChannelInfo = new WinChannelInfoViewModel()
                    {
                        FormTypee = WinChannelInfoViewModel.FormType.NdaxFile,
                        Channel = testInfo.Chl,
                        TestID = testInfo.TestID,
                        NdaVersion = "NDC VERSION " + vm.BTSDataa.Ndc.RealNdcVersion.ToString(),
                        _sysConfig = sysConfig,
                        FormationName = testInfo.Formation,
                        ModifyCount = testInfo.ModifyCount + 1,
                        StepName = testInfo.StepName,
                        step = step,
                        stepNode = stepNode,
                        CurrStepID = (int)chl.StepID,
                        StartTime = testInfo.StartTime,
                        BarCode = testInfo.Barcode,
                        CurrRange = chl.ChgParalRange,
                        CurrRangeList = chl.ListParalRange,
                    };
                    // VersionInfo.xml is expected in the same directory as the main NDC file, and
                    // its contents replace the client version set above.
                    string filePath = Path.GetDirectoryName(vm.BTSDataa.Ndc.FullFilePathMain) + "\\VersionInfo.xml";
                    Common.XmlVersionInfo xvi = new Common.XmlVersionInfo();
                    xvi.LoadFile(filePath);

                    // Files that report Is9s take their step from GetStep9 and their calibration
                    // time and hardware and firmware versions from UnitInfo9 when it exists. Other
                    // files take server, Zwj, main and auxiliary Xwj versions and serial numbers
                    // from the XML instead.
                    if (vm.BTSDataa.File.Is9s())
                    {
                        Common.Step9 step9 = vm.BTSDataa.GetStep9();
                        winChannelInfo.step9 = step9;
                        winChannelInfo.StepName = testInfo.StepName;
                        if (xvi != null)
                        {
                            if (xvi.UnitInfo9 != null)
                            {
                                winChannelInfo.CaliTime = xvi.UnitInfo9.m_CaliTime.ToDateTimeStr();
                                winChannelInfo.HardwareVer = xvi.UnitInfo9.m_wUnitHardWareVer;
                                winChannelInfo.FirewareVer = xvi.UnitInfo9.m_wUnitFirmWareVer;
                            }
                            winChannelInfo.SvrVer = Common.StrChg.ByteToStr(xvi.ZwjVer.btServerVer, true);
                            winChannelInfo.ClientVersion = Common.StrChg.ByteToStr(xvi.ZwjVer.btCurSClientVer, true);
                        }
                    }
                    else
                    {
                        winChannelInfo.NdcFileDir = vm.BTSDataa.Ndc.FullFilePathMain;
                        winChannelInfo.SvrVer = Common.StrChg.ByteToStr(xvi.ZwjVer.btServerVer,true);
                        winChannelInfo.ZwjVer = Common.StrChg.ByteToStr(xvi.ZwjVer.btZwjVer, true);
                        winChannelInfo.MainXwjVer = Common.StrChg.ByteToStr(xvi.ZwjVer.btMainXwjVer, true);
                        winChannelInfo.ClientVersion = Common.StrChg.ByteToStr(xvi.ZwjVer.btCurSClientVer, true);
                        // The first auxiliary entry supplies the single AuxXwjVer string. The
                        // dictionary is cleared and then rebuilt from every entry that has version
                        // bytes.
                        if (xvi.ZwjVer.auxXwjVer.Count() > 0)
                        {
                            winChannelInfo.AuxXwjVer = Common.StrChg.ByteToStr(xvi.ZwjVer.auxXwjVer[0].btXwjVer, true);
                            winChannelInfo.DicAuxXwjVer.Clear();
                            foreach (var item in xvi.ZwjVer.auxXwjVer)
                            {
                                if (item.btXwjVer != null)
                                {
                                    // Plus device types key the dictionary by the raw Xwj id;
                                    // other types shift it by one, so an entry with id 0 is stored
                                    // under key 1.
                                    if (Common.DevType.IsPlus(type))
                                    {
                                        winChannelInfo.DicAuxXwjVer[item.btXwjID] = Common.StrChg.ByteToStr(item.btXwjVer, true);
                                    }
                                    else
                                    {
                                        winChannelInfo.DicAuxXwjVer[item.btXwjID + 1] = Common.StrChg.ByteToStr(item.btXwjVer, true);
                                    }
                                }
                            }
                        }
                        winChannelInfo.OnGetZwjSn(xvi.ZwjSn);
                        winChannelInfo.OnGetXwjSn(xvi.ListXwjSN);
                    }
                    winChannelInfo.StartType = WinStartType.FromNdfx;
                    winChannelInfo.Init();
                    WinChannelInfo wnd = new WinChannelInfo();
                    wnd.DataContext = winChannelInfo;
                    wnd.ShowDialog();
                    winChannelInfo.Dispose();
                }
                else if (vm.BTSDataa.OpenFileTypee == BTSData.OpenFileType.Nda)
                {
                    // NDA branch: nothing is shown when no file is loaded. The view model starts
                    // with only its form type and config, and each sub-branch fills the rest.
                    if (vm.BTSDataa.File == null) 
                    {
                        return;
                    }
                    WinChannelInfoViewModel winChannelInfo = new WinChannelInfoViewModel()
                    {
                        FormTypee = WinChannelInfoViewModel.FormType.NdaFile,
                        _sysConfig = sysConfig,
                    };

                    // The Is9sNda branch reads the step, test id, start time and calibration time
                    // through the 9-series readers and builds no step dictionary.
                    if (vm.BTSDataa.File.Is9sNda())
                    {
                        Common.Step9 step9 = vm.BTSDataa.GetStep9();
                        winChannelInfo.step9 = step9;
                        winChannelInfo.TestID = chl.TestID;
                        var devinfo = vm.BTSDataa.Nda.ReadTestInfo9();
                        // The start time is counted from the epoch converted to local time. The
                        // stored value is divided by 1000 and then added as milliseconds, so a
                        // stored 2,000,000 becomes 2,000 ms, two seconds past that base.
                        System.DateTime startTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
                        DateTime time = startTime.AddMilliseconds((long)(devinfo.StartTime / 1000));
                        winChannelInfo.StartTime = time.ToString("yyyy-MM-dd HH:mm:ss");
                        var nda_info9 = vm.BTSDataa.Nda.ReadNdaDevInfo9();
                        if (nda_info9 != null)
                        {
                            if (nda_info9.UnitRng != null)
                            {
                                winChannelInfo.CaliTime = nda_info9.UnitRng.m_CaliTime.ToDateTimeStr();
                            }                            
                        }
                    }
                    else
                    {
                        // Non-9 NDA files: device info, per-test records and version info are
                        // read, and the channel is replaced by the one the data object builds.
                        var DevInfo = vm.BTSDataa.Nda.ReadDevInfo();
                        var TestInfo = vm.BTSDataa.GetNdaTestInfo();
                        var time_line = vm.BTSDataa.Nda.ReadVerInfo();
                        chl = vm.BTSDataa.GetChl();
                        Dictionary<int, Common.Step> stepDict = new Dictionary<int, Common.Step>();
                        Common.Nda.NdaStep.NdaStep nda = new Common.Nda.NdaStep.NdaStep();
                        // When device info is missing, current stays 0 and nda keeps its default
                        // DevType, and both values are then passed into every step conversion.
                        int current = 0;
                        if (DevInfo != null)
                        {
                            nda.DevType = (Common.DevType.type)DevInfo.Value.btDevType;
                            current = (int)DevInfo.Value.stRange.nCur;
                        }
                        // Step files are cleared before any step reading so that sim and guide
                        // files from an earlier read are not mixed in.
                        vm.BTSDataa.Nda.ClearStepFiles();
                        // Version 10 files read script steps and leave stepDict empty, so the
                        // later steps that depend on stepDict do nothing for them.
                        if (vm.BTSDataa.Nda.NdaVer == Common.Nda.NdaFile.FileVer.VERSION_V10)
                        {
                            vm.BTSDataa.Nda.ReadScriptStepInfo();
                        }
                        else
                        {
                            Dictionary<int, Common.Nda.NdaDefine.NdaModifyStepHead> modifyheads;
                            Dictionary<int, List<Common.Nda.NdaStep.NdaStep.nda_step_N29_9>> allStepInfo;
                            // If the step information cannot be read, an error with the NDA error
                            // code is shown and the method returns without opening the dialog.
                            if (!vm.BTSDataa.Nda.ReadStepInfo(out modifyheads, out allStepInfo))
                            {
                                string err = string.Format("{0}：{1}", Common.Resource.Resource.readStepFileErr, vm.BTSDataa.Nda.ErrCode);
                                MessageBoxEx.ShowError(err, Common.Resource.Resource.error);
                                return;
                            }
                            // Each key in the step info becomes one converted Step. Its sim and
                            // guide files are then read into that same Step object, and the guide
                            // file read also receives the channel.
                            foreach (var item in allStepInfo)
                            {
                                stepDict[item.Key] = nda.ChangeFromNdaStep(item.Value, current, nda.DevType);
                                vm.BTSDataa.Nda.ReadSimFile(stepDict[item.Key]);
                                vm.BTSDataa.Nda.ReadGuidFile(stepDict[item.Key], chl);
                            }
                        }

                        // Test records line up with step keys starting at 1: TestInfo[0] sets the
                        // start step of stepDict[1], TestInfo[1] that of stepDict[2], and keys
                        // with no matching entry are skipped.
                        for (var i = 0; i < TestInfo.Count; i++)
                        {
                            if (stepDict.ContainsKey(i + 1))
                            {
                                stepDict[i + 1].StartStepID = (int)TestInfo[i].sStepID;
                            }
                        }

                        // Without version info the client, server and Xwj version fields keep
                        // their defaults. The byte arrays are decoded as UTF-8 without trimming
                        // trailing zero bytes.
                        if (time_line != null)
                        {
                            winChannelInfo.ClientVersion = Encoding.UTF8.GetString(time_line.Value.btCurSClientVer);
                            winChannelInfo.SvrVer = Encoding.UTF8.GetString(time_line.Value.btServerVer);
                            winChannelInfo.ZwjVer = Encoding.UTF8.GetString(time_line.Value.btZwjVer);
                            winChannelInfo.MainXwjVer = Encoding.UTF8.GetString(time_line.Value.btMainXwjVer);
                            if (time_line.Value.auxXwjVer.Length > 0)
                            {
                                winChannelInfo.AuxXwjVer = Encoding.UTF8.GetString(time_line.Value.auxXwjVer[0].btXwjVer);
                                winChannelInfo.DicAuxXwjVer.Clear();
                                foreach (var item in time_line.Value.auxXwjVer)
                                {
                                    if (item.btXwjVer != null)
                                    {
                                        // Same key rule as the NDAX branch: Plus types use the raw
                                        // id, others add one.
                                        if (Common.DevType.IsPlus(chl.DevType))
                                        {
                                            winChannelInfo.DicAuxXwjVer[item.btXwjID] = Encoding.UTF8.GetString(item.btXwjVer);
                                        }
                                        else
                                        {
                                            winChannelInfo.DicAuxXwjVer[item.btXwjID+1] = Encoding.UTF8.GetString(item.btXwjVer);
                                        }
                                    }
                                }
                            }
                        }
                        string Creator = string.Empty;
                        string Infos = string.Empty;
                        // Only the last test record fills the channel, test id, names, start time
                        // and barcode. Barcode, creator and info strings have trailing zero
                        // characters trimmed, while the test name, step name and start time are
                        // decoded as they are.
                        if (TestInfo.Count > 0)
                        {
                            int maxLocation = TestInfo.Count;
                            winChannelInfo.Channel = chl;
                            winChannelInfo.TestID = (uint)TestInfo[maxLocation - 1].nTestID;
                            winChannelInfo.FormationName = Encoding.Default.GetString(TestInfo[maxLocation - 1].chTestName);
                            winChannelInfo.StepName = Encoding.Default.GetString(TestInfo[maxLocation - 1].chStepName);
                            winChannelInfo.StartTime = Encoding.Default.GetString(TestInfo[maxLocation - 1].chStartTimes);
                            winChannelInfo.BarCode = Encoding.Default.GetString(TestInfo[maxLocation - 1].chBarcode).TrimEnd('\0');
                            Creator = Encoding.Default.GetString(TestInfo[maxLocation - 1].chCreators).TrimEnd('\0');
                            Infos = Encoding.Default.GetString(TestInfo[maxLocation - 1].chInfos).TrimEnd('\0');
                        }
                        // ReadZwjSnInfo's result is unwrapped with Value, so this call expects the
                        // file to contain that record.
                        winChannelInfo.OnGetZwjSn(vm.BTSDataa.Nda.ReadZwjSnInfo().Value);
                        winChannelInfo.OnGetXwjSn(vm.BTSDataa.Nda.ReadXwjSnInfo());
                        string mass = string.Empty;
                        // For files other than version 10, a nonzero battery mass is converted to
                        // base mass units, and a zero mass stays an empty string.
                        if (vm.BTSDataa.Nda.NdaVer != Common.Nda.NdaFile.FileVer.VERSION_V10)
                        {
                            if (vm.BTSDataa.Nda.BatteryMass != 0)
                            {
                                mass = Common.SystemUnit.ToBaseValue(vm.BTSDataa.Nda.BatteryMass, Common.Unit.UnitIndex.MASS).ToString();
                            }
                            // Only step 1 receives the mass, creator and remark, and only it is
                            // passed to SetStep as the displayed step. The full dictionary is
                            // still attached, and its size becomes the modify count.
                            if (stepDict.ContainsKey(1))
                            {
                                stepDict[1].BatteryMass = mass;
                                stepDict[1].Creator = Creator;
                                stepDict[1].Remark = Infos;
                                winChannelInfo.SetStep(stepDict[1], vm.BTSDataa);
                            }

                            winChannelInfo.ModifyCount = stepDict.Count;
                            winChannelInfo.DicStep = stepDict;
                        }
                        winChannelInfo.CurrRange = chl.ChgParalRange;
                        winChannelInfo.CurrRangeList = chl.ListParalRange;
                        winChannelInfo.ListNdaTestInfo = TestInfo;
                    }
                    // The version label always names the NDA file version, and files at version 29
                    // or later also get their step version appended.
                    string NdaVersion = "NDA VERSION " + vm.BTSDataa.Nda.NdaVer.ToString();
                    if (vm.BTSDataa.Nda.NdaVer >= Common.Nda.NdaFile.FileVer.VERSION_V29)
                    {
                        var stepver = vm.BTSDataa.Nda.ReadStepVersion();
                        NdaVersion = NdaVersion + " STEP VERSION " + stepver.ToString();
                    }

                    winChannelInfo.NdaVersion = NdaVersion;
                    winChannelInfo.StartType = WinStartType.FromNdfx;
                    winChannelInfo.Init();
                    WinChannelInfo wnd = new WinChannelInfo();
                    wnd.DataContext = winChannelInfo;
                    wnd.ShowDialog();
                    winChannelInfo.Dispose();
                }
                else if (vm.BTSDataa.OpenFileTypee == BTSData.OpenFileType.Ndf)
                {
                    // NDF branch: a new channel object is built from the NDF device info rather
                    // than reused, so any channel already loaded is not changed.
                    WinChannelInfoViewModel winChannelInfo = new WinChannelInfoViewModel()
                    {
                        FormTypee = WinChannelInfoViewModel.FormType.ndfFile,
                        _sysConfig = sysConfig,
                    };
                    chl = new Common.Channel();
                    var devInfo = vm.BTSDataa.Ndf.GetDevInfo();
                    if (devInfo != null)
                    {
                        chl.DevUid = devInfo.dev_uid;
                        chl.UnitID = devInfo.unit_id;
                        chl.ChlID = (int)devInfo.chl_id;
                        chl.TestID = devInfo.test_id;
                        chl.VoltRange = (uint)devInfo.RangVol;
                        // The first range entry becomes the charge current range, and every entry,
                        // including that first one, is also added to the step-range list.
                        if (devInfo.RangInfo.Count > 0)
                        {
                            chl.ChgCurrRange = (float)devInfo.RangInfo[0];
                        }
                        foreach (double range in devInfo.RangInfo)
                        {
                            chl.ListStepRange.Add((float)range);
                        }
                        winChannelInfo.DevType = chl.DevType;
                        winChannelInfo.ZwjVer = devInfo.zwj_ver;
                        winChannelInfo.MainXwjVer = devInfo.xwj_ver;
                        if (devInfo.AuxInfo != null && devInfo.AuxInfo.Count > 0)
                        {
                            winChannelInfo.AuxXwjVer = devInfo.AuxInfo[0].aux_ver;
                            winChannelInfo.DicAuxXwjVer.Clear();
                            // Unlike the NDA and NDAX branches, auxiliary versions here are keyed
                            // by aux_id without any shift.
                            foreach (var aux in devInfo.AuxInfo)
                            {
                                winChannelInfo.DicAuxXwjVer[aux.aux_id] = aux.aux_ver;
                            }
                        }
                        // A Zwj serial record is built only when a Zwj guid is present. The guid
                        // string is converted with Str16ToBuf, and the serial text is encoded with
                        // the default encoding and passed through NdaDefine.ToArray with a length
                        // argument of 13.
                        if (!string.IsNullOrWhiteSpace(devInfo.zwj_guid))
                        {
                            Common.Nda.NdaDefine.NdaZwjSn zwjSn = default(Common.Nda.NdaDefine.NdaZwjSn);
                            zwjSn.btGuid = Common.StrChg.Str16ToBuf(devInfo.zwj_guid).ToArray();
                            zwjSn.btSN = Common.Nda.NdaDefine.ToArray(Encoding.Default.GetBytes(devInfo.zwj_sn), 13);
                            winChannelInfo.OnGetZwjSn(zwjSn);
                        }
                        // The Xwj serial is always sent as a one-item list, even when its guid or
                        // serial fields are empty.
                        List<Common.Nda.NdaDefine.NdaXwjSn> xwjSnList = new List<Common.Nda.NdaDefine.NdaXwjSn>();
                        Common.Nda.NdaDefine.NdaXwjSn xwjSn = default(Common.Nda.NdaDefine.NdaXwjSn);
                        xwjSn.btGuid = Common.StrChg.Str16ToBuf(devInfo.xwj_guid).ToArray();
                        xwjSn.btSN = Common.Nda.NdaDefine.ToArray(Encoding.Default.GetBytes(devInfo.xwj_sn), 13);
                        xwjSnList.Add(xwjSn);
                        winChannelInfo.OnGetXwjSn(xwjSnList);
                    }
                    Common.Step step = vm.BTSDataa.Ndf.GetStepInfo();
                    var testInfo = vm.BTSDataa.Ndf.GetTestInfo();
                    if (testInfo != null)
                    {
                        winChannelInfo.TestID = testInfo.test_id;
                        winChannelInfo.Channel = chl;
                        winChannelInfo.FormationName = testInfo.test_name;
                        winChannelInfo.StepName = testInfo.step_name;
                        winChannelInfo.StartTime = testInfo.start_time;
                        winChannelInfo.BarCode = testInfo.barcode;
                        // Creator, remark and a nonzero battery mass from the test info are copied
                        // onto the step. The step is attached only when both test info and step
                        // info exist.
                        if (step != null)
                        {
                            step.Creator = testInfo.creator;
                            step.Remark = testInfo.info;
                            if (testInfo.battery_mass != 0)
                            {
                                step.BatteryMass = Common.SystemUnit.ToBaseValueStr(testInfo.battery_mass.ToString(), Common.Unit.UnitIndex.MASS);
                            }
                            winChannelInfo.step = step;
                        }
                    }
                    winChannelInfo.NdaVersion = "NDF";
                    winChannelInfo.CurrRange = chl.ChgParalRange;
                    winChannelInfo.CurrRangeList = chl.ListParalRange;
                    winChannelInfo.StartType = WinStartType.FromNdfx;
                    winChannelInfo.Init();
                    WinChannelInfo wnd = new WinChannelInfo();
                    wnd.DataContext = winChannelInfo;
                    wnd.ShowDialog();
                    winChannelInfo.Dispose();
                }
            }
            catch(Exception ex) 
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 打开日志界面，查看工步执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Log_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (_logWnd != null)
                {
                    if (_logWnd.IsVisible == false)
                    {
                        _logWnd.Close();
                        _logWnd = new WinShowLog(vm.BTSDataa.File);
                        // Removing each handler before adding it keeps a window from ever holding
                        // two subscriptions to the same handler.
                        _logWnd.OnDoubleClickLog -= this.LogWnd_OnDoubleClickLog;
                        _logWnd.OnDoubleClickLog += this.LogWnd_OnDoubleClickLog;
                        _logWnd.Closed -= this.LogWnd_Closed;
                        _logWnd.Closed += this.LogWnd_Closed;
                        _logWnd.Topmost = true;
                        _logWnd.Show();
                    }
                    else 
                    {
                        if (vm.BTSDataa.Chl != null && vm.BTSDataa.Chl.TestID == 0) // 同通道之前显示的是数据文件数据，关闭，新开Nda或者Ndf文件，直接激活旧日志窗口没有数据
                        {
                            _logWnd.RefreshLog();
                        }
                        // A minimized window is restored first, because Activate alone does not
                        // bring it out of the taskbar.
                        if (_logWnd.WindowState == WindowState.Minimized)
                        {
                            _logWnd.WindowState = WindowState.Normal;
                        }
                        _logWnd.Topmost = true;
                        _logWnd.Activate();
                    }
                }
                else
                {
                    _logWnd = new WinShowLog(vm.BTSDataa.File);
                    _logWnd.OnDoubleClickLog -= this.LogWnd_OnDoubleClickLog;
                    _logWnd.OnDoubleClickLog += this.LogWnd_OnDoubleClickLog;
                    _logWnd.Closed -= this.LogWnd_Closed;
                    _logWnd.Closed += this.LogWnd_Closed;
                    _logWnd.Topmost = true;
                    _logWnd.Show();
                }
            }
            catch (Exception ex) 
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Clearing the field here is what makes the next Log_Click create a new window instead of
        /// reusing a closed one.
        /// </summary>
        private void LogWnd_Closed(object sender, EventArgs e)
        {
            _logWnd = null;
        }

        /// <summary>
        /// Opens the tree grid down to the record a log entry points to and selects it. First the
        /// step whose sequence range contains the entry is found, then its cycle row and step row
        /// are expanded, then its data rows, and finally the matching data row is selected.
        /// </summary>
        private void LogWnd_OnDoubleClickLog(object sender, EventLogDoubleClick e)
        {
            try
            {
                Common.Nda.Curve.StepParam param = null;
                // The first step whose StartSeqID to EndSeqID range includes the SeqID is chosen.
                // With steps spanning 1–50 and 51–120, SeqID 60 selects the second, and an entry
                // outside every range shows the out-of-range message.
                foreach (var item in vm.BTSDataa.StepList)
                {
                    if (item.StartSeqID <= e.SeqID && item.EndSeqID >= e.SeqID)
                    {
                        param = item;
                        break;
                    }
                }
                if (param == null)
                {
                    MessageBoxEx.ShowError(Common.Resource.Resource.dataOutCycleRange, Common.Resource.Resource.tip, sender as Window);
                    return;
                }

                int cycleindex = -1;
                // Count is read again on every pass, so any rows an expansion adds are also
                // visited. Cycle rows matching the step's cycle are expanded, and the scan stops
                // at the first step row with the target StepIndex.
                for (int i = 0; i < vm.BTSDataa.TreeGridRows.Count; i++)
                {
                    if (vm.BTSDataa.TreeGridRows[i].Type == Common.Nda.Curve.DataType.CYCLE)
                    {
                        if (vm.BTSDataa.CycleList[vm.BTSDataa.TreeGridRows[i].Index].CycleID == param.CycleID && !vm.BTSDataa.TreeGridRows[i].IsExpand)
                        {
                            OnExpandCycleNode(i);
                            vm.BTSDataa.TreeGridRows[i].IsExpand = true;
                        }
                    }
                    else if (vm.BTSDataa.TreeGridRows[i].Type == Common.Nda.Curve.DataType.STEP)
                    {
                        if (vm.BTSDataa.StepList[vm.BTSDataa.TreeGridRows[i].Index].StepIndex == param.StepIndex)
                        {
                            if (!vm.BTSDataa.TreeGridRows[i].IsExpand)
                            {
                                OnExpandStepNode(i);
                                vm.BTSDataa.TreeGridRows[i].IsExpand = true;
                            }
                            // Despite its name, cycleindex holds the row index of the matching
                            // step, and -1 means no step row was found.
                            cycleindex = i;
                            break;
                        }
                    }
                }
                if (cycleindex >= 0)
                {
                    if (vm.BTSDataa.TreeGridRows.Count > cycleindex + 1)
                    {
                        // The step's data rows are expanded only when the entry is neither the
                        // step's first nor its last record and the row right after the step is an
                        // expandable, still collapsed data row.
                        if (e.SeqID != vm.BTSDataa.StepList[vm.BTSDataa.TreeGridRows[cycleindex].Index].StartSeqID &&
                            e.SeqID != vm.BTSDataa.StepList[vm.BTSDataa.TreeGridRows[cycleindex].Index].EndSeqID &&
                            vm.BTSDataa.TreeGridRows[cycleindex + 1].Type == Common.Nda.Curve.DataType.DATA &&
                            vm.BTSDataa.TreeGridRows[cycleindex + 1].IsEnableExpand && !vm.BTSDataa.TreeGridRows[cycleindex + 1].IsExpand)
                        {
                            OnExpandDataNode(cycleindex + 1);
                            vm.BTSDataa.TreeGridRows[cycleindex + 1].IsExpand = true;
                        }
                    }
                }
                // The grid's row count is reset after all expansions so that the selection below
                // points at rows the grid knows about.
                ResetRowCount(vm.BTSDataa.TreeGridRows.Count);
                if (cycleindex >= 0)
                {
                    // The search starts at the step row. It stops at the first data row whose
                    // Index is not below the SeqID, because indexes are expected to rise, so with
                    // data rows 100, 103 and 106 and SeqID 105 nothing is selected.
                    for (int i = cycleindex; i < vm.BTSDataa.TreeGridRows.Count; i++)
                    {
                        if (vm.BTSDataa.TreeGridRows[i].Type == Common.Nda.Curve.DataType.DATA)
                        {
                            if (vm.BTSDataa.TreeGridRows[i].Index == (long)e.SeqID)
                            {
                                // The row is set as current, remembered as the double-clicked row,
                                // and marked on the grid for the same index.
                                SetCurrRow(i);
                                _currDoubleClickRow = vm.BTSDataa.TreeGridRows[i];
                                this.dataGridView1.SetCurrDoubleClickRow(i);
                                break;
                            }
                            else if (vm.BTSDataa.TreeGridRows[i].Index >= (long)e.SeqID)
                            {
                                break;
                            }                           
                        }
                    }               
                }                
            }
            catch (Exception ex) 
            {
                LogFile.LogErr(string.Format("Wnd_OnDoubleClickLog {0}",ex.ToString()));
            }
        }
        private void CureveCompare_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The actual work happens in OnMenuItemCurveCompare, and this handler only logs
                // any exception it throws.
                OnMenuItemCurveCompare();
            }
            catch(Exception ex) 
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void DataFilter_Click(object sender, RoutedEventArgs e)
        {
            
        }
        private void Export_Click(object sender, RoutedEventArgs e)
        {

        }
        private void MultiChlExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The actual work happens in OnMenuItemMultiChlExport, and this handler only logs
                // any exception it throws.
                OnMenuItemMultiChlExport();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Toggles the whole cycle level. Collapsing cycles also clears the step and data flags,
        /// because those lower levels can no longer be visible.
        /// </summary>
        private void BtnCycleLayer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsExpandCycle)
                {
                    OnCollapseAllCycleNode();
                }
                else
                {
                    OnExpandAllCycleNode(true);
                }
                IsExpandCycle = !IsExpandCycle;
                if (!IsExpandCycle)
                {
                    this.IsExpandStep = false;
                    this.IsExpandData = false;
                }
            }
            catch (Exception ex) 
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Toggles the whole step level. Expanding steps marks cycles as expanded, since steps sit
        /// under them, and collapsing steps clears the data flag.
        /// </summary>
        private void BtnSetpLayer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsExpandStep)
                {
                    OnCollapseAllStepNode();
                }
                else
                {
                    OnExpandAllStepNode();
                }
                IsExpandStep = !IsExpandStep;
                if (IsExpandStep)
                {
                    this.IsExpandCycle = true;
                }
                else
                {
                    this.IsExpandData = false;
                }
            }
            catch (Exception ex) 
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Toggles the whole record level. Expanding records marks both the cycle and step levels
        /// as expanded, while collapsing records leaves those flags unchanged.
        /// </summary>
        private void BtnRecordLayer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (IsExpandData)
                {
                    OnCollapseAllDataNode();
                }
                else
                {
                    OnExpandAllDataNode();
                }
                IsExpandData = !IsExpandData;
                if (IsExpandData)
                {
                    this.IsExpandCycle = true;
                    this.IsExpandStep = true;
                }
            }
            catch (Exception ex) 
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Pressing Enter applies the cycle range, but at most once per two seconds. Pressing at 0
        /// s and again at 1.5 s runs it once, and a third press at 2.1 s runs it again.
        /// </summary>
        private void txtbox_CycleRange_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                //  加一个enter按键时间的判断，两秒内只能下发一次，重复下发的话会刷新多次TreeGridRow 
                if ((DateTime.Now - lastPressEnterTime).TotalSeconds > 2)
                {
                    lastPressEnterTime = DateTime.Now;
                    ApplyCycleRange();
                }
            }
        }
        /// <summary>
        /// Pressing Enter reloads the data under the same two-second throttle, and the throttle
        /// shares its timestamp with the cycle range box.
        /// </summary>
        private void txtbox_PreStart_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                //  加一个enter按键时间的判断，两秒内只能下发一次，重复下发的话会刷新多次TreeGridRow 
                if ((DateTime.Now - lastPressEnterTime).TotalSeconds > 2)
                {
                    lastPressEnterTime = DateTime.Now;
                    // LoadData runs while holding AppendCurveLock, so it cannot run at the same
                    // time as any other code that takes this lock.
                    lock (AppendCurveLock) 
                    {
                        vm.LoadData(false, false);
                    }
                }
            }
        }
    }
}
