/*
 * Builds factory-default settings for several production-line start modes. Each SetDefault method
 * writes grid, barcode and step-list settings into the passed SystemSet. It then loads the named
 * auto-line config, overwrites its layout and feature fields, rebuilds its fixture-to-channel
 * table and saves it back under the same name. Fields a method does not assign keep the values
 * LoadConfig returned, and TrayIDAndRetestPath is filled only when blank. Five of the methods also
 * serialize a list of PLC status types to a name-plus-PlcDisplay.config file in the config
 * directory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace BTS
{
    public partial class ConfigWnd : Form
    {


        /// <summary>
        /// Defaults for EVVIVIO_OCV: an 8-channel grid, and one PLC, device and fixture holding a
        /// single channel. DCR sample points sit on steps 1 and 2, and the full JQ DCIR status set
        /// goes to the PLC display file.
        /// </summary>
        private void SetDefault_EVVIVIO_OCV_Config(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.Type3;

            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 8;
            // SetDefaultAutoLineConfig runs before the two step lists are cleared and refilled, so
            // the MiniCell352 limit and step-type sets below replace anything it placed in those
            // lists.
            this.SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(Common.StepType.DisplayStepTypeMiniCell352);
            string fileName = "EVVIVIO_OCV";
            // LoadConfig supplies the starting object; only the fields assigned below change, and
            // everything else is saved back as loaded.
            AutoLine.AutoLineSysConfig autoSetParam = AutoLine.AutoLineSysConfig.LoadConfig("EVVIVIO_OCV");
            autoSetParam.DevType = "BTS82";
            autoSetParam.OneZwjSomeFix = true;
            autoSetParam.FixCountEachDev = 1;
            autoSetParam.DevCountEachPlc = 1;
            autoSetParam.PlcCount = 1;
            autoSetParam.FloorChlCount = 1;
            autoSetParam.FloorCountEachFix = 1;
            autoSetParam.CoolFixCount = 0;

            // The fixture table is emptied before the loop refills it, so defaulting again does
            // not append duplicate entries to a loaded table.
            autoSetParam.ListFixtureConfig.Clear();

            //壁纸条码
            autoSetParam.BarcodeCntDetect = true;

            autoSetParam.IsStepCustom = true;
            autoSetParam.IsBarcodeCustom = true;
            autoSetParam.LastZwjFixCount = 0;
            // Sample points for the DCR calculation: V1 and I1 read from step 1, V2 and I2 from
            // step 2, each tagged with the condition type assigned in the next four lines.
            autoSetParam.DcrV1.StepID = 1;
            autoSetParam.DcrV2.StepID = 2;
            autoSetParam.DcrI1.StepID = 1;
            autoSetParam.DcrI2.StepID = 2;
            autoSetParam.DcrV1.T = Common.SysSet.DcrCndParam.type.V;
            autoSetParam.DcrV2.T = Common.SysSet.DcrCndParam.type.I;
            autoSetParam.DcrI1.T = Common.SysSet.DcrCndParam.type.V;
            autoSetParam.DcrI2.T = Common.SysSet.DcrCndParam.type.I;
            autoSetParam.CellTempCount = 6;

            autoSetParam.WCFBatteryBaseAddress = "http://localhost:9528/BTSService";
            autoSetParam.WCFBatteryServiceAddress = "net.tcp://localhost:9527/BTSService";
            autoSetParam.WCFDispatchServiceAddress = "net.tcp://localhost:8095/WCSService";

            // A path already present in the loaded config is kept; the default folder is written
            // only when the value is null, empty or whitespace.
            if (string.IsNullOrWhiteSpace(autoSetParam.TrayIDAndRetestPath))
            {
                autoSetParam.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }
            // A single pass producing one entry: FixID 1, device 0, unit 1, channel 1, Index 0,
            // Remark "1". This matches FloorChlCount 1 times FloorCountEachFix 1.
            for (int i = 0; i < 1; i++)
            {
                AutoLine.FixtureConfig config = new AutoLine.FixtureConfig();
                config.DevID = 0;
                config.UnitID = 1;
                config.ChlID = i + 1;
                config.Remark = (i + 1).ToString();
                config.Index = i;
                config.FixID = 1;
                autoSetParam.ListFixtureConfig.Add(config);
            }
            // Saved under the same name it was loaded from, so the next LoadConfig for this mode
            // returns these values.
            AutoLine.AutoLineSysConfig.SaveConfig(autoSetParam, fileName);

            List<Common.PlcStatus.type> listStatus = new List<Common.PlcStatus.type>();
            listStatus.AddRange(Common.PlcStatus.AllJQDcirStatus);

            // The display file name is the config name plus PlcDisplay.config, here
            // EVVIVIO_OCVPlcDisplay.config in the config directory. It holds the PLC status types
            // chosen for display.
            string str = Common.BTS.ConfigDir() + "\\" + fileName + "PlcDisplay.config";
            Common.Serializer.SerializeBinary(listStatus, str, Encoding.UTF8);
        }

        /// <summary>
        /// Defaults for HX4_DCR: a 4-channel grid, and one PLC, device and fixture with four floors
        /// of one channel, with MES barcodes switched on. The fixture list is cleared but not
        /// rebuilt, so the saved table is empty.
        /// </summary>
        private void SetDefaultHX4_DCRConfig(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.Type3;

            sysSet.SplitChlCount = 4;
            sysSet.ChlCountEachRow = 4;
            this.SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(Common.StepType.DisplayStepTypeMiniCell352);
            AutoLine.AutoLineSysConfig autoSetParam = AutoLine.AutoLineSysConfig.LoadConfig("HX4_DCR");
            autoSetParam.DevType = "BTS82";
            autoSetParam.OneZwjSomeFix = true;
            autoSetParam.FixCountEachDev = 1;
            autoSetParam.DevCountEachPlc = 1;
            autoSetParam.PlcCount = 1;
            autoSetParam.FloorChlCount = 1;
            autoSetParam.FloorCountEachFix = 4;

            autoSetParam.ListFixtureConfig.Clear();

            autoSetParam.IsStepCustom = true;
            autoSetParam.IsBarcodeCustom = true;
            autoSetParam.LastZwjFixCount = 0;

            autoSetParam.IsStepCustom = true;
            autoSetParam.IsBarcodesMes = true;

            if (string.IsNullOrWhiteSpace(autoSetParam.TrayIDAndRetestPath))
            {
                autoSetParam.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }
            AutoLine.AutoLineSysConfig.SaveConfig(autoSetParam, "HX4_DCR");

            List<Common.PlcStatus.type> listStatus = new List<Common.PlcStatus.type>();
            listStatus.AddRange(Common.PlcStatus.AllHX4_DCRStatus);

            string str = Common.BTS.ConfigDir() + "\\HX4_DCRPlcDisplay.config";
            Common.Serializer.SerializeBinary(listStatus, str, Encoding.UTF8);
        }



        /// <summary>
        /// Defaults for WX_JT_DCIR: a 6-channel split shown 12 per row, 12 barcodes per unit, and
        /// the WX step and limit sets plus CW_DCIR. It also sets up one fixture of 12 channels and
        /// alarms on the listed error code.
        /// </summary>
        private void SetDefaultWX_JT_DCIRConfig(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.Type3;

            sysSet.SplitChlCount = 6;
            sysSet.ChlCountEachRow = 6 * 2;
            sysSet.BarcodeCountEachUnit = 12;
            this.SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeWX);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(Common.StepType.DisplayStepTypeWX);
            sysSet.IsSplitCCCV = true;
            // The WX step set is added first; CW_DCIR is appended only when that set lacks it, so
            // the list never holds it twice.
            if (!sysSet.ListStepType.Contains(Common.StepType.type.CW_DCIR))
            {
                sysSet.ListStepType.Add(Common.StepType.type.CW_DCIR);
            }
            string fileName = "WX_JT_DCIR";
            AutoLine.AutoLineSysConfig autoSetParam = AutoLine.AutoLineSysConfig.LoadConfig("WX_JT_DCIR");
            autoSetParam.DevType = "BTS82";
            autoSetParam.OneZwjSomeFix = true;
            autoSetParam.FixCountEachDev = 1;
            autoSetParam.DevCountEachPlc = 1;
            autoSetParam.PlcCount = 1;
            autoSetParam.FloorChlCount = 12;
            autoSetParam.FloorCountEachFix = 1;
            autoSetParam.CoolFixCount = 0;

            autoSetParam.ListFixtureConfig.Clear();

            //壁纸条码
            autoSetParam.BarcodeCntDetect = true;

            autoSetParam.IsStepCustom = true;
            autoSetParam.IsBarcodeCustom = true;
            autoSetParam.LastZwjFixCount = 0;
            autoSetParam.DcrV1.StepID = 1;
            autoSetParam.DcrV2.StepID = 2;
            autoSetParam.DcrI1.StepID = 1;
            autoSetParam.DcrI2.StepID = 2;
            autoSetParam.DcrV1.T = Common.SysSet.DcrCndParam.type.V;
            autoSetParam.DcrV2.T = Common.SysSet.DcrCndParam.type.I;
            autoSetParam.DcrI1.T = Common.SysSet.DcrCndParam.type.V;
            autoSetParam.DcrI2.T = Common.SysSet.DcrCndParam.type.I;
            autoSetParam.CellTempCount = 6;

            autoSetParam.WCFBatteryBaseAddress = "http://localhost:9528/BTSService";
            autoSetParam.WCFBatteryServiceAddress = "net.tcp://localhost:9527/BTSService";
            autoSetParam.WCFDispatchServiceAddress = "net.tcp://localhost:8095/WCSService";

            //DV错误码报警
            autoSetParam.IsAlarmWxErrorCode = true;
            // A new one-item list replaces whatever codes the loaded config held instead of adding
            // to them.
            autoSetParam.ListAlarmWxErrorCode = new List<string> { "X4" };

            if (string.IsNullOrWhiteSpace(autoSetParam.TrayIDAndRetestPath))
            {
                autoSetParam.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }
            // Twelve entries under FixID 1 on device 0, unit 1: channels 1 to 12 with Index 0 to
            // 11. This matches FloorChlCount 12 and one floor per fixture.
            for (int i = 0; i < 12; i++)
            {
                AutoLine.FixtureConfig config = new AutoLine.FixtureConfig();
                config.DevID = 0;
                config.UnitID = 1;
                config.ChlID = i + 1;
                config.Remark = (i + 1).ToString();
                config.Index = i;
                config.FixID = 1;
                autoSetParam.ListFixtureConfig.Add(config);
            }
            AutoLine.AutoLineSysConfig.SaveConfig(autoSetParam, fileName);

            List<Common.PlcStatus.type> listStatus = new List<Common.PlcStatus.type>();
            listStatus.AddRange(Common.PlcStatus.AllWXStatus);

            string str = Common.BTS.ConfigDir() + "\\" + fileName + "PlcDisplay.config";
            Common.Serializer.SerializeBinary(listStatus, str, Encoding.UTF8);
        }
        /// <summary>
        /// Defaults for CC_1200: five PLCs with four fixtures each and three devices per fixture.
        /// Each fixture has 48 channels per floor over six floors, and the last fixture of every
        /// PLC gets one extra floor when the table is built.
        /// </summary>
        private void SetDefaultCC_1200_Config(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.Type3;

            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            sysSet.BarcodeCountEachUnit = 16;
            this.SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(Common.StepType.DisplayStepTypeMiniCell352);
            sysSet.ChkCustomStatusWhenExit = true;
            sysSet.IsSplitCCCV = true;
            if (!sysSet.ListStepType.Contains(Common.StepType.type.CW_DCIR))
            {
                sysSet.ListStepType.Add(Common.StepType.type.CW_DCIR);
            }
            string fileName = "CC_1200";
            AutoLine.AutoLineSysConfig autoSetParam = AutoLine.AutoLineSysConfig.LoadConfig("CC_1200");
            autoSetParam.DevType = "BTS82";
            autoSetParam.OneZwjSomeFix = false;

            autoSetParam.DevCountEachFixture = 3;
            autoSetParam.FixCountEachPlc = 4;
            autoSetParam.PlcCount = 5;

            autoSetParam.FloorChlCount = 48;
            autoSetParam.FloorCountEachFix = 6;
            autoSetParam.CoolFixCount = 0;

            autoSetParam.ListFixtureConfig.Clear();

            //壁纸条码
            autoSetParam.BarcodeCntDetect = true;

            autoSetParam.IsStepCustom = true;
            autoSetParam.IsBarcodeCustom = true;
            autoSetParam.LastZwjFixCount = 0;
            autoSetParam.LastFixZwjCountInPlc = 4;

            autoSetParam.MaxProtectChlCount = 10;

            if (string.IsNullOrWhiteSpace(autoSetParam.TrayIDAndRetestPath))
            {
                autoSetParam.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }

            // fixID is raised once per fixture before use, so the 5 PLCs of 4 fixtures get IDs 1
            // to 20 in PLC order.
            int fixID = 0;
            for (int i = 0; i < autoSetParam.PlcCount; i++)
            {
                for (int j = 0; j < autoSetParam.FixCountEachPlc; j++)
                {
                    fixID++;
                    // Channels per fixture are floor channels times floors: 48 x 6 = 288. The last
                    // fixture of each PLC (j = 3) counts one more floor, 48 x 7 = 336. Each PLC
                    // therefore contributes 3 x 288 + 336 = 1200 entries, and the whole table
                    // holds 6000.
                    int iModel = autoSetParam.FloorChlCount * autoSetParam.FloorCountEachFix;
                    if (j == autoSetParam.FixCountEachPlc - 1)
                    {
                        iModel = autoSetParam.FloorChlCount * (autoSetParam.FloorCountEachFix + 1);
                    }
                    for (int k = 0; k < iModel; k++)
                    {
                        AutoLine.FixtureConfig config = new AutoLine.FixtureConfig();
                        // Each device spans 96 channels, split into six units of 16. For k = 100:
                        // DevID 100 / 96 + 1 = 2, UnitID (100 % 96) / 16 + 1 = 1, ChlID 100 % 16 +
                        // 1 = 5. The 336-channel fixtures run up to DevID 4. Index and Remark
                        // restart at 0 and "1" in every fixture.
                        config.DevID = (ushort)(k / 96 + 1);
                        config.UnitID = (byte)(k % 96 / 16 + 1);
                        config.ChlID = k % 16 + 1;
                        config.Remark = (k + 1).ToString();
                        config.Index = k;
                        config.FixID = fixID;
                        autoSetParam.ListFixtureConfig.Add(config);
                    }
                }

            }


            AutoLine.AutoLineSysConfig.SaveConfig(autoSetParam, fileName);

            List<Common.PlcStatus.type> listStatus = new List<Common.PlcStatus.type>();
            listStatus.AddRange(Common.PlcStatus.AllCC1200_Status);

            string str = Common.BTS.ConfigDir() + "\\" + fileName + "PlcDisplay.config";
            Common.Serializer.SerializeBinary(listStatus, str, Encoding.UTF8);
        }

        /// <summary>
        /// Defaults for M6R: two PLCs of 16 single-device fixtures with 80 channels each. Steps are
        /// handled through BIS over TCP, with its result timeout and request count stored as
        /// strings. This method writes no PLC display file.
        /// </summary>
        private void SetDefaultM6R_Config(Common.SystemSet sysSet)
        {
            #region M6R参数
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.Type3;

            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            this.SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(Common.StepType.DisplayStepTypeMiniCell352);
            sysSet.ChkCustomStatusWhenExit = true;
            AutoLine.AutoLineSysConfig autoSetParam = AutoLine.AutoLineSysConfig.LoadConfig("M6R");
            autoSetParam.DevType = "BTS82";
            autoSetParam.OneZwjSomeFix = false;

            autoSetParam.DevCountEachFixture = 1;
            autoSetParam.FixCountEachPlc = 16;
            autoSetParam.PlcCount = 2;

            autoSetParam.FloorChlCount = 80;
            autoSetParam.FloorCountEachFix = 1;

            autoSetParam.ListFixtureConfig.Clear();

            autoSetParam.IsStepBIS = true;
            autoSetParam.IsBarcodeCustom = true;//使用曲线条码录入
            autoSetParam.IsAddCap = true;//最终保存数据文件的时候添加容量 

            autoSetParam.IsAddEng = true; //添加英文显示
            autoSetParam.IsExportCoolData = false;


            autoSetParam.BISInterface = Common.MiniCellConfig.BISInterfaceType.TCP;
            autoSetParam.BisDevType = 768;
            autoSetParam.IsNgCell254 = true; //BIS返回结果为NG的电芯选择设置254,用于在TC4578上显示,默认开启
            autoSetParam.IsLoadTxt = false;
            autoSetParam.ExportChlSelect = 16;
            autoSetParam.GetResultTimeOut = "600";
            autoSetParam.BisRequestMaxCnt = "3";
            autoSetParam.MaxProtectChlCount = 10;

            // fixID starts at 0 and is raised before its first use, so the first fixture written
            // gets FixID 1. With 2 PLCs of 16 fixtures, the IDs run from 1 to 32.
            int fixID = 0;
            for (int i = 0; i < autoSetParam.PlcCount; i++)
            {
                for (int j = 0; j < autoSetParam.FixCountEachPlc; j++)
                {
                    fixID++;

                    // Every fixture holds 80 x 1 = 80 channels, so the 32 fixtures give a table of
                    // 2560 entries.
                    int iModel = autoSetParam.FloorChlCount * autoSetParam.FloorCountEachFix;
                    for (int k = 0; k < iModel; k++)
                    {
                        AutoLine.FixtureConfig config = new AutoLine.FixtureConfig();
                        // Because k stays below 80, DevID is always 1, and the 80 channels fall
                        // into five units of 16. For k = 37: UnitID 37 / 16 + 1 = 3, ChlID 37 % 16
                        // + 1 = 6.
                        config.DevID = (ushort)(k / 80 + 1);
                        config.UnitID = (byte)((k % 80) / 16 + 1);
                        config.ChlID = k % 16 + 1;
                        config.Remark = (k + 1).ToString();
                        config.Index = k;
                        config.FixID = fixID;
                        autoSetParam.ListFixtureConfig.Add(config);
                    }
                }

            }
            AutoLine.AutoLineSysConfig.SaveConfig(autoSetParam, "M6R");
            #endregion

        }

        /// <summary>
        /// Sets the TCP and UDP ports, then applies the general defaults through
        /// SetDefaultNormalConfig. No auto-line config or PLC display file is written here.
        /// </summary>
        private void SetDefaultC_LabApi_Config(Common.SystemSet sysSet)
        {
            sysSet.PortTCP = 10011;
            sysSet.PortUDP = 10010;
            SetDefaultNormalConfig(sysSet);

        }

        /// <summary>
        /// Replaces both step lists on the SystemSet with the MiniCell352 sets, the same pair that
        /// several layouts in this file fill inline.
        /// </summary>
        private void SetDefaultStepLimitAndStepType(Common.SystemSet sysSet)
        {
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(Common.StepType.DisplayStepTypeMiniCell352);
        }

        /// <summary>
        /// Defaults for BRIMEVIK_DCIR: one PLC, device and fixture with two floors of one channel,
        /// and the general step-type set. It also sets a two-result judgement map, marks every
        /// fixture as formation and builds a fixture table of at most two entries.
        /// </summary>
        private void SetDefaulBRIMEVIK_DCIRConfig(Common.SystemSet sysSet)
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.Type3;

            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;
            this.SetDefaultAutoLineConfig(sysSet);
            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange(Common.SysStepLimit.DefaultShowLimitTypeMiniCell352);
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange(Common.StepType.DefaultStepType);
            AutoLine.AutoLineSysConfig autoSetParam = AutoLine.AutoLineSysConfig.LoadConfig("BRIMEVIK_DCIR");
            autoSetParam.DevType = "BTS82";
            autoSetParam.OneZwjSomeFix = true;
            autoSetParam.FixCountEachDev = 1;
            autoSetParam.DevCountEachPlc = 1;
            autoSetParam.PlcCount = 1;
            autoSetParam.FloorChlCount = 1;
            autoSetParam.FloorCountEachFix = 2;
            autoSetParam.CoolFixCount = 0;

            autoSetParam.ListFixtureConfig.Clear();

            autoSetParam.IsStepCustom = true;
            autoSetParam.IsBarcodeCustom = true;
            autoSetParam.IsFixFormOrCap = false;
            autoSetParam.IsRepeatUseBarcode = false;
            autoSetParam.BackupDataDirectory = @"E:\Raw-data";
            autoSetParam.MaxProtectChlCount = 10;


            // The judgement map is cleared first, so only these two results remain mapped:
            // OK_MINUS to 1 and NG_DY to 0.
            autoSetParam.DicJudgResults.Clear();
            autoSetParam.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.OK_MINUS] = 1;
            autoSetParam.DicJudgResults[Common.BTSJudgOKNG.BTSJudgOKNGResult.type.NG_DY] = 0;


            // RealTotalFixCount is read after the layout fields above are assigned. The map's keys
            // run from 1 to that count, each set to FORM_FORMTION, and the new dictionary replaces
            // the loaded one.
            Dictionary<int, AutoLine.AutoLine.FORM_TYPE> dicFixFormOrCap = new Dictionary<int, AutoLine.AutoLine.FORM_TYPE>();
            for (int i = 0; i < autoSetParam.RealTotalFixCount; i++)
            {

                AutoLine.AutoLine.FORM_TYPE fTemp = AutoLine.AutoLine.FORM_TYPE.FORM_FORMTION;

                if (!dicFixFormOrCap.ContainsKey(i + 1))
                {
                    dicFixFormOrCap.Add(i + 1, fTemp);
                }
            }
            autoSetParam.DicFixFormOrCap = dicFixFormOrCap;

            if (string.IsNullOrWhiteSpace(autoSetParam.TrayIDAndRetestPath))
            {
                autoSetParam.TrayIDAndRetestPath = @"D:\ScanBarcode";
            }
            // index counts channels within a fixture, and fixId names the fixture; when index
            // reaches 2 it resets to 0 and fixId advances. The loops run 1 x 1 x 2 times, yielding
            // FixID 1 with Index 0 and 1 on device 0, unit 1, channels 1 and 2.
            int index = 0;
            int fixId = 1;
            for (int i = 0; i < autoSetParam.PlcCount * autoSetParam.DevCountEachPlc; i++)
            {
                for (int j = 0; j < 1; j++)
                {
                    for (int k = 0; k < 2; k++)
                    {
                        // If RealTotalFixCount is below the current fixId, no entry is added;
                        // break leaves only the innermost loop.
                        if (fixId > autoSetParam.RealTotalFixCount)
                        {
                            break;
                        }
                        AutoLine.FixtureConfig config = new AutoLine.FixtureConfig();
                        config.DevID = (ushort)i;
                        config.UnitID = (byte)(j + 1);
                        config.ChlID = k + 1;
                        config.Remark = (index + 1).ToString();
                        config.Index = index;
                        config.FixID = fixId;
                        autoSetParam.ListFixtureConfig.Add(config);
                        index++;
                        if (index == 2)
                        {
                            index = 0;
                            fixId++;
                        }
                    }
                }
            }
            AutoLine.AutoLineSysConfig.SaveConfig(autoSetParam, "BRIMEVIK_DCIR");

            List<Common.PlcStatus.type> listStatus = new List<Common.PlcStatus.type>();
            listStatus.AddRange(Common.PlcStatus.AllBRIMEVIK_DCIRStatus);

            // The file name is fixed here, built in the same way as the others from the config
            // name plus PlcDisplay.config.
            string str = Common.BTS.ConfigDir() + "\\BRIMEVIK_DCIRPlcDisplay.config";
            Common.Serializer.SerializeBinary(listStatus, str, Encoding.UTF8);
        }

    }
}
