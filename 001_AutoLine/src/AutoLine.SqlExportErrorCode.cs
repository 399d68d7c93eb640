/*
 * Exports a fixture's test data to a MySQL dispatch database and reads test results back from it.
 * It also looks up step-file paths there and signals the PLC with error codes and export-finished
 * results. ExportDatatoSql is the export entry: under a lock it runs WriteDataToSql, which builds
 * a DBFData per floor or per fixture from ListScheduleData, GetCellCount and GetCellsData, then
 * writes it through UpDataDBFToSql. After a successful write it either signals the PLC or marks
 * the tray rows DataReady, depending on StartModee. The tray barcode used as the row key is chosen
 * the same way in several methods: fixture ID for IsMesAli, listTrayCode for IsMesGALRINIA modes,
 * otherwise TrayCode. A separate check thread polls channels until none is running and sets
 * CheckFinish, which CheckCheckRunning reads.
 */
using System;
using System.Collections.Generic;
using Common;
using Network;
using System.Threading;
using Common.Log;
using Common.Resource;
using Newtonsoft.Json;
using static Common.Device;
using CommonCtrl;
using System.Data;
using System.Linq;
using Bramedor.BTS.Service;
using System.IO;
using WCFManager;
using BTSData;
using StartMode = Common.SystemSet.StartMode;

namespace AutoLine
{
    /// <summary>
    /// 自动线类
    /// </summary>
    public partial class AutoLine
    {
        #region 方法
        /// <summary>
        /// SQL字符串值转义
        /// </summary>
        /// <param name="value"></param>
        /// <param name="bEscapeBackslash">是否转义反斜杠</param>
        /// <returns></returns>
        private static string EscapeSql(string value, bool bEscapeBackslash = true)
        {
            // Null and empty input come back unchanged, so callers embedding the result still get
            // an empty literal for an empty value.
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }
            // Backslashes are doubled first so the quote doubling below is not affected; e.g. a\b
            // becomes a\\b.
            if (bEscapeBackslash)
            {
                value = value.Replace("\\", "\\\\");
            }
            // Each single quote is doubled so it stays inside the surrounding quoted literal; e.g.
            // O'Brien becomes O''Brien.
            return value.Replace("'", "''");
        }

        /// <summary>
        /// 获取步骤路径
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private string GetStepPath(FixtureStatus fix)
        {
            string ZwjSchedulePath = string.Empty;
            // The converted ID is used only in log messages below.
            int nTemp = GetFTWFixID(fix.FixtureID);  // 夹具ID

            try
            {
                string strCmd = string.Empty;
                string strTableName = "sc_barcode_table";
                string strTrayBarcode = string.Empty;     //托盘码

                // In these three modes the path can be read from dispatch only when the MES flag
                // is set; other modes key the query by fix.TrayCode.
                if (StartModee == StartMode.Mini1200_Normal_GALRINIA || StartModee == StartMode.Mini1200_PCMCoat || StartModee == StartMode.Mini300_GALRINIA)
                {
                    if (_config.IsMesReform)
                    {
                        // If IsMesReform is set but neither IsMesAli nor IsMesGALRINIA is,
                        // strTrayBarcode stays empty and the query below runs with an empty
                        // barcode.
                        if (_config.IsMesAli)
                        {
                            strTrayBarcode = fix.FixtureID.ToString();
                        }
                        else if (_config.IsMesGALRINIA)
                        {
                            // Only the first tray code is used here, so listTrayCode must already
                            // hold at least one entry or the indexer throws and the catch returns
                            // an empty path.
                            strTrayBarcode = fix.listTrayCode[0];
                        }
                    }
                    else
                    {
                        SendTip(fix.FixtureID, Leaver.系统日志, "非MES改造项目，无法从调度获取工步路径");
                        return ZwjSchedulePath;
                    }
                }
                else
                {
                    strTrayBarcode = fix.TrayCode;
                }

                // The barcode is escaped before it is placed inside the quoted WHERE literal.
                strCmd = string.Format("SELECT * FROM {0} WHERE TrayBarcode = '{1}'", strTableName, EscapeSql(strTrayBarcode));

                DataView myDataView = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, strCmd);
                // An empty result and a null view are both treated as failure and return an empty
                // string, which callers must check for.
                if (myDataView == null || myDataView.Count == 0)
                {
                    LogFile.LogErr(string.Format("夹具{0},从调度数据库获取流程,查询失败,sql语句为:{1}", nTemp, strCmd));
                    return "";
                }

                // The barcode must match exactly one row; duplicates are rejected rather than
                // picking one.
                if (myDataView.Count > 1)
                {
                    LogFile.LogErr(string.Format("夹具{0},从调度数据库获取流程,查询的结果个数不唯一,sql语句为:{1}", nTemp, strCmd));
                    return "";
                }

                //获取化成路径
                if (fix.FormOrCap == 1)
                {
                    ZwjSchedulePath = Sql.ParseStr(myDataView, 0, "ICSchedulePath");
                }
                else if (fix.FormOrCap == 2)
                {
                    ZwjSchedulePath = Sql.ParseStr(myDataView, 0, "AGSchedulePath");
                }

                if (string.IsNullOrWhiteSpace(ZwjSchedulePath))
                {
                    LogFile.LogErr(string.Format("夹具{0},从调度数据库获取路径,查询失败,sql语句为:{1}", nTemp, strCmd));
                    return "";
                }

                //获取流程工步文件
                if (fix.FormOrCap == 1)
                {
                    string strIcScheduleFileName = Sql.ParseStr(myDataView, 0, "ICScheduleFileName");
                }
                else if (fix.FormOrCap == 2)
                {
                    string StrAgScheduleFileName = Sql.ParseStr(myDataView, 0, "AGScheduleFileName");
                }

                //复检容量工步复制自动线电脑路径 1  复检；0 初测
                if (!fix.Retest&&fix.SpotCheck)
                {
                    ZwjSchedulePath = ZwjSchedulePath + "\\SpotCheck";
                }
                return ZwjSchedulePath;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetStepPath()" + ex.ToString());
                // On an exception the path read so far is returned, which may be empty.
                return ZwjSchedulePath;
            }
        }

        /// <summary>
        /// 准备导出数据到数据库,等PLC请求导数据命令
        /// </summary>
        /// <returns></returns>
        private bool ExportDatatoSql(FixtureStatus fix)
        {
            // GetNoExportDataChl is always called first; its failure only aborts the export and
            // increments ExportErrCnt in production mode.
            if (!GetNoExportDataChl(fix) && fix.Modee == FixtureStatus.Mode.production)  //正常工作模式获取不导数据通道
            {
                SendTip(fix.FixtureID, Leaver.系统日志, "<==GetNoExportDataChl() 获取不导数据通道信息失败!!!");
                fix.ExportErrCnt++;
                return false;
            }

            // The lock serializes WriteDataToSql for all callers sharing this AutoLine instance,
            // so concurrent fixtures do not interleave their database writes.
            lock (this)
            {
                if (!WriteDataToSql(fix))
                {
                    return false;
                }
            }

            // Mini300 OCV and PCM report completion to the PLC, while the listed MES modes mark
            // the tray rows DataReady instead; any other mode does neither.
            if (StartModee == StartMode.Mini300_OCV || StartModee == StartMode.Mini300_PCM)
            {
                SendExportFinishToPLC(fix);    // 导出数据完成
            }
            else if (StartModee == StartMode.Mini1200_Normal_GALRINIA || StartModee == StartMode.Mini1200_PCMCoat || StartModee == StartMode.Mini1200_Normal || StartModee == StartMode.Mini1200_RateAging || StartModee == StartMode.Mini450_Normal || StartModee == StartMode.Mini1200_GarnoZo || StartModee == StartMode.TSC132 || StartModee == StartMode.Mini1200_Slim || StartModee == StartMode.Mini300_GALRINIA || 
                Common.SystemSet.IsFTW(StartModee))
            {
                WriteFinishToDataBase(fix);     //MES项目，写完成信息到MES通讯数据库
            }

            SendTip(fix.FixtureID, Leaver.客户端日志, Resource.DataExportGetResult);

            return true;
        }

        /// <summary>
        /// 写数据到数据库
        /// </summary>
        /// <returns></returns>
        private bool WriteDataToSql(FixtureStatus fix)
        {
            string sqlCmd = string.Empty;
            try
            {
                DBFData fileData = new DBFData();
                PiefBaseData piefBaseData = new PiefBaseData();

                LogFile.LogHit("<==ExportDataToDateBase_1() ListScheduleData:" + fix.ListScheduleData.Count.ToString());

                int nIdx = 0;    //层板计数
                // Each ScheduleTable entry is one floor; nIdx counts floors and is used by the
                // helpers to pick the channel range for that floor.
                for (int i = 0; i < fix.ListScheduleData.Count; i++)
                {
                    //拷贝scheduletable的数据
                    fileData.strSchedule = fix.ListScheduleData[i].Schedule.Substring(0, fix.ListScheduleData[i].Schedule.Length - 4);  //减去工步文件大小
                    // Backslashes in the path are doubled here, which is why UpDataDBFToSql later
                    // escapes strPath without doubling them again.
                    fileData.strPath = fix.ListScheduleData[i].Path.Replace("\\", "\\\\");
                    fileData.strTestName = fix.ListScheduleData[i].TestName;
                    fileData.strMachineID = fix.ListScheduleData[i].MachineID;
                    fileData.strDevNo = fix.ListScheduleData[i].DeviceNo.ToString();
                    fileData.strZoneNo = fix.ListScheduleData[i].ZoneNo.ToString();
                    // NoExportDataTier takes both the floor counter and the loop index by
                    // reference, so it can change which entry and floor the lines below use.
                    NoExportDataTier(fix, ref nIdx, ref i);
                    //数据文件名称
                    fileData.strFileName += fix.ListScheduleData[i].FileName;
                    fileData.strFileName += ";";
                    //通道数量
                    fileData.strCellCount += GetCellCount(fix, fix.ListScheduleData[i], nIdx).ToString();
                    fileData.strCellCount += ";";
                    //一个层板的Cell数据                                                                         
                    fileData.strCellData += GetCellsData(fix, fix.ListScheduleData[i], nIdx);
                    fileData.strCellData += ";";

                    // 每层存储一次，都更新为这个data值，会覆盖上一层的
                    if ((StartModee == StartMode.Mini1200_Normal_GALRINIA || StartModee == StartMode.Mini1200_PCMCoat))
                    {
                        if (_config.IsMesGALRINIA)
                        {
                            if (!UpDataDBFToSql(fix, fileData, nIdx))
                            {
                                return false;
                            }
                            fileData = new DBFData();       //更新
                        }
                    }
                    else if (StartModee == StartMode.Mini300_GALRINIA)
                    {
                        // MTW_nIdx and tempi are copies, so this lookahead asks NoExportDataTier
                        // about the next floor without changing nIdx or i.
                        int MTW_nIdx = nIdx;
                        MTW_nIdx++;
                        int tempi = i + 1;
                        NoExportDataTier(fix, ref MTW_nIdx, ref tempi);

                        // Floors per tray is FloorChlCount / BaseDataFileCellCount; e.g. 48 and 16
                        // give 3, so floor nIdx 4 maps to tray index 1.
                        int nFoolIndex = nIdx / (_config.FloorChlCount / BaseDataFileCellCount); // nIdx 代表通道，转换为层数

                        //判断是否是一个托盘的最后一层，根据结束的条件来更新托盘信息
                        //防错峰
                        if ((nIdx + 1) % (_config.FloorChlCount / BaseDataFileCellCount) == 0 || ((nIdx + 1) % (_config.FloorChlCount / BaseDataFileCellCount) == 1 && MTW_nIdx - nIdx >= 3 || ((nIdx + 1) % (_config.FloorChlCount / BaseDataFileCellCount) == 2 && MTW_nIdx - nIdx >= 2 || fix.ListScheduleData.Count - 1 == i)))
                        {
                            if (!UpDataDBFToSql(fix, fileData, nFoolIndex))
                            {
                                return false;
                            }
                            fileData = new DBFData();       //更新
                        }
                    }
                    nIdx++;

                    // Each floor pauses half a second, so a fixture with N entries takes at least
                    // N * 0.5 s here.
                    System.Threading.Thread.Sleep(500);
                }

                if (_config.IsPrintThrowMsg)
                {
                    LogFile.LogHit(string.Format("写入数据库数据为:{0}-{1}-{2}-{3}",
                        fileData.strTestName, fileData.strDevNo, fileData.strZoneNo, fileData.strCellData));
                }

                // These modes did not write per floor above, so the data accumulated over all
                // floors is written once here with tray index 0.
                if (StartModee == StartMode.Mini300_OCV || StartModee == StartMode.Mini1200_Normal || StartModee == StartMode.Mini1200_RateAging || StartModee == StartMode.Mini450_Normal || StartModee == StartMode.Mini1200_GarnoZo || StartModee == StartMode.TSC132 || StartModee == StartMode.Mini1200_Slim || StartModee == StartMode.Mini300_PCM || Common.SystemSet.IsFTW(StartModee) || (StartModee == StartMode.Mini1200_Normal_GALRINIA && _config.IsMesAli))
                {
                    if (!UpDataDBFToSql(fix, fileData))
                    {
                        return false;
                    }
                }
                return true;

            }
            catch (Exception ex)
            {
                LogFile.LogErr("WriteDataToSql()" + ex.ToString());
                // sqlCmd is never assigned in this method, so this line always logs an empty
                // statement.
                LogFile.LogErr(string.Format("跟新数据库失败sql语句为{0}", sqlCmd));
                return false;
            }

        }
        /// <summary>
        /// 监听页面实时显示数据
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="dbfData"></param>
        /// <param name="nFoolIndex">层板序号</param>
        public bool UpDataDBFToSql(FixtureStatus fix, DBFData dbfData, int nFoolIndex = 0)
        {
            try
            {
                string strCmd = string.Empty; //更新调度使用
                string strTrayBarcode = string.Empty;     //托盘码
                int FailCount = 0; //写入数据库异常ID
                //根据托盘条码匹配下发的测试流程
                if ((StartModee == StartMode.Mini1200_Normal_GALRINIA || StartModee == StartMode.Mini1200_LanveTor_Mes) && _config.IsMesAli)
                {
                    strTrayBarcode = fix.FixtureID.ToString();
                }
                else if ((StartModee == StartMode.Mini1200_Normal_GALRINIA || StartModee == StartMode.Mini1200_PCMCoat || StartModee == StartMode.Mini300_GALRINIA) && _config.IsMesGALRINIA)
                {
                    List<string> barcodes = new List<string>();
                    if (fix.listTrayCode == null || fix.listTrayCode.Count == 0)
                    {
                        // The barcodes list filled here is not read afterwards; the next line
                        // indexes fix.listTrayCode, and an index past its end throws and returns
                        // false through the catch.
                        if (!_iFactory.Mini1200GetTrayBarcodeFromDispatch(fix, ref barcodes, _config.IsMesGALRINIA))     // 0 1 托盘条码
                        {
                            return false;
                        }
                    }
                    strTrayBarcode = fix.listTrayCode[nFoolIndex];
                }
                else
                {
                    // When TrayCode is blank it is fetched first, TSC132 through its own lookup
                    // and other modes from dispatch, and then read back from fix.TrayCode.
                    if (fix.TrayCode == null || string.IsNullOrWhiteSpace(fix.TrayCode))
                    {
                        if (StartModee == StartMode.TSC132)
                        {
                            GetTsc132TrayCode(fix.FixtureID);
                        }
                        else
                        {
                            _iFactory.GetTrayBarcodeFromDispatch(fix, _config.IsMesReform, _config.IsMesAli);
                        }
                    }
                    strTrayBarcode = fix.TrayCode;
                }

                //复检不考虑，根据FormOrCap来选择即可应该可以公用
                if (fix.FormOrCap == 1)  //化成
                {
                    strCmd = string.Format("UPDATE sc_barcode_table SET ICStartTime = '{0}',", fix.ListScheduleData[0].StartTime);
                    strCmd += string.Format("ICFinishTime = '{0}',ICScheduleFileName = '{1}',", fix.ListScheduleData[0].EndTime, EscapeSql(dbfData.strSchedule));
                    // strPath is escaped without backslash doubling because WriteDataToSql has
                    // already doubled them.
                    strCmd += string.Format("ICProcessDataPath = '{0}',ICTEST_NAME = '{1}',ICMACHINE_NO = '{2}',", EscapeSql(dbfData.strPath, false), EscapeSql(dbfData.strTestName), EscapeSql(dbfData.strMachineID));
                    strCmd += string.Format("ICDEVICE_NO = '{0}',ICZONE_NO = '{1}',ICProcessDataFileName = '{2}',", EscapeSql(dbfData.strDevNo), EscapeSql(dbfData.strZoneNo), EscapeSql(dbfData.strFileName));
                    strCmd += string.Format("ICCELL_COUNT_TEST = '{0}',ICCells = '{1}' ", EscapeSql(dbfData.strCellCount), EscapeSql(dbfData.strCellData));
                    strCmd += string.Format("WHERE TrayBarCode = '{0}'", EscapeSql(strTrayBarcode));
                }
                else if (fix.FormOrCap == 2)
                {
                    strCmd = string.Format("UPDATE sc_barcode_table SET AGStartTime = '{0}',", fix.ListScheduleData[0].StartTime);
                    strCmd += string.Format("AGFinishTime = '{0}',AGScheduleFileName = '{1}',", fix.ListScheduleData[0].EndTime, EscapeSql(dbfData.strSchedule));
                    strCmd += string.Format("AGProcessDataPath = '{0}',AGTEST_NAME = '{1}',AGMACHINE_NO = '{2}',", EscapeSql(dbfData.strPath, false), EscapeSql(dbfData.strTestName), EscapeSql(dbfData.strMachineID));
                    strCmd += string.Format("AGDEVICE_NO = '{0}',AGZONE_NO = '{1}',AGProcessDataFileName = '{2}',", EscapeSql(dbfData.strDevNo), EscapeSql(dbfData.strZoneNo), EscapeSql(dbfData.strFileName));
                    strCmd += string.Format("AGCELL_COUNT_TEST = '{0}',AGCells = '{1}' ", EscapeSql(dbfData.strCellCount), EscapeSql(dbfData.strCellData));
                    strCmd += string.Format("WHERE TrayBarCode = '{0}'", EscapeSql(strTrayBarcode));
                }

                // A return of -1 is treated as failure and retried every 500 ms; the check before
                // the increment allows eleven failed attempts before giving up with false.
                while (MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, strCmd) == -1)
                {
                    Thread.Sleep(500);
                    SendTip(fix.FixtureID, Leaver.系统日志, string.Format("数据写入数据库失败次数{0}", FailCount));

                    if (FailCount++ == 10)
                    {
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Every exception, including a bad tray index, ends as a false return after
                // logging.
                LogFile.LogErr("UpDataDBFToSal()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取Cell数据
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="scheduleTable"></param>
        /// <param name="nIdx"></param>
        /// <returns></returns>
        public string GetCellsData(FixtureStatus fix, ScheduleTable scheduleTable, int nIdx)
        {
            string cellData = string.Empty;
            try
            {
                // Fixture IDs are 1-based while GetChlConfig is called with a 0-based index.
                List<FixtureConfig> chlConfig = _config.GetChlConfig(fix.FixtureID - 1);
                int nTemp = fix.FixtureID; //用于打印

                LogFile.LogHit(string.Format("夹具{0} 第{1}层,对PiefCellData赋值 开始", nTemp, nIdx + 1));
                List<MTWData> cellDataList = new List<MTWData>();
                // Floor nIdx covers channel indices nIdx*BaseDataFileCellCount up to but not
                // including (nIdx+1)*BaseDataFileCellCount; e.g. with 16 per floor, floor 2 is
                // 32..47.
                for (int i = nIdx * BaseDataFileCellCount; i < (nIdx + 1) * BaseDataFileCellCount; i++)
                {
                    // The last floor may be partial, so the loop stops at the fixture's configured
                    // channel count.
                    if (i >= chlConfig.Count)
                    {
                        LogFile.LogHit(string.Format("通道序号{0} >= 夹具通道个数{1}", i, chlConfig.Count));
                        break;
                    }
                    // DicCellName is keyed by the 0-based channel index, while NoExportDataChl
                    // below is keyed by the 1-based channel number.
                    if (fix.DicCellName.ContainsKey(i))
                    {
                        CellNameTable cellName = fix.DicCellName[i];
                        // Only cells whose file name matches this schedule entry are exported, so
                        // cells belonging to another data file are left out.
                        if (scheduleTable.FileName == cellName.FileName)
                        {
                            MTWData data = new MTWData();
                            int nCellNo = cellName.CellNo;
                            data.CELL_NAME = cellName.CellName;
                            data.OVER_FLAG = scheduleTable.OverFlag.ToString();
                            data.CHANNEL_INDEX = nCellNo;

                            //串联标识有效且不导出该通道数据
                            if (StartModee != StartMode.Mini300_PCM && fix.IsSeriesConnection && fix.NoExportDataChl.ContainsKey(i + 1))
                            {
                                LogFile.LogHit(string.Format("夹具{0}不导出通道{1}的Cells数据", nTemp, i + 1));
                            }
                            else
                            {
                                cellDataList.Add(data);
                            }
                        }
                    }
                    else
                    {
                        LogFile.LogHit(string.Format("缺少夹具{0}通道{1}CellNameTable数据", nTemp, i + 1));
                    }
                }
                // The cells are serialized as one JSON array; a floor with no matching cells gives
                // an empty array.
                cellData += JsonConvert.SerializeObject(cellDataList);

                return cellData;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetCellsData()" + ex.ToString());
                return cellData;
            }
        }

        /// <summary>
        /// 获取通道数量
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="scheduleTable"></param>
        /// <param name="nIdx"></param>
        /// <returns></returns>
        public int GetCellCount(FixtureStatus fix, ScheduleTable scheduleTable, int nIdx)
        {
            int cellCount = 0;
            try
            {
                List<FixtureConfig> chlConfig = _config.GetChlConfig(fix.FixtureID - 1);

                // A zone number within the count of full floors gets a full floor of cells; e.g.
                // 70 channels with 16 per floor gives 4 full floors, and zone 5 gets 70 % 16 = 6.
                if (scheduleTable.ZoneNo <= (chlConfig.Count / BaseDataFileCellCount))  //整层
                {
                    cellCount = BaseDataFileCellCount;
                }
                else                                                                    //不整层，剩余数量
                {
                    cellCount = chlConfig.Count % BaseDataFileCellCount;
                }

                // NoExportDataChl maps a channel to its 1-based floor, so this selects the
                // excluded channels on floor nIdx + 1.
                var query = fix.NoExportDataChl.Where(p => p.Value == nIdx + 1).Select(p => p.Key);
                // In Mini300_PCM with series connection only exclusions beyond eight are
                // subtracted; e.g. 10 excluded channels lower the count by 2.
                if (StartModee == StartMode.Mini300_PCM && fix.IsSeriesConnection)
                {
                    if (query.Count() - 8 > 0)
                    {
                        cellCount = cellCount - (query.Count() - 8);
                        LogFile.LogHit(string.Format("夹具{0}层板{1}有不导出数据通道,FileData.CELL_COUNT_TEST减少{2}个",
                            fix.FixtureID, nIdx + 1, (query.Count() - 8)));
                    }
                }
                else if (query.Count() > 0)
                {
                    // In the other modes each excluded channel on the floor lowers the count by
                    // one, matching the cells GetCellsData leaves out.
                    cellCount = cellCount - query.Count();
                    LogFile.LogHit(string.Format("夹具{0}层板{1}有不导出数据通道,FileData.CELL_COUNT_TEST减少{2}个", fix.FixtureID, nIdx + 1, query.Count()));
                }

                return cellCount;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetCellCount()" + ex.ToString());
                return cellCount;
            }
        }

        /// <summary>
        /// 获取本机IP
        /// </summary>
        /// <returns></returns>
        private string GetComputerIp()
        {
            string strIPAddress = string.Empty;
            try
            {
                // Only Mini1200_GarnoZo uses a host address; every other mode gets an empty
                // string.
                if (StartModee != StartMode.Mini1200_GarnoZo)
                {
                    return strIPAddress;
                }
                System.Net.IPAddress[] arrIPAddresses = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList;
                // With a single host address the method returns an empty string without checking
                // it.
                if (arrIPAddresses.Length > 1)
                {
                    for (int i = 0; i < arrIPAddresses.Length; i++)
                    {
                        // Each IPv4 address overwrites the previous one, so the last one in
                        // AddressList is returned.
                        if (arrIPAddresses[i].AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                        {
                            //获取本机IP
                            strIPAddress = "\\\\\\\\";
                            strIPAddress += arrIPAddresses[i].ToString();
                            strIPAddress += "\\\\";

                        }
                    }
                }
                return strIPAddress;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetComputerIp()" + ex.ToString());
                return strIPAddress;
            }
        }

        /// <summary>
        /// 从调度获取测试结果，等待调度返回的测试结果，
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool GetResultFromSql(FixtureStatus fix)
        {
            try
            {
                // The three checks must all pass before any result is read; each returns false on
                // its own.
                if (!CheckFormOrCap(fix))
                {
                    return false;
                }
                if (!CheckBarcode(fix))
                {
                    return false;
                }
                if (!CheckStepFileName(fix))
                {
                    return false;
                }

                // Results are reset to -1 before the query so a failed read does not leave values
                // from an earlier test.
                InitFormationResult(fix, -1);

                // In Mini300 OCV and PCM the read waits until the fixture's progress flag
                // bFixGetResult is set, checked on the device of the first configured channel.
                if (StartModee == StartMode.Mini300_OCV || StartModee == StartMode.Mini300_PCM)
                {
                    List<FixtureConfig> chlConfig = _config.GetChlConfig(fix.FixtureID - 1);
                    ProgressCnd progressCnd = GetProgressCnd(fix, chlConfig[0].DevID);
                    if (progressCnd == null)
                    {
                        return false;
                    }
                    if (!progressCnd.bFixGetResult)
                    {
                        SendTip(fix.FixtureID, Leaver.客户端日志, string.Format(Resource1.WaitFixGetResult, fix.FixtureID));
                        return false;
                    }
                }

                string strFieldName = string.Empty;
                List<string> listTrayBarcode = new List<string>();   // 托盘码链表
                if (StartModee == StartMode.Mini1200_Normal_GALRINIA && _config.IsMesAli)
                {
                    listTrayBarcode.Add(fix.FixtureID.ToString());
                }
                else if ((StartModee == StartMode.Mini1200_Normal_GALRINIA || StartModee == StartMode.Mini1200_PCMCoat || StartModee == StartMode.Mini300_GALRINIA) && _config.IsMesGALRINIA)
                {
                    if (fix.listTrayCode == null || fix.listTrayCode.Count == 0)
                    {
                        if (!_iFactory.Mini1200GetTrayBarcodeFromDispatch(fix, ref listTrayBarcode, _config.IsMesGALRINIA))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        listTrayBarcode = fix.listTrayCode;
                    }
                }
                else
                {
                    listTrayBarcode.Add(fix.TrayCode);
                }

                List<string> listResult = new List<string>();
                string strTableName = "sc_barcode_table";

                // 化成是ICTestResult,容量是AGTestResult
                if (fix.FormOrCap == 1)
                {
                    strFieldName = "ICTestResult";
                }
                else
                {
                    strFieldName = "AGTestResult";
                }

                // Results are gathered tray by tray into one list, so channel positions in
                // listResult follow tray order.
                foreach (string strTrayBarcode in listTrayBarcode)
                {
                    // A blank tray code adds FloorChlCount placeholder values of -1 so later trays
                    // keep their channel positions.
                    if (string.IsNullOrWhiteSpace(strTrayBarcode))
                    {
                        for (int i = 0; i < _config.FloorChlCount; i++)
                        {
                            listResult.Add("-1");
                        }
                    }
                    else
                    {
                        string sqlCmd = string.Format("SELECT {0} FROM {1} WHERE TrayBarcode = '{2}'", strFieldName, strTableName, EscapeSql(strTrayBarcode));

                        DataView myDataView = MySqlHelper.Execute(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, sqlCmd);
                        if (myDataView == null || myDataView.Count == 0)
                        {
                            SendTip(fix.FixtureID, Leaver.客户端日志, string.Format(Resource1.WaitFixGetResult, fix.FixtureID));
                            LogFile.LogErr(string.Format("夹具{0},从调度数据库获取流程,查询失败,sql语句为:{1}", fix.FixtureID, sqlCmd));
                            return false;
                        }

                        if (myDataView.Count > 1)
                        {
                            LogFile.LogErr(string.Format("夹具{0},从调度数据库获取流程,查询的结果个数不唯一,sql语句为:{1}", fix.FixtureID, sqlCmd));
                            return false;
                        }

                        string strResult = Sql.ParseStr(myDataView, 0, strFieldName);

                        // The stored result is a comma-separated list; e.g. "1,0,1," gives 1, 0, 1
                        // plus a trailing empty item removed just below.
                        foreach (var item in strResult.Split(','))
                        {
                            listResult.Add(item);
                        }

                        if (string.IsNullOrWhiteSpace(listResult.Last()))
                        {
                            listResult.RemoveAt(listResult.Count - 1);
                        }

                        LogFile.LogHit(string.Format("夹具{0}从调度数据库获取化成结果的值为:{1}", fix.FixtureID, strResult));

                        // A blank result fails the whole read even when other trays returned
                        // values.
                        if (string.IsNullOrWhiteSpace(strResult))
                        {
                            SendTip(fix.FixtureID, Leaver.客户端日志, string.Format(Resource1.WaitFixGetResult, fix.FixtureID));
                            LogFile.LogErr(string.Format("夹具{0}从调度数据库获取化成结果的值为空,sql语句为:{1}", fix.FixtureID, sqlCmd));
                            return false;
                        }
                    }
                }

                // Each barcode at position i takes result i; too few results or a non-integer
                // value throws and returns false through the catch.
                fix.ListTestResult = new List<FormationResult>();
                //读取工步结果
                for (int i = 0; i < fix.ListBarcode.Count; i++)
                {
                    FormationResult fmRet = new FormationResult();
                    fmRet.strBarcode = fix.ListBarcode[i].Barcode;
                    fmRet.ChlNo = i + 1;
                    fmRet.TestResult = int.Parse(listResult[i]);
                    fix.ListTestResult.Add(fmRet);
                    fix.ListBarcode[i].FormResult = listResult[i];
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("GetResultFromSql()" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 错误编码
        /// </summary>
        public enum ErrorCode
        {
            /// <summary>
            /// Values start at 1, so the codes sent to the PLC run from 1 to 10 and 0 is not a
            /// code.
            /// </summary>
            GetTaryFail = 1,   //获取托盘码失败
            GetBarCodeFail,    //获取条码失败
            GetTestTypeFail,   //获取测试类型失败
            BarCodeCount,      //条码数量不匹配
            NoTestFile,        //文件不存在
            NoTestPath,        //路径不存在
            BackUpFail,        //备份C盘数据失败
            ExportScheduleTablFail, //导出ScheduleTable表数据失败
            ExportCellNameTablelFail, //导出CellNameTable表数据失败
            ExportChlDataFail,  //导出基础测试通道数据失败
        }

        /// <summary>
        /// 根据错误码获取对应信息
        /// </summary>
        /// <param name="nErrCodeId"></param>
        /// <returns></returns>
        public string Text(ErrorCode nErrCodeId)
        {
            string strText = string.Empty;
            // A value outside the listed cases returns an empty string.
            switch (nErrCodeId)
            {
                case ErrorCode.GetTaryFail://获取托盘码失败
                    strText = "获取托盘码失败";
                    break;
                case ErrorCode.GetBarCodeFail://获取条码失败
                    strText = "获取条码失败";
                    break;
                case ErrorCode.GetTestTypeFail://获取测试类型失败
                    strText = "获取测试类型失败";
                    break;
                case ErrorCode.BarCodeCount://条码数量不匹配
                    strText = "条码数量不匹配";
                    break;
                case ErrorCode.NoTestFile://文件不存在
                    strText = "测试文件不存在";
                    break;
                case ErrorCode.NoTestPath://路径不存在
                    strText = "流程路径不存在";
                    break;
                case ErrorCode.BackUpFail://备份C盘数据失败
                    strText = "备份C盘数据失败";
                    break;
                case ErrorCode.ExportScheduleTablFail://导出ScheduleTable表数据失败
                    strText = "导出ScheduleTable表数据失败";
                    break;
                case ErrorCode.ExportCellNameTablelFail://导出CellNameTable表数据失败
                    strText = "导出CellNameTable表数据失败";
                    break;
                case ErrorCode.ExportChlDataFail://导出通道基础测试数据失败
                    strText = "导出通道基础测试数据失败";
                    break;

            }

            return strText;
        }

        /// <summary>
        /// 给PLC下发错误码
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="nErrCodeId"></param>
        public void SendErrCodeToPLC(FixtureStatus fix, ErrorCode nErrCodeId)
        {
            try
            {
                // Only Mini300_OCV, Mini1200_PCMCoat and Mini300_PCM send error codes; every other
                // mode returns without sending.
                if (StartModee != StartMode.Mini300_OCV && StartModee != StartMode.Mini1200_PCMCoat && StartModee != StartMode.Mini300_PCM)
                {
                    return;
                }

                List<int> errData = new List<int>();
                errData.Add((int)nErrCodeId);
                byte dif = 1;   // 夹具上位机号码
                if (_config.OneZwjSomeFix)
                {
                    // The fixture's position on its device is 1-based; e.g. with FixCountEachDev
                    // 2, fixture 3 gives 1 and fixture 4 gives 2.
                    dif = (byte)((fix.FixtureID - 1) % (_config.FixCountEachDev) + 1);
                }
                // Mini1200_PCMCoat sends the code to every device in ListDevID; the others send
                // only to the first.
                if (StartModee == StartMode.Mini1200_PCMCoat)
                {
                    for (int i = 0; i < fix.ListDevID.Count; i++)
                    {
                        _client.SendPreValue(DeviceType, (UInt16)fix.ListDevID[i], dif, (byte)plcSignaType.errcode, errData);
                    }
                }
                else
                {
                    _client.SendPreValue(DeviceType, (UInt16)fix.ListDevID[0], dif, (byte)plcSignaType.errcode, errData);
                }
                LogFile.LogErr(string.Format("下发故障码编号为-{0}", nErrCodeId));
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SendErrCodeToPLC()" + ex.ToString());
            }
        }

        /// <summary>
        /// 给PLC下发导出数据完成命令
        /// </summary>
        /// <param name="fix"></param>
        public void SendExportFinishToPLC(FixtureStatus fix)
        {
            byte dif = 1;   // 夹具上位机号码
            // The payload holds one slot per channel of the fixture; the first ListBarcode.Count
            // slots are set to 1 and the rest stay 0.
            int barCount = _config.TotalChlCountEachFix;
            if (_config.OneZwjSomeFix)  // 1200一柜双层也是两夹
            {
                dif = (byte)((fix.FixtureID - 1) % (_config.FixCountEachDev) + 1);
            }

            int[] resultData = new int[barCount];

            // ListBarcode.Count must not exceed TotalChlCountEachFix, or the index goes past the
            // array and the exception leaves this method.
            for (int i = 0; i < fix.ListBarcode.Count; i++)
            {
                resultData[i] = 1; // 不能作废
            }
            _client.SendFormationResult(DeviceType, (UInt16)fix.ListDevID[0], dif, (byte)plcSignaType.GetScheduleFinish, fix.SendAllNGFlag, resultData);
        }

        /// <summary>
        /// 写入数据库数据,向调度数据库写数据
        /// </summary>
        public void WriteFinishToDataBase(FixtureStatus fix)
        {
            string sqlCmd = string.Empty;

            List<string> listTrayBarcode = new List<string>();        //托盘码链表
            if (StartModee == StartMode.Mini1200_Normal_GALRINIA && _config.IsMesAli)
            {
                listTrayBarcode.Add(fix.FixtureID.ToString());
            }
            else if ((StartModee == StartMode.Mini1200_Normal_GALRINIA || StartModee == StartMode.Mini1200_PCMCoat || StartModee == StartMode.Mini300_GALRINIA) && _config.IsMesGALRINIA)   // 两个托盘
            {
                // When tray codes must come from dispatch and that lookup fails, nothing is marked
                // and the caller is not told.
                if (fix.listTrayCode == null || fix.listTrayCode.Count == 0)
                {
                    if (!_iFactory.Mini1200GetTrayBarcodeFromDispatch(fix, ref listTrayBarcode, _config.IsMesGALRINIA))     // 0 1 托盘条码
                    {
                        return;
                    }
                }
                else
                {
                    listTrayBarcode = fix.listTrayCode;
                }
            }
            else
            {
                listTrayBarcode.Add(fix.TrayCode);
            }
            // Each tray row gets DataReady set to 1; the return value of ExecuteNonQuery is
            // ignored, so a missing tray row is not reported.
            foreach (string strTrayBarcode in listTrayBarcode)
            {
                sqlCmd = string.Format("UPDATE sc_barcode_table SET DataReady = '{0}' ", 1);
                sqlCmd += string.Format("WHERE TrayBarCode = '{0}'", EscapeSql(strTrayBarcode));

                //强制执行，不用判断数据库是否存在某个托盘
                MySqlHelper.ExecuteNonQuery(_config.DplIP, _config.DplDbName, _config.DplUserName, _config.DplPwd, _config.DplPort, sqlCmd);
            }
        }
        #endregion

        #region 事件
        /// <summary>
        /// 点检窗口事件
        /// </summary>
        public event AutoLineCheckWndDelegate AutoLineCheckWnd;

        #endregion

        #region 测试部分
        /// <summary>
        /// Sends a single result to the PLC for the given signal type: the first slot carries
        /// nResult and every other slot is zero, with the NG flag off.
        /// </summary>
        public void SendSignalToZWJ(FixtureStatus fix, PlcType plcType, int nResult = 1)
        {
            byte dif = 1;   // 夹具上位机号码
            int barCount = _config.TotalChlCountEachFix;
            if (_config.OneZwjSomeFix)
            {
                dif = (byte)((fix.FixtureID - 1) % (_config.FixCountEachDev) + 1);
            }
            int[] resultData = new int[barCount];
            resultData[0] = nResult;  //0不合格；1合格
            _client.SendFormationResult(DeviceType, (UInt16)fix.ListDevID[0], dif, (byte)plcType, false, resultData);
        }


        #endregion

        #region 点检相关
        /// <summary>
        /// 点检运行检测线程
        /// </summary>
        private void ChlCheckStartRun(object objFix)
        {
            // Runs on its own thread with the fixture passed as an object.
            FixtureStatus fix = objFix as FixtureStatus;
            List<FixtureConfig> chlConfig = _config.GetChlConfig(fix.FixtureID - 1);

            bool bRunning = false;

            SendTip(fix.FixtureID, Leaver.运行日志, "开始点检");
            // The event is raised without a null check, so a handler must be attached before this
            // thread starts.
            AutoLineCheckWnd(fix);
            while (true)
            {
                // A pass stops at the first running channel; channels LookForChl cannot find are
                // skipped and do not change bRunning.
                foreach (var config in chlConfig)
                {
                    Channel nChl = LookForChl(fix.FixtureID, config, false);  // 需要LookForChl初始化deviceip
                    if (nChl == null)
                    {
                        continue;
                    }
                    if (nChl.IsRunning)
                    {
                        bRunning = true;
                        break;
                    }
                    else
                    {
                        bRunning = false;
                    }
                }

                // Polling repeats every second until a pass finds no running channel.
                if (bRunning)
                {
                    Thread.Sleep(1000);
                }
                else
                {
                    break;
                }
            }
            // CheckFinish is the hand-off to CheckCheckRunning, which moves the fixture on to
            // WaitStart.
            fix.CheckFinish = true;
            SendTip(fix.FixtureID, Leaver.运行日志, "点检完成");
        }

        /// <summary>
        /// 检查点检是否运行完成
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        private bool CheckCheckRunning(FixtureStatus fix, ref bool bChanged)
        {
            // Returns true for as long as the fixture is in CheckRunning, and sets bChanged only
            // on the call that saves the move to WaitStart.
            if (fix.Progres == FixtureStatus.Progress.CheckRunning)
            {
                if (fix.CheckFinish)
                {
                    SaveProgress(fix, FixtureStatus.Progress.WaitStart, false);
                    bChanged = true;
                }
                return true;
            }
            return false;
        }

        #endregion
        /// <summary>
        /// 用Mes改造的要问调度是不是串联
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
       private bool GetIsSeriesConnection(FixtureStatus fix)
        {
            //不创建通道信息前获取
            if (StartModee != StartMode.Mini300_PCM)
            {
                // Only Mini300_PCM asks dispatch; every other mode reports success without a
                // lookup.
                return true;
            }

            List<string> listTrayCode = new List<string>();
            // The tray list filled by the call is not used here; only its success decides the
            // result.
            if (!_iFactory.GetIsSeriesConnection(fix, ref listTrayCode))
            {
                return false;
            }

            return true;
        }
    }
}
