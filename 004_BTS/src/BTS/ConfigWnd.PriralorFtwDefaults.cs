/*
 * Fills a shared Common.SystemSet and a per-line AutoLine.AutoLineSysConfig with default values
 * for several automated production lines, one method per line. Each method first sets barcode and
 * display options on the SystemSet, calls SetDefaultAutoLineConfig, and then replaces the
 * step-limit and step-type lists. It then loads the line's AutoLineSysConfig by a string key and
 * overwrites its layout fields. Next it rebuilds ListFixtureConfig, a list that maps each tray
 * position to a device, unit and channel ID, and saves the config under the same key. Finally it
 * writes that line's list of PLC statuses to a binary file in the config directory, named after
 * the key.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using BTSDALib;
using Common;
using Proto;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.IO.Ports;
using AutoLine;
using CommonCtrl;
using Newtonsoft.Json;
using System.Data.SqlClient;
using ThoughtWorks.QRCode.Codec;
using System.Drawing.Drawing2D;
using System.Web;
using NPOI.HSSF.UserModel;
using MySql.Data.MySqlClient;
using System.Media;
using Bramedor.BTS.Service;

namespace BTS
{
    public partial class ConfigWnd : Form
    {
        /// <summary>
        /// Sets the PRIRALOR_DCIR line's display options and step lists, rebuilds its fixture
        /// channel map and saves it under "PRIRALOR_DCIR", then writes the states reported to the
        /// line controller.
        /// </summary>
        private void SetDefaultPRIRALOR_DCIR_SoftConfig( Common.SystemSet sysSet )
        {
            // SplitChlCount and ChlCountEachRow are equal to each other in each method of this
            // file (8, 22, 12 or 16). They are set before SetDefaultAutoLineConfig runs.
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.Txt;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 8;

            // This runs before the step lists are reset, so the Clear calls below discard any
            // entries this call leaves in ListSysStepLimit or ListStepType.
            SetDefaultAutoLineConfig( sysSet );

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange( Common.SysStepLimit.DefaultShowLimitTypeMiniCell352 );
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange( Common.StepType.DisplayStepTypeMiniCell352 );

            //自动化产线配置
            AutoLine.AutoLineSysConfig autoLineSysConfig = AutoLine.AutoLineSysConfig.LoadConfig( "PRIRALOR_DCIR" );
            // LoadConfig supplies the object that is saved below. Any field not assigned in this
            // method keeps the value it had in the loaded config and goes back to disk unchanged.
            autoLineSysConfig.DevType = "BTS82";
            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 1;
            autoLineSysConfig.DevCountEachPlc = 1;
            autoLineSysConfig.PlcCount = 1;
            autoLineSysConfig.FloorChlCount = 2;
            autoLineSysConfig.FloorCountEachFix = 4;
            autoLineSysConfig.CoolFixCount = 0;
            // The list is cleared before the rebuild, so running this method again replaces the
            // map instead of appending a second copy of it.
            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.IsBarcodeCustom = true;
            autoLineSysConfig.LastZwjFixCount = 0;
            // Only an empty or whitespace path is replaced with the default. A path already
            // present in the loaded config is kept.
            if ( string.IsNullOrWhiteSpace( autoLineSysConfig.TrayIDAndRetestPath ) )
            {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }
            // Here index numbers the entries across the whole map and never resets. Its 1-based
            // form is the Remark text.
            int index = 0;
            // The loop bounds are read from the fields set just above. With PlcCount 1 and
            // DevCountEachPlc 1 the outer loop runs once, giving 2 units × 4 channels = 8 entries:
            // DevID 1, UnitID 1..2, ChlID 1..4 and Index 0..7.
            for ( int fixIndex = 0; fixIndex < autoLineSysConfig.PlcCount * autoLineSysConfig.DevCountEachPlc; fixIndex++ )
            {
                for ( int bank = 0; bank < autoLineSysConfig.FloorChlCount; bank++ )
                {
                    // The unit loop is bounded by FloorChlCount and the channel loop by
                    // FloorCountEachFix. Changing either of them changes the map size.
                    for ( int ch = 0; ch < autoLineSysConfig.FloorCountEachFix; ch++ )
                    {
                        AutoLine.FixtureConfig config = new AutoLine.FixtureConfig();
                        // DevID and UnitID are 1-based in this method and are narrowed to ushort
                        // and byte. FixID is not assigned, so it keeps its default for all 8
                        // entries.
                        config.DevID = ( ushort ) ( fixIndex + 1 );
                        config.UnitID = ( byte ) ( bank + 1 );
                        config.ChlID = ch + 1;
                        config.Remark = ( index + 1 ).ToString();
                        config.Index = index;
                        autoLineSysConfig.ListFixtureConfig.Add( config );
                        index++;
                    }
                }
            }
            // The save uses the same key as LoadConfig, so the next load of "PRIRALOR_DCIR"
            // returns this rebuilt map.
            AutoLine.AutoLineSysConfig.SaveConfig( autoLineSysConfig, "PRIRALOR_DCIR" );

            //设置发送到PLC侧的状态
            List<Common.PlcStatus.type> listStatus = new List<Common.PlcStatus.type>();
            // The status file name is the config key plus "PlcDisplay.config", so this line and
            // the other PRIRALOR lines keep separate status lists in ConfigDir.
            listStatus.AddRange( Common.PlcStatus.AllAHLSSoftStatus );
            string filePath = Common.BTS.ConfigDir() + "\\PRIRALOR_DCIRPlcDisplay.config";
            Common.Serializer.SerializeBinary<List<Common.PlcStatus.type>>( listStatus, filePath, Encoding.UTF8 );
        }

        /// <summary>
        /// Sets the PRIRALOR formation line's defaults; its config and status file use the key
        /// "PRIRALOR_From", which must match wherever this line's config is loaded.
        /// </summary>
        private void SetDefaultPRIRALOR_FormConfig( Common.SystemSet sysSet )
        {
            // The display, barcode and step-list defaults are the same as in the DCIR method; only
            // the line layout and the status set differ.
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.Txt;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 8;

            SetDefaultAutoLineConfig( sysSet );

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange( Common.SysStepLimit.DefaultShowLimitTypeMiniCell352 );
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange( Common.StepType.DisplayStepTypeMiniCell352 );

            //自动化产线配置
            AutoLine.AutoLineSysConfig autoLineSysConfig = AutoLine.AutoLineSysConfig.LoadConfig( "PRIRALOR_From" );
            autoLineSysConfig.DevType = "BTS82";//配置文件中添加整机型号配置项
            autoLineSysConfig.OneZwjSomeFix = true;
            // FixCountEachDev 2 and FloorCountEachFix 24 match the split made by the loop below,
            // where each device's 48 entries are divided into two trays of 24.
            autoLineSysConfig.FixCountEachDev = 2;
            autoLineSysConfig.DevCountEachPlc = 1;
            // PlcCount 9 × DevCountEachPlc 1 gives nine passes of the outer loop.
            autoLineSysConfig.PlcCount = 9;
            autoLineSysConfig.FloorChlCount = 1;
            autoLineSysConfig.FloorCountEachFix = 24;
            autoLineSysConfig.CoolFixCount = 0;
            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.IsBarcodeCustom = true;
            autoLineSysConfig.LastZwjFixCount = 0;
            if ( string.IsNullOrWhiteSpace( autoLineSysConfig.TrayIDAndRetestPath ) )
            {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            // index counts positions within the current tray and wraps at 24. fixID starts at 0,
            // so trays in this map are numbered from 0.
            int index = 0;
            int fixID = 0;
            for ( int fixIndex = 0; fixIndex < autoLineSysConfig.PlcCount * autoLineSysConfig.DevCountEachPlc; fixIndex++ )
            {
                // The unit and channel bounds 6 and 8 are fixed literals and are not read from
                // FloorChlCount or FloorCountEachFix. That gives 6 × 8 = 48 entries per device.
                for ( int bank = 0; bank < 6; bank++ )
                {
                    for ( int ch = 0; ch < 8; ch++ )
                    {
                        // break leaves only the channel loop. The unit and device loops keep
                        // running, but fixID no longer grows, so each later channel loop breaks at
                        // once and no more entries are added. Entries whose fixID equals
                        // RealTotalFixCount are still written.
                        if ( fixID > autoLineSysConfig.RealTotalFixCount )
                        {
                            break;
                        }

                        AutoLine.FixtureConfig config = new AutoLine.FixtureConfig();
                        // DevID here is the 0-based device loop index, unlike the 1-based DevID in
                        // the DCIR map.
                        config.DevID = ( ushort ) ( fixIndex );
                        config.UnitID = ( byte ) ( bank + 1 );
                        config.ChlID = ch + 1;
                        config.Remark = ( index + 1 ).ToString();
                        config.Index = index;
                        config.FixID = fixID;
                        autoLineSysConfig.ListFixtureConfig.Add( config );
                        index++;
                        // Trace: units 1..3 × 8 channels fill Index 0..23 of tray 0. After unit 3
                        // channel 8, index reaches 24 and resets, so unit 4 channel 1 starts tray
                        // 1 at Index 0. Each device therefore holds two trays, split between units
                        // 3 and 4.
                        if ( 24 == index )
                        {
                            index = 0;
                            fixID++;
                        }
                    }
                }
            }

            AutoLine.AutoLineSysConfig.SaveConfig( autoLineSysConfig, "PRIRALOR_From" );

            //设置发送到PLC侧的状态
            List<Common.PlcStatus.type> listStatus = new List<Common.PlcStatus.type>();
            // This uses AllAHLSShellFormStatus, the same status set the capacity line writes, but
            // under its own file name.
            listStatus.AddRange( Common.PlcStatus.AllAHLSShellFormStatus );
            string filePath = Common.BTS.ConfigDir() + "\\PRIRALOR_FromPlcDisplay.config";
            Common.Serializer.SerializeBinary<List<Common.PlcStatus.type>>( listStatus, filePath, Encoding.UTF8 );
        }

        /// <summary>
        /// Sets the PRIRALOR capacity line's defaults and saves them under "PRIRALOR_Cap".
        /// </summary>
        private void SetDefaultPRIRALOR_CapConfig( Common.SystemSet sysSet )
        {
            // The display, barcode and step-list defaults are the same as in the other PRIRALOR
            // methods.
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.Txt;
            sysSet.SplitChlCount = 8;
            sysSet.ChlCountEachRow = 8;

            SetDefaultAutoLineConfig( sysSet );

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange( Common.SysStepLimit.DefaultShowLimitTypeMiniCell352 );
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange( Common.StepType.DisplayStepTypeMiniCell352 );

            //自动化产线配置
            AutoLine.AutoLineSysConfig autoLineSysConfig = AutoLine.AutoLineSysConfig.LoadConfig( "PRIRALOR_Cap" );
            autoLineSysConfig.DevType = "BTS82";//配置文件中添加整机型号配置项
            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 2;
            autoLineSysConfig.DevCountEachPlc = 1;
            autoLineSysConfig.PlcCount = 8;
            autoLineSysConfig.FloorChlCount = 1;
            autoLineSysConfig.FloorCountEachFix = 24;
            autoLineSysConfig.CoolFixCount = 0;
            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.IsBarcodeCustom = true;
            autoLineSysConfig.LastZwjFixCount = 0;
            if ( string.IsNullOrWhiteSpace( autoLineSysConfig.TrayIDAndRetestPath ) )
            {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            int index = 0;
            // fixID is incremented before each tray's channels are added, so trays in this map are
            // numbered from 1.
            int fixID = 0;
            // bank holds the 0-based first unit of the current tray. It is declared outside the
            // loops so it keeps growing across all passes.
            int bank = 0;
            // The bounds 9, 2 and 24 are fixed literals and read no config field: 9 × 2 = 18 trays
            // of 24 channels, 432 entries in all, with fixID running 1..18.
            for ( int fixIndex = 0; fixIndex < 9; fixIndex++ )
            {
                for ( int perFixIndex = 0; perFixIndex < 2; perFixIndex++ )
                {
                    fixID++;
                    for ( int ch = 0; ch < 24; ch++ )
                    {
                        AutoLine.FixtureConfig config = new AutoLine.FixtureConfig();
                        // Every entry here uses DevID 0, so trays are told apart only by UnitID
                        // and FixID.
                        config.DevID = ( ushort ) ( 0 );
                        // Each tray spans three 8-channel units starting at bank + 1; bank steps
                        // by 3 per tray, so trays use separate units: tray 1 uses units 1..3,
                        // tray 2 uses units 4..6, tray 3 uses units 7..9. The highest unit is
                        // 3 * 17 + 2 + 1 = 54, within a byte.
                        config.UnitID = ( byte ) ( bank + ( ch / 8 ) + 1 );
                        config.ChlID = ch + 1;
                        config.Remark = ( index + 1 ).ToString();
                        config.Index = index;
                        config.FixID = fixID;
                        autoLineSysConfig.ListFixtureConfig.Add( config );
                        index++;
                    }
                    // Step of 3 units per 24-channel tray.
                    bank += 3;
                    index = 0;
                }
                // Index resets after each tray, so both trays of a pass get Index 0..23.
                index = 0;
            }
            // This is saved under "PRIRALOR_Cap", which is also the prefix of the status file
            // written next.
            AutoLine.AutoLineSysConfig.SaveConfig( autoLineSysConfig, "PRIRALOR_Cap" );
            //设置发送到PLC侧的状态
            List<Common.PlcStatus.type> listStatus = new List<Common.PlcStatus.type>();
            listStatus.AddRange( Common.PlcStatus.AllAHLSShellFormStatus );
            string filePath = Common.BTS.ConfigDir() + "\\PRIRALOR_CapPlcDisplay.config";
            Common.Serializer.SerializeBinary<List<Common.PlcStatus.type>>( listStatus, filePath, Encoding.UTF8 );
        }

        /// <summary>
        /// Sets the TSC132 line's defaults with 22-channel rows, saves a four-tray map under
        /// "TSC132" and writes the AllTSC132Status list.
        /// </summary>
        private void SetDefaultTSC132Config( Common.SystemSet sysSet )
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.Txt;
            // The split and per-row counts are both 22, the same as the channels per tray in the
            // map below.
            sysSet.SplitChlCount = 22;
            sysSet.ChlCountEachRow = 22;

            SetDefaultAutoLineConfig( sysSet );

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange( Common.SysStepLimit.DefaultShowLimitTypeMiniCell352 );
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange( Common.StepType.DisplayStepTypeMiniCell352 );

            //自动化产线配置
            AutoLine.AutoLineSysConfig autoLineSysConfig = AutoLine.AutoLineSysConfig.LoadConfig( "TSC132" );
            autoLineSysConfig.DevType = "BTS82";//配置文件中添加整机型号配置项
            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 4;
            autoLineSysConfig.DevCountEachPlc = 2;
            autoLineSysConfig.PlcCount = 6;
            autoLineSysConfig.LastZwjFixCountInPlc = 2;
            autoLineSysConfig.FloorChlCount = 1;
            autoLineSysConfig.FloorCountEachFix = 22;
            autoLineSysConfig.CoolFixCount = 0;
            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsStepCustom = true;
            // MaxProtectChlCount, IsBarcodesDispatch and HasMysql are not read later in this
            // method; they only go into the saved config.
            autoLineSysConfig.MaxProtectChlCount = 10;
            autoLineSysConfig.IsBarcodesDispatch = true;
            autoLineSysConfig.HasMysql = true;
            if ( string.IsNullOrWhiteSpace( autoLineSysConfig.TrayIDAndRetestPath ) )
            {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            int fixID = 0;
            int index = 0;
            // There are 4 fixed passes, and each unit is one tray of 22 channels. That gives 88
            // entries, with UnitID and FixID both running 1..4 and DevID 0 throughout.
            for ( int fixIndex = 0; fixIndex < 4; fixIndex++ )
            {
                // index is reset for each tray, so Index runs 0..21 and Remark "1".."22" within
                // every tray.
                index = 0;
                fixID++;
                for ( int ch = 0; ch < 22; ch++ )
                {
                    AutoLine.FixtureConfig config = new AutoLine.FixtureConfig();
                    config.DevID = ( ushort ) ( 0 );
                    config.UnitID = ( byte ) ( fixIndex + 1 );
                    config.ChlID = ch + 1;
                    config.Remark = ( index + 1 ).ToString();
                    config.Index = index;
                    config.FixID = fixID;
                    autoLineSysConfig.ListFixtureConfig.Add( config );
                    index++;
                }
            }
            AutoLine.AutoLineSysConfig.SaveConfig( autoLineSysConfig, "TSC132" );
            //设置发送到PLC侧的状态
            List<Common.PlcStatus.type> listStatus = new List<Common.PlcStatus.type>();
            listStatus.AddRange( Common.PlcStatus.AllTSC132Status );
            string filePath = Common.BTS.ConfigDir() + "\\TSC132PlcDisplay.config";
            Common.Serializer.SerializeBinary<List<Common.PlcStatus.type>>( listStatus, filePath, Encoding.UTF8 );
        }

        /// <summary>
        /// Sets the TSC432 line's defaults with 12-channel rows, saves an eight-tray map under
        /// "TSC432" and writes the AllTSC432Status list.
        /// </summary>
        private void SetDefaultTSC432Config( Common.SystemSet sysSet )
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.Txt;
            sysSet.SplitChlCount = 12;
            sysSet.ChlCountEachRow = 12;

            SetDefaultAutoLineConfig( sysSet );

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange( Common.SysStepLimit.DefaultShowLimitTypeMiniCell352 );
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange( Common.StepType.DisplayStepTypeMiniCell352 );

            //自动化产线配置
            AutoLine.AutoLineSysConfig autoLineSysConfig = AutoLine.AutoLineSysConfig.LoadConfig( "TSC432" );
            autoLineSysConfig.DevType = "BTS82";//配置文件中添加整机型号配置项
            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 8;
            autoLineSysConfig.DevCountEachPlc = 5;
            autoLineSysConfig.PlcCount = 4;
            autoLineSysConfig.LastZwjFixCountInPlc = 4;
            // The map loop below does not read FloorChlCount or FloorCountEachFix; its size comes
            // from its own literal bounds.
            autoLineSysConfig.FloorChlCount = 12;
            autoLineSysConfig.FloorCountEachFix = 1;
            autoLineSysConfig.CoolFixCount = 0;
            autoLineSysConfig.StartDevID = 1;
            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.MaxProtectChlCount = 10;
            autoLineSysConfig.IsBarcodesDispatch = true;
            autoLineSysConfig.HasMysql = true;
            // BisRequestMaxCnt and GetResultTimeOut are string fields, so their defaults are
            // written as text.
            autoLineSysConfig.BisRequestMaxCnt = "3";
            autoLineSysConfig.GetResultTimeOut = "600";
            if ( string.IsNullOrWhiteSpace( autoLineSysConfig.TrayIDAndRetestPath ) )
            {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            int fixID = 0;
            int index = 0;
            // 8 trays × 12 channels = 96 entries. UnitID and FixID run 1..8 together, and Index
            // restarts at 0 for each tray.
            for ( int fixIndex = 0; fixIndex < 8; fixIndex++ )
            {
                index = 0;
                fixID++;
                for ( int ch = 0; ch < 12; ch++ )
                {
                    AutoLine.FixtureConfig config = new AutoLine.FixtureConfig();
                    config.DevID = ( ushort ) ( 0 );
                    config.UnitID = ( byte ) ( fixIndex + 1 );
                    config.ChlID = ch + 1;
                    config.Remark = ( index + 1 ).ToString();
                    config.Index = index;
                    config.FixID = fixID;
                    autoLineSysConfig.ListFixtureConfig.Add( config );
                    index++;
                }
            }

            AutoLine.AutoLineSysConfig.SaveConfig( autoLineSysConfig, "TSC432" );
            //设置发送到PLC侧的状态
            List<Common.PlcStatus.type> listStatus = new List<Common.PlcStatus.type>();
            listStatus.AddRange( Common.PlcStatus.AllTSC432Status );
            string filePath = Common.BTS.ConfigDir() + "\\TSC432PlcDisplay.config";
            Common.Serializer.SerializeBinary<List<Common.PlcStatus.type>>( listStatus, filePath, Encoding.UTF8 );
        }

        /// <summary>
        /// Sets the MTW line's defaults with 16-channel rows, saves a single-tray 56-channel map
        /// under "MTW" and writes the AllStfStatus list.
        /// </summary>
        private void SetDefaultMTWConfig( Common.SystemSet sysSet )
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.Txt;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;

            SetDefaultAutoLineConfig( sysSet );

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange( Common.SysStepLimit.DefaultShowLimitTypeMiniCell352 );
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange( Common.StepType.DisplayStepTypeMiniCell352 );

            //自动化产线配置
            AutoLine.AutoLineSysConfig autoLineSysConfig = AutoLine.AutoLineSysConfig.LoadConfig( "MTW" );
            autoLineSysConfig.DevType = "BTS82";//配置文件中添加整机型号配置项
            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 1;
            autoLineSysConfig.DevCountEachPlc = 3;
            autoLineSysConfig.PlcCount = 14;
            autoLineSysConfig.FloorChlCount = 2;
            // FloorChlCount 2 × FloorCountEachFix 28 = 56, which is the number of entries the
            // fixed loop below produces.
            autoLineSysConfig.FloorCountEachFix = 28;
            autoLineSysConfig.CoolFixCount = 0;
            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.MaxProtectChlCount = 10;
            autoLineSysConfig.IsBarcodesDispatch = true;
            autoLineSysConfig.HasMysql = true;
            if ( string.IsNullOrWhiteSpace( autoLineSysConfig.TrayIDAndRetestPath ) )
            {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            int index = 0;
            // fixID stays 1 for every entry, and index never resets. All 56 channels therefore
            // share FixID 1 with Index 0..55 running across units.
            int fixID = 1;
            for ( int fixIndex = 0; fixIndex < 4; fixIndex++ )
            {
                for ( int ch = 0; ch < 16; ch++ )
                {
                    // Trace: units 1..3 add 16 channels each, 48 entries in total. On unit 4 the
                    // channel loop stops after channel 8, adding 8 more for 56.
                    if ( fixIndex >= 3 && ch >= 8 )
                    {
                        break;
                    }
                    AutoLine.FixtureConfig config = new AutoLine.FixtureConfig();
                    config.DevID = ( ushort ) ( 0 );
                    config.UnitID = ( byte ) ( fixIndex + 1 );
                    config.ChlID = ch + 1;
                    config.Remark = ( index + 1 ).ToString();
                    config.Index = index;
                    config.FixID = fixID;
                    autoLineSysConfig.ListFixtureConfig.Add( config );
                    index++;
                }
            }
            AutoLine.AutoLineSysConfig.SaveConfig( autoLineSysConfig, "MTW" );

            //设置发送到PLC侧的状态
            List<Common.PlcStatus.type> listStatus = new List<Common.PlcStatus.type>();
            listStatus.AddRange( Common.PlcStatus.AllStfStatus );
            string filePath = Common.BTS.ConfigDir() + "\\MTWPlcDisplay.config";
            Common.Serializer.SerializeBinary<List<Common.PlcStatus.type>>( listStatus, filePath, Encoding.UTF8 );
        }

        /// <summary>
        /// Sets the FTW line's defaults with 16-channel rows and a universal-socket BIS interface,
        /// saves a map of 32-channel trays under "FTW" and writes the AllFtwStatus list.
        /// </summary>
        private void SetDefaultFTWFormConfig( Common.SystemSet sysSet )
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.Txt;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;

            SetDefaultAutoLineConfig( sysSet );

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange( Common.SysStepLimit.DefaultShowLimitTypeMiniCell352 );
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange( Common.StepType.DisplayStepTypeMiniCell352 );

            //自动化产线配置
            AutoLine.AutoLineSysConfig autoLineSysConfig = AutoLine.AutoLineSysConfig.LoadConfig( "FTW" );
            autoLineSysConfig.DevType = "BTS82";//配置文件中添加整机型号配置项
            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 1;
            // DevCountEachPlc 27 × PlcCount 1 gives 27 passes of the outer loop. RealTotalFixCount
            // then decides how many trays are actually written.
            autoLineSysConfig.DevCountEachPlc = 27;
            autoLineSysConfig.PlcCount = 1;
            autoLineSysConfig.FloorChlCount = 1;
            autoLineSysConfig.FloorCountEachFix = 32;
            autoLineSysConfig.CoolFixCount = 2;
            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.IsBarcodesDispatch = true;
            autoLineSysConfig.BISInterface = Common.MiniCellConfig.BISInterfaceType.UniversalSocket;
            autoLineSysConfig.HasMysql = true;
            autoLineSysConfig.IsAddCap = true;
            autoLineSysConfig.IsAddEng = true;
            autoLineSysConfig.IsStepRetestPath = true;
            autoLineSysConfig.ExportChlSelect = 16;
            autoLineSysConfig.IsExportCoolData = false;
            autoLineSysConfig.MaxProtectChlCount = 10;
            if ( string.IsNullOrWhiteSpace( autoLineSysConfig.TrayIDAndRetestPath ) )
            {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            int index = 0;
            // fixID starts at 1 here, unlike in the PRIRALOR formation map.
            int fixID = 1;
            for ( int fixIndex = 0; fixIndex < autoLineSysConfig.PlcCount * autoLineSysConfig.DevCountEachPlc; fixIndex++ )
            {
                // 4 units × 16 channels = 64 entries per device, divided into two 32-channel trays
                // by the wrap below.
                for ( int bank = 0; bank < 4; bank++ )
                {
                    for ( int ch = 0; ch < 16; ch++ )
                    {
                        // As in the PRIRALOR formation method, this break only leaves the channel
                        // loop. Once fixID passes RealTotalFixCount, no further entries are added.
                        if ( fixID > autoLineSysConfig.RealTotalFixCount )
                        {
                            break;
                        }
                        AutoLine.FixtureConfig config = new AutoLine.FixtureConfig();
                        // DevID is the 0-based device loop index.
                        config.DevID = ( ushort ) ( fixIndex );
                        config.UnitID = ( byte ) ( bank + 1 );
                        config.ChlID = ch + 1;
                        config.Remark = ( index + 1 ).ToString();
                        config.Index = index;
                        config.FixID = fixID;
                        autoLineSysConfig.ListFixtureConfig.Add( config );
                        index++;
                        // Trace: units 1..2 fill Index 0..31 of one tray, then unit 3 channel 1
                        // starts the next tray at Index 0 with fixID + 1. Device 0 holds trays 1
                        // and 2, and device 1 holds trays 3 and 4.
                        if ( 32 == index )
                        {
                            index = 0;
                            fixID++;
                        }
                    }
                }
            }
            AutoLine.AutoLineSysConfig.SaveConfig( autoLineSysConfig, "FTW" );

            //设置发送到PLC侧的状态
            List<Common.PlcStatus.type> listStatus = new List<Common.PlcStatus.type>();
            listStatus.AddRange( Common.PlcStatus.AllFtwStatus );
            string filePath = Common.BTS.ConfigDir() + "\\FTWPlcDisplay.config";
            Common.Serializer.SerializeBinary<List<Common.PlcStatus.type>>( listStatus, filePath, Encoding.UTF8 );
        }

        /// <summary>
        /// Builds the FTW capacity line's defaults the same way as the FTW method, with its own
        /// status set. With 2 devices the map holds at most 4 trays before RealTotalFixCount stops
        /// it.
        /// </summary>
        private void SetDefaultFTWCapConfig( Common.SystemSet sysSet )
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.Txt;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;

            SetDefaultAutoLineConfig( sysSet );

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange( Common.SysStepLimit.DefaultShowLimitTypeMiniCell352 );
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange( Common.StepType.DisplayStepTypeMiniCell352 );

            //自动化产线配置
            AutoLine.AutoLineSysConfig autoLineSysConfig = AutoLine.AutoLineSysConfig.LoadConfig( "FTWCap" );
            autoLineSysConfig.DevType = "BTS82";//配置文件中添加整机型号配置项
            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 1;
            // DevCountEachPlc 2 × PlcCount 1 gives two passes of the map loop, so at most 128
            // entries.
            autoLineSysConfig.DevCountEachPlc = 2;
            autoLineSysConfig.PlcCount = 1;
            autoLineSysConfig.FloorChlCount = 1;
            autoLineSysConfig.FloorCountEachFix = 32;
            autoLineSysConfig.CoolFixCount = 0;
            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.IsBarcodesDispatch = true;
            autoLineSysConfig.HasMysql = true;
            autoLineSysConfig.BISInterface = Common.MiniCellConfig.BISInterfaceType.UniversalSocket;
            autoLineSysConfig.IsAddCap = true;
            autoLineSysConfig.IsAddEng = true;
            autoLineSysConfig.IsStepRetestPath = true;
            autoLineSysConfig.ExportChlSelect = 1;
            autoLineSysConfig.MaxProtectChlCount = 10;
            if ( string.IsNullOrWhiteSpace( autoLineSysConfig.TrayIDAndRetestPath ) )
            {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            int index = 0;
            int fixID = 1;
            for ( int fixIndex = 0; fixIndex < autoLineSysConfig.PlcCount * autoLineSysConfig.DevCountEachPlc; fixIndex++ )
            {
                for ( int bank = 0; bank < 4; bank++ )
                {
                    for ( int ch = 0; ch < 16; ch++ )
                    {
                        if ( fixID > autoLineSysConfig.RealTotalFixCount )
                        {
                            break;
                        }
                        AutoLine.FixtureConfig config = new AutoLine.FixtureConfig();
                        config.DevID = ( ushort ) ( fixIndex );
                        config.UnitID = ( byte ) ( bank + 1 );
                        config.ChlID = ch + 1;
                        config.Remark = ( index + 1 ).ToString();
                        config.Index = index;
                        config.FixID = fixID;
                        autoLineSysConfig.ListFixtureConfig.Add( config );
                        index++;
                        if ( 32 == index )
                        {
                            index = 0;
                            fixID++;
                        }
                    }
                }
            }
            AutoLine.AutoLineSysConfig.SaveConfig( autoLineSysConfig, "FTWCap" );

            //设置发送到PLC侧的状态
            List<Common.PlcStatus.type> listStatus = new List<Common.PlcStatus.type>();
            listStatus.AddRange( Common.PlcStatus.AllFtwCapStatus );
            string filePath = Common.BTS.ConfigDir() + "\\FTWCapPlcDisplay.config";
            Common.Serializer.SerializeBinary<List<Common.PlcStatus.type>>( listStatus, filePath, Encoding.UTF8 );
        }

        /// <summary>
        /// Builds the FTW SOC line's defaults the same way as the FTW method, with its own status
        /// set. With 14 devices the map holds at most 28 trays of 32 channels.
        /// </summary>
        private void SetDefaultFTWSocConfig( Common.SystemSet sysSet )
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.Txt;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;

            SetDefaultAutoLineConfig( sysSet );

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange( Common.SysStepLimit.DefaultShowLimitTypeMiniCell352 );
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange( Common.StepType.DisplayStepTypeMiniCell352 );

            //自动化产线配置
            AutoLine.AutoLineSysConfig autoLineSysConfig = AutoLine.AutoLineSysConfig.LoadConfig( "FTWSoc" );
            autoLineSysConfig.DevType = "BTS82";//配置文件中添加整机型号配置项
            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 1;
            // DevCountEachPlc 14 × PlcCount 1 gives 14 passes of the map loop, so at most 14 × 64
            // = 896 entries.
            autoLineSysConfig.DevCountEachPlc = 14;
            autoLineSysConfig.PlcCount = 1;
            autoLineSysConfig.FloorChlCount = 1;
            autoLineSysConfig.FloorCountEachFix = 32;
            autoLineSysConfig.CoolFixCount = 0;
            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.IsBarcodesDispatch = true;
            autoLineSysConfig.HasMysql = true;
            autoLineSysConfig.BISInterface = Common.MiniCellConfig.BISInterfaceType.UniversalSocket;
            autoLineSysConfig.IsAddCap = true;
            autoLineSysConfig.IsAddEng = true;
            autoLineSysConfig.IsStepRetestPath = true;
            autoLineSysConfig.ExportChlSelect = 16;
            autoLineSysConfig.MaxProtectChlCount = 10;
            if ( string.IsNullOrWhiteSpace( autoLineSysConfig.TrayIDAndRetestPath ) )
            {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            int index = 0;
            int fixID = 1;
            for ( int fixIndex = 0; fixIndex < autoLineSysConfig.PlcCount * autoLineSysConfig.DevCountEachPlc; fixIndex++ )
            {
                for ( int bank = 0; bank < 4; bank++ )
                {
                    for ( int ch = 0; ch < 16; ch++ )
                    {
                        if ( fixID > autoLineSysConfig.RealTotalFixCount )
                        {
                            break;
                        }
                        AutoLine.FixtureConfig config = new AutoLine.FixtureConfig();
                        config.DevID = ( ushort ) ( fixIndex );
                        config.UnitID = ( byte ) ( bank + 1 );
                        config.ChlID = ch + 1;
                        config.Remark = ( index + 1 ).ToString();
                        config.Index = index;
                        config.FixID = fixID;
                        autoLineSysConfig.ListFixtureConfig.Add( config );
                        index++;
                        if ( 32 == index )
                        {
                            index = 0;
                            fixID++;
                        }
                    }
                }
            }
            AutoLine.AutoLineSysConfig.SaveConfig( autoLineSysConfig, "FTWSoc" );

            //设置发送到PLC侧的状态
            List<Common.PlcStatus.type> listStatus = new List<Common.PlcStatus.type>();
            listStatus.AddRange( Common.PlcStatus.AllFtwSOCStatus );
            string filePath = Common.BTS.ConfigDir() + "\\FTWSocPlcDisplay.config";
            Common.Serializer.SerializeBinary<List<Common.PlcStatus.type>>( listStatus, filePath, Encoding.UTF8 );
        }

        /// <summary>
        /// Sets the KbAuto line's defaults, adds two right-click menu entries and saves a
        /// 240-channel map under "KbAuto", then writes the AllKBStatus list.
        /// </summary>
        private void SetDefaultKbAutoConfig( Common.SystemSet sysSet )
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.Txt;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;

            SetDefaultAutoLineConfig( sysSet );

            // These entries are appended without clearing, after SetDefaultAutoLineConfig has run,
            // so they are added to whatever the menu list already holds.
            sysSet.ListDisplayRightMenu.Add( Common.SysConfigParam.RightMenuType.ProcessManager );
            sysSet.ListDisplayRightMenu.Add( Common.SysConfigParam.RightMenuType.StepAddOrRemove );

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange( Common.SysStepLimit.DefaultShowLimitTypeMiniCell352 );
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange( Common.StepType.DisplayStepTypeMiniCell352 );

            //自动化产线配置
            AutoLine.AutoLineSysConfig autoLineSysConfig = AutoLine.AutoLineSysConfig.LoadConfig( "KbAuto" );
            autoLineSysConfig.DevType = "BTS82";//配置文件中添加整机型号配置项
            // With OneZwjSomeFix false, this method sets DevCountEachFixture and FixCountEachPlc
            // instead of the FixCountEachDev and DevCountEachPlc pair set by the other methods.
            autoLineSysConfig.OneZwjSomeFix = false;
            autoLineSysConfig.DevCountEachFixture = 3;
            autoLineSysConfig.FixCountEachPlc = 1;
            autoLineSysConfig.PlcCount = 1;
            autoLineSysConfig.FloorChlCount = 1;
            // 240 here matches the cap applied inside the map loop.
            autoLineSysConfig.FloorCountEachFix = 240;
            autoLineSysConfig.CoolFixCount = 0;
            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.BarcodeCntDetect = true;
            autoLineSysConfig.IsBarcodesDispatch = true;
            autoLineSysConfig.HasMysql = false;
            if ( string.IsNullOrWhiteSpace( autoLineSysConfig.TrayIDAndRetestPath ) )
            {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            int index = 0;
            // 3 devices × 5 units × 16 channels = 240 entries, so with these bounds the index
            // guard never skips an entry. If a bound grows, the guard caps the map at 240.
            for ( int fixIndex = 0; fixIndex < 3; fixIndex++ )
            {
                for ( int bank = 0; bank < 5; bank++ )
                {
                    for ( int ch = 0; ch < 16; ch++ )
                    {
                        if ( index >= 240 )
                        {
                            break;
                        }
                        AutoLine.FixtureConfig config = new AutoLine.FixtureConfig();
                        // DevID runs 1..3 and FixID is not assigned, so all 240 entries keep the
                        // default FixID while Index runs 0..239.
                        config.DevID = ( ushort ) ( fixIndex + 1 );
                        config.UnitID = ( byte ) ( bank + 1 );
                        config.ChlID = ch + 1;
                        // The interpolated string gives the same text as (index + 1).ToString() in
                        // the other methods.
                        config.Remark = $"{index + 1}";
                        config.Index = index;
                        autoLineSysConfig.ListFixtureConfig.Add( config );
                        index++;
                    }
                }
            }
            AutoLine.AutoLineSysConfig.SaveConfig( autoLineSysConfig, "KbAuto" );

            //设置发送到PLC侧的状态
            List<Common.PlcStatus.type> listStatus = new List<Common.PlcStatus.type>();
            listStatus.AddRange( Common.PlcStatus.AllKBStatus );
            string filePath = Common.BTS.ConfigDir() + "\\KbAutoPlcDisplay.config";
            Common.Serializer.SerializeBinary<List<Common.PlcStatus.type>>( listStatus, filePath, Encoding.UTF8 );
        }

        /// <summary>
        /// Sets the PxQa line's defaults, saves a 64-channel map under "PxQa" and writes the
        /// DisplayPxQaStatus list.
        /// </summary>
        private void SetDefaultPxQaConfig( Common.SystemSet sysSet )
        {
            sysSet.BarcodeFileTypee = Common.SystemSet.BarcodeFileType.Txt;
            sysSet.SplitChlCount = 16;
            sysSet.ChlCountEachRow = 16;

            SetDefaultAutoLineConfig( sysSet );

            sysSet.ListSysStepLimit.Clear();
            sysSet.ListSysStepLimit.AddRange( Common.SysStepLimit.DefaultShowLimitTypeMiniCell352 );
            sysSet.ListStepType.Clear();
            sysSet.ListStepType.AddRange( Common.StepType.DisplayStepTypeMiniCell352 );

            //自动化产线配置
            AutoLine.AutoLineSysConfig autoLineSysConfig = AutoLine.AutoLineSysConfig.LoadConfig( "PxQa" );
            autoLineSysConfig.DevType = "BTS82";//配置文件中添加整机型号配置项
            autoLineSysConfig.OneZwjSomeFix = true;
            autoLineSysConfig.FixCountEachDev = 1;
            autoLineSysConfig.DevCountEachPlc = 1;
            autoLineSysConfig.PlcCount = 2;
            autoLineSysConfig.FloorChlCount = 4;
            autoLineSysConfig.FloorCountEachFix = 16;
            autoLineSysConfig.CoolFixCount = 0;
            autoLineSysConfig.ListFixtureConfig.Clear();
            autoLineSysConfig.IsStepCustom = true;
            autoLineSysConfig.IsBarcodeCustom = true;
            autoLineSysConfig.bIsBTSjudgeBar = true;
            if ( string.IsNullOrWhiteSpace( autoLineSysConfig.TrayIDAndRetestPath ) )
            {
                autoLineSysConfig.TrayIDAndRetestPath = "D:\\ScanBarcode";
            }

            //总共4个托盘64个通道
            int index = 0;
            int fixID = 1;
            // 4 units × 16 channels = 64 entries, matching FloorChlCount 4 × FloorCountEachFix 16.
            // fixID stays 1, Index runs 0..63 and DevID is 0.
            for ( int i = 0; i < 4; ++i )
            {
                for ( int j = 0; j < 16; ++j )
                {
                    AutoLine.FixtureConfig config = new AutoLine.FixtureConfig();
                    config.DevID = ( ushort ) ( 0 );
                    config.UnitID = ( byte ) ( i + 1 );
                    config.ChlID = j + 1;
                    config.Remark = ( index + 1 ).ToString();
                    config.Index = index;
                    config.FixID = fixID;
                    autoLineSysConfig.ListFixtureConfig.Add( config );
                    index++;
                }
            }
            AutoLine.AutoLineSysConfig.SaveConfig( autoLineSysConfig, "PxQa" );

            //设置发送到PLC侧的状态
            List<Common.PlcStatus.type> listStatus = new List<Common.PlcStatus.type>();
            // This line takes its statuses from DisplayPxQaStatus and writes them to
            // "PxQaPlcDisplay.config" beside the other lines' status files.
            listStatus.AddRange( Common.PlcStatus.DisplayPxQaStatus );
            string filePath = Common.BTS.ConfigDir() + "\\PxQaPlcDisplay.config";
            Common.Serializer.SerializeBinary<List<Common.PlcStatus.type>>( listStatus, filePath, Encoding.UTF8 );
        }
    }
}
