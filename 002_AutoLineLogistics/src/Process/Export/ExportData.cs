/*
 * Writes a fixture's finished test data to CSV files in the DALRONO layout, and passes configured
 * custom exports on to CSV or Excel exporters. DALRONO.Export first checks the export path. It
 * then builds a summary file with one row per step, saved to the 总 and 总备份 folders. Only if that
 * succeeds does it write one detail file per channel to the 分 folder. Both steps read the same
 * SN.csv station table from the formation's folder and match its rows to channels by the 1-based
 * station number, Index + 1. Customize.StartExport works through the configured custom export list
 * and picks an exporter for each entry by report type and file type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using AutoLineLogistics.Offer;
using AutoLineLogistics.Offer.GetDevFixID;
using Common;
using Common.AutoLinePlusConfig;
using Common.AutoLinePlusConfig.ExportData;
using Common.Nda;
using static Common.Nda.Curve;
using Common.Ndc;
using static AutoLineLogistics.Process.Export.StandardTemplatecs;
using AutoLineLogistics.Process.CheckBarcodeFinish;
using NPOI.SS.Formula.Functions;
using Common.Resource;
using AutoLineLogistics.Static;
using AutoLineLogistics.Process.SendResult;

namespace AutoLineLogistics.Process.Export
{
    public static class ExportData
    {
        /// <summary>
        /// Holds the DALRONO export steps and their two private row types. One row type holds
        /// SN.csv entries and the other holds summary rows.
        /// </summary>
        public static class DALRONO
        {
            /// <summary>
            /// Entry point. It returns true only when the export path is set and both the summary
            /// export and the per-channel export succeed. The summary runs first, so a failure
            /// there means no detail files are written. Any exception is shown as a tip for the
            /// fixture, logged in full and turned into false; this includes a non-numeric station
            /// in SN.csv.
            /// </summary>
            public static bool Export(FixStatusPlus fix)
            {
                try
                {
                    // A blank or whitespace-only path stops the export before any data or file is
                    // read.
                    if (string.IsNullOrWhiteSpace(ConfigVariable.Instance.ConfigPlus.strExportPath))
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.error, Resource.ExportPathIsEmptyNotConfigured);
                        return false;
                    }

                    if (!Export_DALRONO_Comprehensive(fix))
                    {
                        return false;
                    }

                    if (!Export_DALRONO_AllCHl(fix))
                    {
                        return false;
                    }

                    return true;
                }
                catch (Exception v)
                {
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.error, v.Message);
                    LogFile.LogErr("Export_DALRONO Exception " + v.ToString());
                    return false;
                }
            }

            /// <summary>
            /// Writes one detail CSV per channel through the standard template. The template
            /// builder gathers the rows, the local callback adds fixture and SN.csv fields to each
            /// row, and the save call asks GetCsvPath for each channel's file. Returns false when
            /// the start time, the SN.csv table or the template data can't be obtained.
            /// </summary>
            static bool Export_DALRONO_AllCHl(FixStatusPlus fix)
            {
                DateTime dtStartTime;
                // The test start time is read once here and reused in every channel's file name.
                if (!OfferSql.MysqlBts.GetStartTime(fix, out dtStartTime))
                {
                    return false;
                }

                var devType = AutoLineLogistics.Static.ConfigVariable.Instance.devType;

                #region 测试条码信息
                var listDALRONO_Barcode = GetlistDALRONO_Barcode(fix);

                if (listDALRONO_Barcode == null)
                {
                    return false;
                }
                #endregion

                #region 添加其他字段的方法
                // The template builder calls this for each row of a channel. item.Index is
                // zero-based, so the station looked up is Index + 1. A station missing from SN.csv
                // gives the empty default record, which leaves its aging board and barcode cells
                // blank. Extended_4 is the row's CEng value divided by 10, parsed through its
                // string form; for example, 1234 becomes 123.4. It appears in the FPRESS column.
                void SetAuxExcelItemValue(Common.Ndc.NdcFile ndcAux, StandardTemplatecs.StanTempItemItemvalues stanItemValues, FixtureConfig item)
                {
                    var dalrono_Barcode = GetDALRONO_Barcode(listDALRONO_Barcode, item.Index + 1);

                    stanItemValues.dicExtendedValue[StanTempItemName.Extended_1] = fix.FixtureID.ToString();
                    stanItemValues.dicExtendedValue[StanTempItemName.Extended_2] = dalrono_Barcode.Agingboardnumber;
                    stanItemValues.dicExtendedValue[StanTempItemName.Extended_3] = dalrono_Barcode.Batterybarcode;
                    stanItemValues.dicExtendedValue[StanTempItemName.Extended_4] = (Convert.ToDouble(ndcAux.CEng().ToString()) / 10).ToString();
                }
                #endregion
                // A null result means there is no template data, and the per-channel export ends
                // with false.
                var dicCsv = StandardTemplatecs.GetStandardTempData(fix, null, SetAuxExcelItemValue);

                if (dicCsv == null)
                {
                    return false;
                }

                #region 生成表格的文件路径处理方法
                // Builds the path StartTime_DevID_Station_Barcode.csv in the 分 folder under the
                // export path. The start time is formatted as yyyyMMddHHmmss and the station is
                // Index + 1. The barcode comes from SN.csv and is empty when that station has no
                // row. DirectoryInfo.Create runs on every call and does nothing when the folder
                // already exists.
                string GetCsvPath(FixtureConfig item)
                {
                    //通道生成的文件名规则 格式：启动时间_设备号_通道号_条码
                    Channel chl = GetChannel.LookForChl(fix, item, false);

                    var dalrono_Barcode = GetDALRONO_Barcode(listDALRONO_Barcode, item.Index + 1);

                    string strCsvName = string.Format("{0}_{1}_{2}_{3}", dtStartTime.ToString("yyyyMMddHHmmss"),
                        chl.DevID, item.Index + 1, dalrono_Barcode.Batterybarcode);
                    string CsvPath = string.Format("{0}//分", ConfigVariable.Instance.ConfigPlus.strExportPath);
                    //如果没有对应的文件夹就创建文件夹
                    DirectoryInfo dir = new DirectoryInfo(CsvPath);
                    dir.Create();

                    return string.Format("{0}\\{1}.csv", CsvPath, strCsvName);
                }
                #endregion

                #region 生成表格
                // strCaption and eType are parallel arrays: entry i of one names the column and
                // entry i of the other picks its value. Both must keep the same length (15) and
                // order. FIXTURE, MACHINENO, BARCODE and FPRESS map to Extended_1 through
                // Extended_4, which the callback above fills.
                string[] strCaption = new string[] {
                    "CELLNO","FIXTURE","MACHINENO","BARCODE",
                    "STATUS",
                    "CYCLICTIME",
                    "STEP",
                    "CURRENT",
                    "VOLTAGE",
                    "CAPACITY",
                    "ENERGY",
                    "STIME","DTIME","TEMP","FPRESS",
                };
                StanTempItemName[] eType = new StanTempItemName[] {
                    StanTempItemName.CELLNO,StanTempItemName.Extended_1,StanTempItemName.Extended_2,StanTempItemName.Extended_3,
                    StanTempItemName.STATUS,
                    StanTempItemName.CYCLICTIME,
                    StanTempItemName.STEP,
                    StanTempItemName.CURRENT,
                    StanTempItemName.VOLTAGE,
                    StanTempItemName.CAPACITY,
                    StanTempItemName.ENERGY,

                    StanTempItemName.STIME,
                    StanTempItemName.DTIME,
                    StanTempItemName.TEMP,
                    StanTempItemName.Extended_4,
                };

                // The saver calls GetCsvPath to find each channel's target file.
                StandardTemplatecs.SaveStandardTempData_csv(strCaption, eType, dicCsv, GetCsvPath);

                // Emptying the dictionary drops the references to the row data once the files are
                // written.
                dicCsv?.Clear();
                #endregion
                ClearMemory.Clear();


                return true;
            }

            /// <summary>
            /// Returns the first SN.csv record whose Station equals nStation, so if a station
            /// appears twice only its first row is used. With no match it returns a new empty
            /// record (Station 0, empty strings), so callers can read its fields without a null
            /// check.
            /// </summary>
            static DALRONO_Barcode GetDALRONO_Barcode(List<DALRONO_Barcode> listDALRONO_Barcode, int nStation)
            {
                var v = listDALRONO_Barcode.Where(f => f.Station == nStation);
                if (v.Count() > 0)
                {
                    return v.ToList()[0];
                }

                return new DALRONO_Barcode();
            }

            /// <summary>
            /// Reads the station table from DefaultFormPath + FormationName + //SN.csv. After a
            /// tip, it returns null when the file has fewer than 6 columns. Otherwise it returns
            /// one record per data row. Cells are indexed from 1, and the loop skips row 1 and
            /// reads rows 2 to RowCount inclusive.
            /// </summary>
            private static List<DALRONO_Barcode> GetlistDALRONO_Barcode(FixStatusPlus fix)
            {
                string tips;
                var strFormFilePath = string.Format("{0}{1}//SN.csv", AutoLineLogistics.Static.ConfigVariable.Instance.SysConfig.sysSet.DefaultFormPath, fix.FormationName);
                var TestBarcodelist = new List<DALRONO_Barcode>();
                Common.CsvStreamReader csriTestBarcod = new CsvStreamReader(strFormFilePath);
                //6列数据
                if (csriTestBarcod.ColCount < 6)
                {
                    tips = string.Format(Resource1.CodeTheContentIsLessThanTheNumberOfColumns + "6", strFormFilePath);
                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.error, tips);
                    return null;
                }
                for (int i = 2; i <= csriTestBarcod.RowCount; i++)
                {
                    DALRONO_Barcode stBarcode = new DALRONO_Barcode();
                    // Column 1 is the station, 2 the aging board number, 3 the battery barcode and
                    // 4 the card position. Columns 5 and 6 must exist to pass the check above but
                    // are not read. Convert.ToInt32 throws on a non-numeric station, and the
                    // exception reaches the caller's catch.
                    stBarcode.Station = Convert.ToInt32(csriTestBarcod[i, 1]);
                    stBarcode.Batterybarcode = csriTestBarcod[i, 3];
                    stBarcode.Agingboardnumber = csriTestBarcod[i, 2];
                    stBarcode.AgingboardCardPosition = csriTestBarcod[i, 4];
                    TestBarcodelist.Add(stBarcode);
                }
                return TestBarcodelist;
            }

            /// <summary>
            /// Finds pressure and temperature for the start-sign row. It returns false once it has
            /// set strTemp and strPress, and also when the point read fails. It returns true when
            /// nothing matched. The caller writes the start-sign row only on false. Only tester
            /// types from Tester_9520 upward are scanned; for lower types no point is checked and
            /// the result is true.
            /// </summary>
            private static bool FirstCtrlPrt(FixStatusPlus fix, NdcFile ndc, ref string strTemp, ref string strPress)
            {
                DevType.type devType = AutoLineLogistics.Static.ConfigVariable.Instance.devType; ;


                // Point count of the whole file. j is zero-based while Seek takes 1-based point
                // numbers, hence j + 1.
                uint uCount = ndc.DataCount(0, 0, 0, 0);

                for (uint j = 0; j < uCount; j++)
                {
                    if (devType >= DevType.type.Tester_9520)
                    {
                        uint uRecids = ndc.DataCount(0, 0, 0, 0);
                        ndc.Seek(0, j + 1, 0, 0);

                        // The scan stops at the first point whose step ID is 2 or more, so only
                        // step 1 is searched, and the method then returns true.
                        if (ndc.StepID() >= 2)
                        {
                            break;
                        }

                        WorkType.type workType = WorkType.ToType(ndc.WorkType());

                        // Only DC float or CC generating points qualify, and of those only the
                        // point where j + 1 equals the point count, which is the file's last
                        // point. For example, with 50 points only j = 49 can match.
                        if (workType == WorkType.type.DcFloat || workType == WorkType.type.CcGen)
                        {
                            //是否是最后的采点
                            if (ndc.DataCount(0, 0, 0, 0) == j + 1)
                            {
                                //搜索点
                                ndc.Seek(1, j + 1, 0, 0);

                                // If the mode-1 seek fails, a tip is sent and false is returned,
                                // leaving both strings as the caller passed them (empty in the
                                // summary export).
                                if (!ndc.IsOK())
                                {
                                    ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.error, Resource.Export0Send25);
                                    return false;
                                }

                                ulong ulCE = (ulong)ndc.CEng();
                                // CEng is cast to ulong and converted with the cell pressure unit.
                                // Both values are rounded to 4 decimals; for example, 12.345678
                                // becomes 12.3457.
                                strPress = Math.Round(SystemUnit.ToDisplayValue(ulCE, UnitIndex.UNIT_BTS_CELL_PRESSURE), 4).ToString();

                                var temperture = ndc.Temp();
                                strTemp = Math.Round(SystemUnit.ToDisplayValue(temperture, UnitIndex.UNIT_TEMPERATURE), 4).ToString();

                                // Returning false here tells the caller that values were found.
                                return false;
                            }
                        }
                    }
                }

                return true;
            }

            /// <summary>
            /// Builds the summary file: one row per step of each started channel, sorted by step
            /// number and then station, and written to two folders. A channel that can't be found,
            /// or a test ID of 0, fails the whole export. A missing NDC path, a file that won't
            /// open or an empty file only skips that channel.
            /// </summary>
            private static bool Export_DALRONO_Comprehensive(FixStatusPlus fix)
            {
                // RestResultTransition runs first, and if it fails no file is written.
                if (!SendResult.SendResult.RestResultTransition(fix, false))
                {
                    return false;
                }

                DateTime dtStartTime;
                if (!OfferSql.MysqlBts.GetStartTime(fix, out dtStartTime))
                {
                    return false;
                }

                #region 测试条码信息
                List<DALRONO_Barcode> TestBarcodelist = GetlistDALRONO_Barcode(fix);

                if (TestBarcodelist == null)
                {
                    return false;
                }
                #endregion

                #region 导出数据公共部分

                List<DALRONO_Comprehensive> listDALRONO_Comprehensive = new List<DALRONO_Comprehensive>();

                // Channel config is looked up by FixtureID - 1, so fixture IDs are treated as
                // 1-based here.
                var listChl = ConfigVariable.Instance.ConfigPlus.GetChlConfig(fix.FixtureID - 1);

                foreach (var item in listChl)
                {
                    //删掉没启动通道
                    if (!CheckBarcodeFinish.CheckBarcodeFinish.EliminationNoStartChl(fix, item))
                    {
                        continue;
                    }

                    Channel chl = GetChannel.LookForChl(fix, item, false);

                    if (chl == null)
                    {

                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.error, string.Format(Resource1.Export1Send6, item.Remark));
                        return false;
                    }

                    //获取测试序号测试编号
                    uint uTestID = GetTestIDClass.GetTestID(fix, item);
                    if (uTestID == 0)
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.error, string.Format(Resource1.Export1Send7, item.Remark));
                        return false;
                    }

                    StandardTemplatecs.GetfixListStepInfo(fix, chl, uTestID, false);

                    // The using block disposes the NDC file even when a channel is skipped with
                    // continue.
                    using (NdcFile ndc = new NdcFile())
                    {
                        //获取主ndc数据文件路径
                        string fileNDC;

                        //获取主ndc数据文件路径
                        if (!OfferSql.MysqlBts.GetNDCFilePath(chl, uTestID, out fileNDC))
                        {
                            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.error,
                                string.Format("导出数据失败，通道{0}查询获取NDC路径失败", item.Remark));
                            continue;
                        }

                        //先打开主数据文件
                        ndc.FilePathMain = fileNDC;
                        if (!ndc.OpenFile(true))
                        {
                            ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.error,
                                string.Format(Resource1.Byd8CH1Send3, item.Remark));
                            continue;
                        }

                        //判断打开的测试文件是否有数据
                        if (ndc.DataCount(0, 0, 0, 0) <= 0)
                        {
                            LogFile.LogErr(string.Format("导出数据失败，通道{0}数据为空", item.Remark));
                            continue;
                        }

                        //定位到第一个采点
                        ndc.Seek(0, 1, 0, 0);

                        //工步一开始时的绝对时刻
                        var dtStartStepTime = ndc.ATime();

                        // Statistics are built per charge/discharge cycle. They include CC, DC and
                        // rest steps but no aux data. Each cycle's ListStep yields one summary row
                        // per step.
                        NdcFile.CycleStatisticsCnd cnd = new NdcFile.CycleStatisticsCnd();
                        cnd.CycleMode.CycleMode = CycleMode.ChargeDischarge;
                        cnd.CCStep = true;
                        cnd.DCStep = true;
                        cnd.RestStep = true;
                        cnd.Aux = false;

                        var arrCyclePn_376 = ndc.CycleStatisticsEx(cnd);

                        foreach (var cycle in arrCyclePn_376)
                        {
                            foreach (var step in cycle.ListStep)
                            {
                                // The same station record is looked up for every step, so its
                                // barcode and aging board fields repeat on each row of the
                                // channel.
                                var dalrono_Barcode = GetDALRONO_Barcode(TestBarcodelist, item.Index + 1);

                                DALRONO_Comprehensive dalrono_Comprehensive = new DALRONO_Comprehensive();

                                // A start-sign step has no measured values. Its row gets step
                                // number 1, zero for every quantity and the result OK, and it is
                                // added only when FirstCtrlPrt returns false. Pressure and
                                // temperature come from that call, or stay empty if the point read
                                // failed.
                                if (step.StepTypee == StepType.type.StartSign)
                                {
                                    string strTemp = string.Empty;
                                    string strPress = string.Empty;
                                    if (!FirstCtrlPrt(fix, ndc, ref strTemp, ref strPress))
                                    {
                                        dalrono_Comprehensive.Station = dalrono_Barcode.Station;
                                        dalrono_Comprehensive.Stepnumber = 1;
                                        dalrono_Comprehensive.Workname = StepType.TextShorthand(step.StepTypee);
                                        dalrono_Comprehensive.Batterybarcode = dalrono_Barcode.Batterybarcode;
                                        dalrono_Comprehensive.Agingboardnumber = dalrono_Barcode.Agingboardnumber;
                                        dalrono_Comprehensive.AgingboardCardPosition = dalrono_Barcode.AgingboardCardPosition;
                                        dalrono_Comprehensive.StartTime = dtStartStepTime.ToString("yyyy\\/MM\\/dd HH:mm:ss");
                                        dalrono_Comprehensive.Opencircuitvoltage = "0";
                                        dalrono_Comprehensive.Terminationvoltage = "0";
                                        dalrono_Comprehensive.Terminationcurrent = "0";
                                        dalrono_Comprehensive.Time = "0";
                                        dalrono_Comprehensive.Capacity = "0";
                                        dalrono_Comprehensive.Electricity = "0";
                                        dalrono_Comprehensive.Averagevoltage = "0";
                                        dalrono_Comprehensive.Medianvoltage = "0";
                                        dalrono_Comprehensive.Chargingcapacity = "0";
                                        dalrono_Comprehensive.ResultState = "OK";
                                        dalrono_Comprehensive.pressure = strPress;
                                        dalrono_Comprehensive.temperature = strTemp;
                                        listDALRONO_Comprehensive.Add(dalrono_Comprehensive);
                                    }
                                }
                                else
                                {
                                    // Each quantity is converted from stored units with
                                    // SystemUnit.ToDisplayValue and rounded to 4 decimals before
                                    // being stored as text. StartTime is the time of the channel's
                                    // first point, so every row of a channel shows the same start
                                    // time. The charging capacity is converted with the energy
                                    // unit.
                                    dalrono_Comprehensive.Station = dalrono_Barcode.Station;

                                    // The raw step ID is mapped through GetStepID for this
                                    // fixture.
                                    dalrono_Comprehensive.Stepnumber = StandardTemplatecs.GetStepID(fix, (int)(step.StepID));

                                    dalrono_Comprehensive.Workname = StepType.TextShorthand(step.StepTypee);
                                    dalrono_Comprehensive.Batterybarcode = dalrono_Barcode.Batterybarcode;
                                    dalrono_Comprehensive.Agingboardnumber = dalrono_Barcode.Agingboardnumber;
                                    dalrono_Comprehensive.AgingboardCardPosition = dalrono_Barcode.AgingboardCardPosition;

                                    //工步开始时刻
                                    dalrono_Comprehensive.StartTime = dtStartStepTime.ToString("yyyy\\/MM\\/dd HH:mm:ss");
                                    //开路电压
                                    dalrono_Comprehensive.Opencircuitvoltage =
                                        Math.Round(SystemUnit.ToDisplayValue(step.StartVolt, UnitIndex.UNIT_BTS_VOLTAGE), 4).ToString();
                                    //终止电压
                                    dalrono_Comprehensive.Terminationvoltage =
                                        Math.Round(SystemUnit.ToDisplayValue(step.EndVolt, UnitIndex.UNIT_BTS_VOLTAGE), 4).ToString();
                                    //终止电流
                                    dalrono_Comprehensive.Terminationcurrent
                                        = Math.Round(SystemUnit.ToDisplayValue(step.EndCurr, UnitIndex.UNIT_BTS_CURRENT), 4).ToString();
                                    //时间
                                    dalrono_Comprehensive.Time
                                        = Math.Round(SystemUnit.ToDisplayValue(step.TestTime, UnitIndex.UNIT_TIME_SECOND), 4).ToString();
                                    //容量
                                    dalrono_Comprehensive.Capacity =
                                        Math.Round(SystemUnit.ToDisplayValue(step.Cap, UnitIndex.UNIT_BTS_CAPACITY), 4).ToString();
                                    //电量
                                    dalrono_Comprehensive.Electricity =
                                        Math.Round(SystemUnit.ToDisplayValue(step.Eng, UnitIndex.UNIT_BTS_ENERGY), 4).ToString();

                                    //平均电压
                                    dalrono_Comprehensive.Averagevoltage =
                                        Math.Round(SystemUnit.ToDisplayValue(step.AvgVolt, UnitIndex.UNIT_BTS_VOLTAGE), 4).ToString();


                                    //中值电压电压
                                    dalrono_Comprehensive.Medianvoltage =
                                        Math.Round(SystemUnit.ToDisplayValue(step.GetMidVolt(ndc), UnitIndex.UNIT_BTS_VOLTAGE), 4).ToString();

                                    //充电容量
                                    dalrono_Comprehensive.Chargingcapacity = Math.Round(SystemUnit.ToDisplayValue(step.CCap, UnitIndex.UNIT_BTS_ENERGY), 4).ToString();


                                    // The result comes from the fixture's result array at the
                                    // zero-based channel index. A value of 1 gives OK and any
                                    // other value gives NG, and every step row of the channel gets
                                    // the same result.
                                    dalrono_Comprehensive.ResultState = fix.Result[item.Index] == 1 ? "OK" : "NG";

                                    // Moves to the step's last point in mode 1, so pressure and
                                    // temperature are the values at the end of the step.
                                    ndc.Seek(1, step.EndSeqID, 0, 0);

                                    {
                                        //压力
                                        ulong ulCE = (ulong)ndc.CEng();
                                        dalrono_Comprehensive.pressure = Math.Round(SystemUnit.ToDisplayValue(ulCE, UnitIndex.UNIT_BTS_CELL_PRESSURE), 4).ToString();

                                        //温度
                                        var temperture = ndc.Temp();
                                        dalrono_Comprehensive.temperature = Math.Round(SystemUnit.ToDisplayValue(temperture, UnitIndex.UNIT_TEMPERATURE), 4).ToString();
                                    }

                                    listDALRONO_Comprehensive.Add(dalrono_Comprehensive);
                                }
                            }
                        }
                    }
                }
                #endregion

                #region  导出数据

                // The fixture display name is used both in the file name and in column 1 of every
                // row.
                string strFixNameRename = Offer.Other.Other.GetFixNameRename_Pure(fix.FixtureID);

                //总
                //生成的文件名格式：启动时间_夹具名_夹具号
                string strCSVName = string.Format("{0}_{1}_{2}",
                    dtStartTime.ToString("yyyyMMddHHmmss"),
                    strFixNameRename, fix.FixtureID);

                // The summary goes to 总, and an identical copy goes to 总备份. Both are named
                // StartTime_FixtureName_FixtureID.csv, with the start time formatted as
                // yyyyMMddHHmmss. Each folder is created if it is missing.
                string CsvPath = string.Format("{0}//总", ConfigVariable.Instance.ConfigPlus.strExportPath);
                //如果没有对应的文件夹就创建文件夹
                DirectoryInfo dir = new DirectoryInfo(CsvPath);
                dir.Create();

                //文件路径
                string filePath = string.Format("{0}//{1}.csv", CsvPath, strCSVName);

                string CsvPath1 = string.Format("{0}//总备份", ConfigVariable.Instance.ConfigPlus.strExportPath);
                //如果没有对应的文件夹就创建文件夹
                DirectoryInfo dir1 = new DirectoryInfo(CsvPath1);
                dir1.Create();

                //文件路径
                string filePathcopy = string.Format("{0}//{1}.csv", CsvPath1, strCSVName);

                // Cells are addressed as [row, column] starting from 1. Row 1 holds 40 headers
                // with units, and data rows start at row 2.
                CsvStreamWriter csw = new CsvStreamWriter();

                #region CSV写入
                csw[1, 1] = "设备编号";
                csw[1, 2] = "夹具号";
                csw[1, 3] = "工位";
                csw[1, 4] = "工步号";
                csw[1, 5] = "工步名";
                csw[1, 6] = "产品型号";
                csw[1, 7] = "电池条码";
                csw[1, 8] = "老化板编号";
                csw[1, 9] = "老化板卡位号";
                csw[1, 10] = "启动时间";
                csw[1, 11] = "开路电压(mV)";
                csw[1, 12] = "终止电压(mV)";
                csw[1, 13] = "终止电流(mA)";
                csw[1, 14] = "时间(min)";
                csw[1, 15] = "容量(mAh)";
                csw[1, 16] = "电量(mWh)";
                csw[1, 17] = "平均电压(mV)";
                csw[1, 18] = "中值电压(mV)";
                csw[1, 19] = "充电容量(mWh)";
                csw[1, 20] = "放电效率";
                csw[1, 21] = "T1(min)";
                csw[1, 22] = "C1(mAh)";
                csw[1, 23] = "T2(min)";
                csw[1, 24] = "C2(mAh)";
                csw[1, 25] = "T3(min)";
                csw[1, 26] = "C3(mAh)";
                csw[1, 27] = "T4(min)";
                csw[1, 28] = "C4(mAh)";
                csw[1, 29] = "T5(min)";
                csw[1, 30] = "C5(mAh)";
                csw[1, 31] = "恒流时间";
                csw[1, 32] = "恒流容量(mAh)";
                csw[1, 33] = "恒压时间(min)";
                csw[1, 34] = "恒压容量(mAh)";
                csw[1, 35] = "恒流时间比";
                csw[1, 36] = "恒流容量比";
                csw[1, 37] = "结果状态";
                csw[1, 38] = "压力";
                csw[1, 39] = "温度";
                csw[1, 40] = "操作员";

                // Rows are sorted by step number and then station, so every station's row for the
                // lowest step number comes first, then the next step number, and so on. OrderBy is
                // stable, so rows with equal keys keep their cycle order.
                var listDALRONO_Comprehensiveorder = listDALRONO_Comprehensive.OrderBy(c => c.Stepnumber).ThenBy(c => c.Station).ToList();

                for (int i = 0; i < listDALRONO_Comprehensiveorder.Count(); i++)
                {
                    csw[i + 2, 1] = strFixNameRename;
                    csw[i + 2, 2] = fix.FixtureID.ToString();
                    csw[i + 2, 3] = listDALRONO_Comprehensiveorder[i].Station.ToString();
                    csw[i + 2, 4] = listDALRONO_Comprehensiveorder[i].Stepnumber.ToString();
                    csw[i + 2, 5] = listDALRONO_Comprehensiveorder[i].Workname;   //工步名
                    // The product model is the barcode's first three characters; for example,
                    // ABC12345 gives ABC. A barcode shorter than 3 characters, including the empty
                    // default, gives an empty cell.
                    csw[i + 2, 6] = listDALRONO_Comprehensiveorder[i].Batterybarcode.Length >= 3 ?
                        listDALRONO_Comprehensiveorder[i].Batterybarcode.Substring(0, 3) : "";
                    csw[i + 2, 7] = listDALRONO_Comprehensiveorder[i].Batterybarcode;
                    csw[i + 2, 8] = listDALRONO_Comprehensiveorder[i].Agingboardnumber;   //老化板编号"
                    csw[i + 2, 9] = listDALRONO_Comprehensiveorder[i].AgingboardCardPosition;   //老化板卡位号
                    csw[i + 2, 10] = listDALRONO_Comprehensiveorder[i].StartTime;                 //工步开始时间
                    csw[i + 2, 11] = listDALRONO_Comprehensiveorder[i].Opencircuitvoltage;        //开始电压
                    csw[i + 2, 12] = listDALRONO_Comprehensiveorder[i].Terminationvoltage;        //截止电压
                    csw[i + 2, 13] = listDALRONO_Comprehensiveorder[i].Terminationcurrent;        //截止电流
                    csw[i + 2, 14] = listDALRONO_Comprehensiveorder[i].Time;                      //时间
                    csw[i + 2, 15] = listDALRONO_Comprehensiveorder[i].Capacity;                  //容量
                    csw[i + 2, 16] = listDALRONO_Comprehensiveorder[i].Electricity;               //电量
                    csw[i + 2, 17] = listDALRONO_Comprehensiveorder[i].Averagevoltage;            //平均电压
                    csw[i + 2, 18] = listDALRONO_Comprehensiveorder[i].Medianvoltage;             //中值电压
                    csw[i + 2, 19] = listDALRONO_Comprehensiveorder[i].Chargingcapacity;          //充电容量
                    // Columns 20 to 36 (efficiency, T1 to C5, constant current and constant
                    // voltage time and capacity, and their ratios) always get the fixed text 0 or
                    // 0%.
                    csw[i + 2, 20] = "0%";
                    csw[i + 2, 21] = "0";
                    csw[i + 2, 22] = "0";
                    csw[i + 2, 23] = "0";
                    csw[i + 2, 24] = "0";
                    csw[i + 2, 25] = "0";
                    csw[i + 2, 26] = "0";
                    csw[i + 2, 27] = "0";
                    csw[i + 2, 28] = "0";
                    csw[i + 2, 29] = "0";
                    csw[i + 2, 30] = "0";
                    csw[i + 2, 31] = "0";
                    csw[i + 2, 32] = "0";
                    csw[i + 2, 33] = "0";
                    csw[i + 2, 34] = "0";
                    csw[i + 2, 35] = "0%";
                    csw[i + 2, 36] = "0%";
                    csw[i + 2, 37] = listDALRONO_Comprehensiveorder[i].ResultState;
                    csw[i + 2, 38] = listDALRONO_Comprehensiveorder[i].pressure;                  //压力
                    csw[i + 2, 39] = listDALRONO_Comprehensiveorder[i].temperature;               //温度
                    // The operator name is taken from config and is the same on every row.
                    csw[i + 2, 40] = ConfigVariable.Instance.ConfigPlus.strOperator;
                }
                #endregion

                // The file is saved twice with identical content, and the tips below then report
                // both paths.
                csw.Save(filePath);
                csw.Save(filePathcopy);
                #endregion

                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.Info, "综合数据导出路径(总):" + filePath);
                ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.Info, "综合数据导出路径(总备份):" + filePathcopy);
                return true;
            }

            /// <summary>
            /// One SN.csv row. The defaults mean a station that is not found gives blank fields and
            /// station 0.
            /// </summary>
            class DALRONO_Barcode
            {
                public int Station { get; set; } = 0;
                public string Batterybarcode { get; set; } = "";
                public string Agingboardnumber { get; set; } = "";
                public string AgingboardCardPosition { get; set; } = "";
            }

            /// <summary>
            /// One summary row, with every measured value held as preformatted text ready for the
            /// CSV cells.
            /// </summary>
            class DALRONO_Comprehensive
            {
                public int Station { get; set; }
                public int Stepnumber { get; set; }
                public string Workname { get; set; } = "";
                public string Batterybarcode { get; set; } = "";
                public string Agingboardnumber { get; set; } = "";
                public string AgingboardCardPosition { get; set; } = "";
                public string StartTime { get; set; } = "";
                public string Opencircuitvoltage { get; set; } = "";
                public string Terminationvoltage { get; set; } = "";
                public string Terminationcurrent { get; set; } = "";
                public string Time { get; set; } = "";
                public string Capacity { get; set; } = "";
                public string Electricity { get; set; } = "";
                public string Averagevoltage { get; set; } = "";
                public string Medianvoltage { get; set; } = "";
                public string Chargingcapacity { get; set; } = "";
                public string Constantcurrenttime { get; set; } = "";
                public string Constantcurrentcapacity { get; set; } = "";
                public string Constantpressuretime { get; set; } = "";
                public string Constantpressurecapacity { get; set; } = "";
                public string Constantcurrenttimeratio { get; set; } = "";
                public string Constantcurrentcapacityratio { get; set; } = "";
                public string ResultState { get; set; } = "";
                public string pressure { get; set; } = "";
                public string temperature { get; set; } = "";
            }
        }

        /// <summary>
        /// 自定义数据导出
        /// </summary>
        public class Customize
        {
            /// <summary>
            /// Runs each configured custom export in list order. An empty list is not treated as an
            /// error: an info tip is sent and true is returned. Entries are dispatched by report
            /// type (aggregate or per channel) and file type (csv or xlsx), and any other
            /// combination does nothing. An exception ends the loop, is logged and gives false, so
            /// later entries are not run.
            /// </summary>
            public bool StartExport(FixStatusPlus fix)
            {
                try
                {
                    if (ConfigVariable.Instance.ConfigPlus.listCustomExportData.Count < 1)
                    {
                        ConfigVariable.Instance.logInfo.SendTip(fix.FixtureID, Log.Leaver.Info, "自定义导出配置信息为空,不进行数据导出");
                        return true;
                    }

                    foreach (var item in ConfigVariable.Instance.ConfigPlus.listCustomExportData)
                    {
                        if (item.TypeName == CustomReportEnum.ReportTypeName.Aggregate_data)
                        {
                            if (item.FileType == CustomReportEnum.ReportFileType.csv)
                            {
                                AutoLineLogistics.Process.Export.Customize.CustomizeExportCsv csv = new AutoLineLogistics.Process.Export.Customize.CustomizeExportCsv();

                                csv.AggregateData_Csv(fix, item);

                            }
                            else if (item.FileType == CustomReportEnum.ReportFileType.xlsx)
                            {
                                Process.Export.Customize.CustomizeExportExcel excel = new Process.Export.Customize.CustomizeExportExcel();

                                excel.AggregateData_Excel(fix, item);
                            }
                        }
                        else if (item.TypeName == CustomReportEnum.ReportTypeName.Data_per_channel)
                        {
                            if (item.FileType == CustomReportEnum.ReportFileType.csv)
                            {
                                AutoLineLogistics.Process.Export.Customize.CustomizeExportCsv csv = new AutoLineLogistics.Process.Export.Customize.CustomizeExportCsv();

                                csv.DataPerChannel_Csv(fix, item);
                            }
                            else if (item.FileType == CustomReportEnum.ReportFileType.xlsx)
                            {
                                AutoLineLogistics.Process.Export.Customize.CustomizeExportExcel excel = new AutoLineLogistics.Process.Export.Customize.CustomizeExportExcel();

                                excel.DataPerChannel_Excel(fix, item);
                            }
                        }

                        // Runs after every entry, whether or not the entry matched a known type.
                        ClearMemory.Clear();
                    }
                }
                catch (Exception ex)
                {
                    LogFile.LogErr($"自定义--开始导出时，异常:" + ex.ToString());
                    return false;
                }
                return true;
            }
        }
    }
}
