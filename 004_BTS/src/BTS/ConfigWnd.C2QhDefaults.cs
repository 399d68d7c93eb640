/*
 * Applies fixed defaults for eight line layouts, one private method each, to the SystemSet passed
 * in and to one named AutoLine configuration on disk. Every method follows the same path. It first
 * edits the sysSet fields in place. It then loads the AutoLineSysConfig stored under its name and
 * overwrites the layout and MES flags. It fills the database name and backup path only where they
 * are blank, rebuilds the fixture channel table and saves the config. Last, it serializes a PLC
 * status display list to a file in the config directory. The methods share no state beyond the
 * sysSet argument and the files they write.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using AutoLine;

namespace BTS
{
    public partial class ConfigWnd : Form
    {
        #region bramedor1.5
        /// <summary>
        /// C2_Form defaults. The row split of 24 channels matches the 24 channels per fixture built
        /// below. Logoff is enabled with type LogoffOnly. The fixture table gets 4 fixtures of 24
        /// channels, and AllC2FormStatus is written as the PLC display list.
        /// </summary>
        private void SetDefaultC2FormConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.NoBarcodeFile;
            sysSet.SplitChlCount = 24;
            sysSet.ChlCountEachRow = 24;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.PrtWhenSingleSterStartts;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;
            // Clearing before adding leaves exactly these three must-set step limits, so applying
            // defaults again does not pile up duplicates.
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.UnknownFifth);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.UnknownThird);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.UnknownSeventh);
            // Of all the methods here, only C2_Form and C2_Cap set the logoff fields; the others
            // leave the sysSet logoff values as they were.
            sysSet.IsLogOff = true;
            sysSet.LogOffSetTime = 5;
            sysSet.LogoffType = SystemSet.Logoff.LogoffOnly;
            // Runs before the lists below. ListSysStepLimit and ListStepType are cleared after
            // this call, so anything it puts in them is replaced. ListDisplayRightMenu is only
            // appended to, so its entries stay.
            SetDefaultAutoLineConfig(sysSet);
            // The Contains guard keeps the menu list free of duplicates when defaults are applied
            // more than once; entries already present are kept.
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.AutoBalMap))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.AutoBalMap);
            }

            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.BatchQuery))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.BatchQuery);
            }
            // Both lists are replaced outright with the N2 limit set and the MiniCell352 step
            // types, the same pair used by every method in this file.
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            string name = "C2_Form";
            // LoadConfig returns the config saved under this name. Fields not assigned below keep
            // their loaded values and are written back unchanged by SaveConfig.
            var autoConfig = AutoLineSysConfig.LoadConfig(name);
            autoConfig.DevType = "BTS82";
            autoConfig.OneZwjSomeFix = true;//一个柜子多个夹具
            // Layout is 4 fixtures per device, 1 device per PLC and 15 PLCs. FloorCountEachFix is
            // 24 below, the same bound as the inner channel loop.
            autoConfig.FixCountEachDev = 4;
            autoConfig.DevCountEachPlc = 1;
            autoConfig.PlcCount = 15;
            autoConfig.FloorChlCount = 1; //另外一种布局下层的测试端，跟上层并行(R2上一排 下一排)11
            autoConfig.FloorCountEachFix = 24;//一个夹具里面下层的通道个数11
            autoConfig.CoolFixCount = 0; //风冷夹具个数X 11
            // Cleared so the loop rebuilds the fixture table from scratch instead of appending to
            // the entries loaded from the saved config.
            autoConfig.ListFixtureConfig.Clear();
            autoConfig.IsStepCustom = false;
            autoConfig.IsStepMES = true;
            autoConfig.IsBarcodeCustom = false;
            autoConfig.IsBarcodesMes = true;
            autoConfig.BarcodeCntDetect = true;
            autoConfig.HasMysql = true;
            // Runs after the MES and barcode flags are set and takes the start mode from sysSet;
            // what it changes is handled inside AutoLineSysConfig.
            autoConfig.InitDirSelectMesUrl(sysSet.StartModee);
            // Only a blank or whitespace-only database name is replaced, so a name saved earlier
            // survives a reset. The backup path below follows the same rule.
            if (string.IsNullOrWhiteSpace(autoConfig.DplDbName))
            {
                autoConfig.DplDbName = "catlrgv2";
            }
            if (string.IsNullOrWhiteSpace(autoConfig.TrayIDAndRetestPath))
            {
                autoConfig.TrayIDAndRetestPath = @"D:\N2BackUp";
            }
            int index = 0;
            int fixIdx = 0;
            // dev % 1 is 0 for every int, so each device pass starts a new fixture: index restarts
            // at 0 and fixIdx rises to 1, 2, 3, 4. Example: dev 2, chl 5 gives UnitID 3, ChlID 6,
            // Index 5, Remark "6" and FixID 3. In total 4 × 24 = 96 entries.
            for (int dev = 0; dev < 4; dev++)
            {
                if (dev % 1 == 0)
                {
                    index = 0;
                    fixIdx++;
                }
                for (int chl = 0; chl < 24; chl++)
                {
                    var cacheP = new FixtureConfig();
                    cacheP.DevID = 0;
                    // dev + 1 is at most 4 here, well inside the byte range. DevID is 0 for every
                    // entry.
                    cacheP.UnitID = (byte)(dev + 1);
                    cacheP.ChlID = chl + 1;
                    // Remark is Index plus one as text, so under this layout it always equals
                    // ChlID.
                    cacheP.Remark = (index + 1).ToString();
                    cacheP.Index = index;
                    cacheP.FixID = fixIdx;
                    autoConfig.ListFixtureConfig.Add(cacheP);
                    index++;
                }
            }
            // Saved only after the loop, so the rebuilt fixture table is persisted together with
            // the flags set above.
            AutoLineSysConfig.SaveConfig(autoConfig, name);
            List<PlcStatus.type> ListDisplay = new List<PlcStatus.type>();
            ListDisplay.AddRange(PlcStatus.AllC2FormStatus);
            // The name gives "C2_FormPlcDisplay.config" under ConfigDir(). The list is written as
            // binary with UTF-8 passed as the encoding.
            string name2 = name + "PlcDisplay.config";
            string pathPlcDisplay = Common.BTS.ConfigDir() + @"\" + name2;
            Serializer.SerializeBinary(ListDisplay, pathPlcDisplay, Encoding.UTF8);
        }

        /// <summary>
        /// C2_Cap defaults, identical to C2_Form except for the config name "C2_Cap" and the PLC
        /// display list AllC2CapStatus. The fixture table is again 4 fixtures × 24 channels = 96
        /// entries.
        /// </summary>
        private void SetDefaultC2CapConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.NoBarcodeFile;
            sysSet.SplitChlCount = 24;
            sysSet.ChlCountEachRow = 24;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.PrtWhenSingleSterStartts;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;
            // Clearing first keeps the three must-set limits from duplicating on repeated runs.
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.UnknownFifth);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.UnknownThird);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.UnknownSeventh);
            sysSet.IsLogOff = true;
            sysSet.LogOffSetTime = 5;
            sysSet.LogoffType = SystemSet.Logoff.LogoffOnly;
            // Called before the list edits below, so ListSysStepLimit and ListStepType end up
            // holding only the N2 and MiniCell352 sets.
            SetDefaultAutoLineConfig(sysSet);
            // The Contains checks make re-running idempotent for the two right-menu entries.
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.AutoBalMap))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.AutoBalMap);
            }

            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.BatchQuery))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.BatchQuery);
            }
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            string name = "C2_Cap";
            // Loaded config values survive for any field not assigned in this method.
            var autoConfig = AutoLineSysConfig.LoadConfig(name);
            autoConfig.DevType = "BTS82";
            autoConfig.OneZwjSomeFix = true;//一个柜子多个夹具
            autoConfig.FixCountEachDev = 4;
            autoConfig.DevCountEachPlc = 1;
            autoConfig.PlcCount = 15;
            autoConfig.FloorChlCount = 1; //另外一种布局下层的测试端，跟上层并行(R2上一排 下一排)11
            autoConfig.FloorCountEachFix = 24;//一个夹具里面下层的通道个数11
            autoConfig.CoolFixCount = 0; //风冷夹具个数X 11
            // Cleared before the loop so the 96 rebuilt entries replace the loaded ones rather
            // than extending them.
            autoConfig.ListFixtureConfig.Clear();
            autoConfig.IsStepCustom = false;
            autoConfig.IsStepMES = true;
            autoConfig.IsBarcodeCustom = false;
            autoConfig.IsBarcodesMes = true;
            autoConfig.BarcodeCntDetect = true;
            autoConfig.HasMysql = true;
            autoConfig.InitDirSelectMesUrl(sysSet.StartModee);
            // The database name and backup path fall back to fixed values only when blank, so
            // saved edits are kept.
            if (string.IsNullOrWhiteSpace(autoConfig.DplDbName))
            {
                autoConfig.DplDbName = "catlrgv2";
            }
            if (string.IsNullOrWhiteSpace(autoConfig.TrayIDAndRetestPath))
            {
                autoConfig.TrayIDAndRetestPath = @"D:\N2BackUp";
            }
            int index = 0;
            int fixIdx = 0;
            // As in C2_Form, every device pass starts a new fixture. dev 3, chl 23 gives UnitID 4,
            // ChlID 24, Index 23 and FixID 4.
            for (int dev = 0; dev < 4; dev++)
            {
                if (dev % 1 == 0)
                {
                    index = 0;
                    fixIdx++;
                }
                for (int chl = 0; chl < 24; chl++)
                {
                    var cacheP = new FixtureConfig();
                    cacheP.DevID = 0;
                    cacheP.UnitID = (byte)(dev + 1);
                    cacheP.ChlID = chl + 1;
                    cacheP.Remark = (index + 1).ToString();
                    cacheP.Index = index;
                    cacheP.FixID = fixIdx;
                    autoConfig.ListFixtureConfig.Add(cacheP);
                    index++;
                }
            }
            // Saved after the table is rebuilt. The display file then becomes
            // "C2_CapPlcDisplay.config".
            AutoLineSysConfig.SaveConfig(autoConfig, name);
            List<PlcStatus.type> ListDisplay = new List<PlcStatus.type>();
            ListDisplay.AddRange(PlcStatus.AllC2CapStatus);
            string name2 = name + "PlcDisplay.config";
            string pathPlcDisplay = Common.BTS.ConfigDir() + @"\" + name2;
            Serializer.SerializeBinary(ListDisplay, pathPlcDisplay, Encoding.UTF8);
        }

        /// <summary>
        /// QHAutoForm defaults. It sets no logoff fields. The right menu gains
        /// CloseCutoffVoltageSafeTip instead of AutoBalMap and BatchQuery. Each fixture holds 18
        /// channels, and the fallback database name and backup folder are named after the line.
        /// </summary>
        private void SetDefaultQHAutoFormConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.NoBarcodeFile;
            sysSet.SplitChlCount = 24;
            sysSet.ChlCountEachRow = 24;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.PrtWhenSingleSterStartts;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.UnknownFifth);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.UnknownThird);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.UnknownSeventh);
            // Runs before the list edits, so the step-limit and step-type lists it may touch are
            // replaced afterwards.
            SetDefaultAutoLineConfig(sysSet);
            // Added only when absent, so repeated resets leave a single entry.
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.CloseCutoffVoltageSafeTip))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.CloseCutoffVoltageSafeTip);
            }
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            // The config name is written as a literal here and again at SaveConfig, so the two
            // must match for the edited config to land in the file it was read from.
            var autoConfig = AutoLineSysConfig.LoadConfig("QHAutoForm");
            autoConfig.DevType = "BTS82";
            autoConfig.OneZwjSomeFix = true;//一个柜子多个夹具
            autoConfig.FixCountEachDev = 4;
            autoConfig.DevCountEachPlc = 1;
            autoConfig.PlcCount = 15;
            autoConfig.FloorChlCount = 1;//另外一种布局下层的测试端，跟上层并行(R2上一排 下一排)11
            // 18 channels per fixture gives 4 × 18 = 72 entries. Example: dev 3, chl 17 gives
            // UnitID 4, ChlID 18, Index 17 and FixID 4.
            autoConfig.FloorCountEachFix = 18;//一个夹具里面下层的通道个数11
            autoConfig.CoolFixCount = 0;//风冷夹具个数X 11
            autoConfig.ListFixtureConfig.Clear();
            autoConfig.IsStepCustom = false;
            autoConfig.IsStepMES = true;
            autoConfig.IsBarcodeCustom = false;
            autoConfig.IsBarcodesMes = true;
            autoConfig.BarcodeCntDetect = true;
            autoConfig.HasMysql = true;
            autoConfig.InitDirSelectMesUrl(sysSet.StartModee);
            // Only blank values are replaced; a database name or backup path saved earlier is
            // kept.
            if (string.IsNullOrWhiteSpace(autoConfig.DplDbName))
            {
                autoConfig.DplDbName = "QHAutoForm";
            }
            if (string.IsNullOrWhiteSpace(autoConfig.TrayIDAndRetestPath))
            {
                autoConfig.TrayIDAndRetestPath = @"D:\QHAutoFormBackUp";
            }
            int index = 0;
            int fixIdx = 0;
            // Each device pass resets index and advances fixIdx, giving Index 0..17 within each
            // fixture.
            for (int dev = 0; dev < 4; dev++)
            {
                if (dev % 1 == 0)
                {
                    index = 0;
                    fixIdx++;
                }
                for (int chl = 0; chl < 18; chl++)
                {
                    var cacheP = new FixtureConfig();
                    cacheP.DevID = 0;
                    cacheP.UnitID = (byte)(dev + 1);
                    cacheP.ChlID = chl + 1;
                    cacheP.Remark = (index + 1).ToString();
                    cacheP.Index = index;
                    cacheP.FixID = fixIdx;
                    autoConfig.ListFixtureConfig.Add(cacheP);
                    index++;
                }
            }
            AutoLineSysConfig.SaveConfig(autoConfig, "QHAutoForm");
            List<PlcStatus.type> ListDisplay = new List<PlcStatus.type>();
            ListDisplay.AddRange(PlcStatus.AllQHAutoFormStatus);
            // The display file path is fixed text rather than built from the config name.
            string pathPlcDisplay = Common.BTS.ConfigDir() + @"\QHAutoFormPlcDisplay.config";
            Serializer.SerializeBinary(ListDisplay, pathPlcDisplay, Encoding.UTF8);
        }

        /// <summary>
        /// QHSYForm defaults, matching QHAutoForm apart from the config name, the fallback database
        /// name and the backup folder. It serializes the AllQHAutoFormStatus list into
        /// QHSYFormPlcDisplay.config.
        /// </summary>
        private void SetDefaultQHSYFormConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.NoBarcodeFile;
            sysSet.SplitChlCount = 24;
            sysSet.ChlCountEachRow = 24;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.PrtWhenSingleSterStartts;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.UnknownFifth);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.UnknownThird);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.UnknownSeventh);
            // Like the other methods, this call comes before the step lists are cleared and
            // refilled.
            SetDefaultAutoLineConfig(sysSet);
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.CloseCutoffVoltageSafeTip))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.CloseCutoffVoltageSafeTip);
            }
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            // The name "QHSYForm" is repeated at SaveConfig, and both must agree for the
            // load-edit-save cycle to target one file.
            var autoConfig = AutoLineSysConfig.LoadConfig("QHSYForm");
            autoConfig.DevType = "BTS82";
            autoConfig.OneZwjSomeFix = true;//一个柜子多个夹具
            autoConfig.FixCountEachDev = 4;
            autoConfig.DevCountEachPlc = 1;
            autoConfig.PlcCount = 15;
            autoConfig.FloorChlCount = 1;//另外一种布局下层的测试端，跟上层并行(R2上一排 下一排)11
            autoConfig.FloorCountEachFix = 18;//一个夹具里面下层的通道个数11
            autoConfig.CoolFixCount = 0;//风冷夹具个数X 11
            autoConfig.ListFixtureConfig.Clear();
            autoConfig.IsStepCustom = false;
            autoConfig.IsStepMES = true;
            autoConfig.IsBarcodeCustom = false;
            autoConfig.IsBarcodesMes = true;
            autoConfig.BarcodeCntDetect = true;
            autoConfig.HasMysql = true;
            autoConfig.InitDirSelectMesUrl(sysSet.StartModee);
            // The fallback applies only to a blank name, so a configured database name survives.
            if (string.IsNullOrWhiteSpace(autoConfig.DplDbName))
            {
                autoConfig.DplDbName = "QHSYForm";
            }
            if (string.IsNullOrWhiteSpace(autoConfig.TrayIDAndRetestPath))
            {
                autoConfig.TrayIDAndRetestPath = @"D:\QHSYFormBackUp";
            }
            int index = 0;
            int fixIdx = 0;
            // Builds 72 entries: FixID 1..4, each with ChlID 1..18 and Index 0..17.
            for (int dev = 0; dev < 4; dev++)
            {
                if (dev % 1 == 0)
                {
                    index = 0;
                    fixIdx++;
                }
                for (int chl = 0; chl < 18; chl++)
                {
                    var cacheP = new FixtureConfig();
                    cacheP.DevID = 0;
                    cacheP.UnitID = (byte)(dev + 1);
                    cacheP.ChlID = chl + 1;
                    cacheP.Remark = (index + 1).ToString();
                    cacheP.Index = index;
                    cacheP.FixID = fixIdx;
                    autoConfig.ListFixtureConfig.Add(cacheP);
                    index++;
                }
            }
            // Saved before the display file is written; the two writes are independent files.
            AutoLineSysConfig.SaveConfig(autoConfig, "QHSYForm");
            List<PlcStatus.type> ListDisplay = new List<PlcStatus.type>();
            ListDisplay.AddRange(PlcStatus.AllQHAutoFormStatus);
            string pathPlcDisplay = Common.BTS.ConfigDir() + @"\QHSYFormPlcDisplay.config";
            Serializer.SerializeBinary(ListDisplay, pathPlcDisplay, Encoding.UTF8);
        }

        /// <summary>
        /// QHAutoCap defaults. Printing uses PrtWhenEachStepStarttss instead of the single-step
        /// option. No right-menu entries are added and no logoff fields are set. It builds 72
        /// fixture entries and writes AllQHAutoCapStatus as the display list.
        /// </summary>
        private void SetDefaultQHAutoCapConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.NoBarcodeFile;
            sysSet.SplitChlCount = 24;
            sysSet.ChlCountEachRow = 24;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.PrtWhenEachStepStarttss;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.UnknownFifth);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.UnknownThird);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.UnknownSeventh);
            // The step-limit and step-type lists are set after this call, so they end up holding
            // exactly the N2 and MiniCell352 sets.
            SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            // Fields not assigned here keep their loaded values through the save.
            var autoConfig = AutoLineSysConfig.LoadConfig("QHAutoCap");
            autoConfig.DevType = "BTS82";
            autoConfig.OneZwjSomeFix = true;//一个柜子多个夹具
            autoConfig.FixCountEachDev = 4;
            autoConfig.DevCountEachPlc = 1;
            autoConfig.PlcCount = 15;
            autoConfig.FloorChlCount = 1;//另外一种布局下层的测试端，跟上层并行(R2上一排 下一排)11
            autoConfig.FloorCountEachFix = 18;//一个夹具里面下层的通道个数11
            autoConfig.CoolFixCount = 0;//风冷夹具个数X 11
            autoConfig.ListFixtureConfig.Clear();
            autoConfig.IsStepCustom = false;
            autoConfig.IsStepMES = true;
            autoConfig.IsBarcodeCustom = false;
            autoConfig.IsBarcodesMes = true;
            autoConfig.BarcodeCntDetect = true;
            autoConfig.HasMysql = true;
            autoConfig.InitDirSelectMesUrl(sysSet.StartModee);
            // The fallback database name and backup folder apply only when the loaded values are
            // blank.
            if (string.IsNullOrWhiteSpace(autoConfig.DplDbName))
            {
                autoConfig.DplDbName = "QHAutoCap";
            }
            if (string.IsNullOrWhiteSpace(autoConfig.TrayIDAndRetestPath))
            {
                autoConfig.TrayIDAndRetestPath = @"D:\QHAutoCapBackUp";
            }
            int index = 0;
            int fixIdx = 0;
            // 4 fixtures × 18 channels. Example: dev 0, chl 0 gives UnitID 1, ChlID 1, Index 0,
            // Remark "1" and FixID 1.
            for (int dev = 0; dev < 4; dev++)
            {
                if (dev % 1 == 0)
                {
                    index = 0;
                    fixIdx++;
                }
                for (int chl = 0; chl < 18; chl++)
                {
                    var cacheP = new FixtureConfig();
                    cacheP.DevID = 0;
                    cacheP.UnitID = (byte)(dev + 1);
                    cacheP.ChlID = chl + 1;
                    cacheP.Remark = (index + 1).ToString();
                    cacheP.Index = index;
                    cacheP.FixID = fixIdx;
                    autoConfig.ListFixtureConfig.Add(cacheP);
                    index++;
                }
            }
            // The name must match the LoadConfig call above so the edited config replaces the one
            // it came from.
            AutoLineSysConfig.SaveConfig(autoConfig, "QHAutoCap");
            List<PlcStatus.type> ListDisplay = new List<PlcStatus.type>();
            ListDisplay.AddRange(PlcStatus.AllQHAutoCapStatus);
            string pathPlcDisplay = Common.BTS.ConfigDir() + @"\QHAutoCapPlcDisplay.config";
            Serializer.SerializeBinary(ListDisplay, pathPlcDisplay, Encoding.UTF8);
        }
        /// <summary>
        /// QHSYCap defaults, matching QHAutoCap except for its config name, fallback database name
        /// and backup folder. It writes the AllQHAutoCapStatus list into QHSYCapPlcDisplay.config.
        /// </summary>
        private void SetDefaultQHSYCapConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.NoBarcodeFile;
            sysSet.SplitChlCount = 24;
            sysSet.ChlCountEachRow = 24;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.PrtWhenEachStepStarttss;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.UnknownFifth);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.UnknownThird);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.UnknownSeventh);
            // Called before the list edits, like every method here.
            SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            // LoadConfig and SaveConfig both use "QHSYCap", keeping the cycle on one stored
            // config.
            var autoConfig = AutoLineSysConfig.LoadConfig("QHSYCap");
            autoConfig.DevType = "BTS82";
            autoConfig.OneZwjSomeFix = true;//一个柜子多个夹具
            autoConfig.FixCountEachDev = 4;
            autoConfig.DevCountEachPlc = 1;
            autoConfig.PlcCount = 15;
            autoConfig.FloorChlCount = 1;//另外一种布局下层的测试端，跟上层并行(R2上一排 下一排)11
            autoConfig.FloorCountEachFix = 18;//一个夹具里面下层的通道个数11
            autoConfig.CoolFixCount = 0;//风冷夹具个数X 11
            autoConfig.ListFixtureConfig.Clear();
            autoConfig.IsStepCustom = false;
            autoConfig.IsStepMES = true;
            autoConfig.IsBarcodeCustom = false;
            autoConfig.IsBarcodesMes = true;
            autoConfig.BarcodeCntDetect = true;
            autoConfig.HasMysql = true;
            autoConfig.InitDirSelectMesUrl(sysSet.StartModee);
            // Only blank values are replaced, preserving anything configured earlier.
            if (string.IsNullOrWhiteSpace(autoConfig.DplDbName))
            {
                autoConfig.DplDbName = "QHSYCap";
            }
            if (string.IsNullOrWhiteSpace(autoConfig.TrayIDAndRetestPath))
            {
                autoConfig.TrayIDAndRetestPath = @"D:\QHSYCapBackUp";
            }
            int index = 0;
            int fixIdx = 0;
            // Rebuilds 72 entries, with FixID rising by one per device pass.
            for (int dev = 0; dev < 4; dev++)
            {
                if (dev % 1 == 0)
                {
                    index = 0;
                    fixIdx++;
                }
                for (int chl = 0; chl < 18; chl++)
                {
                    var cacheP = new FixtureConfig();
                    cacheP.DevID = 0;
                    cacheP.UnitID = (byte)(dev + 1);
                    cacheP.ChlID = chl + 1;
                    cacheP.Remark = (index + 1).ToString();
                    cacheP.Index = index;
                    cacheP.FixID = fixIdx;
                    autoConfig.ListFixtureConfig.Add(cacheP);
                    index++;
                }
            }
            AutoLineSysConfig.SaveConfig(autoConfig, "QHSYCap");
            List<PlcStatus.type> ListDisplay = new List<PlcStatus.type>();
            ListDisplay.AddRange(PlcStatus.AllQHAutoCapStatus);
            string pathPlcDisplay = Common.BTS.ConfigDir() + @"\QHSYCapPlcDisplay.config";
            Serializer.SerializeBinary(ListDisplay, pathPlcDisplay, Encoding.UTF8);
        }

        /// <summary>
        /// Shorting line defaults. Rows split at 16 channels, and printing uses the each-step
        /// option. AutoBalMap and BatchQuery are added. The layout is 3 fixtures of 32 channels on
        /// 4 PLCs. HasMysql and DplDbName are not assigned, so their loaded values stay.
        /// </summary>
        private void SetDefaultShortingAUTOConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.NoBarcodeFile;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.PrtWhenEachStepStarttss;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.UnknownFifth);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.UnknownThird);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.UnknownSeventh);
            // The right-menu additions below come after this call and are guarded by Contains, so
            // nothing is duplicated.
            SetDefaultAutoLineConfig(sysSet);
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.AutoBalMap))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.AutoBalMap);
            }
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.BatchQuery))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.BatchQuery);
            }
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            // Load and save both use "ShortingMAUTO", while the display file below uses a
            // different fixed name.
            var autoConfig = AutoLineSysConfig.LoadConfig("ShortingMAUTO");
            autoConfig.DevType = "BTS82";
            autoConfig.OneZwjSomeFix = true;//一个柜子多个夹具
            autoConfig.FixCountEachDev = 3;
            autoConfig.DevCountEachPlc = 1;
            autoConfig.PlcCount = 4;
            autoConfig.FloorChlCount = 1;//另外一种布局下层的测试端，跟上层并行(R2上一排 下一排)11
            autoConfig.FloorCountEachFix = 32;//一个夹具里面下层的通道个数11
            autoConfig.CoolFixCount = 0;//风冷夹具个数X 11
            autoConfig.ListFixtureConfig.Clear();
            autoConfig.IsStepCustom = false;
            autoConfig.IsStepMES = true;
            autoConfig.IsBarcodeCustom = false;
            autoConfig.IsBarcodesMes = true;
            autoConfig.BarcodeCntDetect = true;
            autoConfig.IsFixErrorNoLoop = true;//R78现场有夹具异常没有处理，导致老化线卡死过。要求加一个开关，如果配置此开关，主程序不再检测那些有异常的夹具。待老化线检测有异常的夹具后，处理完老化线异常，自动恢复群控(9.6)
            // Set only here and in C2_general; the other methods keep the loaded value.
            autoConfig.FireAlarmIntervalTime = 10;
            autoConfig.InitDirSelectMesUrl(sysSet.StartModee);
            // Only the backup path gets a fallback here; no default database name is applied.
            if (string.IsNullOrWhiteSpace(autoConfig.TrayIDAndRetestPath))
            {
                autoConfig.TrayIDAndRetestPath = @"D:\ShortingMBackUp";
            }
            int index = 0;
            int fixIdx = 0;
            // 3 devices × 32 channels = 96 entries. Example: dev 1, chl 31 gives UnitID 2, ChlID
            // 32, Index 31 and FixID 2.
            for (int dev = 0; dev < 3; dev++)
            {
                if (dev % 1 == 0)
                {
                    index = 0;
                    fixIdx++;
                }
                for (int chl = 0; chl < 32; chl++)
                {
                    var cacheP = new FixtureConfig();
                    cacheP.DevID = 0;
                    cacheP.UnitID = (byte)(dev + 1);
                    cacheP.ChlID = chl + 1;
                    cacheP.Remark = (index + 1).ToString();
                    cacheP.Index = index;
                    cacheP.FixID = fixIdx;
                    autoConfig.ListFixtureConfig.Add(cacheP);
                    index++;
                }
            }
            // Persists the 96-entry table together with IsFixErrorNoLoop and the alarm interval.
            AutoLineSysConfig.SaveConfig(autoConfig, "ShortingMAUTO");
            List<PlcStatus.type> ListDisplay = new List<PlcStatus.type>();
            ListDisplay.AddRange(PlcStatus.AllShortingMAUTOStatus);
            // The display file name is fixed text and is not derived from the config name.
            string pathPlcDisplay = Common.BTS.ConfigDir() + @"\ShortingAUTOPlcDisplay.config";
            Serializer.SerializeBinary(ListDisplay, pathPlcDisplay, Encoding.UTF8);
        }

        /// <summary>
        /// C2_general defaults. The layout matches the Shorting method (3 × 32 channels, 4 PLCs,
        /// 16-channel rows), but printing uses the single-step option. The backup path falls back
        /// to a shared folder. AllC2_generalStatus is written as the display list.
        /// </summary>
        private void SetDefaultC2generalConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.NoBarcodeFile;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.PrtWhenSingleSterStartts;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.UnknownFifth);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.UnknownThird);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.UnknownSeventh);
            // Runs before the menu and list edits, so those edits take effect on top of whatever
            // it sets.
            SetDefaultAutoLineConfig(sysSet);
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.AutoBalMap))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.AutoBalMap);
            }
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.BatchQuery))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.BatchQuery);
            }
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);
            // "C2_general" is used for both load and save, so edits go back to the same stored
            // config.
            var autoConfig = AutoLineSysConfig.LoadConfig("C2_general");
            autoConfig.DevType = "BTS82";
            autoConfig.OneZwjSomeFix = true;//一个柜子多个夹具
            autoConfig.FixCountEachDev = 3;
            autoConfig.DevCountEachPlc = 1;
            autoConfig.PlcCount = 4;
            autoConfig.FloorChlCount = 1;//另外一种布局下层的测试端，跟上层并行(R2上一排 下一排)11
            autoConfig.FloorCountEachFix = 32;//一个夹具里面下层的通道个数11
            autoConfig.CoolFixCount = 0;//风冷夹具个数X 11
            autoConfig.ListFixtureConfig.Clear();
            autoConfig.IsStepCustom = false;
            autoConfig.IsStepMES = true;
            autoConfig.IsBarcodeCustom = false;
            autoConfig.IsBarcodesMes = true;
            autoConfig.BarcodeCntDetect = true;
            autoConfig.IsFixErrorNoLoop = true;//R78现场有夹具异常没有处理，导致老化线卡死过。要求加一个开关，如果配置此开关，主程序不再检测那些有异常的夹具。待老化线检测有异常的夹具后，处理完老化线异常，自动恢复群控(9.6)
            autoConfig.InitDirSelectMesUrl(sysSet.StartModee);
            autoConfig.FireAlarmIntervalTime = 10;
            // Only a blank backup path is replaced; HasMysql and DplDbName keep their loaded
            // values because this method never assigns them.
            if (string.IsNullOrWhiteSpace(autoConfig.TrayIDAndRetestPath))
            {
                autoConfig.TrayIDAndRetestPath = @"D:\SharedBackUp";
            }
            int index = 0;
            int fixIdx = 0;
            // Every device pass starts a new fixture with index reset, giving FixID 1..3 and Index
            // 0..31 in each.
            for (int dev = 0; dev < 3; dev++)
            {
                if (dev % 1 == 0)
                {
                    index = 0;
                    fixIdx++;
                }
                for (int chl = 0; chl < 32; chl++)
                {
                    var cacheP = new FixtureConfig();
                    cacheP.DevID = 0;
                    cacheP.UnitID = (byte)(dev + 1);
                    cacheP.ChlID = chl + 1;
                    cacheP.Remark = (index + 1).ToString();
                    cacheP.Index = index;
                    cacheP.FixID = fixIdx;
                    autoConfig.ListFixtureConfig.Add(cacheP);
                    index++;
                }
            }
            // Saved after the fixture table is rebuilt, then the display list goes to
            // C2_generalPlcDisplay.config.
            AutoLineSysConfig.SaveConfig(autoConfig, "C2_general");
            List<PlcStatus.type> ListDisplay = new List<PlcStatus.type>();
            ListDisplay.AddRange(PlcStatus.AllC2_generalStatus);
            string pathPlcDisplay = Common.BTS.ConfigDir() + @"\C2_generalPlcDisplay.config";
            Serializer.SerializeBinary(ListDisplay, pathPlcDisplay, Encoding.UTF8);
        }
        #endregion
    }
}
