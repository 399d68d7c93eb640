/*
 * Runs the cooling-fixture and DCIR steps of the line, sharing state across calls through fields
 * such as _list10PPMCoolData, codeInfo and resultInfo. A timer handler samples cooling pressure
 * and temperature while a PLC flag is set for a cooling fixture; when the flag clears, it exports
 * the samples, posts them to MES and backs them up to DBF. The DCIR path polls the MySQL table
 * dcir_starts for trays whose startstatus is '0', loads each tray's battery barcodes from
 * battputtray into codeInfo (mirrored to an INI file), and later sets those rows to '1'. Export
 * reads each channel's NDC file and judges its DCIR value into resultInfo, and a final step writes
 * resultInfo to MySQL and, when configured, SQL Server. Separate helpers dump cooling samples or
 * an NDC temperature and pressure trace to DBF files.
 */
using Common;
using static Common.Device;
using Common.BTSJudgOKNG;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common.Resource;
using PlcStatus = Common.Device.PlcStatus;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Called on each timer tick, but only odd values of _threadRunIndex do any work. For each
        /// cooling fixture it either appends one sample or, once the fixture's flag has dropped,
        /// flushes what was gathered. Entries in _list10PPMCoolData are indexed by fixture position
        /// and keep their samples between ticks.
        /// </summary>
        private void OnTimerCoolData6_1()
        {
            //2,4,6,8,10行分析为偶数
            //1,3,5,7,9行分析为奇数
            if (_threadRunIndex % 2 == 0)  //偶数
            {
                return;
            }

            //取冷却数据
            for (int i = 0; i < _config.CoolFixCount; i++)
            {
                // The PLC flag index is the cooling position offset by TotalFixCount and must stay
                // below 16; reaching 16 ends the whole tick, not just this fixture. Example:
                // TotalFixCount 12 and CoolFixCount 6 handle positions 0 to 3 (flags 12 to 15) and
                // return at position 4.
                if ((i + _config.TotalFixCount) >= 16)
                {
                    return;
                }

                // The list grows lazily, one CoolFixData per position, so index i always matches
                // position i and FixID is the 1-based position.
                if (_list10PPMCoolData.Count <= i)
                {
                    CoolFixData coolData = new CoolFixData();  //新建
                    coolData.FixID = i + 1;
                    _list10PPMCoolData.Add(coolData);
                }


                //查找6-1plc
                PlcStatus coolFix = LookFor6_1Plc();
                if (coolFix != null)
                {
                    // While the flag bit stays set, each processed tick adds one timestamped
                    // pressure and temperature sample; nothing is sent until the bit clears.
                    if (coolFix.GetPlcStatus(PlcStatus.type.flag0, i + _config.TotalFixCount))//冷却夹具有数据
                    {
                        CoolData data = new CoolData();
                        data.Time = DateTime.Now;
                        data.Press = GetCurrCoolPress6_1();  //压力
                        data.TempOut1 = GetCurrCoolTemp6_1(); //温度
                        _list10PPMCoolData[i].ListCoolData.Add(data);
                    }
                    else  //冷却夹具没数据
                    {
                        // The flag has cleared. If samples exist they are flushed once and then
                        // emptied, so the next fill starts fresh; with no samples this branch does
                        // nothing.
                        int from = coolFix.GetCoolComeFrom();
                        if (_list10PPMCoolData[i].ListCoolData.Count > 0)
                        {
                            List<MesCoolData> listSubCoolData = new List<MesCoolData>();
                            // ListBarcode is emptied just before the export call, so any barcodes
                            // counted afterwards come from Export10PPMCoolData for this run, and
                            // that count decides whether anything goes to MES.
                            _list10PPMCoolData[i].ListBarcode.Clear();

                            bool bSuccess = Export10PPMCoolData(from, _list10PPMCoolData[i], ref listSubCoolData);
                            if (_list10PPMCoolData[i].ListBarcode.Count > 0)  //冷却夹具的电池条码大于0,上传到mes
                            {
                                if (listSubCoolData.Count > 0) //冷却数据大于0,有数据上传
                                {
                                    SendTip(0, Common.Log.Leaver.Infoo, string.Format(Common.Resource.Resource2.CAtlMes2Send1, _list10PPMCoolData[i].FixID,from));
                                    PostCoolDataToMes(_list10PPMCoolData[i].FixID, from, listSubCoolData);
                                    SendTip(0, Common.Log.Leaver.Infoo, string.Format(Common.Resource.Resource2.CAtlMes2Send2, _list10PPMCoolData[i].FixID, from));
                                }
                                else
                                {
                                    SendTip(0, Common.Log.Leaver.Error, string.Format(Common.Resource.Resource2.CAtlMes2Send3, _list10PPMCoolData[i].FixID,from));
                                    // When there are barcodes but no MES rows, the samples are
                                    // cleared and continue skips the backup.
                                    _list10PPMCoolData[i].ListCoolData.Clear();
                                    continue;
                                }
                            }
                            else
                            {
                                // No battery barcodes means the run is not backed up, whatever the
                                // export returned; the samples are still cleared below.
                                bSuccess = false;
                            }
                            // The DBF backup happens only when the export succeeded, barcodes were
                            // found and MES rows existed, since the no-rows case already left
                            // through continue.
                            if (bSuccess) //导出成功并有电池条码
                            {
                                //导出到Dpl定义文件中
                                BackupCoolDataToDBF(from,_list10PPMCoolData[i]);
                            }

                            // Clearing here ends the run, so a fixture whose flag rises again
                            // later collects a new sample set.
                            _list10PPMCoolData[i].ListCoolData.Clear();
                            SendTip(0, Common.Log.Leaver.Infoo, string.Format(Common.Resource.Resource2.CAtlMes2Send4, _list10PPMCoolData[i].FixID,from));
                        }
                    }
                }
            }

        }


        //导出冷却压力,温度数据到DBF
        private bool ExportCoolDataToDBF6_1(string strDbfPath, CoolFixData cool)
        {
            // Writes every sample of one cooling fixture to a new DBF at strDbfPath, one record
            // per sample with pressure, temperature and a 'yyyy.MM.dd HH:mm:ss' time.
            // FileMode.Create replaces any file already there. An exception is logged, reported
            // with the fixture ID and returns false; the file is closed in every case.
            Common.DBF.DbfFile file = new Common.DBF.DbfFile(Encoding.Default);
            try
            {
                file.Open(strDbfPath, System.IO.FileMode.Create);

                file.Header.AddColumn(new Common.DBF.DbfColumn("Pressure", Common.DBF.DbfColumn.DbfColumnType.Number, 20, 0));
                file.Header.AddColumn(new Common.DBF.DbfColumn("Temp", Common.DBF.DbfColumn.DbfColumnType.Number, 10, 0));
                file.Header.AddColumn(new Common.DBF.DbfColumn("Time", Common.DBF.DbfColumn.DbfColumnType.Char, 20, 0));

                // One record object is reused for every row; each pass sets all three fields
                // before Write, so no value carries over from the previous sample.
                Common.DBF.DbfRecord line = new Common.DBF.DbfRecord(file.Header);
                line.AllowDecimalTruncate = true;

                // An empty sample list yields a file with only the header and still returns true.
                for (int j = 0; j < cool.ListCoolData.Count; j++)
                {
                    int index = 0;

                    line[index++] = cool.ListCoolData[j].Press.ToString();
                    line[index++] = cool.ListCoolData[j].TempOut1.ToString();

                    line[index++] = cool.ListCoolData[j].Time.ToString("yyyy.MM.dd HH:mm:ss");

                    file.Write(line, true);
                }
            }
            catch (System.Exception e)
            {
                LogFile.LogErr(e.ToString());
                SendTip(0, Common.Log.Leaver.Error, string.Format(Common.Resource.Resource2.CAtlMes2Send10, cool.FixID,e.Message));
                return false;
            }
            finally
            {
                file.Close();
            }

            return true;
        }


        //备份6-1plc工装压力温度数据
        private bool BackUp6_1TemPress(FixtureStatus fix, List<FixtureConfig> ListFixtureConfig)
        {
            // Dumps an NDC file's temperature and pressure trace for a fixture into
            // HotTrayTempPressureTable.DBF under the formation folder, overwriting any earlier
            // file. It first walks the fixture's channels to settle on an NDC file, then reads
            // each record into a hidden DataGridView used as a row buffer, then writes each row
            // out. Returns false when no channel file could be opened, when a record read fails,
            // or on any exception; the DBF and NDC files are closed in all cases.
            Common.DBF.DbfFile file = new Common.DBF.DbfFile(Encoding.Default);
            Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile();
            try
            {
                // No separator is added between DefaultFormPath and FormationName, so
                // DefaultFormPath must end with one; e.g. 'D:\Form\' and 'F1' give
                // 'D:\Form\F1\HotTrayTempPressureTable.DBF'.
                string dbfPath = this.DefaultFormPath + fix.FormationName + "\\" + "HotTrayTempPressureTable.DBF";
                file.Open(dbfPath, System.IO.FileMode.Create);

                file.Header.AddColumn(new Common.DBF.DbfColumn("LOCA_TEMP1", Common.DBF.DbfColumn.DbfColumnType.Number, 11, 2));
                file.Header.AddColumn(new Common.DBF.DbfColumn("PRESSURE", Common.DBF.DbfColumn.DbfColumnType.Number, 21, 3));
                file.Header.AddColumn(new Common.DBF.DbfColumn("STIME", Common.DBF.DbfColumn.DbfColumnType.Char, 30, 0));

                Common.DBF.DbfRecord line = new Common.DBF.DbfRecord(file.Header);
                line.AllowDecimalTruncate = true;

                // The grid is never shown; columns 0 to 2 hold temperature, pressure and time so
                // the write loop can copy cell k into DBF field k, and columns 3 to 5 are never
                // filled.
                DataGridView view = new DataGridView();
                view.ColumnCount = 6;
                view.AllowUserToAddRows = false;

                int iStartIndex = 0;
                LogFile.LogHit(string.Format("导出夹具{0}通道{1}的温度测试数据", fix.FixtureID, iStartIndex));

                int iFailCount = 0;
                // Channels run from 0 to FloorCountEachFix * FloorChlCount - 1, e.g. 2 floors of 8
                // channels give 0 to 15. The loop breaks at the first channel whose last record's
                // work type is neither wtDCR nor wtJQDCR; otherwise it goes on, so ndc ends up
                // holding whatever file the loop last set. A channel with no path entry keeps the
                // previous FilePathMain.
                for (int i = iStartIndex; i <= _config.FloorCountEachFix * _config.FloorChlCount - 1; i++)
                {
                    //设置主ndc文件
                    if (fix.DicMainNdcPath.ContainsKey(i))
                    {
                        ndc.FilePathMain = fix.DicMainNdcPath[i];
                    }

                    //打开ndc文件
                    if (ndc.OpenFile(true) && ndc.DataCount() > 0)
                    {
                        //定位最后一条数据
                        ndc.Seek(0, ndc.DataCount(), 0, 0);
                        if (ndc.IsOK())
                        {
                            WorkType.type iWorkType = WorkType.ToType(ndc.WorkType());
                            if (iWorkType != WorkType.type.wtDCR && iWorkType != WorkType.type.wtJQDCR)
                            {
                                break;
                            }
                        }
                    }
                    else
                    {
                        iFailCount++;
                    }
                }

                // The export is abandoned only when every channel failed to open or was empty; one
                // readable file is enough to go on. With 16 channels, iFailCount must reach 16.
                if (iFailCount == _config.FloorCountEachFix * _config.FloorChlCount)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Common.Resource.Resource.Export10PPM0Send2));
                    return false;
                }

                // The grid gets one row per record of the chosen file; RowCount is only ever
                // raised here.
                int iSizes = (int)ndc.DataCount();  //数据大小
                if (iSizes > view.RowCount)
                {
                    view.RowCount = iSizes;
                }

                // Rows are filled only for device types from iPack upward; for other types the
                // rows stay empty but are still written below. Seek addresses records 1-based,
                // hence k + 1.
                for (uint k = 0; k < ndc.DataCount(); k++)
                {
                    if (DeviceType >= Common.DevType.type.iPack)
                    {
                        // Temperature and pressure come from a Seek whose first argument is 1, the
                        // time from a Seek with 0 at the same record; a read that is not OK aborts
                        // the whole backup with false. In single start mode the values are packed:
                        // temperature is the low 16 bits of DCap and pressure the low 32 bits of
                        // CEng divided by 10, e.g. 1234 gives 123.4.
                        ndc.Seek(1, k + 1, 0, 0);

                        if (!ndc.IsOK())
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, Common.Resource.Resource.Export0Send25);
                            return false;
                        }

                        //温度，压力
                        if (this.StartModee == Common.SystemSet.StartMode.mSingle)
                        {
                            //温度
                            view.Rows[(int)k].Cells[0].Value = SysUnit.ToDisplayTempStr((ndc.DCap() & 0xFFFF).ToString());

                            //压力
                            view.Rows[(int)k].Cells[1].Value = long.Parse((ndc.CEng() & 0xFFFFFFFF).ToString()) / 10.0;
                        }
                        else
                        {
                            // In other start modes temperature comes straight from Temp() and
                            // pressure is CCap cut to int and divided by 10000, e.g. 25000 gives
                            // 2.5. That value is also stored in fix.Press, so after the loop it
                            // holds the last record's pressure.
                            view.Rows[(int)k].Cells[0].Value = SysUnit.ToDisplayTempStr(ndc.Temp().ToString());

                            int tmpVar = (int)ndc.CCap();
                            view.Rows[(int)k].Cells[1].Value = tmpVar / 10000.0;

                            //记录压差
                            fix.Press = string.Format("{0}", tmpVar / 10000.0);
                        }

                        ndc.Seek(0, k + 1, 0, 0);

                        //录入时间
                        view.Rows[(int)k].Cells[2].Value = ndc.ATimeStr();
                    }
                }
                // Each grid row becomes one DBF record. Null cells are skipped, so the reused
                // record keeps whatever that field held from the previous row.
                for (int v = 0; v < view.RowCount; v++) //行
                {
                    for (int k = 0; k < view.ColumnCount; k++)  //列
                    {
                        if (view.Rows[v].Cells[k].Value != null)
                        {
                            line[k] = view.Rows[v].Cells[k].Value.ToString();
                        }
                    }

                    file.Write(line, true);
                }
            }
            catch (System.Exception e)
            {
                LogFile.LogErr(e.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, String.Format(Common.Resource.Resource1.Export1Send16, e.Message));
                return false;
            }
            finally
            {
                file.Close();
                ndc.CloseFile();
            }

            return true;
        }


        /// <summary>
        /// Returns true when dcir_starts has at least one row with startstatus '0', that is, a tray
        /// ready to start. It clears fix.TrayCode first and resets the nCountTimes throttle on
        /// success; a null query result is reported as an error.
        /// </summary>
        private bool JQDCIR_fnWaitStart(FixtureStatus fix)
        {
            fix.TrayCode = string.Empty;
            // 查询sql准备开始的托盘条码_start
            string strSqlQuery = "select * from " + _config.DplDbName + ".dcir_starts where startstatus = '0'";
            DataView dv = null;
            dv = Common.MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSqlQuery);
            if (dv == null || dv.Count < 0)
            {
                LogFile.LogErr(String.Format("JQDCIR_fnWaitStart-sql语句:{0}, 查询不到数据", strSqlQuery));
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format("数据库表:dcir_starts为空, 查询不到数据"));
                return false;
            }
            else if (dv.Count == 0)
            {
                // The not-ready warning is throttled. With nCountTimes at 0 the first empty poll
                // warns and sets it to 1; the counter then climbs silently to 100, and the poll
                // that sees 100 warns and sets it back to 1, giving one warning per 100 empty
                // polls.
                if ((nCountTimes++ % 100) == 0)
                {
                    nCountTimes = 1;
                    LogFile.LogHit("托盘条码未准备就绪！");
                    SendTip(fix.FixtureID, Common.Log.Leaver.Warrning, "托盘条码未准备就绪！");
                }

                return false;
            }

            // Resetting to 0 makes the next empty poll warn at once.
            nCountTimes = 0;
            LogFile.LogHit("等待启动已就绪！");
            SendTip(fix.FixtureID, Common.Log.Leaver.Infoo, "等待启动已就绪！");

            return true;
        }

        /// <summary>
        /// Builds the fixture's barcode set from the database. Every tray in dcir_starts with
        /// startstatus '0' is looked up in battputtray; each row becomes an AllCodeInfo in codeInfo
        /// and, when its channel number matches a configured channel, that channel's barcode.
        /// codeInfo and resultInfo are cleared first, so the previous run's results are dropped
        /// here. fix.GetBarcodeFinished is set only when the whole pass succeeds; every early
        /// return or exception leaves it as it was.
        /// </summary>
        private void JQDCIR_fnGetBarCode(FixtureStatus fix)
        {
            try
            {
                List<FixtureConfig> listFixtureConfig = _config.GetChlConfig(fix.FixtureID - 1);

                // Starts with one empty BarcodeDefine per configured channel in config order;
                // later, position chlId - 1 of this list receives channel chlId's barcode.
                List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();
                for (int i = 0; i < listFixtureConfig.Count; i++)
                {
                    BarcodeDefine itemBarcodeDefine = new BarcodeDefine();
                    itemBarcodeDefine.ChlID = listFixtureConfig[i].ChlID;
                    itemBarcodeDefine.Barcode = string.Empty;
                    listBarcode.Add(itemBarcodeDefine);
                }

                // AllBarcode takes up to 100 matched barcodes in the order found; a 101st would
                // throw and end in the catch below.
                fix.AllBarcode = new string[100];
                fix.TrayCode = string.Empty;

                int nCount = 0;
                codeInfo.Clear();
                resultInfo.Clear();


                // 查询sql准备开始的托盘条码_start
                string strSqlQuery = "select * from " + _config.DplDbName + ".dcir_starts where startstatus = '0'";
                DataView dv = null;
                dv = Common.MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSqlQuery);
                if (dv == null || dv.Count < 0)
                {
                    LogFile.LogErr(String.Format("JQDCIR_fnGetBarCode-sql语句:{0}, 查询不到数据", strSqlQuery));
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format("数据库表:dcir_starts为空, 查询不到数据"));
                    return;
                }
                else if (dv.Count == 0)
                {
                    return;
                }


                //循环查询每个托盘
                for (int the = 0; the < dv.Count; the++)
                {
                    // TrayCode collects each tray code followed by a comma, e.g. 'T1,T2,' for two
                    // trays; the trailing comma is trimmed after the loop.
                    string trayCode = Sql.ParseStr(dv, the, "tuopantiaoma");   //托盘条码

                    //用于显示的托盘条码
                    fix.TrayCode = fix.TrayCode + trayCode + ",";

                    // 查询托盘的电池条码
                    strSqlQuery = "select * from " + _config.DplDbName + ".battputtray where tuopantiaoma = '" + EscapeMySqlText(trayCode) + "'";
                    DataView dv_ = null;
                    dv_ = Common.MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSqlQuery);
                    // A failed lookup for any tray abandons the whole pass, including trays not
                    // yet read; a tray with no rows is only skipped.
                    if (dv_ == null || dv_.Count < 0)
                    {
                        LogFile.LogErr(String.Format("JQDCIR_fnGetBarCode-sql语句:{0}, 查询不到数据", strSqlQuery));
                        SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format("数据库表:battputtray, 查询不到数据"));
                        return;
                    }
                    else if (dv_.Count == 0)
                    {
                        continue;
                    }

                    //循环查询分组
                    for (int the_ = 0; the_ < dv_.Count; the_++)
                    {
                        AllCodeInfo codee = new AllCodeInfo();
                        codee.trayCode = Sql.ParseStr(dv_, the_, "tuopantiaoma");
                        codee.chlId = Sql.ParseStr(dv_, the_, "tongdao");
                        codee.batteryCodes = Sql.ParseStr(dv_, the_, "dianchitiaoma");
                        codeInfo.Add(codee);

                        // Each row is also saved to the INI file under keys suffixed with its
                        // 1-based position (codeInfo.Count after the Add), which
                        // JQDCIR_fnReadJQDcirCodeInfo reads back when codeInfo is empty.
                        WriteIni("codeInfo.trayCode" + codeInfo.Count.ToString(), codee.trayCode);
                        WriteIni("codeInfo.chlId" + codeInfo.Count.ToString(), codee.chlId);
                        WriteIni("codeInfo.batteryCodes" + codeInfo.Count.ToString(), codee.batteryCodes);

                        // tongdao must be numeric; otherwise int.Parse throws and the catch ends
                        // the pass. Channel numbers above the configured count stay in codeInfo
                        // but fill no channel barcode. Example: chlId 3 matches the config whose
                        // Index is 2 and fills listBarcode[2].
                        int chlId = int.Parse(codee.chlId);
                        if (chlId <= listFixtureConfig.Count)
                        {
                            foreach (var itemFixConfig in listFixtureConfig)
                            {
                                if (itemFixConfig.Index + 1 == chlId)
                                {
                                    listBarcode[chlId - 1].Barcode = codee.batteryCodes;
                                    fix.AllBarcode[nCount++] = codee.batteryCodes;
                                    break;
                                }
                            }
                        }
                    }
                }

                //条码信息：1-xy-6-15-20180517-000017-A-NA-0
                if (fix.TrayCode.Length > 2)
                {
                    // The length test skips trimming and logging when no tray code was collected.
                    fix.TrayCode = fix.TrayCode.TrimEnd(',');
                    SendTip(fix.FixtureID, Common.Log.Leaver.Infoo, "托盘条码：" + fix.TrayCode);
                    LogFile.LogHit("托盘条码：" + fix.TrayCode);
                }


                // With no battery rows at all, no barcodes are set on the fixture and
                // GetBarcodeFinished stays unset.
                if (codeInfo.Count <= 0)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Warrning, "数据库电池条码为空!!!");
                    LogFile.LogErr("数据库电池条码为空");
                    return;
                }

                // The count is written after all rows; it is the key the reader parses first.
                WriteIni("codeInfo.count", codeInfo.Count.ToString());
                fix.ListBarcode = listBarcode;
                SetFixBarcode(fix, fix.ListBarcode);


                // This count check runs only when BarcodeCntDetect is false. Every non-empty
                // barcode in fix.DicBarcode after SetFixBarcode is counted and must equal
                // TotalChlCountEachFix; otherwise the start is reported as failed.
                if (!_config.BarcodeCntDetect)
                {
                    int nBarCodeCount = 0;
                    foreach (KeyValuePair<ushort, List<BarcodeDefine>> each in fix.DicBarcode)
                    {
                        foreach (var item in each.Value)
                        {
                            if (item.Barcode == string.Empty)
                            {
                                continue;
                            }
                            nBarCodeCount++;
                        }
                    }

                    if (nBarCodeCount != _config.TotalChlCountEachFix)
                    {
                        fix.Errorr = string.Format(Resource1.IFactory1Send34, nBarCodeCount);
                        SendStartResult(fix.FixtureID, false, fix.Errorr, 0);
                        SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                        return;
                    }
                }

                fix.GetBarcodeFinished = true;
            }
            catch (Exception e)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format("GetBarCodeXJTN函数异常。异常代码:{0}", e.ToString()));
                LogFile.LogErr(string.Format("GetBarCodeXJTN函数异常。异常代码:{0}", e.ToString()));
            }
        }

        //更新开始标志
        private bool JQDCIR_fnUpdataMark(FixtureStatus fix)
        {
            //更新mysql数据库中dcir_starts的startstatus为1
            // 查询sql准备开始的托盘条码_start
            string strSqlQuery = "select * from " + _config.DplDbName + ".dcir_starts where startstatus = '0'";
            // Marks pending trays as started by setting startstatus to '1' for each tray code the
            // select returns. Rows updated here no longer match the startstatus '0' query that
            // JQDCIR_fnWaitStart and JQDCIR_fnGetBarCode use.
            DataView dv = null;
            dv = Common.MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSqlQuery);
            if (dv == null || dv.Count < 0)
            {
                LogFile.LogErr(String.Format("JQDCIR_fnUpdataMark-sql语句:{0}, 查询不到数据", strSqlQuery));
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format("数据库表:dcir_starts, 查询不到数据"));
                return false;
            }
            else if (dv.Count == 0)
            {
                LogFile.LogHit("无startstatus为0的标志，更新失败！");
                SendTip(fix.FixtureID, Common.Log.Leaver.Warrning, "无startstatus为0的标志，更新失败！");
                return false;
            }

            // Each tray is updated by a separate call; a failure stops the loop, and trays already
            // updated stay at '1'.
            for (int the = 0; the < dv.Count; the++)
            {
                // 更新sql准备开始的托盘条码_start
                string strSqlUpload = "update " + _config.DplDbName + ".dcir_starts set startstatus = '1' where tuopantiaoma = '" + EscapeMySqlText(Sql.ParseStr(dv, the, "tuopantiaoma")) + "'";
                // Only a negative return counts as failure; an update that matches no row still
                // passes.
                if (Common.MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, strSqlUpload) < 0)
                {
                    LogFile.LogErr(String.Format("JQDCIR_fnUpdataMark-sql语句:{0}, 查询不到数据", strSqlUpload));
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Common.Resource.Resource.updateBaseFail));
                    return false;
                }
            }

            LogFile.LogHit("数据库startstatus标志更新成功！");
            SendTip(fix.FixtureID, Common.Log.Leaver.Warrning, "数据库startstatus标志更新成功！");

            return true;
        }

        //查找ndc文件
        private bool JQDCIR_fnGedNdcFile(FixtureStatus fix)
        {
            // Fills resultInfo with one judged DCIR result per configured channel that passes
            // EliminationNoStartChl and whose NDC file opens with data. Channels not found by
            // LookForChl or without a readable file are reported and get no entry. The fixture's
            // channel list is kept in the listFixtureConfig field. Any exception, such as an
            // unparsable limit or a channel missing from EndVolt, returns false.
            try
            {
                listFixtureConfig = GetlistFixtureConfig(fix.FixtureID - 1);
                SystemUnit unit = new SystemUnit();

                //记录电池截至电压
                Dictionary<int, double> EndVolt = new Dictionary<int, double>();
                // EndVolt is passed by ref to GetJudgeResult and later read by channel Index; a
                // kept channel missing from it throws.
                GetJudgeResult(fix, ref EndVolt);

                foreach (var item in listFixtureConfig)
                {
                    ResultInfo jresult = new ResultInfo();

                    DcrParam DcrParam = new DcrParam();
                    DcrParam.ChlID = item.ChlID.ToString();

                    //未启动通道数据不判断
                    if (!EliminationNoStartChl(fix, item))
                    {
                        continue;
                    }

                    // The DCIR limits are the Cssj entry of BTSjudg, lower at index 0 and upper at
                    // 1, and both bounds are inclusive below. A blank or non-numeric limit throws
                    // and ends the whole method.
                    double LSL = double.Parse(_config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.Cssj][0]);
                    double USL = double.Parse(_config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.Cssj][1]);

                    int stepV1 = _config.DcrV1.StepID;
                    int stepV2 = _config.DcrV2.StepID;
                    int stepI1 = _config.DcrI1.StepID;
                    int stepI2 = _config.DcrI2.StepID;

                    Channel ch = LookForChl(fix.FixtureID, item);
                    if (ch == null)
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.Export1Send6, item.Remark));
                        DcrParam.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.Ng];
                        continue;
                    }

                    DcrParam.DevID = ch.DevID.ToString();
                    DcrParam.UnitID = ch.UnitID.ToString();

                    double secondCurrent = 0;

                    //查找主路数据
                    using (Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile())
                    {
                        if (fix.DicMainNdcPath.ContainsKey(item.Index))
                        {
                            ndc.FilePathMain = fix.DicMainNdcPath[item.Index];
                        }
                        if (!ndc.OpenFile(true))
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Resource1.Priralor8CH1Send3, ch.ChlID));
                            DcrParam.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.Ng];
                            continue;
                        }
                        if (ndc.DataCount() <= 0)
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Resource1.Priralor8CH1Send3, ch.ChlID));
                            DcrParam.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.Ng];
                            continue;
                        }
                        // The first record's time is used as the test time.
                        ndc.Seek(0, 1, 0, 0);
                        DcrParam.TestTime = ndc.ATimeStr();


                        //查找DCR数据
                        if (!ndc.SeekDCIR(_config.DcrV1, 0))
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Resource1.Priralor8CH1Send4, ch.ChlID));
                            DcrParam.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.Ng];
                        }
                        // A failed SeekDCIR marks Ng, but the value is still read from wherever
                        // the file is positioned.
                        DcrParam.V1 = SystemUnit.ToDisplayValue(ndc.Volt(), Unit.UnitIndex.Millivolt);

                        if (!ndc.SeekDCIR(_config.DcrV2, 0))
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Resource1.Priralor8CH1Send5, ch.ChlID));
                            DcrParam.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.Ng];
                        }
                        DcrParam.V2 = SystemUnit.ToDisplayValue(ndc.Volt(), Unit.UnitIndex.Millivolt);

                        if (!ndc.SeekDCIR(_config.DcrI1, 0))
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Resource1.Priralor8CH1Send6, ch.ChlID));
                            DcrParam.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.Ng];
                        }
                        DcrParam.I1 = SystemUnit.ToDisplayValue(ndc.Curr(), Unit.UnitIndex.Milliamp);
                        // I1 is the milliamp value divided by the scale that GetCurrScale gives
                        // for the record's current range and the device type; I2 is scaled the
                        // same way.
                        double curScale = Unit.GetCurrScale(ndc.CurStepRange(), DeviceType);
                        DcrParam.I1 = DcrParam.I1 / curScale;


                        // When the V1 and V2 steps share one step ID, there is only one current
                        // point. I2 is then 0 and the reported second current (secondCurrent) takes I1, so
                        // jresult.I2 never stays at its initial 0 for an opened file.
                        if (stepV1 == stepV2)
                        {
                            DcrParam.I2 = 0;
                            secondCurrent = DcrParam.I1;
                        }
                        else
                        {
                            if (!ndc.SeekDCIR(_config.DcrI2, 0))
                            {
                                SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Resource1.Priralor8CH1Send7, ch.ChlID));
                                DcrParam.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.Ng];
                            }
                            DcrParam.I2 = SystemUnit.ToDisplayValue(ndc.Curr(), Unit.UnitIndex.Milliamp);
                            curScale = Unit.GetCurrScale(ndc.CurStepRange(), DeviceType);
                            DcrParam.I2 = DcrParam.I2 / curScale;
                            secondCurrent = DcrParam.I2;

                        }

                        //内阻值
                        jresult.cssj = Math.Round(DcrParam.DI >= 0.0000001 || DcrParam.DI <= -0.0000001 ? DcrParam.DCIR : 0, 4);

                        // cssj is DcrParam.DCIR, forced to 0 when DI lies within 1e-7 of zero and
                        // rounded to 4 places, e.g. 12.34567 gives 12.3457. The earlier test
                        // result for this channel is the one whose ChlNo is Index + 1.
                        int resultIndex = fix.ListTestResult.FindIndex(r => r.ChlNo == item.Index + 1);
                        // OK needs cssj inside [LSL, USL] and an earlier result equal to OK. A
                        // missing or non-OK earlier result gives Fail; otherwise the out-of-range
                        // DCIR gives DcirFail. Example: limits 10 to 20, cssj 25 with an OK
                        // earlier result gives DcirFail; cssj 15 with an NG earlier result gives
                        // Fail.
                        if (jresult.cssj >= LSL && jresult.cssj <= USL && resultIndex >= 0 && fix.ListTestResult[resultIndex].TestResult == _config.DicJudgResults[BTSJudgOKNGResult.type.Ok])
                        {
                            DcrParam.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.Ok];
                            ch.chlNG = false;
                        }
                        else
                        {
                            if (resultIndex < 0 || fix.ListTestResult[resultIndex].TestResult != _config.DicJudgResults[BTSJudgOKNGResult.type.Ok])
                            {
                                DcrParam.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.Fail]; //OCV Ng                                                                                                   
                                ch.chlNG = true;
                                ch.FlowType = 2;
                            }
                            else
                            {
                                DcrParam.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.DcirFail];  //Dcir Ng                                                                                              
                                ch.chlNG = true;
                                ch.FlowType = 2;
                            }

                        }
                    }

                    //记录mysql结果
                    jresult.csxh = 1;
                    // jresult is built from DcrParam after judging; csxh is always 1 and I2 takes
                    // secondCurrent.
                    jresult.csjg = DcrParam.Result;
                    jresult.scsj = DcrParam.TestTime;
                    jresult.V1 = DcrParam.V1;
                    jresult.V2 = DcrParam.V2;
                    jresult.I1 = DcrParam.I1;
                    jresult.I2 = secondCurrent;
                    jresult.ChlID = ch.ChlID;
                    jresult.UnitID = ch.UnitID;
                    jresult.DevID = ch.DevID;
                    jresult.DevType = ch.DevType;
                    jresult.EndVolt = EndVolt[item.Index];

                    ChlDcrInfo dcr = new ChlDcrInfo();
                    dcr.HaveDcrValue = true;
                    // The judged resistance is converted from ohms to the base unit before it is
                    // stored on the channel.
                    dcr.Dcr = unit.ToBaseValue(jresult.cssj, Unit.type.ohm);
                    dcr.DcrJudg = DcrParam.Result;
                    ch.DcrInfo = dcr;
                    ch.Remark = item.Remark;

                    // Tray and battery data are matched by comparing the channel's Remark text
                    // with the tongdao value, and the first match wins. An unmatched channel is
                    // reported, but its result is still added.
                    foreach (var trayitem in codeInfo)
                    {
                        if (trayitem.chlId == item.Remark)
                        {
                            jresult.codeData = trayitem;
                            break;
                        }
                    }

                    if (jresult.codeData.trayCode == null || jresult.codeData.chlId == null)
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format("没有找到匹配的托盘条码！", ch.ChlID));
                        DcrParam.Result = _config.DicJudgResults[BTSJudgOKNGResult.type.Ng];
                    }

                    resultInfo.Add(jresult);
                }
            }
            catch (Exception e)
            {
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format("GedNdcFileJQDCIR异常代码:{0}", e.ToString()));
                LogFile.LogErr(string.Format("GedNdcFileJQDCIR异常代码:{0}", e.ToString()));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true and sets grade to 0 only for str "Dcr" with value inside the inclusive Cssj
        /// limits. Both limits blank logs and returns false; a single blank or non-numeric limit
        /// throws, is logged, and returns false. Any other str returns false and leaves grade
        /// unchanged. The warning when bIsBTSjudgeBar is off does not stop the check.
        /// </summary>
        public bool JQDCIR_fnCriticalResult(double value, string str, ref int grade)
        {
            try
            {
                if (!_config.bIsBTSjudgeBar)
                {
                    SendTip(2, Common.Log.Leaver.Error, Resource.JudgMessage6);
                }

                if (str == "Dcr")
                {
                    if (string.IsNullOrWhiteSpace(_config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.Cssj][0])
                        && string.IsNullOrWhiteSpace(_config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.Cssj][1]))
                    {
                        LogFile.LogHit(string.Format("未设置DCR判断值"));
                        return false;
                    }

                    if (value >= double.Parse(_config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.Cssj][0]) && value <= double.Parse(_config.BTSjudg[Common.BTSJudgOKNG.BTSJudgOKNG.type.Cssj][1]))
                    {
                        grade = 0;
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("CriticalResultXJ函数异常。异常代码:{0}", e.ToString()));
            }
            return false;
        }

        //导出QuickDCIR测试数据
        private void JQDCIR_fnExportData(FixtureStatus fix)
        {
            // Exports DCIR results for a fixture. Once IsDataOk and the three configuration checks
            // pass, it clears the fixture's earlier results, restores codeInfo from the INI file
            // if needed, and runs JQDCIR_fnGedNdcFile under a FuncTime timer. In production mode a
            // failed read leaves Exported unset; in other modes the fixture is marked exported
            // anyway. Exceptions are only logged.
            try
            {
                //查找工装的通道配置
                List<FixtureConfig> listFix = _config.GetChlConfig(fix.FixtureID - 1);
                if (!IsDataOk(fix, listFix))
                {
                    return;
                }

                SendTip(fix.FixtureID, Common.Log.Leaver.Infoo, Resource.Priralor8CH0Send5);

                //判断模式
                if (!_config.bIsBTSjudgeBar) //内部判断
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Infoo, Resource.Priralor8CH0Send6);
                    return;
                }

                //检查是否已经设置内部判断标准
                if (_config.BTSjudg.Count <= 0)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Infoo, Resource.Priralor8CH0Send6);
                    return;
                }

                //检查是否已经设置判断结果值
                if (_config.DicJudgResults.Count <= 0)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Infoo, Resource.Priralor8CH0Send9);
                    return;
                }

                //清楚原来记录的结果
                fix.ListTestResult.Clear();

                fix.ListDcirParams.Clear();
                // codeInfo is refilled from the INI only when empty, so barcodes already loaded by
                // JQDCIR_fnGetBarCode in this process are used as they are.
                JQDCIR_fnReadJQDcirCodeInfo();
                using (FuncTime funcTime = new FuncTime("ExportJQDCIR", 10, true))
                {
                    if (!JQDCIR_fnGedNdcFile(fix) && fix.Modee == FixtureStatus.Mode.production)
                    {
                        return;
                    }
                }

                SendTip(fix.FixtureID, Common.Log.Leaver.Infoo, Resource.Export0Send2);
                fix.Exported = true;
            }
            catch (System.Exception e)
            {
                LogFile.LogErr(string.Format("ExportDataJQDCIR异常代码:{0}", e.ToString()));
            }
        }

        /// <summary>
        /// Rebuilds codeInfo from the INI keys written by JQDCIR_fnGetBarCode, using the same
        /// 1-based suffixes, and only when codeInfo is empty. A missing or blank codeInfo.count
        /// makes int.Parse throw, which JQDCIR_fnExportData's handler catches. Example: count 2
        /// reads codeInfo.trayCode1, codeInfo.chlId1 and codeInfo.batteryCodes1, then the same keys
        /// ending in 2.
        /// </summary>
        private void JQDCIR_fnReadJQDcirCodeInfo()
        {
            if (codeInfo.Count <= 0)
            {
                int counts = int.Parse(ReadIniStr("codeInfo.count", ""));
                for (int i = 1; i <= counts; i++)
                {
                    AllCodeInfo codee = new AllCodeInfo();
                    codee.trayCode = ReadIniStr("codeInfo.trayCode" + i.ToString(), "");
                    codee.chlId = ReadIniStr("codeInfo.chlId" + i.ToString(), "");
                    codee.batteryCodes = ReadIniStr("codeInfo.batteryCodes" + i.ToString(), "");
                    codeInfo.Add(codee);
                }
            }
        }

        //------------将测试数据记录到数据库
        //标准sql语句写法： worksheetid  worksheetname  productlinename   operation  posion  当前机台  工作模式 敏感设备 流程类型
        //另插入mysql数据
        private void JQDCIR_fnSendResultToSQL(FixtureStatus fix)
        {
            // Writes each result in resultInfo to the MySQL table dcir_jgb and, when SQLHasMysql
            // is set, to the DCIR table on SQL Server. Both loops stop at the first failing
            // statement and leave earlier rows written; the success tip is sent only when every
            // statement passed. An empty resultInfo is reported and nothing is written.
            try
            {
                if (resultInfo.Count <= 0)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, "没有结果数据!!!");
                    LogFile.LogErr(string.Format("没有结果数据!!!"));
                    return;
                }

                foreach (var item in resultInfo)
                {
                    // REPLACE INTO deletes any row that collides on a unique key and inserts the
                    // new one, so resending a result overwrites it. cssj uses the '000.0000'
                    // format, e.g. 12.3456 gives '012.3456' and 1.5 gives '001.5000'; text values
                    // go through EscapeMySqlText.
                    string sql = string.Format("replace into " + _config.DplDbName + ".dcir_jgb (tpbh, cstd, csxh, cssj, csjg, scsj, dcbh) values ( '{0}', '{1}', '{2}', '{3:000.0000}', '{4}', '{5}', '{6}')",
                            EscapeMySqlText(item.codeData.trayCode), EscapeMySqlText(item.codeData.chlId), item.csxh, item.cssj, item.csjg, EscapeMySqlText(item.scsj), EscapeMySqlText(item.codeData.batteryCodes));

                    if (Common.MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, sql) < 0)
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Error, "上传数据失败！！！");
                        LogFile.LogErr(string.Format("sql语句:{0},  上传数据失败！！！", sql));
                        return;
                    }
                }



                if (_config.SQLHasMysql)
                {
                    foreach (var item in resultInfo)
                    {
                        // The date is the channel's start time returned by
                        // Common.MySql.GetStartTime for the client's server address and the
                        // channel's device, unit and channel IDs.
                        string date = EscapeSqlServerText(Common.MySql.GetStartTime(_client.SvrIP, (byte)item.DevType, item.DevID, item.UnitID, item.ChlID));
                        string batteryCode = EscapeSqlServerText(item.codeData.batteryCodes);
                        // One batch inserts a row when no DCIR row has this sm, or else updates
                        // dcir, date and TVolA, so repeated sends for a battery update rather than
                        // add.
                        string sql = string.Format("if not exists (select * from DCIR where sm = '{0}') ", batteryCode);
                        sql = sql + string.Format("insert into dcir (sm, dcir, date,TVolA) values ( '{0}', {1}, '{2}',{3})", batteryCode, item.cssj, date, item.EndVolt);
                        sql = sql + string.Format("else update DCIR set dcir = '{0}',date = '{1}', TVolA = '{2}' where sm = '{3}'", item.cssj, date, item.EndVolt, batteryCode);

                        // Only -1 counts as failure here, while the MySQL check above rejects any
                        // negative value.
                        if (SqlServerHelper.ExecuteNonQuery(_config.SQLDplIP, _config.SQLDplDbName, _config.SQLDplUserName, _config.SQLDplPwd, _config.nSQLDplPort, sql) == -1)
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, "上传数据失败！！！");
                            LogFile.LogErr(string.Format("sql语句:{0},  上传数据失败！！！", sql));
                            return;
                        }
                    }
                }

                SendTip(fix.FixtureID, Common.Log.Leaver.Warrning, "上传数据成功！！！");
            }
            catch (Exception e)
            {
                LogFile.LogErr(string.Format("ExportDataJQDCIR异常代码:{0}", e.ToString()));
            }
        }

        //转义MySql字符串值
        private static string EscapeMySqlText(string value)
        {
            // Doubles each backslash and each single quote for a MySQL string literal; null stays
            // null. Example: a\b'c becomes a\\b''c.
            return value == null ? null : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        //转义SqlServer字符串值
        private static string EscapeSqlServerText(string value)
        {
            // SQL Server string literals treat a backslash as a plain character, so only single
            // quotes are doubled; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }
    }

}
