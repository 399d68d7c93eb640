/*
 * Backs up, compresses and moves a fixture's test data on disk, and checks which channels and
 * barcodes take part in export. BackUpToCDisc and ExportBaseData pick a backup or export routine
 * from StartModee. In production mode a failed routine is counted in fix.ExportErrCnt and ends the
 * call with false; in other modes it is passed over. CompressThread runs one pass: it compresses
 * folders into sibling .7z archives, deletes a source only when its archive is found, and moves
 * archives into CompressFile subfolders. GetNoExportDataChl and CheckBarcode fill per-fixture
 * collections on FixtureStatus, and most methods catch and log exceptions rather than rethrow
 * them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Common;
using Common.Resource;
using static Common.SystemSet;
using NdcFile = Common.Ndc.NdcFile;
using type = Common.Unit.type;
using UnitIndex = Common.Unit.UnitIndex;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Returns true when every backup step the current StartModee selects either succeeded or
        /// failed outside production mode. It returns false after the first step that fails in
        /// production mode, after incrementing fix.ExportErrCnt, and also when any exception is
        /// thrown. At most one temperature/pressure backup routine runs per call, chosen by the
        /// else-if chain below. A mode that matches none of the branches does no such backup and
        /// still returns true.
        /// </summary>
        private bool BackUpToCDisc(List<FixtureConfig> listFixtureConfig, FixtureStatus fix)
        {
            try
            {
                // LY3Pt projects use their own start, failure and finish tip texts; all other
                // modes use the Export0Send tips.
                if (IsLY3PtProj(StartModee))
                {
                    SendTip(fix.FixtureID, Log.Leaver.Info, Resource.StartBackupData);
                }
                else
                {
                    SendTip(fix.FixtureID, Log.Leaver.Info, Resource.Export0Send35);
                }

                // Because && short-circuits, BackUpBarcodeToDBF is only called when the mode is
                // not 10PPM, not LY3Pt and not BaseDataAndTempTon. For those modes the barcode
                // backup is skipped entirely rather than treated as failed.
                if (!Is10PPM(StartModee) && !IsLY3PtProj(StartModee) && StartModee!=StartMode.BaseDataAndTempTon && !BackUpBarcodeToDBF(fix, listFixtureConfig))
                {
                    // Outside production mode a failed barcode backup is ignored and the method
                    // goes on to the temperature/pressure backup.
                    if (fix.Modee == FixtureStatus.Mode.production)
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Error, Resource.Export0Send36);
                        fix.ExportErrCnt++;
                        return false;
                    }
                }

                // GXS gets no start tip for the temperature/pressure step, though it can still
                // fall into one of the backup branches below.
                if (IsLY3PtProj(StartModee))
                {
                    SendTip(fix.FixtureID, Log.Leaver.Info, Resource.StartBackupTempPressData);
                }
                else if (StartModee != StartMode.GXS)
                {
                    SendTip(fix.FixtureID, Log.Leaver.Info, Resource.Export0Send37);
                }

                // Mini软包数据备份
                if (StartModee == StartMode.Mini || StartModee == StartMode.MELVOFEN_Mini||StartModee==StartMode.Mini7607||StartModee==StartMode.TRXWD_Mini)
                {
                    // Each branch below uses the same pattern. The backup call always runs once
                    // its branch is taken, but a false result only aborts the method in production
                    // mode, because the mode test comes after the call in the && expression.
                    if (!BackUpMiniCellTemPress(fix, listFixtureConfig) && fix.Modee == FixtureStatus.Mode.production)
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Error, Resource.Export0Send44);
                        fix.ExportErrCnt++;
                        return false;
                    }
                }
                // 10PPM容量文件备份
                else if (StartModee == StartMode.TEN_PPM)
                {
                    if (!BackUp10PPMCapTemPress(fix, listFixtureConfig) && fix.Modee == FixtureStatus.Mode.production)
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Error, Resource.Export0Send44);
                        fix.ExportErrCnt++;
                        return false;
                    }
                }
                // 10PPM化成文件备份
                else if (StartModee == StartMode.TEN_PPM_Form)
                {
                    if (!BackUp10PPMFormTemPress(fix, listFixtureConfig) && fix.Modee == FixtureStatus.Mode.production)
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Error, Resource.Export0Send44);
                        fix.ExportErrCnt++;
                        return false;
                    }
                }
                // N2备份数据
                else if (StartModee == StartMode.N2_ATL || StartModee == StartMode.N2_ATL_YS ||
                         StartModee == StartMode.N2_TEN_PPM_Form|| IsQHAutoProject(StartModee)|| IsL52AutoProject(StartModee))
                {
                    // Branch order matters here. A mode accepted by IsQHAutoProject or
                    // IsL52AutoProject lands in this branch even if a later branch also names it,
                    // because only the first matching else-if runs.
                    if (!BackUpN2TemPress(fix, listFixtureConfig) && fix.Modee == FixtureStatus.Mode.production)
                    {
                        // This test sits inside the N2 branch, so it only changes the failure tip
                        // when an LY3Pt mode is also accepted by one of the conditions above.
                        if (IsLY3PtProj(StartModee))
                        {
                            SendTip(fix.FixtureID, Log.Leaver.Error, Resource.FailBackupTempPressData);
                        }
                        else
                        {
                            SendTip(fix.FixtureID, Log.Leaver.Error, Resource.Export0Send44);
                        }

                        fix.ExportErrCnt++;
                        return false;
                    }
                }
                // 叠片化成备份数据
                else if (StartModee == StartMode.MELVOFEN_Form || StartModee == StartMode.MTW_Form ||
                         StartModee == StartMode.MiniBaji || StartModee == StartMode.FTW_1XGS ||
                         StartModee == StartMode.FTW_Form)
                {
                    if (!BackUp6_1TemPress(fix, listFixtureConfig) && fix.Modee == FixtureStatus.Mode.production)
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Error, Resource.Export0Send44);
                        fix.ExportErrCnt++;
                        return false;
                    }
                }
                // TSC432备份数据
                else if (StartModee == StartMode.DORBERIO_TSC432)
                {
                    if (!BackUpTSC432Tem(fix, listFixtureConfig) && fix.Modee == FixtureStatus.Mode.production)
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Error, Resource.Export0Send44);
                        fix.ExportErrCnt++;
                        return false;
                    }
                }
                else if (!Is10PPMLogistics(StartModee))
                {
                    // Reached only by modes that matched none of the earlier branches and are not
                    // 10PPM logistics modes; 10PPM logistics modes skip the temperature/pressure
                    // backup altogether. FTW modes already listed in the laminated-formation
                    // branch, such as FTW_Form and FTW_1XGS, never get here.
                    if (IsFTW(StartModee))
                    {
                        if (!BackUpFTWTemPress(fix, listFixtureConfig) && fix.Modee == FixtureStatus.Mode.production)
                        {
                            SendTip(fix.FixtureID, Log.Leaver.Error, Resource.Export0Send44);
                            fix.ExportErrCnt++;
                            return false;
                        }
                    }
                    else if (StartModee == StartMode.PIEF_2_6)
                    {
                        if (!BackUpPIEF_2_6_MESTemPress(fix, listFixtureConfig) && fix.Modee == FixtureStatus.Mode.production)
                        {
                            SendTip(fix.FixtureID, Log.Leaver.Error, Resource.Export0Send44);
                            fix.ExportErrCnt++;
                            return false;
                        }
                    }
                    else if (StartModee == StartMode.FFD || StartModee == StartMode.MJ1)
                    {
                        if (!BackUpCC_1200TemPress(fix, listFixtureConfig) && fix.Modee == FixtureStatus.Mode.production)
                        {
                            SendTip(fix.FixtureID, Log.Leaver.Error, Resource.Export0Send44);
                            fix.ExportErrCnt++;
                            return false;
                        }
                    }else if(StartModee==StartMode.MTW_SCH_5|| StartModee == StartMode.MTW_FDC_5|| StartModee == StartMode.MTW || StartModee == StartMode.PRIRALOR_5 || StartModee == StartMode.AITO  )
                    {
                        // If a mode reaches this nested chain and none of its inner tests match,
                        // nothing is backed up for it and the method still finishes with true.
                        if (!BackUpMTW_5TemPress(fix, listFixtureConfig) && fix.Modee == FixtureStatus.Mode.production)
                        {
                            SendTip(fix.FixtureID, Log.Leaver.Error, Resource.Export0Send44);
                            fix.ExportErrCnt++;
                            return false;
                        }
                    }
                }

                // The finish tip is sent even when no backup routine matched the mode, or when a
                // routine failed outside production mode.
                if (IsLY3PtProj(StartModee))
                {
                    SendTip(fix.FixtureID, Log.Leaver.Info, Resource.FinishBackupData);
                }
                else
                {
                    SendTip(fix.FixtureID, Log.Leaver.Info, Resource.Export0Send38);
                }
            }
            catch (Exception e)
            {
                // The full exception text goes to the log file, while only its message is shown in
                // the fixture tip.
                LogFile.LogErr(e.ToString());
                SendTip(fix.FixtureID, Log.Leaver.Error, string.Format(Resource1.Export1Send29, e.Message));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Maps a step type to its short text label; any value not listed in the switch returns
        /// "--".
        /// </summary>
        private string GetStepType(StepType.type stepType)
        {
            var sType = "--";
            switch (stepType)
            {
                case StepType.type.CC:
                    sType = "CC";
                    break;
                case StepType.type.DC:
                    sType = "DC";
                    break;
                case StepType.type.CV:
                    sType = "CV";
                    break;
                case StepType.type.CCCV:
                    sType = "CCCV";
                    break;
                case StepType.type.CPD:
                    sType = "CPD";
                    break;
                case StepType.type.CPC:
                    sType = "CPC";
                    break;
                case StepType.type.CRD:
                    sType = "CRD";
                    break;
                case StepType.type.CRC:
                    sType = "CRC";
                    break;
                case StepType.type.PCCCV:
                    sType = "PCCCV";
                    break;
                case StepType.type.DV:
                    sType = "DV";
                    break;
                case StepType.type.DCDV:
                    sType = "DCDV";
                    break;
            }
            return sType;
        }

        /// <summary>
        /// Converts a raw device value to a display string. Both CC time types, Current and
        /// Capacity are first divided by the current scale for nCurrRange and this.DeviceType; if
        /// GetCurrScale returns 10, a raw 5000 becomes 500 before formatting. The type then selects
        /// a unit index for SystemUnit.ToDisplayValueStr. Voltage, Count_ and TotalCapacity are
        /// passed unscaled, and any other type returns "0" without formatting.
        /// </summary>
        private string ToDisplayValue(double dValue, type t,int nCurrRange)
        {
            if ((t == type.T_Current_Discrg) || (t == type.T_Current_Charg) || (t == type.Current) || (t == type.Capacity))
            {
                dValue = dValue / Unit.GetCurrScale(nCurrRange, this.DeviceType);
            }
            var strReturn = "0";
            var ut = UnitIndex.IDX_VOLTAGE_UV;
            switch (t)
            {
                case type.T_Current_Discrg:
                    ut = UnitIndex.IDX_CC_DISCHARG_TIME_IN_MSEC;
                    break;
                case type.T_Current_Charg:
                    ut = UnitIndex.IDX_CC_CHARGE_TIME_IN_MSEC;
                    break;
                case type.Current:
                    ut = UnitIndex.IDX_CURRENT_UA;
                    break;
                case type.Voltage:
                    ut = UnitIndex.IDX_VOLTAGE_UV;
                    break;
                case type.Capacity:
                    ut = UnitIndex.IDX_CAPACITY;
                    break;
                case type.Count_:
                    ut = UnitIndex.IDX_WORK_TIME;
                    break;
                case type.TotalCapacity:
                    ut = UnitIndex.IDX_STEP_TOTAL_CAP;
                    break;
                default:
                    return strReturn;
            }
            // The already-scaled value is passed as text together with nCurrRange, so the
            // formatter receives the range alongside a value that has already been divided by that
            // range's scale.
            return SystemUnit.ToDisplayValueStr(dValue.ToString(), ut, nCurrRange, true);
        }

        /// <summary>
        /// Numeric counterpart of ToDisplayValue, with the same scaling and the same type-to-unit
        /// mapping; it returns 0 for an unmapped type. Here nCurrRange only feeds the scale and is
        /// not passed to SystemUnit.ToDisplayValue. The two switches have to be edited together to
        /// keep string and numeric results matched.
        /// </summary>
        private double ToDisplayValueF(double dValue, type t, int nCurrRange)
        {
            if ((t == type.T_Current_Discrg) || (t == type.T_Current_Charg) || (t == type.Current) || (t == type.Capacity))
            {
                dValue = dValue / Unit.GetCurrScale(nCurrRange, this.DeviceType);
            }
            var ut = UnitIndex.IDX_VOLTAGE_UV;
            switch (t)
            {
                case type.T_Current_Discrg:
                    ut = UnitIndex.IDX_CC_DISCHARG_TIME_IN_MSEC;
                    break;
                case type.T_Current_Charg:
                    ut = UnitIndex.IDX_CC_CHARGE_TIME_IN_MSEC;
                    break;
                case type.Current:
                    ut = UnitIndex.IDX_CURRENT_UA;
                    break;
                case type.Voltage:
                    ut = UnitIndex.IDX_VOLTAGE_UV;
                    break;
                case type.Capacity:
                    ut = UnitIndex.IDX_CAPACITY;
                    break;
                case type.Count_:
                    ut = UnitIndex.IDX_WORK_TIME;
                    break;
                case type.TotalCapacity:
                    ut = UnitIndex.IDX_STEP_TOTAL_CAP;
                    break;
                default:
                    return 0;
            }
            return SystemUnit.ToDisplayValue(dValue, ut);
        }

        /// <summary>
        /// Runs one compression pass. It writes the version file, waits a minute, compresses the
        /// form path and runs TimerDeteFormPathData, then compresses the backup data and handles
        /// the D-drive folders. Any exception, including a non-numeric interval setting, ends the
        /// pass and is only logged, so the steps after the failing one do not run.
        /// </summary>
        private void CompressThread()
        {
            try
            {
                WriteVersionFile();
                // An empty or whitespace interval is replaced by "3" and written back to Config,
                // so later readers of the setting see the default too. int.Parse then throws on
                // any other non-numeric text.
                if (string.IsNullOrWhiteSpace(Config.ComPressTimeInterVal))
                {
                    Config.ComPressTimeInterVal = "3";
                }
                var compressInterval = int.Parse(Config.ComPressTimeInterVal);
                Thread.Sleep(60000); //休眠1分钟再开始第一次压缩文件

                // The same parsed interval is handed to every compression step that takes one;
                // TimerDeteFormPathData runs between them without it.
                CompressFormPath(compressInterval);
                TimerDeteFormPathData();
                CompressBackupData(compressInterval);

                // MELVOFEN112 keeps formation and grading data in separate folders, so it gets its
                // own compress and move steps. The delete step only runs in the other branch.
                if (StartModee == StartMode.MELVOFEN112)
                {
                    CompressMELVOFEN112Data_D(compressInterval);
                    MoveCompressMELVOFEN112File_D();
                }
                else
                {
                    // In this branch the D-drive data is compressed first and DeleteData_D runs
                    // next. Only then does MoveCompressFile_D move the .7z files found in the
                    // backup root into its CompressFile folder.
                    CompressData_D(compressInterval);
                    DeleteData_D();
                    MoveCompressFile_D();
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Compresses one folder with BTS.UseCmdCompressDir and treats the presence of a sibling
        /// archive as success: for a folder ...\F1 it looks for ...\F1.7z. Only then is the folder
        /// deleted recursively; otherwise the folder is kept and a failure line is logged. Errors
        /// from compressing or deleting are logged and not rethrown.
        /// </summary>
        private void CompressSingleFolder(string strDir)
        {
            try
            {
                BTS.UseCmdCompressDir(strDir, "");
                if (File.Exists(strDir + ".7z"))
                {
                    LogFile.LogHit($"压缩文件夹{strDir}");
                    //删除已经压缩的文件夹
                    Directory.Delete(strDir, true);
                }
                else
                {
                    LogFile.LogHit($"压缩文件夹{strDir}失败!");
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Exports the fixture's base data with the routine StartModee selects, and returns false
        /// only when that export fails in production mode, after counting it in fix.ExportErrCnt. A
        /// failure outside production mode is passed over, and a mode that matches no branch
        /// exports nothing. In both cases the success tip is still sent and true returned.
        /// Exceptions are not caught here and reach the caller.
        /// </summary>
        private bool ExportBaseData(FixtureStatus fix)
        {
            //做Mini的时候都走导数据库
            if (IsAtl(StartModee) || StartModee == StartMode.BaseDataAndTempTon)
            {
                //新主板的卷绕机通道串联
                if (StartModee == StartMode.AITO&&fix.IsSeriesConnection)
                {
                    // AITO only reaches this test when IsAtl accepts it. Series-connected fixtures
                    // then use the T_Cell export, and all others use the Mini export.
                    if (!ExportT_CellBaseData(fix) && fix.Modee == FixtureStatus.Mode.production)
                    {
                        // Only the ATL branch reports the failure to the PLC as ExportChlDataFail;
                        // the DCR and CATL branches below only show a tip.
                        SendErrCodeToPLC(fix, AutoLine.ErrorCode.ExportChlDataFail);
                        SendTip(fix.FixtureID, Log.Leaver.Error, Resource.Export0Send39);
                        fix.ExportErrCnt++;
                        return false;
                    }
                }
                else
                {
                    if (!ExportMiniBaseData(fix) && fix.Modee == FixtureStatus.Mode.production)
                    {
                        SendErrCodeToPLC(fix, AutoLine.ErrorCode.ExportChlDataFail);
                        SendTip(fix.FixtureID, Log.Leaver.Error, Resource.Export0Send39);
                        fix.ExportErrCnt++;
                        return false;
                    }
                }
            }
            else if (StartModee == StartMode.ShortCircuit || fix.Progres == FixtureStatus.Progress.ExportDCR)
            {
                //影子协议备份
                if (!Export10PPMBaseData_DCR(fix) && fix.Modee == FixtureStatus.Mode.production)
                {
                    SendTip(fix.FixtureID, Log.Leaver.Error, Resource.Export0Send39);
                    fix.ExportErrCnt++;
                    return false;
                }
            }
            else if (IsCATL(StartModee))
            {
                // Reached only when neither the ShortCircuit mode nor ExportDCR progress applies,
                // since the DCR branch is tested first, even for a CATL fixture.
                if (!Export10PPMBaseData(fix) && fix.Modee == FixtureStatus.Mode.production)
                {
                    SendTip(fix.FixtureID, Log.Leaver.Error, Resource.Export0Send39);
                    fix.ExportErrCnt++;
                    return false;
                }
            }
            // Sent on every path that did not return false, including modes with no export branch.
            SendTip(fix.FixtureID, Log.Leaver.Info, Resource.Export0Send40);
            return true;
        }

        //备份D盘文件
        private void MoveCompressFile_D()
        {
            // Moves every .7z file found directly in the backup root into its CompressFile
            // subfolder, replacing any file of the same name there. When IsTimerDelHistory is set,
            // it then calls DeleteData on that subfolder for "*.7z". The scan is not recursive,
            // and the CompressFile folder's own name does not end in .7z, so archives already
            // moved are not picked up again. An exception stops the remaining moves and the
            // history deletion, and is only logged.
            try
            {
                // An empty path setting is replaced by this default and written back to Config,
                // the same default CompressCellNameAndSchedule uses.
                if (string.IsNullOrWhiteSpace(Config.BackUpPath))
                {
                    Config.BackUpPath = @"D:\backupdata";
                }
                var srcDir = Config.BackUpPath;
                //压缩包文件夹
                string FtpFileDir = srcDir + "\\CompressFile";

                var directoryInfo = new DirectoryInfo(srcDir);
                if (!directoryInfo.Exists)
                {
                    directoryInfo.Create();
                }

                var directoryInfoSave = new DirectoryInfo(FtpFileDir);
                if (!directoryInfoSave.Exists)
                {
                    directoryInfoSave.Create();
                }

                foreach (var info in directoryInfo.GetFileSystemInfos())
                //列出此目录下的所有文件和文件夹,存于FileSystemInfo类型的数组里
                {
                    var sFullName = info.FullName;
                    // Tests the last three characters of the full name for ".7z" with a
                    // culture-sensitive, case-sensitive search, so an entry ending in ".7Z" is not
                    // moved.
                    if (sFullName.IndexOf(".7z", sFullName.Length - 3, 3) >= 0)
                    {
                        string[] split = sFullName.Split(new string[] {"\\"}, StringSplitOptions.None);
                        var charCnt = split.Count();
                        // The last segment after splitting on backslashes is the entry's own name.
                        // It is combined with srcDir again, which works because the scan covers
                        // only srcDir's direct children.
                        var fileName = split[charCnt - 1];
                        // File.Move fails when the destination exists, so an older archive of the
                        // same name is deleted first and the newer one replaces it.
                        if (File.Exists(Path.Combine(FtpFileDir, fileName)))
                        {
                            File.Delete(Path.Combine(FtpFileDir, fileName));
                        }

                        File.Move(Path.Combine(srcDir, fileName), Path.Combine(FtpFileDir, fileName));
                    }
                }

                if (!_config.IsTimerDelHistory)
                {
                    return;
                }
                LogFile.LogHit($"开始删除{FtpFileDir}历史数据");
                DeleteData(FtpFileDir, "*.7z");
                LogFile.LogHit($"删除{FtpFileDir}历史数据完成!");
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        private void MoveCompressMELVOFEN112File_D()
        {
            // Does the same move as MoveCompressFile_D, once for the formation root and once for
            // the grading root, each into its own CompressFile subfolder. Both path defaults are
            // written back to Config when the settings are empty. There is no history deletion
            // here. Both loops share one try block, so an exception in the formation loop leaves
            // the grading archives unmoved for this call.
            try
            {
                if (string.IsNullOrWhiteSpace(Config.FormBackupPath))
                {
                    Config.FormBackupPath = @"D:\FormationData";
                }
                if (string.IsNullOrWhiteSpace(Config.CapacityBackupPath))
                {
                    Config.CapacityBackupPath = @"D:\GradingData";
                }

                var srcDir = Config.FormBackupPath;
                //压缩包文件夹
                string FtpFileDir = srcDir + "\\CompressFile";

                var CapacityDir = Config.CapacityBackupPath;
                //压缩包文件夹
                string CapacityFtpFileDir = CapacityDir + "\\CompressFile";

                var directoryInfo = new DirectoryInfo(srcDir);
                if (!directoryInfo.Exists)
                {
                    directoryInfo.Create();
                }

                var directoryInfoSave = new DirectoryInfo(FtpFileDir);
                if (!directoryInfoSave.Exists)
                {
                    directoryInfoSave.Create();
                }

                foreach (var info in directoryInfo.GetFileSystemInfos())
                //列出此目录下的所有文件和文件夹,存于FileSystemInfo类型的数组里
                {
                    var sFullName = info.FullName;
                    // Uses the same case-sensitive .7z test and same-name replacement as
                    // MoveCompressFile_D.
                    if (sFullName.IndexOf(".7z", sFullName.Length - 3, 3) >= 0)
                    {
                        string[] split = sFullName.Split(new string[] { "\\" }, StringSplitOptions.None);
                        var charCnt = split.Count();
                        var fileName = split[charCnt - 1];
                        if (File.Exists(Path.Combine(FtpFileDir, fileName)))
                        {
                            File.Delete(Path.Combine(FtpFileDir, fileName));
                        }

                        File.Move(Path.Combine(srcDir, fileName), Path.Combine(FtpFileDir, fileName));
                    }
                }

                var CapacityInfo = new DirectoryInfo(CapacityDir);
                if (!CapacityInfo.Exists)
                {
                    CapacityInfo.Create();
                }

                var CapacityInfoSave = new DirectoryInfo(CapacityFtpFileDir);
                if (!CapacityInfoSave.Exists)
                {
                    CapacityInfoSave.Create();
                }

                // The grading root is scanned the same way, so formation and grading archives only
                // share a folder if both settings name the same path.
                foreach (var info in CapacityInfo.GetFileSystemInfos())
                //列出此目录下的所有文件和文件夹,存于FileSystemInfo类型的数组里
                {
                    var sFullName = info.FullName;
                    if (sFullName.IndexOf(".7z", sFullName.Length - 3, 3) >= 0)
                    {
                        string[] split = sFullName.Split(new string[] { "\\" }, StringSplitOptions.None);
                        var charCnt = split.Count();
                        var fileName = split[charCnt - 1];
                        if (File.Exists(Path.Combine(CapacityFtpFileDir, fileName)))
                        {
                            File.Delete(Path.Combine(CapacityFtpFileDir, fileName));
                        }

                        File.Move(Path.Combine(CapacityDir, fileName), Path.Combine(CapacityFtpFileDir, fileName));
                    }
                }

            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        private void BackupBaseData_C(FixtureStatus fix)
        {
            // Copies the top-level entries of fix.BaseDataPath into the formation folder
            // DefaultFormPath + FormationName + "\" + StrFileName, replacing files of the same
            // name. Both folders are created when missing. A freshly created or otherwise empty
            // source produces an error tip and copies nothing. Failures are only logged, and the
            // caller gets no result.
            try
            {
                var srcDir = fix.BaseDataPath;
                //C化成目录
                var dstDir = DefaultFormPath + fix.FormationName + "\\" + fix.StrFileName;
                var directoryInfo = new DirectoryInfo(srcDir);
                if (!directoryInfo.Exists)
                {
                    directoryInfo.Create();
                }

                // The destination is built by plain concatenation, so any separator between
                // DefaultFormPath and FormationName has to come from DefaultFormPath.
                // DirectoryInfo.Create also makes any missing parent folders.
                var directoryInfo1 = new DirectoryInfo(dstDir);
                if (!directoryInfo1.Exists)
                {
                    directoryInfo1.Create();
                }

                SendTip(fix.FixtureID, Log.Leaver.Info, Resource.Export0Send41);
                // The count includes subfolders as well as files, and the directory is listed
                // again for the copy loop below.
                var count = directoryInfo.GetFileSystemInfos().Count();
                if (count == 0)
                {
                    var sMsg = string.Format(Resource1.Export1Send30, srcDir);
                    SendTip(fix.FixtureID, Log.Leaver.Error, sMsg);
                    return;
                }
                else
                {
                    SendTip(fix.FixtureID, Log.Leaver.Info, string.Format(Resource1.Export1Send31, count));
                }

                foreach (var info in directoryInfo.GetFileSystemInfos())
                //列出此目录下的所有文件和文件夹,存于FileSystemInfo类型的数组里
                {
                    var sFullName = info.FullName;
                    // An entry with an empty full name is reported and skipped, so the copy of the
                    // remaining entries continues.
                    if (string.IsNullOrWhiteSpace(sFullName))
                    {
                        SendTip(fix.FixtureID, Log.Leaver.Error, Resource.Export0Send42);
                        continue;
                    }
                    string[] split = sFullName.Split(new string[] { "\\" }, StringSplitOptions.None);
                    var charCnt = split.Count();
                    var fileName = split[charCnt - 1];
                    // File.Copy without overwrite throws when the target exists, so the old copy
                    // is deleted first.
                    if (File.Exists(Path.Combine(dstDir, fileName)))
                    {
                        File.Delete(Path.Combine(dstDir, fileName));
                    }
                    File.Copy(Path.Combine(srcDir, fileName), Path.Combine(dstDir, fileName));
                }

                SendTip(fix.FixtureID, Log.Leaver.Info, Resource.Export0Send43);
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// Like CompressSingleFolder, the folder is deleted only when "&lt;dir&gt;.7z" exists
        /// afterwards.
        /// </summary>
        private void CompressBaseData(string strDir)
        {
            try
            {
                LogFile.LogHit($"压缩D盘基础数据文件夹{strDir}");
                BTS.UseCmdCompressDir(strDir, "");
                if (!File.Exists(strDir + ".7z"))
                {
                    LogFile.LogHit($"压缩文件夹{strDir}失败!");
                    return;
                }
                LogFile.LogHit($"删除文件夹{strDir}");
                Directory.Delete(strDir, true);
            }
            catch (Exception e)
            {
                LogFile.LogErr($"<==CompressBaseData() 压缩文件夹失败:{e.ToString()}");
            }
        }

        private void CompressDBFfile(string strFileName, string sFormationName = "")
        {
            try
            {
                LogFile.LogHit($"压缩D盘文件{strFileName}");
                // The time has minute resolution, so two calls for the same file within one minute
                // produce the same timestamped name.
                var strTime = DateTime.Now.ToString("yyyy-MM-dd-HH-mm");
                string strDestFileName;

                // Only an exactly empty string selects the short form; a whitespace-only formation
                // name still adds its own segment.
                if (sFormationName == "")
                {
                    strDestFileName = strFileName.Replace(".DBF", "") + '_' + strTime + ".7z";
                }
                else
                {
                    // Replace is case-sensitive, so a ".dbf" extension stays in the name.
                    strDestFileName = strFileName.Replace(".DBF", "") + '_' + sFormationName + '_' + strTime + ".7z";
                }

                if (File.Exists(strDestFileName))
                {
                    File.Delete(strDestFileName);
                }

                // The source file is deleted only when "&lt;file&gt;.7z" exists after the call.
                BTS.UseCmdCompressDir(strFileName, "");
                if (!File.Exists(strFileName + ".7z"))
                {
                    LogFile.LogHit($"压缩文件{strFileName}失败!");
                    return;
                }
                LogFile.LogHit($"删除文件{strFileName}");
                File.Delete(strFileName);
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        ///     备份数据库文件
        /// </summary>
        private void CompressCellNameAndSchedule(FixtureStatus fix)
        {
            // Moves the cell-name and schedule table files found directly in the backup root with
            // MoveDBFFileTo, passing the fixture's formation name. Names are compared with ==, so
            // they must match CellNameTableFileName or ScheduleTableFileName exactly, case
            // included. Exceptions are only logged.
            try
            {
                if (string.IsNullOrWhiteSpace(Config.ComPressTimeInterVal))
                {
                    Config.ComPressTimeInterVal = "3";
                }

                // A non-numeric interval throws here, so no table is moved and only the log
                // records the error.
                int.Parse(Config.ComPressTimeInterVal);

                if (string.IsNullOrWhiteSpace(Config.BackUpPath))
                {
                    Config.BackUpPath = @"D:\backupdata";
                }

                var srcDir = Config.BackUpPath;
                var directoryInfoSrc = new DirectoryInfo(srcDir);
                if (!directoryInfoSrc.Exists)
                {
                    directoryInfoSrc.Create();
                }

                // Full names are collected first and moved afterwards, so the listing is complete
                // before MoveDBFFileTo starts changing the folder.
                var listDbFileName = new List<string>();
                foreach (var info in directoryInfoSrc.GetFileSystemInfos())
                {
                    if (info.Name == CellNameTableFileName || info.Name == ScheduleTableFileName)
                    {
                        listDbFileName.Add(info.FullName);
                    }
                }
                foreach (var strTableFileName in listDbFileName)
                {
                    MoveDBFFileTo(strTableFileName, fix.FormationName);
                }
                var sFixtureNo = fix.FixtureID;
                // FTWLogistics fixtures are logged under the number from GetFTWFixID; that value
                // is used only for this log line.
                if (StartModee == StartMode.FTWLogistics)
                {
                    sFixtureNo = GetFTWFixID(fix.FixtureID);
                }
                LogFile.LogHit($"夹具{sFixtureNo} <==CompressCellNameAndSchedule() 备份数据成功");
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        private void BackAllData(string strSrcPath, string strDestPath)
        {
            // Recursively copies every file and subfolder of strSrcPath into strDestPath,
            // overwriting existing files and creating destination folders as needed. At each
            // level, files are copied before subfolders. Each recursive call has its own try
            // block, so a failure inside one subfolder is logged and the copy goes on with the
            // next sibling; a failure at this level stops the rest of this level. A missing source
            // is logged and skipped.
            try
            {
                if(!System.IO.Directory.Exists(strSrcPath))
                {
                    LogFile.LogHit($"源路径不存在，不执行拷贝，路径：{strSrcPath}");
                    return;
                }
                if(!System.IO.Directory.Exists(strDestPath))
                {
                    System.IO.Directory.CreateDirectory(strDestPath);
                }

                //拷贝文件
                foreach (string f in System.IO.Directory.GetFiles(strSrcPath))
                {
                    string destFile = strDestPath + "\\" + System.IO.Path.GetFileName(f);
                    System.IO.File.Copy(f, destFile, true);
                }

                //拷贝文件夹
                foreach (string d in System.IO.Directory.GetDirectories(strSrcPath))
                {
                    BackAllData(d, strDestPath + "\\" + System.IO.Path.GetFileName(d));
                }

            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }


        public void BackUpCSV(FixtureStatus fix, string strSrcPath)
        {
            // Copies the converted step CSV into the formation folder DefaultFormPath +
            // FormationName, overwriting a copy of the same name. It does this only when
            // IsCsvStepConvert is on and the source exists; otherwise it does nothing. The folder
            // is not created here, so if it is missing File.Copy throws and the error is only
            // logged. BackupBaseData_C creates this folder as the parent of its own destination.
            try
            {
                if (_config.IsCsvStepConvert && File.Exists(strSrcPath))
                {
                    var strDstPath = DefaultFormPath + fix.FormationName;
                    LogFile.LogHit($"备份转换工步,csv文件：{strSrcPath} 到化成目录：{strDstPath}");
                    var strFileName = strDstPath + "\\" + Path.GetFileName(strSrcPath);
                    File.Copy(strSrcPath, strFileName, true);
                }

            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }

        /// <summary>
        /// 获取不导出数据的通道信息，失败返回false
        /// </summary>
        /// <returns></returns>
        private bool GetNoExportDataChl(FixtureStatus fix)
        {
            // Rebuilds fix.NoExportDataChl and fix.NoExportDataChlProVol for this fixture. Keys
            // are 1-based channel numbers and values are 1-based group numbers, where a group
            // holds BaseDataFileCellCount channels; with 8 per group, channel index 9 becomes key
            // 10 with value 2. Returns false on an exception, or when an NDC file fails to open in
            // production mode, leaving the dictionaries partly filled. Otherwise it returns true.
            try
            {
                var nFixID = GetFixtureID(fix.FixtureID);
                // Both dictionaries are cleared first, so the result reflects only this call.
                fix.NoExportDataChl.Clear();
                fix.NoExportDataChlProVol.Clear();
                LogFile.LogHit($"夹具{nFixID} <== GetDbfDataFromFixture() :GetNoExportDataChl 开始");
                {
                    SendTip(fix.FixtureID, Log.Leaver.Info, string.Format(Resource1.IntervalConfigValue, Config.ExportInterval));
                    var configs = _config.GetChlConfig(fix.FixtureID - 1);
                    // The group count is (Count - 1) / BaseDataFileCellCount + 1: 20 channels with
                    // 8 per group give 19 / 8 + 1 = 3 groups. With no channels, (0 - 1) / 8 is 0
                    // in C#, so one group runs and breaks at once. A BaseDataFileCellCount of 0
                    // throws, and the method returns false.
                    for (var j = 0; j < (configs.Count - 1) / BaseDataFileCellCount + 1; j++)
                        for (var i = j * BaseDataFileCellCount; i < (j + 1) * BaseDataFileCellCount; i++)
                        {
                            // The break leaves only the inner loop, but it can only be hit in the
                            // last group, so the outer loop ends right after.
                            if (i >= configs.Count) break;
                            var conf = configs[i];
                            var devid = GetZwjDevID(fix.FixtureID, conf.DevID);
                            //不启动通道
                            if (!EliminationNoStartChl(fix, conf))
                            {
                                LogFile.LogHit($"夹具号{nFixID}设备号{devid}通道号{i + 1}属于未启动通道,不导数据");
                                // Each channel index is visited once per call and the dictionaries
                                // start empty, so this Add and the one for a failed open meet no
                                // earlier key. The later adds check ContainsKey because one
                                // channel can match the work-type test on several records and the
                                // voltage test as well.
                                fix.NoExportDataChl.Add(i + 1, j + 1);
                                continue;
                            }
                            // When NoExportDataChannel is off, only channels that were not started
                            // are recorded, and the NDC checks below are skipped.
                            if (_config.NoExportDataChannel)
                                using (var ndc = new NdcFile())
                                {
                                    //打开错误(为0 返回false)
                                    if (!NdcOpen(fix, conf.Index, ndc))
                                    {
                                        // In production, a channel whose NDC file cannot be opened
                                        // aborts the whole scan with false. Outside production the
                                        // channel is marked as not exported and the scan goes on.
                                        if (fix.Modee == FixtureStatus.Mode.production)
                                        {
                                            SendTip(fix.FixtureID, Log.Leaver.Error,string.Format(Resource1.Priralor8CH1Send3, i + 1));
                                            return false;
                                        }
                                        LogFile.LogHit($"夹具号{nFixID}设备号{devid}通道号{i + 1}打开NDC文件失败,调试模式允许继续导出剩下通道数据");
                                        fix.NoExportDataChl.Add(i + 1, j + 1);
                                        continue;
                                    }
                                    //获取变更过程列表
                                    int allCycCnt = 0;
                                    // FilterProcess sets allCycCnt. A value of 0 means every
                                    // record is checked; otherwise only records whose index
                                    // appears in allVariCycList are checked.
                                    var allVariCycList = FilterProcess(fix, ndc, ref allCycCnt);
                                    // DataCount is read again on each pass. The record checks only
                                    // run when DeviceType is at or above RadixA48A by enum value;
                                    // for lower device types this loop marks nothing.
                                    for (uint tempI = 0; tempI < ndc.DataCount(0, 0, 0, 0); tempI++)
                                    {
                                        if (DeviceType >= DevType.type.RadixA48A)
                                        {
                                            // Seek positions the file on record tempI, and a
                                            // record for which IsOK is false is skipped.
                                            ndc.Seek(0, tempI, 0, 0);
                                            if (ndc.IsOK())
                                            {
                                                int nCurrRange = ndc.CurStepRange();
                                                {
                                                    //筛选变更or测试过程的通道(allCycCnt==0默认全部,否则里面包含变更or测试过程的cycnt)
                                                    if (allCycCnt == 0 || allVariCycList.Contains(tempI))
                                                    {
                                                        //工步的工作类型是恒压或者恒压恒流，把这个通道忽略掉
                                                        WorkType.type workType = WorkType.ToType(ndc.WorkType());
                                                        // A CV or CCCV record marks the channel in both
                                                        // dictionaries. NoExportDataChlProVol therefore
                                                        // holds only these and the low-voltage channels,
                                                        // while NoExportDataChl also holds unstarted and
                                                        // unopened ones.
                                                        if ((workType == WorkType.type.CV) || (workType == WorkType.type.CCCV))
                                                        {
                                                            if (!fix.NoExportDataChl.ContainsKey(i + 1))
                                                            {
                                                                fix.NoExportDataChl.Add(i + 1, j + 1);
                                                                fix.NoExportDataChlProVol.Add(i + 1, j + 1);
                                                                LogFile.LogHit($"夹具号{nFixID}设备号{devid}通道号{i + 1}属于保护通道,不导数据");
                                                            }
                                                        }

                                                        //最后一步数据电压低于设定值，把这个通道忽略掉
                                                        if ((tempI == (int)ndc.DataCount(0, 0, 0, 0) - 1) && (((double)GetVolt<double>(ndc, nCurrRange) / 1000) < Config.NoExportDataVoltageH))
                                                        {
                                                            // Only the last record's voltage counts, and only if
                                                            // that record passed the process filter. GetVolt's
                                                            // value is divided by 1000 before it is compared
                                                            // with NoExportDataVoltageH; for example, 2800
                                                            // becomes 2.8 and the channel is marked when the
                                                            // threshold is 3.0.
                                                            if (!fix.NoExportDataChl.ContainsKey(i + 1))
                                                            {
                                                                fix.NoExportDataChl.Add(i + 1, j + 1);
                                                                fix.NoExportDataChlProVol.Add(i + 1, j + 1);
                                                                LogFile.LogHit($"夹具号{nFixID}设备号{devid}" +
                                                                               $"通道号{i + 1}电压为{ndc.Volt() / 10000}V,小于设定不导数据通道电压{Config.NoExportDataVoltageH}");
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                        }
                    // A channel absent from NoExportDataChl at this point was started, opened, and
                    // had no CV/CCCV record and no low final voltage among the checked records.
                    return true;
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
                SendTip(fix.FixtureID, Log.Leaver.Error, $"获取不导出数据的通道信息 ,GetNoExportDataChl异常:{e.Message}");
                return false;
            }
        }

        /// <summary>
        /// 检查条码
        /// </summary>
        public bool CheckBarcode(FixtureStatus fix)
        {
            // Loads barcodes only when fix.ListBarcode is empty; if a list is already on the
            // fixture, it is kept and true is returned. The list comes from the fixture's BTS
            // barcode file under the unit name "Fixture" plus the fixture number, and is passed
            // through CheckListBarcode. If that leaves it empty, GetBarcodeFromHistory is tried.
            // On failure or exception, fix.Errorr holds the message that is also sent as a tip.
            try
            {
                if (fix.ListBarcode.Count == 0)
                {
                    var nFixID = GetFixtureID(fix.FixtureID);
                    var listBarcode = new List<BarcodeDefine>();
                    var strUnitName = "Fixture" + nFixID;
                    var strBarcodePath = GetBarcodePath(fix);
                    listBarcode = BarcodeFile.LoadBarcode(BarcodeFileType.BTS, strBarcodePath, strUnitName, (int)BarcodeCountEachUnit);
                    CheckListBarcode(fix, ref listBarcode);
                    // The history lookup is tried only when the file gave no usable barcode. A
                    // lookup that fails and one that returns an empty list both end in the same
                    // FTW0Send1 error.
                    if (listBarcode.Count == 0)
                    {
                        LogFile.LogHit($"夹具{nFixID}从数据库获取条码");
                        //从数据库获取条码
                        if (!GetBarcodeFromHistory(fix, out listBarcode))
                        {
                            fix.Errorr = string.Format(Resource.FTW0Send1);
                            SendTip(fix.FixtureID, Log.Leaver.Error, fix.Errorr);
                            return false;
                        }
                    }
                    if (listBarcode.Count == 0)
                    {
                        fix.Errorr = string.Format(Resource.FTW0Send1);
                        SendTip(fix.FixtureID, Log.Leaver.Error, fix.Errorr);
                        return false;
                    }
                    fix.ListBarcode = listBarcode;
                    // Retest is read from the first entry only; the list cannot be empty here
                    // because of the check above.
                    fix.Retest = listBarcode[0].Retest;
                }
                return true;
            }
            catch (Exception e)
            {
                fix.Errorr = string.Format(Resource1.FTW1Send1, e.Message);
                SendTip(fix.FixtureID, Log.Leaver.Error, fix.Errorr);
                LogFile.LogErr(e.ToString());
                return false;
            }
        }
    }
}
