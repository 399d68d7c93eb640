/*
 * Builds ready-made setups for several auto-line and LG-style product lines by writing into the
 * SystemSet it is given and, for auto lines, into a named AutoLineSysConfig file. Each auto-line
 * preset follows the same order: set grid and barcode options on sysSet, apply the shared UI
 * defaults through SetDefaultAutoLineConfig, add any extra right-menu items, then load the named
 * line config. It then overwrites the line's device and fixture counts, rebuilds ListFixtureConfig
 * in nested unit and channel loops, and saves under the same name. Last, it writes that line's PLC
 * status list to a binary file in ConfigDir. The LG and QuaviLor presets change only sysSet and
 * write no files.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Common;
using BTSJudgOKNG = Common.BTSJudgOKNG;
using BTS.MenuBarView.Config;
using AutoLine;
using CommonCtrl;
using Network;
using System.Data.Common;
using Merry_BurninIn;

namespace BTS
{
    /// <summary>
    /// 配置窗口
    /// </summary>
    public partial class ConfigWnd : Form
    {
        /// <summary>
        /// Defaults for the PriralorDcr8ch line: a 16-channel grid and one unit with six fixtures.
        /// The line configuration and the PLC status list are saved under that name.
        /// </summary>
        void SetDefaultPriralorDcr8chConfig(Common.SystemSet sysSet)
        {
            // Both grid counts are 16 here, where the other auto-line presets use 14, 24, or 8
            // with 16.
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BarCode;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;

            // This call clears and refills ListViewType and ListDisplayRightMenu, so any setting
            // of those two lists made before it is lost; step limits and step types are set after
            // it and are not touched by it.
            SetDefaultAutoLineConfig(sysSet);

            // Each display list is cleared before AddRange, so running the preset again replaces
            // the lists instead of appending duplicates.
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            //默认配置内容由真正执行过的自动线存储，否则结构不完整，可能会出bug
            AutoLineSysConfig autolineSysConfig = AutoLineSysConfig.LoadConfig("PriralorDcr8ch");

            //默认配置要进行修改，如DevType,DevCountEachPlc,IsStepCustom,IsBarcodesDispatch,IsStepMES等
            autolineSysConfig.DevType = "BTS82";
            //一个站位的工装属于多个设备端口
            autolineSysConfig.OneZwjSomeFix = true;
            // Topology is one PLC with one device holding six fixtures; the loop below creates
            // exactly six fixture entries to match FixCountEachDev.
            autolineSysConfig.FixCountEachDev = 6;
            autolineSysConfig.DevCountEachPlc = 1;
            autolineSysConfig.PlcCount = 1;
            autolineSysConfig.FloorChlCount = 1;
            autolineSysConfig.FloorCountEachFix = 1;
            autolineSysConfig.CoolFixCount = 0;
            // The fixture list from the loaded file is discarded here and rebuilt by the loop, so
            // no stored entry survives into the saved file.
            autolineSysConfig.ListFixtureConfig.Clear();
            autolineSysConfig.IsStepCustom = true;
            autolineSysConfig.IsBarcodesDispatch = false;
            autolineSysConfig.HasMysql = false;
            autolineSysConfig.bIsBTSjudgeBar = true;
            // The map is cleared first, so it ends with only these three results: Ok maps to 0,
            // VoltOver to 1 and ProcessJudgErr to 2.
            autolineSysConfig.DicJudgResults.Clear();
            autolineSysConfig.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.Ok] = 0;
            autolineSysConfig.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.VoltOver] = 1;
            autolineSysConfig.DicJudgResults[BTSJudgOKNG.BTSJudgOKNGResult.type.ProcessJudgErr] = 2;
            // V1 and I1 are bound to step 1 and V2 and I2 to step 2; the lines below give both
            // step 1 readings type End and both step 2 readings type StartEnd.
            autolineSysConfig.DcrV1.StepID = 1;
            autolineSysConfig.DcrV2.StepID = 2;
            autolineSysConfig.DcrI1.StepID = 1;
            autolineSysConfig.DcrI2.StepID = 2;

            autolineSysConfig.DcrV1.T = SysSet.DcrCndParam.type.End;
            autolineSysConfig.DcrV2.T = SysSet.DcrCndParam.type.StartEnd;
            autolineSysConfig.DcrI1.T = SysSet.DcrCndParam.type.End;
            autolineSysConfig.DcrI2.T = SysSet.DcrCndParam.type.StartEnd;

            // iFixID is post-incremented for each channel, so ChlID 1 to 6 of unit 1 receive FixID
            // 1 to 6, one fixture per channel.
            int index = 0;
            int iFixID = 1;
            for (int unitId = 0; unitId < 1; unitId++)
            {
                for (int chlIndex = 0; chlIndex < 6; chlIndex++)
                {
                    FixtureConfig fixConfig = new FixtureConfig();
                    fixConfig.DevID = 0;
                    fixConfig.UnitID = (byte)(unitId + 1);
                    fixConfig.ChlID = chlIndex + 1;
                    fixConfig.Remark = (index + 1).ToString();
                    fixConfig.Index = index;
                    fixConfig.FixID= iFixID++;
                    autolineSysConfig.ListFixtureConfig.Add(fixConfig);
                }
            }

            // The save comes only after the fixture list is complete; the next LoadConfig of
            // PriralorDcr8ch returns the values written here.
            AutoLineSysConfig.SaveConfig(autolineSysConfig, "PriralorDcr8ch");


            // The PLC status entries are copied into a new list, then written to
            // PriralorDcr8chPlcDisplay.config in ConfigDir.
            System.Collections.Generic.List<PlcStatus.type> listPlc = new List<PlcStatus.type>();
            listPlc.AddRange(PlcStatus.PriralorDcr8ChStatus);
            string file = Common.BTS.ConfigDir() + "\\" + "PriralorDcr8chPlcDisplay.config";
            Common.Serializer.SerializeBinary(listPlc, file, UTF8Encoding.UTF8);
          
        }

        /// <summary>
        /// Shared UI part of every auto-line preset: it asks for a password on exit, disables the
        /// auto line on _displayWnd, and limits views to NoPlot and JingLe. It resets the right
        /// menu to AutoLineRigthMenuType and takes four items out of the hidden list. It leaves
        /// grid counts, step limits, step types and the line config file to the caller.
        /// </summary>
        private void SetDefaultAutoLineConfig(Common.SystemSet sysSet)
        {
            sysSet.PwdWhenExit = true;
            _displayWnd.DisableAutoLine();
            sysSet.ListViewType.Clear();
            sysSet.ListViewType.Add(SysConfigParam.View_Type.NoPlot);
            sysSet.ListViewType.Add(SysConfigParam.View_Type.JingLe);
            sysSet.ListDisplayRightMenu.Clear();
            sysSet.ListDisplayRightMenu.AddRange(SysConfigParam.AutoLineRigthMenuType);
            // Each item is removed only when present; together these four lines take the inquiry
            // items and the control panel out of ListSysHideItem.
            if (sysSet.ListSysHideItem.Contains(SysHideItem.HideType.InEnquiry)) { sysSet.ListSysHideItem.Remove(SysHideItem.HideType.InEnquiry); }
            if (sysSet.ListSysHideItem.Contains(SysHideItem.HideType.OutEnquiry)) { sysSet.ListSysHideItem.Remove(SysHideItem.HideType.OutEnquiry); }
            if (sysSet.ListSysHideItem.Contains(SysHideItem.HideType.QueryEnquiry)) { sysSet.ListSysHideItem.Remove(SysHideItem.HideType.QueryEnquiry); }
            if (sysSet.ListSysHideItem.Contains(SysHideItem.HideType.ControlPanel)) { sysSet.ListSysHideItem.Remove(SysHideItem.HideType.ControlPanel); }
            // Turns off ShowAllChls and ShowDevType and sets HideCtrlStepID for every auto-line
            // preset.
            sysSet.ShowAllChls = false;
            sysSet.ShowDevType = false;
            sysSet.HideCtrlStepID = true;
        }

        /// <summary>
        /// Non-auto-line preset: it changes only sysSet and does not call SetDefaultAutoLineConfig.
        /// It therefore sets PwdWhenExit and the view list itself, with Default listed first, and
        /// writes no line config or PLC display file.
        /// </summary>
        private void SetDefaultLgConfig(Common.SystemSet sysSet)
        {
            sysSet.PwdWhenExit = false;
            sysSet.ListViewType.Clear();
            sysSet.ListViewType.Add(SysConfigParam.View_Type.Default);
            sysSet.ListViewType.Add(SysConfigParam.View_Type.NoPlot);
            sysSet.ListViewType.Add(SysConfigParam.View_Type.JingLe);
            sysSet.ListDisplayRightMenu.Clear();
            sysSet.ListDisplayRightMenu.AddRange(SysConfigParam.LgRigthMenuType);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitType);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeLg);
            sysSet.ShowAllChls = true;
            sysSet.ShowDevType = false;
        }

        /// <summary>
        /// Matches SetDefaultLgConfig except for the step-limit list, which comes from
        /// DefaultQuaviLorShowLimitType, and IsNominalSpecificCap, which is switched off.
        /// </summary>
        private void SetDefaultQuaviLorConfig(Common.SystemSet sysSet)
        {
            sysSet.PwdWhenExit = false;
            sysSet.ListViewType.Clear();
            sysSet.ListViewType.Add(SysConfigParam.View_Type.Default);
            sysSet.ListViewType.Add(SysConfigParam.View_Type.NoPlot);
            sysSet.ListViewType.Add(SysConfigParam.View_Type.JingLe);
            sysSet.ListDisplayRightMenu.Clear();
            sysSet.ListDisplayRightMenu.AddRange(SysConfigParam.LgRigthMenuType);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultQuaviLorShowLimitType);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeLg);
            sysSet.ShowAllChls = true;
            sysSet.ShowDevType = false;

            sysSet.IsNominalSpecificCap = false;
        }

        /// <summary>
        /// 6_1 preset with a 14-channel grid and one PLC with three devices of two fixtures each.
        /// Steps and barcodes come from MES, and the loop writes two fixtures of 28 channels into
        /// the saved 6_1 config.
        /// </summary>
        private void SetDefaulConfig6_1(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BarCode;
            sysSet.SplitChlCount = 14;
            sysSet.ChlCountEachRow = 14;

            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            //默认配置内容由真正执行过的自动线存储，否则结构不完整，可能会出bug
            AutoLineSysConfig autolineSysConfig = AutoLineSysConfig.LoadConfig("6_1");
            //默认配置要进行修改，如DevType,DevCountEachPlc,IsStepCustom,IsBarcodesDispatch,IsStepMES等
            autolineSysConfig.DevType = "BTS82";
            //一个站位的工装属于多个设备端口
            autolineSysConfig.OneZwjSomeFix = true;
            autolineSysConfig.FixCountEachDev = 2;
            autolineSysConfig.DevCountEachPlc = 3;
            autolineSysConfig.PlcCount = 1;
            autolineSysConfig.FloorChlCount = 1;
            // FloorCountEachFix 28 matches the loop below, where each fixture is made of two
            // 14-channel units: 2 × 14 = 28 entries.
            autolineSysConfig.FloorCountEachFix = 28;
            autolineSysConfig.CoolFixCount = 1;
            autolineSysConfig.ListFixtureConfig.Clear();
            autolineSysConfig.IsStepMES = true;
            autolineSysConfig.IsBarcodesMes = true;
            // The default path is applied only when the loaded value is null or whitespace, so a
            // path already stored in 6_1 is kept.
            if (string.IsNullOrWhiteSpace(autolineSysConfig.TrayIDAndRetestPath)) { autolineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode"; }
            int index = 0;
            int iFixID = 0;
            // Units are taken in pairs: at each even unitId the Index restarts at 0 and FixID
            // advances. Trace: unit 1 channel 1 gets FixID 1 and Index 0, unit 2 channel 1
            // continues at Index 14 with Remark 15, and unit 3 channel 1 starts again at FixID 2
            // and Index 0.
            for (int unitId = 0; unitId < 4; unitId++)
            {
                if (unitId % 2 == 0)
                {
                    index = 0;
                    iFixID++;
                }
                for (int chlIndex = 0; chlIndex < 14; chlIndex++)
                {
                    FixtureConfig fixConfig = new FixtureConfig();
                    fixConfig.DevID = 0;
                    fixConfig.UnitID = (byte)(unitId + 1);
                    fixConfig.ChlID = chlIndex + 1;
                    fixConfig.Remark = (index + 1).ToString();//默认为起始行起始列（Index）递增，和显示上序号一致
                    fixConfig.Index = index;
                    fixConfig.FixID = iFixID;
                    autolineSysConfig.ListFixtureConfig.Add(fixConfig);
                    index++;
                }
            }
            // The config is saved back under the name it was loaded from, after all 56 entries (4
            // × 14) have been added.
            AutoLineSysConfig.SaveConfig(autolineSysConfig, "6_1");


            System.Collections.Generic.List<PlcStatus.type> listPlc = new List<PlcStatus.type>();
            // The 6_1 display file, 6_1PlcDisplay.config, is filled from Display6_1Status.
            listPlc.AddRange(PlcStatus.Display6_1Status);
            string file = Common.BTS.ConfigDir() + "\\" + "6_1PlcDisplay.config";
            Common.Serializer.SerializeBinary(listPlc, file, UTF8Encoding.UTF8);
        }
        /// <summary>
        /// 10_1 preset: it follows the same pairing and grid rules as 6_1, with five devices per
        /// PLC and eight 14-channel units.
        /// </summary>
        private void SetDefaulConfig10_1(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.BarCode;
            sysSet.SplitChlCount = 14;
            sysSet.ChlCountEachRow = 14;

            SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            //默认配置内容由真正执行过的自动线存储，否则结构不完整，可能会出bug
            AutoLineSysConfig autolineSysConfig = AutoLineSysConfig.LoadConfig("10_1");
            //默认配置要进行修改，如DevType,DevCountEachPlc,IsStepCustom,IsBarcodesDispatch,IsStepMES等
            autolineSysConfig.DevType = "BTS82";
            //一个站位的工装属于多个设备端口
            autolineSysConfig.OneZwjSomeFix = true;
            autolineSysConfig.FixCountEachDev = 2;
            autolineSysConfig.DevCountEachPlc = 5;
            autolineSysConfig.PlcCount = 1;
            autolineSysConfig.FloorChlCount = 1;
            autolineSysConfig.FloorCountEachFix = 28;
            autolineSysConfig.CoolFixCount = 1;
            autolineSysConfig.ListFixtureConfig.Clear();
            autolineSysConfig.IsStepMES = true;
            autolineSysConfig.IsBarcodesMes = true;
            if (string.IsNullOrWhiteSpace(autolineSysConfig.TrayIDAndRetestPath)) { autolineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode"; }
            int index = 0;
            int iFixID = 0;
            // There are eight units of 14 channels, paired. This gives FixID 1 to 4, and each
            // fixture has Index 0 to 27.
            for (int unitId = 0; unitId < 8; unitId++)
            {
                // Even unitId starts a new fixture and odd unitId continues its Index, so the last
                // entry, unit 8 channel 14, ends at FixID 4, Index 27 and Remark 28.
                if (unitId % 2 == 0)
                {
                    index = 0;
                    iFixID++;
                }
                for (int chlIndex = 0; chlIndex < 14; chlIndex++)
                {
                    FixtureConfig fixConfig = new FixtureConfig();
                    fixConfig.DevID = 0;
                    fixConfig.UnitID = (byte)(unitId + 1);
                    fixConfig.ChlID = chlIndex + 1;
                    fixConfig.Remark = (index + 1).ToString();//默认为起始行起始列（Index）递增，和显示上序号一致
                    fixConfig.Index = index;
                    fixConfig.FixID = iFixID;
                    autolineSysConfig.ListFixtureConfig.Add(fixConfig);
                    index++;
                }
            }
            // It is saved only after the loop, so the 10_1 file holds all 112 fixture entries (8 ×
            // 14).
            AutoLineSysConfig.SaveConfig(autolineSysConfig, "10_1");


            System.Collections.Generic.List<PlcStatus.type> listPlc = new List<PlcStatus.type>();
            // The 10_1 display file is filled from Display6_1Status.
            listPlc.AddRange(PlcStatus.Display6_1Status);
            string file = Common.BTS.ConfigDir() + "\\" + "10_1PlcDisplay.config";
            Common.Serializer.SerializeBinary(listPlc, file, UTF8Encoding.UTF8);
        }
        /// <summary>
        /// N2 preset: it uses XML barcode files, a 24-channel grid, required single-step types and
        /// automatic logoff, then the shared auto-line defaults plus three right-menu items. The N2
        /// line config gets fifteen PLCs, each with one device of four 24-channel fixtures.
        /// </summary>
        private void SetDefaultN2Config(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.XML;
            sysSet.SplitChlCount = 24;
            sysSet.ChlCountEachRow = 24;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.Select;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;
            // The required single-step list is cleared first, so it holds exactly CC1, CCCV1 and
            // DCR1.
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.CC1);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.CCCV1);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.DCR1);

            // Logoff is switched on for all users with LogOffSetTime set to 5.
            sysSet.IsLogOff = true;
            sysSet.LogOffSetTime = 5;
            sysSet.LogoffType = SystemSet.Logoff.AllLogoff;

            SetDefaultAutoLineConfig(sysSet);

            // These additions must come after SetDefaultAutoLineConfig, which replaces the whole
            // right menu. Each Contains check stops an item from being listed twice when
            // AutoLineRigthMenuType already holds it.
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.ConfigCooler))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ConfigCooler);
            }
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.InOut))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.InOut);
            }
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.QualityInspection))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.QualityInspection);
            }

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            //默认配置内容由真正执行过的自动线存储，否则结构不完整，可能会出bug
            AutoLineSysConfig autolineSysConfig = AutoLineSysConfig.LoadConfig("N2");

            //默认配置要进行修改，如DevType,DevCountEachPlc,IsStepCustom,IsBarcodesDispatch,IsStepMES等
            autolineSysConfig.DevType = "BTS82";
            //一个站位的工装属于多个设备端口
            autolineSysConfig.OneZwjSomeFix = true;
            autolineSysConfig.FixCountEachDev = 4;
            autolineSysConfig.DevCountEachPlc = 1;
            autolineSysConfig.PlcCount = 15;
            autolineSysConfig.FloorChlCount = 1;
            autolineSysConfig.FloorCountEachFix = 24;
            autolineSysConfig.CoolFixCount = 0;
            autolineSysConfig.ListFixtureConfig.Clear();
            // Custom steps and custom barcodes are off and MES supplies both; barcode counts are
            // checked and MySQL is marked as present.
            autolineSysConfig.IsStepCustom = false;
            autolineSysConfig.IsStepMES = true;
            autolineSysConfig.IsBarcodeCustom = false;
            autolineSysConfig.IsBarcodesMes = true;
            autolineSysConfig.BarcodeCntDetect = true;
            autolineSysConfig.HasMysql = true;

            // InitDirSelectMesUrl receives the start mode before the defaults below. Those
            // defaults fill DplDbName and TrayIDAndRetestPath only when the values are still null
            // or whitespace at that point.
            autolineSysConfig.InitDirSelectMesUrl(sysSet.StartModee);
            if (string.IsNullOrWhiteSpace(autolineSysConfig.DplDbName)) { autolineSysConfig.DplDbName = "catlrgv2"; }
            if (string.IsNullOrWhiteSpace(autolineSysConfig.TrayIDAndRetestPath)) { autolineSysConfig.TrayIDAndRetestPath = "D:\\N2BackUp"; }


            int index = 0;
            int iFixID = 0;
            // unitId % 1 is always 0, so every unit starts a new fixture. The four units give
            // FixID 1 to 4, each with Index 0 to 23 and Remark 1 to 24, which matches
            // FixCountEachDev 4 and FloorCountEachFix 24.
            for (int unitId = 0; unitId < 4; unitId++)
            {
                if (unitId % 1 == 0)
                {
                    index = 0;
                    iFixID++;
                }
                for (int chlIndex = 0; chlIndex < 24; chlIndex++)
                {
                    FixtureConfig fixConfig = new FixtureConfig();
                    fixConfig.DevID = 0;
                    fixConfig.UnitID = (byte)(unitId + 1);
                    fixConfig.ChlID = chlIndex + 1;
                    fixConfig.Remark = (index + 1).ToString();//默认为起始行起始列（Index）递增，和显示上序号一致
                    fixConfig.Index = index;
                    fixConfig.FixID = iFixID;
                    autolineSysConfig.ListFixtureConfig.Add(fixConfig);
                    index++;
                }
            }
            // Saved under N2 once all 96 entries (4 × 24) are in the list.
            AutoLineSysConfig.SaveConfig(autolineSysConfig, "N2");


            System.Collections.Generic.List<PlcStatus.type> listPlc = new List<PlcStatus.type>();
            // The N2 display file, N2PlcDisplay.config, is filled from AllN2Status.
            listPlc.AddRange(PlcStatus.AllN2Status);
            string file = Common.BTS.ConfigDir() + "\\" + "N2PlcDisplay.config";
            Common.Serializer.SerializeBinary(listPlc, file, UTF8Encoding.UTF8);
        }
        /// <summary>
        /// L52 preset: it has the same sysSet settings, topology and fixture layout as N2. It
        /// differs in that the line name depends on the start mode and in that it also sets
        /// fixture-error looping and a fire alarm interval.
        /// </summary>
        private void SetDefaultL52Config(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.XML;
            sysSet.SplitChlCount = 24;
            sysSet.ChlCountEachRow = 24;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.Select;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.CC1);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.CCCV1);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.DCR1);

            sysSet.IsLogOff = true;
            sysSet.LogOffSetTime = 5;
            sysSet.LogoffType = SystemSet.Logoff.AllLogoff;

            SetDefaultAutoLineConfig(sysSet);

            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.ConfigCooler))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.ConfigCooler);
            }
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.InOut))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.InOut);
            }
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.QualityInspection))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.QualityInspection);
            }

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            // FormationLoad selects L52_Form and any other start mode selects L52_Cap. The same
            // name is used to load the config, save it and build the display file name, for
            // example L52_CapPlcDisplay.config.
            string autoLineName = sysSet.StartModee == SystemSet.StartMode.FormationLoad ? "L52_Form" : "L52_Cap";
            //默认配置内容由真正执行过的自动线存储，否则结构不完整，可能会出bug
            AutoLineSysConfig autolineSysConfig = AutoLineSysConfig.LoadConfig(autoLineName);

            //默认配置要进行修改，如DevType,DevCountEachPlc,IsStepCustom,IsBarcodesDispatch,IsStepMES等
            autolineSysConfig.DevType = "BTS82";
            //一个站位的工装属于多个设备端口
            autolineSysConfig.OneZwjSomeFix = true;
            autolineSysConfig.FixCountEachDev = 4;
            autolineSysConfig.DevCountEachPlc = 1;
            autolineSysConfig.PlcCount = 15;
            autolineSysConfig.FloorChlCount = 1;
            autolineSysConfig.FloorCountEachFix = 24;
            autolineSysConfig.CoolFixCount = 0;
            autolineSysConfig.ListFixtureConfig.Clear();
            autolineSysConfig.IsStepCustom = false;
            autolineSysConfig.IsStepMES = true;
            autolineSysConfig.IsBarcodeCustom = false;
            autolineSysConfig.IsBarcodesMes = true;
            autolineSysConfig.BarcodeCntDetect = true;
            autolineSysConfig.HasMysql = true;
            // IsFixErrorNoLoop is switched on with a count of 3, and FireAlarmIntervalTime is 10;
            // N2 leaves these three at whatever its loaded file holds.
            autolineSysConfig.IsFixErrorNoLoop = true;
            autolineSysConfig.nFixErrorNoLoopCount = 3;
            autolineSysConfig.FireAlarmIntervalTime = 10;

            autolineSysConfig.InitDirSelectMesUrl(sysSet.StartModee);
            if (string.IsNullOrWhiteSpace(autolineSysConfig.DplDbName)) { autolineSysConfig.DplDbName = "catlrgv2"; }
            if (string.IsNullOrWhiteSpace(autolineSysConfig.TrayIDAndRetestPath)) { autolineSysConfig.TrayIDAndRetestPath = "D:\\N2BackUp"; }

            int index = 0;
            int iFixID = 0;
            // Same layout as N2: four single-unit fixtures, FixID 1 to 4, each with Index 0 to 23.
            for (int unitId = 0; unitId < 4; unitId++)
            {
                if (unitId % 1 == 0)
                {
                    index = 0;
                    iFixID++;
                }
                for (int chlIndex = 0; chlIndex < 24; chlIndex++)
                {
                    FixtureConfig fixConfig = new FixtureConfig();
                    fixConfig.DevID = 0;
                    fixConfig.UnitID = (byte)(unitId + 1);
                    fixConfig.ChlID = chlIndex + 1;
                    fixConfig.Remark = (index + 1).ToString();//默认为起始行起始列（Index）递增，和显示上序号一致
                    fixConfig.Index = index;
                    fixConfig.FixID = iFixID;
                    autolineSysConfig.ListFixtureConfig.Add(fixConfig);
                    index++;
                }
            }
            AutoLineSysConfig.SaveConfig(autolineSysConfig, autoLineName);


            System.Collections.Generic.List<PlcStatus.type> listPlc = new List<PlcStatus.type>();
            // The status list is chosen from the start mode in _sysConfig.sysSet, not from the
            // sysSet argument: FormationCapacity selects AllL52CapStatus and any other mode
            // selects AllL52FromStatus.
            if (SystemSet.StartMode.FormationCapacity == _sysConfig.sysSet.StartModee)
            {
                listPlc.AddRange(PlcStatus.AllL52CapStatus);
            }
            else
            {
                listPlc.AddRange(PlcStatus.AllL52FromStatus);
            }
            
            string file = Common.BTS.ConfigDir() + "\\" + autoLineName + "PlcDisplay.config";
            Common.Serializer.SerializeBinary(listPlc, file, UTF8Encoding.UTF8);
        }
        /// <summary>
        /// ML preset: a split count of 8 with 16 channels per row, and the shared auto-line
        /// defaults plus InOut, QualityInspection and TemperaturePanel menu items. The line config
        /// has five PLCs, each with one device holding one fixture of 8 floors of 16 channels.
        /// </summary>
        private void SetDefaultMLConfig(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.XML;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 16;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.Select;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.CC1);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.CCCV1);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.DCR1);
            SetDefaultAutoLineConfig(sysSet);

            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.InOut))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.InOut);
            }
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.QualityInspection))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.QualityInspection);
            }
            // TemperaturePanel is added after SetDefaultAutoLineConfig has reset the menu.
            sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.TemperaturePanel);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            string autoLineName = "ML";
            //默认配置内容由真正执行过的自动线存储，否则结构不完整，可能会出bug
            AutoLineSysConfig autolineSysConfig = AutoLineSysConfig.LoadConfig(autoLineName);

            //默认配置要进行修改，如DevType,DevCountEachPlc,IsStepCustom,IsBarcodesDispatch,IsStepMES等
            autolineSysConfig.DevType = "BTS82";
            //一个站位的工装属于多个设备端口
            autolineSysConfig.OneZwjSomeFix = true;
            autolineSysConfig.FixCountEachDev = 1;
            autolineSysConfig.DevCountEachPlc = 1;
            autolineSysConfig.PlcCount = 5;
            autolineSysConfig.FloorChlCount = 16;
            autolineSysConfig.FloorCountEachFix = 8;
            autolineSysConfig.ListFixtureConfig.Clear();
            autolineSysConfig.BarcodeCntDetect = true;
            autolineSysConfig.HasMysql = false;
            // BackupSharePath gets a default only when it is blank; ML does not touch
            // TrayIDAndRetestPath, DplDbName or the MES step flags, so those keep their loaded
            // values.
            if (string.IsNullOrWhiteSpace(autolineSysConfig.BackupSharePath)) { autolineSysConfig.BackupSharePath = "D:\\SharedBackUp"; }

            int index = 0;
            int iFixID = 1;
            // iFixID never changes in this loop, so all 128 entries (8 units × 16 channels) belong
            // to FixID 1, with Index 0 to 127 and Remark 1 to 128. For example, unit 2 channel 1
            // gets Index 16 and Remark 17.
            for (int unitId = 0; unitId < 8; unitId++)
            {
                for (int chlIndex = 0; chlIndex < 16; chlIndex++)
                {
                    FixtureConfig fixConfig = new FixtureConfig();
                    fixConfig.DevID = 0;
                    fixConfig.UnitID = (byte)(unitId + 1);
                    fixConfig.ChlID = chlIndex + 1;
                    fixConfig.Remark = (index + 1).ToString();//默认为起始行起始列（Index）递增，和显示上序号一致
                    fixConfig.Index = index;
                    fixConfig.FixID= iFixID;
                    autolineSysConfig.ListFixtureConfig.Add(fixConfig);
                    index++;
                }
            }
            // Saved under ML only after all 128 entries are built.
            AutoLineSysConfig.SaveConfig(autolineSysConfig, autoLineName);


            System.Collections.Generic.List<PlcStatus.type> listPlc = new List<PlcStatus.type>();
            // The ML display file, MLPlcDisplay.config, is filled from AllMLStatus.
            listPlc.AddRange(PlcStatus.AllMLStatus);
            string file = Common.BTS.ConfigDir() + "\\" + autoLineName + "PlcDisplay.config";
            Common.Serializer.SerializeBinary(listPlc, file, UTF8Encoding.UTF8);
        }
        /// <summary>
        /// CTE preset: it uses the same sysSet settings as ML and also sets a view list before the
        /// shared defaults run. The line config has one PLC with three devices of eight fixtures
        /// each, and the whole config is saved under CTE.
        /// </summary>
        private void SetDefaultCTEConfig(Common.SystemSet sysSet)
        {
            sysSet.ListViewType.Clear();
            sysSet.ListViewType.Add(SysConfigParam.View_Type.Default);
            sysSet.ListViewType.Add(SysConfigParam.View_Type.NoPlot);
            sysSet.ListViewType.Add(SysConfigParam.View_Type.JingLe);
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.XML;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 16;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.Select;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.CC1);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.CCCV1);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.DCR1);
            SetDefaultAutoLineConfig(sysSet);
            // Menu items are added after the shared defaults for the same reason as in N2:
            // SetDefaultAutoLineConfig replaces the right-menu list.
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.InOut))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.InOut);
            }
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.QualityInspection))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.QualityInspection);
            }
            sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.TemperaturePanel);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            string autoLineName = "CTE";
            //默认配置内容由真正执行过的自动线存储，否则结构不完整，可能会出bug
            AutoLineSysConfig autolineSysConfig = AutoLineSysConfig.LoadConfig(autoLineName);
            //默认配置要进行修改，如DevType,DevCountEachPlc,IsStepCustom,IsBarcodesDispatch,IsStepMES等
            autolineSysConfig.DevType = "BTS82";
            //一个站位的工装属于多个设备端口
            autolineSysConfig.OneZwjSomeFix = true;
            // CTE is the only preset here with eight fixtures per device, and each fixture has a
            // single floor and a single floor channel.
            autolineSysConfig.FixCountEachDev = 8;
            autolineSysConfig.DevCountEachPlc = 3;
            autolineSysConfig.PlcCount = 1;
            autolineSysConfig.FloorChlCount = 1;
            autolineSysConfig.FloorCountEachFix = 1;
            autolineSysConfig.ListFixtureConfig.Clear();
            autolineSysConfig.BarcodeCntDetect = true;
            autolineSysConfig.HasMysql = false;
            // As in ML, only the backup share path gets a fallback when it is blank.
            if (string.IsNullOrWhiteSpace(autolineSysConfig.BackupSharePath)) { autolineSysConfig.BackupSharePath = "D:\\SharedBackUp"; }

            int index = 0;
            int iFixID = 1;
            // Both loops run once, so the saved CTE config holds a single fixture entry: UnitID 1,
            // ChlID 1, FixID 1, Index 0 and Remark 1.
            for (int unitId = 0; unitId < 1; unitId++)
            {
                for (int chlIndex = 0; chlIndex < 1; chlIndex++)
                {
                    FixtureConfig fixConfig = new FixtureConfig();
                    fixConfig.DevID = 0;
                    fixConfig.UnitID = (byte)(unitId + 1);
                    fixConfig.ChlID = chlIndex + 1;
                    fixConfig.Remark = (index + 1).ToString();//默认为起始行起始列（Index）递增，和显示上序号一致
                    fixConfig.Index = index;
                    fixConfig.FixID= iFixID;
                    autolineSysConfig.ListFixtureConfig.Add(fixConfig);
                    index++;
                }
            }
            // Saved under CTE, the same name passed to LoadConfig above.
            AutoLineSysConfig.SaveConfig(autolineSysConfig, autoLineName);


            System.Collections.Generic.List<PlcStatus.type> listPlc = new List<PlcStatus.type>();
            // The CTE display file, CTEPlcDisplay.config, is filled from AllMLStatus.
            listPlc.AddRange(PlcStatus.AllMLStatus);
            string file = Common.BTS.ConfigDir() + "\\" + autoLineName + "PlcDisplay.config";
            Common.Serializer.SerializeBinary(listPlc, file, UTF8Encoding.UTF8);
        }
    }
}
