/*
 * Turns recorded DCIR test data into per-step and per-cell records and writes the per-step records
 * to an Excel workbook. ExportWxDcir25Ch reads each started channel's NDC data file, appends one
 * DCIR_STEP_Data per step to the caller's step list and one DCIR_Data summary per channel to the
 * result list, and adds a FormationResult to the fixture. ExportWxDcir25ChStep writes whatever
 * rows are already in the step list it is given to an .xlsx file in a dated folder under the
 * backup path. Both methods take the start time from the first started channel that returns one.
 * FitCapacityValue and FitDcirValue apply the configured fit formulas only when IsFitDcirCap is
 * set. Each export reports a failure through SendTip and returns false.
 */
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
		/// Returns true only after SaveExcel is called. It returns false when a started channel has
		/// no test ID, the backup path is blank, the extension check or sheet creation fails, or
		/// any exception is caught; the catch sends a tip and logs it.
		/// </summary>
		private bool ExportWxDcir25ChStep(FixtureStatus fix, List<FixtureConfig> listFixtureConfig, List<DCIR_STEP_Data> listWxDcirStep)
		{
			try
			{
				// Row 0 holds the header, so data rows start at 1 and follow the order of
				// listWxDcirStep.
				int rowIndex = 1;
				string folderPath = string.Empty;
				string filePath = string.Empty;
				string startTime = string.Empty;
				// Channels that EliminationNoStartChl rejects are ignored. The first started
				// channel with test ID 0 aborts the whole export, even if a later channel could
				// supply a start time.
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
					// GetStartTime fills startTime by reference. The loop stops at the first
					// non-blank value, which then names the date folder.
					GetStartTime(fix, item, testID, ref startTime);
					if (!string.IsNullOrWhiteSpace(startTime))
					{
						break;
					}
				}
				// If no start time parses, startDate stays DateTime.MinValue and the folder becomes
				// 00010101.
				DateTime.TryParse(startTime, out var startDate);
				// The backup path is checked only after the start-time search, so a missing test
				// ID is reported first.
				if (string.IsNullOrWhiteSpace(_config.BackUpPath))
				{
					SendTip(0, Leaver.Device, Resource.Priralor8CH0Send11);
					return false;
				}
				// Folder name is the four-digit year followed by the two-digit month and day of
				// the parsed start time.
				folderPath = _config.BackUpPath + $"\\{startDate.Year:D4}{startDate.Month:D2}{startDate.Day:D2}";
				if (!Directory.Exists(folderPath))
				{
					Directory.CreateDirectory(folderPath);
					LogFile.LogHit($"创建导数据目录:{folderPath}");
				}
				filePath = folderPath + $"\\Step_{fix.TrayCodeWnd.TrayCode}_{fix.FormationName}.xlsx";
				LogFile.LogHit($"导数据Step路径:{filePath}");
				string extension = Path.GetExtension(filePath).ToLower();
				if (extension != ".xlsx")
				{
					LogFile.LogErr($"文件格式错误:{extension}");
					return false;
				}
				// Every style comes from the workbook's shared StylesTable, so cells that use the
				// same style object share one style entry.
				IWorkbook workbook = new XSSFWorkbook();
				StylesTable stylesSource = ((XSSFWorkbook)workbook).GetStylesSource();
				XSSFCellStyle dateCellStyle = stylesSource.CreateCellStyle();
				IDataFormat dataFormat = workbook.CreateDataFormat();
				dateCellStyle.DataFormat = dataFormat.GetFormat("yyyy-mm-dd hh:mm:ss");
				XSSFCellStyle numberCellStyle = stylesSource.CreateCellStyle();
				numberCellStyle.DataFormat = dataFormat.GetFormat("0.0");
				numberCellStyle.Alignment = HorizontalAlignment.Center;
				IFont numberFont = workbook.CreateFont();
				numberFont.FontHeightInPoints = 9;
				numberFont.FontName = "宋体";
				numberCellStyle.SetFont(numberFont);
				numberCellStyle.BorderBottom = BorderStyle.Thin;
				numberCellStyle.BorderLeft = BorderStyle.Thin;
				numberCellStyle.BorderRight = BorderStyle.Thin;
				numberCellStyle.BorderTop = BorderStyle.Thin;
				// Header cells are centred with a bold 10-point font, a solid fill in palette
				// colour 50 and thin borders on all sides.
				XSSFCellStyle headerStyle = stylesSource.CreateCellStyle();
				headerStyle.Alignment = HorizontalAlignment.Center;
				headerStyle.FillForegroundColor = 50;
				headerStyle.FillPattern = FillPattern.SolidForeground;
				IFont headerFont = workbook.CreateFont();
				headerFont.FontHeightInPoints = 10;
				headerFont.Boldweight = 700;
				headerFont.FontName = "宋体";
				headerStyle.SetFont(headerFont);
				headerStyle.BorderBottom = BorderStyle.Thin;
				headerStyle.BorderLeft = BorderStyle.Thin;
				headerStyle.BorderRight = BorderStyle.Thin;
				headerStyle.BorderTop = BorderStyle.Thin;
				// dataStyle is applied to every data cell: 9-point font, centred, thin borders.
				XSSFCellStyle dataStyle = stylesSource.CreateCellStyle();
				IFont dataFont = workbook.CreateFont();
				dataFont.FontHeightInPoints = 9;
				dataFont.FontName = "宋体";
				dataStyle.Alignment = HorizontalAlignment.Center;
				dataStyle.SetFont(dataFont);
				dataStyle.BorderBottom = BorderStyle.Thin;
				dataStyle.BorderLeft = BorderStyle.Thin;
				dataStyle.BorderRight = BorderStyle.Thin;
				dataStyle.BorderTop = BorderStyle.Thin;
				// The sheet just created is the only one, so index 0 renames it.
				XSSFSheet sheet = workbook.CreateSheet() as XSSFSheet;
				workbook.SetSheetName(0, "Step数据");
				if (sheet == null)
				{
					LogFile.LogErr("sheet in null");
					return false;
				}
				// NPOI widths are in 1/256 of a character, so 3840 is 15 characters, 5120 is 20
				// and 6400 is 25.
				sheet.SetColumnWidth(0, 3840);
				sheet.SetColumnWidth(3, 6400);
				sheet.SetColumnWidth(5, 3840);
				sheet.SetColumnWidth(6, 3840);
				sheet.SetColumnWidth(7, 3840);
				// When fitting is on, CAPAT takes column 16 and pushes CELL_STATUS to 17 and
				// UPT_TIME to 18. The wider 5120 width therefore always lands on UPT_TIME.
				if (_config.DcirFitParam.IsFitDcirCap)
				{
					sheet.SetColumnWidth(16, 3840);
					sheet.SetColumnWidth(17, 3840);
					sheet.SetColumnWidth(18, 5120);
				}
				else
				{
					sheet.SetColumnWidth(16, 3840);
					sheet.SetColumnWidth(17, 5120);
				}
				IRow row = sheet.CreateRow(0);
				// Header order must match the cell order in the row loop below: 18 columns, or 19
				// with CAPAT. The same flag controls both, so changing one without the other
				// shifts every later column.
				List<string> headerNames = new List<string>();
				headerNames.Add("CELL_ID");
				headerNames.Add("TYPE_NO");
				headerNames.Add("STEP_NO");
				headerNames.Add("PROC_NO");
				headerNames.Add("VOLTAGE");
				headerNames.Add("CAPACITY");
				headerNames.Add("END_CURRENT");
				headerNames.Add("STEP_TIME");
				headerNames.Add("JIG_T01");
				headerNames.Add("JIG_T02");
				headerNames.Add("JIG_T03");
				headerNames.Add("JIG_T04");
				headerNames.Add("JIG_T05");
				headerNames.Add("JIG_Tmax");
				headerNames.Add("JIG_Tmin");
				headerNames.Add("JIG_Tave");
				if (_config.DcirFitParam.IsFitDcirCap)
				{
					headerNames.Add("CAPAT");
				}
				headerNames.Add("CELL_STATUS");
				headerNames.Add("UPT_TIME");
				for (int i = 0; i < Enumerable.Count(headerNames); i++)
				{
					XSSFCell headerCell = row.CreateCell(i) as XSSFCell;
					headerCell.CellStyle = headerStyle;
					headerCell.SetCellValue(headerNames[i]);
				}
				// Each step record becomes one row. Every field is a string, so the cells are
				// stored as text, not as numbers.
				foreach (DCIR_STEP_Data stepRow in listWxDcirStep)
				{
					int colIndex = 0;
					row = sheet.CreateRow(rowIndex);
					XSSFCell cellIdCell = row.CreateCell(colIndex++) as XSSFCell;
					cellIdCell.CellStyle = dataStyle;
					cellIdCell.SetCellValue(stepRow.CELL_ID);
					XSSFCell typeNoCell = row.CreateCell(colIndex++) as XSSFCell;
					typeNoCell.CellStyle = dataStyle;
					typeNoCell.SetCellValue(stepRow.TYPE_NO);
					XSSFCell stepNoCell = row.CreateCell(colIndex++) as XSSFCell;
					stepNoCell.CellStyle = dataStyle;
					stepNoCell.SetCellValue(stepRow.STEP_NO);
					XSSFCell procNoCell = row.CreateCell(colIndex++) as XSSFCell;
					procNoCell.CellStyle = dataStyle;
					procNoCell.SetCellValue(stepRow.PROC_NO);
					XSSFCell voltageCell = row.CreateCell(colIndex++) as XSSFCell;
					voltageCell.CellStyle = dataStyle;
					voltageCell.SetCellValue(stepRow.VOLTAGE);
					XSSFCell capacityCell = row.CreateCell(colIndex++) as XSSFCell;
					capacityCell.CellStyle = dataStyle;
					capacityCell.SetCellValue(stepRow.CAPACITY);
					XSSFCell endCurrentCell = row.CreateCell(colIndex++) as XSSFCell;
					endCurrentCell.CellStyle = dataStyle;
					endCurrentCell.SetCellValue(stepRow.END_CURRENT);
					XSSFCell stepTimeCell = row.CreateCell(colIndex++) as XSSFCell;
					stepTimeCell.CellStyle = dataStyle;
					stepTimeCell.SetCellValue(stepRow.STEP_TIME);
					XSSFCell jigT01Cell = row.CreateCell(colIndex++) as XSSFCell;
					jigT01Cell.CellStyle = dataStyle;
					jigT01Cell.SetCellValue(stepRow.JIG_T01);
					XSSFCell jigT02Cell = row.CreateCell(colIndex++) as XSSFCell;
					jigT02Cell.CellStyle = dataStyle;
					jigT02Cell.SetCellValue(stepRow.JIG_T02);
					XSSFCell jigT03Cell = row.CreateCell(colIndex++) as XSSFCell;
					jigT03Cell.CellStyle = dataStyle;
					jigT03Cell.SetCellValue(stepRow.JIG_T03);
					XSSFCell jigT04Cell = row.CreateCell(colIndex++) as XSSFCell;
					jigT04Cell.CellStyle = dataStyle;
					jigT04Cell.SetCellValue(stepRow.JIG_T04);
					XSSFCell jigT05Cell = row.CreateCell(colIndex++) as XSSFCell;
					jigT05Cell.CellStyle = dataStyle;
					jigT05Cell.SetCellValue(stepRow.JIG_T05);
					XSSFCell jigTmaxCell = row.CreateCell(colIndex++) as XSSFCell;
					jigTmaxCell.CellStyle = dataStyle;
					jigTmaxCell.SetCellValue(stepRow.JIG_Tmax);
					XSSFCell jigTminCell = row.CreateCell(colIndex++) as XSSFCell;
					jigTminCell.CellStyle = dataStyle;
					jigTminCell.SetCellValue(stepRow.JIG_Tmin);
					XSSFCell jigTaveCell = row.CreateCell(colIndex++) as XSSFCell;
					jigTaveCell.CellStyle = dataStyle;
					jigTaveCell.SetCellValue(stepRow.JIG_Tave);
					// Re-reads the same flag as the header block so the data columns stay aligned
					// with the headers.
					if (_config.DcirFitParam.IsFitDcirCap)
					{
						XSSFCell capatCell = row.CreateCell(colIndex++) as XSSFCell;
						capatCell.CellStyle = dataStyle;
						capatCell.SetCellValue(stepRow.CAPAT);
					}
					XSSFCell cellStatusCell = row.CreateCell(colIndex++) as XSSFCell;
					cellStatusCell.CellStyle = dataStyle;
					cellStatusCell.SetCellValue(stepRow.CELL_STATUS);
					XSSFCell uptTimeCell = row.CreateCell(colIndex++) as XSSFCell;
					uptTimeCell.CellStyle = dataStyle;
					uptTimeCell.SetCellValue(stepRow.UPT_TIME);
					rowIndex++;
				}
				// OpenWrite creates the file if it is missing and the handle is closed at once,
				// before SaveExcel writes the workbook to that path.
				File.OpenWrite(filePath).Close();
				SaveExcel(workbook, filePath);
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
		/// For each started channel this opens its main NDC file and walks the sampled records,
		/// emitting one step row whenever the step ID changes, then one more for the final step. It
		/// also builds a summary DCIR_Data and a FormationResult. A return of false can leave rows
		/// from earlier channels already added to both lists.
		/// </summary>
		private bool ExportWxDcir25Ch(FixtureStatus fix, List<FixtureConfig> listFixtureConfig, List<DCIR_STEP_Data> listWxDcirStep, List<DCIR_Data> listWxDcirResult)
		{
			try
			{
				string startTime = string.Empty;
				string nodes = string.Empty;
				// Maps ngOkKey (0 or 1) to the NG_OK text of the summary record.
				Dictionary<int, string> resultTexts = new Dictionary<int, string>();
				resultTexts.Add(0, "NG");
				resultTexts.Add(1, "OK");
				// Same start-time search as the step export; startTime later becomes PROC_DATE_S
				// and the base of the elapsed time used in the DCIR fit.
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
					GetStartTime(fix, item, testID, ref startTime);
					if (!string.IsNullOrWhiteSpace(startTime))
					{
						break;
					}
				}
				// nodes is written as TYPE_NO on every step row and summary of this fixture.
				nodes = GetRemarkInfo(fix);
				SendTip(fix.FixtureID, Leaver.Invalid, string.Format(Resource1.IntervalConfigValue, Config.ExportInterval));
				foreach (FixtureConfig chlConfig in listFixtureConfig)
				{
					string sTestType = string.Empty;
					string SpecName = string.Empty;
					string sStepName = string.Empty;
					if (!EliminationNoStartChl(fix, chlConfig))
					{
						continue;
					}
					uint testID = GetTestID(fix, chlConfig);
					if (testID == 0)
					{
						SendTip(fix.FixtureID, Leaver.Device, string.Format(Resource1.Export1Send7, chlConfig.Remark));
						return false;
					}
					GetStepNameAndTestName(fix, chlConfig, testID, ref sTestType, ref SpecName, ref sStepName);
					using NdcFile ndcFile = new NdcFile();
					// Without a main path for this channel index, FilePathMain keeps its default
					// and OpenFile decides the outcome.
					if (fix.DicMainNdcPath.ContainsKey(chlConfig.Index))
					{
						ndcFile.FilePathMain = fix.DicMainNdcPath[chlConfig.Index];
					}
					if (!ndcFile.OpenFile(true))
					{
						SendTip(fix.FixtureID, Leaver.Device, string.Format(Resource1.Priralor8CH1Send3, chlConfig.Index + 1));
						return false;
					}
					// The configured interval is used only if it lies between 0 and the record
					// count; otherwise a tip is sent and 0 is used. Zero is then raised to 1, so
					// an interval of 50 with 30 records exports every record.
					int exportInterval = 0;
					if (Config.ExportInterval < 0 || Config.ExportInterval > ndcFile.DataCount(0, 0, 0, 0u))
					{
						string intervalTip = string.Format(Resource2.Export2Send2, Config.ExportInterval, ndcFile.DataCount(0, 0, 0, 0u));
						LogFile.LogHit(intervalTip);
						SendTip(fix.FixtureID, Leaver.Undef, intervalTip);
					}
					else
					{
						exportInterval = Config.ExportInterval;
					}
					if (exportInterval <= 0)
					{
						exportInterval = 1;
					}
					// Only record indexes in saveNumList are processed; all others are skipped in
					// the loop below.
					List<uint> saveNumList = GetSaveNumList(ndcFile, exportInterval);
					DcrParam btsFormData = ExportSinglePriralor8Ch(fix, chlConfig);
					Channel channel = LookForChl(fix.FixtureID, chlConfig, false);
					if (channel == null)
					{
						SendTip(fix.FixtureID, Leaver.Device, string.Format(Resource1.Export1Send6, chlConfig.Remark));
						return false;
					}
					// All per-channel state is declared inside the loop, so every channel starts
					// from these initial values.
					ChargeType chargeType = ChargeType.eUndef;
					uint stepID = 0u;
					int stepVolt = 0;
					int startVolt = 0;
					int endVolt = 0;
					bool isNewStep = false;
					int ngOkKey = 0;
					int curRange = 0;
					int ncr = 0;
					ulong jigT01 = 0uL;
					ulong jigT02 = 0uL;
					ulong jigT03 = 0uL;
					ulong jigT04 = 0uL;
					ulong ncrMin = 1000uL;
					ulong jigT05 = 0uL;
					ulong ncrMax = 0uL;
					ulong jigTmax = 0uL;
					ulong jigTmin = 0uL;
					ulong jigTave = 0uL;
					double stepTime = 0.0;
					uint workType = 0u;
					double runningCapacity = 0.0;
					double fitCapacity = 0.0;
					double chargeTime = 0.0;
					double dischargeTime = 0.0;
					double stepCapacity = 0.0;
					double dischargeCapacity = 0.0;
					double fitDcir = 0.0;
					double temperature = 0.0;
					string capacityText = "";
					string endCurrent = "";
					List<double> tmaxList = new List<double>();
					List<double> taveList = new List<double>();
					List<double> tminList = new List<double>();
					StepType.type stepType = StepType.type.eUndef;
					ATime_t aTime = default(ATime_t);
					DCIR_Data dcirResult = new DCIR_Data();
					// ngOkKey is the key into the NG/OK dictionary. It is 1 only when the judged
					// result differs from the configured NG text, so the NG result maps to "NG"
					// and every other result maps to "OK".
					if (btsFormData.Result != _config.DicJudgResults[BTSJudgOKNGResult.type.eNG])
					{
						ngOkKey = 1;
					}
					tmaxList.Clear();
					taveList.Clear();
					tminList.Clear();
					// A step's row is written only when the first sampled record of the next step
					// appears. It is built from values still held from the previous step's last
					// sampled record, and the final step is written after the loop.
					for (uint recordIndex = 0u; recordIndex < ndcFile.DataCount(0, 0, 0, 0u); recordIndex++)
					{
						isNewStep = false;
						// Devices below eBTS9000 skip every record; the code after the loop still
						// adds one step row and one summary built from the initial values.
						if (DeviceType < DevType.type.eBTS9000)
						{
							continue;
						}
						if (!Enumerable.Any(saveNumList, (uint m) => m == recordIndex))
						{
							continue;
						}
						// Record positions are 1-based here, so sample index recordIndex is read at
						// recordIndex + 1.
						ndcFile.Seek(0, recordIndex + 1, 0, 0);
						// Records that fail IsOK are skipped and leave all running state
						// unchanged.
						if (!ndcFile.IsOK())
						{
							continue;
						}
						curRange = ndcFile.CurStepRange();
						if (stepID != ndcFile.StepID())
						{
							isNewStep = true;
							// The finished step's last capacity is added before the type check
							// below, which resets the total on a charge/discharge switch. Example:
							// charge step ends at 100, next step also charge gives 100 plus its
							// own CCap.
							runningCapacity += stepCapacity;
							// stepID is 0 only before the first step has been seen. No row is
							// written at that point; instead the voltage is recorded as the
							// starting voltage VT1.
							if (stepID != 0)
							{
								// Values come from the previous step, but curRange has already
								// been read from the current record and is used to scale them.
								DCIR_STEP_Data stepRow = new DCIR_STEP_Data
								{
									CELL_ID = btsFormData.Barcode,
									TYPE_NO = nodes,
									STEP_NO = stepID.ToString(),
									PROC_NO = fix.StepFile,
									VOLTAGE = ToDisplayValue(stepVolt, Unit.type.VV, curRange),
									CAPACITY = capacityText,
									END_CURRENT = endCurrent,
									STEP_TIME = stepTime.ToString(),
									JIG_T01 = ToDisplayValue(jigT01, Unit.type.MicroOhm, curRange),
									JIG_T02 = ToDisplayValue(jigT02, Unit.type.MicroOhm, curRange),
									JIG_T03 = ToDisplayValue(jigT03, Unit.type.MicroOhm, curRange),
									JIG_T04 = ToDisplayValue(jigT04, Unit.type.MicroOhm, curRange),
									JIG_T05 = ToDisplayValue(jigT05, Unit.type.MicroOhm, curRange),
									JIG_Tmax = ToDisplayValue(jigTmax, Unit.type.MicroOhm, curRange),
									JIG_Tmin = ToDisplayValue(jigTmin, Unit.type.MicroOhm, curRange),
									JIG_Tave = ToDisplayValue(jigTave, Unit.type.MicroOhm, curRange)
								};
								// CAPAT keeps its last fitted value, or 0.0000 when fitting is
								// off; the column is exported only when the flag is on.
								if (_config.DcirFitParam.IsFitDcirCap)
								{
									double dTemp = ToDisplayValueF(jigTave, Unit.type.MicroOhm, curRange);
									fitCapacity = FitCapacityValue(stepCapacity, dTemp);
								}
								stepRow.CAPAT = fitCapacity.ToString("0.0000");
								// workType still holds the previous step's value here. Only the
								// two mixed work types report the channel's PrtCode; all others
								// report "0".
								if (WorkType.type.WDCMix == WorkType.ToType(workType) || WorkType.type.WSafeDCMix == WorkType.ToType(workType))
								{
									stepRow.CELL_STATUS = channel.PrtCode.ToString();
								}
								else
								{
									stepRow.CELL_STATUS = "0";
								}
								stepRow.UPT_TIME = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
								listWxDcirStep.Add(stepRow);
								// Charge and discharge times add each step's last sampled step
								// time. Steps of any other type add nothing.
								if (StepType.IsCharge(stepType))
								{
									chargeTime += stepTime;
								}
								else if (StepType.IsDisCharge(stepType))
								{
									dischargeTime += stepTime;
								}
								tmaxList.Add(ToDisplayValueF(jigTmax, Unit.type.MicroOhm, curRange));
								tminList.Add(ToDisplayValueF(jigTmin, Unit.type.MicroOhm, curRange));
								taveList.Add(ToDisplayValueF(jigTave, Unit.type.MicroOhm, curRange));
							}
							else
							{
								// Only the first sampled record of the first step reaches here, so
								// startVolt is the cell's first voltage.
								startVolt = ndcFile.Volt();
							}
						}
						// State moves to the current record only after the previous step's row is
						// written.
						stepID = ndcFile.StepID();
						workType = (uint)ndcFile.WorkType();
						stepType = (StepType.type)ndcFile.StepType();
						// Switching between charge and discharge resets the running total; other
						// step types keep it, and capacityText shows total plus current step
						// capacity.
						if (StepType.IsCharge(stepType))
						{
							if (ChargeType.eCharge != chargeType)
							{
								chargeType = ChargeType.eCharge;
								runningCapacity = 0.0;
							}
							stepCapacity = ToDisplayValueF(ndcFile.CCap(), Unit.type.MAH, curRange);
							capacityText = (runningCapacity + ToDisplayValueF(ndcFile.CCap(), Unit.type.MAH, curRange)).ToString("0.0000");
						}
						else if (StepType.IsDisCharge(stepType))
						{
							if (ChargeType.eDisCharge != chargeType)
							{
								chargeType = ChargeType.eDisCharge;
								runningCapacity = 0.0;
							}
							stepCapacity = ToDisplayValueF(ndcFile.DCap(), Unit.type.MAH, curRange);
							// dischargeCapacity holds the running discharge capacity, counted once per step.
							// It feeds the summary CAPACITY.
							dischargeCapacity = runningCapacity + ToDisplayValueF(ndcFile.DCap(), Unit.type.MAH, curRange);
							capacityText = (runningCapacity + ToDisplayValueF(ndcFile.DCap(), Unit.type.MAH, curRange)).ToString("0.0000");
						}
						else
						{
							// A step that neither charges nor discharges shows only the capacity
							// carried so far and adds nothing when the step ends.
							stepCapacity = 0.0;
							capacityText = runningCapacity.ToString("0.0000");
						}
						// These are overwritten on every sampled record, so each holds the last
						// sampled value of the step.
						endCurrent = ToDisplayValue(ndcFile.Curr(), Unit.type.MilliAmp, curRange);
						endVolt = ndcFile.Volt();
						// Divides the TestTime value by 1000.0, so 12345 gives 12.345. A value
						// outside the int range throws and ends the export through the catch.
						stepTime = int.Parse(ndcFile.TestTime().ToString()) / 1000.0;
						// aTime keeps the timestamp of the last sampled record and becomes
						// PROC_DATE_E. If no record is sampled its fields stay zero, and building
						// the DateTime then throws.
						aTime.nYear = ndcFile.ATimeYear();
						aTime.btMonth = ndcFile.ATimeMonth();
						aTime.btDay = ndcFile.ATimeDay();
						aTime.btHour = ndcFile.ATimeHour();
						aTime.btMinute = ndcFile.ATimeMin();
						aTime.btSecond = ndcFile.ATimeSec();
						// Only the first sampled record of a step sets the step voltage and reads
						// the five readings, at the same record position but with 1 as the first
						// Seek argument.
						if (isNewStep)
						{
							stepVolt = ndcFile.Volt();
							ndcFile.Seek(1, recordIndex + 1, 0, 0);
							if (ndcFile.IsOK())
							{
								// The four low-to-high 16-bit fields of CCap give T01 to T04, and
								// the low 16 bits of DCap give T05. 0x0004000300020001 gives
								// T01=1, T02=2, T03=3, T04=4.
								long packedReadings = ndcFile.CCap();
								jigT01 = (ulong)(packedReadings & 0xFFFFL);
								jigT02 = (ulong)((packedReadings >> 16) & 0xFFFFL);
								jigT03 = (ulong)((packedReadings >> 32) & 0xFFFFL);
								jigT04 = (ulong)((packedReadings >> 48) & 0xFFFFL);
								jigT05 = (ulong)(ndcFile.DCap() & 0xFFFFL);
								// Integer average: readings 1, 2, 3, 4, 6 sum to 16 and give 3. If
								// the second seek fails, the previous step's readings stay.
								jigTave = (jigT01 + jigT02 + jigT03 + jigT04 + jigT05) / 5;
								jigTmax = ((jigT01 > jigT02) ? jigT01 : jigT02);
								jigTmax = ((jigTmax > jigT03) ? jigTmax : jigT03);
								jigTmax = ((jigTmax > jigT04) ? jigTmax : jigT04);
								jigTmax = ((jigTmax > jigT05) ? jigTmax : jigT05);
								jigTmin = ((jigT01 < jigT02) ? jigT01 : jigT02);
								jigTmin = ((jigTmin < jigT03) ? jigTmin : jigT03);
								jigTmin = ((jigTmin < jigT04) ? jigTmin : jigT04);
								jigTmin = ((jigTmin < jigT05) ? jigTmin : jigT05);
								// ncrMax tracks the largest reading over all steps of the cell.
								ncrMax = ((ncrMax > jigTmax) ? ncrMax : jigTmax);
								// ncrMin tracks the smallest reading, but it starts at 1000.
								// Readings of 1000 or more therefore never lower it, and NCRMIN
								// stays at 1000 when every reading is at or above that.
								ncrMin = ((ncrMin < jigTmin) ? ncrMin : jigTmin);
							}
						}
					}
					// Handles the final step exactly as the step-change block does; the two copies
					// must be kept in step.
					tmaxList.Add(ToDisplayValueF(jigTmax, Unit.type.MicroOhm, curRange));
					tminList.Add(ToDisplayValueF(jigTmin, Unit.type.MicroOhm, curRange));
					taveList.Add(ToDisplayValueF(jigTave, Unit.type.MicroOhm, curRange));
					if (StepType.IsCharge(stepType))
					{
						chargeTime += stepTime;
					}
					else if (StepType.IsDisCharge(stepType))
					{
						dischargeTime += stepTime;
					}
					DCIR_STEP_Data lastStepRow = new DCIR_STEP_Data
					{
						CELL_ID = btsFormData.Barcode,
						TYPE_NO = nodes,
						STEP_NO = stepID.ToString(),
						PROC_NO = fix.StepFile,
						VOLTAGE = ToDisplayValue(stepVolt, Unit.type.VV, curRange),
						CAPACITY = capacityText,
						END_CURRENT = endCurrent,
						STEP_TIME = stepTime.ToString(),
						JIG_T01 = ToDisplayValue(jigT01, Unit.type.MicroOhm, curRange),
						JIG_T02 = ToDisplayValue(jigT02, Unit.type.MicroOhm, curRange),
						JIG_T03 = ToDisplayValue(jigT03, Unit.type.MicroOhm, curRange),
						JIG_T04 = ToDisplayValue(jigT04, Unit.type.MicroOhm, curRange),
						JIG_T05 = ToDisplayValue(jigT05, Unit.type.MicroOhm, curRange),
						JIG_Tmax = ToDisplayValue(jigTmax, Unit.type.MicroOhm, curRange),
						JIG_Tmin = ToDisplayValue(jigTmin, Unit.type.MicroOhm, curRange),
						JIG_Tave = ToDisplayValue(jigTave, Unit.type.MicroOhm, curRange)
					};
					if (_config.DcirFitParam.IsFitDcirCap)
					{
						double dTemp = ToDisplayValueF(jigTave, Unit.type.MicroOhm, curRange);
						fitCapacity = FitCapacityValue(stepCapacity, dTemp);
					}
					lastStepRow.CAPAT = fitCapacity.ToString("0.0000");
					if (WorkType.type.WDCMix == WorkType.ToType(workType) || WorkType.type.WSafeDCMix == WorkType.ToType(workType))
					{
						lastStepRow.CELL_STATUS = channel.PrtCode.ToString();
					}
					else
					{
						lastStepRow.CELL_STATUS = "0";
					}
					lastStepRow.UPT_TIME = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
					listWxDcirStep.Add(lastStepRow);
					// The per-step maximum, average and minimum lists give the single cell
					// temperature used in the summary and the DCIR fit.
					temperature = GetDcirTEMPERATURE(tmaxList, taveList, tminList);
					if (_config.DcirFitParam.IsFitDcirCap)
					{
						// The key is "AG2-" plus the first four barcode characters. A shorter
						// barcode, or an end time that cannot be parsed, throws and ends the
						// export through the catch.
						string dispatchKey = $"AG2-{btsFormData.Barcode.Substring(0, 4)}";
						string dTime = "";
						_iFactory.GetEnd_TimeFromDispatch("End_Time", btsFormData.Barcode, dispatchKey, ref dTime);
						DateTime dispatchEndTime = default(DateTime);
						dispatchEndTime = Convert.ToDateTime(dTime);
						TimeSpan elapsed = Convert.ToDateTime(startTime) - dispatchEndTime;
						// Whole seconds divided by the integer 3600 give whole hours: 7199 s gives
						// 1 and 7200 s gives 2. The result is passed as dTime.
						double nMinute = (int)elapsed.TotalSeconds / 3600;
						fitDcir = FitDcirValue(btsFormData.DCIR, nMinute, temperature);
					}
					// NCR is 1 when the largest reading over the cell, in display units, exceeds
					// NCRFlag.
					ncr = ((ToDisplayValueF(ncrMax, Unit.type.MicroOhm, curRange) > _config.DcirFitParam.NCRFlag) ? 1 : 0);
					dcirResult.CELL_ID = btsFormData.Barcode;
					dcirResult.TYPE_NO = nodes;
					dcirResult.EQUIP_NO = channel.DevID.ToString();
					dcirResult.TRAY_ID = fix.TrayCodeWnd.TrayCode;
					dcirResult.CHANNEL = (chlConfig.Index + 1).ToString();
					dcirResult.VT1 = ToDisplayValue(startVolt, Unit.type.VV, curRange);
					dcirResult.VT2 = ToDisplayValue(endVolt, Unit.type.VV, curRange);
					dcirResult.DCHG_TIME = dischargeTime.ToString();
					dcirResult.END_CURR = endCurrent;
					dcirResult.TEMPERATURE = temperature.ToString("0.0");
					dcirResult.C_DCIR = fitDcir.ToString("0.00");
					dcirResult.CHG_TIME = chargeTime.ToString();
					// The cell's first voltage minus the last sampled voltage of the final step.
					dcirResult.DELTA_V = ToDisplayValue(startVolt - endVolt, Unit.type.VV, curRange);
					// dischargeCapacity stays 0 when the cell has no discharge step.
					dcirResult.CAPACITY = dischargeCapacity.ToString("0.00");
					// DEFECT holds the ID of the last step seen.
					dcirResult.DEFECT = stepID.ToString();
					dcirResult.PROC_DATE_S = startTime;
					dcirResult.PROC_DATE_E = new DateTime((int)aTime.nYear, (int)aTime.btMonth, (int)aTime.btDay, (int)aTime.btHour, (int)aTime.btMinute, (int)aTime.btSecond).ToString("yyyy-MM-dd HH:mm:ss");
					dcirResult.UPT_DATE = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
					dcirResult.NCR = ncr.ToString();
					dcirResult.NCRMAX = ToDisplayValue(ncrMax, Unit.type.MicroOhm, curRange);
					dcirResult.NCRMIN = ToDisplayValue(ncrMin, Unit.type.MicroOhm, curRange);
					dcirResult.DCIR = btsFormData.DCIR.ToString("0.00");
					// Resolves ngOkKey to "NG" or "OK".
					dcirResult.NG_OK = resultTexts[ngOkKey];
					listWxDcirResult.Add(dcirResult);
					// Each channel that completes adds its barcode and judged result to the
					// fixture's result list.
					FormationResult formationResult = new FormationResult();
					formationResult.ChlNo = chlConfig.ChlID;
					formationResult.strBarcode = btsFormData.Barcode;
					formationResult.TestResult = btsFormData.Result;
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
		/// Computes capacity × (A × B + T − C) / (D × T). With capacity 100, A 2, B 10, C 20, D 1
		/// and T 25 this gives 100 × 25 / 25 = 100. A zero T or D yields infinity or NaN rather
		/// than an exception. Any exception returns 0.0.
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
		/// Computes DCIR × (X / t)^Y + M × (N / e^P − Q / e^(T / Z)). When t equals X the first
		/// term is the tested DCIR itself. t is the whole-hour value from the caller, and 0 makes X
		/// / t infinite without throwing. Any exception returns 0.0.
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
