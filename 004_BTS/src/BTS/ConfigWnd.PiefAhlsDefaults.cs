/*
 * Builds and saves a default line configuration for each of several product layouts, each method
 * serving one layout. Every method follows the same order. It sets the display split on the passed
 * SystemSet, calls SetDefaultAutoLineConfig, and then replaces the step-limit and step-type lists.
 * It then loads the named AutoLineSysConfig, overwrites its layout counts and flags, and rebuilds
 * ListFixtureConfig from nested loops that map (unit, channel) pairs to a fixture number and an
 * on-screen index. Finally it saves that config under the same name and writes the layout's PLC
 * status list to a display file in the config directory.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Common;
using BTSJudgOKNG = Common.BTSJudgOKNG;
using Common.AutoLinePlusConfig;
using CommonCtrl;
using AutoLine;
using FixtureConfig = AutoLine.FixtureConfig;
namespace BTS
{
    public partial class ConfigWnd : Form
    {
        /// <summary>
        /// For this layout each device carries 14 units of 8 channels (112 channels), and every 56
        /// channels form one fixture, so each device holds two fixtures. The entry count depends on
        /// RealTotalFixCount, which is computed outside this file.
        /// </summary>
        private void SetDefaultPief112Config(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Column;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 8;
            // The step lists are cleared and refilled after this call, so whatever it leaves in
            // them is replaced by the lists added below.
            SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DefaultStepType);

            // LoadConfig returns the stored config for this name, and only the fields assigned
            // below are forced. Fields left untouched, such as TrayIDAndRetestPath when it is not
            // blank, keep their saved values.
            AutoLineSysConfig cfg = AutoLineSysConfig.LoadConfig("PIEF112");
            cfg.DevType = "BTS82";
            cfg.OneZwjSomeFix = true;
            cfg.FixCountEachDev = 2;
            cfg.DevCountEachPlc = 3;
            cfg.PlcCount = 1;
            cfg.FloorChlCount = 2;
            cfg.FloorCountEachFix = 28;
            cfg.CoolFixCount = 1;
            cfg.ListFixtureConfig.Clear();
            cfg.BisRequestMaxCnt = "3";
            cfg.GetResultTimeOut = "600";
            cfg.IsStepCustom = true;
            cfg.IsBarcodeCustom = true;
            cfg.IsFixFormOrCap = false;
            cfg.IsRepeatUseBarcode = false;
            cfg.IsExportCoolData = false;
            cfg.BackupDataDirectory = "E:\\Raw-data";

            cfg.IsAddCap = true;
            cfg.IsAddEng = true;
            cfg.MaxProtectChlCount = 10;

            // Fixture numbers are keyed from 1 to RealTotalFixCount, matching the FixID numbering
            // of the table built below, and every fixture is marked as Form.
            Dictionary<int, AutoLine.AutoLine.FORM_TYPE> dicFloorformOrCap = new Dictionary<int, AutoLine.AutoLine.FORM_TYPE>();
            for (int i = 0; i < cfg.RealTotalFixCount; i++)
            {
                AutoLine.AutoLine.FORM_TYPE tp = AutoLine.AutoLine.FORM_TYPE.Form;
                if (!dicFloorformOrCap.ContainsKey(i + 1))
                    dicFloorformOrCap.Add(i + 1, tp);
            }
            cfg.DicFixFormOrCap = dicFloorformOrCap;

            // An existing non-blank path is kept; only an empty or whitespace value is reset.
            if (String.IsNullOrWhiteSpace(cfg.TrayIDAndRetestPath))
                cfg.TrayIDAndRetestPath = "D:\\ScanBarcode";

            // displayIndex is the channel's position inside its fixture (0 to 55), and FixID
            // starts at 1 and grows each time a fixture fills.
            int displayIndex = 0, FixID = 1;
            // PlcCount * DevCountEachPlc gives 1 * 3 = 3 devices, so the table can hold up to 3 *
            // 112 = 336 entries.
            for (int devIndex = 0; devIndex < cfg.PlcCount * cfg.DevCountEachPlc; devIndex++)
            {
                for (int unitIndex = 0; unitIndex < 14; unitIndex++)
                {
                    for (int chlIndex = 0; chlIndex < 8; chlIndex++)
                    {
                        // This break leaves only the channel loop. The unit and device loops keep
                        // running, but each new channel loop breaks at once, so no entry is added
                        // for a FixID beyond RealTotalFixCount.
                        if (FixID > cfg.RealTotalFixCount)
                        {
                            break;
                        }

                        FixtureConfig config = new FixtureConfig();
                        config.DevID = (ushort)devIndex;
                        // UnitID and ChlID are 1-based while DevID stays 0-based.
                        config.UnitID = (byte)(unitIndex + 1); ;
                        config.ChlID = chlIndex + 1;
                        // Remark is the 1-based text form of Index, so Index 0 shows as "1".
                        config.Remark = (displayIndex + 1).ToString();
                        config.Index = displayIndex;
                        config.FixID = FixID;

                        cfg.ListFixtureConfig.Add(config);

                        displayIndex++;
                        // Trace: on device 0, unit 7, channel 8 displayIndex reaches 56 and wraps
                        // to 0. Unit 8, channel 1 then becomes Index 0 of FixID 2, and device 1
                        // starts FixID 3.
                        if (displayIndex == 56)
                        {
                            displayIndex = 0;
                            FixID++;

                        }
                    }
                }
            }
            // The config is saved before the display file is written. If saving throws, the
            // display file is left as it was.
            AutoLineSysConfig.SaveConfig(cfg, "PIEF112");

            List<PlcStatus.type> lt = new List<PlcStatus.type>();
            lt.AddRange(PlcStatus.AllPIEF_112Status);
            // The PLC status list is written to its own file next to the other configs, separate
            // from the AutoLineSysConfig saved above.
            string showpath = Common.BTS.ConfigDir() + "\\PIEF112PlcDisplay.config";
            Serializer.SerializeBinary(lt, showpath, Encoding.UTF8);
        }

        /// <summary>
        /// This layout uses 10 devices of 8 units by 16 channels, so each device has 128 channels
        /// and holds exactly one fixture.
        /// </summary>
        private void SetDefaultPief128Config(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Column;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DefaultStepType);


            // As above, only the fields assigned here are forced on the loaded config.
            AutoLineSysConfig cfg = AutoLineSysConfig.LoadConfig("PIEF128");
            cfg.DevType = "BTS82";
            cfg.OneZwjSomeFix = true;
            cfg.FixCountEachDev = 1;
            cfg.DevCountEachPlc = 10;
            cfg.PlcCount = 1;
            cfg.FloorChlCount = 4;
            cfg.FloorCountEachFix = 32;
            cfg.CoolFixCount = 0;
            cfg.ListFixtureConfig.Clear();
            cfg.IsStepCustom = true;

            cfg.BisRequestMaxCnt = "3";
            cfg.GetResultTimeOut = "600";
            cfg.IsBarcodeCustom = true;
            cfg.IsFixFormOrCap = false;
            cfg.IsRepeatUseBarcode = false;
            cfg.BackupDataDirectory = "E:\\Raw-data";

            cfg.IsAddCap = true;
            cfg.IsAddEng = true;
            cfg.MaxProtectChlCount = 10;

            Dictionary<int, AutoLine.AutoLine.FORM_TYPE> dicFloorformOrCap = new Dictionary<int, AutoLine.AutoLine.FORM_TYPE>();
            for (int i = 0; i < cfg.RealTotalFixCount; i++)
            {
                AutoLine.AutoLine.FORM_TYPE tp = AutoLine.AutoLine.FORM_TYPE.Form;
                if (!dicFloorformOrCap.ContainsKey(i + 1))
                    dicFloorformOrCap.Add(i + 1, tp);
            }
            cfg.DicFixFormOrCap = dicFloorformOrCap;

            if (String.IsNullOrWhiteSpace(cfg.TrayIDAndRetestPath))
                cfg.TrayIDAndRetestPath = "D:\\ScanBarcode";

            // Because the wrap point equals a whole device (8 * 16 = 128), FixID here equals
            // devIndex + 1. For example device 4, unit 3, channel 5 gets FixID 5 and Index 2 * 16
            // + 4 = 36.
            int displayIndex = 0, FixID = 1;
            for (int devIndex = 0; devIndex < cfg.PlcCount * cfg.DevCountEachPlc; devIndex++)
            {
                for (int unitIndex = 0; unitIndex < 8; unitIndex++)
                {
                    for (int chlIndex = 0; chlIndex < 16; chlIndex++)
                    {
                        // Breaks only the channel loop, so devices numbered past RealTotalFixCount
                        // contribute no entries.
                        if (FixID > cfg.RealTotalFixCount)
                        {
                            break;
                        }

                        FixtureConfig config = new FixtureConfig();
                        config.DevID = (ushort)devIndex;
                        config.UnitID = (byte)(unitIndex + 1); ;
                        config.ChlID = chlIndex + 1;
                        config.Remark = (displayIndex + 1).ToString();
                        config.Index = displayIndex;
                        config.FixID = FixID;

                        cfg.ListFixtureConfig.Add(config);

                        displayIndex++;
                        if (displayIndex == 128)
                        {
                            displayIndex = 0;
                            FixID++;

                        }
                    }
                }
            }
            AutoLineSysConfig.SaveConfig(cfg, "PIEF128");

            List<PlcStatus.type> lt = new List<PlcStatus.type>();
            lt.AddRange(PlcStatus.AllPIEF128Status);
            string showpath = Common.BTS.ConfigDir() + "\\PIEF128PlcDisplay.config";
            Serializer.SerializeBinary(lt, showpath, Encoding.UTF8);

        }

        /// <summary>
        /// This layout uses 18 PLCs with 2 fixtures each and 64 channels per fixture, giving 2304
        /// entries and FixID 1 to 36. DevID is always 0; fixtures are told apart by UnitID.
        /// </summary>
        private void SetDefaultAHLS_Soft_FormConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Column;
            sysSet.SplitChlCount = 64;
            sysSet.ChlCountEachRow = 16;
            SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
         
            AutoLineSysConfig cfg = AutoLineSysConfig.LoadConfig("AHLS_Soft_Form");
            cfg.DevType = "BTS82";
            cfg.OneZwjSomeFix = true;
            cfg.FixCountEachDev = 1;
            cfg.DevCountEachPlc = 2;
            cfg.PlcCount = 18;
            cfg.FloorChlCount = 1;
            cfg.FloorCountEachFix = 64;
            cfg.CoolFixCount = 1;
            cfg.ListFixtureConfig.Clear();
            cfg.IsStepCustom = true;
            cfg.IsBarcodeCustom = true;
            cfg.LastZwjFixCount = 0;
            if (String.IsNullOrWhiteSpace(cfg.TrayIDAndRetestPath))
                cfg.TrayIDAndRetestPath = "D:\\ScanBarcode";

            // devIndex is a running unit offset, not a device number. It grows by 4 per fixture
            // because 64 channels divided by 16 per unit fill 4 units.
            int displayIndex = 0, devIndex = 0, FixID = 0;
            for (int plcIndex = 0; plcIndex < 18; plcIndex++)
            {
                // displayIndex restarts per PLC, so the two fixtures on one PLC share a range of 0
                // to 127. The first fixture takes 0 to 63 and the second takes 64 to 127.
                displayIndex = 0;
                for (int ffiIndex = 0; ffiIndex < 2; ffiIndex++)
                {
                    FixID++;                  
                    for (int chlIndex = 0; chlIndex < 64; chlIndex++)
                    {
                        FixtureConfig config = new FixtureConfig();
                        config.DevID = (ushort)0;
                        // Trace: PLC 0, second fixture, devIndex 4, chlIndex 20 gives UnitID 4 + 1
                        // + 1 = 6, ChlID 21, Index 84. The highest unit is 4 * 35 + 3 + 1 = 144,
                        // which fits in a byte.
                        config.UnitID = (byte)(devIndex + chlIndex / 16 + 1); ;
                        // ChlID runs 1 to 64 across all four units of a fixture rather than
                        // restarting per unit.
                        config.ChlID = chlIndex + 1;
                        config.Remark = (displayIndex+1).ToString();
                        config.Index = displayIndex;
                        config.FixID = FixID;
                        cfg.ListFixtureConfig.Add(config);
                        displayIndex++;     
                    }
                    devIndex += 4;
                }
            }
            AutoLineSysConfig.SaveConfig(cfg, "AHLS_Soft_Form");

            List<PlcStatus.type> lt = new List<PlcStatus.type>();
            lt.AddRange(PlcStatus.AllAHLSSoftStatus);
            string showpath = Common.BTS.ConfigDir() + "\\AHLS_Soft_FormPlcDisplay.config";
            Serializer.SerializeBinary(lt, showpath, Encoding.UTF8);

        }
        /// <summary>
        /// This layout has one fixture per PLC across 18 PLCs, with 72 channels each. That gives
        /// 1296 entries with FixID 1 to 18 and Index 0 to 71 within each fixture.
        /// </summary>
        private void SetDefaultAHLS_Soft_CapConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Column;
            sysSet.SplitChlCount = 72;
            sysSet.ChlCountEachRow = 16;
            SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            AutoLineSysConfig cfg = AutoLineSysConfig.LoadConfig("AHLS_Soft_Cap");
            cfg.DevType = "BTS82";
            cfg.OneZwjSomeFix = true;
            cfg.FixCountEachDev = 3;
            cfg.DevCountEachPlc = 1;
            cfg.PlcCount = 18;
            cfg.FloorChlCount = 1;
            cfg.FloorCountEachFix = 24;
            cfg.CoolFixCount = 1;
            cfg.ListFixtureConfig.Clear();
            cfg.IsStepCustom = true;
            cfg.IsBarcodeCustom = true;        
            cfg.LastZwjFixCount = 0;

            if (String.IsNullOrWhiteSpace(cfg.TrayIDAndRetestPath))
                cfg.TrayIDAndRetestPath = "D:\\ScanBarcode";

            // devID is a running unit offset that grows by 5 per PLC. That is because chlIndex /
            // 16 runs 0 to 4 for 72 channels, with channels 64 to 71 spilling into a fifth unit.
            int displayIndex = 0, devID = 0, FixID = 0;
            for (int plcIndex = 0; plcIndex < 18; plcIndex++)
            {
                displayIndex = 0;       
                    FixID++;                   
                    for (int chlIndex = 0; chlIndex < 72; chlIndex++)
                    {
                        FixtureConfig config = new FixtureConfig();
                        config.DevID = (ushort)0;
                        // Trace: PLC 1 (devID 5), chlIndex 70 gives 70 / 16 = 4, so UnitID is 10
                        // and ChlID is 71. The last PLC reaches unit 85 + 4 + 1 = 90.
                        config.UnitID = (byte)(devID + chlIndex / 16 + 1); ;
                        config.ChlID = chlIndex + 1;
                        config.Remark = (displayIndex + 1).ToString();
                        config.Index = displayIndex;
                        config.FixID = FixID;
                        cfg.ListFixtureConfig.Add(config);
                        displayIndex++;
                    }
                    devID += 5;
            }
            AutoLineSysConfig.SaveConfig(cfg, "AHLS_Soft_Cap");
            List<PlcStatus.type> lt = new List<PlcStatus.type>();
            lt.AddRange(PlcStatus.AllAHLSSoftStatus);
            string showpath = Common.BTS.ConfigDir() + "\\AHLS_Soft_CapPlcDisplay.config";
            Serializer.SerializeBinary(lt, showpath, Encoding.UTF8);
        }

        /// <summary>
        /// This layout uses 28 PLCs with 2 fixtures of 32 channels each, giving 1792 entries and
        /// FixID 1 to 56. Each fixture spans 2 units, so devIndex grows by 2 per fixture.
        /// </summary>
        private void SetDefaultAHLS_Shell_FormConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Column;
            sysSet.SplitChlCount = 64;
            sysSet.ChlCountEachRow = 16;
            SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            AutoLineSysConfig cfg = AutoLineSysConfig.LoadConfig("AHLS_Shell_Form");
            cfg.DevType = "BTS82";
            cfg.OneZwjSomeFix = true;
            cfg.FixCountEachDev = 2;
            cfg.DevCountEachPlc = 1;
            cfg.PlcCount = 28;
            cfg.FloorChlCount = 1;
            cfg.FloorCountEachFix = 32;
            cfg.CoolFixCount = 1;
            cfg.ListFixtureConfig.Clear();
            cfg.IsStepCustom = true;
            cfg.IsBarcodeCustom = true;
            cfg.LastZwjFixCount = 0;
            if (String.IsNullOrWhiteSpace(cfg.TrayIDAndRetestPath))
                cfg.TrayIDAndRetestPath = "D:\\ScanBarcode";

            int displayIndex = 0, devIndex = 0, FixID = 0;
            for (int plcIndex = 0; plcIndex < 28; plcIndex++)
            {
                for (int ffiIndex = 0; ffiIndex < 2; ffiIndex++)
                {
                    FixID++;
                    for (int chlIndex = 0; chlIndex < 32; chlIndex++)
                    {
                        FixtureConfig config = new FixtureConfig();
                        config.DevID = (ushort)0;
                        // Trace: PLC 3, second fixture, has devIndex 14. chlIndex 17 then gives
                        // UnitID 14 + 1 + 1 = 16 and Index 32 + 17 = 49. The last fixture reaches
                        // unit 110 + 1 + 1 = 112.
                        config.UnitID = (byte)(devIndex + chlIndex / 16 + 1); ;
                        config.ChlID = chlIndex + 1;
                        config.Remark = (displayIndex + 1).ToString();
                        config.Index = displayIndex;
                        config.FixID = FixID;
                        cfg.ListFixtureConfig.Add(config);
                        displayIndex++;
                    }
                    devIndex += 2;
                   
                }
                // displayIndex is reset after both fixtures of a PLC rather than before them. The
                // effect is the same: each PLC's channels are indexed 0 to 63.
                displayIndex = 0;
            }

            AutoLineSysConfig.SaveConfig(cfg, "AHLS_Shell_Form");

            List<PlcStatus.type> lt = new List<PlcStatus.type>();
            lt.AddRange(PlcStatus.AllAHLSShellFormStatus);
            string showpath = Common.BTS.ConfigDir() + "\\AHLS_Shell_FormPlcDisplay.config";
            Serializer.SerializeBinary(lt, showpath, Encoding.UTF8);

        }

        /// <summary>
        /// Builds the same 28-PLC, 2-fixture, 32-channel table as SetDefaultAHLS_Shell_FormConfig,
        /// with identical counts and unit numbering. It differs only in the config name, the PLC
        /// status list and the display file name.
        /// </summary>
        private void SetDefaultAHLS_Shell_CapConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Column;
            sysSet.SplitChlCount = 64;
            sysSet.ChlCountEachRow = 16;
            SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            AutoLineSysConfig cfg = AutoLineSysConfig.LoadConfig("AHLS_Shell_Cap");
            cfg.DevType = "BTS82";
            cfg.OneZwjSomeFix = true;
            cfg.FixCountEachDev = 2;
            cfg.DevCountEachPlc = 1;
            cfg.PlcCount = 28;
            cfg.FloorChlCount = 1;
            cfg.FloorCountEachFix = 32;
            cfg.CoolFixCount = 1;
            cfg.ListFixtureConfig.Clear();
            cfg.IsStepCustom = true;
            cfg.IsBarcodeCustom = true;
            cfg.LastZwjFixCount = 0;
            if (String.IsNullOrWhiteSpace(cfg.TrayIDAndRetestPath))
                cfg.TrayIDAndRetestPath = "D:\\ScanBarcode";

            int displayIndex = 0, devIndex = 0, FixID = 0;
            for (int plcIndex = 0; plcIndex < 28; plcIndex++)
            {
                for (int ffiIndex = 0; ffiIndex < 2; ffiIndex++)
                {
                    FixID++;                  
                    for (int chlIndex = 0; chlIndex < 32; chlIndex++)
                    {
                        FixtureConfig config = new FixtureConfig();
                        config.DevID = (ushort)0;
                        config.UnitID = (byte)(devIndex + chlIndex / 16 + 1); ;
                        config.ChlID = chlIndex + 1;
                        config.Remark = (displayIndex + 1).ToString();
                        config.Index = displayIndex;
                        config.FixID = FixID;
                        cfg.ListFixtureConfig.Add(config);
                        displayIndex++;
                    }
                    devIndex += 2;
                }
                // Resets the per-PLC index so the next PLC starts again at Index 0.
                displayIndex = 0;
            }
            AutoLineSysConfig.SaveConfig(cfg, "AHLS_Shell_Cap");
            List<PlcStatus.type> lt = new List<PlcStatus.type>();
            lt.AddRange(PlcStatus.AllAHLSShellCapStatus);
            string showpath = Common.BTS.ConfigDir() + "\\AHLS_Shell_CapPlcDisplay.config";
            Serializer.SerializeBinary(lt, showpath, Encoding.UTF8);
        }

        /// <summary>
        /// Builds a single-fixture table of 10 units by 8 channels, which gives 80 entries and
        /// matches FloorCountEachFix 80. Unlike the AHLS methods, it does not touch
        /// TrayIDAndRetestPath.
        /// </summary>
        private void SetDefault_JMYW_Config(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Column;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 8;
            SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            AutoLineSysConfig cfg = AutoLineSysConfig.LoadConfig("JMYW");
            cfg.DevType = "BTS82";
            cfg.OneZwjSomeFix = true;
            cfg.FixCountEachDev = 1;
            cfg.DevCountEachPlc = 1;
            cfg.PlcCount = 1;
            cfg.CoolFixCount = 0;
            cfg.LastZwjFixCount = 0;
            cfg.FloorChlCount = 1;
            cfg.FloorCountEachFix = 80;
            // This value is assigned again below, and the later assignment of true is the one that
            // is saved.
            cfg.BarcodeCntDetect = false;
            cfg.ListFixtureConfig.Clear();
            cfg.IsStepCustom = true;
            cfg.IsBarcodeCustom = true;

            cfg.BarcodeCntDetect = true;
            cfg.KeepBarcode = true;
            cfg.IsStartWCF = true;

            cfg.bIsBTSjudgeBar = true;
            // The judgment table is rebuilt from empty. Each of the five OCV results is mapped to
            // a code from 0 to 4, so no entries from the loaded config survive.
            cfg.DicJudgResults.Clear();
            cfg.DicJudgResults[(Common.BTSJudgOKNG.BTSJudgOKNGResult.type)BTSJudgOKNG.BTSJudgOKNGResult.OCV_SELF_L] = 0;
            cfg.DicJudgResults[(Common.BTSJudgOKNG.BTSJudgOKNGResult.type)BTSJudgOKNG.BTSJudgOKNGResult.OCV_SELF_R] = 1;
            cfg.DicJudgResults[(Common.BTSJudgOKNG.BTSJudgOKNGResult.type)BTSJudgOKNG.BTSJudgOKNGResult.OCV_OTHER_L] = 2;
            cfg.DicJudgResults[(Common.BTSJudgOKNG.BTSJudgOKNGResult.type)BTSJudgOKNG.BTSJudgOKNGResult.OCV_OTHER_R] = 3;
            cfg.DicJudgResults[(Common.BTSJudgOKNG.BTSJudgOKNGResult.type)BTSJudgOKNG.BTSJudgOKNGResult.OCV_NG] = 4;

            // displayIndex is never changed, so every entry gets FixID 1. originIndex runs 0 to 79
            // across all units; for example unit 3, channel 2 gets Index 2 * 8 + 1 = 17 and Remark
            // "18".
            int originIndex = 0; int displayIndex = 1;
            for (int unitIndex = 0; unitIndex < 10; unitIndex++)
            {

                for (int chlIndex = 0; chlIndex < 8; chlIndex++)
                {
                
                    FixtureConfig config = new FixtureConfig();
                    config.DevID = 0;
                    config.UnitID = (byte)(unitIndex + 1); ;
                    config.ChlID = chlIndex + 1;
                    config.Remark = (originIndex + 1).ToString();
                    config.Index = originIndex;
                    config.FixID = displayIndex;
                    cfg.ListFixtureConfig.Add(config);

                    originIndex++;

                }

            }

            AutoLineSysConfig.SaveConfig(cfg, "JMYW");

            List<PlcStatus.type> lt = new List<PlcStatus.type>();
            // Uses the same PLC status list as the HLNY OCV layout but writes it to its own file.
            lt.AddRange(PlcStatus.AllJQDcirStatus);
            string showpath = Common.BTS.ConfigDir() + "\\JMYW_PlcDisplay.config";
            Serializer.SerializeBinary(lt, showpath, Encoding.UTF8);
        }

        /// <summary>
        /// Builds a 64-entry table of 4 units by 16 channels for fixture 1 only, matching
        /// FloorCountEachFix 64. The loop count is fixed at 4 and does not follow PlcCount.
        /// </summary>
        private void SetDefaultMsgnFormConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Column;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 16;
            SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            AutoLineSysConfig cfg = AutoLineSysConfig.LoadConfig("MSGN_Form");
            cfg.DevType = "BTS82";
            cfg.OneZwjSomeFix = true;
            cfg.FixCountEachDev = 1;
            cfg.DevCountEachPlc = 1;
            cfg.PlcCount = 6;
            cfg.FloorChlCount = 1;
            cfg.FloorCountEachFix = 64;
            cfg.CoolFixCount = 1;
            cfg.ListFixtureConfig.Clear();
            cfg.IsStepCustom = true;
            cfg.IsBarcodeCustom = true;
            cfg.bIsBTSjudgeBar = true;
            // Unlike the other AHLS-style layouts, LastZwjFixCount is 1 here.
            cfg.LastZwjFixCount = 1;
            if (String.IsNullOrWhiteSpace(cfg.TrayIDAndRetestPath))
                cfg.TrayIDAndRetestPath = "D:\\ScanBarcode";

            int displayIndex = 0;
            // The loop variable advances one unit per pass: pass n fills UnitID n + 1 with ChlID 1
            // to 16 and Index 16n to 16n + 15.
            for (int plcIndex = 0; plcIndex < 4; plcIndex++)
            {             
                for (int chlIndex = 0; chlIndex < 16; chlIndex++)
                {
   
                    FixtureConfig config = new FixtureConfig();
                    config.DevID = (ushort)0;
                    config.UnitID = (byte)(plcIndex + 1);
                    config.ChlID = chlIndex + 1;
                    config.Remark = (displayIndex + 1).ToString();
                    config.Index = displayIndex;
                    config.FixID = 1;
                    cfg.ListFixtureConfig.Add(config);
                    displayIndex++;
                }                    
            }

            AutoLineSysConfig.SaveConfig(cfg, "MSGN_Form");

            List<PlcStatus.type> lt = new List<PlcStatus.type>();
            lt.AddRange(PlcStatus.M2AuFormStatus);
            string showpath = Common.BTS.ConfigDir() + "\\MSGN_FormPlcDisplay.config";
            Serializer.SerializeBinary(lt, showpath, Encoding.UTF8);
        }

        /// <summary>
        /// Handles modes that keep their settings in AutoLineConfigPlus rather than
        /// AutoLineSysConfig. It builds no fixture table here.
        /// </summary>
        private void SetDefaultAutoCgConfig(SystemSet sysSet)
        {
            // The config name comes from the text of the current start mode, so the load and save
            // below act on that mode's file.
            string apptype = SystemSet.Text(sysSet.StartModee);
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Column;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 16;
            SetDefaultAutoLineConfig(sysSet);
            SetDefaultStepLimitAndStepType(sysSet);               
            // Loading and saving straight away writes the config back under the same name without
            // changing any field in this method.
            AutoLineConfigPlus.SaveConfig(AutoLineConfigPlus.LoadConfig(apptype), apptype);
        }

        /// <summary>
        /// Uses the same loop as SetDefaultAHLS_Soft_FormConfig but with one PLC, giving 128
        /// entries, FixID 1 and 2, UnitID 1 to 8 and Index 0 to 127. The AHLS soft status list is
        /// reused for its display file.
        /// </summary>
        private void SetDefaultAHLS_LabConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Column;
            sysSet.SplitChlCount = 64;
            sysSet.ChlCountEachRow = 16;
            SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            AutoLineSysConfig cfg = AutoLineSysConfig.LoadConfig("AHLS_Lab");
            cfg.DevType = "BTS82";
            cfg.OneZwjSomeFix = true;
            cfg.FixCountEachDev = 1;
            cfg.DevCountEachPlc = 2;
            cfg.PlcCount = 1;
            cfg.FloorChlCount = 1;
            cfg.FloorCountEachFix = 64;
            cfg.CoolFixCount = 1;
            cfg.ListFixtureConfig.Clear();
            cfg.IsStepCustom = true;
            cfg.IsBarcodeCustom = true;
            cfg.LastZwjFixCount = 0;

            if (String.IsNullOrWhiteSpace(cfg.TrayIDAndRetestPath))
                cfg.TrayIDAndRetestPath = "D:\\ScanBarcode";

            int displayIndex = 0, devIndex = 0, FixID = 0;
            // With a single pass the per-PLC reset below runs once, so the two fixtures take Index
            // 0 to 63 and 64 to 127.
            for (int plcIndex = 0; plcIndex < 1; plcIndex++)
            {
                displayIndex = 0;
                for (int ffiIndex = 0; ffiIndex < 2; ffiIndex++)
                {
                    FixID++;
                    for (int chlIndex = 0; chlIndex < 64; chlIndex++)
                    {
                        FixtureConfig config = new FixtureConfig();
                        config.DevID = (ushort)0;
                        // Trace: the second fixture has devIndex 4, so chlIndex 63 gives UnitID 4
                        // + 3 + 1 = 8 and ChlID 64.
                        config.UnitID = (byte)(devIndex + chlIndex / 16 + 1); ;
                        config.ChlID = chlIndex + 1;
                        config.Remark = (displayIndex + 1).ToString();
                        config.Index = displayIndex;
                        config.FixID = FixID;
                        cfg.ListFixtureConfig.Add(config);
                        displayIndex++;
                    }
                    devIndex += 4;
                }
            }
            AutoLineSysConfig.SaveConfig(cfg, "AHLS_Lab");

            List<PlcStatus.type> lt = new List<PlcStatus.type>();
            lt.AddRange(PlcStatus.AllAHLSSoftStatus);
            string showpath = Common.BTS.ConfigDir() + "\\AHLS_LabPlcDisplay.config";
            Serializer.SerializeBinary(lt, showpath, Encoding.UTF8);
        }

        /// <summary>
        /// Builds a single-fixture table of 4 units by 8 channels, which gives 32 entries and
        /// matches FloorCountEachFix 32. It leaves TrayIDAndRetestPath and the judgment table as
        /// loaded.
        /// </summary>
        private void SetDefault_HLNY_OCV_Config(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.Column;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 8;
            SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            AutoLineSysConfig cfg = AutoLineSysConfig.LoadConfig("HLNY_OCV");
            cfg.DevType = "BTS82";
            cfg.OneZwjSomeFix = true;
            cfg.FixCountEachDev = 1;
            cfg.DevCountEachPlc = 1;
            cfg.PlcCount = 1;
            cfg.CoolFixCount = 0;
            cfg.LastZwjFixCount = 0;
            cfg.FloorChlCount = 1;
            cfg.FloorCountEachFix = 32;
            // As in the JMYW method, BarcodeCntDetect is set to true again below, and that later
            // value is the one saved.
            cfg.BarcodeCntDetect = false;
            cfg.ListFixtureConfig.Clear();
            cfg.IsStepCustom = true;
            cfg.IsBarcodeCustom = true;

            cfg.BarcodeCntDetect = true;
            cfg.KeepBarcode = true;
            cfg.IsStartWCF = true;

            // Every entry gets FixID 1 while originIndex runs 0 to 31. For example unit 4, channel
            // 8 gets Index 31 and Remark "32".
            int originIndex = 0; int displayIndex = 1;
            for (int unitIndex = 0; unitIndex < 4; unitIndex++)
            {

                for (int chlIndex = 0; chlIndex < 8; chlIndex++)
                {
                    FixtureConfig config = new FixtureConfig();
                    config.DevID = 0;
                    config.UnitID = (byte)(unitIndex + 1); ;
                    config.ChlID = chlIndex + 1;
                    config.Remark = (originIndex + 1).ToString();
                    config.Index = originIndex;
                    config.FixID = displayIndex;
                    cfg.ListFixtureConfig.Add(config);

                    originIndex++;


                }

            }

            AutoLineSysConfig.SaveConfig(cfg, "HLNY_OCV");

            List<PlcStatus.type> lt = new List<PlcStatus.type>();
            // Shares its PLC status list with the JMYW layout, written here under this layout's
            // own file name.
            lt.AddRange(PlcStatus.AllJQDcirStatus);
            string showpath = Common.BTS.ConfigDir() + "\\HLNY_OCV_PlcDisplay.config";
            Serializer.SerializeBinary(lt, showpath, Encoding.UTF8);
        }
    }
}
