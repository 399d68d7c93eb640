/*
 * Prepares one tray's temperature and step data for per-channel Excel export, and fetches and
 * checks cell barcodes before a test starts. For temperatures, GetAllTemp groups the fixture's
 * configured probe indices into nine groups with GetAllTempChl, picks one reading series per group
 * with GetTempDetectTemp, and ProcessEmptyDetection fills any group that got no series.
 * MELVOFENGetStepData turns one channel's records and those nine series into rows, and
 * MELVOFENExportStepData writes one workbook per channel; its sheet body is streamed by
 * SheetStepData_OnWriteSheetMELVOFEN, which reads the shared field iStepDataChlNum. The barcode
 * methods fill fix.ListBarcode from MES or local sources, map and rule-check it, then store it on
 * the fixture.
 */
using BatMes.Service.Model;
using BatMes.Service.SDK;


using Common;
using Common.Log;
using Common.Resource;

using Interface;

using NPOI.HSSF.UserModel;
using NPOI.OpenXml4Net.OPC;
using NPOI.OpenXmlFormats;
using NPOI.OpenXmlFormats.Spreadsheet;
using NPOI.SS.UserModel;
using NPOI.XSSF.Model;
using NPOI.XSSF.UserModel;

using Network;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Web;

namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// 判读当前温度探头的温度是不是标志温度
        /// </summary>
        /// <param name="TestNdcData"></param>
        /// <param name="listTempDetect"></param>
        /// <param name="nNum"></param>
        /// <param name="dTemp"></param>
        /// <returns></returns>
        public bool GetSingleTempDetect(Dictionary<int, Informationone> TestNdcData, List<int> listTempDetect, int nNum, ref double dTemp)
        {
            // Returns true as soon as one probe channel's last record has a caveat other than
            // "254"; dTemp then holds that channel's reading. Returns false only when none of the
            // listed channels has any record, or on an exception.
            try
            {
                // Becomes true once any listed channel with data has been read, so the method
                // still returns true when every read channel ends with the "254" caveat. In that
                // case dTemp keeps the reading of the last such channel in list order.
                bool blnRes = false;
                for (int i = 0; i < listTempDetect.Count; i++)
                {
                    // Each entry is a key into TestNdcData. The log lines add 1 to it, so the key
                    // is zero-based and the logged number is one-based.
                    int nTempChl = listTempDetect[i];
                    if (TestNdcData.ContainsKey(nTempChl))
                    {
                        // A channel with no records is skipped rather than failed, so a later
                        // channel in the list can still supply the temperature.
                        if (TestNdcData[nTempChl].Onechndcdata.Count == 0)
                        {
                            LogFile.LogHit(string.Format("当前通道{0}的采集数据条数为0", (nTempChl + 1)));
                            continue;
                        }
                        // nNum is a zero-based record index. If the channel has fewer records, the
                        // last record is used. For example, with 5 records and nNum 7, record 4 is
                        // used and the log reads "5 less than 8".
                        if (TestNdcData[nTempChl].Onechndcdata.Count > nNum)
                        {
                            dTemp = TestNdcData[nTempChl].Onechndcdata[nNum].Temperature;
                        }
                        else
                        {
                            dTemp = TestNdcData[nTempChl].Onechndcdata.Last().Temperature;
                            LogFile.LogHit(string.Format("当前通道{0}的采集数据条数为{1}小于{2}", (nTempChl + 1), TestNdcData[nTempChl].Onechndcdata.Count, (nNum + 1)));
                        }
                        //buff中数据最后一个数据不为前后序步次，则判读这个温度为工作温度，否则继续循环
                        if (!TestNdcData[nTempChl].Onechndcdata[(TestNdcData[nTempChl].Onechndcdata.Count - 1)].caveat.Equals("254"))
                        {
                            return true;
                        }
                        // The caveat test always reads the channel's final record, not record
                        // nNum.
                        blnRes = true;
                    }
                }
                return blnRes;
            }
            catch (Exception e)
            {
                LogFile.LogErr("GetSingleTempDetect() Exception:" + e.ToString());
                return false;
            }
        }

        /// <summary>
        /// 获取通道的温度
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="TestNdcData"></param>
        /// <returns></returns>
        public Dictionary<int, List<Tuple<byte, double>>> GetAllTemp(FixtureStatus fix, Dictionary<int, Informationone> TestNdcData)
        {
            Dictionary<int, List<Tuple<byte, double>>> dicAllTemp = new Dictionary<int, List<Tuple<byte, double>>>();
            try
            {
                // Always returns keys 1 to 9. A key can hold an empty list when no configured
                // probe falls into that group.
                Dictionary<int, List<int>> dicTempChl = GetAllTempChl();
                foreach (var item in dicTempChl)
                {
                    List<Tuple<byte, double>> listTemp = new List<Tuple<byte, double>>();
                    // Only groups for which a series was found get a key, so the result can have
                    // fewer than nine keys. ProcessEmptyDetection fills in the missing ones.
                    if (GetTempDetectTemp(TestNdcData, item.Value, ref listTemp))
                    {
                        dicAllTemp[item.Key] = listTemp;
                    }
                }
                return dicAllTemp;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // On an exception, the groups collected so far are still returned.
                return dicAllTemp;
            }
        }

        /// <summary>
        /// 获取加入夹具通道配置中探头配置界面的所有温度探头的号
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, List<int>> GetAllTempChl()
        {
            Dictionary<int, List<int>> dicAllTempChl = new Dictionary<int, List<int>>();
            try
            {
                // Builds groups 1 to 9 from listFixtureConfig. A config index goes to group (Index
                // % 64 % 9) + 1. For example, Index 70 gives 70 % 64 = 6 and 6 % 9 = 6, so group
                // 7. Index 10 gives 10 % 9 = 1, so group 2.
                for (int i = 0; i < 9; i++)
                {
                    List<int> listTemp = listFixtureConfig.Where((FixtureConfig p) => p.Index % 64 % 9 == i).Select((FixtureConfig p) => p.Index).ToList();
                    dicAllTempChl[i + 1] = listTemp;
                }
                return dicAllTempChl;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return dicAllTempChl;
            }
        }

        /// <summary>
        /// 获取当前通道探头的温度
        /// </summary>
        /// <param name="TestNdcData">仪器温度数据</param>
        /// <param name="listChl">探头通道</param>
        /// <param name="listTemp">获取探头温度</param>
        /// <returns></returns>
        public bool GetTempDetectTemp(Dictionary<int, Informationone> TestNdcData, List<int> listChl, ref List<Tuple<byte, double>> listTemp)
        {
            try
            {
                // Holds the highest stepID seen among channels whose last record has the "254"
                // caveat. Because the comparison is >=, a later channel with an equal stepID
                // replaces an earlier one.
                int n254MaxStep = 0;
                // Starts at key 0. If no listed channel is chosen (an empty list, or no listed key
                // with data), key 0's records are read below; if key 0 is absent, the lookup
                // throws and the catch returns false.
                int nCurrentTempChl = 0;
                List<Tuple<byte, double>> ltemp = new List<Tuple<byte, double>>();
                foreach (int key in listChl)
                {
                    // The null check runs only inside the loop. With an empty listChl, a null
                    // TestNdcData reaches the lookup below instead, and the catch returns false.
                    if (TestNdcData == null)
                    {
                        return false;
                    }
                    if (TestNdcData.ContainsKey(key))
                    {
                        if (TestNdcData[key].Onechndcdata.Count == 0)
                        {
                            continue;
                        }
                        oneInformation data = TestNdcData[key].Onechndcdata.Last();
                        // A channel whose last record has the "254" caveat is only kept as a
                        // candidate, and the loop goes on. A channel ending in any other caveat is
                        // chosen at once and ends the loop.
                        if (data.caveat.Equals("254"))
                        {
                            int nType = data.stepID;
                            if (nType >= n254MaxStep)
                            {
                                nCurrentTempChl = key;
                                n254MaxStep = nType;
                                continue;
                            }
                            continue;
                        }
                        nCurrentTempChl = key;
                        break;
                    }
                }
                // Copies the whole series of the chosen channel as (steptype, Temperature) pairs,
                // one per record in record order. MELVOFENGetStepData reads these pairs by
                // position.
                ltemp = TestNdcData[nCurrentTempChl].Onechndcdata.Select((oneInformation p) => new Tuple<byte, double>(p.steptype, p.Temperature)).ToList();
                if (ltemp.Count == 0)
                {
                    return false;
                }
                // The pairs are appended to the caller's list, not assigned, so the caller should
                // pass an empty list.
                listTemp.AddRange(ltemp);
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 处理用空通道补规定的温度检测通道
        /// </summary>
        /// <param name="fix"></param>
        /// <param name="dicAllTemp"></param>
        /// <returns></returns>
        public bool ProcessEmptyDetection(FixtureStatus fix, ref Dictionary<int, List<Tuple<byte, double>>> dicAllTemp)
        {
            try
            {
                // With no groups at all there is nothing to copy from, so the method fails instead
                // of writing zeros.
                if (dicAllTemp.Count == 0)
                {
                    LogFile.LogErr("所有温度检测点数据个数为0");
                    return false;
                }
                // The first enumerated entry is the donor for every missing group.
                KeyValuePair<int, List<Tuple<byte, double>>> item = dicAllTemp.First();
                for (int i = 0; i < 9; i++)
                {
                    if (!dicAllTemp.ContainsKey(i + 1))
                    {
                        // The donor's list object itself is added under each missing key, so these
                        // groups share one list instance with the donor.
                        dicAllTemp.Add(i + 1, item.Value);
                        // Tells the operator which group numbers were filled and which group
                        // supplied the data.
                        SendTip(fix.FixtureID, Leaver.Info, string.Format("缺少温度检测{0}的数据, 使用温度检测{1}的数据", (i + 1), item.Key));
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 拟合计算dcir碰接近度
        /// </summary>
        /// <param name="dTestDCIR"></param>
        /// <param name="dTemp"></param>
        /// <returns></returns>
        private double GetFitDcirValue(double dTestDCIR, double dTemp)
        {
            double dResVale = 0;
            try
            {
                double dAValue = 0;
                double dBValue = 0;
                double dCValue = 0;

                // A setting that fails to parse leaves its coefficient at 0, so that term drops
                // out instead of failing.
                Double.TryParse(_config.DcrAValue, out dAValue);
                Double.TryParse(_config.DcrBValue, out dBValue);
                Double.TryParse(_config.DcrCValue, out dCValue);

                // Adds a quadratic correction in (dTemp − 25) to the measured value. For example,
                // with A = 0.01, B = 0.1, C = 0.5, dTemp = 35 and dTestDCIR = 10: 0.01·100 +
                // 0.1·10 + 0.5 = 2.5, and the result is 12.5. At 25 degrees, only C is added.
                dResVale = (dAValue * (Math.Pow((dTemp - 25), 2)) + dBValue * (dTemp - 25) + dCValue) + dTestDCIR;
                return dResVale;
            }
            catch (Exception ie)
            {
                LogFile.LogErr(string.Format("GetFitDcirValue函数异常消息{0}", ie.Message));
                return dResVale;
            }
        }

        /// <summary>
        /// 获取单个步次所有的数据
        /// </summary>
        /// <param name="AllinNdc"></param>
        /// <param name="dicAllTemp"></param>
        /// <param name="strTrayCode"></param>
        /// <param name="iChlID"></param>
        /// <returns></returns>
        private List<SingleChlStepData> MELVOFENGetStepData(Informationone AllinNdc, Dictionary<int, List<Tuple<byte, double>>> dicAllTemp, string strTrayCode, int iChlID)
        {
            List<SingleChlStepData> listRes = new List<SingleChlStepData>();
            try
            {
                List<oneInformation> linStepData = new List<oneInformation>();
                linStepData = AllinNdc.Onechndcdata;
                // Makes one output row per raw record of the channel, in record order. Record i is
                // paired with temperature sample i of each group.
                for (int i = 0; i < linStepData.Count; i++)
                {
                    SingleChlStepData stepRes = new SingleChlStepData();
                    stepRes.DevID = _config.DevConfig;
                    // StepType takes the record's cycleID, and StepNum is left empty. These fill
                    // the "流程类型" and "流程编号" columns in the sheet.
                    stepRes.StepType = linStepData[i].cycleID.ToString();
                    stepRes.StepNum = "";
                    stepRes.TrayCode = strTrayCode;  // 托盘号
                    stepRes.BraCode = AllinNdc.Barcode;
                    stepRes.RealChlID = iChlID;
                    // Start and end times come from the first and last records of the whole
                    // channel, so every row of a channel has the same pair.
                    stepRes.StartTime = linStepData[0].AbsTime;  // 开始时间
                    stepRes.EndTime = linStepData[linStepData.Count - 1].AbsTime; // 结束时间
                    stepRes.StepTime = linStepData[i].steptime;  //步次时长
                    stepRes.StepID = linStepData[i].stepID.ToString(); // 步次
                    stepRes.Voltage = linStepData[i].Voltage; // 电压mV
                    stepRes.Current = linStepData[i].Current; // 电流mA
                    stepRes.Capacity = linStepData[i].capacity; // 容量mAh
                    stepRes.listTemp = new List<double>();
                    // Always adds exactly nine temperatures, for groups 1 to 9, so the sheet's
                    // nine temperature columns stay aligned. A missing group gives 0.
                    for (int t = 1; t <= 9; t++) // 温度1-9
                    {
                        double dValue = 0;
                        if (dicAllTemp.ContainsKey(t))
                        {
                            // If a group's series is shorter than the channel's records, its last
                            // value is repeated. If that series is empty, Last() throws and the
                            // catch returns only the rows built so far.
                            if (dicAllTemp[t].Count > i)
                            {
                                dValue = dicAllTemp[t][i].Item2;
                            }
                            else
                            {
                                dValue = dicAllTemp[t].Last().Item2;
                            }
                        }
                        stepRes.listTemp.Add(dValue);
                    }
                    // Builds the device channel text as device-unit-channel, joined with hyphens.
                    stepRes.DevChl = string.Format("{0}-{1}-{2}", AllinNdc._devID, AllinNdc._unitID, AllinNdc._chlID);

                    listRes.Add(stepRes);
                }
                return listRes;
            }
            catch (Exception ie)
            {
                LogFile.LogErr(string.Format(ie.ToString()));
                return listRes;
            }
        }

        //--------------脱机保存测试数据Excel
        private void MELVOFENExportStepData(FixtureStatus fix)
        {
            string savepath = string.Empty;
            DateTime dt = GetSartTime(fix);

            // Builds a 14-digit, zero-padded stamp from the fixture's start time: year, month,
            // day, hour, minute, second. It becomes part of the folder name.
            string dtString = string.Format("{0:D4}{1:D2}{2:D2}{3:D2}{4:D2}{5:D2}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);

            // Only indices below the fixture's configured channel count are exported. The config
            // is looked up with a zero-based fixture index.
            List<FixtureConfig> fixConfig = _config.GetChlConfig(fix.FixtureID - 1);
            SendTip(fix.FixtureID, Leaver.Debug, "导出过程数据");
            try
            {
                // Files go to a folder named tray_device_stamp under StepDataPath, or under
                // BackUpPath when StepDataPath is blank.
                if (!string.IsNullOrWhiteSpace(Config.StepDataPath))
                {
                    savepath = Config.StepDataPath + @"\" + fix.TrayCodeWnd.TrayCode + "_" + _config.DevConfig + "_" + dtString + @"\";
                }
                else
                {
                    savepath = Config.BackUpPath + @"\" + fix.TrayCodeWnd.TrayCode + "_" + _config.DevConfig + "_" + dtString + @"\";
                }
                if (!Directory.Exists(savepath))
                {
                    Directory.CreateDirectory(savepath);
                }
                for (int i = 0; i < fixConfig.Count; i++)
                {
                    // The sheet-writing handler reads this field to choose its channel, so it must
                    // equal i while this channel's workbook is being saved.
                    iStepDataChlNum = i;
                    // Channels without collected step data get no file. A channel entry with an
                    // empty list would fail on [0] here, and because the catch is outside the
                    // loop, the rest of the channels would then be skipped.
                    if (AllChlStepData.ContainsKey(i))
                    {
                        // The file is named tray_channel_barcode.xlsx, using the first row's
                        // channel ID and barcode.
                        string strNdcFileName = string.Format("{0}_{1}_{2}.xlsx", fix.TrayCodeWnd.TrayCode, AllChlStepData[i][0].RealChlID, AllChlStepData[i][0].BraCode);
                        using (new FuncTime("Export"))
                        {
                            IWorkbook workbook;
                            string fileFullPath = savepath + strNdcFileName;
                            string fileExt = Path.GetExtension(fileFullPath).ToLower();
                            // The name built above always ends in .xlsx, so the XSSF branch is the
                            // one taken. A null workbook returns from the whole method, not just
                            // this channel.
                            if (fileExt == ".xlsx")
                            {
                                workbook = new XSSFWorkbook();
                                XSSFWorkbook xssfWorkbook = workbook as XSSFWorkbook;
                                CT_ExtendedProperties extProperties = xssfWorkbook.GetProperties().ExtendedProperties.GetUnderlyingProperties();
                                extProperties.Application = "NDCTest";
                                extProperties.Company = "Example Instruments";
                                xssfWorkbook.Package.GetPackageProperties().SetCreatorProperty("example-author");
                                xssfWorkbook.Package.GetPackageProperties().SetDescriptionProperty("描述信息");
                                xssfWorkbook.Package.GetPackageProperties().SetTitleProperty("标题信息");
                                xssfWorkbook.Package.GetPackageProperties().SetSubjectProperty("主题信息");
                                xssfWorkbook.Package.GetPackageProperties().SetLastModifiedByProperty("最后保存者信息");
                                xssfWorkbook.Package.GetPackageProperties().SetVersionProperty("版本号");
                                xssfWorkbook.Package.GetPackageProperties().SetCategoryProperty("类别");
                                xssfWorkbook.Package.GetPackageProperties().SetContentStatusProperty("内容状态");
                            }
                            else
                            {
                                LogFile.LogErr(string.Format("文件格式错误:{0}", fileExt));
                                workbook = null;
                            }
                            if (workbook == null) return;

                            // Registers the cell styles in this workbook's style table and keeps
                            // the returned indices in fields. The streaming handler passes these
                            // indices when it writes cells.
                            StylesTable styleSource = (workbook as XSSFWorkbook).GetStylesSource();
                            XSSFCellStyle timeStyle = styleSource.CreateCellStyle();
                            IDataFormat dataFormatCustom = workbook.CreateDataFormat();
                            timeStyle.DataFormat = dataFormatCustom.GetFormat("yyyy-mm-dd hh:mm:ss");
                            _DateTimeStyle = (uint)styleSource.PutStyle(timeStyle);

                            timeStyle = styleSource.CreateCellStyle();
                            // A four-decimal number format is registered here. The date style
                            // above uses a date-time format created through IDataFormat.
                            timeStyle.DataFormat = (short)styleSource.PutNumberFormat("0.0000");
                            _DoubleStyle1 = (uint)styleSource.PutStyle(timeStyle);

                            StylesTable styleSource0000 = (workbook as XSSFWorkbook).GetStylesSource();
                            XSSFCellStyle timeStyle0000 = styleSource0000.CreateCellStyle();
                            // Uses the built-in "0.0" format taken from the HSSF list of built-in
                            // formats.
                            timeStyle0000.SetDataFormat((int)HSSFDataFormat.GetBuiltinFormat("0.0"));
                            _DoubleStyle2 = (uint)styleSource0000.PutStyle(timeStyle0000);

                            // The header style is centered, bold 11-point, with a solid fill in
                            // palette colour 22. The _headStyleno style below has no fill pattern
                            // set.
                            XSSFCellStyle headStyle = styleSource.CreateCellStyle();
                            headStyle.Alignment = HorizontalAlignment.Center;
                            headStyle.FillForegroundColor = (short)22;
                            headStyle.FillPattern = FillPattern.SolidForeground;
                            IFont f11 = workbook.CreateFont();
                            f11.FontHeightInPoints = 11;
                            f11.Boldweight = 700;
                            f11.FontName = "宋体";
                            headStyle.SetFont(f11);
                            _headStyle = (uint)styleSource.PutStyle(headStyle);

                            XSSFCellStyle headStyleno = styleSource.CreateCellStyle();
                            headStyleno.Alignment = HorizontalAlignment.Center;
                            headStyleno.FillForegroundColor = (short)43;
                            IFont fno11 = workbook.CreateFont();
                            fno11.FontHeightInPoints = 11;
                            fno11.Boldweight = 700;
                            fno11.FontName = "宋体";
                            headStyleno.SetFont(fno11);
                            _headStyleno = (uint)styleSource.PutStyle(headStyleno);

                            XSSFCellStyle defaultStyle = styleSource.CreateCellStyle();
                            IFont f9 = workbook.CreateFont();
                            f9.FontHeightInPoints = 9;
                            f9.FontName = "宋体";
                            defaultStyle.SetFont(f9);
                            _default = (uint)styleSource.PutStyle(defaultStyle);

                            XSSFCellStyle rightStyle = styleSource.CreateCellStyle();
                            rightStyle.Alignment = HorizontalAlignment.Right;
                            _rightside = (uint)styleSource.PutStyle(rightStyle);

                            // Creates a single sheet and renames it to "sheet1" before its data is
                            // set up for streaming.
                            XSSFSheet sheet = workbook.CreateSheet() as XSSFSheet;
                            workbook.SetSheetName(0, "sheet1");
                            if (sheet == null)
                            {
                                LogFile.LogErr("sheet in null");
                                return;
                            }
                            else
                            {
                                // Marks the sheet data for event-driven writing and links it back
                                // to the sheet. Rows are not filled here; the handler attached
                                // below writes them into e.stream when the sheet is serialized.
                                CT_SheetData sheetData      = sheet.GetCTWorksheet().sheetData;
                                sheetData.IsSimple          = true;
                                sheetData.SheetName         = sheet.SheetName;
                                sheetData.Sheet             = sheet;
                                // Creates row 0 and keeps its first cell in _cell.
                                IRow row                    = sheet.CreateRow(0);
                                this._cell = row.CreateCell(0) as XSSFCell;

                                sheetData.OnWriteSheet      += SheetStepData_OnWriteSheetMELVOFEN;

                                // Holds 23 widths, one for each of the 23 header columns written
                                // by the handler.
                                double[] excelWidth = new double[]
                                {
                                    15, 12, 12, 15,
                                    25, 9.5, 25, 25,
                                    9.5, 9.5, 9.5, 9.5,
                                    9.5,9.5,9.5,9.5,
                                    9.5,9.5,9.5,9.5,
                                    9.5,9.5,12,
                                };

                                for (int nCol = 0; nCol < excelWidth.Count(); nCol++)
                                {
                                    // NPOI column widths are in 1/256 of a character width, so 15
                                    // becomes 3840.
                                    sheet.SetColumnWidth(nCol, (int)(excelWidth[nCol] * 256));
                                }
                                using (new FuncTime("SaveExcel"))
                                {
                                    // Saving is what causes the sheet to be written, so
                                    // iStepDataChlNum and the style fields must already be set for
                                    // this channel.
                                    SaveExcel(workbook, fileFullPath);
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ie)
            {
                // Only the exception message is logged; the stack trace is not.
                LogFile.LogErr(string.Format("MELVOFENExportStepData函数异常消息{0}", ie.Message));
            }
        }

        /// <summary>
        /// 导出过程数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SheetStepData_OnWriteSheetMELVOFEN(object sender, CT_SheetData.EventWriteSheet e)
        {
            using (new FuncTime("SheetData_OnWriteSheet"))
            {
                string[] arrHeadTitle = {
                        "设备号","流程类型", "流程编号", "托盘号","电芯编码",
                                "通道","开始时间","结束时间","时间[Sec]","步次",
                                "电压mV","电流mA","容量mAh","温度1","温度2","温度3",
                                "温度4","温度5","温度6","温度7","温度8","温度9","设备通道号"
                    };

                // Writes the header row 0 with the header style, then one data row per
                // SingleChlStepData, starting at row 1.
                AddRowHead(e.stream, 0);

                for (int i = 0; i < arrHeadTitle.Count(); i++)
                {
                    var tempCell = GetCellValue(arrHeadTitle[i]);
                    AddCell(e.stream, 0, i, tempCell.v, tempCell.t, _headStyle);
                }
                AddRowTail(e.stream);

                int nRow = 1;
                // Reads the channel chosen by MELVOFENExportStepData through the shared
                // iStepDataChlNum, so this handler depends on that field being set before the
                // save.
                foreach (SingleChlStepData stepData in AllChlStepData[iStepDataChlNum])
                {
                    // Column order must match arrHeadTitle: 13 fixed fields, then the
                    // temperatures, then the device channel.
                    int nCell = 0;

                    AddRowHead(e.stream, nRow);
                    var temp = GetCellValue(stepData.DevID);
                    AddCell(e.stream, nRow, nCell++, temp.v, temp.t, _rightside);//设备号
                    temp = GetCellValue(stepData.StepType);
                    AddCell(e.stream, nRow, nCell++, temp.v, temp.t, _rightside);//流程类型
                    temp = GetCellValue(stepData.StepNum);
                    AddCell(e.stream, nRow, nCell++, temp.v, temp.t, _rightside);//流程编号
                    temp = GetCellValue(stepData.TrayCode);
                    AddCell(e.stream, nRow, nCell++, temp.v, temp.t, _rightside);//托盘号
                    temp = GetCellValue(stepData.BraCode);
                    AddCell(e.stream, nRow, nCell++, temp.v, temp.t, _rightside);//条码
                    temp = GetCellValue(stepData.RealChlID);
                    AddCell(e.stream, nRow, nCell++, temp.v, temp.t, _rightside);//通道
                    temp = GetCellValue(stepData.StartTime);
                    AddCell(e.stream, nRow, nCell++, temp.v, temp.t, _rightside);//开始时间
                    temp = GetCellValue(stepData.EndTime);
                    AddCell(e.stream, nRow, nCell++, temp.v, temp.t, _rightside);//结束时间
                    temp = GetCellValue(stepData.StepTime);
                    AddCell(e.stream, nRow, nCell++, temp.v, temp.t, _rightside);//时间
                    temp = GetCellValue(stepData.StepID);
                    AddCell(e.stream, nRow, nCell++, temp.v, temp.t, _rightside);//步次
                    // Voltage, current and capacity are rounded to four decimals before being
                    // written.
                    temp = GetCellValue(Math.Round(stepData.Voltage, 4));
                    AddCell(e.stream, nRow, nCell++, temp.v, temp.t, _rightside);//电压
                    temp = GetCellValue(Math.Round(stepData.Current, 4));
                    AddCell(e.stream, nRow, nCell++, temp.v, temp.t, _rightside);//电流
                    temp = GetCellValue(Math.Round(stepData.Capacity, 4));
                    AddCell(e.stream, nRow, nCell++, temp.v, temp.t, _rightside);//容量
                    // Writes one column per stored temperature, rounded to one decimal.
                    // MELVOFENGetStepData always stores nine values, which matches the nine
                    // temperature headers.
                    foreach (var item in stepData.listTemp)
                    {
                        temp = GetCellValue(Math.Round(item, 1));
                        AddCell(e.stream, nRow, nCell++, temp.v, temp.t, _rightside);//温度1-9
                    }
                    temp = GetCellValue(stepData.DevChl);
                    AddCell(e.stream, nRow, nCell++, temp.v, temp.t, _rightside);//设备通道
                    AddRowTail(e.stream);
                    nRow++;
                }
            }
        }

        /// <summary>
        /// 获取条码数字最低的三个数从第几个位置开始获取，获取几为的条码
        /// iPos开始的位置，nEach获取的长度
        /// </summary>
        /// <returns></returns>
        public string GetBarcodeTopThree(FixtureStatus fix, int iPos = 0, int nEach = 3)
        {
            // Uses the first barcode in fix.ListBarcode that is not blank. If every entry is
            // blank, strTop stays empty and the length check below fails.
            string strTop = "";
            foreach (BarcodeDefine item in fix.ListBarcode)
            {
                if (string.IsNullOrWhiteSpace(item.Barcode))
                {
                    continue;
                }
                else
                {
                    strTop = item.Barcode;
                    break;
                }
            }
            // Needs at least iPos + nEach characters. For example, with iPos 2 and nEach 3 the
            // barcode needs 5 characters, and the characters at indices 2 to 4 are returned. A
            // shorter barcode returns an empty string.
            if (strTop.Length < iPos + nEach)
            {
                LogFile.LogHit(string.Format("条码长度小于{0},无法获取从第{1}位开始的连续{2}位字符", (iPos + nEach), iPos + 1, nEach));
                return string.Empty;
            }
            return strTop.Substring(iPos, nEach);
        }

        /// <summary>
        /// 每个测试通道测试的流程
        /// 工步识别的条码位置，开始和结束位置读取SysConfig，最终目的是要与ini中的mes填写的转换类的MapChlBarcode的单通道条码保持一致
        /// </summary>
        /// <param name="fix"></param>
        /// <returns></returns>
        public string GetStepSearchCnd(FixtureStatus fix, string strDir)
        {
            // Defaults to matching every xml step file. Only the two start modes below narrow the
            // pattern.
            string strSearchFile = "*.xml";
            if (this.StartModee == SystemSet.StartMode.NoBarMode)
            {
                if (_config.MatchBarcodeAndStepName == true)
                {
                    // Turns the one-based start and end positions into a substring. For example,
                    // MatchStartPos 3 and MatchEndPos 5 give iPos 2 and length 3, so the pattern
                    // is "*" plus those three characters plus ".xml". A too-short barcode gives an
                    // empty piece, so the pattern becomes "*.xml".
                    int iPos = _config.MatchStartPos - 1;
                    int iLen = _config.MatchEndPos;
                    string strBarcodeTopThree = this.GetBarcodeTopThree(fix, iPos, iLen - iPos);
                    strSearchFile = "*" + strBarcodeTopThree + ".xml";
                }
            }
            else if (this.StartModee == SystemSet.StartMode.SoftCap)
            {
                if (_config.NoJudegStepDirHorL == false && IsSoftCapFix(fix))
                {
                    string strLogLHFormat = string.Empty;
                    // Checks for a path segment named H or h before one named L or l, so a path
                    // containing both gets the H pattern. A path with neither keeps "*.xml".
                    if (strDir.Contains(@"\H\") || strDir.Contains(@"\h\"))
                    {
                        strSearchFile = "AG*-H-*.xml";
                        strLogLHFormat = string.Format("路径{0} 含有H,获取AG的高组流程", strDir);
                    }
                    else if (strDir.Contains(@"\L\") || strDir.Contains(@"\l\"))
                    {
                        strSearchFile = "AG*-L-*.xml";
                        strLogLHFormat = string.Format("路径{0} 含有L,获取AG的低组流程", strDir);
                    }
                    // A debug tip is sent only when one of the two H/L patterns was chosen.
                    if (string.IsNullOrWhiteSpace(strLogLHFormat) == false)
                    {
                        SendTip(fix.FixtureID, Leaver.Debug, strLogLHFormat);
                    }
                }
            }
            return strSearchFile;
        }

        public bool CellCodeVerify(FixtureStatus fix)
        {
            try
            {
                MELVOFENMesResult mesResultList = new MELVOFENMesResult();
                List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();

                // Fails early when no tray code has been entered, before any barcode lookup.
                if (string.IsNullOrWhiteSpace(fix.TrayCodeWnd.TrayCode))
                {
                    fix.Errorr = "托盘号为空，校验失败!";
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }

                // IsBarcodesMes chooses the barcode source. Each helper returns false on its own
                // failure, and this method then returns false without further messages.
                if (_config.IsBarcodesMes)
                {
                    //--------------------------MES获取电芯编码---------------------------  
                    if (false == MelvofenDcrGetBarcodeFromMes(fix, ref listBarcode))
                    {
                        return false;
                    }
                }
                else
                {
#region//本地条码获取
                    string strErrFormat = string.Empty;
                    if (false == MelvofenDcrGetBarcodeFromLoca(fix, ref listBarcode, ref strErrFormat))
                    {
                        return false;
                    }
#endregion
                }
                if (listBarcode.Count == 0)
                {
                    fix.Errorr = Resource.IFactory0Send47;
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }

                // The mapped list is stored on fix before the rule check, which receives only fix.
                // SetFixBarcode runs only after that check passes.
                this.GetMapChlBarcode(fix.FixtureID, ref listBarcode);
                // 校验条码符合托盘规则
                fix.ListBarcode = listBarcode;
                if (false == this.CheckGetBarcodeFlow(fix))
                {
                    return false;
                }
                SetFixBarcode(fix, listBarcode);
                SendTip(fix.FixtureID, Leaver.Debug, @"校验成功!");
                return true;
            }
            catch (Exception ie)
            {
                LogFile.LogErr(string.Format("校验失败,CellCodeVerify异常消息:{0}", ie.Message));
                fix.Errorr = "校验失败";
                SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                return false;
            }
        }

        public bool CheckBarcodeInfo(FixtureStatus fix)
        {
            try
            {
                // Collects error text for the channel number and the verify text, then reports
                // them all at once.
                string strErr = string.Empty;
                if (string.IsNullOrWhiteSpace(fix.TrayCodeWnd.CellVerify.CellNum))
                {
                    strErr = Resource.ChlEmpty + "  ";//需要复制的通道号为空  
                }
                int nchl = 0;
                // A blank channel number also fails to parse. This assignment replaces the
                // blank-channel text instead of adding to it.
                if (!int.TryParse(fix.TrayCodeWnd.CellVerify.CellNum, out nchl))
                {
                    strErr = "通道号输入有误 ";
                }
                if (string.IsNullOrWhiteSpace(fix.TrayCodeWnd.CellVerify.Verify))
                {
                    strErr = strErr + Resource.CheckInforEmpty + "  ";//复制的校验信息为空
                }
                if (string.IsNullOrWhiteSpace(strErr) == false)
                {
                    fix.Errorr = strErr;
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }
                // The channel number is one-based and must be within the barcode count. Channel 3
                // compares against ListBarcode[2].
                if (nchl >= 1 && nchl <= fix.ListBarcode.Count)
                {
                    int nNumChl = int.Parse(fix.TrayCodeWnd.CellVerify.CellNum);
                    // The mapped raw channel is used only in the error message. A channel number
                    // missing from DicBarcodeMap throws, and the catch returns false.
                    int nRawChl = _config.DicBarcodeMap[nNumChl] - 1;
                    // Compares the entered text, ignoring case, with the 5 barcode characters
                    // starting at index 9. A barcode shorter than 14 characters throws here, and
                    // the method returns false.
                    if (fix.TrayCodeWnd.CellVerify.Verify.Equals(fix.ListBarcode[(nNumChl - 1)].Barcode.Substring(9, 5), StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                    else
                    {
                        // Clears the entered verify text in _config's tray window data after a
                        // mismatch.
                        _config.TrayCodeWnd.CellVerify.Verify = string.Empty;
                        strErr = string.Format(ResourceN.CheckInforError, fix.ListBarcode[(nNumChl - 1)].Barcode, nNumChl, nRawChl);
                        fix.Errorr = strErr;
                        SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                        return false;
                    }
                }
                else
                {
                    strErr = string.Format("校验失败,输入的校验通道号{0}大于等于条码个数{1}", fix.TrayCodeWnd.CellVerify.CellNum, fix.ListBarcode.Count);
                    fix.Errorr = strErr;
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }
            }
            catch (Exception ie)
            {
                LogFile.LogErr(string.Format("CheckTrayCodeWndInfo()异常:{0}", ie.Message));
                return false;
            }
        }

        /// <summary>
        /// 获取条码, 主要给集中等待模式
        /// </summary>
        /// <param name="fix"></param>
        private void MELVOFENGetBarcode(FixtureStatus fix)
        {
            try
            {
                // Reuses barcodes already on the fixture when the material start check is on;
                // otherwise it reads the tray info and fetches barcodes from MES. Both paths end
                // by setting GetBarcodeFinished.
                if (fix.DicBarcode.Count > 0 && _config.IsHaveMaterialStartCheck)
                {
                    SendTip(fix.FixtureID, Leaver.Debug, "等待启动时已获取条码，不再重新获取条码");
                }
                else
                {
                    if (false == GetTrayCodeWndInfo(fix))
                    {
                        return;
                    }
                    fix.TrayCode = fix.TrayCodeWnd.TrayCode;
                    List<BarcodeDefine> listBarcode = new List<BarcodeDefine>();

                    // This path always uses MES. The local source used by CellCodeVerify is not
                    // tried here.
                    if (false == MelvofenDcrGetBarcodeFromMes(fix, ref listBarcode))
                    {
                        return;
                    }
                    this.GetMapChlBarcode(fix.FixtureID, ref listBarcode);
                    // 校验条码符合托盘规则
                    fix.ListBarcode = listBarcode;
                    // Any failed step returns before GetBarcodeFinished is set, so the flag stays
                    // as it was.
                    if (false == this.CheckGetBarcodeFlow(fix))
                    {
                        return;
                    }
                    SetFixBarcode(fix, listBarcode);
                }
                fix.GetBarcodeFinished = true;
                SendTip(fix.FixtureID, Leaver.Debug, Resource.M2AU0Send6);
            }
            catch (Exception ie)
            {
                // An exception stores its message in fix.Errorr and sends it as a debug tip.
                // GetBarcodeFinished is not set.
                fix.Errorr = string.Format(Resource1.IFactory1Send36, ie.Message);
                SendTip(fix.FixtureID, Leaver.Debug, fix.Errorr);
            }
        }

        public bool GetTrayCodeWndInfo(FixtureStatus fix)
        {
            try
            {
                string strTrace = string.Empty;
                // The scanned tray code goes into the shared _config.TrayCodeWnd, which is then
                // copied to the fixture.
                AutoScanCode(fix, ref strTrace);
                _config.TrayCodeWnd.TrayCode = strTrace;

                this.TrayCodeAutolineToFix(fix, _config.TrayCodeWnd);
                // Manual entry is asked for when the tray code is blank, or when verification is
                // on but the verify text is empty.
                if (string.IsNullOrWhiteSpace(_config.TrayCodeWnd.TrayCode)
   || (string.IsNullOrWhiteSpace(_config.TrayCodeWnd.CellVerify.Verify) && _config.TrayCodeWnd.CellVerify.IsVerify))
                {
                    if (string.IsNullOrWhiteSpace(_config.TrayCodeWnd.TrayCode))
                    {
                        fix.Errorr = "托盘码为空,需要手动输入!";
                    }
                    else if (string.IsNullOrWhiteSpace(_config.TrayCodeWnd.CellVerify.Verify) || (string.IsNullOrWhiteSpace(_config.TrayCodeWnd.CellVerify.CellNum) && _config.TrayCodeWnd.CellVerify.IsVerify))
                    {
                        fix.Errorr = "勾选了校验,但是校验信息为空,需要手动输入!";
                    }
                    else
                    {
                        fix.Errorr = "托盘码与且校验信息都为空,需要手动输入!";
                    }
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    // The check flag is cleared before the entry window is opened through the
                    // AutoLineTrayCodeWnd delegate.
                    fix.IsTrayCodeWndCheck = false;
                    AutoLineTrayCodeWnd.Invoke(this.StartModee, fix);
                }
                // After any manual entry, both the operator code and the tray code on the fixture
                // must be filled, or the method fails.
                if (string.IsNullOrWhiteSpace(fix.TrayCodeWnd.PostCode) || string.IsNullOrWhiteSpace(fix.TrayCodeWnd.TrayCode))
                {
                    fix.Errorr = "托盘码或操作员信息为空!";
                    SendTip(fix.FixtureID, Leaver.Error, fix.Errorr);
                    return false;
                }
                // On success, the fixture's window data is copied back to the shared config and
                // written to the ini for this fixture.
                this.TrayCodeFixToAutoline(fix, _config.TrayCodeWnd);
                WriteIniTrayCodeWnd(fix.FixtureID, ref fix.TrayCodeWnd);
                return true;
            }
            catch (Exception ie)
            {
                LogFile.LogErr(string.Format("GetTrayCodeWndInfo()异常:{0}", ie.ToString()));
                SendTip(fix.FixtureID, Leaver.Error, string.Format("获取托盘信息失败:{0}", ie.Message));
                return false;
            }
        }
    }
}
