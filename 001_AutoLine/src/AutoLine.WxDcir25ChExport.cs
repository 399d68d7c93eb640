using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AutoLine;
using BTSData;
using Common;
using Common.BTSJudgOKNG;
using Common.Log;
using Common.Ndc;
using Common.Resource;
using Network;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using NPOI.XSSF.Model;
using NPOI.XSSF.UserModel;
using Upgrade;
using WCFManager;
using BorderStyle = NPOI.SS.UserModel.BorderStyle;
using HorizontalAlignment = NPOI.SS.UserModel.HorizontalAlignment;

namespace AutoLine
{
	public partial class AutoLine
	{
		/// <summary>
		/// This writes the step rows to Step_&lt;tray&gt;_&lt;formation&gt;.xlsx in a yyyyMMdd
		/// folder named after the first start time found.
		/// </summary>
		private bool ExportWxDcir25ChStep(FixtureStatus fix, List<FixtureConfig> listFixtureConfig, List<DCIR_STEP_Data> listWxDcirStep)
		{
			try
			{
				int num = 1;
				string text = string.Empty;
				string text2 = string.Empty;
				string text3 = string.Empty;
				// This finds the first started channel that has a start time; that time names the
				// date folder. A started channel with test ID 0 aborts the export.
				foreach (FixtureConfig item in listFixtureConfig)
				{
					if (!EliminationNoStartChl(fix, item))
					{
						continue;
					}
					uint testID = GetTestID(fix, item);
					if (testID == 0)
					{
						SendTip(fix.FixtureID, Leaver.Device, string.Format(Resource1.Export1Send7, item.Remark));
						return false;
					}
					GetStartTime(fix, item, testID, ref text3);
					if (!string.IsNullOrWhiteSpace(text3))
					{
						break;
					}
				}
				// If no start time parses, result stays DateTime.MinValue and the folder becomes
				// 00010101.
				DateTime.TryParse(text3, out var result);
				if (string.IsNullOrWhiteSpace(_config.BackUpPath))
				{
					SendTip(0, Leaver.Device, Resource.Priralor8CH0Send11);
					return false;
				}
				text = _config.BackUpPath + $"\\{result.Year:D4}{result.Month:D2}{result.Day:D2}";
				if (!Directory.Exists(text))
				{
					Directory.CreateDirectory(text);
					LogFile.LogHit($"创建导数据目录:{text}");
				}
				text2 = text + $"\\Step_{fix.TrayCodeWnd.TrayCode}_{fix.FormationName}.xlsx";
				LogFile.LogHit($"导数据Step路径:{text2}");
				string text4 = Path.GetExtension(text2).ToLower();
				if (text4 != ".xlsx")
				{
					LogFile.LogErr($"文件格式错误:{text4}");
					return false;
				}
				IWorkbook workbook = new XSSFWorkbook();
				StylesTable stylesSource = ((XSSFWorkbook)workbook).GetStylesSource();
				XSSFCellStyle xSSFCellStyle = (XSSFCellStyle)stylesSource.CreateCellStyle();
				IDataFormat iDataFormat = workbook.CreateDataFormat();
				xSSFCellStyle.DataFormat = iDataFormat.GetFormat("yyyy-mm-dd hh:mm:ss");
				XSSFCellStyle xSSFCellStyle2 = (XSSFCellStyle)stylesSource.CreateCellStyle();
				xSSFCellStyle2.DataFormat = iDataFormat.GetFormat("0.0");
				xSSFCellStyle2.Alignment = HorizontalAlignment.Center;
				IFont font = workbook.CreateFont();
				font.FontHeightInPoints = 9;
				font.FontName = "宋体";
				xSSFCellStyle2.SetFont(font);
				xSSFCellStyle2.BorderBottom = BorderStyle.Thin;
				xSSFCellStyle2.BorderLeft = BorderStyle.Thin;
				xSSFCellStyle2.BorderRight = BorderStyle.Thin;
				xSSFCellStyle2.BorderTop = BorderStyle.Thin;
				XSSFCellStyle xSSFCellStyle3 = (XSSFCellStyle)stylesSource.CreateCellStyle();
				xSSFCellStyle3.Alignment = HorizontalAlignment.Center;
				xSSFCellStyle3.FillForegroundColor = 50;
				xSSFCellStyle3.FillPattern = FillPattern.SolidForeground;
				IFont font2 = workbook.CreateFont();
				font2.FontHeightInPoints = 10;
				font2.Boldweight = 700;
				font2.FontName = "宋体";
				xSSFCellStyle3.SetFont(font2);
				xSSFCellStyle3.BorderBottom = BorderStyle.Thin;
				xSSFCellStyle3.BorderLeft = BorderStyle.Thin;
				xSSFCellStyle3.BorderRight = BorderStyle.Thin;
				xSSFCellStyle3.BorderTop = BorderStyle.Thin;
				XSSFCellStyle xSSFCellStyle4 = (XSSFCellStyle)stylesSource.CreateCellStyle();
				IFont font3 = workbook.CreateFont();
				font3.FontHeightInPoints = 9;
				font3.FontName = "宋体";
				xSSFCellStyle4.Alignment = HorizontalAlignment.Center;
				xSSFCellStyle4.SetFont(font3);
				xSSFCellStyle4.BorderBottom = BorderStyle.Thin;
				xSSFCellStyle4.BorderLeft = BorderStyle.Thin;
				xSSFCellStyle4.BorderRight = BorderStyle.Thin;
				xSSFCellStyle4.BorderTop = BorderStyle.Thin;
				XSSFSheet xSSFSheet = workbook.CreateSheet() as XSSFSheet;
				workbook.SetSheetName(0, "Step数据");
				if (xSSFSheet == null)
				{
					LogFile.LogErr("sheet in null");
					return false;
				}
				// Widths are in 1/256 of a character, so 3840 is 15 characters. Columns from 16
				// onward shift by one when CAPAT is present.
				xSSFSheet.SetColumnWidth(0, 3840);
				xSSFSheet.SetColumnWidth(3, 6400);
				xSSFSheet.SetColumnWidth(5, 3840);
				xSSFSheet.SetColumnWidth(6, 3840);
				xSSFSheet.SetColumnWidth(7, 3840);
				if (_config.DcirFitParam.IsFitDcirCap)
				{
					xSSFSheet.SetColumnWidth(16, 3840);
					xSSFSheet.SetColumnWidth(17, 3840);
					xSSFSheet.SetColumnWidth(18, 5120);
				}
				else
				{
					xSSFSheet.SetColumnWidth(16, 3840);
					xSSFSheet.SetColumnWidth(17, 5120);
				}
				IRow row = xSSFSheet.CreateRow(0);
				List<string> list = new List<string>();
				list.Add("CELL_ID");
				list.Add("TYPE_NO");
				list.Add("STEP_NO");
				list.Add("PROC_NO");
				list.Add("VOLTAGE");
				list.Add("CAPACITY");
				list.Add("END_CURRENT");
				list.Add("STEP_TIME");
				list.Add("JIG_T01");
				list.Add("JIG_T02");
				list.Add("JIG_T03");
				list.Add("JIG_T04");
				list.Add("JIG_T05");
				list.Add("JIG_Tmax");
				list.Add("JIG_Tmin");
				list.Add("JIG_Tave");
				// The header order must match the cell order in the row loop below, including the
				// optional CAPAT column.
				if (_config.DcirFitParam.IsFitDcirCap)
				{
					list.Add("CAPAT");
				}
				list.Add("CELL_STATUS");
				list.Add("UPT_TIME");
				for (int i = 0; i < Enumerable.Count(list); i++)
				{
					XSSFCell xSSFCell2 = row.CreateCell(i) as XSSFCell;
					xSSFCell2.CellStyle = xSSFCellStyle3;
					xSSFCell2.SetCellValue(list[i]);
				}
				foreach (DCIR_STEP_Data item2 in listWxDcirStep)
				{
					int num2 = 0;
					row = xSSFSheet.CreateRow(num);
					XSSFCell xSSFCell3 = row.CreateCell(num2++) as XSSFCell;
					xSSFCell3.CellStyle = xSSFCellStyle4;
					xSSFCell3.SetCellValue(item2.CELL_ID);
					XSSFCell xSSFCell4 = row.CreateCell(num2++) as XSSFCell;
					xSSFCell4.CellStyle = xSSFCellStyle4;
					xSSFCell4.SetCellValue(item2.TYPE_NO);
					XSSFCell xSSFCell5 = row.CreateCell(num2++) as XSSFCell;
					xSSFCell5.CellStyle = xSSFCellStyle4;
					xSSFCell5.SetCellValue(item2.STEP_NO);
					XSSFCell xSSFCell6 = row.CreateCell(num2++) as XSSFCell;
					xSSFCell6.CellStyle = xSSFCellStyle4;
					xSSFCell6.SetCellValue(item2.PROC_NO);
					XSSFCell xSSFCell7 = row.CreateCell(num2++) as XSSFCell;
					xSSFCell7.CellStyle = xSSFCellStyle4;
					xSSFCell7.SetCellValue(item2.VOLTAGE);
					XSSFCell xSSFCell8 = row.CreateCell(num2++) as XSSFCell;
					xSSFCell8.CellStyle = xSSFCellStyle4;
					xSSFCell8.SetCellValue(item2.CAPACITY);
					XSSFCell xSSFCell9 = row.CreateCell(num2++) as XSSFCell;
					xSSFCell9.CellStyle = xSSFCellStyle4;
					xSSFCell9.SetCellValue(item2.END_CURRENT);
					XSSFCell xSSFCell10 = row.CreateCell(num2++) as XSSFCell;
					xSSFCell10.CellStyle = xSSFCellStyle4;
					xSSFCell10.SetCellValue(item2.STEP_TIME);
					XSSFCell xSSFCell11 = row.CreateCell(num2++) as XSSFCell;
					xSSFCell11.CellStyle = xSSFCellStyle4;
					xSSFCell11.SetCellValue(item2.JIG_T01);
					XSSFCell xSSFCell12 = row.CreateCell(num2++) as XSSFCell;
					xSSFCell12.CellStyle = xSSFCellStyle4;
					xSSFCell12.SetCellValue(item2.JIG_T02);
					XSSFCell xSSFCell13 = row.CreateCell(num2++) as XSSFCell;
					xSSFCell13.CellStyle = xSSFCellStyle4;
					xSSFCell13.SetCellValue(item2.JIG_T03);
					XSSFCell xSSFCell14 = row.CreateCell(num2++) as XSSFCell;
					xSSFCell14.CellStyle = xSSFCellStyle4;
					xSSFCell14.SetCellValue(item2.JIG_T04);
					XSSFCell xSSFCell15 = row.CreateCell(num2++) as XSSFCell;
					xSSFCell15.CellStyle = xSSFCellStyle4;
					xSSFCell15.SetCellValue(item2.JIG_T05);
					XSSFCell xSSFCell16 = row.CreateCell(num2++) as XSSFCell;
					xSSFCell16.CellStyle = xSSFCellStyle4;
					xSSFCell16.SetCellValue(item2.JIG_Tmax);
					XSSFCell xSSFCell17 = row.CreateCell(num2++) as XSSFCell;
					xSSFCell17.CellStyle = xSSFCellStyle4;
					xSSFCell17.SetCellValue(item2.JIG_Tmin);
					XSSFCell xSSFCell18 = row.CreateCell(num2++) as XSSFCell;
					xSSFCell18.CellStyle = xSSFCellStyle4;
					xSSFCell18.SetCellValue(item2.JIG_Tave);
					if (_config.DcirFitParam.IsFitDcirCap)
					{
						XSSFCell xSSFCell19 = row.CreateCell(num2++) as XSSFCell;
						xSSFCell19.CellStyle = xSSFCellStyle4;
						xSSFCell19.SetCellValue(item2.CAPAT);
					}
					XSSFCell xSSFCell20 = row.CreateCell(num2++) as XSSFCell;
					xSSFCell20.CellStyle = xSSFCellStyle4;
					xSSFCell20.SetCellValue(item2.CELL_STATUS);
					XSSFCell xSSFCell21 = row.CreateCell(num2++) as XSSFCell;
					xSSFCell21.CellStyle = xSSFCellStyle4;
					xSSFCell21.SetCellValue(item2.UPT_TIME);
					num++;
				}
				// This opens the target file and closes it again, so the file exists before
				// SaveExcel writes to it.
				File.OpenWrite(text2).Close();
				SaveExcel(workbook, text2);
				return true;
			}
			catch (Exception ex)
			{
				SendTip(fix.FixtureID, Leaver.Device, $"夹具{fix.FixtureID} ExportWxDcir25ChStep函数异常消息{ex.Message}");
				LogFile.LogErr($"夹具{fix.FixtureID} ExportWxDcir25ChStep函数异常消息{ex.Message}");
				return false;
			}
		}

		/// <summary>
		/// For each started channel, this builds per-step rows and one summary row and adds them to
		/// the two lists passed in. It returns false on the first channel that fails.
		/// </summary>
		private bool ExportWxDcir25Ch(FixtureStatus fix, List<FixtureConfig> listFixtureConfig, List<DCIR_STEP_Data> listWxDcirStep, List<DCIR_Data> listWxDcirResult)
		{
			try
			{
				string text = string.Empty;
				string nodes = string.Empty;
				Dictionary<int, string> dictionary = new Dictionary<int, string>();
				dictionary.Add(0, "NG");
				dictionary.Add(1, "OK");
				foreach (FixtureConfig item in listFixtureConfig)
				{
					if (!EliminationNoStartChl(fix, item))
					{
						continue;
					}
					uint testID = GetTestID(fix, item);
					if (testID == 0)
					{
						SendTip(fix.FixtureID, Leaver.Device, string.Format(Resource1.Export1Send7, item.Remark));
						return false;
					}
					GetStartTime(fix, item, testID, ref text);
					if (!string.IsNullOrWhiteSpace(text))
					{
						break;
					}
				}
				nodes = GetRemarkInfo(fix);
				SendTip(fix.FixtureID, Leaver.Invalid, string.Format(Resource1.IntervalConfigValue, Config.ExportInterval));
				foreach (FixtureConfig item2 in listFixtureConfig)
				{
					string sTestType = string.Empty;
					string SpecName = string.Empty;
					string sStepName = string.Empty;
					if (!EliminationNoStartChl(fix, item2))
					{
						continue;
					}
					uint testID2 = GetTestID(fix, item2);
					if (testID2 == 0)
					{
						SendTip(fix.FixtureID, Leaver.Device, string.Format(Resource1.Export1Send7, item2.Remark));
						// The channel list is walked a second time here, this time to build the
						// rows. Channels that were not started are skipped, the same as in the
						// first pass.
						return false;
					}
					GetStepNameAndTestName(fix, item2, testID2, ref sTestType, ref SpecName, ref sStepName);
					using NdcFile ndcFile = new NdcFile();
					if (fix.DicMainNdcPath.ContainsKey(item2.Index))
					{
						ndcFile.FilePathMain = fix.DicMainNdcPath[item2.Index];
					}
					if (!ndcFile.OpenFile(true))
					{
						SendTip(fix.FixtureID, Leaver.Device, string.Format(Resource1.Priralor8CH1Send3, item2.Index + 1));
						return false;
					}
					int num = 0;
					// If ExportInterval is negative or larger than the record count, it is ignored
					// and a tip is sent. Zero, or an ignored value, falls back to 1 on the next
					// lines, so every record is sampled.
					if (Config.ExportInterval < 0 || Config.ExportInterval > ndcFile.DataCount(0, 0, 0, 0u))
					{
						string text2 = string.Format(Resource2.Export2Send2, Config.ExportInterval, ndcFile.DataCount(0, 0, 0, 0u));
						LogFile.LogHit(text2);
						SendTip(fix.FixtureID, Leaver.Undef, text2);
					}
					else
					{
						num = Config.ExportInterval;
					}
					if (num <= 0)
					{
						num = 1;
					}
					// Only records whose index is in this list are read. Rows are therefore built
					// from sampled records, not from every record in the file.
					List<uint> saveNumList = GetSaveNumList(ndcFile, num);
					DcrParam btsFormData = ExportSinglePriralor8Ch(fix, item2);
					Channel channel = LookForChl(fix.FixtureID, item2, false);
					if (channel == null)
					{
						SendTip(fix.FixtureID, Leaver.Device, string.Format(Resource1.Export1Send6, item2.Remark));
						return false;
					}
					ChargeType chargeType = ChargeType.eUndef;
					uint num2 = 0u;
					int num3 = 0;
					int num4 = 0;
					int num5 = 0;
					bool flag = false;
					int num6 = 0;
					int num7 = 0;
					int num8 = 0;
					ulong num9 = 0uL;
					ulong num10 = 0uL;
					ulong num11 = 0uL;
					ulong num12 = 0uL;
					ulong num13 = 1000uL;
					ulong num14 = 0uL;
					ulong num15 = 0uL;
					ulong num16 = 0uL;
					ulong num17 = 0uL;
					ulong num18 = 0uL;
					double num19 = 0.0;
					uint num20 = 0u;
					double num21 = 0.0;
					double num22 = 0.0;
					double num23 = 0.0;
					double num24 = 0.0;
					double num25 = 0.0;
					double num26 = 0.0;
					double num27 = 0.0;
					double num28 = 0.0;
					string text3 = "";
					string text4 = "";
					List<double> list = new List<double>();
					List<double> list2 = new List<double>();
					List<double> list3 = new List<double>();
					StepType.type stepType = StepType.type.eUndef;
					ATime_t aTime = default(ATime_t);
					DCIR_Data item3 = new DCIR_Data();
					// num6 is the key into the NG/OK dictionary. It is 1 only when the judged
					// result differs from the configured NG text, so the NG result maps to "NG"
					// and every other result maps to "OK".
					if (btsFormData.Result != _config.DicJudgResults[BTSJudgOKNGResult.type.eNG])
					{
						num6 = 1;
					}
					list.Clear();
					list2.Clear();
					list3.Clear();
					// All per-step values below carry over between records. A step row is written
					// only when the step ID changes, and the last step is written after the loop.
					for (uint num29 = 0u; num29 < ndcFile.DataCount(0, 0, 0, 0u); num29++)
					{
						flag = false;
						// On devices older than eBTS9000 every record is skipped. The channel then
						// gets a single summary built from the initial zero values.
						if (DeviceType < DevType.type.eBTS9000)
						{
							continue;
						}
						if (!Enumerable.Any(saveNumList, (uint m) => m == num29))
						{
							continue;
						}
						// Record positions are 1-based here, so sample index num29 is read at
						// num29 + 1.
						ndcFile.Seek(0, num29 + 1, 0, 0);
						if (!ndcFile.IsOK())
						{
							continue;
						}
						num7 = ndcFile.CurStepRange();
						// A change of step ID means the previous step has finished. Its row is
						// built from the values held from the last record before the change, so
						// this check must run before those values are overwritten below.
						if (num2 != ndcFile.StepID())
						{
							flag = true;
							// The capacity of the step that just ended is folded into the running
							// total. The total is reset only when the direction switches between
							// charge and discharge, so consecutive steps in the same direction
							// report cumulative capacity.
							num21 += num25;
							// num2 is 0 only before the first step has been seen. No row is
							// written at that point; instead the voltage is recorded as the
							// starting voltage VT1.
							if (num2 != 0)
							{
								DCIR_STEP_Data item4 = new DCIR_STEP_Data
								{
									CELL_ID = btsFormData.Barcode,
									TYPE_NO = nodes,
									STEP_NO = num2.ToString(),
									PROC_NO = fix.StepFile,
									VOLTAGE = ToDisplayValue(num3, Unit.type.VV, num7),
									CAPACITY = text3,
									END_CURRENT = text4,
									STEP_TIME = num19.ToString(),
									JIG_T01 = ToDisplayValue(num9, Unit.type.MicroOhm, num7),
									JIG_T02 = ToDisplayValue(num10, Unit.type.MicroOhm, num7),
									JIG_T03 = ToDisplayValue(num11, Unit.type.MicroOhm, num7),
									JIG_T04 = ToDisplayValue(num12, Unit.type.MicroOhm, num7),
									JIG_T05 = ToDisplayValue(num14, Unit.type.MicroOhm, num7),
									JIG_Tmax = ToDisplayValue(num16, Unit.type.MicroOhm, num7),
									JIG_Tmin = ToDisplayValue(num17, Unit.type.MicroOhm, num7),
									JIG_Tave = ToDisplayValue(num18, Unit.type.MicroOhm, num7)
								};
								// With fitting enabled, the capacity is corrected using the
								// average reading of the step as the temperature. When fitting is
								// disabled, CAPAT stays at 0.0000.
								if (_config.DcirFitParam.IsFitDcirCap)
								{
									double dTemp = ToDisplayValueF(num18, Unit.type.MicroOhm, num7);
									num22 = FitCapacityValue(num25, dTemp);
								}
								item4.CAPAT = num22.ToString("0.0000");
								if (WorkType.type.WDCMix == WorkType.ToType(num20) || WorkType.type.WSafeDCMix == WorkType.ToType(num20))
								{
									item4.CELL_STATUS = channel.PrtCode.ToString();
								}
								else
								{
									item4.CELL_STATUS = "0";
								}
								item4.UPT_TIME = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
								listWxDcirStep.Add(item4);
								if (StepType.IsCharge(stepType))
								{
									num23 += num19;
								}
								else if (StepType.IsDisCharge(stepType))
								{
									num24 += num19;
								}
								// These lists collect the max, min and average of every step so
								// the cell temperature can be derived from them.
								list.Add(ToDisplayValueF(num16, Unit.type.MicroOhm, num7));
								list3.Add(ToDisplayValueF(num17, Unit.type.MicroOhm, num7));
								list2.Add(ToDisplayValueF(num18, Unit.type.MicroOhm, num7));
							}
							else
							{
								num4 = ndcFile.Volt();
							}
						}
						// These assignments must stay after the row-flush block above, because
						// that block needs the previous step's ID, work type and type.
						num2 = (uint)ndcFile.StepID();
						num20 = (uint)ndcFile.WorkType();
						stepType = (StepType.type)ndcFile.StepType();
						if (StepType.IsCharge(stepType))
						{
							if (ChargeType.eCharge != chargeType)
							{
								chargeType = ChargeType.eCharge;
								num21 = 0.0;
							}
							// CAPACITY is the running total plus the current step's capacity. For
							// example, steps of 100 mAh and 50 mAh in the same direction give
							// 150.0000.
							num25 = ToDisplayValueF(ndcFile.CCap(), Unit.type.MAH, num7);
							text3 = (num21 + ToDisplayValueF(ndcFile.CCap(), Unit.type.MAH, num7)).ToString("0.0000");
						}
						else if (StepType.IsDisCharge(stepType))
						{
							if (ChargeType.eDisCharge != chargeType)
							{
								chargeType = ChargeType.eDisCharge;
								num21 = 0.0;
							}
							num25 = ToDisplayValueF(ndcFile.DCap(), Unit.type.MAH, num7);
							// num26 holds the running discharge capacity, counted once per step.
							// It feeds the summary CAPACITY.
							num26 = num21 + ToDisplayValueF(ndcFile.DCap(), Unit.type.MAH, num7);
							text3 = (num21 + ToDisplayValueF(ndcFile.DCap(), Unit.type.MAH, num7)).ToString("0.0000");
						}
						else
						{
							num25 = 0.0;
							text3 = num21.ToString("0.0000");
						}
						text4 = ToDisplayValue(ndcFile.Curr(), Unit.type.MilliAmp, num7);
						num5 = ndcFile.Volt();
						// Test time is divided by 1000 to give seconds, so 12345 becomes 12.345.
						num19 = int.Parse(ndcFile.TestTime().ToString()) / 1000.0;
						aTime.nYear = ndcFile.ATimeYear();
						aTime.btMonth = ndcFile.ATimeMonth();
						aTime.btDay = ndcFile.ATimeDay();
						aTime.btHour = ndcFile.ATimeHour();
						aTime.btMinute = ndcFile.ATimeMin();
						aTime.btSecond = ndcFile.ATimeSec();
						// The five readings are taken only from the first sampled record of each
						// step.
						if (flag)
						{
							num3 = ndcFile.Volt();
							// Record 1 at the same position holds the five readings packed into
							// CCap and DCap rather than capacity.
							ndcFile.Seek(1, num29 + 1, 0, 0);
							if (ndcFile.IsOK())
							{
								long num31 = ndcFile.CCap();
								// CCap packs four 16-bit readings, lowest bits first. For example,
								// 0x0004_0003_0002_0001 gives readings 1, 2, 3 and 4. The fifth
								// reading is the low 16 bits of DCap.
								num9 = (ulong)(num31 & 0xFFFFL);
								num10 = (ulong)((num31 >> 16) & 0xFFFFL);
								num11 = (ulong)((num31 >> 32) & 0xFFFFL);
								num12 = (ulong)((num31 >> 48) & 0xFFFFL);
								num14 = (ulong)(ndcFile.DCap() & 0xFFFFL);
								// This is unsigned integer division, so the fraction is dropped:
								// readings 1, 2, 3, 4 and 6 average to 3.
								num18 = (num9 + num10 + num11 + num12 + num14) / 5;
								num16 = ((num9 > num10) ? num9 : num10);
								num16 = ((num16 > num11) ? num16 : num11);
								num16 = ((num16 > num12) ? num16 : num12);
								num16 = ((num16 > num14) ? num16 : num14);
								num17 = ((num9 < num10) ? num9 : num10);
								num17 = ((num17 < num11) ? num17 : num11);
								num17 = ((num17 < num12) ? num17 : num12);
								num17 = ((num17 < num14) ? num17 : num14);
								// num15 tracks the largest reading over all steps of the cell.
								num15 = ((num15 > num16) ? num15 : num16);
								// num13 tracks the smallest reading, but it starts at 1000.
								// Readings of 1000 or more therefore never lower it, and NCRMIN
								// stays at 1000 when every reading is at or above that.
								num13 = ((num13 < num17) ? num13 : num17);
							}
						}
					}
					// This flushes the last step, which the step-change check inside the loop
					// never reaches.
					list.Add(ToDisplayValueF(num16, Unit.type.MicroOhm, num7));
					list3.Add(ToDisplayValueF(num17, Unit.type.MicroOhm, num7));
					list2.Add(ToDisplayValueF(num18, Unit.type.MicroOhm, num7));
					if (StepType.IsCharge(stepType))
					{
						num23 += num19;
					}
					else if (StepType.IsDisCharge(stepType))
					{
						num24 += num19;
					}
					DCIR_STEP_Data item5 = new DCIR_STEP_Data
					{
						CELL_ID = btsFormData.Barcode,
						TYPE_NO = nodes,
						STEP_NO = num2.ToString(),
						PROC_NO = fix.StepFile,
						VOLTAGE = ToDisplayValue(num3, Unit.type.VV, num7),
						CAPACITY = text3,
						END_CURRENT = text4,
						STEP_TIME = num19.ToString(),
						JIG_T01 = ToDisplayValue(num9, Unit.type.MicroOhm, num7),
						JIG_T02 = ToDisplayValue(num10, Unit.type.MicroOhm, num7),
						JIG_T03 = ToDisplayValue(num11, Unit.type.MicroOhm, num7),
						JIG_T04 = ToDisplayValue(num12, Unit.type.MicroOhm, num7),
						JIG_T05 = ToDisplayValue(num14, Unit.type.MicroOhm, num7),
						JIG_Tmax = ToDisplayValue(num16, Unit.type.MicroOhm, num7),
						JIG_Tmin = ToDisplayValue(num17, Unit.type.MicroOhm, num7),
						JIG_Tave = ToDisplayValue(num18, Unit.type.MicroOhm, num7)
					};
					if (_config.DcirFitParam.IsFitDcirCap)
					{
						double dTemp2 = ToDisplayValueF(num18, Unit.type.MicroOhm, num7);
						num22 = FitCapacityValue(num25, dTemp2);
					}
					item5.CAPAT = num22.ToString("0.0000");
					if (WorkType.type.WDCMix == WorkType.ToType(num20) || WorkType.type.WSafeDCMix == WorkType.ToType(num20))
					{
						item5.CELL_STATUS = channel.PrtCode.ToString();
					}
					else
					{
						item5.CELL_STATUS = "0";
					}
					item5.UPT_TIME = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
					listWxDcirStep.Add(item5);
					num28 = GetDcirTEMPERATURE(list, list2, list3);
					if (_config.DcirFitParam.IsFitDcirCap)
					{
						// The dispatch key is built from the first four characters of the barcode.
						// A barcode shorter than four characters throws, and the catch block then
						// makes the whole export return false.
						string text5 = $"AG2-{btsFormData.Barcode.Substring(0, 4)}";
						string dTime = "";
						_iFactory.GetEnd_TimeFromDispatch("End_Time", btsFormData.Barcode, text5, ref dTime);
						DateTime dateTime = default(DateTime);
						// Convert.ToDateTime throws on an unparsable end time, which also makes
						// the export return false.
						dateTime = Convert.ToDateTime(dTime);
						TimeSpan timeSpan = Convert.ToDateTime(text) - dateTime;
						// The elapsed time is truncated to whole hours by integer division: 7199 s
						// gives 1, and 3599 s gives 0.
						double nMinute = (int)timeSpan.TotalSeconds / 3600;
						num27 = FitDcirValue(btsFormData.DCIR, nMinute, num28);
					}
					// NCR is 1 when the cell's largest reading exceeds the configured NCRFlag, and
					// 0 otherwise.
					num8 = ((ToDisplayValueF(num15, Unit.type.MicroOhm, num7) > _config.DcirFitParam.NCRFlag) ? 1 : 0);
					item3.CELL_ID = btsFormData.Barcode;
					item3.TYPE_NO = nodes;
					item3.EQUIP_NO = channel.DevID.ToString();
					item3.TRAY_ID = fix.TrayCodeWnd.TrayCode;
					item3.CHANNEL = (item2.Index + 1).ToString();
					item3.VT1 = ToDisplayValue(num4, Unit.type.VV, num7);
					item3.VT2 = ToDisplayValue(num5, Unit.type.VV, num7);
					item3.DCHG_TIME = num24.ToString();
					item3.END_CURR = text4;
					item3.TEMPERATURE = num28.ToString("0.0");
					item3.C_DCIR = num27.ToString("0.00");
					item3.CHG_TIME = num23.ToString();
					item3.DELTA_V = ToDisplayValue(num4 - num5, Unit.type.VV, num7);
					item3.CAPACITY = num26.ToString("0.00");
					item3.DEFECT = num2.ToString();
					item3.PROC_DATE_S = text;
					// The end time is the absolute time of the last sampled record. A zero year or
					// month from the file makes this constructor throw.
					item3.PROC_DATE_E = new DateTime((int)aTime.nYear, (int)aTime.btMonth, (int)aTime.btDay, (int)aTime.btHour, (int)aTime.btMinute, (int)aTime.btSecond).ToString("yyyy-MM-dd HH:mm:ss");
					item3.UPT_DATE = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
					item3.NCR = num8.ToString();
					item3.NCRMAX = ToDisplayValue(num15, Unit.type.MicroOhm, num7);
					item3.NCRMIN = ToDisplayValue(num13, Unit.type.MicroOhm, num7);
					item3.DCIR = btsFormData.DCIR.ToString("0.00");
					item3.NG_OK = dictionary[num6];
					listWxDcirResult.Add(item3);
					FormationResult formationResult = new FormationResult();
					formationResult.ChlNo = item2.ChlID;
					formationResult.strBarcode = btsFormData.Barcode;
					formationResult.TestResult = btsFormData.Result;
					// The channel's result is also recorded on the fixture for later judging.
					fix.ListTestResult.Add(formationResult);
				}
				return true;
			}
			catch (Exception ex)
			{
				SendTip(fix.FixtureID, Leaver.Device, $"夹具{fix.FixtureID} ExportWxDcir25Ch函数异常消息{ex.Message}");
				LogFile.LogErr($"夹具{fix.FixtureID} ExportWxDcir25Ch函数异常消息{ex.Message}");
				return false;
			}
		}

		/// <summary>
		/// This corrects a measured capacity for temperature using the configured coefficients A to
		/// D. If the calculation throws, 0 is returned.
		/// </summary>
		private double FitCapacityValue(double dTestCapacity, double dTemp)
		{
			double result = 0.0;
			try
			{
				result = dTestCapacity * (_config.DcirFitParam.FitCapacityA * _config.DcirFitParam.FitCapacityB + dTemp - _config.DcirFitParam.FitCapacityC) / (_config.DcirFitParam.FitCapacityD * dTemp);
				return result;
			}
			catch (Exception ex)
			{
				LogFile.LogErr($"FitCapacityValue函数异常消息{ex.Message}");
				return result;
			}
		}

		/// <summary>
		/// This corrects DCIR for rest time in hours and for temperature using the configured
		/// coefficients. If the calculation throws, 0 is returned.
		/// </summary>
		private double FitDcirValue(double dTestDCIR, double dTime, double nTemp)
		{
			double result = 0.0;
			try
			{
				result = dTestDCIR * Math.Pow(_config.DcirFitParam.FitDcirX / dTime, _config.DcirFitParam.FitDcirY) + _config.DcirFitParam.FitDcirM * (_config.DcirFitParam.FitDcirN / Math.Exp(_config.DcirFitParam.FitDcirP) - _config.DcirFitParam.FitDcirQ / Math.Exp(nTemp / _config.DcirFitParam.FitDcirZ));
				return result;
			}
			catch (Exception ex)
			{
				LogFile.LogErr($"FitCapacityValue函数异常消息{ex.Message}");
				return result;
			}
		}
	}
}
