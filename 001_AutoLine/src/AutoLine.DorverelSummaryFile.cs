/*
 * Builds Excel summary workbooks from the recorded test data of a fixture's started channels, and
 * prepares backup metadata. Each sheet writer walks the fixture's channel configs and skips
 * channels that never started. For the rest it resolves the channel and its test ID, opens the
 * channel's NDC data file and runs the same cycle statistics. Rows go into a list before any cell
 * is written. ExportSummaryFile_DORVEREL_Form opens one workbook, has the Info, Cycle and Statis
 * writers fill its three sheets in that order, and saves it; the Valreria writer fills one sheet
 * handed in by its caller. initAUData refills the static NDCDATA and Information holders and the
 * listFixtureConfig field, then builds the backup file path and its folders.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Common;
using static Common.Nda.Curve;
using Common.Ndc;
using Common.Resource;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NPOI.SS.UserModel;
using DorveMex;
using Upgrade;
using ZwjList;
using static Common.Unit;

namespace AutoLine
{
    public partial class AutoLine
    {
        #region 汇总文件功能
        /// <summary>
        /// Builds one row per started channel, with one block of step columns for every step of
        /// every cycle in that channel's data, laid out in cycle order. A missing channel, a zero
        /// test ID or a data file with no records ends the whole method before any cell is written.
        /// A data file that fails to open only drops that channel's row.
        /// </summary>
        private void Valreria_WriteSheet_SumFile(List<FixtureConfig> listFixtureConfig, FixtureStatus fix, XlsxStreamWriter.UseSheet sumFile)
        {
            List<ValreriaSheetSumFile> sumFileRows = new List<ValreriaSheetSumFile>();
            foreach (FixtureConfig config in listFixtureConfig)
            {
                // Unstarted channels give no row, and the loop moves on to the next config.
                if (!EliminationNoStartChl(fix, config))
                {
                    continue;
                }

                // This return leaves the sheet untouched, including rows already collected for
                // earlier channels.
                Channel chl = LookForChl(fix.FixtureID, config);
                if (chl == null)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Send3, string.Format("Valreria_WriteSheet_SumFile失败，通道{0}不存在", config.Remark));
                    return;
                }

                uint dwTestId = GetTestID(fix, config);
                if (dwTestId == 0)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Send3, string.Format("Valreria_WriteSheet_SumFile失败，通道{0}获取测试ID失败", config.Remark));
                    return;
                }

                // Station number is "unit-channel", so unit 2, channel 5 becomes "2-5".
                ValreriaSheetSumFile item = new ValreriaSheetSumFile();
                item.DevID = chl.DevID.ToString();
                item.FixID = fix.FixtureID.ToString();
                item.StationNumber = string.Format("{0}-{1}", chl.UnitID, chl.ChlID);
                item.Barcode = Getbarcode(config, fix);
                item.StartTime = GetChlSartTime(fix, config);

                item.listValreriaSheetSumFile_Step = new List<ValreriaSheetSumFile_Step>();
                // The NdcFile is disposed when the block ends, also on the continue and return
                // paths inside it.
                using(Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile())
                {
                    // Without an entry for this config's Index, FilePathMain is not set, and
                    // OpenFile's result decides whether the channel is kept.
                    if(fix.DicMainNdcPath.ContainsKey(config.Index))
                    {
                        ndc.FilePathMain = fix.DicMainNdcPath[config.Index];
                    }
                    if (!ndc.OpenFile(true))
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Send3, String.Format(Common.Resource.Resource1.Byd8CH1Send3, config.Remark));
                        // Skipping here means the channel's item is never added to sumFileRows.
                        continue;
                    }
                    if (ndc.DataCount() <= 0)
                    {
                        LogFile.LogErr(string.Format("Valreria_WriteSheet_SumFile通道{0}数据为空", config.Remark));
                        return;
                    }

                    // Cycle statistics count charge, discharge and rest steps and leave out
                    // auxiliary data; the Info sheet labels this mode as charge first, then
                    // discharge.
                    Common.Ndc.NdcFile.CycleStatisticsCnd CScond = new Common.Ndc.NdcFile.CycleStatisticsCnd();
                    CScond.CycleMode.CycleMode = Common.Nda.Curve.CycleMode.OneCyleChargeAndDisCharge;
                    CScond.CCStep = true;
                    CScond.DCStep = true;
                    CScond.RestStep = true;
                    CScond.Aux = false;
                    List<CycleParam> cyclist = ndc.CycleStatisticsEx(CScond);
                    foreach (CycleParam cyle in cyclist)
                    {
                        foreach (StepParam step in cyle.ListStep)
                        {
                            ValreriaSheetSumFile_Step tempValreriaSheetSumFile_Step = new ValreriaSheetSumFile_Step();
                            tempValreriaSheetSumFile_Step.StepName = Common.StepType.Text(step.StepTypee);
                            // TestTime is converted to hours and multiplied by 60 to give minutes:
                            // 0.5 h becomes "30.0000". Every value is stored as text with four
                            // decimals.
                            tempValreriaSheetSumFile_Step.Time = (SystemUnit.ToDisplayValue(step.TestTime, UnitIndex.Time_h) * 60).ToString("f4");
                            tempValreriaSheetSumFile_Step.OpenVoltage = SystemUnit.ToDisplayValue(step.StartVolt, UnitIndex.Volt).ToString("f4");
                            tempValreriaSheetSumFile_Step.EndVoltage = SystemUnit.ToDisplayValue(step.EndVolt, UnitIndex.Volt).ToString("f4");
                            tempValreriaSheetSumFile_Step.OffCurrent = SystemUnit.ToDisplayValue(step.EndCurr, UnitIndex.Current_mA).ToString("f4");
                            tempValreriaSheetSumFile_Step.ChargingCapacity = SystemUnit.ToDisplayValue(step.CCap, UnitIndex.Capacity_mAh).ToString("f4");
                            tempValreriaSheetSumFile_Step.DischargeCapacity = SystemUnit.ToDisplayValue(step.DCap, UnitIndex.Capacity_mAh).ToString("f4");
                            tempValreriaSheetSumFile_Step.Electricity = SystemUnit.ToDisplayValue(step.Eng, UnitIndex.Energy_mWh).ToString("f4");
                            item.listValreriaSheetSumFile_Step.Add(tempValreriaSheetSumFile_Step);
                        }
                    }
                }
                
                sumFileRows.Add(item);
            }

            // If no channel was started or every started channel was skipped, the step count is 0
            // and only the fixed header columns are written. Each started channel contributes one
            // block per step, and the widest channel
            // decides how many header blocks are drawn.
            int iMaxStep = sumFileRows.Select(f => f.listValreriaSheetSumFile_Step.Count).DefaultIfEmpty(0).Max();

            #region 绘制表格

            ICellStyle titleStype = sumFile.TitleStyle();
            ICellStyle dataStype = sumFile.DefaultStyle();

            List<string> strList = new List<string>();

            #region 第一行标题
            // The six fixed headers fill columns 1 to 6. The product model column has no data
            // source in this method.
            string[] fixedHeaders = new string[] { "设备编号", "夹具号", "工位号", "产品型号", "电池条码", "启动时间" };
            strList.AddRange(fixedHeaders);

            string[] stepHeaders = new string[] { "时间/min", "开路电压/V", "终止电压/V", "截止电流/mA", "充电容量/mAh", "放电容量/mAh", "电量/mWH" };
            // Each step block has a step-name column plus the seven value columns in stepHeaders, which
            // makes 8 columns. Block k starts at column 7 + 8*k, right after the six fixed
            // columns, so the second step starts at column 15.
            for (int i = 0; i < iMaxStep; i++)
            {
                strList.Add(string.Format("工步名{0}", i + 1));
                strList.AddRange(stepHeaders);
            }

            // Sheet columns are 1-based, so list entry j goes to column j + 1. With two steps the
            // header row spans 6 + 2 * 8 = 22 columns.
            for (int j = 0; j < strList.Count; j++)
            {
                sumFile[1, j + 1].Value = strList[j];
                sumFile[1, j + 1].CellStyle = titleStype;
            }
            #endregion

            #region 合并第一行标题
            // Only styles are changed here; no cells are merged.
            ICellStyle titleStype1 = sumFile.TitleStyle_FF8080_Center();
            ICellStyle titleStype2 = sumFile.TitleStyle3();
            for (int j = 0; j < iMaxStep; j++)
            {
                ICellStyle temp = titleStype1;
                // Step blocks alternate colour: block 0 (columns 7 to 14) gets TitleStyle3, block
                // 1 (columns 15 to 22) gets the FF8080 style, and so on.
                if (j % 2 == 0)
                {
                    temp = titleStype2;
                }

                for (int z = 0; z < 8; z++)
                {
                    sumFile[1, j * 8 + 7 + z].CellStyle = temp;
                }
            }
            #endregion

            //设置列宽
            sumFile.SetColumnWidth(1, 8);
            sumFile.SetColumnWidth(2, 7);
            sumFile.SetColumnWidth(3, 7);
            sumFile.SetColumnWidth(4, 8);
            sumFile.SetColumnWidth(5, 15);
            sumFile.SetColumnWidth(6, 17);
            // Widths follow the block layout: the step name and time columns are 10 wide, the
            // voltages 11, and the current, capacities and energy 12.
            for (int j = 0; j < iMaxStep; j++)
            {
                sumFile.SetColumnWidth(j * 8 + 7, 10);
                sumFile.SetColumnWidth(j * 8 + 8, 10);
                sumFile.SetColumnWidth(j * 8 + 9, 11);
                sumFile.SetColumnWidth(j * 8 + 10, 11);
                sumFile.SetColumnWidth(j * 8 + 11, 12);
                sumFile.SetColumnWidth(j * 8 + 12, 12);
                sumFile.SetColumnWidth(j * 8 + 13, 12);
                sumFile.SetColumnWidth(j * 8 + 14, 12);
            }

            // Data starts on row 2 under the single header row, one row per collected channel, in
            // config order.
            for (int j = 0; j < sumFileRows.Count; j++)
            {
                sumFile[j + 2, 1].Value = sumFileRows[j].DevID;
                sumFile[j + 2, 2].Value = sumFileRows[j].FixID;
                sumFile[j + 2, 3].Value = sumFileRows[j].StationNumber;
                // The product model cell is always written empty.
                sumFile[j + 2, 4].Value = "";
                sumFile[j + 2, 5].Value = sumFileRows[j].Barcode;
                sumFile[j + 2, 6].Value = sumFileRows[j].StartTime;

                // Only the blocks for this channel's own steps are filled. A channel with fewer
                // steps than iMaxStep leaves the later block cells without values.
                for (int z = 0; z < sumFileRows[j].listValreriaSheetSumFile_Step.Count; z++)
                {
                    sumFile[j + 2, z * 8 + 7].Value = sumFileRows[j].listValreriaSheetSumFile_Step[z].StepName;
                    sumFile[j + 2, z * 8 + 8].Value = sumFileRows[j].listValreriaSheetSumFile_Step[z].Time;
                    sumFile[j + 2, z * 8 + 9].Value = sumFileRows[j].listValreriaSheetSumFile_Step[z].OpenVoltage;
                    sumFile[j + 2, z * 8 + 10].Value = sumFileRows[j].listValreriaSheetSumFile_Step[z].EndVoltage;
                    sumFile[j + 2, z * 8 + 11].Value = sumFileRows[j].listValreriaSheetSumFile_Step[z].OffCurrent;
                    sumFile[j + 2, z * 8 + 12].Value = sumFileRows[j].listValreriaSheetSumFile_Step[z].ChargingCapacity;
                    sumFile[j + 2, z * 8 + 13].Value = sumFileRows[j].listValreriaSheetSumFile_Step[z].DischargeCapacity;
                    sumFile[j + 2, z * 8 + 14].Value = sumFileRows[j].listValreriaSheetSumFile_Step[z].Electricity;
                }
            }

            // The data style covers the full header width on every row, so the empty trailing
            // blocks of shorter channels get the same borders as filled ones.
            for (int j = 0; j < sumFileRows.Count; j++)
            {
                for (int z = 0; z < strList.Count; z++)
                {
                    sumFile[j + 2, z + 1].CellStyle = dataStype;
                }
            }
            #endregion
        }
        #endregion
        #region 工步文件处理/统一化保存汇总文件
        /// <summary>
        /// Writes SumFile.xlsx with the Info, Cycle and Statis sheets into the formation's folder
        /// under DefaultFormPath. It returns true once the workbook is saved and reports the path,
        /// or false after logging any exception thrown on the way.
        /// </summary>
        private bool ExportSummaryFile_DORVEREL_Form(List<FixtureConfig> listFixtureConfig, FixtureStatus fix)
        {
            try
            {
                // No separator is inserted between DefaultFormPath and FormationName, so any
                // separator must already be part of DefaultFormPath.
                string folder = DefaultFormPath + fix.FormationName;

                string fileName = string.Format("{0}\\SumFile.xlsx", folder);
                // The writer is disposed when the block ends, whether Save ran or an exception
                // left early.
                using (XlsxStreamWriter writer = new XlsxStreamWriter(fileName))
                {
                    // Sheets are created in tab order Info, Cycle, Statis before any of them is
                    // filled.
                    XlsxStreamWriter.UseSheet sheetInfo = writer.OpenSheet("Info");
                    XlsxStreamWriter.UseSheet sheetCycle = writer.OpenSheet("Cycle");
                    XlsxStreamWriter.UseSheet sheetStatis = writer.OpenSheet("Statis");

                    // The sheet writers report per-channel failures with SendTip and return
                    // instead of throwing. The workbook is still saved and true is returned,
                    // possibly with a sheet left without data.
                    DORVEREL_WriteSheet_Info(listFixtureConfig, fix, sheetInfo);
                    DORVEREL_WriteSheet_Cycle(listFixtureConfig, fix, sheetCycle);
                    DORVEREL_WriteSheet_Statis(listFixtureConfig, fix, sheetStatis);

                    // Save must run inside the using block, while the writer is still open.
                    writer.Save();
                }

                SendTip(fix.FixtureID, Common.Log.Leaver.Send1, string.Format("汇总文件数据导出在:{0}", fileName));

                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ExportSummaryFile_DORVEREL_Form Exception:" + ex.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.Send3, string.Format("导出汇总文件数据异常:{0}", ex.Message));
            }

            return false;
        }

        /// <summary>
        /// Fills the Info sheet. A merged test-information header sits in rows 1 to 6, column
        /// headers in row 7, and one row per started channel from row 8. A missing channel or a
        /// zero test ID returns before any cell is written.
        /// </summary>
        private void DORVEREL_WriteSheet_Info(List<FixtureConfig> listFixtureConfig, FixtureStatus fix, XlsxStreamWriter.UseSheet info)
        {
            // step is shared by every row and by the process-name cell further down.
            Common.Step step = null;
            List<DORVERELInfoSheet> infoRows = new List<DORVERELInfoSheet>();
            foreach (FixtureConfig config in listFixtureConfig)
            {
                if (!EliminationNoStartChl(fix, config))
                {
                    continue;
                }

                Channel chl = LookForChl(fix.FixtureID, config);
                if (chl == null)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Send3, string.Format("DORVEREL_WriteSheet_Info失败，通道{0}不存在", config.Remark));
                    return;
                }

                uint dwTestId = GetTestID(fix, config);
                if (dwTestId == 0)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Send3, string.Format("DORVEREL_WriteSheet_Info失败失败，通道{0}获取测试ID失败", config.Remark));
                    return;
                }

                DORVERELInfoSheet item = new DORVERELInfoSheet();
                item.DevID = chl.DevID.ToString();
                item.Unit = chl.UnitID.ToString();
                item.Chl = chl.ChlID.ToString();

                // Step information is read only from the first channel that gets this far. Every
                // row's battery lot number and remark come from that one channel.
                if (step == null)
                {
                    step = GetStepInfo(chl);
                }
                item.BatteryLotNumber = step.SN;
                item.Remark = step.Remark;
                item.startTime = GetChlSartTime(fix, config);
                item.EndTime = GetChlEndTime(fix, config);

                infoRows.Add(item);
            }

            ICellStyle titleStype = info.TitleStyle();
            ICellStyle dataStype = info.DefaultStyle();

            #region 设置列宽
            // Ten columns are sized to match the ten headers written at row 7.
            info.SetColumnWidth(1, 7);
            info.SetColumnWidth(2, 7);
            info.SetColumnWidth(3, 7);
            info.SetColumnWidth(4, 20);
            info.SetColumnWidth(5, 10);

            info.SetColumnWidth(6, 20);
            info.SetColumnWidth(7, 20);
            info.SetColumnWidth(8, 10);
            info.SetColumnWidth(9, 10);
            info.SetColumnWidth(10, 50);
            #endregion
            #region 合并向上单元格
            // Row 1 is merged across columns 1 to 10 for the title.
            info.MergeCells(1, 1, 1, 10);

            // Rows 2 to 6 each hold a label merged over columns 1 and 2 and a value merged over
            // columns 3 to 10. That is why labels go to column 1 and values to column 3.
            for (int i = 2; i < 7; i++)
            {
                info.MergeCells(i, i, 1, 2);
                info.MergeCells(i, i, 3, 10);
            }
            #endregion

            info[1, 1].Value = "测试信息";
            info[2, 1].Value = "文件名";
            info[2, 3].Value = "SumFile.xlsx";

            info[3, 1].Value = "导出时间";
            // Export time is the current local time in the current culture's default format.
            info[3, 3].Value = DateTime.Now.ToString();

            info[4, 1].Value = "导出路径";
            // This rebuilds the same path that ExportSummaryFile_DORVEREL_Form writes to, so the
            // two formulas must change together.
            info[4, 3].Value = string.Format("{0}{1}\\SumFile.xlsx", DefaultFormPath, fix.FormationName);

            info[5, 1].Value = "循环统计方式";
            info[5, 3].Value = "先充电后放电";

            info[6, 1].Value = "流程名称";
            // The null-conditional leaves the cell null when no channel was started and step was
            // never loaded.
            info[6, 3].Value = step?.StepFileName;

            // This loop runs only for i = 1 and gives the title row the default style.
            for (int i = 1; i < 2; i++)
            {
                for (int j = 1; j < 11; j++)
                {
                    info[i, j].CellStyle = dataStype;
                }
            }

            for (int i = 2; i < 7; i++)
            {
                for (int j = 1; j < 11; j++)
                {
                    // DefaultStyleLeft is called once per cell here instead of being kept in a
                    // local.
                    info[i, j].CellStyle = info.DefaultStyleLeft();
                }
            }
            

            // Column headers go in row 7, right below the merged block in rows 2 to 6.
            string[] headerTitles = new string[] { "设备", "单元", "通道", "电池批号", "工步文件", "开始时间", "结束时间", "分选文件", "等级", "备注" };
            for (int i = 0; i < headerTitles.Length; i++)
            {
                info[7, i + 1].Value = headerTitles[i];
                info[7, i + 1].CellStyle = titleStype;
            }

            for (int i = 0; i < infoRows.Count; i++)
            {
                info[8 + i, 1].Value = infoRows[i].DevID;
                info[8 + i, 2].Value = infoRows[i].Unit;
                info[8 + i, 3].Value = infoRows[i].Chl;
                info[8 + i, 4].Value = infoRows[i].BatteryLotNumber;
                // Step file, sort file and grade have no source here and are written as the fixed
                // texts "-", "NULL" and "0".
                info[8 + i, 5].Value = "-";
                info[8 + i, 6].Value = infoRows[i].startTime;
                info[8 + i, 7].Value = infoRows[i].EndTime;
                info[8 + i, 8].Value = "NULL";
                info[8 + i, 9].Value = "0";
                info[8 + i, 10].Value = infoRows[i].Remark;
            }
            for (int i = 0; i < infoRows.Count; i++)
            {
                for (int j = 1; j < 11; j++)
                {
                    info[8 + i, j].CellStyle = dataStype;
                }
            }
        }

        /// <summary>
        /// Fills the Cycle sheet with one row per cycle of every started channel. The channels'
        /// rows are stacked in config order under a single header row. A missing channel, a zero
        /// test ID or an empty data file returns before any cell is written; a file that fails to
        /// open skips that channel.
        /// </summary>
        private void DORVEREL_WriteSheet_Cycle(List<FixtureConfig> listFixtureConfig, FixtureStatus fix, XlsxStreamWriter.UseSheet cycle)
        {
            List<DORVERELCycleSheet> cycleRows = new List<DORVERELCycleSheet>();

            foreach (FixtureConfig config in listFixtureConfig)
            {
                if (!EliminationNoStartChl(fix, config))
                {
                    continue;
                }

                Channel chl = LookForChl(fix.FixtureID, config);
                if (chl == null)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Send3, string.Format("DORVEREL_WriteSheet_Cycle失败，通道{0}不存在", config.Remark));
                    return;
                }

                uint dwTestId = GetTestID(fix, config);
                if (dwTestId == 0)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Send3, string.Format("DORVEREL_WriteSheet_Cycle失败失败，通道{0}获取测试ID失败", config.Remark));
                    return;
                }

                using(Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile())
                {
                    if(fix.DicMainNdcPath.ContainsKey(config.Index))
                    {
                        ndc.FilePathMain = fix.DicMainNdcPath[config.Index];
                    }
                    if (!ndc.OpenFile(true))
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Send3, String.Format(Common.Resource.Resource1.Byd8CH1Send3, config.Remark));
                        continue;
                    }
                    if(ndc.DataCount() <= 0)
                    {
                        LogFile.LogErr(string.Format("DORVEREL_WriteSheet_Cycle通道{0}数据为空", config.Remark));
                        return;
                    }

                    Common.Ndc.NdcFile.CycleStatisticsCnd CScond = new Common.Ndc.NdcFile.CycleStatisticsCnd();
                    CScond.CycleMode.CycleMode = Common.Nda.Curve.CycleMode.OneCyleChargeAndDisCharge;
                    CScond.CCStep = true;
                    CScond.DCStep = true;
                    CScond.RestStep = true;
                    CScond.Aux = false;
                    List<CycleParam> cyclist = ndc.CycleStatisticsEx(CScond);
                    // The barcode is looked up once per channel and repeated on each of its cycle
                    // rows.
                    string barcode = Getbarcode(config, fix);
                    int count = 0;
                    // -1 is only a placeholder; the first cycle overwrites it before any ratio is
                    // computed.
                    double firstCycleDCap = -1;
                    foreach (CycleParam cyle in cyclist)
                    {
                        DORVERELCycleSheet item = new DORVERELCycleSheet();
                        item.Chl = config.Remark;
                        item.Barcode = barcode;
                        item.CycleNumber = cyle.CycleID.ToString();
                        item.ChargingCapacity = SystemUnit.ToDisplayValue(cyle.CCap, UnitIndex.Capacity_mAh).ToString("f4");
                        item.DischargeCapacity = SystemUnit.ToDisplayValue(cyle.DCap, UnitIndex.Capacity_mAh).ToString("f4");
                        // count and firstCycleDCap are reset for each channel, so the baseline is always
                        // the first cycle of the same channel, never of the previous one.
                        if (count == 0)
                        {
                            item.DischargeCapacityDecayRate = 100.ToString("f4");
                            firstCycleDCap = cyle.DCap;
                        }
                        else
                        {
                            // The rate is this cycle's discharge capacity as a percentage of the
                            // channel's first cycle. A first cycle of 2000 and a later one of 1900
                            // give "95.0000". Raw DCap values are used, so the display unit does
                            // not affect the ratio. A zero first-cycle capacity yields Infinity or
                            // NaN text rather than an exception, because the division is done in
                            // double.
                            item.DischargeCapacityDecayRate = (cyle.DCap * 100.0 / firstCycleDCap).ToString("f4");
                        }
                        cycleRows.Add(item);
                        count++;
                    }
                }
            }

            ICellStyle titleStype = cycle.TitleStyle();
            ICellStyle dataStype = cycle.DefaultStyle();

            #region 设置列宽
            // Six column widths match the six headers below.
            cycle.SetColumnWidth(1, 7);
            cycle.SetColumnWidth(2, 20);
            cycle.SetColumnWidth(3, 10);
            cycle.SetColumnWidth(4, 15);
            cycle.SetColumnWidth(5, 15);
            cycle.SetColumnWidth(6, 20);
            #endregion

            string[] headerTitles = new string[] { "通道", "条形码（Barcode）", "循环序号", "充电容量(mAh)", "放电容量(mAh)", "放电容量衰减率（%）" };
            for (int i = 0; i < headerTitles.Length; i++)
            {
                cycle[1, i + 1].Value = headerTitles[i];
                cycle[1, i + 1].CellStyle = titleStype;
            }

            // Rows start at 2, in the order cycles were collected, channel after channel.
            for (int i = 0; i < cycleRows.Count; i++)
            {
                cycle[i + 2, 1].Value = cycleRows[i].Chl;
                cycle[i + 2, 2].Value = cycleRows[i].Barcode;
                cycle[i + 2, 3].Value = cycleRows[i].CycleNumber;
                cycle[i + 2, 4].Value = cycleRows[i].ChargingCapacity;
                cycle[i + 2, 5].Value = cycleRows[i].DischargeCapacity;
                cycle[i + 2, 6].Value = cycleRows[i].DischargeCapacityDecayRate;
            }

            for (int i = 0; i < cycleRows.Count; i++)
            {
                for (int j = 1; j < 7; j++)
                {
                    cycle[i + 2, j].CellStyle = dataStype;
                }
            }
        }

        /// <summary>
        /// Fills the Statis sheet with one row per step of every cycle of every started channel,
        /// under one header row of 18 columns. It shares the Cycle writer's early-return and skip
        /// rules, and adds an absolute start time read from the data file for newer device types.
        /// </summary>
        private void DORVEREL_WriteSheet_Statis(List<FixtureConfig> listFixtureConfig, FixtureStatus fix, XlsxStreamWriter.UseSheet statis)
        {
            List<DORVERELStatisSheet> statisRows = new List<DORVERELStatisSheet>();
            foreach (FixtureConfig config in listFixtureConfig)
            {
                if (!EliminationNoStartChl(fix, config))
                {
                    continue;
                }

                Channel chl = LookForChl(fix.FixtureID, config);
                if (chl == null)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Send3, string.Format("DORVEREL_WriteSheet_Statis失败，通道{0}不存在", config.Remark));
                    return;
                }

                uint dwTestId = GetTestID(fix, config);
                if (dwTestId == 0)
                {
                    SendTip(fix.FixtureID, Common.Log.Leaver.Send3, string.Format("DORVEREL_WriteSheet_Statis失败失败，通道{0}获取测试ID失败", config.Remark));
                    return;
                }

                using(Common.Ndc.NdcFile ndc = new Common.Ndc.NdcFile())
                {
                    if(fix.DicMainNdcPath.ContainsKey(config.Index))
                    {
                        ndc.FilePathMain = fix.DicMainNdcPath[config.Index];
                    }
                    if (!ndc.OpenFile(true))
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Send3, String.Format(Common.Resource.Resource1.Byd8CH1Send3, config.Remark));
                        continue;
                    }
                    if (ndc.DataCount() <= 0)
                    {
                        LogFile.LogErr(string.Format("DORVEREL_WriteSheet_Statis通道{0}数据为空", config.Remark));
                        return;
                    }

                    // DateTime.MinValue stays as the base time for device types below
                    // Device_2VHI_V3, or when the first record cannot be read. Absolute times are
                    // then offsets from that minimum.
                    DateTime dtTime = DateTime.MinValue;
                    // The check relies on the order of the DevType.type values.
                    if (this.DeviceType >= DevType.type.Device_2VHI_V3)
                    {
                        ndc.Seek(0, 1);
                        // The base time is taken only if the seek leaves the file in a valid
                        // state.
                        if (ndc.IsOK())
                        {
                            dtTime = ndc.ATime();
                        }
                    }

                    Common.Ndc.NdcFile.CycleStatisticsCnd CScond = new Common.Ndc.NdcFile.CycleStatisticsCnd();
                    CScond.CycleMode.CycleMode = Common.Nda.Curve.CycleMode.OneCyleChargeAndDisCharge;
                    CScond.CCStep = true;
                    CScond.DCStep = true;
                    CScond.RestStep = true;
                    CScond.Aux = false;
                    List<CycleParam> cyclist = ndc.CycleStatisticsEx(CScond);
                    foreach (CycleParam cyle in cyclist)
                    {
                        foreach (StepParam step in cyle.ListStep)
                        {
                            DORVERELStatisSheet item = new DORVERELStatisSheet();
                            item.ChlID = config.Remark;
                            // CycleNumber comes from the step's own CycleID, not from the
                            // enclosing cycle object.
                            item.CycleNumber = step.CycleID.ToString();
                            // The Step column shows StepIndex and the Original Step column shows
                            // StepID.
                            item.strStepID = step.StepIndex.ToString();
                            item.OriginalStepID = step.StepID.ToString();
                            item.strStatus = Common.StepType.Text(step.StepTypee);
                            item.StartVoltage = SystemUnit.ToDisplayValue(step.StartVolt, UnitIndex.Volt).ToString("f4");
                            item.EndVoltage = SystemUnit.ToDisplayValue(step.EndVolt, UnitIndex.Volt).ToString("f4");
                            item.StartCurrent = SystemUnit.ToDisplayValue(step.StartCurr, UnitIndex.Current_mA).ToString("f4");
                            item.EndCurrent = SystemUnit.ToDisplayValue(step.EndCurr, UnitIndex.Current_mA).ToString("f4");
                            item.Capacity = SystemUnit.ToDisplayValue(step.Cap, UnitIndex.Capacity_mAh).ToString("f4");
                            // Relative time is formatted by SetTimeDispaly, matching the
                            // "h:min:s.ms" header.
                            item.RelativeTime = SystemUnit.SetTimeDispaly(step.TestTime, true, true);
                            // TotalTime is passed to AddMilliseconds after subtracting one. A base
                            // of 10:00:00.000 and a TotalTime of 3600001 give 11:00:00.000,
                            // written in the current culture's default date format.
                            item.AbsoluteTime = dtTime.AddMilliseconds(step.TotalTime - 1).ToString();
                            // The net discharge value is the discharge capacity with a "-" put in
                            // front as text: 12.5 mAh becomes "-12.5000", and zero becomes
                            // "-0.0000".
                            item.NetDischargeCapacity = "-" + SystemUnit.ToDisplayValue(step.DCap, UnitIndex.Capacity_mAh).ToString("f4");
                            item.ChargeCapacity = SystemUnit.ToDisplayValue(step.CCap, UnitIndex.Capacity_mAh).ToString("f4");
                            item.DischargeCapacity = SystemUnit.ToDisplayValue(step.DCap, UnitIndex.Capacity_mAh).ToString("f4");
                            // Net discharge energy uses the same text prefix on DEng.
                            item.NetDischargeEnergy = "-" + SystemUnit.ToDisplayValue(step.DEng, UnitIndex.Energy_mWh).ToString("f4");
                            item.ChargeEnergy = SystemUnit.ToDisplayValue(step.CEng, UnitIndex.Energy_mWh).ToString("f4");
                            item.DischargeEnergy = SystemUnit.ToDisplayValue(step.DEng, UnitIndex.Energy_mWh).ToString("f4");

                            statisRows.Add(item);
                        }
                    }
                }
                
            }

            ICellStyle titleStype = statis.TitleStyle();
            ICellStyle dataStype = statis.DefaultStyle();

            #region 设置列宽
            // Eighteen column widths line up with the eighteen headers below.
            statis.SetColumnWidth(1, 7);
            statis.SetColumnWidth(2, 7);
            statis.SetColumnWidth(3, 7);
            statis.SetColumnWidth(4, 7);

            statis.SetColumnWidth(5, 15);
            statis.SetColumnWidth(6, 15);
            statis.SetColumnWidth(7, 15);
            statis.SetColumnWidth(8, 15);
            statis.SetColumnWidth(9, 15);
            statis.SetColumnWidth(10, 15);

            statis.SetColumnWidth(11, 20);
            statis.SetColumnWidth(12, 20);
            statis.SetColumnWidth(13, 15);
            statis.SetColumnWidth(14, 15);
            statis.SetColumnWidth(15, 15);
            statis.SetColumnWidth(16, 15);
            statis.SetColumnWidth(17, 15);
            statis.SetColumnWidth(18, 15);
            #endregion
            // Header order must match the column numbers used in the row loop that follows.
            string[] headerTitles = new string[] { "通道","循环", "步次", "原始步次", "状态", "起始电压(V)", "结束电压(V)", "起始电流(mA)", "结束电流(mA)", "容量(mAh)", "相对时间(h:min:s.ms)", "绝对时间", "净放电容量(mAh)", "充电容量(mAh)", "放电容量(mAh)", "净放电能量(mWh)", "充电能量(mWh)", "放电能量(mWh)" };
            for (int i = 0; i < headerTitles.Length; i++)
            {
                statis[1, i + 1].Value = headerTitles[i];
                statis[1, i + 1].CellStyle = titleStype;
            }

            for (int i = 0; i < statisRows.Count; i++)
            {
                statis[i + 2, 1].Value = statisRows[i].ChlID;
                statis[i + 2, 2].Value = statisRows[i].CycleNumber;
                statis[i + 2, 3].Value = statisRows[i].strStepID;
                statis[i + 2, 4].Value = statisRows[i].OriginalStepID;
                statis[i + 2, 5].Value = statisRows[i].strStatus;

                statis[i + 2, 6].Value = statisRows[i].StartVoltage;
                statis[i + 2, 7].Value = statisRows[i].EndVoltage;
                statis[i + 2, 8].Value = statisRows[i].StartCurrent;
                statis[i + 2, 9].Value = statisRows[i].EndCurrent;
                statis[i + 2, 10].Value = statisRows[i].Capacity;
                statis[i + 2, 11].Value = statisRows[i].RelativeTime;
                statis[i + 2, 12].Value = statisRows[i].AbsoluteTime;

                statis[i + 2, 13].Value = statisRows[i].NetDischargeCapacity;
                statis[i + 2, 14].Value = statisRows[i].ChargeCapacity;
                statis[i + 2, 15].Value = statisRows[i].DischargeCapacity;

                statis[i + 2, 16].Value = statisRows[i].NetDischargeEnergy;
                statis[i + 2, 17].Value = statisRows[i].ChargeEnergy;
                statis[i + 2, 18].Value = statisRows[i].DischargeEnergy;
            }

            // Styling covers columns 1 to 18, which is the same count as headerTitles.
            for (int i = 0; i < statisRows.Count; i++)
            {
                for (int j = 1; j < 19; j++)
                {
                    statis[i + 2, j].CellStyle = dataStype;
                }
            }
        }
        #endregion

        #region 数据备份→50ZS备用功能
        /// <summary>
        /// Resets and refills the static NDCDATA and Information holders for one fixture: the
        /// started-channel count, each channel's barcode, the batch, tray, times, device type, step
        /// information and cycle. It then builds the backup workbook's full path and makes sure its
        /// folders exist. A missing channel, a zero test ID or an empty barcode returns with the
        /// holders only partly filled. Exceptions are logged and reported, not rethrown.
        /// </summary>
        private void initAUData(FixtureStatus fix)
        {
            // The holders are static, so they are reset here to drop values left by an earlier
            // fixture.
            NDCDATA.ALLndcdata = new List<Informationone>();
            Information.AllBattercode = new List<string>();
            Channel mainTestChl = new Channel();
            //循环通道数量
            NDCDATA.Chcounter = 0;
            //最大电流
            NDCDATA.Maxcounter = 0;
            //最大电流通道
            NDCDATA.MaxChID = 0;
            // Fixture IDs are 1-based, while the config list and DicChls are indexed from 0, so
            // FixtureID - 1 is used. The result also replaces the instance field
            // listFixtureConfig.
            listFixtureConfig = GetlistFixtureConfig(fix.FixtureID - 1);
            try
            {
                foreach (FixtureConfig config in listFixtureConfig)
                {
                    if (!EliminationNoStartChl(fix, config))
                    {
                        continue;
                    }

                    // The count includes each started channel reached, even if a later check in
                    // this iteration returns.
                    NDCDATA.Chcounter++;
                    // Per-channel data is exported before the channel lookup and barcode checks.
                    ExportaisleData(config, fix);
                    

                    Channel chl = LookForChl(fix.FixtureID, config);
                    // This is assigned before the null check. After the loop it holds the last
                    // started channel, or the default new Channel() when none started.
                    mainTestChl = chl;
                    if (chl == null)
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Send3, String.Format(Resource1.Export1Send11, config.Remark));
                        return;
                    }

                    uint dwTestId = GetTestID(fix, config);
                    // dwTestId is unsigned, so this test only catches zero.
                    if (dwTestId <= 0)
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Send3, String.Format(Resource1.Export1Send12, config.Remark));
                        LogFile.LogErr(string.Format("备份电芯条码失败，通道{0}获取测试ID失败", config.Remark));
                        return;
                    }

                    string barcode = GetBarcode(chl, dwTestId);
                    if (string.IsNullOrWhiteSpace(barcode))
                    {
                        SendTip(fix.FixtureID, Common.Log.Leaver.Send3, String.Format(Resource1.Export1Send13, config.Remark));
                        LogFile.LogErr(string.Format("查询电芯条码记录数为0，通道{0}查询barcode_history表失败", config.Remark));
                        return;
                    }

                    // For barcodes longer than 11 characters, batch is the six characters starting
                    // at index 5, which are the 6th to 11th characters. Each channel overwrites
                    // it, so the last qualifying barcode wins.
                    if (barcode.Length > 11)
                    {
                        Information.batch = barcode.Substring(5, 6);
                    }

                    Information.AllBattercode.Add(barcode);
                }

                Information._chlID = this.SplitChlCount;
                Information.TrayCode = fix.TrayCode;
                Information.Starttime = fix.BeginRunningStatusTime.ToString();
                Information.Endtime = fix.LastRtDataTime.ToString();
                // This uses mainTestChl, so it reflects the last started channel.
                Information.DevType = mainTestChl.DevType.ToString();

                getstepinfo(mainTestChl);
                // The stored cycle is one more than the fixture channel's Cycle value.
                Information.cycle = fix.DicChls[fix.FixtureID - 1].Cycle + 1;

                string Epoch = string.Empty;
                string Platform = string.Empty;
                // Epoch and Platform start empty and are filled by Setexcelfilename before they go
                // into the name.
                Setexcelfilename(ref Epoch, ref Platform);
                // This gives a 14-digit year-month-day-hour-minute-second stamp from
                // LastRtDataTime, with each part after the year padded to two digits, so month 3
                // becomes "03".
                string name = fix.LastRtDataTime.Year.ToString() + fix.LastRtDataTime.Month.ToString().PadLeft(2, '0') + fix.LastRtDataTime.Day.ToString().PadLeft(2, '0') + fix.LastRtDataTime.Hour.ToString().PadLeft(2, '0') + fix.LastRtDataTime.Minute.ToString().PadLeft(2, '0') + fix.LastRtDataTime.Second.ToString().PadLeft(2, '0');
                // The name is "Auto" + Epoch + stamp + Platform + "JIG" + fixture ID + ".xlsx".
                Information.Aufilename = "Auto" + Epoch + name + Platform + "JIG" + fix.FixtureID.ToString() + ".xlsx";
                int day;
                // Week of month is the day divided by 7, rounded up: day 7 gives 1, day 8 gives 2,
                // day 14 gives 2 and day 31 gives 5.
                if (fix.LastRtDataTime.Day % 7 == 0)
                {
                    day = fix.LastRtDataTime.Day / 7;
                }
                else
                {
                    day = fix.LastRtDataTime.Day / 7 + 1;
                }
                // The folder is named year and padded month followed by "_WeekN", for example
                // "…03_Week2".
                string foldname = fix.LastRtDataTime.Year.ToString() + fix.LastRtDataTime.Month.ToString().PadLeft(2, '0') + "_Week" + day.ToString();
                // The backup path is the BackUpPath folder, then the week folder, then the file
                // name.
                Information.Aufilename = _config.BackUpPath + "\\" + foldname + "\\" + Information.Aufilename;
                // The root folder is created first, then the week folder inside it.
                if (!Directory.Exists(_config.BackUpPath))
                {
                    Directory.CreateDirectory(_config.BackUpPath);
                }
                if (!Directory.Exists(_config.BackUpPath + "\\" + foldname))
                {
                    Directory.CreateDirectory(_config.BackUpPath + "\\" + foldname);
                }
            }
            catch (Exception e)
            {
                // Any failure, including directory creation, ends here after being logged and
                // reported. Holders set before the failure keep their new values.
                LogFile.LogErr(e.ToString());
                SendTip(fix.FixtureID, Common.Log.Leaver.Send3, String.Format(Resource1.Export1Send28, e.Message));
            }
        }
        #endregion
        
    }
}
