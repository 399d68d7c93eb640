/*
 * Works out dQ/dV curve features for one channel, keeps the data folders tidy, and exports one
 * fixture's temperature and pressure records to a DBF table. GetdQdVData builds the curve, filters
 * a copy of it, and then calls the start, peak, end and two area helpers in that order, because
 * each later step reads values set by an earlier one. The compression wrappers pass a root folder
 * and a folder name to skip to CompressData, which deletes empty subfolders and hands older ones
 * to CompressSingleFolder. The three BackUp10PPM exporters find a channel file that has data, read
 * each record into a DataGridView used as a buffer, and write the rows out as DBF records.
 * Set10PPMFileName builds the backup name and folder and can reuse one timestamp across calls
 * through strFirst. Most methods log their exceptions and swallow them, so ref outputs keep
 * whatever value they had before the call.
 */
namespace AutoLine
{
    using Common;
    using Common.BTSJudgOKNG;
    using Common.DBF;
    using Common.Log;
    using Common.Ndc;
    using Common.Resource;
    using Interface;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    public partial class AutoLine
    {
        /// <summary>
        /// Finds the peak of the curve by sorting the points by dQdV from high to low and taking
        /// the first one. OrderByDescending is stable, so when two points tie, the one met first in
        /// the dictionary's enumeration order wins. Example: {V2=3400, dQdV=5}, {3450, 9}, {3500,
        /// 7} gives dVol=3450 and dQdV=9. An empty dictionary makes First throw; the error is
        /// logged and both ref values stay unchanged.
        /// </summary>
        public void SetDQDVMax(Dictionary<uint, dQdVParam> dicChlDQDV, ref double dVol, ref double dQdV)
        {
            try
            {
                KeyValuePair<uint, dQdVParam> peakPoint = dicChlDQDV.OrderByDescending<KeyValuePair<uint, dQdVParam>, double>((Func<KeyValuePair<uint, dQdVParam>, double>)(p => p.Value.dQdV)).First<KeyValuePair<uint, dQdVParam>>();
                dVol = peakPoint.Value.V2;
                dQdV = peakPoint.Value.dQdV;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("SetDQDVMax()异常：{0}", (object)ex.ToString()));
            }
        }

        /// <summary>
        /// Picks the point with the lowest dQdV among those whose V2 is strictly above dQdVMaxVol.
        /// The list is sorted from low to high first, and the First predicate then skips points at
        /// or below the peak voltage. With the three points above and dQdVMaxVol=3450, only {3500,
        /// 7} qualifies, so dVol=3500 and dQdV=7. If no point lies above the peak, First throws,
        /// the error is logged, and the outputs keep their earlier values.
        /// </summary>
        public void SetDQDVEnd(
          Dictionary<uint, dQdVParam> dicChlDQDV,
          double dQdVMaxVol,
          ref double dVol,
          ref double dQdV)
        {
            try
            {
                KeyValuePair<uint, dQdVParam> endPoint = dicChlDQDV.OrderBy<KeyValuePair<uint, dQdVParam>, double>((Func<KeyValuePair<uint, dQdVParam>, double>)(p => p.Value.dQdV)).First<KeyValuePair<uint, dQdVParam>>((Func<KeyValuePair<uint, dQdVParam>, bool>)(p => p.Value.V2 > dQdVMaxVol));
                dVol = endPoint.Value.V2;
                dQdV = endPoint.Value.dQdV;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("获取DQDVend失败,异常：{0}", (object)ex.ToString()));
            }
        }

        /// <summary>
        /// Adds up dQdV over every point with V2 at or below nRange, which is compared as a double.
        /// When no point qualifies, it does not sum anything: it takes the single dQdV of the first
        /// point, in enumeration order, whose V2 is at or above nRange. Example with the points
        /// above: nRange=3450 gives 5+9=14, while nRange=3300 finds no point below and returns 5
        /// from the 3400 point.
        /// </summary>
        public void SetAreaDQDV(Dictionary<uint, dQdVParam> dicChlDQDV, int nRange, ref double dAreaVol)
        {
            try
            {
                // The query is deferred, so Count and Sum each walk the dictionary again.
                IEnumerable<double> dQdVInRange = dicChlDQDV.Where<KeyValuePair<uint, dQdVParam>>((Func<KeyValuePair<uint, dQdVParam>, bool>)(p => p.Value.V2 <= (double)nRange)).Select<KeyValuePair<uint, dQdVParam>, double>((Func<KeyValuePair<uint, dQdVParam>, double>)(P => P.Value.dQdV));
                if (dQdVInRange.Count<double>() == 0)
                    dAreaVol = dicChlDQDV.First<KeyValuePair<uint, dQdVParam>>((Func<KeyValuePair<uint, dQdVParam>, bool>)(p => p.Value.V2 >= (double)nRange)).Value.dQdV;
                else
                    dAreaVol = dQdVInRange.Sum();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("获取AreaDQDV1失败,异常：{0}", (object)ex.ToString()));
            }
        }

        /// <summary>
        /// Sums dQdV over the half-open voltage band nRange &lt;= V2 &lt; dDQDVEndVol. Example:
        /// nRange=3400 and dDQDVEndVol=3500 take in 3400 and 3450 but not 3500, giving 5+9=14. An
        /// empty band gives 0 from Sum and does not throw.
        /// </summary>
        public void SetAreaDQDV(
          Dictionary<uint, dQdVParam> dicChlDQDV,
          int nRange,
          double dDQDVEndVol,
          ref double dAreaVol)
        {
            try
            {
                dAreaVol = dicChlDQDV.Where<KeyValuePair<uint, dQdVParam>>((Func<KeyValuePair<uint, dQdVParam>, bool>)(p => p.Value.V2 >= (double)nRange && p.Value.V2 < dDQDVEndVol)).Select<KeyValuePair<uint, dQdVParam>, double>((Func<KeyValuePair<uint, dQdVParam>, double>)(P => P.Value.dQdV)).Sum();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("获取AreaDQDV2失败,异常：{0}", (object)ex.ToString()));
            }
        }

        /// <summary>
        /// Always returns a dQdVData object. The measured fields are copied in only at the end, so
        /// an exception anywhere before that returns them at their defaults, while dicChlDQDV may
        /// already be set. The start index defaults to 1, and both area voltage limits default to
        /// 2300, unless DicDQDVValue holds a value for that type.
        /// </summary>
        public dQdVData GetdQdVData(Common.Ndc.NdcFile ndc, FixtureConfig item, List<uint> saveNoList)
        {
            // Created before the try so that the catch block can return the same object.
            dQdVData dQdVData = new dQdVData();
            try
            {
                int start = 1;
                double dStartVol = 0.0;
                double dStartDQDV = 0.0;
                double dMaxVol = 0.0;
                double dMaxDQDV = 0.0;
                double dEndVol = 0.0;
                double dEndDQDV = 0.0;
                double dChargeArea = 0.0;
                double dDisChargeArea = 0.0;
                List<QVParam> listQVParam = this.GetListQVParam(ndc, this._config.IsAddCap);
                // start is passed to GetDicChlDQDV and is also subtracted in the DTCHECK test
                // further down.
                if (this._config.DicDQDVValue.ContainsKey(DQDVJudgValue.type.Start))
                    start = this._config.DicDQDVValue[DQDVJudgValue.type.Start];
                dQdVData.dicChlDQDV = this.GetDicChlDQDV(ndc, item.DevID, item.UnitID, item.ChlID, listQVParam, start);
                // Because this is a separate dictionary, entries that FilterDQDV removes from the
                // copy remain in the stored dQdVData.dicChlDQDV.
                Dictionary<uint, dQdVParam> dicChlDQDV1 = new Dictionary<uint, dQdVParam>(dQdVData.dicChlDQDV);
                // The curve that is filtered and measured is a copy of dQdVData.dicChlDQDV. Every
                // value below is worked out from what FilterDQDV leaves in dicChlDQDV1.
                this.FilterDQDV(dicChlDQDV1, saveNoList);
                this.SetDQDVStart(dicChlDQDV1, ref dStartVol, ref dStartDQDV);
                this.SetDQDVMax(dicChlDQDV1, ref dMaxVol, ref dMaxDQDV);
                // End must run after Max, because it takes the peak voltage dMaxVol as its lower
                // bound. If Max failed, dMaxVol stays 0.0 and End searches every point.
                this.SetDQDVEnd(dicChlDQDV1, dMaxVol, ref dEndVol, ref dEndDQDV);
                // Upper voltage limit for the first area, compared against each point's V2 in
                // SetAreaDQDV.
                int nRange = 2300;
                if (this._config.DicDQDVValue.ContainsKey(DQDVJudgValue.type.ChargeArea))
                    nRange = this._config.DicDQDVValue[DQDVJudgValue.type.ChargeArea];
                this.SetAreaDQDV(dicChlDQDV1, nRange, ref dChargeArea);
                // Lower voltage limit for the second area; its upper limit is dEndVol.
                int nRange1 = 2300;
                if (this._config.DicDQDVValue.ContainsKey(DQDVJudgValue.type.DisChargeArea))
                    nRange1 = this._config.DicDQDVValue[DQDVJudgValue.type.DisChargeArea];
                // The second area uses dEndVol, the end voltage, as its upper limit. A zero dEndVol,
                // left when SetDQDVEnd failed, makes the range V2 >= nRange1 && V2 < 0, which is
                // empty for a positive nRange1, so the sum is 0.
                this.SetAreaDQDV(dicChlDQDV1, nRange1, dEndVol, ref dDisChargeArea);
                // TestTime is turned into text and parsed as an int, then divided by 1000 with
                // integer division before start is subtracted. Example with start=1: 5000 gives
                // 5-1=4, so "YES"; 999 gives 0-1=-1, so "NO". If the text does not parse, the
                // catch returns the object with no measured fields set.
                if ((int.Parse(ndc.TestTime().ToString()) / 1000 - start) <= 0)
				{
                    dQdVData.DTCHECK = "NO";
				}
                 else
				{
                    dQdVData.DTCHECK = "YES";
                }

                dQdVData.dDQDVStartV = dStartVol;
                dQdVData.dDQDVStart = dStartDQDV;
                dQdVData.dDQDVMaxV = dMaxVol;
                dQdVData.dDQDVMax = dMaxDQDV;
                dQdVData.dDQDVEndV = dEndVol;
                dQdVData.dDQDVEnd = dEndDQDV;
                dQdVData.dAreaDQDV1 = dChargeArea;
                dQdVData.dAreaDQDV2 = dDisChargeArea;
                return dQdVData;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetdQdVData() Exception:" + ex.ToString());
                return dQdVData;
            }
        }

        /// <summary>
        /// Compresses old subfolders of DefaultFormPath. No folder name to skip is passed, so the
        /// default argument applies.
        /// </summary>
        public void CompressFormPath(int nTimeInterval)
        {
            try
            {
                LogFile.LogHit(string.Format("开始压缩{0}", (object)this.DefaultFormPath));
                this.CompressData(nTimeInterval, this.DefaultFormPath);
                LogFile.LogHit(string.Format("压缩{0}完成!", (object)this.DefaultFormPath));
            }
            catch (Exception ex)
            {
                LogFile.LogErr("CompressData_C() Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// Same as CompressFormPath, but for Config.BackUpPath, and it leaves any subfolder named
        /// "CompressFile" alone.
        /// </summary>
        private void CompressData_D(int nTimeInterval)
        {
            try
            {
                LogFile.LogHit(string.Format("开始压缩{0}", (object)this.Config.BackUpPath));
                this.CompressData(nTimeInterval, this.Config.BackUpPath, "CompressFile");
                LogFile.LogHit(string.Format("压缩{0}完成!", (object)this.Config.BackUpPath));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Does nothing unless IsBackupData is set.
        /// </summary>
        public void CompressBackupData(int nTimeInterval)
        {
            try
            {
                if (!this.Config.IsBackupData)
                    return;
                LogFile.LogHit(string.Format("开始压缩{0}", (object)this.Config.BackupDataDirectory));
                this.CompressData(nTimeInterval, this._config.BackupDataDirectory);
                LogFile.LogHit(string.Format("压缩{0}完成!", (object)this.Config.BackupDataDirectory));
            }
            catch (Exception ex)
            {
                LogFile.LogErr("CompressData_E() Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// Blank paths are replaced with fixed defaults and written back into Config, so later
        /// readers see the same values. CompressData catches its own exceptions, so the capacity
        /// folder is still processed when the formation folder fails.
        /// </summary>
        private void CompressXWD112Data_D(int nTimeInterval)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(this.Config.FormBackupPath))
                    this.Config.FormBackupPath = "D:\\FormationData";
                if (string.IsNullOrWhiteSpace(this.Config.CapacityBackupPath))
                    this.Config.CapacityBackupPath = "D:\\GradingData";
                string capacityBackupPath = this.Config.FormBackupPath;
                LogFile.LogHit(string.Format("开始压缩化成数据{0}", (object)capacityBackupPath));
                this.CompressData(nTimeInterval, capacityBackupPath, "CompressFile");
                LogFile.LogHit(string.Format("压缩化成数据{0}完成!", (object)capacityBackupPath));
                string path = this.Config.CapacityBackupPath;
                LogFile.LogHit(string.Format("开始压缩分容数据{0}", (object)path));
                this.CompressData(nTimeInterval, path, "CompressFile");
                LogFile.LogHit(string.Format("压缩分容数据{0}完成!", (object)path));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Only immediate subfolders are examined. A missing root is created; it then has no
        /// subfolders, so nothing else happens. A subfolder whose name equals strUncompressed
        /// exactly (case-sensitive) is skipped. Each other subfolder is handled in one of three
        /// ways: deleted recursively if it is empty, queued if its whole days since LastWriteTime
        /// are at least nTimeInterval, and otherwise only logged. Example with nTimeInterval=3: a
        /// folder last written 3 days and 5 hours ago has Days=3 and is queued, while one written 2
        /// days and 23 hours ago has Days=2 and is kept. Zero or a negative value queues every
        /// non-empty folder.
        /// </summary>
        public void CompressData(int nTimeInterval, string strCompressPath, string strUncompressed = "")
        {
            try
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(strCompressPath);
                if (!directoryInfo.Exists)
                {
                    LogFile.LogHit(strCompressPath + "不存在");
                    directoryInfo.Create();
                }
                List<string> foldersToCompress = new List<string>();
                foreach (DirectoryInfo directory in directoryInfo.GetDirectories())
                {
                    DirectoryInfo subDirectory = new DirectoryInfo(directory.FullName);
                    if (!directory.Name.Equals(strUncompressed))
                    {
                        if (subDirectory.GetFiles().Length + subDirectory.GetDirectories().Length == 0)
                            subDirectory.Delete(true);
                        else if ((DateTime.Now - directory.LastWriteTime).Days >= nTimeInterval)
                            foldersToCompress.Add(directory.FullName);
                        else
                            LogFile.LogHit("获取上一次修改" + directory.FullName + "的时间:" + directory.LastAccessTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    }
                }
                // Compression starts only after the whole scan is done. Any exception stops the
                // remaining folders, and it is logged below.
                foreach (string strPath in foldersToCompress)
                    CompressSingleFolder(strPath);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("CompressData() Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// Does nothing unless IsTimerDelHistory is set. Only .7z files sitting directly in
        /// DefaultFormPath are removed, not those in its subfolders.
        /// </summary>
        public void TimerDeteFormPathData()
        {
            try
            {
                if (!this._config.IsTimerDelHistory)
                    return;
                LogFile.LogHit(string.Format("开始删除{0}", (object)this.DefaultFormPath));
                this.DeleteData(this.DefaultFormPath, "*.7z");
                LogFile.LogHit(string.Format("删除{0}完成!", (object)this.DefaultFormPath));
            }
            catch (Exception ex)
            {
                LogFile.LogErr("TimerDeteFormPathData() Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// Same switch and pattern as TimerDeteFormPathData, applied to Config.BackUpPath.
        /// </summary>
        public void DeleteData_D()
        {
            try
            {
                if (!this._config.IsTimerDelHistory)
                    return;
                LogFile.LogHit(string.Format("开始删除{0}历史数据", (object)this.Config.BackUpPath));
                this.DeleteData(this.Config.BackUpPath, "*.7z");
                LogFile.LogHit(string.Format("删除{0}历史数据完成!", (object)this.Config.BackUpPath));
            }
            catch (Exception ex)
            {
                LogFile.LogErr("DeleteData_D() Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// Unlike CompressData, a missing folder is logged as an error and is not created. GetFiles
        /// with a pattern searches only the top directory. One failing delete ends the loop, and
        /// the files after it stay in place.
        /// </summary>
        public void DeleteData(string strDeletePath, string strDeleteType)
        {
            try
            {
                DirectoryInfo directoryInfo = new DirectoryInfo(strDeletePath);
                if (!directoryInfo.Exists)
                {
                    LogFile.LogErr(string.Format("目录{0}不存在", (object)strDeletePath));
                }
                else
                {
                    foreach (FileSystemInfo file in directoryInfo.GetFiles(strDeleteType))
                        File.Delete(file.FullName);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("DeleteData() Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// Writes one temperature column and a time column to HotTrayTempPressureTable.DBF in the
        /// fixture's formation folder. DefaultFormPath is joined to FormationName with no separator
        /// added, so it has to end with one. FileMode.Create replaces any earlier table. Returns
        /// false after sending a tip when no channel has data, a seek fails, or an exception
        /// occurs. The finally block closes both files on every path.
        /// </summary>
        private bool BackUp10PPMCapTemPress(
          FixtureStatus fix,
          List<FixtureConfig> ListFixtureConfig)
        {
            DbfFile dbfFile = new DbfFile(Encoding.Default);
            Common.Ndc.NdcFile ndcFile = new Common.Ndc.NdcFile();
            try
            {
                string filePath = this.DefaultFormPath + fix.FormationName + "\\HotTrayTempPressureTable.DBF";
                dbfFile.Open(filePath, FileMode.Create);
                dbfFile.Header.AddColumn(new DbfColumn("LOCA_TEMP1", DbfColumn.DbfColumnType.Number, 11, 2));
                dbfFile.Header.AddColumn(new DbfColumn("STIME", DbfColumn.DbfColumnType.Character, 30, 0));
                DbfRecord record = new DbfRecord(dbfFile.Header);
                record.AllowDecimalTruncate = true;
                // The grid is never shown; it only holds cell values until the write loop runs.
                DataGridView dataGridView = new DataGridView();
                dataGridView.ColumnCount = 2;
                int devChlIndex = 0;
                LogFile.LogHit(string.Format("导出夹具{0}的温度测试数据", (object)fix.FixtureID));
                if (fix.DicMainNdcPath.ContainsKey(devChlIndex))
                    ndcFile.FilePathMain = fix.DicMainNdcPath[devChlIndex];
                // If the dictionary has no path for channel 0, FilePathMain keeps whatever value
                // it already had.
                if (!ndcFile.OpenFile(true) || (int)ndcFile.DataCount(0, (ushort)0, (byte)0, 0U) == 0)
                {
                    this.SendTip(fix.FixtureID, Leaver.E2PLC, string.Format(Resource.Export10PPM0Send1, new object[0]));
                    int failCount = 0;
                    int chlIndex;
                    // The scan starts again at index 0, so channel 0 is checked a second time.
                    // failCount counts the failures, and it only reaches the full channel count when no
                    // channel has data.
                    for (chlIndex = devChlIndex; chlIndex <= this._config.FloorCountEachFix * this._config.FloorChlCount - 1; ++chlIndex)
                    {
                        if (fix.DicMainNdcPath.ContainsKey(chlIndex))
                            ndcFile.FilePathMain = fix.DicMainNdcPath[chlIndex];
                        if (ndcFile.OpenFile(true) && (int)ndcFile.DataCount(0, (ushort)0, (byte)0, 0U) > 0)
                            break;
                        ++failCount;
                    }
                    if (failCount == this._config.FloorCountEachFix * this._config.FloorChlCount)
                    {
                        this.SendTip(fix.FixtureID, Leaver.E3Shower, string.Format(Resource1.Export10PPM1Send1, (object)fix.FixtureID));
                        return false;
                    }
                }
                // The grid grows to the record count. Rows are filled only when DeviceType is 21
                // or more; otherwise they stay empty.
                int recordCount = (int)ndcFile.DataCount(0, (ushort)0, (byte)0, 0U);
                if (recordCount > dataGridView.RowCount)
                    dataGridView.RowCount = recordCount;
                for (uint recordIndex = 0; (long)recordIndex < (long)ndcFile.DataCount(0, (ushort)0, (byte)0, 0U); ++recordIndex)
                {
                    if ((int)this.DeviceType >= 21)
                    {
                        // Seek's record index is 1-based, which is why recordIndex + 1 is used. Channel
                        // 1 holds the temperature and pressure fields, and channel 0 is sought
                        // again below for the timestamp.
                        ndcFile.Seek(1, recordIndex + 1U, 0, (ushort)0);
                        if (!ndcFile.IsOK())
                        {
                            this.SendTip(fix.FixtureID, Leaver.E3Shower, Resource.Export0Send25);
                            return false;
                        }
                        // Casting to short keeps only the low 16 bits of the masked CCap value and
                        // reads them as a signed number.
                        long mask = AutoLine.DefaultQH_FORMParam;
                        double locaTemp1 = (double)(short)(ndcFile.CCap() & mask);
                        dataGridView.Rows[(int)recordIndex].Cells[0].Value = (object)this.SysUnit.ToDisplayTempStr(locaTemp1.ToString(), false);
                        ndcFile.Seek(0, recordIndex + 1U, 0, (ushort)0);
                        dataGridView.Rows[(int)recordIndex].Cells[1].Value = (object)ndcFile.ATimeStr();
                    }
                }
                // One DbfRecord object is reused for every row, and a column is assigned only when
                // its cell is not null.
                for (int rowIndex = 0; rowIndex < dataGridView.RowCount; ++rowIndex)
                {
                    for (int colIndex = 0; colIndex < dataGridView.ColumnCount; ++colIndex)
                    {
                        if (dataGridView.Rows[rowIndex].Cells[colIndex].Value != null)
                            record[colIndex] = dataGridView.Rows[rowIndex].Cells[colIndex].Value.ToString();
                    }
                    dbfFile.Write(record, true);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                this.SendTip(fix.FixtureID, Leaver.E3Shower, string.Format(Resource1.Export1Send16, (object)ex.Message));
                return false;
            }
            finally
            {
                dbfFile.Close();
                ndcFile.CloseFile();
            }
            return true;
        }

        /// <summary>
        /// Same flow as BackUp10PPMCapTemPress, but it writes four temperatures, a pressure and a
        /// time. Each temperature comes from a separate 16-bit slice of CCap, and the pressure
        /// comes from CEng.
        /// </summary>
        private bool BackUp10PPMFormTemPress(
          FixtureStatus fix,
          List<FixtureConfig> ListFixtureConfig)
        {
            Common.Ndc.NdcFile ndcFile = new Common.Ndc.NdcFile();
            DbfFile dbfFile = new DbfFile(Encoding.Default);
            try
            {
                string filePath = this.DefaultFormPath + fix.FormationName + "\\HotTrayTempPressureTable.DBF";
                dbfFile.Open(filePath, FileMode.Create);
                dbfFile.Header.AddColumn(new DbfColumn("LOCA_TEMP1", DbfColumn.DbfColumnType.Number, 11, 2));
                dbfFile.Header.AddColumn(new DbfColumn("LOCA_TEMP2", DbfColumn.DbfColumnType.Number, 11, 2));
                dbfFile.Header.AddColumn(new DbfColumn("LOCA_TEMP3", DbfColumn.DbfColumnType.Number, 11, 2));
                dbfFile.Header.AddColumn(new DbfColumn("LOCA_TEMP4", DbfColumn.DbfColumnType.Number, 11, 2));
                dbfFile.Header.AddColumn(new DbfColumn("PRESSURE", DbfColumn.DbfColumnType.Number, 21, 3));
                dbfFile.Header.AddColumn(new DbfColumn("STIME", DbfColumn.DbfColumnType.Character, 30, 0));
                DbfRecord record = new DbfRecord(dbfFile.Header);
                record.AllowDecimalTruncate = true;
                DataGridView dataGridView = new DataGridView();
                dataGridView.ColumnCount = 6;
                int devChlIndex = 0;
                LogFile.LogHit(string.Format("导出夹具{0}的温度测试数据", (object)fix.FixtureID));
                if (fix.DicMainNdcPath.ContainsKey(devChlIndex))
                    ndcFile.FilePathMain = fix.DicMainNdcPath[devChlIndex];
                if (!ndcFile.OpenFile(true) || (int)ndcFile.DataCount(0, (ushort)0, (byte)0, 0U) == 0)
                {
                    this.SendTip(fix.FixtureID, Leaver.E2PLC, string.Format(Resource1.Export10PPM1Send3, (object)fix.FixtureID));
                    int failCount = 0;
                    int chlIndex;
                    for (chlIndex = devChlIndex; chlIndex <= this._config.FloorCountEachFix * this._config.FloorChlCount - 1; ++chlIndex)
                    {
                        if (fix.DicMainNdcPath.ContainsKey(chlIndex))
                            ndcFile.FilePathMain = fix.DicMainNdcPath[chlIndex];
                        if (ndcFile.OpenFile(true) && (int)ndcFile.DataCount(0, (ushort)0, (byte)0, 0U) > 0)
                            break;
                        ++failCount;
                    }
                    if (failCount == this._config.FloorCountEachFix * this._config.FloorChlCount)
                    {
                        this.SendTip(fix.FixtureID, Leaver.E3Shower, string.Format(Resource.Export10PPM0Send2, new object[0]));
                        return false;
                    }
                }
                int recordCount = (int)ndcFile.DataCount(0, (ushort)0, (byte)0, 0U);
                if (recordCount > dataGridView.RowCount)
                    dataGridView.RowCount = recordCount;
                for (uint recordIndex = 0; (long)recordIndex < (long)ndcFile.DataCount(0, (ushort)0, (byte)0, 0U); ++recordIndex)
                {
                    if ((int)this.DeviceType >= 21)
                    {
                        ndcFile.Seek(1, recordIndex + 1U, 0, (ushort)0);
                        if (!ndcFile.IsOK())
                        {
                            this.SendTip(fix.FixtureID, Leaver.E3Shower, Resource.Export0Send25);
                            return false;
                        }
                        long mask = AutoLine.DefaultQH_FORMParam;
                        double locaTemp1 = (double)(short)(ndcFile.CCap() & mask);
                        // Shifting by 16, 32 and 48 before masking and casting to short gives the
                        // second, third and fourth signed 16-bit fields.
                        double locaTemp2 = (double)(short)(ndcFile.CCap() >> 16 & mask);
                        double locaTemp3 = (double)(short)(ndcFile.CCap() >> 32 & mask);
                        double locaTemp4 = (double)(short)(ndcFile.CCap() >> 48 & mask);
                        dataGridView.Rows[(int)recordIndex].Cells[0].Value = (object)this.SysUnit.ToDisplayTempStr(locaTemp1.ToString(), false);
                        dataGridView.Rows[(int)recordIndex].Cells[1].Value = (object)this.SysUnit.ToDisplayTempStr(locaTemp2.ToString(), false);
                        dataGridView.Rows[(int)recordIndex].Cells[2].Value = (object)this.SysUnit.ToDisplayTempStr(locaTemp3.ToString(), false);
                        dataGridView.Rows[(int)recordIndex].Cells[3].Value = (object)this.SysUnit.ToDisplayTempStr(locaTemp4.ToString(), false);
                        // CEng is turned into text and parsed as a long, and its low 32 bits are
                        // cast to int, so values above int.MaxValue come out negative. Example:
                        // 1013 becomes 101.3 after the division by 10.
                        int rawPressure = (int)(long.Parse(ndcFile.CEng().ToString()) & (long)uint.MaxValue);
                        dataGridView.Rows[(int)recordIndex].Cells[4].Value = (object)((double)rawPressure / 10.0);
                        // Overwritten on every record, so after the loop fix.Press holds the last
                        // record's pressure.
                        fix.Press = string.Format("{0}", (object)((double)rawPressure / 10.0));
                        ndcFile.Seek(0, recordIndex + 1U, 0, (ushort)0);
                        dataGridView.Rows[(int)recordIndex].Cells[5].Value = (object)ndcFile.ATimeStr();
                    }
                }
                for (int rowIndex = 0; rowIndex < dataGridView.RowCount; ++rowIndex)
                {
                    for (int colIndex = 0; colIndex < dataGridView.ColumnCount; ++colIndex)
                    {
                        if (dataGridView.Rows[rowIndex].Cells[colIndex].Value != null)
                            record[colIndex] = dataGridView.Rows[rowIndex].Cells[colIndex].Value.ToString();
                    }
                    dbfFile.Write(record, true);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                this.SendTip(fix.FixtureID, Leaver.E3Shower, string.Format(Resource1.Export1Send16, (object)ex.Message));
                return false;
            }
            finally
            {
                dbfFile.Close();
                ndcFile.CloseFile();
            }
            return true;
        }

        /// <summary>
        /// Same flow again, with two temperatures: bits 0 to 15 and bits 32 to 47 of CCap, each
        /// read as a signed 16-bit value.
        /// </summary>
        private bool BackUp10PPMSOCTemPress(
          FixtureStatus fix,
          List<FixtureConfig> ListFixtureConfig)
        {
            DbfFile dbfFile = new DbfFile(Encoding.Default);
            Common.Ndc.NdcFile ndcFile = new Common.Ndc.NdcFile();
            try
            {
                string filePath = this.DefaultFormPath + fix.FormationName + "\\HotTrayTempPressureTable.DBF";
                dbfFile.Open(filePath, FileMode.Create);
                dbfFile.Header.AddColumn(new DbfColumn("LOCA_TEMP1", DbfColumn.DbfColumnType.Number, 11, 2));
                dbfFile.Header.AddColumn(new DbfColumn("LOCA_TEMP2", DbfColumn.DbfColumnType.Number, 11, 2));
                dbfFile.Header.AddColumn(new DbfColumn("STIME", DbfColumn.DbfColumnType.Character, 30, 0));
                DbfRecord record = new DbfRecord(dbfFile.Header);
                record.AllowDecimalTruncate = true;
                DataGridView dataGridView = new DataGridView();
                dataGridView.ColumnCount = 3;
                int devChlIndex = 0;
                LogFile.LogHit(string.Format("导出夹具{0}的温度测试数据", (object)fix.FixtureID));
                if (fix.DicMainNdcPath.ContainsKey(devChlIndex))
                    ndcFile.FilePathMain = fix.DicMainNdcPath[devChlIndex];
                if (!ndcFile.OpenFile(true) || (int)ndcFile.DataCount(0, (ushort)0, (byte)0, 0U) == 0)
                {
                    this.SendTip(fix.FixtureID, Leaver.E2PLC, string.Format(Resource1.Export10PPM1Send3, (object)fix.FixtureID));
                    int failCount = 0;
                    int chlIndex;
                    for (chlIndex = devChlIndex; chlIndex <= this._config.FloorCountEachFix * this._config.FloorChlCount - 1; ++chlIndex)
                    {
                        if (fix.DicMainNdcPath.ContainsKey(chlIndex))
                            ndcFile.FilePathMain = fix.DicMainNdcPath[chlIndex];
                        if (ndcFile.OpenFile(true) && (int)ndcFile.DataCount(0, (ushort)0, (byte)0, 0U) > 0)
                            break;
                        ++failCount;
                    }
                    if (failCount == this._config.FloorCountEachFix * this._config.FloorChlCount)
                    {
                        this.SendTip(fix.FixtureID, Leaver.E3Shower, string.Format(Resource.Export10PPM0Send2, new object[0]));
                        return false;
                    }
                }
                int recordCount = (int)ndcFile.DataCount(0, (ushort)0, (byte)0, 0U);
                if (recordCount > dataGridView.RowCount)
                    dataGridView.RowCount = recordCount;
                for (uint recordIndex = 0; (long)recordIndex < (long)ndcFile.DataCount(0, (ushort)0, (byte)0, 0U); ++recordIndex)
                {
                    if ((int)this.DeviceType >= 21)
                    {
                        ndcFile.Seek(1, recordIndex + 1U, 0, (ushort)0);
                        if (!ndcFile.IsOK())
                        {
                            this.SendTip(fix.FixtureID, Leaver.E3Shower, Resource.Export0Send25);
                            return false;
                        }
                        long mask = AutoLine.DefaultQH_FORMParam;
                        double locaTemp1 = (double)(short)(ndcFile.CCap() & mask);
                        double locaTemp2 = (double)(short)(ndcFile.CCap() >> 32 & mask);
                        dataGridView.Rows[(int)recordIndex].Cells[0].Value = (object)this.SysUnit.ToDisplayTempStr(locaTemp1.ToString(), false);
                        dataGridView.Rows[(int)recordIndex].Cells[1].Value = (object)this.SysUnit.ToDisplayTempStr(locaTemp2.ToString(), false);
                        ndcFile.Seek(0, recordIndex + 1U, 0, (ushort)0);
                        dataGridView.Rows[(int)recordIndex].Cells[2].Value = (object)ndcFile.ATimeStr();
                    }
                }
                for (int rowIndex = 0; rowIndex < dataGridView.RowCount; ++rowIndex)
                {
                    for (int colIndex = 0; colIndex < dataGridView.ColumnCount; ++colIndex)
                    {
                        if (dataGridView.Rows[rowIndex].Cells[colIndex].Value != null)
                            record[colIndex] = dataGridView.Rows[rowIndex].Cells[colIndex].Value.ToString();
                    }
                    dbfFile.Write(record, true);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                this.SendTip(fix.FixtureID, Leaver.E3Shower, string.Format(Resource1.Export1Send16, (object)ex.Message));
                return false;
            }
            finally
            {
                dbfFile.Close();
                ndcFile.CloseFile();
            }
            return true;
        }

        /// <summary>
        /// Builds the name head_third_resource_fixture_timestamp, stores it with its full path on
        /// fix, and returns both through the ref parameters. There is no try block here, so a
        /// missing DictStepFile key or a step file name with fewer than three '-'-separated parts
        /// throws to the caller.
        /// </summary>
        private void Set10PPMFileName(
          FixtureStatus fix,
          FixtureConfig item,
          ref string strFileName,
          ref string strPath,
          ref string strFirst)
        {
            // DictStepFile is looked up by FixtureID-1. Example: a step file named "AB-x-C12-y"
            // gives the head "AB" and the third part "C12".
            string stepFileHead = fix.DictStepFile[fix.FixtureID - 1].Substring(0, 2);
            string stepFileThirdPart = fix.DictStepFile[fix.FixtureID - 1].Split(new string[1]
            {
        "-"
            }, StringSplitOptions.None)[2];
            string mesResource = this._config.MesResource;
            // In start modes 12, 22 and 23, fixtures 1-4, 5-8 and 9-12 use Resource1, Resource2
            // and Resource3 respectively, but only when that value is not blank; otherwise
            // MesResource stays. A FixtureID above 12 also keeps MesResource.
            if ((int)this.StartModee == 12 || (int)this.StartModee == 22 || (int)this.StartModee == 23)
            {
                if (fix.FixtureID <= 4)
                {
                    if (!string.IsNullOrWhiteSpace(this._config.Resource1))
                        mesResource = this._config.Resource1;
                }
                else if (fix.FixtureID >= 5 && fix.FixtureID <= 8)
                {
                    if (!string.IsNullOrWhiteSpace(this._config.Resource2))
                        mesResource = this._config.Resource2;
                }
                else if (fix.FixtureID >= 9 && fix.FixtureID <= 12 && !string.IsNullOrWhiteSpace(this._config.Resource3))
                    mesResource = this._config.Resource3;
            }
            else if (SystemSet.IsLY3PtProj(this.StartModee))
            {
                string ftsResource;
                this.CheckFTSDevResource(fix.FixtureID, out ftsResource);
                mesResource = ftsResource;
            }
            else if (!string.IsNullOrWhiteSpace(this._config.MesResource))
                mesResource = this._config.MesResource;
            // A blank result from any branch falls back to a fixed resource string.
            if (string.IsNullOrWhiteSpace(mesResource))
                mesResource = "CTXX125A";
            DateTime now = DateTime.Now;
            int year = now.Year;
            int month = now.Month;
            int day = now.Day;
            int hour = now.Hour;
            int minute = now.Minute;
            int second = now.Second;
            // The timestamp has a four-digit year followed by two-digit month, day, hour, minute
            // and second, with no separators.
            string timeStamp = string.Format("{0}{1:00}{2:00}{3:00}{4:00}{5:00}", (object)year, (object)month, (object)day, (object)hour, (object)minute, (object)second);
            // The first call with an empty strFirst fixes the timestamp, and later calls sharing
            // strFirst reuse it so that their names match. The date folder below always uses the
            // current date, even when the timestamp was reused.
            if (strFirst == "")
                strFirst = timeStamp;
            else
                timeStamp = strFirst;
            strFileName = stepFileHead + "_" + stepFileThirdPart + "_" + mesResource + "_" + fix.FixtureID.ToString() + "_" + timeStamp;
            // The default is written back into _config, so later calls and readers see it.
            if (string.IsNullOrWhiteSpace(this._config.BackUpPath))
                this._config.BackUpPath = "D:\\backupdata";
            strPath = this._config.BackUpPath + "\\" + string.Format("{0}-{1:00}-{2:00}", (object)year, (object)month, (object)day) + "\\";
            strPath += strFileName;
            fix.BaseDataPath = strPath;
            fix.StrFileName = strFileName;
        }
    }
}
