/*
 * Builds and sends the MQTT messages that report a fixture's test runs to the IFactory service,
 * and reads back a schedule path and a grouping flag. For each payload, config-text values are
 * first copied onto the file-data object by reflection, and then fields from the schedule table
 * overwrite them. Cell lists come from the fixture's channel configs and cell-name table, keeping
 * only the cells whose file name matches the floor being sent. The upload methods loop once per
 * floor and build a fileData/cells pair for each. Each pair is serialized and sent, or a success
 * result is faked in debug mode, and the run counts as successful only when every floor returns
 * code 0. GetUploadDbfDataByFixture separately turns each channel's NDC records into one row per
 * record.
 */
using Common;
using Common.DBF;
using Common.Log;
using Common.Ndc;
using Common.Resource;
using static Common.SystemSet;
using CommonMySql;
using NPOI.HSSF.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Diagnostics;
using NPOI.XSSF.UserModel;
using ZwjList;
using Interface;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Kel.IFactory.Mqtt.Client;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// Copies each entry of _dictMqttFileDataConfigText onto the public field of t whose name
        /// equals the key. The three branches differ only in the cast. Keys with no matching field,
        /// and fields that are neither bool nor string, are skipped. A T other than the three
        /// listed types leaves t untouched. Only fields of the object t points to are changed, and
        /// t itself is never reassigned. Callers run this before their own assignments, so explicit
        /// values win over config text with the same field name.
        /// </summary>
        private void SetFileDataConfigValueTo<T>(ref T t)
        {
            // The test is on the generic argument, not the runtime type, so T must be exactly one
            // of these classes for anything to be copied.
            if (typeof(T) == typeof(MqttFileDataUploadWithDBF))
            {
                MqttFileDataUploadWithDBF ex = t as MqttFileDataUploadWithDBF;
                foreach (KeyValuePair<string, string> pairEx in _dictMqttFileDataConfigText)
                {
                    System.Reflection.FieldInfo fi = ex.GetType().GetField(pairEx.Key);
                    if (fi != null)
                    {
                        string strValue = pairEx.Value;
                        //根据字段设置不同类型值
                        if (fi.FieldType == typeof(bool))
                        {
                            bool bValue = false;
                            // Only the exact text "1" gives true; "0", "true", an empty string or
                            // any other text gives false.
                            if (strValue == "1")
                            {
                                bValue = true;
                            }
                            else
                            {
                                bValue = false;
                            }
                            fi.SetValue(ex, bValue);
                        }
                        else if (fi.FieldType == typeof(string))
                        {
                            fi.SetValue(ex, strValue);
                        }
                    }
                }
            }
            else if (typeof(T) == typeof(MqttFileDataUploadStartWithDBF))
            {
                MqttFileDataUploadStartWithDBF ex = t as MqttFileDataUploadStartWithDBF;
                foreach (KeyValuePair<string, string> pairEx in _dictMqttFileDataConfigText)
                {
                    System.Reflection.FieldInfo fi = ex.GetType().GetField(pairEx.Key);
                    if (fi != null)
                    {
                        string strValue = pairEx.Value;
                        //根据字段设置不同类型值
                        if (fi.FieldType == typeof(bool))
                        {
                            bool bValue = false;
                            if (strValue == "1")
                            {
                                bValue = true;
                            }
                            else
                            {
                                bValue = false;
                            }
                            fi.SetValue(ex, bValue);
                        }
                        else if (fi.FieldType == typeof(string))
                        {
                            fi.SetValue(ex, strValue);
                        }
                    }
                }
            }
            else if (typeof(T) == typeof(MqttFileData))
            {
                MqttFileData ex = t as MqttFileData;
                foreach (KeyValuePair<string, string> pairEx in _dictMqttFileDataConfigText)
                {
                    System.Reflection.FieldInfo fi = ex.GetType().GetField(pairEx.Key);
                    if (fi != null)
                    {
                        string strValue = pairEx.Value;
                        //根据字段设置不同类型值
                        if (fi.FieldType == typeof(bool))
                        {
                            bool bValue = false;
                            if (strValue == "1")
                            {
                                bValue = true;
                            }
                            else
                            {
                                bValue = false;
                            }
                            fi.SetValue(ex, bValue);
                        }
                        else if (fi.FieldType == typeof(string))
                        {
                            fi.SetValue(ex, strValue);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Requests a schedule path for the fixture's barcodes and returns the "Result" field
        /// inside "data" of the reply. It returns an empty string when GetFormResult fails or when
        /// any step throws; the exception is logged, not rethrown.
        /// </summary>
        public string GetSchedultPathMqtt(FixtureStatus fix)
        {
            string sSchedulePath = string.Empty;
            try
            {
                // Connects only when the client is not already connected; a connected client is
                // reused as is.
                if (mqttIFactory == null || !mqttIFactory.IsConnect)
                {
                    mqttIFactory.Connect();
                }
                mqttIFactory.ResourceRegionText = this.ResourceRegionText;

                string topic = "getSchedulePath";
                // minicell32 and minicell64 replace the region text just set with
                // "produce.act.schedultpath" and use topic "get". Every other mode keeps
                // this.ResourceRegionText and topic "getSchedulePath".
                if (this.StartModee == StartMode.minicell32 || this.StartModee == StartMode.minicell64)
                {
                    mqttIFactory.ResourceRegionText = "produce.act.schedultpath";
                    topic = "get";
                }

                string sMessageContent = string.Empty;
                RequestResultPair resultpair_1 = null;
                List<string> detailIsOK = new List<string>();

                // GetFormResult fills detailIsOK with one flag per position. Its failure ends the
                // call early with the empty path.
                if (!GetFormResult(fix, ref detailIsOK)) { return sSchedulePath; }

                List<string> lisCellName = new List<string>();
                // For a minicell32 fixture with FormOrCap == 2, only barcodes whose flag at the
                // same index is "0" are sent. detailIsOK must therefore have at least as many
                // entries as ListBarcode; a shorter list throws and the catch returns the empty
                // path.
                if (this.StartModee == StartMode.minicell32 && fix.FormOrCap == 2)
                {
                    //化成工序需要读写FormResult文件获知化成还是分选过站,PreFormattion Result[0], Formattion Result[1], Classification Result[2]
                    for (int i = 0; i < fix.ListBarcode.Count; i++)
                    {
                        if (detailIsOK[i] == "0")
                        {
                            lisCellName.Add(fix.ListBarcode[i].Barcode);
                        }
                    }
                }
                else
                {
                    foreach (var item in fix.ListBarcode)
                    {
                        lisCellName.Add(item.Barcode);
                    }
                }

                // Serializes to {"BatteryBarCodes":[...]}; for barcodes A and B the content is
                // {"BatteryBarCodes":["A","B"]}. An empty list is still sent, as an empty array.
                Dictionary<string, List<string>> dictReal = new Dictionary<string, List<string>>()
                {
                    {"BatteryBarCodes",lisCellName }
                };

                sMessageContent = JsonConvert.SerializeObject(dictReal);

                //第一种场景用到的数据,调用IFactory的方法GetSchedultPath
                sSchedulePath = MqttJsonHelper.MqttGetFieldContent(mqttIFactory.MqttIFactoryTscGetSchedultPath(sMessageContent, topic, true, out resultpair_1), "data", "Result");
                return sSchedulePath;
            }
            catch (Exception ex)
            {

                Common.LogFile.LogErr(string.Format("GetSchedultPathMqtt{0}", ex));
                return sSchedulePath;
            }
        }

        /// <summary>
        /// Sends one start-of-test message per device ID, treating the n-th device as floor n. It
        /// returns true only if every floor's result code is 0. If ListDevID is empty, no codes are
        /// collected and the all-zero check passes, so the result is true.
        /// </summary>
        public bool UploadStartMqtt(FixtureStatus fix)
        {
            bool isOK = false;

            // Debug mode clears the shared mqttIFactory field and sends nothing. In normal mode, a
            // disconnected client ends the call with a tip and false before any floor is
            // processed.
            if (Config.DebugMode) { mqttIFactory = null; } else
            {
                if (mqttIFactory.IsConnect == false)
                {
                    SendTip(fix.FixtureID, Leaver.BTS, string.Format("IFactory连接失败,Connect Text:{0}", MqttConnectText));
                    return false;
                }
                mqttIFactory.ResourceRegionText = this.ResourceRegionText;
            }

            // Channel configs are indexed by FixtureID - 1, so fixture IDs are taken as 1-based
            // here.
            List<FixtureConfig> ChlConfig = _config.GetChlConfig(fix.FixtureID - 1);

            List<string> lisResultCode = new List<string>();

            BaseResult result = null;
            RequestResultPair resultpair_2 = null;

            MqttJsonDataUploadStartWithDBF dbData = new MqttJsonDataUploadStartWithDBF();
            bool isGroupByILV = true;
            // The ILV grouping flag is fetched once, using the cell name stored under key 0, and
            // then applied to every floor. When the table is empty, it stays true.
            if (fix.DicCellName.Count > 0)
            {
                isGroupByILV = GetIsGroupByILV(ref mqttIFactory, fix.DicCellName[0].CellName);
            }
            int nFloor = 0;

            foreach (int nDevID in fix.ListDevID)
            {
                ScheduleTable st = new ScheduleTable();
                // Each floor's schedule table is built from the first channel of that floor. With
                // FloorChlCount 16, floor 2 reads ChlConfig[32]. A failed build returns false at
                // once, discarding floors already sent.
                if (!this.SetScheduleTableSTF(fix, ChlConfig[nFloor * _config.FloorChlCount], ref st)) { return false; }
                // The file data and the cells share this floor's schedule table. Passing
                // st.FileName makes GetCellNameByFixture keep only the cells recorded under that
                // file.
                dbData.fileData = (MqttFileDataUploadStartWithDBF)GetFileDataByFixture<MqttFileDataUploadStartWithDBF>(fix, st, nFloor);
                dbData.cells = (List<MqttCellUploadStartWithDBF>)GetCellNameByFixture<MqttCellUploadStartWithDBF>(fix, st.FileName, nFloor, isGroupByILV);
                var sMessageContent = dbData.ToString();
                // In debug mode the tip is shown only for the first floor. Every floor then gets a
                // faked result with code 0 and data {"Result": true}.
                if (Config.DebugMode)
                {
                    if (nFloor == 0) if (_config.IFactoryMode == "1") { SendTip(fix.FixtureID, Leaver.Debug, string.Format(Common.Resource.Resource.AutoLIneSTF0Send1)); }
                        else if (_config.IFactoryMode == "2") { SendTip(fix.FixtureID, Leaver.Debug, string.Format(Common.Resource.Resource.AutoLIneSTF0Send2)); }
                    result = new BaseResult();
                    result.code = 0;
                    result.msg = "success";
                    result.data = "{ \"Result\": true}";
                }
                else
                {
                    // IFactoryMode "1" selects the plain start upload and "2" the STF variant.
                    if (_config.IFactoryMode == "1")
                        result = mqttIFactory.MqttIFactoryUploadStartWithDBF(sMessageContent, true, out resultpair_2);

                    else if (_config.IFactoryMode == "2")
                        result = mqttIFactory.MqttIFactoryStfUploadStartWithDBF(sMessageContent, true, out resultpair_2);
                }

                // Codes are stored as text, and the check below compares them against "0".
                lisResultCode.Add(result.code.ToString());
                nFloor++;
            }

            if (lisResultCode.Where(p => p == "0").ToList().Count == lisResultCode.Count)
            { isOK = true; }
            return isOK;
        }

        /// <summary>
        /// Builds the file-level header for one floor and returns it as object; the caller casts it
        /// back to T. It returns null when T is none of the three handled types.
        /// </summary>
        private object GetFileDataByFixture<T>(FixtureStatus fix, ScheduleTable scheduleTable, int nIdx)
        {
            object obj = null;

            List<FixtureConfig> ChlConfig = _config.GetChlConfig(fix.FixtureID - 1);
            // TestType is the first two characters of TestName. A TestName shorter than two
            // characters throws here, and this method does not catch it.
            string TestType = scheduleTable.TestName.Substring(0, 2);
            if (typeof(T) == typeof(MqttFileDataUploadWithDBF))
            {
                LogFile.LogHit(string.Format("GetFileDataByFixture() 方案一 MqttFileDataUploadWithDBF"));
                MqttFileDataUploadWithDBF fileData = new MqttFileDataUploadWithDBF();
                // Config-text values are applied first, so the assignments below override any
                // config key with the same field name.
                SetFileDataConfigValueTo<MqttFileDataUploadWithDBF>(ref fileData);
                fileData.CellCountTest = ChlConfig.Count;
                fileData.DeviceNO = scheduleTable.DeviceNo;
                fileData.StartTime = Convert.ToDateTime(scheduleTable.StartTime);
                fileData.EndTime = Convert.ToDateTime(scheduleTable.EndTime);
                fileData.FileNameDBF = scheduleTable.FileName;
                fileData.MachineNO = scheduleTable.MachineID;
                fileData.OverFlag = scheduleTable.OverFlag.ToString();
                fileData.Path = scheduleTable.Path;
                fileData.Schedule = scheduleTable.Schedule;
                fileData.TestName = scheduleTable.TestName;
                fileData.TestType = TestType;
                fileData.ZoneNO = scheduleTable.ZoneNo.ToString();
                fileData.DevUID = scheduleTable.DeviceNo.ToString();
                fileData.UnitID = scheduleTable.ZoneNo.ToString();
                fileData.CreateBy = Common.StrChg.ByteToStr(this.Client.UserInfo.User, true);
                fileData.StartDate = Convert.ToDateTime(scheduleTable.StartTime);
                fileData.Operator = Common.StrChg.ByteToStr(this.Client.UserInfo.User, true);
                obj = fileData as MqttFileDataUploadWithDBF;
            }
            else if (typeof(T) == typeof(MqttFileDataUploadStartWithDBF))
            {
                LogFile.LogHit(string.Format("GetFileDataByFixture() MqttFileDataUploadStartWithDBF"));
                MqttFileDataUploadStartWithDBF fileData = new MqttFileDataUploadStartWithDBF();
                SetFileDataConfigValueTo<MqttFileDataUploadStartWithDBF>(ref fileData);
                // The line, device group and product numbers are read from ini settings rather
                // than from the schedule table, with the second argument given as the fallback
                // text.
                fileData.ProductLineNO = this.ReadIniStr("ProductLineNO", "W2-1F-TSC01");
                fileData.DeviceGroupDID = this.ReadIniStr("DeviceGroupDID", "ACT#1");
                fileData.CellCountTest = ChlConfig.Count;
                fileData.DeviceNO = scheduleTable.DeviceNo;
                fileData.StartTime = Convert.ToDateTime(scheduleTable.StartTime);
                fileData.MachineNO = scheduleTable.MachineID;
                fileData.Schedule = scheduleTable.Schedule;
                fileData.TestName = scheduleTable.TestName;
                fileData.TestType = TestType;
                fileData.ZoneNO = scheduleTable.ZoneNo.ToString();
                fileData.DevUID = scheduleTable.DeviceNo.ToString();
                fileData.UnitID = scheduleTable.ZoneNo.ToString();
                fileData.PalletNO = fix.TrayCode;
                fileData.EndProductNO = this.ReadIniStr("EndProductNO", "GC-SDC-411923-010H");
                fileData.ProductNO = this.ReadIniStr("ProductNO", "M90");
                fileData.StartDate = Convert.ToDateTime(scheduleTable.StartTime);
                obj = fileData as MqttFileDataUploadStartWithDBF;
            }
            else if (typeof(T) == typeof(MqttFileData))
            {
                int nFixtureID = GetFixtureID(fix.FixtureID);
                LogFile.LogHit($"GetFileDataByFixture() 方案三 MqttFileData");
                MqttFileData fileData = new MqttFileData();
                SetFileDataConfigValueTo<MqttFileData>(ref fileData);
                // Each zone normally holds BaseDataFileCellCount cells, and the last partial zone
                // holds the remainder. With 70 channels and a base of 32, 70 / 32 = 2, so zones 1
                // and 2 get 32 and zone 3 gets 70 % 32 = 6. With 64 channels, only zones 1 and 2
                // qualify, and each gets 32.
                fileData.CellCountTest = scheduleTable.ZoneNo <= ChlConfig.Count / BaseDataFileCellCount ? BaseDataFileCellCount : (ChlConfig.Count % BaseDataFileCellCount);
                //当通道不导出，则导出条数需要减少
                IEnumerable<int> NoExporFixtureIndexs = fix.NoExportDataChl.Where(p=>p.Value==nIdx+1).Select(p=>p.Key);
                if (NoExporFixtureIndexs.Count() > 0)
                {
                    fileData.CellCountTest -= NoExporFixtureIndexs.Count();
                    LogFile.LogHit($"夹具{nFixtureID}层板{nIdx + 1}有不导出数据通道,MqttFileData.CellCountTest减少{NoExporFixtureIndexs.Count()}个");
                }
                fileData.DeviceNO = scheduleTable.DeviceNo;
                fileData.StartTime = scheduleTable.StartTime;
                fileData.EndTime = scheduleTable.EndTime;
                fileData.FileNameDBF = scheduleTable.FileName;
                fileData.MachineNO = scheduleTable.MachineID;
                fileData.OverFlag = scheduleTable.OverFlag.ToString();
                fileData.Path = scheduleTable.Path;
                fileData.Schedule = scheduleTable.Schedule;
                fileData.TestName = scheduleTable.TestName;
                fileData.TestType = TestType;
                fileData.ZoneNO = scheduleTable.ZoneNo.ToString();
                // For minicell20 the unit is FixtureID % 4, so fixture 6 gives "2" and fixture 8
                // gives "0". For minicell21 the modulus is 8. Other modes use the fixture ID as
                // DevUID and the zone as UnitID.
                if (StartModee == StartMode.minicell20)
                {
                    fileData.DevUID = scheduleTable.DeviceNo.ToString();
                    fileData.UnitID = (fix.FixtureID % 4).ToString();
                }
                else if (StartModee == StartMode.minicell21)
                {
                    fileData.DevUID = scheduleTable.DeviceNo.ToString();
                    fileData.UnitID = (fix.FixtureID % 8).ToString();
                }
                else
                {
                    fileData.DevUID = fix.FixtureID.ToString();
                    fileData.UnitID = scheduleTable.ZoneNo.ToString();
                }
                fileData.PalletNO = fix.TrayCode;
                fileData.StartDate = scheduleTable.StartTime;
                // For minicell64 and minicell32, operator, creator, product and StartDate come
                // from the schedule table, and StartDate replaces the value set from StartTime
                // above. Other modes use the logged-in user name for both operator and creator.
                if (StartModee == StartMode.minicell64 || StartModee == StartMode.minicell32)
                {
                    fileData.Operator = scheduleTable.Operator;
                    fileData.CreateBy = scheduleTable.CreateBy;
                    fileData.EndProductNO = scheduleTable.EndProductNO;
                    fileData.StartDate = scheduleTable.StartDate;
                    fileData.IschangeAgDevice = scheduleTable.IschangeAgDevice;

                }
                else
                {
                    fileData.Operator = Common.StrChg.ByteToStr(Client.UserInfo.User, true);
                    fileData.CreateBy = Common.StrChg.ByteToStr(Client.UserInfo.User, true);
                }

                // The hour is the two characters after the first space in StartDate. For a
                // "yyyy-MM-dd HH:mm:ss" text, 19:45 gives hour 19 and shift "M", while 20:00 or
                // 07:30 give "E". Non-numeric characters there make Convert.ToInt32 throw.
                int nHour = Convert.ToInt32(fileData.StartDate.Substring(fileData.StartDate.IndexOf(" ") + 1, 2));
                fileData.Shift = (nHour >= 8 && nHour < 20) ? "M" : "E";
                fileData.UpdateBy = fileData.CreateBy;
                obj = fileData as MqttFileData;
                LogFile.LogHit($"夹具{nFixtureID} 第{nIdx + 1}层,对MqttFileData赋值为:{Newtonsoft.Json.JsonConvert.SerializeObject(fileData)}");
            }
            return obj;
        }

        /// <summary>
        /// Builds the cell list for one floor as object, with the element type chosen by T. Any
        /// exception is shown as a tip and turns the result into null, which callers then place in
        /// their payload's cells.
        /// </summary>
        private object GetCellNameByFixture<T>(FixtureStatus fix, string sFileName, int nIdx, bool bGroupbyILV)
        {
            try
            {
                object obj = null;
                List<FixtureConfig> ChlConfigs = _config.GetChlConfig(fix.FixtureID - 1);
                double dVStart = 0; double dVEnd = 0; string sWorkStep = "";
                int nFixtureID = GetFixtureID(fix.FixtureID);

                if (typeof(T) == typeof(MqttCellUploadWithDBF))
                {
                    LogFile.LogHit($"GetCellNameByFixture() 方案一/二 MqttCellUploadWithDBF");
                    List<MqttCellUploadWithDBF> Cells = new List<MqttCellUploadWithDBF>();
                    // Scans every channel of the fixture, not only this floor's. The sFileName
                    // match is what limits the list to this floor. DicCellName must hold every
                    // index from 0 to Count - 1; a missing key throws and the whole list becomes
                    // null.
                    for (int j = 0; j < ChlConfigs.Count; j++)
                    {
                        //根据通道序号查找CellNameTable的值
                        CellNameTable cnt = fix.DicCellName[j];
                        if (sFileName == cnt.FileName)
                        {
                            MqttCellUploadWithDBF Cell = new MqttCellUploadWithDBF();
                            Cell.BatteryBarCode = cnt.CellName;
                            Cell.ChannelIndex = ChlConfigs[j].ChlID.ToString();
                            // The flag is inverted: a true grouping result is sent as 0 and false
                            // as 1. IsRetest below is inverted the same way, with a retest fixture
                            // sent as 0.
                            if (bGroupbyILV)
                            {
                                Cell.IsGroupByIcLv = 0;//0是按照ILV分级1不按照ILV分级;
                            }
                            else
                            {
                                Cell.IsGroupByIcLv = 1;
                            }
                            Cell.IsRetest = fix.Retest ? 0 : 1;
                            Cell.TestID = GetTestID(fix, ChlConfigs[j]).ToString();
                            // The start voltage, end voltage and work step variables are declared
                            // once, outside the loop, and are filled by reference for each channel
                            // before being copied into the cell.
                            GetVolAndStepValueFromNDCFile(fix, ChlConfigs[j], ref dVStart, ref dVEnd, ref sWorkStep);
                            Cell.WorkStep = sWorkStep;
                            Cell.Remarks = ChlConfigs[j].Remark;
                            Cell.StartVoltage = (float)(dVStart);
                            Cell.EndVoltage = (float)(dVEnd);
                            Cells.Add(Cell);
                        }
                    }
                    obj = Cells as List<MqttCellUploadWithDBF>;
                }
                else if (typeof(T) == typeof(MqttCellUploadStartWithDBF))
                {
                    LogFile.LogHit($"GetCellNameByFixture() MqttCellUploadStartWithDBF");
                    List<MqttCellUploadStartWithDBF> Cells = new List<MqttCellUploadStartWithDBF>();
                    for (int j = 0; j < ChlConfigs.Count; j++)
                    {
                        string cDate = "";
                        string cWeek = "";
                        CellNameTable cnt = new CellNameTable();
                        // The cell-name table is rebuilt per channel. One failing channel makes
                        // the whole method return null, not just skip that channel.
                        if (!this.SetCellNameTable(fix, ChlConfigs[j], ref cnt, ref cDate, ref cWeek)) { return null; }
                        if (sFileName == cnt.FileName)
                        {
                            MqttCellUploadStartWithDBF Cell = new MqttCellUploadStartWithDBF();
                            Cell.BatteryBarCode = cnt.CellName;
                            Cell.ChannelIndex = ChlConfigs[j].ChlID.ToString();
                            Cell.IsRetest = fix.Retest ? 0 : 1;
                            Cells.Add(Cell);
                        }
                    }
                    obj = Cells as List<MqttCellUploadStartWithDBF>;
                }
                else if (typeof(T) == typeof(MqttCell))
                {
                    LogFile.LogHit($"GetCellNameByFixture() 方案三 MqttCellUpload");
                    List<MqttCell> lisCells = new List<MqttCell>();
                    // Covers only this floor's window of channels. With a base of 32 and nIdx 1,
                    // indices 32 to 63 are visited, and the loop stops early at the fixture's
                    // channel count.
                    for (int i = nIdx * BaseDataFileCellCount; i < (nIdx + 1) * BaseDataFileCellCount; i++)
                    {
                        if (i >= ChlConfigs.Count)
                        {
                            LogFile.LogHit($"通道序号{i} >= 夹具通道个数{ChlConfigs.Count}");
                            break;
                        }
                        // NoExportDataChl keys are 1-based channel numbers, while i and the
                        // DicCellName keys are 0-based, hence the i + 1.
                        if (fix.NoExportDataChl.ContainsKey(i + 1))//不导出此通道数据(20200821)
                        {
                            LogFile.LogHit($"夹具{nFixtureID}不导出通道{i + 1}的MqttCell数据");
                            continue;
                        }
                        if (fix.DicCellName.ContainsKey(i))
                        {
                            CellNameTable cnt = fix.DicCellName[i];
                            if (sFileName == cnt.FileName)
                            {
                                MqttCell CellEx = new MqttCell();
                                CellEx.BatteryBarCode = cnt.CellName;
                                // Here ChannelIndex comes from the cell table's CellNo, whereas
                                // the other two branches use the config's ChlID.
                                CellEx.ChannelIndex = cnt.CellNo.ToString();
                                CellEx.IsRetest = fix.Retest ? 0 : 1;
                                CellEx.IsGroupByIcLv = 0;
                                string defusePath = string.Empty;
                                if (StartModee == StartMode.minicell20)
                                {
                                    // Fixture numbers are split into groups of 6. Fixture 8 with i
                                    // = 3 gives (7 / 6) + 1 = 2, (7 % 6) + 1 = 2 and 4, so the
                                    // TestID is "2-2-4".
                                    defusePath = $"{((nFixtureID - 1) / 6) + 1}-{((nFixtureID - 1) % 6) + 1}-{i + 1}";
                                    CellEx.TestID = defusePath;
                                }
                                else if (StartModee == StartMode.minicell21)
                                {
                                    // Fixture numbers are split into blocks of 72, then into
                                    // groups of 12 within a block. Fixture 100 with i = 0 gives 99
                                    // / 72 + 1 = 2, (99 % 72) / 12 + 1 = 3, 99 % 12 + 1 = 4 and 1,
                                    // so the TestID is "2-3-4-1".
                                    defusePath = $"{((nFixtureID - 1) / 72) + 1}-{((((nFixtureID - 1) % 72) / 12) + 1)}-{((nFixtureID - 1) % 12) + 1}-{i + 1}";
                                    CellEx.TestID = defusePath;
                                }
                                else
                                {
                                    CellEx.TestID = GetTestID(fix, ChlConfigs[i]).ToString();
                                }
                                GetVolAndStepValueFromNDCFile(fix, ChlConfigs[i], ref dVStart, ref dVEnd, ref sWorkStep);
                                CellEx.WorkStep = sWorkStep;
                                CellEx.Remarks = ChlConfigs[i].Remark;
                                CellEx.StartVoltage = (float)(dVStart);
                                CellEx.EndVoltage = (float)(dVEnd);
                                lisCells.Add(CellEx);
                            }
                        }
                        else
                        {
                            LogFile.LogHit($"缺少夹具{nFixtureID}通道{i+1}CellNameTable数据");
                        }
                    }
                    obj = lisCells as List<MqttCell>;
                    LogFile.LogHit($"夹具{nFixtureID} 第{nIdx + 1}层,对MqttCell赋值为:{Newtonsoft.Json.JsonConvert.SerializeObject(lisCells)}");
                }
                return obj;
            }
            catch (Exception ex)
            {
                SendTip(fix.FixtureID, Leaver.BTS, string.Format(Common.Resource.Resource1.AutoLIneSTF1Send2, ex.ToString()));
                return null;
            }

        }

        /// <summary>
        /// Only minicell64 and minicell32 ask the service. Every other mode returns true without
        /// sending anything. The ref parameter is used for the call but is never reassigned.
        /// </summary>
        private bool GetIsGroupByILV(ref MqttIFactory mqtt, string CellName)
        {
            if (this.StartModee == StartMode.minicell64 || StartModee == StartMode.minicell32)
            {
                BaseResult result = null;
                RequestResultPair resultpair_2 = null;
                string sMessageContent_2 = Newtonsoft.Json.JsonConvert.SerializeObject(new Dictionary<string, string>()
                {
                    { "BatteryBarCode",CellName}
                });
                LogFile.LogHit("<==MqttIFactoryIsGroupByILV() MqttIFactoryIsGroupByILV start");
                // Debug mode fakes a successful reply whose Result is false, so debug runs on
                // these modes report "not grouped".
                if (Config.DebugMode)
                {
                    result = new BaseResult();
                    result.code = 0;
                    result.msg = "success";
                    result.data = "{ \"Result\": false}";
                    LogFile.LogHit("模拟 IFactory接口MqttIFactoryIsGroupByILV数据返回值");
                }
                else
                {
                    result = mqtt.MqttIFactoryIsGroupByILV(sMessageContent_2, true, out resultpair_2);
                    // A non-zero code is logged to the log file and to the log display, but
                    // execution continues to the IsSuccess check below.
                    if (result.code != 0)
                    {
                        LogFile.LogErr($"错误代码:{result.code},错误消息:{result.msg}");
                        LogDplHit(0, Leaver.BTS, string.Format(Common.Resource.Resource2.Minicell2LogDPT1, result.code, result.msg));
                    }
                    LogFile.LogHit("<==MqttIFactoryIsGroupByILV() MqttIFactoryIsGroupByILV End");
                }
                // Only a successful reply whose data.Result reads "true", in any letter case,
                // gives true, and any other successful reply gives false. An unsuccessful reply
                // falls through to the final return true.
                if (result.IsSuccess)
                {
                    if (MqttJsonHelper.MqttGetFieldContent(result, "data", "Result").ToLower() == "true")
                    {
                        return true;
                    }
                    else  { return false; }
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the NDC file of each channel in floor nFLoor's window and returns one MqttDbfData
        /// row per record that is kept. Exceptions are logged and shown as a tip, and the rows
        /// collected so far are still returned.
        /// </summary>
        private List<MqttDbfData> GetUploadDbfDataByFixture(FixtureStatus fix, int nFLoor)
        {
            List<MqttDbfData> lisDbfData = new List<MqttDbfData>();
            DbfFile Dbfile = new DbfFile(System.Text.Encoding.Default);
            try
            {
                List<FixtureConfig> ChlConfigs = _config.GetChlConfig(fix.FixtureID - 1);
                int nFixtureID = GetFixtureID(fix.FixtureID);
                // Uses the same channel window as the MqttCell branch above, so the rows line up
                // with the cells sent for that floor.
                for (int i = nFLoor * BaseDataFileCellCount; i < (nFLoor + 1) * BaseDataFileCellCount; i++)
                {
                    if (i >= ChlConfigs.Count)
                    {
                        break;
                    }
                    FixtureConfig chl= ChlConfigs[i];
                    if (fix.NoExportDataChl.ContainsKey(i + 1))//不导出此通道数据(20200821)
                    {
                        LogFile.LogHit($"夹具{nFixtureID}不导出通道{i+1}的MqttDbfData数据");
                        continue;
                    }
                    //NDC 文件名
                    using (NdcFile Ndcfile = new NdcFile())
                    {
                        // A channel whose file fails to open is skipped. For a debug-mode fixture,
                        // the method instead returns an empty list, dropping rows from earlier
                        // channels.
                        if (!NdcOpen(fix, chl.Index, Ndcfile))
                        {
                            if (fix.Modee == FixtureStatus.Mode.debug) { return new List<MqttDbfData>(); }
                            continue;
                        }
                        int TYPE = 0;
                        // When FilterProcess sets TYPE to a non-zero value, only record indices in
                        // FilterData are kept. With TYPE 0, every record is used.
                        List<uint> FilterData = FilterProcess(fix, Ndcfile, ref TYPE);
                        ChargeType AhType = ChargeType.eUndef;
                        ChargeType WhType = ChargeType.eUndef;
                        double cap = 0;
                        double oneCap = 0;
                        double oneAcc = 0;
                        double setEng = 0;
                        // oldID tracks the step of the previous record. When the step changes, the
                        // last step's capacity and energy are added into cap and setEng, so these
                        // totals carry across steps.
                        uint oldID = 0;
                        uint lastStepID = GetLastStepID(Ndcfile);
                        DateTime RecStartTime = new DateTime();
                        bool bFirst = true;
                        #region
                        for (uint j = 0; j < Ndcfile.DataCount(0, 0, 0, 0); j++)
                        {
                            // Records produce rows only for device types at or above Nemator. For
                            // older types the loop runs without output.
                            if (DeviceType >= DevType.type.Nemator)
                            {
                                if (TYPE != 0 && !FilterData.Contains(j)) { continue; }
                                //从0开始
                                Ndcfile.Seek((int)EndPos.Data, j + 1, 0, 0);
                                if (Ndcfile.IsOK())
                                {
                                    int nChl = Ndcfile.CurStepRange();
                                    if (oldID != Ndcfile.StepID())
                                    {
                                        cap += oneCap; setEng += oneAcc;
                                    }
                                    oldID = Ndcfile.StepID();
                                    MqttDbfData dbfdata = new MqttDbfData();
                                    Common.StepType.type Type = (Common.StepType.type)Ndcfile.StepType();
                                    int nCellNo1 = 0;
                                    var cell1 = LookForChl(fix.FixtureID, chl, false);
                                    // A channel with no matching cell gives a tip and skips this
                                    // record. The lookup repeats for each record, so the tip can
                                    // appear once per record.
                                    if (cell1 == null)
                                    {
                                        SendTip(fix.FixtureID, Leaver.BTS, string.Format(Common.Resource.Resource1.Export1Send11, chl.Remark));
                                        continue;
                                    }
                                    if (StartModee == StartMode.minicell20 || StartModee == StartMode.minicell21)
                                    {
                                        nCellNo1 = GetTscCellNo(cell1.DevID) + GetTscChannelIndex(cell1.DevID, chl.UnitID, chl.ChlID);
                                    }
                                    else
                                    {
                                        // Outside minicell20 and minicell21, each device holds 64
                                        // cells. DevID 2, UnitID 3, BarcodeCountEachUnit 8 and
                                        // ChlID 5 give 64 + 16 + 5 = 85.
                                        nCellNo1 = (cell1.DevID - 1) * 64 + (cell1.UnitID - 1) * (int)BarcodeCountEachUnit + cell1.ChlID;
                                    }
                                    dbfdata.CellNO = nCellNo1.ToString("");
                                    dbfdata.Status = this.GetStepType(Type);
                                    // The cycle number is written 1-based.
                                    uint n = Ndcfile.CycleID() + 1;
                                    dbfdata.Cyclictime = (int)n;
                                    dbfdata.Step = GetStepID(fix, Ndcfile, j, lastStepID, Ndcfile.DataCount(0, 0, 0, 0));
                                    dbfdata.Current = (double)this.GetCurr<double>(Ndcfile, nChl);
                                    dbfdata.Voltage = (double)this.GetVolt<double>(Ndcfile, nChl);
                                    double dDataSave1 = GetAddCap(Ndcfile, Type, ref AhType, ref cap, ref oneCap, nChl, true);
                                    double dEngSave11 = GetAddEng(Ndcfile, Type, ref WhType, ref setEng, ref oneAcc, nChl, true);
                                    dbfdata.Capacity = (double)this.AccuracyProcess<double>(dDataSave1, _sysConfig.SysUnit.RadioCap, Common.Unit.type.Capacity);
                                    dbfdata.Energy = (double)this.AccuracyProcess<double>(dEngSave11, _sysConfig.SysUnit.RadioEng, Common.Unit.type.Energy);
                                    dbfdata.Stime = Ndcfile.ATimeStr();
                                    if (bFirst)
                                    {
                                        RecStartTime = Ndcfile.ATime(); bFirst = false;
                                    }
                                    // Dtime is the seconds elapsed since the first record kept for
                                    // this channel, because bFirst is reset for each channel.
                                    double nsumTime = (Ndcfile.ATime() - RecStartTime).TotalMilliseconds / 1000.0;
                                    dbfdata.Dtime = nsumTime;
                                    // Temperature and pressure come from the realtime record at
                                    // the same index. If that seek fails, both keep their default
                                    // values.
                                    Ndcfile.Seek((int)EndPos.Realtime, j + 1, 0, 0);
                                    if (Ndcfile.IsOK())
                                    {
                                        if (StartModee == StartMode.minicell20)
                                        {
                                            dbfdata.Temp = System.Convert.ToDouble(ToDisplayValue(Ndcfile.DCap() & DefaultQH_FORMParam, Common.Unit.type.Temperature, nChl));
                                            // minicell20 takes temperature from DCap masked by
                                            // DefaultQH_FORMParam, and pressure from the low 32
                                            // bits of CEng divided by 10. minicell21 uses the low
                                            // 16 bits of Temp and a pressure of 0. Other modes use
                                            // Temp as is and CCap divided by 10000.
                                            dbfdata.Pressure = (long.Parse(Ndcfile.CEng().ToString()) & 0x00000000FFFFFFFF) / 10.0;
                                        }
                                        else if (StartModee == StartMode.minicell21)
                                        {
                                            dbfdata.Temp = System.Convert.ToDouble(ToDisplayValue(Ndcfile.Temp() & 0x0000FFFF, Common.Unit.type.Temperature, nChl));
                                            dbfdata.Pressure = 0;
                                        }
                                        else
                                        {
                                            dbfdata.Temp = System.Convert.ToDouble(ToDisplayValue(Ndcfile.Temp(), Common.Unit.type.Temperature, nChl));
                                            dbfdata.Pressure = long.Parse(Ndcfile.CCap().ToString()) / 10000.0;
                                        }
                                    }
                                    lisDbfData.Add(dbfdata);
                                }
                            }
                        }
                        #endregion
                    };
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                SendTip(fix.FixtureID, Leaver.BTS, string.Format(Common.Resource.Resource1.Export1Send27, ex.Message));
            }
            return lisDbfData;
        }

        /// <summary>
        /// Uploads the collected data once per schedule entry, treating each entry as a floor. It
        /// returns true only when every result code is 0, which includes the case of no entries at
        /// all.
        /// </summary>
        private bool ExportDataToMqtt_12(ref MqttIFactory mqttIFactory, FixtureStatus fix)
        {
            bool isok = false;

            string sMessageContent = string.Empty;
            List<string> lisResultCode = new List<string>();

            RequestResultPair resultpair_2 = null;
            BaseResult result = null;

            MqttJsonDataUploadWithDBF dbData = new MqttJsonDataUploadWithDBF();
            bool isGroupByILV = true;
            if (fix.DicCellName.Count > 0)
            {
                isGroupByILV = GetIsGroupByILV(ref mqttIFactory, fix.DicCellName[0].CellName);
            }
            int nFloor = 0;
            for (int i = 0; i < fix.ListScheduleData.Count; i++)
            { 
                // Both the floor counter and the loop index are passed by ref, so NoExportDataTier
                // can move either one before this entry's payload is built.
                NoExportDataTier(fix, ref nFloor,ref i);
                dbData.fileData = (MqttFileDataUploadWithDBF)GetFileDataByFixture<MqttFileDataUploadWithDBF>(fix, fix.ListScheduleData[i], nFloor);
                dbData.cells = (List<MqttCellUploadWithDBF>)GetCellNameByFixture<MqttCellUploadWithDBF>(fix, fix.ListScheduleData[i].FileName, nFloor, isGroupByILV);
                sMessageContent = dbData.ToString();
                // With IsPrintJson set, the full payload text is written to the log before it is
                // sent.
                if (_config.IsPrintJson) { LogFile.LogHit("<==ExportDataToMqtt_12() sJsonData:" + sMessageContent); }
                if (Config.DebugMode)
                {
                    // The dangling else binds to the inner IFactoryMode check. On floor 0, mode
                    // "1" shows one tip and every other mode shows the other, and no tip appears
                    // on later floors.
                    if (nFloor == 0) if (_config.IFactoryMode == "1")
                        {
                            SendTip(fix.FixtureID, Leaver.Debug, string.Format(Common.Resource.Resource.AutoLIneSTF0Send3));
                        }
                        else
                        {
                            SendTip(fix.FixtureID, Leaver.Debug, string.Format(Common.Resource.Resource.AutoLIneSTF0Send4));
                        }
                    result = new BaseResult();
                    result.code = 0;
                    result.msg = "success";
                    result.data = "{ \"Result\": true}";
                }
                else
                {
                    // Mode "1" uses the plain DBF upload and "2" the STF variant, mirroring the
                    // choice made in UploadStartMqtt.
                    if (_config.IFactoryMode == "1")
                    {
                        result = mqttIFactory.MqttIFactoryUploadWithDBF(sMessageContent, true, out resultpair_2);
                    }
                    else if (_config.IFactoryMode == "2")
                    {
                        result = mqttIFactory.MqttIFactoryStfUploadWithDBF(sMessageContent, true, out resultpair_2);
                    }
                    if (_config.IsPrintJson) { LogFile.LogHit($"<==ExportDataToMqtt_3() 调用MqttIFactoryTscUpload从IFactory返回的信息为:{result}"); }
                }
                lisResultCode.Add(result.code.ToString());
                // nFloor advances once per entry, on top of any change NoExportDataTier made, so
                // it stays in step with the channel windows used for cells and file data.
                nFloor++;
            }

            if (lisResultCode.Where(p => p == "0").ToList().Count == lisResultCode.Count)//如果每层板导出均成功
            {
                isok = true;
            }
            return isok;
        }
    }
}
