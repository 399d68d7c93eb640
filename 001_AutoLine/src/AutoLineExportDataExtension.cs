/*
 * Exports formation-fixture test data to DBF files and gathers per-channel test metadata from
 * MySQL servers for schedule and cell-name records. BackUpMiniCellTemPress reads each layer's
 * channel data files through NdcFile, stages the values in an off-screen DataGridView, then writes
 * one DBF record per grid row. The Get* helpers query server tables by device uid, unit, channel
 * and test id. SetScheduleTable and SetCellNameTable combine those results with channel status and
 * file names to fill a ScheduleTable or CellNameTable. DelRepeatData drops duplicate schedule
 * entries, CreateScheduleTableFile defines the schedule DBF layout, and MoveDBFFileTo relocates a
 * DBF into the compress folder and renames it with the formation name and a timestamp.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data;
using Common;
using Common.DBF;
using Common.Ndc;
using Network;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using System.Linq;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Builds HotTrayTempPressureTable.DBF in the formation folder and returns true once every
        /// grid row is written, false on any read or write failure. The layout is
        /// FloorCountEachFix+1 TEMP columns, then PRESSURE, then STIME. With 4 layers that gives
        /// TEMP1..TEMP5, PRESSURE and STIME, which is 7 columns.
        /// </summary>
        private bool BackUpMiniCellTemPress(FixtureStatus fix, List<FixtureConfig> ListFixtureConfig)
        {
            // The DBF is written with the system default code page, and it is closed in the
            // finally block on every path.
            DbfFile odbf = new DbfFile(Encoding.Default);
            try
            {
                String strDBFPath = DefaultFormPath + fix.FormationName + "\\HotTrayTempPressureTable.DBF";
                // FileMode.Create replaces any table left by an earlier export of the same
                // formation.
                odbf.Open(strDBFPath, System.IO.FileMode.Create);     //创建文件
                // There is one more TEMP column than there are layers because the last layer fills
                // two adjacent TEMP cells, i and i+1.
                for (int i = 0; i < this._config.FloorCountEachFix + 1; i++)
                {
                    odbf.Header.AddColumn(new DbfColumn(String.Format("TEMP{0}", i + 1), DbfColumn.DbfColumnType.Number, 11, 2));
                }
                odbf.Header.AddColumn(new DbfColumn("PRESSURE", DbfColumn.DbfColumnType.Number, 21, 2));
                odbf.Header.AddColumn(new DbfColumn("STIME", DbfColumn.DbfColumnType.Character, 34, 0));

                DbfRecord drHtmlFile = new DbfRecord(odbf.Header);
                drHtmlFile.AllowDecimalTruncate = true;

                // The grid is only an in-memory row/column buffer and is never shown. Its column
                // count equals the DBF column count: with 4 layers, TEMP uses indices 0..4,
                // PRESSURE is index 5 (FloorCountEachFix+1) and STIME is index 6.
                DataGridView dgvEngCap = new DataGridView();
                dgvEngCap.ColumnCount = this._config.FloorCountEachFix + 1 + 2;
                // Turning off the new-row placeholder keeps RowCount equal to the number of data
                // rows, so no extra blank record is written.
                dgvEngCap.AllowUserToAddRows = false;
                for (int i = 0; i < this._config.FloorCountEachFix; i++)
                {
                    // nChl is the zero-based first channel of layer i. With FloorChlCount 8, layer
                    // i=2 covers channels 16..23, which the log shows as 17--24.
                    int nChl = i * this._config.FloorChlCount;

                    LogFile.LogHit(String.Format("导出夹具{0}，层板{1}：通道{2}--{3}的温度和压力测试数据", fix.FixtureID, i + 1, nChl + 1, (i + 1) * this._config.FloorChlCount));
                    // A single NdcFile is reused for every channel of the layer. After the loop it
                    // points at the last channel read successfully, and that file supplies the rows for
                    // the whole layer.
                    using (NdcFile ndc = new NdcFile())
                    {
                        // nErrorFileNum counts channels whose file would not open or held no
                        // records. strLastGoodPath remembers the last file that passed both checks
                        // and IsOK.
                        int nErrorFileNum = 0;
                        string strLastGoodPath = null;
                        for (int iTempChl = nChl; iTempChl <= nChl + this._config.FloorChlCount - 1; iTempChl++)
                        {
                            // When a channel has no path entry, FilePathMain keeps the previous
                            // channel's path, so that file is opened again for this channel.
                            if (fix.DicMainNdcPath.ContainsKey(iTempChl))
                            {
                                ndc.FilePathMain = fix.DicMainNdcPath[iTempChl];
                            }

                            if (false == ndc.OpenFile(true) || ndc.DataCount(0, 0, 0, 0) <= 0)   //打开数据文件
                            {
                                nErrorFileNum++;
                                continue;
                            }
                            // Seeking to the final record means IsOK and WorkType below describe
                            // the file's last record.
                            ndc.Seek(0, ndc.DataCount(0, 0, 0, 0), 0, 0);
                            // A record that fails IsOK skips the channel without counting it as an
                            // error and without making it the last good path.
                            if (false == ndc.IsOK())
                            {
                                continue;
                            }
                            strLastGoodPath = ndc.FilePathMain;

                            // The scan stops at the first channel whose last record is neither
                            // CC_CHG nor CCCV_CHG. If every channel ends in one of those charge
                            // types, the last good channel's file is the one used.
                            if (Common.WorkType.type.CC_CHG != Common.WorkType.ToType(ndc.WorkType()) && Common.WorkType.type.CCCV_CHG != Common.WorkType.ToType(ndc.WorkType()))
                            {
                                break;
                            }
                        }

                        // The layer is skipped only when every one of its channels failed to open
                        // or was empty. Its grid cells then stay null and are written as "0".
                        if (nErrorFileNum == this._config.FloorChlCount)
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.None, string.Format(Common.Resource.Resource1.Export1Send15, i + 1));
                            continue;
                        }

                        // The instance may have moved on to a later file that failed. This reopens
                        // the remembered good file so the rows come from it.
                        if (strLastGoodPath != null && ndc.FilePathMain != strLastGoodPath)
                        {
                            ndc.FilePathMain = strLastGoodPath;
                            ndc.OpenFile(true);
                        }
                        uint NumRows = ndc.DataCount(0, 0, 0, 0);

                        LogFile.LogHit(string.Format("<==BackUpMiniCellTemPress() ndc.DataCount(0):{0}", NumRows));
                        // The grid grows to the record count of the longest layer. Shorter layers
                        // leave their trailing cells null.
                        if (NumRows > dgvEngCap.RowCount)
                        {
                            dgvEngCap.RowCount = (int)NumRows;
                        }

                        // ii is the zero-based grid row, while Seek addresses records from 1,
                        // hence ii+1.
                        for (uint ii = 0; ii < ndc.DataCount(0, 0, 0, 0); ii++)
                        {
                            // For device types below BTT every row is skipped, so the whole layer
                            // is written as zeros.
                            if (DeviceType < Common.DevType.type.BTT)
                            {
                                continue;
                            }
                            // The timestamp is read with first Seek argument 0. The values read
                            // after the Seek with argument 1 below come from that second view of
                            // the same record.
                            ndc.Seek(0, ii + 1, 0, 0);              //转到第一个数据
                            String atime = ndc.ATimeStr();
                            ndc.Seek(1, ii + 1, 0, 0);
                            if (false == ndc.IsOK())
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.PC, Common.Resource.Resource.Export0Send25 + ndc.FilePathMain);
                                return false;
                            }
                            if (StartModee == Common.SystemSet.StartMode.TServer)
                            {
                                // The last layer writes two TEMP cells and no pressure or time.
                                // Cell i gets Temp(), and cell i+1 gets the high 16 bits of
                                // CCap(); for example, 0x00C80064 >> 16 & 0xFFFF = 0xC8 = 200.
                                // PRESSURE and STIME for the row therefore come from earlier
                                // layers.
                                if (i == this._config.FloorCountEachFix - 1)
                                {
                                    dgvEngCap.Rows[(int)ii].Cells[i].Value = SysUnit.ToDisplayTempStr(ndc.Temp().ToString(), false);
                                    dgvEngCap.Rows[(int)ii].Cells[i + 1].Value = SysUnit.ToDisplayTempStr(((ndc.CCap() >> 16) & 0xFFFF).ToString(), false);
                                }
                                else
                                {
                                    dgvEngCap.Rows[(int)ii].Cells[i].Value = SysUnit.ToDisplayTempStr(ndc.Temp().ToString(), false);
                                    // PRESSURE and STIME are shared by every layer in a row. Each
                                    // non-last layer overwrites them, so the surviving values come
                                    // from the highest non-last layer that has data in that row.
                                    dgvEngCap.Rows[(int)ii].Cells[this._config.FloorCountEachFix + 1].Value = GetPress(ndc.DEng()).ToString();
                                    // The instance is switched back to argument 0 because the time
                                    // must be read from that view after the Seek(1, ...) above.
                                    ndc.Seek(0, ii + 1, 0, 0);              //转到第一个数据
                                    dgvEngCap.Rows[(int)ii].Cells[this._config.FloorCountEachFix + 2].Value = ndc.ATimeStr();
                                }
                            }
                            else
                            {
                                if (i == this._config.FloorCountEachFix - 1)
                                {
                                    // Outside TServer mode, the last layer puts CCap() in cell i
                                    // and the low 16 bits of DEng() in cell i+1, read as a signed
                                    // short. For example, 0x0000FFF6 gives (short)0xFFF6 = -10.
                                    dgvEngCap.Rows[(int)ii].Cells[i].Value = SysUnit.ToDisplayTempStr(ndc.CCap().ToString(), false);
                                    dgvEngCap.Rows[(int)ii].Cells[i + 1].Value = SysUnit.ToDisplayTempStr((((short)(ndc.DEng() & 0xFFFF)).ToString()), false);
                                }
                                else
                                {
                                    dgvEngCap.Rows[(int)ii].Cells[i].Value = SysUnit.ToDisplayTempStr((ndc.CCap()).ToString(), false);
                                    // CEng() goes through its string form to Int64 and is divided
                                    // by 10, so 1234 becomes 123.4.
                                    dgvEngCap.Rows[(int)ii].Cells[this._config.FloorCountEachFix + 1].Value = ((Int64.Parse(ndc.CEng().ToString())) / 10d).ToString();
                                    // atime was captured before the Seek with argument 1, so no
                                    // re-seek is needed here, unlike the TServer branch.
                                    dgvEngCap.Rows[(int)ii].Cells[this._config.FloorCountEachFix + 2].Value = atime;
                                }
                            }
                        }
                    }
                }
                //开始处理数据
                for (int i = 0; i < dgvEngCap.RowCount; i++)
                {
                    // j indexes both the grid column and the DBF field. These line up because both
                    // were built with the same column count in the same order.
                    for (int j = 0; j < dgvEngCap.ColumnCount; j++)
                    {
                        if (dgvEngCap.Rows[i].Cells[j].Value != null)
                        {
                            // Three characters are reserved for the decimal point and two
                            // decimals. TEMP fields of width 11 get a limit of 8, and the same
                            // subtraction also applies to the STIME text field.
                            int nlength = drHtmlFile[j].Length - 3;       // 减去小数点和小数位数
                            String strData = dgvEngCap.Rows[i].Cells[j].Value.ToString();
                            drHtmlFile[j] = JudgeStringLimitLength(strData, nlength);
                        }
                        else
                        {
                            // Null cells become "0". This covers skipped layers, rows past a
                            // shorter file's end, and device types below BTT, and it includes the
                            // STIME text field.
                            drHtmlFile[j] = "0";
                        }
                    }
                    // One record object is reused for every row. This is correct because every
                    // field is reassigned before each write, so no value carries over between
                    // rows.
                    odbf.Write(drHtmlFile, true); //写入文件
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception aborts the export with false. The finally block still closes the
                // file, which may already contain the rows written so far.
                LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.PC, string.Format(Common.Resource.Resource1.Export1Send16, ex.Message));
                return false;
            }
            finally
            {
                odbf.Close();
            }
        }

        /// <summary>
        /// 从服务器获取该通道的开始时间
        /// </summary>
        private void GetStartTime(FixtureStatus fix, FixtureConfig item, uint nTestID, ref string strStartTime)
        {
            // Leaves strStartTime unchanged when the channel is not found, the table name is
            // blank, or no row matches, so callers pre-set it. On success it is formatted as
            // yyyy-MM-dd HH:mm:ss, which SetFileName splits apart.
            Channel mchl = LookForChl(fix.FixtureID, item);
            if (null == mchl)
            {
                return;
            }
            string strQuery = String.Empty;
            DataView dv;
            string strTableName = String.Empty;
            // Servers at Version8 or later store tests in per-test tables whose suffix is looked
            // up and appended to h_test. Older servers are queried on plain h_test.
            if (_client.SvrVersion >= (uint)ProtocolVersion.Version8)
            {
                strTableName = Common.MySql.LookForTableName(this._client.SvrIP, this.DeviceType, (int)mchl.DevID, (int)mchl.UnitID, mchl.ChlID, nTestID);
                if (String.IsNullOrWhiteSpace(strTableName))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.PC, string.Format(Common.Resource.Resource1.Export1Send17, item.Remark));
                    return;
                }
            }
            // The query matches on the composite device uid plus unit, channel and test id. LIMIT
            // 1 means only the first matching row is used.
            strQuery = "select start_time from h_test" + strTableName +
                " where dev_uid = " + ValueValidate.MakeDevUid((byte)this.DeviceType, (int)mchl.DevID).ToString() +
                    " and unit_id = " + mchl.UnitID.ToString() +
                    " and chl_id = " + mchl.ChlID.ToString() +
                    " and test_id = " + nTestID.ToString() +
                    " LIMIT 1";
            dv = MySqlHelper.Execute(this._client.SvrIP, strQuery);
            if (dv.Count <= 0)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.PC, string.Format(Common.Resource.Resource1.Export1Send17, item.Remark));
                return;
            }
            DateTime dtStartTime = Sql.ParseDateTime(dv, 0, NdcFile.DBF_ST);
            strStartTime = dtStartTime.ToString("yyyy-MM-dd HH:mm:ss");
            return;
        }
        /// <summary>
        /// Mirrors GetStartTime but reads end_time through the NdcFile.DBF_END_TIME column.
        /// strEndTime is left unchanged on every failure path.
        /// </summary>
        private void GetEndTimeData(FixtureStatus fix, FixtureConfig item, uint nTestID, ref string strEndTime)
        {
            Channel mchl = LookForChl(fix.FixtureID, item);
            if (null == mchl)
            {
                return;
            }
            string strQuery = String.Empty;
            DataView dv;
            string strTableName = String.Empty;
            if (_client.SvrVersion >= (uint)ProtocolVersion.Version8)
            {
                strTableName = Common.MySql.LookForTableName(this._client.SvrIP, this.DeviceType, (int)mchl.DevID, (int)mchl.UnitID, mchl.ChlID, nTestID);
                if (String.IsNullOrWhiteSpace(strTableName))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.PC, string.Format(Common.Resource.Resource1.Export1Send17, item.Remark));
                    return;
                }
            }
            strQuery = "select end_time from h_test" + strTableName +
                " where dev_uid = " + ValueValidate.MakeDevUid((byte)this.DeviceType, (int)mchl.DevID).ToString() +
                    " and unit_id = " + mchl.UnitID.ToString() +
                    " and chl_id = " + mchl.ChlID.ToString() +
                    " and test_id = " + nTestID.ToString() +
                    " LIMIT 1";
            dv = MySqlHelper.Execute(this._client.SvrIP, strQuery);
            if (dv.Count <= 0)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.PC, string.Format(Common.Resource.Resource1.Export1Send17, item.Remark));
                return;
            }
            DateTime dtEndTime = Sql.ParseDateTime(dv, 0, NdcFile.DBF_END_TIME);
            strEndTime = dtEndTime.ToString("yyyy-MM-dd HH:mm:ss");

            return;
        }
        /// <summary>
        /// 从服务器获取该通道的工步名字
        /// </summary>
        private void GetStepNameAndTestName(FixtureStatus fix, FixtureConfig item, uint nTestID, ref string strStepName, ref string strTestName, ref string strBatchNo)
        {
            // Fills the step name, test name and batch number from the test's server row, and
            // records the step name on the fixture. The outputs are left unchanged if the channel
            // or the row is missing.
            Channel mchl = LookForChl(fix.FixtureID, item);
            if (null == mchl)
            {
                return;
            }
            string strQuery = String.Empty;
            DataView dv;
            // Servers before Version8 keep these fields in test_note. Newer ones use the per-test
            // h_test table.
            String strTableName = "test_note";
            if (_client.SvrVersion >= (uint)ProtocolVersion.Version8)
            {
                strTableName = "h_test" + Common.MySql.LookForTableName(this._client.SvrIP, this.DeviceType, (int)mchl.DevID, (int)mchl.UnitID, mchl.ChlID, nTestID);
                if (String.IsNullOrWhiteSpace(strTableName))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.PC, string.Format(Common.Resource.Resource1.Export1Send18, item.Remark));
                    return;
                }
            }
            strQuery = "select step_name,test_name,batch_no from " + strTableName +
                " where dev_uid = " + ValueValidate.MakeDevUid((byte)this.DeviceType, (int)mchl.DevID).ToString() +
                    " and unit_id = " + mchl.UnitID.ToString() +
                    " and chl_id = " + mchl.ChlID.ToString() +
                    " and test_id = " + nTestID.ToString() +
                    " LIMIT 1";
            dv = MySqlHelper.Execute(this._client.SvrIP, strQuery);
            if (dv.Count <= 0)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.PC, string.Format(Common.Resource.Resource1.Export1Send18, item.Remark));
                return;
            }
            string strResult = Sql.ParseStr(dv, 0, "step_name");
            // Step names containing ".xml" in any letter case are decoded as UTF-8 for the
            // server's version. All other step names are treated as GBK.
            if (strResult.ToLower().IndexOf(".xml") >= 0)
            {
                strStepName = Common.MySql.Utf8ToUnicode(strResult, this._client.SvrVersion);
            }
            else
            {
                strStepName = Common.StrChg.GbkToUnicode(strResult);
            }

            strTestName = Sql.ParseStr(dv, 0, "test_name");
            strBatchNo = Sql.ParseStr(dv, 0, "batch_no");
            // A new dictionary is created on every call, so DictStepFile holds only this fixture's
            // entry, keyed by FixtureID-1.
            fix.DictStepFile = new Dictionary<int, string>(); //将工步都存到一个文件里
            if (fix.DictStepFile.ContainsKey(fix.FixtureID - 1))
                fix.DictStepFile[fix.FixtureID - 1] = strStepName;
            else
                fix.DictStepFile.Add(fix.FixtureID - 1, strStepName);
            // StepFile keeps the full step name, including any extension, because the trim below
            // changes only the local copy returned to the caller.
            fix.StepFile = strStepName;

            if (this._sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.TServer2DigitalBat && strStepName.Length >= 4)
            {
                //多1数采服务器支持带.xml的工步文件名，需要换成和多1数采服务器一样不带.xml扩展名的工步名
                strStepName = strStepName.Substring(0, strStepName.Length - 4);
            }
            return;
        }
        /// <summary>
        /// Builds the data file name as the computer id, a letter, a two-digit unit number and a
        /// compact time code. It also builds the folder path BackUpPath\TestName\yyyyMMdd.
        /// </summary>
        private void SetFileName(FixtureStatus fix, FixtureConfig item, string strStartTime, string strTestName, ref string strFileName, ref string strPath)
        {
            strFileName = Common.ComputerName.GetAtlComID(false); //获取工控上位机id
            // Each device contributes 8 units. DevID 2 with UnitID 3 gives nUnit 11.
            int nUnit = item.UnitID + (item.DevID - 1) * 8;
            if (nUnit <= 8)
            {
                // The letter is offset by 4 per fixture. For nUnit 11, fixture 1 gives 'B' and
                // fixture 2 gives 'F'.
                strFileName += ((char)('A' + (fix.FixtureID - 1) * 4)).ToString();
            }
            else if (nUnit > 8 && nUnit <= 16)
            {
                strFileName += ((char)('B' + (fix.FixtureID - 1) * 4)).ToString();
            }
            else if (nUnit > 16 && nUnit <= 24)
            {
                // When nUnit is above 24, no letter is appended.
                strFileName += ((char)('C' + (fix.FixtureID - 1) * 4)).ToString();
            }
            strFileName += (String.Format("{0:00}", item.UnitID + (item.DevID - 1) * 8));
            // Expects the yyyy-MM-dd HH:mm:ss form from GetStartTime. A string that does not split
            // into at least five numeric parts makes int.Parse or indexing throw.
            string[] strDateTime = strStartTime.Split(new string[] { "-", " ", ":" }, StringSplitOptions.None);
            int Year = int.Parse(strDateTime[0]);
            int Month = int.Parse(strDateTime[1]);
            int Day = int.Parse(strDateTime[2]);
            int Hour = int.Parse(strDateTime[3]);
            int Minute = int.Parse(strDateTime[4]);
            // The time code is the last digit of the year, the month as one hex digit, then day,
            // hour and minute as two digits each. For example, month 12, day 5, 08:07 gives
            // "C050807" after the year digit.
            strFileName += (string.Format("{0}{1:X}{2:00}{3:00}{4:00}", Year % 10, Month, Day, Hour, Minute));
            if (String.IsNullOrWhiteSpace(this._config.BackUpPath))
            {
                // A blank backup path is replaced with the default and written back to the config,
                // so later calls see the default too.
                this._config.BackUpPath = @"D:\backupdata";
            }
            strPath = this._config.BackUpPath + "\\" + strTestName + "\\";
            strPath = strPath + string.Format("{0}{1:00}{2:00}", Year, Month, Day);
            return;
        }
        /// <summary>
        /// Sets nStatus to a status code and returns false on lookup or file failures. The code
        /// stays 100 unless a rule matches. It is 0 when a finish record with status 106 exists or
        /// the work type is 0, 4 when the last record's step type is 13, and 2 or 3 from the
        /// matching work type.
        /// </summary>
        private bool GetChannelStatus(FixtureStatus fix, FixtureConfig item, uint nTestID, ref int nStatus)
        {
            Channel mchl = LookForChl(fix.FixtureID, item, false);
            if (null == mchl)
            {
                return false;
            }
            nStatus = 100;
            string strQuery = String.Empty;
            DataView dv;
            string strTableName = String.Empty;
            // The version is read from the channel's own server, and the query below runs on
            // that server too.
            if (Common.MySql.GetSvrVersion(mchl.SvrIP, false) >= (uint)ProtocolVersion.Version8)
            {
                strTableName = Common.MySql.LookForTableName(mchl.SvrIP, mchl.DevType, (int)mchl.DevID, (int)mchl.UnitID, mchl.ChlID, nTestID);
                if (String.IsNullOrWhiteSpace(strTableName))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.PC, string.Format(Common.Resource.Resource1.Export1Send18, item.Remark));
                    return false;
                }
            }
            // Counts finish records for this test with finish_status 106. The device uid uses
            // this.DeviceType, while the table lookup above uses the channel's DevType.
            strQuery = "select COUNT(test_id) from bts_dfdata_finish" + strTableName +
                " where dev_uid = " + ValueValidate.MakeDevUid((byte)this.DeviceType, (int)mchl.DevID).ToString() +
                    " and unit_id = " + mchl.UnitID.ToString() +
                    " and chl_id = " + mchl.ChlID.ToString() +
                    " and test_id = " + nTestID.ToString() +
                    " and finish_status = 106";
            dv = MySqlHelper.Execute(mchl.SvrIP, strQuery);
            if (dv.Count < 0)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.PC, string.Format(Common.Resource.Resource1.Export1Send18, item.Remark));
                return false;
            }
            // A positive count settles the status as 0 without opening the channel's data file.
            if (Sql.ParseInt32(dv, 0, "COUNT(test_id)") > 0)
            {
                nStatus = 0;
                return true;
            }
            try
            {
                LogFile.LogHit(string.Format("导出夹具{0}通道{1}的测试数据", fix.FixtureID, item.Remark));
                using (NdcFile ndc = new NdcFile())
                {
                    // The data file path is keyed by item.Index. Without an entry, FilePathMain
                    // keeps its default.
                    if (fix.DicMainNdcPath.ContainsKey(item.Index))
                    {
                        ndc.FilePathMain = fix.DicMainNdcPath[item.Index];
                    }
                    if (false == ndc.OpenFile(true))
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.PC, string.Format(Common.Resource.Resource1.Export1Send9, item.Remark));
                        LogFile.LogErr(string.Format("导出数据失败，通道{0}打开数据失败", item.Remark));
                        return false;
                    }
                    // For device types below BTT the file is opened but not inspected, and the
                    // method returns true with nStatus still 100.
                    if (DeviceType >= Common.DevType.type.BTT)
                    {
                        if (ndc.DataCount(0, 0, 0, 0) == 0)
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.PC, string.Format(Common.Resource.Resource1.Export1Send21, item.Index));
                            return false;
                        }
                        // Seeking to the final record makes StepType and WorkType describe where
                        // the test ended.
                        ndc.Seek(0, ndc.DataCount(0, 0, 0, 0), 0, 0);
                        if (false == ndc.IsOK())
                        {
                            return false;
                        }
                        if (13 == ndc.StepType())
                        {
                            nStatus = 4;
                            return true;
                        }
                        // Work types other than 0, 2 and 3 leave nStatus at 100.
                        int nWorkType = (int)Common.WorkType.ToType(ndc.WorkType());
                        if (nWorkType == 0)
                        {
                            nStatus = 0;
                        }
                        else if (2 == nWorkType)
                        {
                            nStatus = 2;
                        }
                        else if (3 == nWorkType)
                        {
                            nStatus = 3;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.PC, string.Format(Common.Resource.Resource2.Export2Send1, item.Index, ex.Message));
                return false;
            }
            return true;
        }
        /// <summary>
        /// Fills a ScheduleTable for one channel. Channel status is checked first and aborts on
        /// failure; only then are step, test and start-time metadata gathered. nPosit is passed
        /// through to GetZoneNo. Returns false after reporting any failure or exception.
        /// </summary>
        private bool SetScheduleTable(FixtureStatus fix, FixtureConfig item, ref ScheduleTable scheduleTableData, ref string strBatchNo, ref string strFirstTime, int nPosit = 0)
        {
            int nStatus = 100;
            string strStepName = "";
            string strTestName = "";
            string strStartTime = "";
            string strFileName = "";
            string strPath = "";
            try
            {
                uint nTestID = GetTestID(fix, item);
                if (!GetChannelStatus(fix, item, nTestID, ref nStatus))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.PC, Common.Resource.Resource.Export0Send26);
                    return false;
                }
                Channel mchl = LookForChl(fix.FixtureID, item, false);
                if (null == mchl)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.PC, string.Format(Common.Resource.Resource1.Export1Send11, item.Remark));
                    return false;
                }
                // These two helpers do not report failure to the caller. If their lookups fail,
                // the fields stay empty strings and the table is still filled.
                GetStepNameAndTestName(fix, item, nTestID, ref strStepName, ref strTestName, ref strBatchNo);
                GetStartTime(fix, item, nTestID, ref strStartTime);
                // CATL modes other than TServer2DigitalBat name files through Set10PPMFileName,
                // which also supplies the path and strFirstTime.
                if (Common.SystemSet.IsCATL(StartModee) && StartModee != Common.SystemSet.StartMode.TServer2DigitalBat)
                {
                    Set10PPMFileName(fix, item, ref strFileName, ref strPath, ref strFirstTime);
                }
                else
                {
                    SetFileName(fix, item, strStartTime, ref strFileName);
                    strPath = GetCellDataPath(strTestName, strStartTime);
                }
                // OverFlag is derived from the status code set by GetChannelStatus.
                scheduleTableData.OverFlag = GetOverFlag(nStatus);
                scheduleTableData.DeviceNo = GetDeviceNo(fix, item, mchl);
                scheduleTableData.MachineID = GetComputerID(scheduleTableData.DeviceNo);
                scheduleTableData.ZoneNo = GetZoneNo(fix, item, mchl, nPosit);
                scheduleTableData.Schedule = strStepName;
                scheduleTableData.TestName = strTestName;
                scheduleTableData.FileName = strFileName;
                scheduleTableData.Path = strPath;
                scheduleTableData.StartTime = strStartTime;
                // EndTime is the local clock at the moment the record is built.
                scheduleTableData.EndTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.PC, string.Format(Common.Resource.Resource1.Export1Send22, ex.Message));
                return false;
            }
            return true;
        }
        /// <summary>
        /// Fills a CellNameTable for one channel. Unlike SetScheduleTable, it skips the
        /// channel-status check and instead requires a non-blank barcode for the test. nPosit is
        /// passed through to GetChannelIndex.
        /// </summary>
        private bool SetCellNameTable(FixtureStatus fix, FixtureConfig item, ref CellNameTable cellNameTableData, ref string strBatchNo, ref string strFirst, int nPosit = 0)
        {
            string strStepName = "";
            string strTestName = "";
            string strStartTime = "";
            string strFileName = "";
            string strPath = "";
            try
            {
                uint nTestID = GetTestID(fix, item);
                Channel mchl = LookForChl(fix.FixtureID, item, false);
                if (null == mchl)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.PC, string.Format(Common.Resource.Resource1.Export1Send11, item.Remark));
                    return false;
                }
                string strBarcode = GetBarcode(mchl, nTestID);
                if (String.IsNullOrWhiteSpace(strBarcode))
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.PC, string.Format(Common.Resource.Resource1.Export1Send13, item.Remark));
                    LogFile.LogErr(string.Format("查询电芯条码记录数为0，通道{0}查询barcode_history表失败", item.Remark));
                    return false;
                }
                GetStepNameAndTestName(fix, item, nTestID, ref strStepName, ref strTestName, ref strBatchNo);
                GetStartTime(fix, item, nTestID, ref strStartTime);
                if (StartModee == Common.SystemSet.StartMode.CATL_10PPM)
                {
                    // In CATL_10PPM mode strFirst is seeded here before Set10PPMFileName receives
                    // it by reference.
                    strFirst = strTime;
                }
                if (Common.SystemSet.IsCATL(StartModee) && StartModee != Common.SystemSet.StartMode.TServer2DigitalBat)
                {
                    Set10PPMFileName(fix, item, ref strFileName, ref strPath, ref strFirst);
                }
                else
                {
                    SetFileName(fix, item, strStartTime, ref strFileName);
                    strPath = GetCellDataPath(strTestName, strStartTime);
                }
                cellNameTableData.CellName = strBarcode;
                cellNameTableData.DeviceNo = GetDeviceNo(fix, item, mchl);
                cellNameTableData.CellNo = GetChannelIndex(fix, item, mchl, nPosit);
                cellNameTableData.Schedule = strStepName;
                cellNameTableData.TestName = strTestName;
                cellNameTableData.FileName = strFileName;
                cellNameTableData.Path = strPath;
                // TableName reuses the generated file name.
                cellNameTableData.TableName = strFileName;
                cellNameTableData.CreatTime = strStartTime;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.PC, string.Format(Common.Resource.Resource1.Export1Send23, ex.Message));
                return false;
            }
            return true;
        }
        /// <summary>
        /// Removes later entries that match an earlier one on MachineID, DeviceNo, ZoneNo,
        /// TestName, FileName, Path and Schedule, keeping the first occurrence. StartTime, EndTime
        /// and OverFlag are not compared, so entries differing only in those still count as
        /// duplicates. Cost grows with the square of the list length.
        /// </summary>
        private void DelRepeatData(ref List<ScheduleTable> listScheduleTable)
        {
            for (int i = 0; i < listScheduleTable.Count; i++)
            {
                for (int j = i + 1; j < listScheduleTable.Count; j++)
                {
                    if (listScheduleTable[i].MachineID != listScheduleTable[j].MachineID)
                    {
                        continue;
                    }
                    if (listScheduleTable[i].DeviceNo != listScheduleTable[j].DeviceNo)
                    {
                        continue;
                    }
                    if (listScheduleTable[i].ZoneNo != listScheduleTable[j].ZoneNo)
                    {
                        continue;
                    }
                    if (listScheduleTable[i].TestName != listScheduleTable[j].TestName)
                    {
                        continue;
                    }
                    if (listScheduleTable[i].FileName != listScheduleTable[j].FileName)
                    {
                        continue;
                    }
                    if (listScheduleTable[i].Path != listScheduleTable[j].Path)
                    {
                        continue;
                    }
                    if (listScheduleTable[i].Schedule != listScheduleTable[j].Schedule)
                    {
                        continue;
                    }
                    listScheduleTable.Remove(listScheduleTable[j]);
                    // Stepping j back re-checks the element that shifted into position j after the
                    // removal.
                    j--;
                }
            }
        }
        /// <summary>
        /// Creates the schedule DBF and defines its ten columns. On success odbf stays open for the
        /// caller to write to and close. On failure the file is closed and the exception is
        /// rethrown, so the method either returns true or throws.
        /// </summary>
        private bool CreateScheduleTableFile(DbfFile odbf, String sPath)
        {
            bool bRtn = false;
            try
            {
                odbf.Open(sPath, System.IO.FileMode.Create);     //创建文件
                odbf.Header.AddColumn(new DbfColumn("MACHINEID", DbfColumn.DbfColumnType.Character, 20, 0));
                odbf.Header.AddColumn(new DbfColumn("DEVICENO", DbfColumn.DbfColumnType.Number, 6, 0));
                odbf.Header.AddColumn(new DbfColumn("ZONENO", DbfColumn.DbfColumnType.Number, 6, 0));
                odbf.Header.AddColumn(new DbfColumn("TESTNAME", DbfColumn.DbfColumnType.Character, 20, 0));
                odbf.Header.AddColumn(new DbfColumn("FILENAME", DbfColumn.DbfColumnType.Character, 20, 0));
                odbf.Header.AddColumn(new DbfColumn("PATH", DbfColumn.DbfColumnType.Character, 100, 0));
                odbf.Header.AddColumn(new DbfColumn("SCHEDULE", DbfColumn.DbfColumnType.Character, 40, 0));
                // Times are stored as 30-character text. SetScheduleTable supplies them as
                // yyyy-MM-dd HH:mm:ss.
                odbf.Header.AddColumn(new DbfColumn("STARTTIME", DbfColumn.DbfColumnType.Character, 30, 0));
                odbf.Header.AddColumn(new DbfColumn("ENDTIME", DbfColumn.DbfColumnType.Character, 30, 0));
                odbf.Header.AddColumn(new DbfColumn("OVERFLAG", DbfColumn.DbfColumnType.Number, 6, 0));
                bRtn = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("Error:{0} {1}", ex.ToString(), "Create ScheduleTable File Fail"));
                bRtn = false;
                odbf.Close();
                throw;
            }
            return bRtn;
        }
        /// <summary>
        /// 修改DBF文件名
        /// </summary>
        /// <param name="sSourceFileName"> 原文件名</param>
        private void ChangeDBFFileName(string sSourceFileName, string sFormationName)
        {
            // Renames a DBF in place by removing ".DBF" and appending _formation_yyyy-MM-dd-HH-mm
            // plus the original extension. For example, X.DBF with formation F1 becomes
            // X_F1_<time>.DBF.
            try
            {
                System.IO.FileInfo fileinfo = new System.IO.FileInfo(sSourceFileName);
                string strTime = DateTime.Now.ToString("yyyy-MM-dd-HH-mm");
                string strNewFileName = sSourceFileName.Replace(".DBF", "") + "_" + sFormationName + "_" + strTime + fileinfo.Extension;
                if (File.Exists(sSourceFileName))
                {
                    // An existing file with the target name is deleted first because
                    // FileInfo.MoveTo throws when the destination exists.
                    if (File.Exists(strNewFileName))
                    {
                        File.Delete(strNewFileName);
                    }
                    fileinfo.MoveTo(strNewFileName);
                }
                LogFile.LogHit(string.Format("<==ChangeDBFFileName() {0}:修改DBF文件名成功！", strNewFileName));
            }
            catch (Exception ex)
            {
                LogFile.LogHit(string.Format("<==ChangeDBFFileName() {0}:修改DBF文件名失败！", ex.ToString()));
                // Rethrowing lets MoveDBFFileTo catch the failure and return false.
                throw;
            }
        }
        /// <summary>
        /// 移动DBF文件
        /// </summary>
        /// <param name="sSourceFileName"> 原始的DBF文件名</param>
        private bool MoveDBFFileTo(string sSourceFileName, string sFormationName)
        {
            // Moves the DBF into CompressFilePath+CompressFileName, creating that folder if
            // needed, and then timestamps it. A missing source file still returns true, and any
            // exception returns false.
            bool bRtn = false;
            try
            {
                System.IO.FileInfo fileinfo = new System.IO.FileInfo(sSourceFileName);
                string sDirectoryPath = this.CompressFilePath + this.CompressFileName;
                if (!Directory.Exists(sDirectoryPath))
                {
                    Directory.CreateDirectory(sDirectoryPath);
                }
                if (File.Exists(sSourceFileName))
                {
                    sDirectoryPath += "\\" + fileinfo.Name;
                    // File.Move throws if a file with this name already sits in the folder, which
                    // makes the method return false.
                    File.Move(sSourceFileName, sDirectoryPath);
                    // If the rename fails, the method returns false even though the file has
                    // already been moved into the compress folder.
                    ChangeDBFFileName(sDirectoryPath, sFormationName);
                }
                bRtn = true;
                LogFile.LogHit(string.Format("<==MoveDBFFileTo() {0}:移动DBF文件成功！", sSourceFileName));
            }
            catch (Exception ex)
            {
                bRtn = false;
                LogFile.LogHit(string.Format("<==MoveDBFFileTo() {0}:移动DBF文件失败！", ex.ToString()));
            }
            return bRtn;
        }
    }
}
