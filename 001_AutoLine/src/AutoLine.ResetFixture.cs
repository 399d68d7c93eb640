/*
 * Rebuilds the per-fixture runtime state of the line. ResetFixture first resizes the fixture
 * status list to the configured fixture count. It then walks every fixture and does three things.
 * It assigns the fixture's 1-based ID and device IDs. In the modes that use them, it creates or
 * refreshes the block-up, leak-rate, negative-pressure and suction helper objects. It restores
 * saved progress, mode, names, codes and times through ReadIniInt and ReadIniStr, and moves
 * progress values that sit mid-cycle back to an earlier state or flags them for manual recovery.
 * The private handlers below are the callbacks those helpers raise: they relay tips to SendTip,
 * write INI keys, read PLC progress conditions and post leak-rate data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Interface;
using AutoLine.NegativePressCali;
using Common.Log;
using Network;
using Interface.LeakRate;
using Common.AutoLinePlusConfig;
using NPOI.SS.UserModel;
using Common.Resource;
using Common;
using static Common.AutoLinePlusConfig.FixMode;
using BatMes.Service.SDK;
using System.Diagnostics;
using ZwjList;
using System.Linq.Expressions;
using NPOI.Util;
using Keyence.AutoID.SDK;
using System.Security.AccessControl;

namespace AutoLine
{
    public partial class AutoLine
    {
        public void ResetFixture()
        {
            // The whole rebuild sits in one try block. An exception at any fixture is logged by
            // the catch, and the fixtures after it are not processed on this call.
            try
            {
                ResetIFactory();
                // Entries are only trimmed from or appended at the end. Fixtures that remain keep
                // their existing FixtureStatus objects, including helpers and handlers created on
                // an earlier call. Example: with 10 entries and RealTotalFixCount 8, entries 9 and
                // 10 are dropped; with RealTotalFixCount 12, two fresh entries are appended.
                if (_listFistureStatus.Count > _config.RealTotalFixCount)
                {
                    while (_listFistureStatus.Count > _config.RealTotalFixCount)
                    {
                        _listFistureStatus.RemoveAt(_listFistureStatus.Count - 1);
                    }
                }
                else if (_listFistureStatus.Count < _config.RealTotalFixCount)
                {
                    while (_listFistureStatus.Count < _config.RealTotalFixCount)
                    {
                        _listFistureStatus.Add(new FixtureStatus());
                    }
                }
                // A running device counter shared across all fixtures. It is not reset per
                // fixture, so each fixture's device IDs continue from where the previous fixture
                // stopped.
                int zwjId = 1;
                // Walks ListFixStatus by index and works on the entry at the same index of
                // _listFistureStatus.
                for (int i = 0; i < ListFixStatus.Count; i++)
                {
                    FixtureStatus theStatus = _listFistureStatus[i];
                    // IDs are 1-based and follow list position. The ID is the suffix of every INI
                    // key read below, such as Process1 or Mode1.
                    theStatus.FixtureID = i + 1;
                    // Cleared because device IDs are recomputed below on every call; without this,
                    // each reset would append another set.
                    theStatus.ListDevID.Clear();
                    // Helpers are built only for ALDETOR modes and the modes listed here. In other
                    // modes the helper properties are not touched, so on a freshly appended entry
                    // they stay as the constructor left them.
                    if (SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee) || StartModee == SystemSet.StartMode.NW || StartModee == SystemSet.StartMode.DT || StartModee == SystemSet.StartMode.Git || StartModee == SystemSet.StartMode.GitNW||StartModee==SystemSet.StartMode.HKPK)
                    {
                        #region Block up
                        // Handlers are attached only in this creation branch. Repeated calls to
                        // ResetFixture therefore refresh the helper's properties without
                        // subscribing BlockUpWnd_Tip again.
                        if (theStatus.BlockUpWnd == null)
                        {
                            theStatus.BlockUpWnd = new Interface.LeakRate.BlockUp(_sysConfig.sysSet.StartModee);
                            theStatus.BlockUpWnd.fixID = theStatus.FixtureID;
                            theStatus.BlockUpWnd.devID = (int)GetZwjDevID(theStatus.FixtureID, 0);
                            theStatus.BlockUpWnd.fixIndexInDev = GetFixIndexIndev(theStatus.FixtureID);
                            theStatus.BlockUpWnd.deviceType = DeviceType;
                            theStatus.BlockUpWnd.sysConfig = _sysConfig;

                            theStatus.BlockUpWnd.actTip += BlockUpWnd_Tip;

                            // GetLeakRateConfig builds a new snapshot of _config on each call.
                            // Changes to the thresholds in _config reach an existing helper only
                            // through the next ResetFixture.
                            theStatus.BlockUpWnd.leakRateConfig = GetLeakRateConfig();
                        }
                        else
                        {
                            // An existing helper gets the same IDs, device type, system config and
                            // leak-rate settings reassigned, since fixture numbering or config may
                            // have changed; no handler is added here.
                            theStatus.BlockUpWnd.fixID = theStatus.FixtureID;
                            theStatus.BlockUpWnd.devID = (int)GetZwjDevID(theStatus.FixtureID, 0);
                            theStatus.BlockUpWnd.fixIndexInDev = GetFixIndexIndev(theStatus.FixtureID);
                            theStatus.BlockUpWnd.deviceType = DeviceType;
                            theStatus.BlockUpWnd.sysConfig = _sysConfig;
                            theStatus.BlockUpWnd.leakRateConfig = GetLeakRateConfig();
                        }
                        #endregion
                        #region LeakRate
                        if (theStatus.LeakRateWnd == null)
                        {
                            theStatus.LeakRateWnd = new Interface.LeakRate.LeakRate(_sysConfig.sysSet.StartModee);
                            theStatus.LeakRateWnd.devID = (int)GetZwjDevID(theStatus.FixtureID, 0);
                            theStatus.LeakRateWnd.fixIndexInDev = GetFixIndexIndev(theStatus.FixtureID);
                            theStatus.LeakRateWnd.FixID = theStatus.FixtureID;
                            theStatus.LeakRateWnd.deviceType = DeviceType;
                            theStatus.LeakRateWnd.sysConfig = _sysConfig;
                            theStatus.LeakRateWnd.leakRateConfig = GetLeakRateConfig();

                            // Four callbacks connect the leak-rate helper back to this class:
                            // tips, INI writes through actWriteIni_Evert, PLC in-place and
                            // material reads through funcGetPlcProgressCnd_Evert, and MES posting
                            // through LeakRateWnd_actPostDateEvent.
                            theStatus.LeakRateWnd.actTip += LeakRateWnd_Tip;
                            theStatus.LeakRateWnd.actWriteIni += actWriteIni_Evert;
                            theStatus.LeakRateWnd.funcGetPlcProgressCnd += funcGetPlcProgressCnd_Evert;
                            theStatus.LeakRateWnd.actPostDateEvent += LeakRateWnd_actPostDateEvent;
                        }
                        else
                        {
                            // Same refresh as for the block-up helper, with no new subscriptions.
                            theStatus.LeakRateWnd.devID = (int)GetZwjDevID(theStatus.FixtureID, 0);
                            theStatus.LeakRateWnd.fixIndexInDev = GetFixIndexIndev(theStatus.FixtureID);
                            theStatus.LeakRateWnd.FixID = theStatus.FixtureID;
                            theStatus.LeakRateWnd.deviceType = DeviceType;
                            theStatus.LeakRateWnd.sysConfig = _sysConfig;
                            theStatus.LeakRateWnd.leakRateConfig = GetLeakRateConfig();
                        }
                        #endregion
                        #region Nega press
                        if (theStatus.NegaPressCaliWnd == null)
                        {
                            // Created through the NegaPressCali.CreatePressCali factory with the
                            // start mode. FixID, DeviceType and CurClient are set only at
                            // creation, unlike Config below.
                            theStatus.NegaPressCaliWnd = NegaPressCali.CreatePressCali(_sysConfig.sysSet.StartModee);
                            theStatus.NegaPressCaliWnd.FixID = theStatus.FixtureID;
                            theStatus.NegaPressCaliWnd.DeviceType = DeviceType;
                            theStatus.NegaPressCaliWnd.CurClient = _client;
                            // The three lookup dictionaries are shared by all fixtures. They are
                            // created lazily the first time any fixture creates its helper, and an
                            // existing dictionary keeps its contents.
                            if (NegativeIPToFix == null)
                            {
                                NegativeIPToFix = new Dictionary<string, int>();
                            }
                            if (ZWJIPToFix == null)
                            {
                                ZWJIPToFix = new Dictionary<string, int>();
                            }
                            // Like the other helpers, these handlers are attached only when the
                            // calibration helper is first created.
                            theStatus.NegaPressCaliWnd.Tip += new NegaPressCali.TipEventHandler(NegaPressCaliWnd_Tip);
                            theStatus.NegaPressCaliWnd.UdpSendEvent += new NegaPressCali.UdpSendDelegate(NegaPressCaliUdpSend);
                            theStatus.NegaPressCaliWnd.NegativeIPToFixEvent += new NegaPressCali.NegativeIPToFixDelegate(NegativeIPToFixEvent);
                            theStatus.NegaPressCaliWnd.ZWJIPToFixIDEvent += new NegaPressCali.ZWJIPToFixIDDelegate(ZWJIPToFixIDEvent);
                            // The calibration-status handler depends on the mode. JG, SHXKCzt and
                            // AASKKB use WaitCailStatusEvent, NS uses WaitCailStatusEvent3PT, and
                            // every other mode gets no handler for this event here.
                            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.JG || StartModee == SystemSet.StartMode.SHXKCzt || StartModee == SystemSet.StartMode.AASKKB)
                            {
                                theStatus.NegaPressCaliWnd.WaitCailStatusEvent += new NegaPressCali.WriteCailStatus(WaitCailStatusEvent);
                            }
                            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.NS)
                            {
                                theStatus.NegaPressCaliWnd.WaitCailStatusEvent += new NegaPressCali.WriteCailStatus(WaitCailStatusEvent3PT);
                            }

                        }
                        // Set outside the null check, so an existing calibration helper also picks
                        // up the current Config on every reset.
                        theStatus.NegaPressCaliWnd.Config = Config;

                        // The suction nozzle helper is created once with IsPowerUp false and is
                        // not refreshed on later calls.
                        if (theStatus.SuctionNozzleWnd == null)
                        {
                            theStatus.SuctionNozzleWnd = new SuctionNozzle();
                            theStatus.SuctionNozzleWnd.IsPowerUp = false;
                            if (ZWJIPToFixSuctionNozzle == null)
                            {
                                ZWJIPToFixSuctionNozzle = new Dictionary<string, int>();
                            }
                        }
                        #endregion
                    }
                    // Device ID assignment. Example with OneZwjSomeFix false, DevCountEachFixture
                    // 2, FixCountEachPlc 3 and a nonzero LastFixZwjCountInPlc: fixture 1 gets 1,2,
                    // fixture 2 gets 3,4, fixture 3 (the last on its PLC) gets 5,6,7, and fixture
                    // 4 gets 8,9.
                    if (!_config.OneZwjSomeFix)
                    {
                        int resetCount = _config.DevCountEachFixture;
                        // The last fixture of each PLC group gets one extra device only when
                        // LastFixZwjCountInPlc is nonzero. A FixCountEachPlc of zero makes the
                        // modulo throw; the catch logs it and the remaining fixtures are skipped.
                        if (((i + 1) % _config.FixCountEachPlc == 0) && _config.LastFixZwjCountInPlc != 0)
                        {
                            resetCount = _config.DevCountEachFixture + 1;
                        }
                        for (int j = 0; j < resetCount; j++)
                        {
                            theStatus.ListDevID.Add(zwjId++);
                        }
                    }
                    else
                    {
                        // Several fixtures share one device. Here zwjId advances by one per
                        // fixture, so it equals the fixture number, and the device is its 1-based
                        // group. Example with FixCountEachDev 2: fixtures 1 and 2 map to device 1,
                        // and fixtures 3 and 4 map to device 2.
                        theStatus.ListDevID.Add(((zwjId - 1) / _config.FixCountEachDev) + 1);
                        zwjId++;
                    }
                    // Restores the saved progress from key ProcessN with default "0", cast
                    // directly to the Progress enum. The chain below then rewinds states that are
                    // not resumed as they are.
                    theStatus.Progres = (FixtureStatus.Progress)ReadIniInt(string.Format("Process{0}", theStatus.FixtureID), "0");
                    // In WX modes, a fixture whose restored progress is not a pretest stage has
                    // PredictiveType cleared.
                    if ((SystemSet.IsWX(StartModee)) && !FixtureStatus.IsPretestProgress(theStatus.Progres))
                    {
                        theStatus.PredictiveType = false;
                    }
                    // In WFS mode the fixture number is mapped through GetFTWFixID. The result is
                    // used only by log messages that print msgFixId; the status itself keeps
                    // FixtureID.
                    int msgFixId = theStatus.FixtureID;
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.WFS)
                    {
                        msgFixId = GetFTWFixID(theStatus.FixtureID);
                    }
                    // GetBarcode is changed only in the two MHGXN modes, where it becomes
                    // GetMesBarInfo; in all other modes it is kept.
                    if (theStatus.Progres == FixtureStatus.Progress.GetBarcode)
                    {
                        if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MHGXNImmersionT
                            || _sysConfig.sysSet.StartModee == SystemSet.StartMode.MHGXN_WOLY)
                        {
                            LogFile.LogHit(string.Format("初始化时夹具{0}状态为{1},重置为{2}", theStatus.FixtureID, FixtureStatus.Text(theStatus.Progres), FixtureStatus.Text(FixtureStatus.Progress.GetMesBarInfo)));
                            theStatus.Progres = FixtureStatus.Progress.GetMesBarInfo;
                        }
                    }
                    else if (theStatus.Progres == FixtureStatus.Progress.GetStep
                        || theStatus.Progres == FixtureStatus.Progress.Starting)
                    {
                        // Mid-start states are touched only when the fixture has no Step loaded;
                        // with a Step present, the restored progress is kept.
                        if (theStatus.Step == null)
                        {
                            // In JG, QH auto-project and SHXKCzt modes, a fixture found in
                            // Starting is not rewound. The log asks for manual recovery and
                            // bN2ProgressErrorr is set instead.
                            if (theStatus.Progres == FixtureStatus.Progress.Starting
                                && (_sysConfig.sysSet.StartModee == SystemSet.StartMode.JG
                                 || SystemSet.IsQHAutoProject(_sysConfig.sysSet.StartModee)
                                 || StartModee == SystemSet.StartMode.SHXKCzt))
                            {
                                Common.LogFile.LogHit(string.Format("初始化时夹具{0}状态为{1},不重置,异常原因：重启客户端或者设置修改调度参数，请手动恢复", msgFixId
                               , FixtureStatus.Text(theStatus.Progres)));
                                theStatus.bN2ProgressErrorr = true;
                            }
                            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.MHGXNImmersionT
                            || _sysConfig.sysSet.StartModee == SystemSet.StartMode.MHGXN_WOLY)
                            {
                                LogFile.LogHit(string.Format("初始化时夹具{0}状态为{1},重置为{2}", theStatus.FixtureID, FixtureStatus.Text(theStatus.Progres), FixtureStatus.Text(FixtureStatus.Progress.GetMesBarInfo)));
                                theStatus.Progres = FixtureStatus.Progress.GetMesBarInfo;
                            }
                            else
                            {
                                // Reached by every other mode, and by GetStep in JG-type modes,
                                // since the first branch requires Starting; both go back to
                                // GetBarcode.
                                LogFile.LogHit(string.Format("初始化时夹具{0}状态为{1},重置为{2}", msgFixId
                                   , FixtureStatus.Text(theStatus.Progres), FixtureStatus.Text(FixtureStatus.Progress.GetBarcode)));
                                theStatus.Progres = FixtureStatus.Progress.GetBarcode;
                            }
                        }
                    }
                    else if (theStatus.Progres == FixtureStatus.Progress.PretestGetStep
                        || theStatus.Progres == FixtureStatus.Progress.PretestStarting)
                    {
                        // Pretest mid-start states are rewound to PretestGetBarcode only in WX
                        // modes and only when no Step is loaded; otherwise they are kept.
                        if (theStatus.Step == null)
                        {
                            if (SystemSet.IsWX(StartModee))
                            {
                                LogFile.LogHit(string.Format("初始化时夹具{0}状态为{1},重置为{2}", msgFixId
                                 , FixtureStatus.Text(theStatus.Progres), FixtureStatus.Text(FixtureStatus.Progress.PretestGetBarcode)));
                                theStatus.Progres = FixtureStatus.Progress.PretestGetBarcode;
                            }
                        }
                    }
                    else if (theStatus.Progres == FixtureStatus.Progress.BlockUp
                        || theStatus.Progres == FixtureStatus.Progress.LeakRate)
                    {
                        // LY 3Pt projects always rewind BlockUp and LeakRate to GetBarcode, even
                        // with a Step loaded. Elsewhere, a fixture without a Step is flagged for
                        // manual recovery, and one with a Step keeps its state.
                        if (SystemSet.IsLY3PtProj(StartModee))
                        {
                            LogFile.LogHit(string.Format("初始化时夹具{0}状态为{1},重置为{2}", theStatus.FixtureID
                                , FixtureStatus.Text(theStatus.Progres), FixtureStatus.Text(FixtureStatus.Progress.GetBarcode)));
                            theStatus.Progres = FixtureStatus.Progress.GetBarcode;
                        }
                        else if (theStatus.Step == null)
                        {

                            Common.LogFile.LogHit(string.Format("初始化时夹具{0}状态为{1},不重置,异常原因：重启客户端或者设置修改调度参数，请手动恢复", theStatus.FixtureID
                                , FixtureStatus.Text(theStatus.Progres)));
                            theStatus.bN2ProgressErrorr = true;
                        }
                    }
                    else if (theStatus.Progres == FixtureStatus.Progress.GetStepDCR
                         || theStatus.Progres == FixtureStatus.Progress.CheckCanStartDCR
                        || theStatus.Progres == FixtureStatus.Progress.StartingDCR)
                    {
                        // The DCR and SOC sub-flows each rewind to their own barcode stage, but
                        // only when no Step is loaded.
                        if (theStatus.Step == null)
                        {
                            LogFile.LogHit(string.Format("初始化时夹具{0}状态为{1},重置为{2}", theStatus.FixtureID
                                , FixtureStatus.Text(theStatus.Progres), FixtureStatus.Text(FixtureStatus.Progress.GetBarcodeDCR)));
                            theStatus.Progres = FixtureStatus.Progress.GetBarcodeDCR;
                        }
                    }
                    else if (theStatus.Progres == FixtureStatus.Progress.GetStepSOC
                         || theStatus.Progres == FixtureStatus.Progress.CheckCanStartSOC
                        || theStatus.Progres == FixtureStatus.Progress.StartingSOC)
                    {
                        if (theStatus.Step == null)
                        {
                            LogFile.LogHit(string.Format("初始化时夹具{0}状态为{1},重置为{2}", theStatus.FixtureID
                                , FixtureStatus.Text(theStatus.Progres), FixtureStatus.Text(FixtureStatus.Progress.GetBarcodeSOC)));
                            theStatus.Progres = FixtureStatus.Progress.GetBarcodeSOC;
                        }
                    }
                    else if (theStatus.Progres == FixtureStatus.Progress.AnalyticThrow
                        || theStatus.Progres == FixtureStatus.Progress.SendResult
                        || theStatus.Progres == FixtureStatus.Progress.GetResult)
                    {
                        // Result-handling states resume at the export stage regardless of Step:
                        // ExportSOC in SOC and DCRSOC modes, and Export in all others.
                        if (StartModee == SystemSet.StartMode.SOC || StartModee == SystemSet.StartMode.DCRSOC)
                        {
                            LogFile.LogHit(string.Format("初始化时夹具{0}状态为{1},重置为{2}", theStatus.FixtureID
                            , FixtureStatus.Text(theStatus.Progres), FixtureStatus.Text(FixtureStatus.Progress.ExportSOC)));
                            theStatus.Progres = FixtureStatus.Progress.ExportSOC;
                        }
                        else
                        {
                            LogFile.LogHit(string.Format("初始化时夹具{0}状态为{1},重置为{2}", msgFixId
                            , FixtureStatus.Text(theStatus.Progres), FixtureStatus.Text(FixtureStatus.Progress.Export)));
                            theStatus.Progres = FixtureStatus.Progress.Export;
                        }
                    }
                    else if (theStatus.Progres == FixtureStatus.Progress.WaitPressClose)
                    {
                        // This and the next three branches act in every mode and ignore Step.
                        // Press, start-check and location-control waits return to GetBarcode,
                        // while CheckRunning returns to WaitStart.
                        LogFile.LogHit(string.Format("初始化时夹具{0}状态为{1},重置为{2}", theStatus.FixtureID
                        , FixtureStatus.Text(theStatus.Progres), FixtureStatus.Text(FixtureStatus.Progress.GetBarcode)));
                        theStatus.Progres = FixtureStatus.Progress.GetBarcode;
                    }
                    else if (theStatus.Progres == FixtureStatus.Progress.CheckCanStart)
                    {
                        LogFile.LogHit(string.Format("初始化时夹具{0}状态为{1},重置为{2}", theStatus.FixtureID
                        , FixtureStatus.Text(theStatus.Progres), FixtureStatus.Text(FixtureStatus.Progress.GetBarcode)));
                        theStatus.Progres = FixtureStatus.Progress.GetBarcode;
                    }
                    else if (theStatus.Progres == FixtureStatus.Progress.WaitLocationControl)
                    {
                        LogFile.LogHit(string.Format("初始化时夹具{0}状态为{1},重置为{2}", theStatus.FixtureID
                        , FixtureStatus.Text(theStatus.Progres), FixtureStatus.Text(FixtureStatus.Progress.GetBarcode)));
                        theStatus.Progres = FixtureStatus.Progress.GetBarcode;
                    }
                    else if (theStatus.Progres == FixtureStatus.Progress.ClosedPress)
                    {
                        LogFile.LogHit(string.Format("初始化时夹具{0}状态为{1},重置为{2}", theStatus.FixtureID
                        , FixtureStatus.Text(theStatus.Progres), FixtureStatus.Text(FixtureStatus.Progress.GetBarcode)));
                        theStatus.Progres = FixtureStatus.Progress.GetBarcode;
                    }
                    else if (theStatus.Progres == FixtureStatus.Progress.CheckRunning)
                    {
                        LogFile.LogHit(string.Format("初始化时夹具{0}状态为{1},重置为{2}", theStatus.FixtureID
                            , FixtureStatus.Text(theStatus.Progres), FixtureStatus.Text(FixtureStatus.Progress.WaitStart)));
                        theStatus.Progres = FixtureStatus.Progress.WaitStart;
                    }
                    // Read with default "0" and cast to the Mode enum. For ALDETOR modes,
                    // ModeConversion maps it below for the block-up and leak-rate helpers.
                    int ModeIndex = ReadIniInt(string.Format("Mode{0}", theStatus.FixtureID), "0");
                    theStatus.Modee = (FixtureStatus.Mode)ModeIndex;
                    theStatus.FormationName = ReadIniStr(string.Format("FormationName{0}", theStatus.FixtureID), "");
                    theStatus.PretestFormationName = ReadIniStr(string.Format("PretestFormationName{0}", theStatus.FixtureID), "");
                    // This block only runs for ALDETOR modes, which are all covered by the
                    // helper-creation condition above, so the helpers exist here.
                    if (SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee))
                    {
                        theStatus.BlockUpWnd.modee = ModeConversion(theStatus.Modee);
                        theStatus.LeakRateWnd.Modee = ModeConversion(theStatus.Modee);
                        theStatus.NegaPressCaliWnd.Modee = theStatus.Modee;
                        theStatus.BlockUpWnd.FormationName = theStatus.FormationName;
                        theStatus.LeakRateWnd.FormationName = theStatus.FormationName;
                    }
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.YANGCE)
                    {
                        // These keys are YANGCE-only: the tray test index defaults to "1" and the
                        // MES operation to "FORMN3".
                        theStatus.TrayTestIndex = ReadIniInt(string.Format("TrayTestIndex{0}", theStatus.FixtureID), "1");
                        theStatus.MesOperation = ReadIniStr(string.Format("MesOperation{0}", theStatus.FixtureID), "FORMN3");
                        string strValue = ReadIniStr(string.Format("AllFormName{0}", theStatus.FixtureID), "0");
                        if (!string.IsNullOrWhiteSpace(strValue))
                        {
                            // AllFormNameN holds a comma-separated list. Blank items are skipped
                            // and the list is de-duplicated after each add, so "A,,B,A" leaves A
                            // and B once each. Items are added to whatever ListAllFormName already
                            // holds.
                            foreach (string item in strValue.Split(','))
                            {
                                if (string.IsNullOrWhiteSpace(item))
                                {
                                    continue;
                                }
                                theStatus.ListAllFormName.Add(item);
                                theStatus.ListAllFormName = theStatus.ListAllFormName.Distinct().ToList();
                            }
                        }
                    }
                    else if (SystemSet.IsWX(StartModee))
                    {
                        // WX modes restore per-fixture process data through ReadProcessNg instead.
                        ReadProcessNg(theStatus);
                    }
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.BMW)
                    {
                        theStatus.FlowName = ReadIniStr(string.Format("FlowName{0}", theStatus.FixtureID), "");
                    }
                    // JCSM and POUCH both restore HaveMaterialTime from the same HaveMaterialTimeN
                    // key.
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.JCSM)
                    {
                        theStatus.HaveMaterialTime = ReadIniStr(string.Format("HaveMaterialTime{0}", theStatus.FixtureID), "");
                    }
                    if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.POUCH)
                    {
                        theStatus.HaveMaterialTime = ReadIniStr(string.Format("HaveMaterialTime{0}", theStatus.FixtureID), "");
                    }
                    DateTime dateTime;
                    // LastStartDate is overwritten only when the stored text parses as a date;
                    // otherwise it keeps its previous value.
                    if (DateTime.TryParse(ReadIniStr(string.Format("LastStartTime{0}", theStatus.FixtureID), ""), out dateTime))
                    {
                        theStatus.LastStartDate = dateTime;
                    }
                    // The remaining fields are restored in every mode. Most keys end in the bare
                    // fixture ID, but the storage lock keys use an underscore, as in
                    // StorageLockStatus_1.
                    theStatus.LastStartIndex = ReadIniInt(string.Format("LastStartIndex{0}", theStatus.FixtureID), "1");
                    theStatus.opsID = ReadIniInt(string.Format("opsID{0}", theStatus.FixtureID), "0");
                    theStatus.times = ReadIniInt(string.Format("times{0}", theStatus.FixtureID), "0");
                    theStatus.TrayCode = ReadIniStr(string.Format("TrayCode{0}", theStatus.FixtureID), "");
                    theStatus.Ops = ReadIniStr(string.Format("Ops{0}", theStatus.FixtureID), "");
                    theStatus.TrayCodeRight = ReadIniStr(string.Format("TrayCodeRight{0}", theStatus.FixtureID), "");
                    theStatus.MesRegionName = ReadIniStr(string.Format("MesRegionName{0}", theStatus.FixtureID), "");
                    theStatus.StorageLockStatus = (eLockStatus)ReadIniInt(string.Format("StorageLockStatus_{0}", theStatus.FixtureID), "0");
                    theStatus.StorageLockReason = ReadIniStr(string.Format("StorageLockReason_{0}", theStatus.FixtureID), "");

                    // Runs after all fields are restored: it refreshes the begin time,
                    // re-registers the fixture's channels, then sends a tip showing the change
                    // from Undefine to the restored progress.
                    theStatus.RefreshBeginTime();
                    UpdateFixtureDicChls(theStatus);
                    SendTip(theStatus.FixtureID, Leaver.LEAVER_AUTOLINE, string.Format(Resource2.AutoLine2Send1, FixtureStatus.Text(FixtureStatus.Progress.Undefine), FixtureStatus.Text(theStatus.Progres)));
                }
            }
            catch (Exception ex)
            {
                // Only logs the full exception text, so ResetFixture never throws to its caller.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Returns a new LeakRateConfig copied field by field from _config, so each helper holds
        /// its own snapshot of the current values.
        /// </summary>
        private Interface.LeakRate.LeakRateConfig GetLeakRateConfig()
        {
            return new Interface.LeakRate.LeakRateConfig()
            {
                BlockUpSteadyTime = _config.BlockUpSteadyTime,
                BlockUpTime = _config.BlockUpTime,
                BlockUpValue = _config.BlockUpValue,
                HighVacummH = _config.HighVacummH,
                HighVacummL = _config.HighVacummL,
                LeakRateDelayTime = _config.LeakRateDelayTime,
                LeakRateMaintainTime = _config.LeakRateMaintainTime,
                LeakRatePressH = _config.LeakRatePressH,
                LeakRatePressL = _config.LeakRatePressL,
                LeakRateSteadyTime = _config.LeakRateSteadyTime,
                LeakRateVacuumTime = _config.LeakRateVacuumTime,
                LeakRateValue = _config.LeakRateValue,
                SlightH = _config.SlightH,
                SlightL = _config.SlightL
            };
        }

        /// <summary>
        /// Callback for the leak-rate helper; fixID is 1-based. The condition is read for the
        /// device of the fixture's first channel, and only bInplace and bHaveMaterial are passed
        /// back. A null from GetProgressCnd yields null. An out-of-range fixID or an empty channel
        /// list throws to the caller.
        /// </summary>
        private Interface.LeakRate.PlcProgressCnd funcGetPlcProgressCnd_Evert(int fixID)
        {
            FixtureStatus theFix = ListFixStatus[fixID - 1];
            List<FixtureConfig> listChl = _config.GetChlConfig(theFix.FixtureID - 1);
            ProgressCnd pcnd = GetProgressCnd(theFix, listChl[0].DevID);
            if (pcnd == null)
            {
                return null;
            }
            return new Interface.LeakRate.PlcProgressCnd() { bInplace = pcnd.bInplace, bHaveMaterial = pcnd.bHaveMaterial };
        }


        /// <summary>
        /// Lets the leak-rate helper persist values through the same WriteIni used for this class's
        /// own keys.
        /// </summary>
        private void actWriteIni_Evert(string strKey, string strValue)
        {
            WriteIni(strKey, strValue);
        }

        #region negative pressure
        private void LeakRateWnd_actPostDateEvent(int fixID)
        {
            try
            {
                // Only NS mode posts leak-rate data to MES. IDs outside 1..ListFixStatus.Count are
                // ignored without a log, and exceptions from PostLeakRateInfoToMES are logged, not
                // rethrown.
                if (_sysConfig.sysSet.StartModee != SystemSet.StartMode.NS)
                {
                    return;
                }
                if ((fixID < 1) || (fixID > ListFixStatus.Count))
                {
                    return;
                }
                FixtureStatus lpFixStatus = ListFixStatus[fixID - 1];
                PostLeakRateInfoToMES(lpFixStatus);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("LeakRateWnd_actPostDateEvent Exception:" + ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Maps the fixture mode to FixMode.Mode: debug gives Debug, merge gives Merge, and any
        /// other value falls back to Debug.
        /// </summary>
        private Common.AutoLinePlusConfig.FixMode.Mode ModeConversion(FixtureStatus.Mode Modee)
        {
            Common.AutoLinePlusConfig.FixMode.Mode index = Common.AutoLinePlusConfig.FixMode.Mode.Debug;
            if (Modee == FixtureStatus.Mode.debug)
            {
                index = Common.AutoLinePlusConfig.FixMode.Mode.Debug;
            }
            else if (Modee == FixtureStatus.Mode.merge)
            {
                index = Common.AutoLinePlusConfig.FixMode.Mode.Merge;
            }
            return index;
        }

        private void UpdateFixtureDicChls(FixtureStatus fix)
        {
            // GetChlConfig takes the 0-based index, hence FixtureID - 1. LookForChl is called with
            // true for each configured channel.
            List<FixtureConfig> listChl = _config.GetChlConfig(fix.FixtureID - 1);
            foreach (FixtureConfig item in listChl)
            {
                LookForChl(fix.FixtureID, item, true);
            }
        }

        private void BlockUpWnd_Tip(object sender, Interface.LeakRate.EventTip e)
        {
            // Warning tips go to LEAVER_PERPARE, all others to LEAVER_AUTOLINE. The text is
            // wrapped in Resource1.AutoLine1Send1, while the two handlers below use Send2 and
            // Send3, so the message format shows which helper raised it.
            if (e.IsWarning)
            {
                SendTip(e.FixID, Leaver.LEAVER_PERPARE, string.Format(Resource1.AutoLine1Send1, e.Tip));
            }
            else
            {
                SendTip(e.FixID, Leaver.LEAVER_AUTOLINE, string.Format(Resource1.AutoLine1Send1, e.Tip));
            }
        }

        private void LeakRateWnd_Tip(object sender, Interface.LeakRate.EventTip e)
        {
            // Same routing as BlockUpWnd_Tip, with the AutoLine1Send2 format.
            if (e.IsWarning)
            {
                SendTip(e.FixID, Leaver.LEAVER_PERPARE, string.Format(Resource1.AutoLine1Send2, e.Tip));
            }
            else
            {
                SendTip(e.FixID, Leaver.LEAVER_AUTOLINE, string.Format(Resource1.AutoLine1Send2, e.Tip));
            }
        }
        private void NegaPressCaliWnd_Tip(object sender, Interface.LeakRate.EventTip e)
        {
            // Same routing again, with the AutoLine1Send3 format.
            if (e.IsWarning)
            {
                SendTip(e.FixID, Leaver.LEAVER_PERPARE, string.Format(Resource1.AutoLine1Send3, e.Tip));
            }
            else
            {
                SendTip(e.FixID, Leaver.LEAVER_AUTOLINE, string.Format(Resource1.AutoLine1Send3, e.Tip));
            }
        }

        #region 是否在线

        /// <summary>
        /// 判断线体是否在线
        /// </summary>
        /// <param name="nFixIndex"></param>
        /// <returns></returns>
        public bool IsFixOnLine(int nFixIndex)
        {
            // Overload for callers that do not need the fault code; the code filled in by the ref
            // overload is discarded.
            string strFaultCode = string.Empty;
            return IsFixOnLine(nFixIndex, ref strFaultCode);
        }
        #endregion
    }
}
