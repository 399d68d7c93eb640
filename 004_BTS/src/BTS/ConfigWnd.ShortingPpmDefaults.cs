/*
 * Fills a SystemSet and a named AutoLine configuration with fixed defaults, one line layout per
 * method, and writes two outputs: the AutoLine config, saved back under the name it was loaded
 * from, and a binary file in the config directory listing the PLC status types to display. Each
 * method follows the same order: set scalar fields on sysSet, call SetDefaultAutoLineConfig,
 * replace the step-limit and step-type lists, load the named config, overwrite its device counts,
 * rebuild its fixture list with nested loops, save it, then serialize the PLC status list. In the
 * fixture loops, the modulus test in the outer loop decides how many units share one fixture
 * number. Values in the loaded config that a method doesn't assign, such as a non-blank database
 * name or tray path, are kept.
 */
using Common;
using Common.Log;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace BTS
{
    public partial class ConfigWnd : Form
    {
        /// <summary>
        /// Sets the shorting defaults, 32 channels per row, on sysSet and on the "Shorting" config.
        /// Unlike the other methods here, it neither clears nor rebuilds ListFixtureConfig and sets
        /// no floor counts, so the fixtures and floor fields loaded from "Shorting" are saved back
        /// as they were.
        /// </summary>
        private void SetDefaultShorting(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.NotMacAddrAndSNFileName;
            sysSet.SplitChlCount = 0;
            sysSet.ChlCountEachRow = 32;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.ReportDataCSV;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.IsLogOff = true;
            sysSet.LogOffSetTime = 5;
            sysSet.LogoffType = SystemSet.Logoff.Standard;

            // Called before the list edits below, so whatever ListSysStepLimit and ListStepType
            // hold after this call is discarded by the Clear calls that follow; moving this call
            // after them would change the result.
            this.SetDefaultAutoLineConfig(sysSet);

            // The Contains check keeps the entry single: calling this method again, or on a set
            // that already has DeleteTimeOuted, adds nothing.
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.DeleteTimeOuted))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.DeleteTimeOuted);
            }

            // Clear then AddRange replaces the list outright instead of merging, so repeated calls
            // give the same contents rather than growing the list.
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            // LoadConfig comes first so the save below writes back every field this method leaves
            // alone; the same "Shorting" name is used for both load and save.
            var sysConfig = AutoLine.AutoLineSysConfig.LoadConfig("Shorting");
            // DevType is set to "BTS82" by every method in this file.
            sysConfig.DevType = "BTS82";
            sysConfig.OneZwjSomeFix = true;
            sysConfig.FixCountEachDev = 3;
            sysConfig.DevCountEachPlc = 1;
            sysConfig.PlcCount = 4;
            AutoLine.AutoLineSysConfig.SaveConfig(sysConfig, "Shorting");

            // The display list is filled from PlcStatus.AllN2Status and written in binary form to
            // ShortingPlcDisplay.config under ConfigDir(); each method here names its file as its
            // config name plus PlcDisplay.config.
            var listPlcSt = new List<PlcStatus.type>();
            listPlcSt.AddRange(PlcStatus.AllN2Status);
            var suc = Common.Serializer.SerializeBinary(listPlcSt, Common.BTS.ConfigDir() + "\\ShortingPlcDisplay.config", Encoding.UTF8);
        }

        /// <summary>
        /// Same sysSet defaults as SetDefaultShorting except 16 channels per row, then a
        /// "Shorting_TFE" config with two floors of 16 channels per fixture and a fixture list
        /// rebuilt from scratch.
        /// </summary>
        private void SetDefaultShortingTFE(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.NotMacAddrAndSNFileName;
            sysSet.SplitChlCount = 0;
            sysSet.ChlCountEachRow = 16;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.ReportDataCSV;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.IsLogOff = true;
            sysSet.LogOffSetTime = 5;
            sysSet.LogoffType = SystemSet.Logoff.Standard;

            this.SetDefaultAutoLineConfig(sysSet);

            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.DeleteTimeOuted))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.DeleteTimeOuted);
            }

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            // ListFixtureConfig is cleared before being rebuilt, so the entries built below replace
            // any already loaded from "Shorting_TFE".
            var sysConfig = AutoLine.AutoLineSysConfig.LoadConfig("Shorting_TFE");
            sysConfig.ListFixtureConfig.Clear();
            sysConfig.DevType = "BTS82";
            sysConfig.OneZwjSomeFix = true;
            sysConfig.FixCountEachDev = 3;
            sysConfig.DevCountEachPlc = 1;
            sysConfig.PlcCount = 4;
            // FloorCountEachFix and FloorChlCount are only stored on the config; the loop below
            // doesn't read them.
            sysConfig.FloorCountEachFix = 2;
            sysConfig.FloorChlCount = 16;

            // Index is the zero-based position inside the current fixture and FixID the one-based
            // fixture number; both carry across outer iterations and are only reset or advanced
            // when the modulus test passes.
            int Index = 0;
            int FixID = 0;
            for (int i = 0; i < 6; i++)
            {
                // i % 1 is 0 for every i, so each of the 6 units starts a new fixture: FixID runs
                // 1 to 6 and Index restarts at 0 for each, giving 96 entries with Index 0 to 15.
                if (i % 1 == 0)
                {
                    Index = 0;
                    FixID++;
                }
                for (int j = 0; j < 16; j++)
                {
                    // A new FixtureConfig is made per channel; DevID is 0 on every entry in all
                    // the loops in this file.
                    AutoLine.FixtureConfig fxC = new AutoLine.FixtureConfig();
                    fxC.DevID = 0;
                    // UnitID and ChlID are one-based: unit i and channel j become i + 1 and j + 1,
                    // so i = 5, j = 15 gives unit 6, channel 16; i never exceeds 5 here, so the
                    // byte cast keeps the value.
                    fxC.UnitID = (byte)(i + 1);
                    fxC.ChlID = j + 1;
                    // Remark is the one-based text form of Index, so Index 0 gives "1" and Index
                    // 15 gives "16".
                    fxC.Remark = (Index + 1).ToString();
                    fxC.Index = Index;
                    fxC.FixID = FixID;
                    sysConfig.ListFixtureConfig.Add(fxC);

                    // Incremented after the entry is added, so the first channel of each fixture
                    // gets Index 0.
                    Index++;
                }
            }

            AutoLine.AutoLineSysConfig.SaveConfig(sysConfig, "Shorting_TFE");

            // Uses AllShortingTFEStatus and its own Shorting_TFEPlcDisplay.config file, so this
            // layout's PLC display list doesn't overwrite the plain Shorting one.
            var listPlcSt = new List<PlcStatus.type>();
            listPlcSt.AddRange(PlcStatus.AllShortingTFEStatus);
            var suc = Common.Serializer.SerializeBinary(listPlcSt, Common.BTS.ConfigDir() + "\\Shorting_TFEPlcDisplay.config", Encoding.UTF8);
        }
        /// <summary>
        /// Sets defaults for the "3PTCap" layout: 16-channel split and rows, online SQL report
        /// output, and a required creator plus three required single steps. Its config has 13 PLCs
        /// with 2 devices each and 3 fixtures per device of 32 one-channel floors, and the fixture
        /// list is rebuilt from scratch.
        /// </summary>
        private void SetDefault3PTConfigCap(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.MacAndSNFileName;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.ReportDataSqlOnLine;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;
            // Cleared first, so the list ends with exactly these three step types whatever it held
            // before.
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.ACIRMARTEST);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.DCIRMARTEST);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.DCRTEST);

            this.SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            var sysConfig = AutoLine.AutoLineSysConfig.LoadConfig("3PTCap");
            sysConfig.DevType = "BTS82";
            sysConfig.OneZwjSomeFix = true;
            sysConfig.FixCountEachDev = 3;
            sysConfig.DevCountEachPlc = 2;
            sysConfig.PlcCount = 13;
            sysConfig.FloorChlCount = 1;
            sysConfig.FloorCountEachFix = 32;
            sysConfig.CoolFixCount = 0;
            // Cleared before the loop below refills it, so the saved list holds only the 96
            // generated entries.
            sysConfig.ListFixtureConfig.Clear();

            // Turns on IsStepFTS and IsBarcodeFTS and turns off the custom, MES, barcode-count and
            // MySQL flags, so a "3PTCap" config saved with MES on comes back with only the FTS
            // flags on.
            sysConfig.IsStepCustom = false;
            sysConfig.IsStepMES = false;
            sysConfig.IsBarcodeCustom = false;
            sysConfig.IsBarcodesMes = false;
            sysConfig.BarcodeCntDetect = false;
            sysConfig.HasMysql = false;
            sysConfig.DevCountEachLibrary = 2;
            sysConfig.FixCountEachLibrary = 5;
            sysConfig.IsStepFTS = true;
            sysConfig.IsBarcodeFTS = true;
            // Only filled when blank or whitespace, so a database name already saved in "3PTCap"
            // survives the reset.
            if (string.IsNullOrWhiteSpace(sysConfig.DplDbName))
            {
                sysConfig.DplDbName = "3PTCap";
            }
            // Same rule for the tray path: the D:\ScanBarcode default applies only when nothing
            // but whitespace is stored.
            if (string.IsNullOrWhiteSpace(sysConfig.TrayIDAndRetestPath))
            {
                sysConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            int Index = 0;
            int FixID = 0;
            for (int i = 0; i < 6; i++)
            {
                // With i % 2, every two units share a fixture and Index keeps counting across
                // both: units 1-2 are fixture 1, 3-4 fixture 2, 5-6 fixture 3, each with Index 0
                // to 31. For i = 3, j = 5: i = 2 reset Index to 0 and set FixID 2, unit 3 used
                // Index 0 to 15, so this entry is unit 4, channel 6, Index 21, Remark "22", FixID
                // 2.
                if (i % 2 == 0)
                {
                    Index = 0;
                    FixID++;
                }
                for (int j = 0; j < 16; j++)
                {
                    AutoLine.FixtureConfig fxC = new AutoLine.FixtureConfig();
                    fxC.DevID = 0;
                    fxC.UnitID = (byte)(i + 1);
                    fxC.ChlID = j + 1;
                    fxC.Remark = (Index + 1).ToString();
                    fxC.Index = Index;
                    fxC.FixID = FixID;
                    sysConfig.ListFixtureConfig.Add(fxC);

                    Index++;
                }
            }

            AutoLine.AutoLineSysConfig.SaveConfig(sysConfig, "3PTCap");

            // The "3PTCap" display list comes from All3PTCapStatus and goes to
            // 3PTCapPlcDisplay.config.
            var listPlcSt = new List<PlcStatus.type>();
            listPlcSt.AddRange(PlcStatus.All3PTCapStatus);
            var suc = Common.Serializer.SerializeBinary(listPlcSt, Common.BTS.ConfigDir() + "\\3PTCapPlcDisplay.config", Encoding.UTF8);
        }
        /// <summary>
        /// Same steps as SetDefault3PTConfigCap but for "3PTForm": CSV report output instead of
        /// online SQL, 14 PLCs instead of 13, and the SelectFxtForm right-menu entry added.
        /// </summary>
        private void SetDefault3PTConfigForm(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.MacAndSNFileName;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            sysSet.PrtWhenSingleStartt = SystemSet.AdvancedType.ReportDataCSV;
            sysSet.AllowAtlPrtInSingleStep = true;
            sysSet.MustSetCreator = true;
            sysSet.ListMustSetSingleStep.Clear();
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.ACIRMARTEST);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.DCIRMARTEST);
            sysSet.ListMustSetSingleStep.Add(SysStepLimit.type.DCRTEST);

            this.SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeN2);

            // Added only if missing, so running the reset again leaves a single SelectFxtForm
            // entry.
            if (!sysSet.ListDisplayRightMenu.Contains(SysConfigParam.RightMenuType.SelectFxtForm))
            {
                sysSet.ListDisplayRightMenu.Add(SysConfigParam.RightMenuType.SelectFxtForm);
            }

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            var sysConfig = AutoLine.AutoLineSysConfig.LoadConfig("3PTForm");
            sysConfig.DevType = "BTS82";
            sysConfig.OneZwjSomeFix = true;
            sysConfig.FixCountEachDev = 3;
            sysConfig.DevCountEachPlc = 2;
            sysConfig.PlcCount = 14;
            sysConfig.FloorChlCount = 1;
            sysConfig.FloorCountEachFix = 32;
            sysConfig.CoolFixCount = 0;
            sysConfig.ListFixtureConfig.Clear();

            sysConfig.IsStepCustom = false;
            sysConfig.IsStepMES = false;
            sysConfig.IsBarcodeCustom = false;
            sysConfig.IsBarcodesMes = false;
            sysConfig.BarcodeCntDetect = false;
            sysConfig.HasMysql = false;
            sysConfig.DevCountEachLibrary = 2;
            sysConfig.FixCountEachLibrary = 5;
            sysConfig.IsStepFTS = true;
            sysConfig.IsBarcodeFTS = true;
            if (string.IsNullOrWhiteSpace(sysConfig.DplDbName))
            {
                // The database name default here is "3PTForm", applied only when the stored one is
                // blank.
                sysConfig.DplDbName = "3PTForm";
            }
            if (string.IsNullOrWhiteSpace(sysConfig.TrayIDAndRetestPath))
            {
                sysConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            int Index = 0;
            int FixID = 0;
            // Same two-units-per-fixture grouping as the "3PTCap" loop, giving 3 fixtures of 32
            // positions and 96 entries.
            for (int i = 0; i < 6; i++)
            {
                if (i % 2 == 0)
                {
                    Index = 0;
                    FixID++;
                }
                for (int j = 0; j < 16; j++)
                {
                    AutoLine.FixtureConfig fxC = new AutoLine.FixtureConfig();
                    fxC.DevID = 0;
                    fxC.UnitID = (byte)(i + 1);
                    fxC.ChlID = j + 1;
                    fxC.Remark = (Index + 1).ToString();
                    fxC.Index = Index;
                    fxC.FixID = FixID;
                    sysConfig.ListFixtureConfig.Add(fxC);

                    Index++;
                }
            }

            AutoLine.AutoLineSysConfig.SaveConfig(sysConfig, "3PTForm");

            var listPlcSt = new List<PlcStatus.type>();
            listPlcSt.AddRange(PlcStatus.All3PTFormStatus);
            var suc = Common.Serializer.SerializeBinary(listPlcSt, Common.BTS.ConfigDir() + "\\3PTFormPlcDisplay.config", Encoding.UTF8);
        }
        /// <summary>
        /// Sets defaults for the "10MMMForm" layout. It doesn't set the report type, logoff,
        /// creator or must-set step fields, and uses the MiniCell352 step-limit list rather than
        /// the N2 one; the config gets 24 PLCs, 2 fixtures per device, a CoolFixCount of 4 and MES
        /// step and barcode flags on.
        /// </summary>
        private void SetDefault10PPMFormConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.MacAndSNFileName;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;

            this.SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            var sysConfig = AutoLine.AutoLineSysConfig.LoadConfig("10MMMForm");
            sysConfig.DevType = "BTS82";
            sysConfig.OneZwjSomeFix = true;
            sysConfig.FixCountEachDev = 2;
            sysConfig.DevCountEachPlc = 1;
            sysConfig.PlcCount = 24;
            sysConfig.FloorChlCount = 1;
            sysConfig.FloorCountEachFix = 32;
            sysConfig.CoolFixCount = 4;
            sysConfig.ListFixtureConfig.Clear();

            // Only the two MES flags are set; the custom, FTS, count-detection and MySQL flags
            // keep their loaded values.
            sysConfig.IsStepMES = true;
            sysConfig.IsBarcodesMes = true;
            if (string.IsNullOrWhiteSpace(sysConfig.TrayIDAndRetestPath))
            {
                sysConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            int Index = 0;
            int FixID = 0;
            // Eight units grouped two per fixture: FixID 1 to 4, Index 0 to 31 in each, 128
            // entries in total. The last unit, i = 7, falls in fixture 4 at Index 16 to 31 with
            // UnitID 8.
            for (int i = 0; i < 8; i++)
            {
                if (i % 2 == 0)
                {
                    Index = 0;
                    FixID++;
                }
                for (int j = 0; j < 16; j++)
                {
                    AutoLine.FixtureConfig fxC = new AutoLine.FixtureConfig();
                    fxC.DevID = 0;
                    fxC.UnitID = (byte)(i + 1);
                    fxC.ChlID = j + 1;
                    fxC.Remark = (Index + 1).ToString();
                    fxC.Index = Index;
                    fxC.FixID = FixID;
                    sysConfig.ListFixtureConfig.Add(fxC);

                    Index++;
                }
            }

            AutoLine.AutoLineSysConfig.SaveConfig(sysConfig, "10MMMForm");

            var listPlcSt = new List<PlcStatus.type>();
            listPlcSt.AddRange(PlcStatus.Display10PPMFormStatus);
            var suc = Common.Serializer.SerializeBinary(listPlcSt, Common.BTS.ConfigDir() + "\\10MMMFormPlcDisplay.config", Encoding.UTF8);
        }
        /// <summary>
        /// Sets defaults for the "10MMMCap" layout: 12-channel rows and split, and one PLC with one
        /// device of 6 fixtures, each of 12 one-channel floors.
        /// </summary>
        private void SetDefault10PPMCapConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.MacAndSNFileName;
            sysSet.SplitChlCount = 12;
            sysSet.ChlCountEachRow = 12;

            this.SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            // Loaded before the fields below are overwritten, so TrayIDAndRetestPath and any flags
            // not set here come from the saved "10MMMCap" config.
            var sysConfig = AutoLine.AutoLineSysConfig.LoadConfig("10MMMCap");
            sysConfig.DevType = "BTS82";
            sysConfig.OneZwjSomeFix = true;
            sysConfig.FixCountEachDev = 6;
            sysConfig.DevCountEachPlc = 1;
            sysConfig.PlcCount = 1;
            sysConfig.FloorChlCount = 1;
            sysConfig.FloorCountEachFix = 12;
            sysConfig.CoolFixCount = 0;
            sysConfig.ListFixtureConfig.Clear();

            sysConfig.IsStepMES = true;
            sysConfig.IsBarcodesMes = true;
            if (string.IsNullOrWhiteSpace(sysConfig.TrayIDAndRetestPath))
            {
                sysConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            int Index = 0;
            int FixID = 0;
            for (int i = 0; i < 6; i++)
            {
                // No modulus test here: every unit resets Index and takes the next FixID, so 6
                // units of 12 channels give fixtures 1 to 6 with Index 0 to 11 each, 72 entries,
                // matching 6 fixtures per device of 12 floors.
                Index = 0;
                FixID++;
                for (int j = 0; j < 12; j++)
                {
                    AutoLine.FixtureConfig fxC = new AutoLine.FixtureConfig();
                    fxC.DevID = 0;
                    fxC.UnitID = (byte)(i + 1);
                    fxC.ChlID = j + 1;
                    fxC.Remark = (Index + 1).ToString();
                    fxC.Index = Index;
                    fxC.FixID = FixID;
                    sysConfig.ListFixtureConfig.Add(fxC);

                    Index++;
                }
            }

            AutoLine.AutoLineSysConfig.SaveConfig(sysConfig, "10MMMCap");

            var listPlcSt = new List<PlcStatus.type>();
            listPlcSt.AddRange(PlcStatus.Display10PPMCapStatus);
            var suc = Common.Serializer.SerializeBinary(listPlcSt, Common.BTS.ConfigDir() + "\\10MMMCapPlcDisplay.config", Encoding.UTF8);
        }
        /// <summary>
        /// Sets defaults for the "10MMMSOC" layout: 16-channel rows and split, and 6 PLCs with one
        /// device each, holding 2 fixtures of 48 one-channel floors.
        /// </summary>
        private void SetDefault10PPMSocConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.MacAndSNFileName;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;

            this.SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            var sysConfig = AutoLine.AutoLineSysConfig.LoadConfig("10MMMSOC");
            sysConfig.DevType = "BTS82";
            sysConfig.OneZwjSomeFix = true;
            sysConfig.FixCountEachDev = 2;
            sysConfig.DevCountEachPlc = 1;
            sysConfig.PlcCount = 6;
            sysConfig.FloorChlCount = 1;
            sysConfig.FloorCountEachFix = 48;
            sysConfig.CoolFixCount = 0;
            sysConfig.ListFixtureConfig.Clear();

            sysConfig.IsStepMES = true;
            sysConfig.IsBarcodesMes = true;
            if (string.IsNullOrWhiteSpace(sysConfig.TrayIDAndRetestPath))
            {
                sysConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            int Index = 0;
            int FixID = 0;
            for (int i = 0; i < 6; i++)
            {
                // Three units per fixture: units 1-3 form fixture 1 and 4-6 fixture 2, with Index
                // 0 to 47 in each. For i = 4, j = 0: i = 3 reset Index and used 0 to 15, so this
                // entry is unit 5, channel 1, Index 16, Remark "17", FixID 2.
                if (i % 3 == 0)
                {
                    Index = 0;
                    FixID++;
                }
                for (int j = 0; j < 16; j++)
                {
                    AutoLine.FixtureConfig fxC = new AutoLine.FixtureConfig();
                    fxC.DevID = 0;
                    fxC.UnitID = (byte)(i + 1);
                    fxC.ChlID = j + 1;
                    fxC.Remark = (Index + 1).ToString();
                    fxC.Index = Index;
                    fxC.FixID = FixID;
                    sysConfig.ListFixtureConfig.Add(fxC);

                    Index++;
                }
            }

            AutoLine.AutoLineSysConfig.SaveConfig(sysConfig, "10MMMSOC");

            var listPlcSt = new List<PlcStatus.type>();
            listPlcSt.AddRange(PlcStatus.Display10PPMSocStatus);
            var suc = Common.Serializer.SerializeBinary(listPlcSt, Common.BTS.ConfigDir() + "\\10MMMSOCPlcDisplay.config", Encoding.UTF8);
        }
        /// <summary>
        /// Sets defaults for the "10MMMDCR" layout: a single PLC, device and fixture of 24
        /// one-channel floors, with rows of 24 channels and a split count of 12.
        /// </summary>
        private void SetDefault10PPMDcrConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.MacAndSNFileName;
            sysSet.SplitChlCount = 12;
            sysSet.ChlCountEachRow = 24;

            this.SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            var sysConfig = AutoLine.AutoLineSysConfig.LoadConfig("10MMMDCR");
            sysConfig.DevType = "BTS82";
            sysConfig.OneZwjSomeFix = true;
            sysConfig.FixCountEachDev = 1;
            sysConfig.DevCountEachPlc = 1;
            sysConfig.PlcCount = 1;
            sysConfig.FloorChlCount = 1;
            sysConfig.FloorCountEachFix = 24;
            sysConfig.CoolFixCount = 0;
            sysConfig.ListFixtureConfig.Clear();

            sysConfig.IsStepMES = true;
            sysConfig.IsBarcodesMes = true;
            if (string.IsNullOrWhiteSpace(sysConfig.TrayIDAndRetestPath))
            {
                sysConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            int Index = 0;
            int FixID = 0;
            // The outer loop runs once; i = 0 passes the modulus test, so FixID becomes 1 and the
            // 24 channels get Index 0 to 23 and Remarks "1" to "24".
            for (int i = 0; i < 1; i++)
            {
                if (i % 2 == 0)
                {
                    Index = 0;
                    FixID++;
                }
                for (int j = 0; j < 24; j++)
                {
                    AutoLine.FixtureConfig fxC = new AutoLine.FixtureConfig();
                    fxC.DevID = 0;
                    fxC.UnitID = (byte)(i + 1);
                    fxC.ChlID = j + 1;
                    fxC.Remark = (Index + 1).ToString();
                    fxC.Index = Index;
                    fxC.FixID = FixID;
                    sysConfig.ListFixtureConfig.Add(fxC);

                    Index++;
                }
            }

            AutoLine.AutoLineSysConfig.SaveConfig(sysConfig, "10MMMDCR");

            var listPlcSt = new List<PlcStatus.type>();
            listPlcSt.AddRange(PlcStatus.Display10PPMDcrStatus);
            var suc = Common.Serializer.SerializeBinary(listPlcSt, Common.BTS.ConfigDir() + "\\10MMMDCRPlcDisplay.config", Encoding.UTF8);
        }
        /// <summary>
        /// Same sysSet values and fixture layout as SetDefault10PPMCapConfig, stored under
        /// "10MMMDCRSOC" with its own PLC status list.
        /// </summary>
        private void SetDefault10PPMDcrSocConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.MacAndSNFileName;
            sysSet.SplitChlCount = 12;
            sysSet.ChlCountEachRow = 12;

            this.SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            var sysConfig = AutoLine.AutoLineSysConfig.LoadConfig("10MMMDCRSOC");
            sysConfig.DevType = "BTS82";
            sysConfig.OneZwjSomeFix = true;
            sysConfig.FixCountEachDev = 6;
            sysConfig.DevCountEachPlc = 1;
            sysConfig.PlcCount = 1;
            sysConfig.FloorChlCount = 1;
            sysConfig.FloorCountEachFix = 12;
            sysConfig.CoolFixCount = 0;
            sysConfig.ListFixtureConfig.Clear();

            sysConfig.IsStepMES = true;
            sysConfig.IsBarcodesMes = true;
            if (string.IsNullOrWhiteSpace(sysConfig.TrayIDAndRetestPath))
            {
                sysConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            int Index = 0;
            int FixID = 0;
            // One fixture per unit, as in the "10MMMCap" loop: 6 fixtures of 12 positions, 72
            // entries.
            for (int i = 0; i < 6; i++)
            {
                Index = 0;
                FixID++;
                for (int j = 0; j < 12; j++)
                {
                    AutoLine.FixtureConfig fxC = new AutoLine.FixtureConfig();
                    fxC.DevID = 0;
                    fxC.UnitID = (byte)(i + 1);
                    fxC.ChlID = j + 1;
                    fxC.Remark = (Index + 1).ToString();
                    fxC.Index = Index;
                    fxC.FixID = FixID;
                    sysConfig.ListFixtureConfig.Add(fxC);

                    Index++;
                }
            }

            AutoLine.AutoLineSysConfig.SaveConfig(sysConfig, "10MMMDCRSOC");

            var listPlcSt = new List<PlcStatus.type>();
            listPlcSt.AddRange(PlcStatus.Display10PPMDcrSocStatus);
            var suc = Common.Serializer.SerializeBinary(listPlcSt, Common.BTS.ConfigDir() + "\\10MMMDCRSOCPlcDisplay.config", Encoding.UTF8);
        }
        /// <summary>
        /// Same values and layout as SetDefault10PPMSocConfig, saved under "10MMMDCRSOCAuto" with
        /// the Display10PPMDcrSocAutoStatus list.
        /// </summary>
        private void SetDefault10PPMDcrSocAutoConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.MacAndSNFileName;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;

            this.SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            var sysConfig = AutoLine.AutoLineSysConfig.LoadConfig("10MMMDCRSOCAuto");
            sysConfig.DevType = "BTS82";
            sysConfig.OneZwjSomeFix = true;
            sysConfig.FixCountEachDev = 2;
            sysConfig.DevCountEachPlc = 1;
            sysConfig.PlcCount = 6;
            sysConfig.FloorChlCount = 1;
            sysConfig.FloorCountEachFix = 48;
            sysConfig.CoolFixCount = 0;
            sysConfig.ListFixtureConfig.Clear();

            sysConfig.IsStepMES = true;
            sysConfig.IsBarcodesMes = true;
            if (string.IsNullOrWhiteSpace(sysConfig.TrayIDAndRetestPath))
            {
                sysConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            int Index = 0;
            int FixID = 0;
            // Grouping three units per fixture gives 2 fixtures of 48 positions and 96 entries,
            // matching the FloorCountEachFix of 48 set above.
            for (int i = 0; i < 6; i++)
            {
                if (i % 3 == 0)
                {
                    Index = 0;
                    FixID++;
                }
                for (int j = 0; j < 16; j++)
                {
                    AutoLine.FixtureConfig fxC = new AutoLine.FixtureConfig();
                    fxC.DevID = 0;
                    fxC.UnitID = (byte)(i + 1);
                    fxC.ChlID = j + 1;
                    fxC.Remark = (Index + 1).ToString();
                    fxC.Index = Index;
                    fxC.FixID = FixID;
                    sysConfig.ListFixtureConfig.Add(fxC);

                    Index++;
                }
            }

            AutoLine.AutoLineSysConfig.SaveConfig(sysConfig, "10MMMDCRSOCAuto");

            var listPlcSt = new List<PlcStatus.type>();
            listPlcSt.AddRange(PlcStatus.Display10PPMDcrSocAutoStatus);
            var suc = Common.Serializer.SerializeBinary(listPlcSt, Common.BTS.ConfigDir() + "\\10MMMDCRSOCAutoPlcDisplay.config", Encoding.UTF8);
        }
        /// <summary>
        /// Same values and single-fixture layout as SetDefault10PPMDcrConfig, stored under
        /// "10MMMDCRSOCAutoSub".
        /// </summary>
        private void SetDefault10PPMDcrSocAutoSubConfig(SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = SystemSet.BarcodeFileType.MacAndSNFileName;
            sysSet.SplitChlCount = 12;
            sysSet.ChlCountEachRow = 24;

            this.SetDefaultAutoLineConfig(sysSet);

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(SysStepLimit.DefaultShowLimitTypeMiniCell352);

            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(StepType.DisplayStepTypeMiniCell352);

            var sysConfig = AutoLine.AutoLineSysConfig.LoadConfig("10MMMDCRSOCAutoSub");
            sysConfig.DevType = "BTS82";
            sysConfig.OneZwjSomeFix = true;
            sysConfig.FixCountEachDev = 1;
            sysConfig.DevCountEachPlc = 1;
            sysConfig.PlcCount = 1;
            sysConfig.FloorChlCount = 1;
            sysConfig.FloorCountEachFix = 24;
            sysConfig.CoolFixCount = 0;
            sysConfig.ListFixtureConfig.Clear();

            sysConfig.IsStepMES = true;
            sysConfig.IsBarcodesMes = true;
            if (string.IsNullOrWhiteSpace(sysConfig.TrayIDAndRetestPath))
            {
                sysConfig.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            int Index = 0;
            int FixID = 0;
            // Runs once with i = 0, giving FixID 1 and 24 entries with Index 0 to 23.
            for (int i = 0; i < 1; i++)
            {
                if (i % 2 == 0)
                {
                    Index = 0;
                    FixID++;
                }
                for (int j = 0; j < 24; j++)
                {
                    AutoLine.FixtureConfig fxC = new AutoLine.FixtureConfig();
                    fxC.DevID = 0;
                    fxC.UnitID = (byte)(i + 1);
                    fxC.ChlID = j + 1;
                    fxC.Remark = (Index + 1).ToString();
                    fxC.Index = Index;
                    fxC.FixID = FixID;
                    sysConfig.ListFixtureConfig.Add(fxC);

                    Index++;
                }
            }

            AutoLine.AutoLineSysConfig.SaveConfig(sysConfig, "10MMMDCRSOCAutoSub");

            var listPlcSt = new List<PlcStatus.type>();
            listPlcSt.AddRange(PlcStatus.Display10PPMDcrSocAutoSubStatus);
            // Each config name gets its own display file, so resetting this layout leaves the PLC
            // display lists of the other layouts as they are.
            var suc = Common.Serializer.SerializeBinary(listPlcSt, Common.BTS.ConfigDir() + "\\10MMMDCRSOCAutoSubPlcDisplay.config", Encoding.UTF8);
        }
    }
}
