/*
 * Supports the automatic line's TSC-family start modes in several ways. It decides whether a
 * fixture number is usable and reports per-fixture PLC status changes as tips. It exports a
 * fixture's temperature steps to a DBF file and computes compacted fixture numbers, tray codes,
 * backup file names and cell indexes. It reads temperature and pressure from auxiliary channels
 * and publishes them as JSON over MQTT, and it detects barcodes repeated from the previous test by
 * querying the server database. Most methods branch on the start mode read from _sysConfig.
 * _dicPlcStatus432 caches the last PLC status per device, and PreventTypeGather records fixtures
 * already warned about repeat barcodes. PreventTypeRefresh creates that dictionary lazily, and
 * PreventTypeHit reads it without creating it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
using System.ServiceModel;

using System.Windows.Forms;//DataGridView
using System.Net; //IPAddress
using Kel.IFactory.Mqtt.Client;
using Keyence.AutoID.SDK;

namespace AutoLine
{
    public partial class AutoLine
    {
        //public

        //private const 
        private Common.SysConfigParam _sysConfig = new Common.SysConfigParam();
        /// <summary>
        /// Resource text assigned to the MQTT client's ResourceRegionText just before temperature
        /// and pressure data is published.
        /// </summary>
        private string TempPressResourceText
        {
            get { return Common.Resource.Resource.AutoLineAutoLine2Send3; }
        }
        /// <summary>
        /// Start mode taken from the system settings in _sysConfig; nearly every method below
        /// chooses its formula or skips its work based on this value.
        /// </summary>
        public Common.SystemSet.StartMode StartModee
        {
            get { return _sysConfig.sysSet.StartModee; }
        }


        //public function
        public bool IsValidFixID(int nFixID)
        {
            // Only a few cases reject a fixture: TSC-like and 3PT modes delegate to their own
            // checks, STF-like modes reject a band of numbers, and WX modes reject disabled
            // fixtures. Every other mode and every fall-through case returns true.
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.TSC || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.WLBIS || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.FTW4F)
            {
                return IsValidTscFixID(nFixID);
            }
            else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.TSC3PT || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.TSCPic3PT)
            {
                return IsValid3PTFixID(nFixID);
            }
            else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.STF || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.STF_LG || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.BIS)
            {
                // Rejects numbers above the known status list but within the configured total. For
                // example, with 20 statuses and 24 total fixtures, IDs 21 to 24 return false,
                // while 25 and above fall through to true.
                if (nFixID > ListFixStatus.Count && nFixID <= Config.TotalFixCount)
                {
                    return false;
                }
            }
            else if (Common.SystemSet.IsWX(_sysConfig.sysSet.StartModee))
            {
                if ((Config.IsFixDisable == true) && (Config.OneZwjSomeFix == true))
                {
                    // Stays -1 when no disable entry maps to this fixture, and the fixture then
                    // counts as valid.
                    int devID = -1;
                    foreach (KeyValuePair<int, bool> dis in Config.DicFixDisable)
                    {
                        // Each key packs a device number times 255 plus a fixture index within
                        // that device. With FixCountEachDev 8, key 513 (2*255+3) gives (2-1)*8+3 =
                        // 11, so it matches fixture 11.
                        if ((dis.Key / 255 - 1) * Config.FixCountEachDev + (dis.Key % 255) == nFixID)
                        {
                            devID = dis.Key;
                            break;
                        }
                    }
                    if (devID >= 0)
                    {
                        // A matching key whose flag is false leaves the fixture valid; only a true
                        // flag rejects it.
                        if (Config.DicFixDisable[devID] == true)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 收到433状态后，某夹具对应的433状态发生变化，输出到界面中
        /// </summary>
        /// <param name="dev"></param>
        private void OnPlcTsc432(Common.Device dev)
        {
            // Runs only when one machine hosts several fixtures. It compares each slot of the new
            // status with the cached copy for the device, prints the slots that differ, and then
            // updates the cache.
            if (_config.OneZwjSomeFix == false)//OnPlcTsc432
                return;
            if (dev.PlcTSC432.PlcStatuss == null)
                return;
            if (!_dicPlcStatus432.ContainsKey((int)dev.DevID))
            {
                // The placeholder has no status array, so the first report from a device prints
                // every slot.
                _dicPlcStatus432[(int)dev.DevID] = new Common.Device.PlcTSC42Status(null);
            }
            bool bChanged = false;
            // Slots beyond FixCountEachDev are ignored even if the PLC reports more.
            for (int i = 0; i < dev.PlcTSC432.PlcStatuss.Count(); i++)
            {
                if (i >= _config.FixCountEachDev)
                {
                    break;
                }
                // Zero-based fixture number across all devices. For example, device 3 with 10
                // fixtures per device and slot 4 gives 2*10+4 = 24.
                int fixIndex = i + ((int)dev.DevID - 1) * _config.FixCountEachDev;
                // A missing or shorter cached array cannot be indexed slot by slot, so every slot
                // is treated as changed and printed.
                if ((_dicPlcStatus432[(int)dev.DevID].PlcStatuss == null) || (dev.PlcTSC432.PlcStatuss.Count() > _dicPlcStatus432[(int)dev.DevID].PlcStatuss.Count()))
                {
                    bChanged = true;
                    OutPutPlcStatus432(dev.PlcTSC432, (int)dev.DevID, fixIndex, i);
                }
                else
                {
                    if (_dicPlcStatus432[(int)dev.DevID].PlcStatuss[i] != dev.PlcTSC432.PlcStatuss[i])
                    {
                        bChanged = true;
                        OutPutPlcStatus432(dev.PlcTSC432, (int)dev.DevID, fixIndex, i);
                    }
                }
            }
            if (bChanged)
            {
                // The cache is refreshed only after a change, so an unchanged report leaves it as
                // is.
                _dicPlcStatus432[(int)dev.DevID].Clone(dev.PlcTSC432);
            }
        }
        /// <summary>
        /// 将收到的某夹具的433状态输出到界面
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="nDevID"></param>
        /// <param name="nFixIndex"></param>
        private void OutPutPlcStatus432(Common.Device.PlcTSC42Status plc, int nDevID, int nFixIndex, int nFixIndexInDev)
        {
            // Builds one space-separated line from ten status bits of the fixture at
            // nFixIndexInDev and sends it as an information tip.
            string sStateTsc432 = string.Empty;
            sStateTsc432 = sStateTsc432 + (plc.GetPlcStatus(Common.Device.PlcTSC42Status.type.clampStatus, nFixIndexInDev) ? Common.Resource.Resource.Clamp : Common.Resource.Resource.FRelease) + " ";
            sStateTsc432 = sStateTsc432 + (plc.GetPlcStatus(Common.Device.PlcTSC42Status.type.cellExistStatus, nFixIndexInDev) ? Common.Resource.Resource.Materials : Common.Resource.Resource.NoMaterial) + " ";
            sStateTsc432 = sStateTsc432 + (plc.GetPlcStatus(Common.Device.PlcTSC42Status.type.testOKOrNGStatus, nFixIndexInDev) ? Common.Resource.Resource.NetWorkMsg0Send2 : Common.Resource.Resource.NetWorkMsg0Send3) + " ";
            sStateTsc432 = sStateTsc432 + (plc.GetPlcStatus(Common.Device.PlcTSC42Status.type.fixCarStatus, nFixIndexInDev) ? Common.Resource.Resource.HaveTransplan : Common.Resource.Resource.NoTransplan) + " ";
            sStateTsc432 = sStateTsc432 + (plc.GetPlcStatus(Common.Device.PlcTSC42Status.type.testStatus, nFixIndexInDev) ? Common.Resource.Resource.Testing : Common.Resource.Resource.NotTest) + " ";
            sStateTsc432 = sStateTsc432 + (plc.GetPlcStatus(Common.Device.PlcTSC42Status.type.coverStatus, nFixIndexInDev) ? Common.Resource.Resource.Shield : Common.Resource.Resource.Unshielded) + " ";
            //温度超限标志需由UI传过来
            if (_config.IsTempOutofRangeSet1)
            {
                sStateTsc432 = sStateTsc432 + (plc.GetPlcStatus(Common.Device.PlcTSC42Status.type.tempOutofRange, nFixIndexInDev) ? Common.Resource.Resource.NetWorkMsg0Send100 : Common.Resource.Resource.NetWorkMsg0Send101) + " ";
            }
            else
            {
                sStateTsc432 = sStateTsc432 + (plc.GetPlcStatus(Common.Device.PlcTSC42Status.type.tempOutofRange, nFixIndexInDev) ? Common.Resource.Resource.NetWorkMsg0Send101 : Common.Resource.Resource.NetWorkMsg0Send100) + " ";
            }
            sStateTsc432 = sStateTsc432 + (plc.GetPlcStatus(Common.Device.PlcTSC42Status.type.testBoardV, nFixIndexInDev) ? Common.Resource.Resource.AutoLineTSC0Send1 : Common.Resource.Resource.AutoLineTSC0Send2) + " ";
            sStateTsc432 = sStateTsc432 + (plc.GetPlcStatus(Common.Device.PlcTSC42Status.type.bDoorClose, nFixIndexInDev) ? Common.Resource.Resource.AutoLineTSC0Send3 : Common.Resource.Resource.AutoLineTSC0Send4) + " ";
            sStateTsc432 = sStateTsc432 + (plc.GetPlcStatus(Common.Device.PlcTSC42Status.type.bTestSelfCheck, nFixIndexInDev) ? Common.Resource.Resource.Automatic : Common.Resource.Resource.Manual);
            // nFixIndex is zero-based, so 1 is added to address the tip to the fixture's one-based
            // number.
            SendTip(nFixIndex + 1, Common.Log.Leaver.Information, "设备" + nDevID + " " + sStateTsc432);
        }

        /// <summary>
        /// 备份TSC432的温度数据
        /// </summary>
        /// <returns></returns>
        private bool BackUpTSC432Tem(FixtureStatus fix, List<FixtureConfig> ListFixtureConfig)
        {
            // Writes a two-column DBF with temperature and time under the fixture's formation
            // folder. It uses the step data of the NDC file left open after scanning the fixture's
            // channels, and returns false on no data, a seek error or an exception.
            Common.DBF.DbfFile dbf = new Common.DBF.DbfFile(Encoding.Default);
            Common.Ndc.NdcFile ndcLab = new Common.Ndc.NdcFile();
            try
            {
                string sPathName = DefaultFormPath + fix.FormationName + "\\" + "HotTrayTempPressureTable.DBF";
                // FileMode.Create replaces any existing table of the same name.
                dbf.Open(sPathName, FileMode.Create);
                dbf.Header.AddColumn(new Common.DBF.DbfColumn("LOCA_TEMP1", Common.DBF.DbfColumn.DbfColumnType.Number, 11, 2));
                dbf.Header.AddColumn(new Common.DBF.DbfColumn("STIME", Common.DBF.DbfColumn.DbfColumnType.Char, 30));
                Common.DBF.DbfRecord RowValue = new Common.DBF.DbfRecord(dbf.Header);
                RowValue.AllowDecimalTruncate = true;

                // The grid serves only as an in-memory row buffer. It has six columns, but only
                // columns 0 and 1 are ever filled, so only the two DBF fields receive values.
                DataGridView dv1 = new DataGridView();
                dv1.ColumnCount = 6;
                dv1.AllowUserToAddRows = false;
                //如果多夹具多条码机一个夹具一个站点夹具的话，按照夹具对应的站来记数据
                int nUnitIndex = 0;
                // nUnitIndex is fixed at 0, so the scan always starts from channel 0.
                Common.LogFile.LogHit(string.Format("导出夹具{0}通道{1}的温度测试数据", fix.FixtureID, nUnitIndex));
                int nEmptyCount = 0;
                // Walks every channel of the fixture (floors times channels per floor). After the
                // loop, ndcLab holds the last file it opened, or the file at which it broke out.
                for (int i = nUnitIndex; i <= _config.FloorCountEachFix * _config.FloorChlCount - 1; i++)
                {
                    if (fix.DicMainNdcPath.ContainsKey(i))
                    {
                        // A channel without a path entry keeps the previous channel's path, so the
                        // same file is opened again for it.
                        ndcLab.FilePathMain = fix.DicMainNdcPath[i];
                    }

                    // An unopenable file or one with no main-step data counts as empty and is
                    // skipped.
                    if (!ndcLab.OpenFile(true) || ndcLab.DataCount(0, 0, 0, 0) <= 0)
                    {
                        nEmptyCount++;
                        continue;
                    }
                    // Seeks the last main step; the work type is read only when that seek fails.
                    ndcLab.Seek(Common.NdcCmd.DataType_t.MainStep, ndcLab.DataCount(0, 0, 0, 0), 0, 0);
                    if (!ndcLab.IsOK())
                    {
                        Common.WorkType.type workType = Common.WorkType.ToType(ndcLab.WorkType());
                        // Cycle and CCCycle files let the scan continue; any other work type stops
                        // it on this file.
                        if ((workType != Common.WorkType.type.Cycle) && (workType != Common.WorkType.type.CCCycle))
                        {
                            break;
                        }
                    }
                }
                // Only when every channel is empty is the export refused. For example, 2 floors of
                // 12 channels must give 24 empty files.
                if (nEmptyCount == _config.FloorCountEachFix * _config.FloorChlCount)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Common.Resource.Resource.Export10PPM0Send2));
                    return false;
                }

                // Row count comes from the file ndcLab holds after the scan, not from every
                // channel.
                int iNdcCount = (int)ndcLab.DataCount(0, 0, 0, 0);
                if (iNdcCount > dv1.RowCount) dv1.RowCount = iNdcCount;

                // Rows are filled only for device types ordered at or after CC2Q50; for other
                // types no cell is set, so nothing is assigned to RowValue before each write.
                for (uint j = 0; j < ndcLab.DataCount(0, 0, 0, 0); j++)
                {
                    if (DeviceType >= Common.DevType.type.CC2Q50)
                    {
                        // Step numbers are one-based, so grid row j reads step j+1. The
                        // temperature seek comes first, then the main-step seek for the same step
                        // supplies the time string.
                        ndcLab.Seek(Common.NdcCmd.DataType_t.MainPrmTempData, j + 1, 0, 0);//找到第j+1步后，找到当前位置的温度参数
                        if (!ndcLab.IsOK())
                        {
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, Common.Resource.Resource.Export0Send25);
                            return false;
                        }
                        dv1.Rows[(int)j].Cells[0].Value = SysUnit.ToDisplayTempStr(ndcLab.Temp().ToString(), false);
                        ndcLab.Seek(Common.NdcCmd.DataType_t.MainStep, j + 1, 0, 0);
                        dv1.Rows[(int)j].Cells[1].Value = ndcLab.ATimeStr();
                    }
                }
                // RowValue is reused for every row, so a null cell leaves the previous row's value
                // in that field.
                for (int i = 0; i < dv1.RowCount; i++)
                {
                    for (int j = 0; j < dv1.ColumnCount; j++)
                    {
                        if (dv1.Rows[i].Cells[j].Value != null)
                        {
                            RowValue[j] = dv1.Rows[i].Cells[j].Value.ToString();
                        }
                    }
                    dbf.Write(RowValue, true);
                }
                return true;
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.Export1Send16, ex.Message));
                return false;
            }
            finally
            {
                // Both files are closed on success, on early return and after an exception.
                dbf.Close();
                ndcLab.CloseFile();
            }
        }
        /// <summary>
        /// 获取TSC 1-3-2机种的压力
        /// </summary>
        /// <param name="nFixID"></param>
        /// <returns></returns>
        public double GetTsc132TestPress(int nFixID)
        {
            // Reads the pressure from the first configured channel of the fixture, and returns 0
            // if that channel is missing, offline or has no auxiliary channel.
            List<FixtureConfig> ListFixtureConfig = Config.GetChlConfig(nFixID - 1);
            // One-based device number. For example, with 4 fixtures per device, fixture 9 gives
            // 8/4+1 = 3.
            ushort devid = (ushort)((nFixID - 1) / Config.FixCountEachDev + 1);

            Common.Channel Chl = Client.LookForChl(DeviceType, devid, ListFixtureConfig[0].UnitID, ListFixtureConfig[0].ChlID);
            if (Chl == null || !Chl.IsOnline || !Chl.IsAuxOnline || Chl.ListAuxChl.Count <= 0)
            {
                return 0;
            }

            // Keeps the low 32 bits of CEng from the first auxiliary channel. The caller divides
            // the value by 10 to get pressure.
            return (int)(Chl.ListAuxChl[0].CEng & 0xFFFFFFFF);
        }

        public int GetTSC132FixID(int nFixID)
        {
            // Compacts the fixture number by dropping LastZwjFixCountInPlc numbers for each
            // complete PLC group before it. With 20 per PLC and 2 dropped, fixture 45 gives 45 -
            // 2*2 = 41; a drop count of 0 returns the number unchanged.
            int nFixid = 0;
            if (_config.LastZwjFixCountInPlc == 0)
            {
                nFixid = nFixID;
            }
            else
            {
                nFixid = nFixID - ((nFixID - 1) / _config.FixCountEachPlc) * _config.LastZwjFixCountInPlc;
            }

            return nFixid;
        }
        public int GetTSC432FixID(int nFixID)
        {
            // Same compaction with fixed groups of 40 dropping 4 each. Fixture 40 stays 40,
            // fixture 41 becomes 37, and fixture 85 becomes 77.
            return nFixID - ((nFixID - 1) / 40) * 4;
        }
        /// <summary>
        /// 获取TSC 1-3-2机种的顺位编号
        /// </summary>
        /// <param name="nFixID"></param>
        /// <returns></returns>
        public string GetTsc132TrayCode(int nFixID)
        {
            // Returns an empty string for start modes other than TSC and WLBIS.
            string sTrayCode = string.Empty;
            if (this.StartModee == Common.SystemSet.StartMode.TSC)
            {
                // TSC code is "PLC number-position". With 20 fixtures per PLC, fixture 45 gives
                // PLC 3 and position 44%20+1 = 5, so "3-5".
                int nPltNo= (nFixID - 1) / Config.FixCountEachPlc + 1;
                int nFixCodeEachPlt = GetTSC132FixIndexInUnit(nFixID)+1;
                sTrayCode = string.Format("{0}-{1}",nPltNo, nFixCodeEachPlt);
            }
            else if(this.StartModee==Common.SystemSet.StartMode.WLBIS)
            {                
                // Zero-based compacted index, split into blocks of 72 and rows of 12. Fixture 85
                // gives 76, which becomes 76/72+1 = 2, 4/12+1 = 1 and 4%12+1 = 5, so "2-1-5".
                int index = nFixID - (nFixID - 1) / 40 * 4-1;
                sTrayCode = string.Format("{0}-{1}-{2}",(index/72+1),(index%72/12+1),(index%12+1));
            }
            return sTrayCode;
        }
        /// <summary>
        /// 获取TSC_1-3-2机种的某位为1的夹具在单元内的序号。
        /// </summary>
        /// <param name="nFixID"></param>
        /// <returns></returns>
        private int GetTSC132FixIndexInUnit(int nFixID)
        {
            return (nFixID - 1) % _config.FixCountEachPlc;
        }

        /// <summary>
        /// 根据机种对象固定配置文件，获取TSC431配置文件的文件名及存放路径
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="item"></param>
        /// <param name="strStartTime"></param>
        /// <param name="strTestName"></param>
        /// <param name="strPath"></param>
        private void SetFileNameTSC(FixtureStatus fix, FixtureConfig item, string strStartTime, string strTestName, ref string strFileName, ref string strPath)
        {
            //文件名：TSC+单元ID+夹具ID+站点
            strFileName = Common.ComputerName.GetTSCComName();
            // Appends the compacted fixture number to the computer-name prefix, in two decimal
            // digits for TSC (7 becomes "07") and two hex digits otherwise (26 becomes "1A").
            int iFixID = 0;
            if (this.StartModee == Common.SystemSet.StartMode.TSC)
            {
                iFixID = GetTSC132FixID(fix.FixtureID);
                strFileName += string.Format("{0:00}", iFixID);
            }
            else
            {
                iFixID = GetTSC432FixID(fix.FixtureID);
                strFileName += string.Format("{0:X2}", iFixID);
            }

            // Channel group number, one-based. With BaseDataFileCellCount 16, channels 1 to 16
            // give 1 and channel 17 gives 2.
            strFileName += string.Format("{0}", ((item.ChlID - 1) / BaseDataFileCellCount + 1));
            #region 选择备份文件的名字：如19-1-3和1-3机种契合
            // strStartTime must yield at least five numeric fields when split on '-', space and
            // ':'. The first five are read as month, day, hour, minute and second, and a shorter
            // or non-numeric value throws out of this method.
            string[] split = strStartTime.Split(new string[] { "-", " ", ":" }, StringSplitOptions.None);
            int m = Int32.Parse(split[0]);
            int d = Int32.Parse(split[1]);
            int h = Int32.Parse(split[2]);
            int minite = Int32.Parse(split[3]);
            int s = Int32.Parse(split[4]);
            // Month keeps only its last digit and the day is written in hex. For 1-8 16:51:35 this
            // appends "18165135"; days 16 and above take two hex digits, so the name length
            // varies.
            strFileName += string.Format("{0}{1:X}{2:00}{3:00}{4:00}", m % 10, d, h, minite, s);
            #endregion
            #region 备份路径：如y:\零时共享内存\trace\1-3-2用\2019年01月08号\1-1-2-20190108-16-51-35-1.ndc
            //D盘 backdata 备份文件用来存放温度的数据
            if (string.IsNullOrWhiteSpace(_config.BackUpPath))
            {
                // An empty setting is replaced with the default and stored back into the
                // configuration for later calls.
                _config.BackUpPath = "D:\\backupdata";
            }

            strPath = _config.BackUpPath + "\\" + strTestName + "\\";
            // Folder name is month, two-digit day and two-digit hour; the same example gives
            // "10816".
            strPath += string.Format("{0}{1:00}{2:00}", m, d, h);
            #endregion
        }

        /// <summary>
        /// 由设备ID、单元ID、通道ID计算
        /// </summary>
        /// <param name="nDevId"></param>
        /// <param name="nUnit"></param>
        /// <param name="nChl"></param>
        /// <returns></returns>
        private int GetTscChannelIndex(int nDevId, int nUnit, int nChl)
        {
            // Defaults of 768 bytes per package and 16 per cell apply to every mode except TSC and
            // WLBIS, which take both values from the configured counts.
            int iPackageByts = 128 * 6;
            int iCellByts = 16;

            if (this.StartModee == Common.SystemSet.StartMode.TSC)
            {
                iPackageByts = BISCellCount;
                iCellByts = BaseDataFileCellCount;
            }
            if (this.StartModee == Common.SystemSet.StartMode.WLBIS)//测试完成后写备份数据
            {
                iPackageByts = BISCellCount;
                iCellByts = BaseDataFileCellCount;
            }
            int nIndex = 0;
            if (this.StartModee == Common.SystemSet.StartMode.TSC)
            {
                // TSC groups devices by DevCountEachPlc, gives each device 128 positions and each
                // unit two cells' worth. With 4 devices per PLC, a 512 package and 16 per cell,
                // device 6, unit 2, channel 3 gives 512+128+32+3 = 675.
                nIndex = ((nDevId - 1) / _config.DevCountEachPlc) * iPackageByts
                    + ((nDevId - 1) % _config.DevCountEachPlc) * 128 + (nUnit - 1) * iCellByts * 2 + nChl;
            }
            else
            {
                // Other modes group devices in fives, after first wrapping the device number by
                // SendSingleStartCmdTimeOut.
                nIndex = ((nDevId - 1) % SendSingleStartCmdTimeOut) / 5 * iPackageByts
                    + ((nDevId - 1) % 5) * 128 + (nUnit - 1) * iCellByts + nChl;
            }
            // The package term is always a multiple of iPackageByts, so this modulo removes it and
            // leaves the offset inside the package. The example above gives 675%512 = 163.
            nIndex = nIndex % iPackageByts;
            return nIndex;
        }

        private int GetTscCellNo(int nDevId)
        {
            // Start offset of the device's package, as a companion to the in-package offset above.
            // In TSC mode, 4 devices per PLC put device 6 at 1*512 = 512.
            int nCellNo = 0;
            int iPackageByts = 128 * 6;

            if (this.StartModee == Common.SystemSet.StartMode.TSC)
            {
                iPackageByts = 512;
                nCellNo = (nDevId - 1) / _config.DevCountEachPlc;
            }
            else
            {
                nCellNo = ((nDevId - 1) % SendSingleStartCmdTimeOut) / 5;
            }
            nCellNo = nCellNo * iPackageByts;
            return nCellNo;
        }
        private int GetDeviceNo(int nDevId)
        {
            // Device pitch by mode: Eight_H gives 4 for devices 1 to 12 and 8 above; FTW768 and
            // FTW4F give 4; any other mode gives 0.
            int nDev = 0;
            switch (StartModee)
            {
                case Common.SystemSet.StartMode.Eight_H:
                    if (nDevId <= 12)
                    {
                        nDev = 4;
                    }
                    else
                    {
                        nDev = 8;
                    }
                    break;
                case Common.SystemSet.StartMode.FTW768:
                case Common.SystemSet.StartMode.FTW4F:
                    nDev = 4;
                    break;
            }
            return nDev;
        }
        private int GetChannelIndexNo(int nDevId, int nUnit, int nChl)
        {
            // 32 positions per device and BarcodeCountEachUnit per unit. Other modes return 0.
            int nCellNo = 0;
            switch (StartModee)
            {
                case Common.SystemSet.StartMode.Eight_H:
                    if (nDevId > 12)
                    {
                        nDevId = nDevId - 12;//解决混用Four机种跑8节距的合并计算错误问题
                    }
                    // For Eight_H with 8 barcodes per unit, device 14, unit 2, channel 5 is
                    // rebased to device 2, giving 32+8+5 = 45.
                    nCellNo = ((nDevId - 1) * 32 + (nUnit - 1) * (int)BarcodeCountEachUnit + nChl);
                    break;
                case Common.SystemSet.StartMode.FTW768:
                case Common.SystemSet.StartMode.FTW4F:
                    nCellNo = ((nDevId - 1) * 32 + (nUnit - 1) * (int)BarcodeCountEachUnit + nChl);
                    break;
            }
            return nCellNo;
        }
        private int GetCellNo(int nDevId, int nUnit, int nChl)
        {
            // Only FTW modes get a number, and other modes return 0. A pitch of 4 adds 0 and a
            // pitch of 8 adds 768, so the Eight_H example gives 768+45 = 813.
            int nCellNo = 0;
            if (Common.SystemSet.IsFTW(StartModee))
            {
                nCellNo = (GetDeviceNo(nDevId)/4 - 1) * 768 + (this.GetChannelIndexNo(nDevId, nUnit, nChl));
            }
            return nCellNo;

        }
        public bool UploadTempPressDataMqtt(FixtureStatus fix)
        {
            // Returns true only when the server replies with code 0, or in debug mode, where
            // nothing is sent. Failures and exceptions are logged and return false.
            bool bResult = false;
            BaseResult br = null;
            try
            {
                if (!_config.DebugMode)
                {
                    //尝试重连次数
                    int i = 0;
                    // Connection is tried at most three times. If i reaches 3, the connection is
                    // checked once more before failure is reported.
                    for (; i < 3; i++)
                    {
                        if (mqttIFactory.IsConnect) break;
                        mqttIFactory.Connect();
                    }
                    // i equals 3 only when no attempt broke out of the loop, so this reports a
                    // failed connection after the final check.
                    if (3 == i && !mqttIFactory.IsConnect)
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Common.Resource.Resource1.AutoLineTSC1Send1, MqttConnectText));
                        return bResult;
                    }
                    mqttIFactory.ResourceRegionText = TempPressResourceText;
                }
                string msg = string.Empty;
                Temp_PressData temp_press = new Temp_PressData();

                // The payload is built and serialized to JSON before the debug check, so it is
                // also logged in debug runs.
                msg = Newtonsoft.Json.JsonConvert.SerializeObject(GetTempPressData<Temp_PressData>(fix));
                if (Common.TestSimuIni.IsBTSClientDebug())
                {
                    Common.LogFile.LogHit("<==MqttIFactoryTscPressTemp()==> Start");
                    Common.LogFile.LogHit(msg);
                }

                // Debug mode never connects and fabricates a success result with code 0.
                if (_config.DebugMode)//调试模式，不传送数据
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Warning, string.Format(Common.Resource.Resource.AutoLineTSC0Send5));
                    br = new Kel.IFactory.Mqtt.Client.BaseResult();
                    br.code = 0;
                    br.msg = "success";
                    bResult = true;
                }
                else
                {
                    // One more connection attempt just before sending.
                    if (mqttIFactory == null || !mqttIFactory.IsConnect)
                    {
                        mqttIFactory.Connect();
                    }
                    br = mqttIFactory.MqttIFactoryTscPressTemp(msg);
                    // A non-zero code is written both to the error log and to the fixture's log,
                    // and the result stays false.
                    if (br.code != 0)
                    {
                        Common.LogFile.LogErr(string.Format("错误代码:{0},错误消息:{1}", br.code, br.msg));
                        LogDplHit(fix.FixtureID, Common.Log.Leaver.Error, string.Format(Common.Resource.Resource2.Minicell2LogDPT1, br.code, br.msg));
                    }
                    else
                    {
                        bResult = true;
                    }
                    if (Common.TestSimuIni.IsBTSClientDebug())
                    {
                        Common.LogFile.LogHit("<==MqttIFactoryTscPressTemp() ==> End");
                    }
                }
                return bResult;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return bResult;
            }
        }

        #region 从BTS数据中解 压力温度
        private object GetTempPressData<T>(FixtureStatus fix)
        {
            // Temperature and channel arrays are sized from the fixture's channel configuration,
            // and entries stay 0 when a reader stops early. Modes other than TSC, WLBIS, LFP and
            // LFP_LG return an object with no fields set.
            Temp_PressData temp_press = new Temp_PressData();
            float fPress = 0;
            int nFixNo = 0;
            List<FixtureConfig> listChConfig = _config.GetChlConfig(fix.FixtureID - 1);
            float[] fTemp = new float[listChConfig.Count];
            int[] iChannelIndex = new int[listChConfig.Count];
            if (this.StartModee == Common.SystemSet.StartMode.TSC)
            {
                GetTSC132TempPressData(fix.FixtureID, ref iChannelIndex, ref fTemp, ref fPress);
                temp_press.DeviceGroupDID = _dictMqttFileDataConfigText["DeviceGroupDID"];
                nFixNo = GetTSC132FixID(fix.FixtureID);
                // TSC fixture numbers are offset by 600 after compaction; fixture 45 from the
                // earlier example is sent as 641.
                temp_press.FixtureNo = nFixNo + 600;
                // The timestamp is the local time when the payload is built, not when the readings
                // were taken.
                temp_press.DataTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                temp_press.Channel = iChannelIndex;
                temp_press.FixtureTemp = fTemp;
                temp_press.FixturePressure = fPress;
            }
            else if (this.StartModee == Common.SystemSet.StartMode.WLBIS)
            {
                GetTSC432TempPressData(fix.FixtureID, ref iChannelIndex, ref fTemp);
                temp_press.DeviceGroupDID = _dictMqttFileDataConfigText["DeviceGroupDID"];
                nFixNo = GetTSC432FixID(fix.FixtureID);
                // WLBIS uses an offset of 1000 and reports no pressure.
                temp_press.FixtureNo = nFixNo + 1000;
                temp_press.DataTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                temp_press.Channel = iChannelIndex;
                temp_press.FixtureTemp = fTemp;
                temp_press.FixturePressure = 0;
            }
            else if (this.StartModee == Common.SystemSet.StartMode.LFP || this.StartModee == Common.SystemSet.StartMode.LFP_LG)
            {
                GetSTFTempPressData(fix.FixtureID, ref iChannelIndex, ref fTemp, ref fPress);
                temp_press.DeviceGroupDID = _dictMqttFileDataConfigText["DeviceGroupDID"];
                temp_press.FixtureNo = fix.FixtureID;
                temp_press.DataTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                temp_press.Channel = iChannelIndex;
                temp_press.FixtureTemp = fTemp;
                temp_press.FixturePressure = fPress;
            }

            return temp_press;
        }
        private void GetTSC132TempPressData(int ifixId, ref int[] iChannelIndex, ref float[] fTemp, ref float fPress)
        {
            // Pressure in tenths becomes a float; a raw 253 gives 25.3, and an unavailable channel
            // gives 0.
            fPress = (float)(this.GetTsc132TestPress(ifixId)) / 10;
            List<FixtureConfig> ListFixtureConfig = Config.GetChlConfig(ifixId - 1);
            ushort devid = (ushort)((ifixId - 1) / Config.FixCountEachDev + 1);
            for (int i = 0; i < ListFixtureConfig.Count(); i++)
            {
                // Channel numbers are one-based positions in the configuration, not hardware
                // channel IDs.
                iChannelIndex[i] = i + 1;
                Common.Channel Chl = Client.LookForChl(DeviceType, devid, ListFixtureConfig[i].UnitID, ListFixtureConfig[i].ChlID);
                if (Chl == null || !Chl.IsOnline || !Chl.IsAuxOnline || Chl.ListAuxChl.Count <= 0)
                {
                    // Stops at the first unavailable channel, so later temperatures and channel
                    // numbers remain 0.
                    return;
                }
                // Low 16 bits of CCap, read as unsigned tenths of a degree; 250 gives 25.0.
                fTemp[i] = ((ushort)(Chl.ListAuxChl[0].CCap & 0xFFFF)) / 10.0f;
            }
        }
        private void GetTSC432TempPressData(int ifixId, ref int[] iChannelIndex, ref float[] fTemp)
        {
            // One temperature reading, from the first configured channel's auxiliary data, is
            // copied to every channel.
            List<FixtureConfig> ListFixtureConfig = Config.GetChlConfig(ifixId - 1);
            ushort devid = (ushort)((ifixId - 1) / Config.FixCountEachDev + 1);
            Common.Channel Chl = Client.LookForChl(DeviceType, devid, ListFixtureConfig[0].UnitID, ListFixtureConfig[0].ChlID);
            if (Chl == null || !Chl.IsOnline || !Chl.IsAuxOnline || Chl.ListAuxChl.Count <= 0)
            {
                // If that channel is unavailable, both arrays stay as the caller created them, all
                // zeros.
                return;
            }
            // Temperature is in tenths; 253 gives 25.3.
            float fFixTemp = (float)Chl.ListAuxChl[0].Temp / 10.0f;
            for (int i = 0; i < ListFixtureConfig.Count(); i++)
            {
                iChannelIndex[i] = i + 1;
                fTemp[i] = fFixTemp;
            }
        }
        #endregion
        private void DeleteEmptyBarcode(ref List<Common.BarcodeDefine> listBarCode)
        {
            //删除由于扫描枪位置不同，导致的空条码
            for (int i = 0; i < listBarCode.Count; i++)
            {
                if (string.IsNullOrWhiteSpace(listBarCode[i].Barcode))
                {
                    listBarCode.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// 防呆类型发现变化时刷新
        /// </summary>
        /// <param name="fix"></param>
        public void PreventTypeRefresh(FixtureStatus fix)
        {
            // Clears a fixture's repeat-barcode mark once it has left the barcode stage, so the
            // next scan is checked again. It does nothing outside FTW, TSC and WLBIS.
            try
            {
                //重码防呆，每次重新扫码，重置
                if (StartModee != Common.SystemSet.StartMode.FTW &&
                    StartModee != Common.SystemSet.StartMode.TSC &&
                    StartModee != Common.SystemSet.StartMode.WLBIS)
                {
                    return;
                }

                //初始化
                if (PreventTypeGather == null)
                    PreventTypeGather = new Dictionary<int, FixtureStatus.PreventType>();

                // While the fixture is still at GetBarcode, its mark is kept.
                if (fix.Progres != FixtureStatus.Progress.GetBarcode)
                {
                    if (PreventTypeGather.ContainsKey(fix.FixtureID) && PreventTypeGather[fix.FixtureID] == FixtureStatus.PreventType.RepetBarcode)
                    {
                        PreventTypeGather.Remove(fix.FixtureID);
                    }
                }
                return;
            }
            catch (Exception msg)
            {
                Common.LogFile.LogErr(string.Format(" 获取防呆类型错误：{0}", msg.Message));
                return;
            }
        }
        private bool PreventTypeHit(FixtureStatus fix)
        {
            // Returns true without checking for modes other than FTW, TSC and WLBIS. It returns
            // false only when the fixture has no barcodes or an exception occurs.
            try
            {
                if (StartModee != Common.SystemSet.StartMode.FTW &&
                    StartModee != Common.SystemSet.StartMode.TSC &&
                    StartModee != Common.SystemSet.StartMode.WLBIS)
                {
                    return true;
                }
                //重码防呆，除非是第一次扫码，后面都无法重新扫码；否则数据会在扫码前被清空
                if (StartModee == Common.SystemSet.StartMode.TSC ||
                    StartModee == Common.SystemSet.StartMode.WLBIS ||
                    StartModee == Common.SystemSet.StartMode.FTW)
                {
                    // The check runs while the fixture is scanning or when it has no mark yet. A
                    // marked fixture past scanning skips it and returns true.
                    if (fix.Progres == FixtureStatus.Progress.GetBarcode ||
                        PreventTypeGather.ContainsKey(fix.FixtureID) == false)
                    {
                        fix.PreventTypeState = FixtureStatus.PreventType.RepetBarcode;
                        List<RepeatBarcodeInfo> ReptBarcode = new List<RepeatBarcodeInfo>();
                        //每次扫码之前
                        bool bRept = false;
                        GetReptBarcode(StartModee, ReptBarcode, fix, ref bRept);
                        if (bRept)
                        {
                            //该夹具发过重码提示
                            if (PreventTypeGather.ContainsKey(fix.FixtureID) == false)
                            {
                                PreventTypeGather.Add(fix.FixtureID, FixtureStatus.PreventType.RepetBarcode);
                            }
                            PreventTypeEvent(StartModee, ReptBarcode, fix);
                        }
                        // An empty barcode list fails only after the repeat check has run.
                        if (fix.ListBarcode.Count <= 0)
                        {
                            fix.Errorr = (string.Format(Common.Resource.Resource1.AutoLineTSC1Send2, fix.ListBarcode.Count));
                            SendTip(fix.FixtureID, Common.Log.Leaver.Error, fix.Errorr);
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                fix.Errorr = string.Format("处理防呆提示类型,异常出错：{0}", ex.Message);
                Common.LogFile.LogErr(fix.Errorr);
                return false;
            }
        }
        private bool GetReptBarcode(Common.SystemSet.StartMode mode, List<RepeatBarcodeInfo> ReptBarcode, FixtureStatus fix, ref bool bRept)
        {
            try
            {
                // Fills ReptBarcode with one entry per compared scanned barcode and sets bRept
                // when any barcode sits at the same device, unit and channel as in the server's
                // current records. Returns false if the comparison cannot finish.
                ReptBarcode.Clear();
                if (StartModee != Common.SystemSet.StartMode.FTW &&
                    StartModee != Common.SystemSet.StartMode.TSC &&
                    StartModee != Common.SystemSet.StartMode.WLBIS)
                {
                    return true;
                }

                #region 获取本次夹具扫码数据
                Dictionary<string, RepeatBarcodeInfo> ThisFixtureInfos = new Dictionary<string, RepeatBarcodeInfo>();
                ReptBarcode.Clear();
                string strTableName = "barcode_current";
                // Servers whose version flags include C_BIS_V2 keep the data in the "test" table
                // instead.
                if (((int)_client.SvrVersion & (int)Network.Client.SvrVersionType.C_BIS_V2) != 0)
                {
                    strTableName = "test";
                }
                foreach (int devid in fix.ListDevID)
                {
                    string strSql = string.Empty;
                    uint dev_uid = Common.ValueValidate.MakeDevUid((byte)DeviceType, (ushort)devid);
                    if (StartModee == Common.SystemSet.StartMode.TSC || StartModee == Common.SystemSet.StartMode.WLBIS)
                    {
                        //test_id是主键，fix_id可能是空，所以这个时期要限制到单元ID
                        strSql = "SELECT battery_code, unit_id, chl_id FROM " + strTableName + " WHERE dev_uid = '" + dev_uid + "' and unit_id = "
                            + fix.ListBarcode[0].UnitID + " ORDER BY test_id ,chl_id "
                            + " LIMIT " + _config.FloorChlCount;
                    }
                    else if (StartModee == Common.SystemSet.StartMode.FTW)
                    {
                        //该通道计数 × Floors数量 / 设备数量
                        strSql = "SELECT battery_code, unit_id, chl_id FROM " + strTableName + " WHERE dev_uid = '" + dev_uid + "' and chl_id <= " + _config.FloorChlCount + " ORDER BY unit_id , chl_id, test_id "
                            + " LIMIT " + (_config.FloorChlCount * _config.FloorCountEachFix / _config.DevCountEachFixture);
                    }
                    DataView dv = Common.MySqlHelper.Execute(_client.SvrIP, strSql);
                    for (int k = 0; k < dv.Count; k++)
                    {
                        string strBarcode = Common.StrChg.ChangeBarcode(Common.Sql.ParseStr(dv, k, "battery_code"));//是4849类型则直接变为HD4849类型
                        int nUnit = Common.Sql.ParseInt32(dv, k, "unit_id");
                        int nChl = Common.Sql.ParseInt32(dv, k, "chl_id");
                        if (!string.IsNullOrWhiteSpace(strBarcode))
                        {
                            RepeatBarcodeInfo s = new RepeatBarcodeInfo();
                            s.FixtID = fix.FixtureID;
                            s.DevID = devid;
                            s.UnitID = nUnit;
                            s.ChannelID = nChl;
                            s.Barcode = strBarcode;
                            s.IsRepeat = false;
                            // A barcode found more than once on the server keeps only its first
                            // row's position.
                            if (ThisFixtureInfos.ContainsKey(strBarcode) == false)
                            {
                                ThisFixtureInfos.Add(strBarcode, s);
                            }
                        }
                    }
                }
                #endregion

                byte cDevIDStart = 0;
                #region 获取设备开始ID
                // Without shared machines, the offset is (fixture-1) times devices per fixture:
                // fixture 3 with 2 devices gives 4. Otherwise it is the one-based device holding
                // the fixture: fixture 9 with 4 per device gives 3. The byte cast keeps only the
                // low 8 bits.
                if (_config.OneZwjSomeFix == false)
                {
                    //每个夹具所在设备排列是顺序的，单设备多夹具，
                    cDevIDStart = (byte)((fix.FixtureID - 1) * _config.DevCountEachFixture);
                }
                else
                {
                    //每个设备中的所有夹具在一个Package中
                    cDevIDStart = (byte)((fix.FixtureID - 1) / _config.FixCountEachDev + 1);
                }
                #endregion

                int nCount = 0;
                List<FixtureConfig> listChConfig = _config.GetChlConfig(fix.FixtureID - 1);
                // Counting every scanned barcode lets surplus barcodes reach the check below,
                // which warns and returns false.
                if (_config.BarcodeCntDetect)
                {
                    nCount = fix.ListBarcode.Count;
                }
                else
                {
                    // Channels with no scanned barcode have nothing to compare.
                    nCount = Math.Min(listChConfig.Count, fix.ListBarcode.Count);
                }
                string strMsg = string.Empty;
                for (int j = 0; j < nCount; j++)
                {
                    if (j >= listChConfig.Count)
                    {
                        string strMessage = string.Format(Common.Resource.Resource2.IFactory2Send16, nCount, listChConfig.Count);
                        SendTip(fix.FixtureID, Common.Log.Leaver.Warning, strMessage);
                        return false;
                    }
                    FixtureConfig chlCfg = listChConfig[j];
                    #region 获取当前条码及条码对应设备、单元、通道信息，包装至 repeatInfo
                    // The configured position is written back into the caller's barcode entries
                    // before the comparison, so they carry device, unit and channel even when no
                    // repeat is found.
                    ushort devID = (ushort)(chlCfg.DevID + cDevIDStart);
                    fix.ListBarcode[j].DevID = devID;
                    fix.ListBarcode[j].UnitID = chlCfg.UnitID;
                    fix.ListBarcode[j].ChlID = chlCfg.ChlID;
                    RepeatBarcodeInfo repeatInfo = new RepeatBarcodeInfo();
                    repeatInfo.FixtID = fix.FixtureID;
                    repeatInfo.DevID = devID;
                    repeatInfo.UnitID = chlCfg.UnitID;
                    repeatInfo.ChannelID = chlCfg.ChlID;
                    repeatInfo.Barcode = fix.ListBarcode[j].Barcode;
                    repeatInfo.IsRepeat = false;
                    #endregion

                    // A repeat needs the same barcode at the same device, unit and channel. A
                    // barcode that moved to another channel is not flagged.
                    if (ThisFixtureInfos.ContainsKey(fix.ListBarcode[j].Barcode) &&
                        ThisFixtureInfos[fix.ListBarcode[j].Barcode].DevID == devID
                        && ThisFixtureInfos[fix.ListBarcode[j].Barcode].UnitID == chlCfg.UnitID
                        && ThisFixtureInfos[fix.ListBarcode[j].Barcode].ChannelID == chlCfg.ChlID)
                    {
                        repeatInfo.IsRepeat = true;
                        bRept = true;
                        strMsg += string.Format("{0}_{1}_{2}_{3} ", repeatInfo.DevID, repeatInfo.UnitID, repeatInfo.ChannelID, repeatInfo.Barcode);
                    }
                    ReptBarcode.Add(repeatInfo);
                }
                // All repeats share one warning tip, and their positions are listed in a single
                // log line.
                if (bRept)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Warning, string.Format("与前一次测试比较存在重复条码!!!"));
                    Common.LogFile.LogErr(string.Format("重复条码为{0}", strMsg));
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("条码重复异常提示出错：{0}", ex.Message));
                return false;
            }
        }
    }
}
