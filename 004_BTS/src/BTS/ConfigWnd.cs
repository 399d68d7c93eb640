/*
 * Settings form logic that turns a checked start-mode box into a full set of default settings and,
 * for the automation-line modes, into default fixture layout files. OnCheckedChanged reads the
 * current screen values into a new SystemSet, passes it to the mode's default method, then writes
 * the result back to the screen. The default methods shown adjust that SystemSet in place. For
 * automation-line modes they also load the named AutoLineSysConfig, override selected properties,
 * rebuild its fixture list and save it under the same name. The WX modes additionally write a PLC
 * display list file.
 */
using AutoLine;
using Common;
using Network;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using StartModeEnum = Common.SystemSet.StartMode;

namespace BTS {
    public partial class ConfigWnd : Form {
        private Common.SysConfigParam _sysConfig;

        private Client _client;
        private bool _isLoading;

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Sender must be a CheckBoxStartMode whose T property names the start mode it stands for.
        /// Any other sender is ignored.
        /// </summary>
        private void OnCheckedChanged(object sender, EventArgs e) {
            CheckBoxStartMode checkBox = sender as CheckBoxStartMode;
            // Defaults are applied only when a box becomes checked. Unchecking a box, or an
            // indeterminate state, changes nothing on screen or on disk.
            if (checkBox == null || checkBox.CheckState != CheckState.Checked) {
                return;
            }
            // The screen values are read in first, so every setting a default method leaves alone
            // keeps what the user had entered rather than a fresh object's initial value.
            SystemSet systemSet = new SystemSet();
            GetConfigFromDisplay(systemSet);

            // Several modes share one default method: both OCV channel variants, both WX form/cap
            // pairs, and two of the numbered modes. Many modes, plus every mode not listed here,
            // fall through to SetDefaultNormalConfig.
            switch (checkBox.T) {
                case StartModeEnum.MiniCell:
                    SetDefaultMiniCellConfig(systemSet);
                    break;
                case StartModeEnum.OCV:
                    SetDefaultLgConfig(systemSet);
                    break;
                case StartModeEnum.S60RT:
                    SetDefaultQuaviLorConfig(systemSet);
                    break;
                case StartModeEnum.STEP10PPMFormC:
                    SetDefault10PPMFormConfig(systemSet);
                    break;
                case StartModeEnum.STEP10PPMCapC:
                    SetDefault10PPMCapConfig(systemSet);
                    break;
                case StartModeEnum.STEP10PPMSOC:
                    SetDefault10PPMSocConfig(systemSet);
                    break;
                case StartModeEnum.DCR10PPM60T:
                    SetDefault10PPMDcrConfig(systemSet);
                    break;
                case StartModeEnum.STEP10PPMDCR70TSOC:
                    SetDefault10PPMDcrSocConfig(systemSet);
                    break;
                case StartModeEnum.STEP10PPMDCR70TSOCAuto:
                    SetDefault10PPMDcrSocAutoConfig(systemSet);
                    break;
                case StartModeEnum.STEP10PPMDCR70TSOCAutoSub:
                    SetDefault10PPMDcrSocAutoSubConfig(systemSet);
                    break;
                case StartModeEnum.STEPM2AUFormC:
                    SetDefaultM2AuFormConfig(systemSet);
                    break;
                case StartModeEnum.STEPTenChlAut:
                    this.SetDefaulConfig6_1(systemSet);
                    break;
                case StartModeEnum.STEPTwelveChlAut:
                    this.SetDefaulConfig10_1(systemSet);
                    break;
                case StartModeEnum.STEPM2AUCapC:
                    SetDefaultM2AuCapConfig(systemSet);
                    break;
                case StartModeEnum.STEPM2AUDCRAuto:
                    SetDefaultM2AuDcrConfig(systemSet);
                    break;
                case StartModeEnum.VMaxAuto:
                    SetDefaultN2Config(systemSet);
                    break;
                // The 8-channel and 18-channel variants get the same defaults here; any
                // channel-count difference must come from elsewhere.
                case StartModeEnum.MaxOCVAuto8ch:
                    SetDefaultL52Config(systemSet);
                    break;
                case StartModeEnum.MaxOCVAuto18ch:
                    SetDefaultL52Config(systemSet);
                    break;
                case StartModeEnum.ShortTestAutoLine:
                    SetDefaultShorting(systemSet);
                    break;
                case StartModeEnum.ShortTestTFE:
                    SetDefaultShortingTFE(systemSet);
                    break;
                case StartModeEnum.step3PTCapC:
                    SetDefault3PTConfigCap(systemSet);
                    break;
                case StartModeEnum.step3PTFormC:
                    SetDefault3PTConfigForm(systemSet);
                    break;
                case StartModeEnum.STFAuto:
                    SetDefaultSTFConfig(systemSet);
                    break;
                case StartModeEnum.TSC132Auto:
                    SetDefaultTSC132Config(systemSet);
                    break;
                case StartModeEnum.TSC432Auto:
                    SetDefaultTSC432Config(systemSet);
                    break;
                case StartModeEnum.MTWAuto:
                    SetDefaultMTWConfig(systemSet);
                    break;
                case StartModeEnum.KBAutoLine:
                    SetDefaultKbAutoConfig(systemSet);
                    break;
                case StartModeEnum.PXQaAutoLine:
                    SetDefaultPxQaConfig(systemSet);
                    break;
                case StartModeEnum.BydDCR8ChAutoLine:
                    SetDefaultPriralorDcr8chConfig(systemSet);
                    break;
                case StartModeEnum.FTWForm32ChAutoLine:
                    SetDefaultFTWFormConfig(systemSet);
                    break;
                case StartModeEnum.FTWCap32ChAutoLine:
                    SetDefaultFTWCapConfig(systemSet);
                    break;
                case StartModeEnum.FTWSOC32ChAutoLine:
                    SetDefaultFTWSocConfig(systemSet);
                    break;
                case StartModeEnum.BydDCR256ChAutoLine:
                    SetDefaultPriralorDcr256chConfig(systemSet);
                    break;
                case StartModeEnum.XwdDCR256ChAutoLine:
                    SetDefaultMelvofenDcr256chConfig(systemSet);
                    break;
                // Form and cap variants share one method, which reads the mode stored in sysSet to
                // choose between them.
                case StartModeEnum.WXVformAutoLine:
                case StartModeEnum.WXVcapAutoLine:
                    SetWXHanDefaulConfig(systemSet);
                    break;
                case StartModeEnum.WXRformAutoLine:
                case StartModeEnum.WXRcapAutoLine:
                    SetWXJTDefaulConfig(systemSet);
                    break;
                case StartModeEnum.MiniCell256AutoLine:
                    SetDefaultMiniCell256Config(systemSet);
                    break;
                case StartModeEnum.WXDCIRAutoLine:
                    SetDefaultWXDcirConfig(systemSet);
                    break;
                case StartModeEnum.DRAVOBEXAutoLine:
                    SetDefaultDRAVOBEXConfig(systemSet);
                    break;
                case StartModeEnum.InquireCapFormAutoLine:
                    SetDefaultInquireConfig(systemSet);
                    break;
                case StartModeEnum.QHAutoFormAutoLine:
                    SetDefaultQHAutoFormConfig(systemSet);
                    break;
                case StartModeEnum.QHAutoCapAutoLine:
                    SetDefaultQHAutoCapConfig(systemSet);
                    break;
                case StartModeEnum.QHManualCapAutoLine:
                    SetDefaultQHManualCapConfig(systemSet);
                    break;
                case StartModeEnum.JNDCRAutoLine:
                    SetDefaultBRITEVANConfig(systemSet);
                    break;
                case StartModeEnum.XJTNAutoLine:
                    SetDefaultNORNENIAConfig(systemSet);
                    break;
                case StartModeEnum.DSAutoLine:
                    SetDefaultDSConfig(systemSet);
                    break;
                case StartModeEnum.ShortTestAutoAutoLine:
                    SetDefaultShortingAUTOConfig(systemSet);
                    break;
                case StartModeEnum.DFDDCR2ChAutoLine:
                    SetDefaultDfdDcr2chConfig(systemSet);
                    break;
                case StartModeEnum.QXCFormAutoLine:
                    SetDefaultNormalConfig(systemSet);
                    break;
                case StartModeEnum.QHSYCapAutoLine:
                    SetDefaultQHSYCapConfig(systemSet);
                    break;
                case StartModeEnum.MLFormAutoLine:
                    SetDefaultNormalConfig(systemSet);
                    break;
                case StartModeEnum.JQDCIRAutoLine:
                    SetDefaultJQDcirConfig(systemSet);
                    break;
                case StartModeEnum.Pief216_MESAutoLine:
                    SetDefaultSolnovel2_6_MESConfig(systemSet);
                    break;
                case StartModeEnum.MLCapAutoLine:
                    SetDefaultMLConfig(systemSet);
                    break;
                case StartModeEnum.C2FormAutoLine:
                    SetDefaultC2FormConfig(systemSet);
                    break;
                case StartModeEnum.C2CapAutoLine:
                    SetDefaultC2CapConfig(systemSet);
                    break;
                case StartModeEnum.XWD112AutoLine:
                    SetDefaultMELVOFEN_112Config(systemSet);
                    break;
                case StartModeEnum.DALRONO256AutoLine:
                    SetDefaultDALRONO_256Config(systemSet);
                    break;
                case StartModeEnum.C2General:
                    SetDefaultC2generalConfig(systemSet);
                    break;
                case StartModeEnum.Pief144AutoLine:
                    SetDefaultSolnovel144Config(systemSet);
                    break;
                case StartModeEnum.Pief216AutoLine:
                // Two different modes share the same defaults method here.
                case StartModeEnum.SevenSenses:
                    SetDefaultPief112Config(systemSet);
                    break;
                case StartModeEnum.Pief128AutoLine:
                    SetDefaultPief128Config(systemSet);
                    break;
                case StartModeEnum.AHLS_Soft_FormAutoLine:
                    SetDefaultAHLS_Soft_FormConfig(systemSet);
                    break;
                case StartModeEnum.AHLS_Soft_CapAutoLine:
                    SetDefaultAHLS_Soft_CapConfig(systemSet);
                    break;
                case StartModeEnum.AHLS_Shell_FormAutoLine:
                    SetDefaultAHLS_Shell_FormConfig(systemSet);
                    break;
                case StartModeEnum.AHLS_Shell_CapAutoLine:
                    SetDefaultAHLS_Shell_CapConfig(systemSet);
                    break;
                case StartModeEnum.JMYWAutoLine:
                    SetDefault_JMYW_Config(systemSet);
                    break;
                case StartModeEnum.MsgnFormAutoLine:
                    SetDefaultMsgnFormConfig(systemSet);
                    break;
                case StartModeEnum.AutoCgAutoLine:
                    SetDefaultAutoCgConfig(systemSet);
                    break;
                case StartModeEnum.AHLS_207_Config:
                    SetDefaultAHLS_LabConfig(systemSet);
                    break;
                case StartModeEnum.HLNY_OCVAutoLine:
                    SetDefault_HLNY_OCV_Config(systemSet);
                    break;
                case StartModeEnum.MiniCell440AutoLine:
                    SetDefaultMiniCell440Config(systemSet);
                    break;
                case StartModeEnum.MiniCellMtwAutoLine:
                    SetDefaultMiniCellMtwConfig(systemSet);
                    break;
                case StartModeEnum.WX_DCR_1Ch_AutoLine:
                    SetDefaultWX_DCR_1CHConfig(systemSet);
                    break;
                case StartModeEnum.QHSYFormAutoLine:
                    SetDefaultQHSYFormConfig(systemSet);
                    break;
                case StartModeEnum.HX4_DCR_AutoLine:
                    SetDefaultHX4_DCRConfig(systemSet);
                    break;
                case StartModeEnum.WX_JT_DCIRAutoLine:
                    SetDefaultWX_JT_DCIRConfig(systemSet);
                    break;
                case StartModeEnum.CC_1200_Config:
                    SetDefaultCC_1200_Config(systemSet);
                    break;
                case StartModeEnum.M6R_Config:
                    SetDefaultM6R_Config(systemSet);
                    break;
                case StartModeEnum.JC07AutoLine:
                    SetDefaultNormalConfig(systemSet);
                    break;
                case StartModeEnum.MTW5AutoLine:
                    SetDefaultMTW_5Config(systemSet);
                    break;
                case StartModeEnum.PDF1Ch:
                    SetDefaultNormalConfig(systemSet);
                    break;
                case StartModeEnum.TMH_SoftFormAutoLine:
                    SetDefaultTMH_SoftConfig(systemSet);
                    break;
                case StartModeEnum.WTT_SoftFormAutoLine:
                    SetDefaultWTT_SoftConfig(systemSet);
                    break;

                case StartModeEnum.HNSS_OCVAutoLine:
                    SetDefault_EVVIVIO_OCV_Config(systemSet);
                    break;
                case StartModeEnum.KX_FromSoftConfig:
                    SetDefaultKX_FromSoftConfig(systemSet);
                    break;
                case StartModeEnum.KX_CapFromSoftConfig:
                    SetDefaultKX_CapFromSoftConfig(systemSet);
                    break;
                case StartModeEnum.KX_DCIRFromSoftConfig:
                    SetDefaultKX_DCIRFromSoftConfig(systemSet);
                    break;
                case StartModeEnum.TJ_SpaceFormAutoLine:
                    SetDefaultTJ_SpaceFromSoftConfig(systemSet);
                    break;
                case StartModeEnum.TJ_Space_DCRAutoLine:
                    SetDefaultTJ_Space_DCR_SoftConfig(systemSet);
                    break;
                case StartModeEnum.C_LabApiMode:
                    SetDefaultC_LabApi_Config(systemSet);
                    break;
                case StartModeEnum.BYD_DCIR_AutoLine:
                    SetDefaultPRIRALOR_DCIR_SoftConfig(systemSet);
                    break;
                case StartModeEnum.BYDFormAutoLine:
                    SetDefaultPRIRALOR_FormConfig(systemSet);
                    break;
                case StartModeEnum.BYDCapAutoLine:
                    SetDefaultPRIRALOR_CapConfig(systemSet);
                    break;
                case StartModeEnum.HZHP144AutoLine:
                    SetDefaultWELNOTRO144Config(systemSet);
                    break;
                case StartModeEnum.GLST_DCIRAutoLine:
                    SetDefaulBRIMEVIK_DCIRConfig(systemSet);
                    break;
                case StartModeEnum.TCellAutoFormAutoLine:
                    SetDefaultT_CellConfig(systemSet);
                    break;
                case StartModeEnum.CTEAutoLine:
                    SetDefaultCTEConfig(systemSet);
                    break;
                // Unlisted modes, including any added to the enum later without a case here,
                // silently get the normal defaults.
                default:
                    SetDefaultNormalConfig(systemSet);
                    break;
            }

            // The edited SystemSet goes back onto the form, and the message box tells the user the
            // start mode changed. Because several default methods save AutoLineSysConfig files on
            // disk, those files are already written by this point, whatever the user does on the
            // form afterwards.
            SetConfigToDisplay(systemSet, true);
            MessageBox.Show(Common.Resource.Resource.startModeChanged2);
        }

        /// <summary>
        /// Defaults for the WX form and cap modes with an 18-channel barcode layout. There are 4
        /// units of 18 channels each, and pairs of units share a fixture, which makes 2 fixtures of
        /// 36 entries. The result is saved under "WXHanForm" or "WXHanCap", and the PLC display
        /// list for that name is written too.
        /// </summary>
        private void SetWXHanDefaulConfig(SystemSet sysSet) {

            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Measure2;
            sysSet.SplitChlCount = 18;
            sysSet.ChlCountEachRow = 18;
            sysSet.BarcodeCountEachUnit = 18;
            // Runs the shared automation-line defaults first. The step-limit and step-type lists
            // are then cleared and refilled, so whatever that call put into them is replaced by
            // the WX lists.
            this.SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeWX);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeWX);
            sysSet.IsSplitCCCV = true;
            // DisplayStepTypeWX may already contain wx_cal. This check keeps it from appearing
            // twice.
            if (!sysSet.ListStepType.Contains(StepType.type.wx_cal)) {
                sysSet.ListStepType.Add(StepType.type.wx_cal);
            }
            string name = string.Empty;
            // The form variant sets FlagBit0 and every other mode reaching this method sets
            // FlagBit1. The same test picks the config name used for both the load and the save
            // below.
            if (sysSet.StartModee == SystemSet.StartMode.WXVformAutoLine) {
                sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.FlagBit0;
                name = "WXHanForm";
            } else {
                sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.FlagBit1;
                name = "WXHanCap";
            }

            // Read-modify-write: properties not assigned below keep the values last saved under
            // this name.
            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig(name);
            autoLineSysConfig.DevType = "BTS82";
            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 2;
            autoLineSysConfig.DevCountEachPlc = 1;
            autoLineSysConfig.PlcCount = 10;
            autoLineSysConfig.FloorChlCount = 1;
            // FixCountEachDev 2 × FloorCountEachFix 36 = 72, which matches the 4 × 18 entries
            // built by the loop below.
            autoLineSysConfig.FloorCountEachFix = 36;
            autoLineSysConfig.CoolFixCount = 1;

            // The loaded list is emptied before rebuilding. Without this, the Add calls below
            // would append a second copy of every fixture entry on each run.
            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.BarcodeCntDetect = true;
            autoLineSysConfig.LastZwjFixCount = 0;

            // The barcode folder gets a default only when none is saved. A user-set path survives
            // re-applying the defaults.
            if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath)) {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            // indexNum and fixId live outside the loop because they carry across units. indexNum
            // restarts at each new fixture, and fixId counts fixtures from 1.
            int indexNum = 0;
            int fixId = 0;
            for (int unitId = 0; unitId < 4; unitId += 1) {
                // Even unit indexes start a new fixture. Units 1–2 go to FixID 1 with Index 0–35,
                // and units 3–4 go to FixID 2 with Index 0–35. For example, unit 4 channel 18 gets
                // Index 35 and Remark "36".
                if (unitId % 2 == 0) {
                    indexNum = 0;
                    fixId++;
                }
                for (int chl = 0; chl < 18; chl += 1) {
                    AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
                    fixtureConfig.DevID = 0;
                    fixtureConfig.UnitID = (byte)(unitId + 1);
                    fixtureConfig.ChlID = chl + 1;
                    // Remark is the 1-based position within the fixture, one more than Index.
                    fixtureConfig.Remark = (indexNum + 1).ToString();
                    fixtureConfig.Index = indexNum;
                    fixtureConfig.FixID = fixId;
                    autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                    indexNum++;
                }
            }

            // Saved under the same name it was loaded from, so the next LoadConfig of this mode
            // sees the rebuilt layout.
            AutoLine.AutoLineSysConfig.SaveConfig(autoLineSysConfig, name);

            // Writes every WX PLC status into a binary file named after the config, for example
            // "WXHanFormPlcDisplay.config" in the config directory. Any list saved there before is
            // replaced.
            List<PlcStatus.type> list = new List<PlcStatus.type>();
            list.AddRange(PlcStatus.AllWXStatus);
            string fileName = Common.BTS.ConfigDir() + "\\" + name + "PlcDisplay.config";
            Common.Serializer.SerializeBinary<List<PlcStatus.type>>(list, fileName, Encoding.UTF8);
        }

        /// <summary>
        /// Same WX defaults as the method above, with a different layout. All 72 channels of the 4
        /// units form one fixture (FloorChlCount 72, one floor), SplitChlCount is 9, and WX
        /// error-code alarming is switched on. The result is saved under "WXJTForm" or "WXJTCap".
        /// </summary>
        private void SetWXJTDefaulConfig(SystemSet sysSet) {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Measure2;
            sysSet.BarcodeCountEachUnit = 18;
            sysSet.SplitChlCount = 9;
            sysSet.ChlCountEachRow = 18;
            this.SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeWX);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeWX);
            sysSet.IsSplitCCCV = true;
            if (!sysSet.ListStepType.Contains(StepType.type.wx_cal)) {
                sysSet.ListStepType.Add(StepType.type.wx_cal);
            }
            string name = string.Empty;
            // The form variant sets FlagBit0 and the other mode FlagBit1. That same choice picks
            // the config file name.
            if (sysSet.StartModee == SystemSet.StartMode.WXRformAutoLine) {
                sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.FlagBit0;
                name = "WXJTForm";
            } else {
                sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.FlagBit1;
                name = "WXJTCap";
            }

            // Loaded, partly overwritten and saved back under the same name, so properties not set
            // here keep their saved values.
            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig(name);
            autoLineSysConfig.DevType = "BTS82";
            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 1;
            autoLineSysConfig.DevCountEachPlc = 1;
            autoLineSysConfig.PlcCount = 10;
            autoLineSysConfig.FloorChlCount = 72;
            autoLineSysConfig.FloorCountEachFix = 1;
            autoLineSysConfig.CoolFixCount = 1;

            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.BarcodeCntDetect = true;
            // Alarming on WX error codes is enabled, and the code list is replaced outright by one
            // entry, not merged with any saved list.
            autoLineSysConfig.IsAlarmWxErrorCode = true;
            autoLineSysConfig.ListAlarmWxErrorCode = new List<string>() { "X4" };
            autoLineSysConfig.LastZwjFixCount = 0;

            if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath)) {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            // 72 entries of the one fixture, with the index running 0 to 71.
            int indexNum = 0;
            // Because the reset happens only when unitId is 0, fixId stays 1 for every unit. That
            // yields FixID 1 for all entries, matching FixCountEachDev 1.
            int fixId = 0;
            for (int unitId = 0; unitId < 4; unitId += 1) {
                if (unitId == 0) {
                    indexNum = 0;
                    fixId++;
                }
                for (int chl = 0; chl < 18; chl += 1) {
                    AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
                    fixtureConfig.DevID = 0;
                    fixtureConfig.UnitID = (byte)(unitId + 1);
                    fixtureConfig.ChlID = chl + 1;
                    fixtureConfig.Remark = (indexNum + 1).ToString();
                    fixtureConfig.Index = indexNum;
                    fixtureConfig.FixID = fixId;
                    autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                    indexNum++;
                }
            }

            // Rebuilt layout saved under the same form or cap name it was loaded from.
            AutoLine.AutoLineSysConfig.SaveConfig(autoLineSysConfig, name);

            // The PLC display list is written the same way as for the other WX modes, into
            // "<name>PlcDisplay.config".
            List<PlcStatus.type> list = new List<PlcStatus.type>();
            list.AddRange(PlcStatus.AllWXStatus);
            string fileName = Common.BTS.ConfigDir() + "\\" + name + "PlcDisplay.config";
            Common.Serializer.SerializeBinary<List<PlcStatus.type>>(list, fileName, Encoding.UTF8);
        }

        /// <summary>
        /// Defaults for a 352-cell layout saved as "MiniCell": 3 devices × 8 units × 16 channels
        /// gives 384 slots, of which the first 352 get fixture entries. They form 22 rows of 16,
        /// with BIS step handling and custom barcodes turned on.
        /// </summary>
        private void SetDefaultMiniCellConfig(SystemSet sysSet) {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Measure2;
            sysSet.SplitChlCount = 16;
            // Two rows of 16 split channels fit one display row of 32.
            sysSet.ChlCountEachRow = 32;
            this.SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("MiniCell");
            autoLineSysConfig.DevType = "BTS82";
            // Unlike the WX modes, this layout is described per fixture (3 devices each, 3
            // fixtures per PLC, one PLC) rather than per device.
            autoLineSysConfig.OneZwjSomeFix = false;
            autoLineSysConfig.DevCountEachFixture = 3;
            autoLineSysConfig.FixCountEachPlc = 3;
            autoLineSysConfig.PlcCount = 1;

            autoLineSysConfig.ListFixtureConfig.Clear();
            // BisDevType 0x200 distinguishes this layout from the 440-cell ones, which use 0x300.
            // The interface type, export selection and timeout values are not set here and keep
            // whatever the saved "MiniCell" file holds.
            autoLineSysConfig.IsStepBIS = true;
            autoLineSysConfig.IsBarcodeCustom = true;
            autoLineSysConfig.IsAddCap = true;
            autoLineSysConfig.IsAddEng = true;
            autoLineSysConfig.IsExportCoolData = false;
            autoLineSysConfig.BisDevType = 0x200;
            autoLineSysConfig.IsNgCell254 = true;
            autoLineSysConfig.IsLoadTxt = false;
            autoLineSysConfig.MaxProtectChlCount = 10;

            // The barcode folder gets a default only if none is saved.
            if (string.IsNullOrWhiteSpace(autoLineSysConfig.TrayIDAndRetestPath)) {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            // barcodeIndex runs over all slots across devices, units and channels, and becomes
            // both Index and the source of Remark.
            int barcodeIndex = 0;
            for (int bigUnitIndex = 0; bigUnitIndex < 3; bigUnitIndex += 1) {
                for (int unitIndex = 0; unitIndex < 8; unitIndex += 1) {
                    for (int chlId = 0; chlId < 16; chlId += 1) {
                        // break leaves only the channel loop. Once 352 is reached, every remaining
                        // unit breaks on its first pass and adds nothing. So device 3 gets entries
                        // only for units 1–6 (indexes 256–351), and units 7–8 stay empty.
                        if (barcodeIndex >= 352) {
                            break;
                        }
                        AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
                        fixtureConfig.DevID = (ushort)(bigUnitIndex + 1);
                        fixtureConfig.UnitID = (byte)(unitIndex + 1);
                        fixtureConfig.ChlID = chlId + 1;
                        // Remark is "row-column" with 16 per row, both 1-based. Index 17 gives
                        // "2-2", and the last index, 351, gives "22-16".
                        fixtureConfig.Remark = string.Format("{0}-{1}",
                            barcodeIndex / 16 + 1,
                            barcodeIndex % 16 + 1);
                        fixtureConfig.Index = barcodeIndex;
                        autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                        barcodeIndex++;
                    }
                }
            }

            // 22 floors per fixture follows from 352 / 16 rows. Setting it after the loop has the
            // same effect, since the loop does not read it.
            autoLineSysConfig.FloorCountEachFix = 22;

            // Shares the "MiniCell" file name with the 440-cell mode, so whichever of the two
            // modes was applied last determines that file's contents.
            AutoLine.AutoLineSysConfig.SaveConfig(autoLineSysConfig, "MiniCell");
        }

        /// <summary>
        /// Defaults for a 440-cell layout: 6 devices × 4 units × 20 channels gives 480 slots, of
        /// which the first 440 get entries. They form 22 rows of 20, with the newer BIS interface
        /// and export, timeout and retry settings.
        /// </summary>
        private void SetDefaultMiniCell440Config(SystemSet sysSet) {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Measure2;
            sysSet.SplitChlCount = 20;
            sysSet.ChlCountEachRow = 40;
            this.SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            // Loads and saves the same "MiniCell" file as the 352-cell mode, overwriting its
            // layout.
            AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("MiniCell");
            autoLineSysConfig.DevType = "BTS82";
            autoLineSysConfig.OneZwjSomeFix = false;
            // The six devices per fixture match the six device numbers generated below.
            autoLineSysConfig.DevCountEachFixture = 6;
            autoLineSysConfig.FixCountEachPlc = 3;
            autoLineSysConfig.PlcCount = 1;
            autoLineSysConfig.FloorChlCount = 20;
            autoLineSysConfig.FloorCountEachFix = 22;

            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsStepBIS = true;
            autoLineSysConfig.IsBarcodeCustom = true;
            autoLineSysConfig.IsAddCap = true;
            autoLineSysConfig.IsAddEng = true;
            autoLineSysConfig.IsExportCoolData = false;
            // Unlike the 352-cell method, this one sets the interface type, device type 0x300,
            // export selection, result timeout and request limit explicitly. The timeout and retry
            // limit are stored as strings.
            autoLineSysConfig.BISInterface = MiniCellConfig.BISInterfaceType.New;
            autoLineSysConfig.BisDevType = 0x300;
            autoLineSysConfig.IsNgCell254 = true;
            autoLineSysConfig.IsLoadTxt = false;
            autoLineSysConfig.ExportChlSelect = 10;
            autoLineSysConfig.GetResultTimeOut = "600";
            autoLineSysConfig.BisRequestMaxCnt = "3";
            autoLineSysConfig.MaxProtectChlCount = 10;

            int barcodeIndex = 0;
            // 480 slots are visited and cut off at 440. Device 6 therefore gets only units 1–2
            // (indexes 400–439), and units 3–4 stay empty.
            for (int bigUnitIndex = 0; bigUnitIndex < 6; bigUnitIndex += 1) {
                for (int unitIndex = 0; unitIndex < 4; unitIndex += 1) {
                    for (int chlId = 0; chlId < 20; chlId += 1) {
                        // Only the channel loop exits here. Later units re-enter and break at
                        // once, so no entry beyond index 439 is added.
                        if (barcodeIndex >= 440) {
                            break;
                        }
                        AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
                        fixtureConfig.DevID = (ushort)(bigUnitIndex + 1);
                        fixtureConfig.UnitID = (byte)(unitIndex + 1);
                        fixtureConfig.ChlID = chlId + 1;
                        // Remark is "row-column" with 20 per row. Index 25 gives "2-6", and the
                        // last index, 439, gives "22-20".
                        fixtureConfig.Remark = string.Format("{0}-{1}",
                            barcodeIndex / 20 + 1,
                            barcodeIndex % 20 + 1);
                        fixtureConfig.Index = barcodeIndex;
                        autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                        barcodeIndex++;
                    }
                }
            }

            // Overwrites the shared "MiniCell" file with this 440-entry layout.
            AutoLine.AutoLineSysConfig.SaveConfig(autoLineSysConfig, "MiniCell");
        }

        /// <summary>
        /// Same 440-cell layout and BIS settings as the method above. This one also sets
        /// ChkCustomStatusWhenExit on the SystemSet and keeps its fixtures in the separate
        /// "MiniCellMtw" file, so it does not overwrite the "MiniCell" layout.
        /// </summary>
        private void SetDefaultMiniCellMtwConfig(SystemSet sysSet) {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Measure2;
            sysSet.SplitChlCount = 20;
            sysSet.ChlCountEachRow = 40;
            this.SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            sysSet.ChkCustomStatusWhenExit = true;

            // Unlike the other two cell methods, this one sets no default barcode folder, so
            // TrayIDAndRetestPath stays as loaded, even if empty.
            AutoLine.AutoLineSysConfig autoLineSysConfig = AutoLineSysConfig.LoadConfig("MiniCellMtw");
            autoLineSysConfig.DevType = "BTS82";
            autoLineSysConfig.OneZwjSomeFix = false;
            autoLineSysConfig.DevCountEachFixture = 6;
            autoLineSysConfig.FixCountEachPlc = 3;
            autoLineSysConfig.PlcCount = 1;
            autoLineSysConfig.FloorChlCount = 20;
            autoLineSysConfig.FloorCountEachFix = 22;

            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsStepBIS = true;
            autoLineSysConfig.IsBarcodeCustom = true;
            autoLineSysConfig.IsAddCap = true;
            autoLineSysConfig.IsAddEng = true;
            autoLineSysConfig.IsExportCoolData = false;
            autoLineSysConfig.BISInterface = MiniCellConfig.BISInterfaceType.New;
            autoLineSysConfig.BisDevType = 0x300;
            autoLineSysConfig.IsNgCell254 = true;
            autoLineSysConfig.IsLoadTxt = false;
            autoLineSysConfig.ExportChlSelect = 10;
            autoLineSysConfig.GetResultTimeOut = "600";
            autoLineSysConfig.BisRequestMaxCnt = "3";
            autoLineSysConfig.MaxProtectChlCount = 10;

            // Same cut-off as before: 6 × 4 × 20 slots, of which the first 440 get entries, in
            // rows of 20.
            int barcodeIndex = 0;
            for (int bigUnitIndex = 0; bigUnitIndex < 6; bigUnitIndex += 1) {
                for (int unitIndex = 0; unitIndex < 4; unitIndex += 1) {
                    for (int chlId = 0; chlId < 20; chlId += 1) {
                        if (barcodeIndex >= 440) {
                            break;
                        }
                        AutoLine.FixtureConfig fixtureConfig = new AutoLine.FixtureConfig();
                        fixtureConfig.DevID = (ushort)(bigUnitIndex + 1);
                        fixtureConfig.UnitID = (byte)(unitIndex + 1);
                        fixtureConfig.ChlID = chlId + 1;
                        fixtureConfig.Remark = string.Format("{0}-{1}",
                            barcodeIndex / 20 + 1,
                            barcodeIndex % 20 + 1);
                        fixtureConfig.Index = barcodeIndex;
                        autoLineSysConfig.ListFixtureConfig.Add(fixtureConfig);
                        barcodeIndex++;
                    }
                }
            }

            // Saved under "MiniCellMtw", the same name it was loaded from.
            AutoLine.AutoLineSysConfig.SaveConfig(autoLineSysConfig, "MiniCellMtw");
        }
    }
}
