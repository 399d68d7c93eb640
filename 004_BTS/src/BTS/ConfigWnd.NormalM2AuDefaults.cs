/*
 * Fills a SystemSet with the defaults for one station type, one private method per type. The DS,
 * Normal and Inquire methods only adjust SystemSet flags and display lists. The auto-line methods
 * first call SetDefaultAutoLineConfig, then replace the step-limit and step-type lists. Next they
 * load the AutoLineSysConfig stored under a fixed name, overwrite its layout and flags, rebuild
 * its fixture list channel by channel, and save it back under the same name. Most of them end by
 * handing a list of PLC status types to Serializer.SerializeBinary, under a per-type file name in
 * the config directory.
 */
using AutoLine;
using Bramedor;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Common;
using BTSJudgOKNG = Common.BTSJudgOKNG;


namespace BTS
{
    public partial class ConfigWnd : Form
    {
        /// <summary>
        /// DS defaults: turns off the exit password and barcode files, and lets the display window
        /// choose device types. It fills the view, right-menu, step-limit and step-type lists from
        /// the shared defaults. It differs from SetDefaultNormalConfig only by also setting
        /// MustSetSn to true.
        /// </summary>
        private void SetDefaultDSConfig(SystemSet sysSet)
        {
            sysSet.PwdWhenExit = false;
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.NotUsingBarcode;

            _displayWnd.EnableDevType();

            // ListViewType is not cleared first, so entries already in it stay and the default
            // view types are added after them.
            sysSet.ListViewType.AddRange(SysConfigParam.DefaultViewType);

            // Each list is cleared before AddRange, so it ends up holding exactly the default set
            // and not the defaults added on top of older entries.
            sysSet.ListDisplayRightMenu.Clear();
            sysSet.ListDisplayRightMenu.AddRange(SysConfigParam.DefaultRigthMenuType);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitType);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DefaultStepType);

            sysSet.MustSetSn = true;

            sysSet.ShowAllChls = false;

        }

        /// <summary>
        /// Same steps as SetDefaultDSConfig except that MustSetSn is not touched here, so it keeps
        /// whatever value sysSet already had.
        /// </summary>
        private void SetDefaultNormalConfig(SystemSet sysSet)
        {
            sysSet.PwdWhenExit = false;
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.NotUsingBarcode;

            _displayWnd.EnableDevType();

            sysSet.ListViewType.AddRange(SysConfigParam.DefaultViewType);

            sysSet.ListDisplayRightMenu.Clear();
            sysSet.ListDisplayRightMenu.AddRange(SysConfigParam.DefaultRigthMenuType);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitType);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DefaultStepType);

            sysSet.ShowAllChls = false;
        }

        /// <summary>
        /// Inquiry variant of the Normal defaults: the view types and right-menu entries come from
        /// the inquire sets, while the step-limit and step-type lists use the same defaults as the
        /// other two methods.
        /// </summary>
        private void SetDefaultInquireConfig(SystemSet sysSet)
        {
            sysSet.PwdWhenExit = false;
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.NotUsingBarcode;

            _displayWnd.EnableDevType();

            sysSet.ListViewType.AddRange(SysConfigParam.DefaultInquireViewType);

            sysSet.ListDisplayRightMenu.Clear();
            sysSet.ListDisplayRightMenu.AddRange(SysConfigParam.InquireRigthMenuType);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitType);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DefaultStepType);

            sysSet.ShowAllChls = false;
        }

        //青海 手动工装 产能
        private void SetDefaultQHManualCapConfig(SystemSet sysSet)
        {
            // Sets up the QHManualCap layout: 24-channel rows and a creator that must be set. It
            // builds an auto-line config with 3 fixtures of 16 floors each and saves it under
            // "QHManualCap", then writes the QH manual-cap PLC status list for display.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.NotUsingBarcode;
            sysSet.SplitChlCount = 24;
            sysSet.ChlCountEachRow = 24;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.No;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;

            // 钮扣串开为必须有步次在开始和结束时间都没有的情况下报警，因此添加该种类型为单步启动可以自动打印(否则需要手动填写步次信息)
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.充电或搁置_步长类型);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.恒流_步长类型);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.恒流恒压_步长类型);

            //设置一个默认的Config
            SetDefaultAutoLineConfig(sysSet);

            // Cleared after SetDefaultAutoLineConfig has run, so these two lists hold only the
            // values set here, whatever that call left in them.
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            // The same key is passed to SaveConfig below. Any field not assigned in this method
            // keeps the value LoadConfig returned.
            AutoLineSysConfig autoLineConfig = AutoLineSysConfig.LoadConfig("QHManualCap");

            autoLineConfig.DevType = "BTS82";
            autoLineConfig.OneZwjSomeFix = true;
            autoLineConfig.FixCountEachDev = 3; 
            autoLineConfig.DevCountEachPlc = 1;
            autoLineConfig.PlcCount = 15;
            autoLineConfig.FloorChlCount = 1;
            autoLineConfig.FloorCountEachFix = 16;
            autoLineConfig.CoolFixCount = 0;

            autoLineConfig.ListFixtureConfig.Clear();
            autoLineConfig.IsStepCustom = false;
            autoLineConfig.IsStepMES = true;
            autoLineConfig.IsBarcodeCustom = false;
            autoLineConfig.IsBarcodesMes = true;
            autoLineConfig.BarcodeCntDetect = true;
            autoLineConfig.HasMysql = true;

            // Called after the MES flags above have been set, with the start mode taken from
            // sysSet.
            autoLineConfig.InitDirSelectMesUrl(sysSet.StartModee);

            // A blank or whitespace-only value is replaced with the default. A non-blank value
            // saved earlier under this name is kept.
            if (string.IsNullOrWhiteSpace(autoLineConfig.DplDbName))
            {
                autoLineConfig.DplDbName = "catlrgv2";
            }


            if (string.IsNullOrWhiteSpace(autoLineConfig.TrayIDAndRetestPath))
            {
                autoLineConfig.TrayIDAndRetestPath = @"D:\QHManualCapBackUp";
            }


            // With FixCountEachDev 3, FloorChlCount 1 and FloorCountEachFix 16, this yields 48
            // entries. For i = 0, 1, 2, fix becomes 1, 2, 3 and index restarts at 0. UnitID is i +
            // 1 and ChlID runs 1..16.
            int index = 0;
            int fix = 0;
            for (int i = 0; i < autoLineConfig.FixCountEachDev; ++i)
            {

                // FloorChlCount is 1, so this branch runs for every i, and each unit starts a new
                // fixture.
                if (i % autoLineConfig.FloorChlCount == 0)
                {
                    index = 0;
                    ++fix;
                }

                for (int k = 0; k < autoLineConfig.FloorCountEachFix; ++k)
                {
                    FixtureConfig unitcfg = new FixtureConfig();
                    unitcfg.DevID = 0;
                    unitcfg.UnitID = (byte)(i + 1);
                    unitcfg.ChlID = k + 1;
                    // Remark is the 1-based position within the current fixture, so it repeats as
                    // "1".."16" for each fixture.
                    unitcfg.Remark = (index + 1).ToString();
                    unitcfg.Index = index;
                    unitcfg.FixID = fix;
                    autoLineConfig.ListFixtureConfig.Add(unitcfg);

                    index++;
                }
            }

            // Saved only after the fixture list is fully rebuilt, so the stored config has the new
            // entries.
            AutoLineSysConfig.SaveConfig(autoLineConfig, "QHManualCap");

            // The status types for this station are passed to Serializer.SerializeBinary together
            // with a path built from Common.BTS.ConfigDir().
            List<PlcStatus.type> DisplayPlcStatusList = new List<PlcStatus.type>();
            DisplayPlcStatusList.AddRange(PlcStatus.AllQH_Manual_Cap);

            string FilePath = Common.BTS.ConfigDir() + "\\QHManualCapPlcDisplay.config";
            Serializer.SerializeBinary(DisplayPlcStatusList, FilePath, Encoding.UTF8);


        }

        /// <summary>
        /// Sets up the M2AuForm layout: barcode files in use, 24-channel rows, and 2 fixtures of 48
        /// floors each, with each fixture split over two units of 24. The config is saved under
        /// "M2AuForm" and the M2AuForm PLC status list is written for display.
        /// </summary>
        private void SetDefaultM2AuFormConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.UsingBarcode;
            sysSet.SplitChlCount = 24;
            sysSet.ChlCountEachRow = 24;

            //设置一个默认的Config
            SetDefaultAutoLineConfig(sysSet);

            // Runs after SetDefaultAutoLineConfig, so it replaces whatever that call put into the
            // step-limit and step-type lists.
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            AutoLineSysConfig autoLineConfig = AutoLineSysConfig.LoadConfig("M2AuForm");

            autoLineConfig.DevType = "BTS82";
            autoLineConfig.OneZwjSomeFix = true;
            autoLineConfig.FixCountEachDev = 2;
            autoLineConfig.DevCountEachPlc = 1;
            autoLineConfig.PlcCount = 6;
            autoLineConfig.FloorChlCount = 1;
            autoLineConfig.FloorCountEachFix = 48;
            autoLineConfig.CoolFixCount = 1;

            autoLineConfig.ListFixtureConfig.Clear();
            autoLineConfig.IsStepMES = true;
            autoLineConfig.IsBarcodesMes = true;
            autoLineConfig.LastZwjFixCount = 1;


            // A path saved earlier is kept. The scan-barcode folder is used only when the loaded
            // value is blank.
            if (string.IsNullOrWhiteSpace(autoLineConfig.TrayIDAndRetestPath))
            {
                autoLineConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            // The loop runs FixCountEachDev * 2 = 4 units, with FloorCountEachFix / 2 = 24
            // channels each, for 96 entries. Units 1-2 form fixture 1 and units 3-4 form fixture
            // 2.
            int index = 0;
            int fix = 0;
            for (int i = 0; i < autoLineConfig.FixCountEachDev * 2; ++i)
            {

                // A new fixture starts on every even unit, so each fixture spans two consecutive
                // units. index is reset only here.
                if (i % 2 == 0)
                {
                    index = 0;
                    ++fix;
                }

                for (int k = 0; k < autoLineConfig.FloorCountEachFix / 2; ++k)
                {
                    FixtureConfig unitcfg = new FixtureConfig();
                    unitcfg.DevID = 0;
                    unitcfg.UnitID = (byte)(i + 1);
                    unitcfg.ChlID = k + 1;
                    // index is not reset between the two units of a fixture, so Remark runs
                    // "1".."24" on the first unit and "25".."48" on the second, while ChlID
                    // restarts at 1.
                    unitcfg.Remark = (index + 1).ToString();
                    unitcfg.Index = index;
                    unitcfg.FixID = fix;
                    autoLineConfig.ListFixtureConfig.Add(unitcfg);

                    index++;
                }
            }
            AutoLineSysConfig.SaveConfig(autoLineConfig, "M2AuForm");

            //增加plc状态显示设置
            List<PlcStatus.type> DisplayPlcStatusList = new List<PlcStatus.type>();
            DisplayPlcStatusList.AddRange(PlcStatus.M2AuFormStatus);

            string FilePath = Common.BTS.ConfigDir() + "\\M2AuFormPlcDisplay.config";
            Serializer.SerializeBinary(DisplayPlcStatusList, FilePath, Encoding.UTF8);


        }

        /// <summary>
        /// Same scheme as SetDefaultM2AuFormConfig, but with 20-channel rows, 3 fixtures of 40
        /// floors, and no cooling fixture. The config is saved under "M2AUCap" and the M2AuCap PLC
        /// status list is written for display.
        /// </summary>
        private void SetDefaultM2AuCapConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.UsingBarcode;
            sysSet.SplitChlCount = 20;
            sysSet.ChlCountEachRow = 20;

            //设置一个默认的Auto Config
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            //加载
            AutoLineSysConfig autoLineConfig = AutoLineSysConfig.LoadConfig("M2AUCap");

            autoLineConfig.DevType = "BTS82";
            autoLineConfig.OneZwjSomeFix = true;
            autoLineConfig.FixCountEachDev = 3;
            autoLineConfig.DevCountEachPlc = 1;
            autoLineConfig.PlcCount = 6;
            autoLineConfig.FloorChlCount = 1;
            autoLineConfig.FloorCountEachFix = 40;
            autoLineConfig.CoolFixCount = 0;

            autoLineConfig.ListFixtureConfig.Clear();
            autoLineConfig.IsStepMES = true;
            autoLineConfig.IsBarcodesMes = true;

            if (string.IsNullOrWhiteSpace(autoLineConfig.TrayIDAndRetestPath))
            {
                autoLineConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            // Six units of 20 channels give 120 entries: fixture 1 covers units 1-2, fixture 2
            // covers units 3-4 and fixture 3 covers units 5-6. Remark runs "1".."40" within each
            // fixture.
            int index = 0;
            int fix = 0;
            for (int i = 0; i < autoLineConfig.FixCountEachDev * 2; ++i)
            {

                if (i % 2 == 0)
                {
                    index = 0;
                    ++fix;
                }

                for (int k = 0; k < autoLineConfig.FloorCountEachFix / 2; ++k)
                {
                    FixtureConfig unitcfg = new FixtureConfig();
                    unitcfg.DevID = 0;
                    unitcfg.UnitID = (byte)(i + 1);
                    unitcfg.ChlID = k + 1;
                    unitcfg.Remark = (index + 1).ToString();
                    unitcfg.Index = index;
                    unitcfg.FixID = fix;
                    autoLineConfig.ListFixtureConfig.Add(unitcfg);

                    index++;
                }
            }
            AutoLineSysConfig.SaveConfig(autoLineConfig, "M2AUCap");

            //增加plc状态显示设置
            List<PlcStatus.type> DisplayPlcStatusList = new List<PlcStatus.type>();
            DisplayPlcStatusList.AddRange(PlcStatus.M2AuCapStatus);

            string FilePath = Common.BTS.ConfigDir() + "\\M2AUCapPlcDisplay.config";
            Serializer.SerializeBinary(DisplayPlcStatusList, FilePath, Encoding.UTF8);


        }

        /// <summary>
        /// Single-fixture variant of the same scheme: one PLC and one fixture of 48 floors, saved
        /// under "M2AuDCR", with the M2AuDcr PLC status list written for display.
        /// </summary>
        private void SetDefaultM2AuDcrConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.UsingBarcode;

            sysSet.SplitChlCount = 24;
            sysSet.ChlCountEachRow = 24;

            //设置一个默认的Auto Config
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            //加载
            AutoLineSysConfig autoLineConfig = AutoLineSysConfig.LoadConfig("M2AuDCR");

            autoLineConfig.DevType = "BTS82";
            autoLineConfig.OneZwjSomeFix = true;
            autoLineConfig.FixCountEachDev = 1;
            autoLineConfig.DevCountEachPlc = 1;
            autoLineConfig.PlcCount = 1;
            autoLineConfig.FloorChlCount = 1;
            autoLineConfig.FloorCountEachFix = 48;
            autoLineConfig.CoolFixCount = 0;

            autoLineConfig.ListFixtureConfig.Clear();
            autoLineConfig.IsStepMES = true;
            autoLineConfig.IsBarcodesMes = true;

            if (string.IsNullOrWhiteSpace(autoLineConfig.TrayIDAndRetestPath))
            {
                autoLineConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }
            // FixCountEachDev is 1, so there are only two units of 24 channels. Both units belong
            // to fixture 1, and index runs 0..47 across them.
            int index = 0;
            int fix = 0;
            for (int i = 0; i < autoLineConfig.FixCountEachDev * 2; ++i)
            {

                if (i % 2 == 0)
                {
                    index = 0;
                    ++fix;
                }

                for (int k = 0; k < autoLineConfig.FloorCountEachFix / 2; ++k)
                {
                    FixtureConfig unitcfg = new FixtureConfig();
                    unitcfg.DevID = 0;
                    unitcfg.UnitID = (byte)(i + 1);
                    unitcfg.ChlID = k + 1;
                    unitcfg.Remark = (index + 1).ToString();
                    unitcfg.Index = index;
                    unitcfg.FixID = fix;
                    autoLineConfig.ListFixtureConfig.Add(unitcfg);

                    index++;
                }
            }
            AutoLineSysConfig.SaveConfig(autoLineConfig, "M2AuDCR");

            //增加plc状态显示设置
            List<PlcStatus.type> DisplayPlcStatusList = new List<PlcStatus.type>();
            DisplayPlcStatusList.AddRange(PlcStatus.M2AuDcrStatus);

            string FilePath = Common.BTS.ConfigDir() + "\\M2AuDCRPlcDisplay.config";
            Serializer.SerializeBinary(DisplayPlcStatusList, FilePath, Encoding.UTF8);
        }

        /// <summary>
        /// Sets up a 256-channel layout of 4 devices with 4 units each and 16 channels per unit.
        /// OneZwjSomeFix is false and barcodes are dispatched. It sets BTS OK/NG judgement codes
        /// and the step pairing used for the Dcr parameters, then saves under "PriralorDcr256ch".
        /// </summary>
        private void SetDefaultPriralorDcr256chConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.UsingBarcode;

            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 32;

            //设置一个默认的Auto Config
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            //加载
            AutoLineSysConfig autoLineConfig = AutoLineSysConfig.LoadConfig("PriralorDcr256ch");

            autoLineConfig.DevType = "BTS82";
            autoLineConfig.OneZwjSomeFix = false;
            // This layout assigns DevCountEachFixture and FixCountEachPlc instead of the
            // FixCountEachDev and DevCountEachPlc pair used above. Those two fields keep the
            // values that were loaded.
            autoLineConfig.DevCountEachFixture = 4;
            autoLineConfig.FixCountEachPlc = 1;
            autoLineConfig.PlcCount = 1;

            autoLineConfig.ListFixtureConfig.Clear();
            autoLineConfig.IsStepCustom = true;
            autoLineConfig.IsBarcodeCustom = false;
            autoLineConfig.IsBarcodesDispatch = true;
            autoLineConfig.HasMysql = true;
            autoLineConfig.bIsBTSjudgeBar = true;

            // Cleared first, so the dictionary holds exactly these three result codes: OK 0, NG 1,
            // aging NG 2.
            autoLineConfig.DicJudgResults.Clear();
            autoLineConfig.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.OK判] = 0;
            autoLineConfig.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.NG判] = 1;
            autoLineConfig.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.老化NG] = 2;

            // The V1/I1 readings are tied to step 1 as charge and the V2/I2 readings to step 2 as
            // discharge. Each pair must change together to stay consistent.
            autoLineConfig.DcrV1.StepID = 1; autoLineConfig.DcrV2.StepID = 2;
            autoLineConfig.DcrI1.StepID = 1; autoLineConfig.DcrI2.StepID = 2;
            autoLineConfig.DcrV1.T = SysSet.DcrCndParam.type.充电;
            autoLineConfig.DcrV2.T = SysSet.DcrCndParam.type.放电;
            autoLineConfig.DcrI1.T = SysSet.DcrCndParam.type.充电;
            autoLineConfig.DcrI2.T = SysSet.DcrCndParam.type.放电;

            if (string.IsNullOrWhiteSpace(autoLineConfig.TrayIDAndRetestPath))
            {
                autoLineConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            // The nested loops give 4 × 4 × 16 = 256 entries. DevID is i + 1 and UnitID is j + 1,
            // both 1-based, and no FixID is assigned.
            int index = 0;
            for (int i = 0; i < 4; ++i)
            {
                for (int j = 0; j < 4; ++j)
                {
                    for (int k = 0; k < 16; ++k)
                    {
                        if (index >= 256)
                        {
                            break;
                        }
                        FixtureConfig unitcfg = new FixtureConfig();
                        unitcfg.DevID = (ushort)(i + 1);
                        unitcfg.UnitID = (byte)(j + 1);
                        unitcfg.ChlID = k + 1;
                        // Remark groups the running index into blocks of 16. For example, index 37
                        // gives 37 / 16 + 1 = 3 and 37 % 16 + 1 = 6, so Remark is "3-6".
                        unitcfg.Remark = string.Format("{0}-{1}", index / 16 + 1, index % 16 + 1);
                        unitcfg.Index = index;
                        autoLineConfig.ListFixtureConfig.Add(unitcfg);
                        index++;
                    }
                }
            }
            // Assigned just before saving, so the saved config records 16 floors per fixture. The
            // loop above uses the literal 16, not this field.
            autoLineConfig.FloorCountEachFix = 16;
            AutoLineSysConfig.SaveConfig(autoLineConfig, "PriralorDcr256ch");

            //增加plc状态显示设置
            List<PlcStatus.type> DisplayPlcStatusList = new List<PlcStatus.type>();
            DisplayPlcStatusList.AddRange(PlcStatus.PriralorDcr256chStatus);

            string FilePath = Common.BTS.ConfigDir() + "\\PriralorDcr256chPlcDisplay.config";
            Serializer.SerializeBinary(DisplayPlcStatusList, FilePath, Encoding.UTF8);
        }

        /// <summary>
        /// Uses the same 4 × 4 × 16 channel layout as SetDefaultPriralorDcr256chConfig. It differs
        /// by using custom steps and barcodes, local mode, the Dcr A/B/C values set to "0" and the
        /// scanner on COM3. The config is saved under "MelvofenDcr256ch".
        /// </summary>
        private void SetDefaultMelvofenDcr256chConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.UsingBarcode;

            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 32;

            //设置一个默认的Auto Config
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            //加载
            AutoLineSysConfig autoLineConfig = AutoLineSysConfig.LoadConfig("MelvofenDcr256ch");

            autoLineConfig.DevType = "BTS82";
            autoLineConfig.OneZwjSomeFix = false;
            autoLineConfig.DevCountEachFixture = 4;
            autoLineConfig.FixCountEachPlc = 1;
            autoLineConfig.PlcCount = 1;

            autoLineConfig.ListFixtureConfig.Clear();
            autoLineConfig.IsStepCustom = true;
            autoLineConfig.IsBarcodeCustom = true;
            autoLineConfig.IsModeLocal = true;
            autoLineConfig.InitDirSelectMesUrl(sysSet.StartModee);

            if (string.IsNullOrWhiteSpace(autoLineConfig.TrayIDAndRetestPath))
            {
                autoLineConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            // These are stored as strings, not numbers.
            autoLineConfig.DcrAValue = "0";
            autoLineConfig.DcrBValue = "0";
            autoLineConfig.DcrCValue = "0";
            autoLineConfig.ScannerCom = "COM3";

            // Same 256-entry layout as the Priralor method: Remark "1-1".."16-16", and DevID and
            // UnitID each 1..4.
            int index = 0;
            for (int i = 0; i < 4; ++i)
            {
                for (int j = 0; j < 4; ++j)
                {
                    for (int k = 0; k < 16; ++k)
                    {
                        if (index >= 256)
                        {
                            break;
                        }
                        FixtureConfig unitcfg = new FixtureConfig();
                        unitcfg.DevID = (ushort)(i + 1);
                        unitcfg.UnitID = (byte)(j + 1);
                        unitcfg.ChlID = k + 1;
                        unitcfg.Remark = string.Format("{0}-{1}", index / 16 + 1, index % 16 + 1);
                        unitcfg.Index = index;
                        autoLineConfig.ListFixtureConfig.Add(unitcfg);
                        index++;
                    }
                }
            }
            autoLineConfig.FloorCountEachFix = 16;
            AutoLineSysConfig.SaveConfig(autoLineConfig, "MelvofenDcr256ch");

            //增加plc状态显示设置
            List<PlcStatus.type> DisplayPlcStatusList = new List<PlcStatus.type>();
            // Reuses the Priralor 256-channel status set, but writes it under the Melvofen file
            // name.
            DisplayPlcStatusList.AddRange(PlcStatus.PriralorDcr256chStatus);

            string FilePath = Common.BTS.ConfigDir() + "\\MelvofenDcr256chPlcDisplay.config";
            Serializer.SerializeBinary(DisplayPlcStatusList, FilePath, Encoding.UTF8);
        }

        /// <summary>
        /// Sets up a MiniCell layout with 16-channel rows, BIS steps, custom barcodes, capacity and
        /// energy added, and text loading. It caps protected channels at 10 and saves under
        /// "MiniCell". Unlike most of the other auto-line methods here, it writes no PLC display
        /// file.
        /// </summary>
        private void SetDefaultMiniCell256Config(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.UsingBarcode;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;

            //设置一个默认的Auto Config
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            //加载
            AutoLineSysConfig autoLineConfig = AutoLineSysConfig.LoadConfig("MiniCell");

            autoLineConfig.DevType = "BTS82";
            autoLineConfig.OneZwjSomeFix = false;
            autoLineConfig.DevCountEachFixture = 2;
            autoLineConfig.FixCountEachPlc = 4;
            autoLineConfig.PlcCount = 1;
            autoLineConfig.FloorCountEachFix = 16;

            autoLineConfig.ListFixtureConfig.Clear();
            autoLineConfig.IsStepBIS = true;
            autoLineConfig.IsBarcodeCustom = true;
            autoLineConfig.IsAddCap = true;
            autoLineConfig.IsAddEng = true;
            autoLineConfig.IsLoadTxt = true;
            autoLineConfig.MaxProtectChlCount = 10;

            if (string.IsNullOrWhiteSpace(autoLineConfig.TrayIDAndRetestPath))
            {
                autoLineConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            // The loops could run 3 × 8 × 16 = 384 times, but the index check limits the list to
            // 256 entries. i = 0 fills index 0..127 and i = 1 fills 128..255. Every inner loop for
            // i = 2 exits at once, so DevID only reaches 2.
            int index = 0;
            for (int i = 0; i < 3; ++i)
            {
                for (int j = 0; j < 8; ++j)
                {
                    for (int k = 0; k < 16; ++k)
                    {
                        // break leaves only the k loop. The j and i loops keep going, and each
                        // later k loop stops on its first check.
                        if (index >= 256)
                        {
                            break;
                        }
                        FixtureConfig unitcfg = new FixtureConfig();
                        unitcfg.DevID = (ushort)(i + 1);
                        unitcfg.UnitID = (byte)(j + 1);
                        unitcfg.ChlID = k + 1;
                        unitcfg.Remark = string.Format("{0}-{1}", index / 16 + 1, index % 16 + 1);
                        unitcfg.Index = index;
                        autoLineConfig.ListFixtureConfig.Add(unitcfg);
                        index++;
                    }
                }
            }
            // Replaces the 16 set earlier, so the saved config records 22. The loop does not read
            // this field.
            autoLineConfig.FloorCountEachFix = 22;
            AutoLineSysConfig.SaveConfig(autoLineConfig, "MiniCell");
        }

        /// <summary>
        /// Sets up a single-fixture line with 25 channels, 25 barcodes per unit, and direct label
        /// printing on single start. It uses the same judgement codes and Dcr step pairing as the
        /// Priralor method, saves under "WXDcir", and writes the WxDcir PLC status list for
        /// display.
        /// </summary>
        private void SetDefaultWXDcirConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.UsingBarcode;
            // 温箱DCIR修改为25通道
            sysSet.SplitChlCount = 25;
            sysSet.ChlCountEachRow = 25;

            // Kept equal to the 25 channels per row and per fixture set elsewhere in this method.
            sysSet.BarcodeCountEachUnit = 25;

            //设置一个默认的Auto Config
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            //需要打印标签
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.Direct;

            //加载
            AutoLineSysConfig autoLineConfig = AutoLineSysConfig.LoadConfig("WXDcir");

            autoLineConfig.DevType = "BTS82";
            autoLineConfig.OneZwjSomeFix = true;
            autoLineConfig.FixCountEachDev = 1;
            autoLineConfig.DevCountEachPlc = 1;
            autoLineConfig.PlcCount = 1;
            autoLineConfig.FloorChlCount = 1;
            // 温箱DCIR相同
            autoLineConfig.FloorCountEachFix = 25;
            autoLineConfig.CoolFixCount = 0;
            autoLineConfig.ListFixtureConfig.Clear();
            autoLineConfig.IsStepMES = true;
            autoLineConfig.IsBarcodesMes = true;
            // Set to 0 here, where the M2AuForm and DRAVOBEX methods set it to 1.
            autoLineConfig.LastZwjFixCount = 0;

            autoLineConfig.DicJudgResults.Clear();
            autoLineConfig.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.OK判] = 0;
            autoLineConfig.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.NG判] = 1;
            autoLineConfig.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.老化NG] = 2;

            autoLineConfig.DcrV1.StepID = 1; autoLineConfig.DcrV2.StepID = 2;
            autoLineConfig.DcrI1.StepID = 1; autoLineConfig.DcrI2.StepID = 2;
            autoLineConfig.DcrV1.T = SysSet.DcrCndParam.type.充电;
            autoLineConfig.DcrV2.T = SysSet.DcrCndParam.type.放电;
            autoLineConfig.DcrI1.T = SysSet.DcrCndParam.type.充电;
            autoLineConfig.DcrI2.T = SysSet.DcrCndParam.type.放电;

            if (string.IsNullOrWhiteSpace(autoLineConfig.TrayIDAndRetestPath))
            {
                autoLineConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            // Builds 25 entries, all on unit 1 of fixture 1: ChlID and Remark run 1..25 and Index
            // runs 0..24.
            for (int i = 0; i < 25; ++i)
            {
                FixtureConfig unitcfg = new FixtureConfig();
                unitcfg.DevID = 0;
                unitcfg.UnitID = (byte)(1);
                unitcfg.ChlID = i + 1;
                unitcfg.Remark = (i + 1).ToString();
                unitcfg.Index = i;
                unitcfg.FixID = 1;
                autoLineConfig.ListFixtureConfig.Add(unitcfg);
            }

            AutoLineSysConfig.SaveConfig(autoLineConfig, "WXDcir");

            //增加plc状态显示设置
            List<PlcStatus.type> DisplayPlcStatusList = new List<PlcStatus.type>();
            DisplayPlcStatusList.AddRange(PlcStatus.AllWxDcirStatus);
            string FilePath = Common.BTS.ConfigDir() + "\\WXDcirPlcDisplay.config";
            Serializer.SerializeBinary(DisplayPlcStatusList, FilePath, Encoding.UTF8);
        }

        /// <summary>
        /// Sets up 4 units of 16 channels, all in one fixture of 64 floors, with custom steps and
        /// barcodes. The config is saved under "DRAVOBEX" and the M2AuForm PLC status set is
        /// written under the DRAVOBEX file name.
        /// </summary>
        private void SetDefaultDRAVOBEXConfig(SystemSet sysSet)
        {
            // 使用条码文件
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.UsingBarcode;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;

            //设置一个默认的Auto Config
            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            //加载
            AutoLineSysConfig autoLineConfig = AutoLineSysConfig.LoadConfig("DRAVOBEX");

            autoLineConfig.DevType = "BTS82";
            autoLineConfig.OneZwjSomeFix = true;
            autoLineConfig.FixCountEachDev = 1;
            autoLineConfig.DevCountEachPlc = 1;
            autoLineConfig.PlcCount = 4;
            autoLineConfig.FloorChlCount = 1;
            autoLineConfig.FloorCountEachFix = 64;
            autoLineConfig.CoolFixCount = 0;

            autoLineConfig.ListFixtureConfig.Clear();
            autoLineConfig.IsStepCustom = true;
            autoLineConfig.IsBarcodeCustom = true;
            autoLineConfig.LastZwjFixCount = 1;


            if (string.IsNullOrWhiteSpace(autoLineConfig.TrayIDAndRetestPath))
            {
                autoLineConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            // fix stays 1 for all 64 entries. UnitID runs 1..4 and ChlID 1..16, while index keeps
            // counting across units, so Remark runs "1".."64".
            int index = 0;
            int fix = 1;

            for (int BtsChlIdx = 0; BtsChlIdx < 4; ++BtsChlIdx)
            {
                for (int i = 0; i < 16; ++i)
                {
                    FixtureConfig unitcfg = new FixtureConfig();
                    unitcfg.DevID = 0;
                    unitcfg.UnitID = (byte)(BtsChlIdx + 1);
                    unitcfg.ChlID = i + 1;
                    unitcfg.Remark = (index + 1).ToString();
                    unitcfg.Index = index;
                    unitcfg.FixID = fix;
                    autoLineConfig.ListFixtureConfig.Add(unitcfg);

                    index++;
                }


                
            }
            AutoLineSysConfig.SaveConfig(autoLineConfig, "DRAVOBEX");

            //增加plc状态显示设置
            List<PlcStatus.type> DisplayPlcStatusList = new List<PlcStatus.type>();
            // The status types come from the M2AuForm set, not from a set of their own.
            DisplayPlcStatusList.AddRange(PlcStatus.M2AuFormStatus);

            string FilePath = Common.BTS.ConfigDir() + "\\DRAVOBEXPlcDisplay.config";
            Serializer.SerializeBinary(DisplayPlcStatusList, FilePath, Encoding.UTF8);
        }
    }
}
