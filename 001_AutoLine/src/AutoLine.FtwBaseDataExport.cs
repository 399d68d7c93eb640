/*
 * Exports a fixture's recorded test data from its NDC files into DBF tables, and backs up
 * temperature and pressure series. ExportFTWBaseData splits the fixture's channel list into groups
 * of BaseDataFileCellCount. For each group it has CreateBaseDataDBF open a new DBF with a fixed
 * column layout, then writes one record per kept data point of every channel in that group.
 * BackUpFTWTemPress and BackUpMTW_5TemPress fill a DataGridView, used only as an in-memory table,
 * with one column per floor plus pressure and time, then copy it row by row into a single DBF.
 * Smaller helpers load barcodes, build backup names and folders, remap fixture numbers in MTW_5
 * mode, read live pressure and fetch the start step. Most export methods catch exceptions, report
 * them through SendTip and the error log, and return false.
 */
namespace AutoLine
{
    using Common;
    using Common.DBF;
    using Common.Ndc;
    using Common.Resource;
    using Network;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    public partial class AutoLine
    {
        /// <summary>
        /// Returns true once every channel group has been processed. The group loop runs Count /
        /// BaseDataFileCellCount + 1 times, so a trailing partial group still gets a file: with 20
        /// channels and 8 per file, groups 0, 1 and 2 cover channels 0-7, 8-15 and 16-19. Any
        /// exception is logged, shown as a tip and turned into false.
        /// </summary>
        private bool ExportFTWBaseData(FixtureStatus fix)
        {
            try
            {
                // GetChlConfig takes a zero-based fixture index, while FixtureID is one-based.
                List<FixtureConfig> chlConfig = this._config.GetChlConfig(fix.FixtureID - 1);
                List<StepVolt> stepVolts = new List<StepVolt>();
                bool checkStepVolt = false;
                StepVolt volt = new StepVolt();
                this.GetTestCount(fix, chlConfig);
                this.SendTip(fix.FixtureID, Common.Log.Leaver.eMessage, string.Format(Resource1.IntervalConfigValue, this.Config.ExportInterval));
                for (int i = 0; i < ((chlConfig.Count / this.BaseDataFileCellCount) + 1); i++)
                {
                    // Each group gets its own DbfFile, and Encoding.Default (the system ANSI code
                    // page) is used for the character fields.
                    DbfFile file = new DbfFile(Encoding.Default);
                    // When the file cannot be created, the whole group is skipped and no channel
                    // in it is read. The record must be built after this call, because DbfRecord
                    // takes the header columns that CreateBaseDataDBF has just added.
                    if (this.CreateBaseDataDBF(fix, i, ref file))
                    {
                        // The truncate flags let numbers with more digits than a column's width or
                        // decimals be cut down to fit, rather than rejected by the DBF writer.
                        DbfRecord record = new DbfRecord(file.Header)
                        {
                            AllowDecimalTruncate = true,
                            AllowIntegerTruncate = true
                        };
                        // Visits the channel indices i*N up to (i+1)*N-1, where N is
                        // BaseDataFileCellCount. For example, i = 1 and N = 8 gives 8..15. The
                        // break stops the last group at the end of the list.
                        for (int j = i * this.BaseDataFileCellCount; j < ((i + 1) * this.BaseDataFileCellCount); j++)
                        {
                            if (j >= chlConfig.Count)
                            {
                                break;
                            }
                            FixtureConfig config = chlConfig[j];
                            // Channels for which EliminationNoStartChl returns false write no rows
                            // at all.
                            if (this.EliminationNoStartChl(fix, config))
                            {
                                volt = new StepVolt();
                                // A new NdcFile is created and disposed for each channel, so no
                                // read position carries over between channels.
                                using (NdcFile ndc = new NdcFile())
                                {
                                    // The main data path is assigned only when the fixture has
                                    // recorded one for this channel index.
                                    if (fix.DicMainNdcPath.ContainsKey(j))
                                    {
                                        ndc.FilePathMain = fix.DicMainNdcPath[j];
                                    }
                                    if (!ndc.OpenFile(true))
                                    {
                                        this.SendTip(fix.FixtureID, Common.Log.Leaver.eErr, string.Format(Resource1.Byd8CH1Send3, j + 1));
                                        // One channel that cannot be opened ends the whole export
                                        // with false. Files already written stay on disk, and the
                                        // current file is closed here.
                                        file.Close();
                                        return false;
                                    }
                                    // The interval is taken from the configuration only when it
                                    // lies between 0 and the channel's data count. For example, an
                                    // interval of 10 on 500 points is used as is. An interval of
                                    // 600 on 500 points, or a negative one, logs and shows a
                                    // warning and falls back to 1, and so does a configured 0.
                                    int interval = 0;
                                    if ((this.Config.ExportInterval < 0) || (this.Config.ExportInterval > ndc.DataCount(0, 0, 0, 0)))
                                    {
                                        string msg = string.Format(Resource2.Export2Send2, this.Config.ExportInterval, ndc.DataCount(0, 0, 0, 0));
                                        LogFile.LogHit(msg);
                                        this.SendTip(fix.FixtureID, Common.Log.Leaver.eWarring, msg);
                                    }
                                    else
                                    {
                                        interval = (int)this.Config.ExportInterval;
                                    }
                                    if (interval <= 0)
                                    {
                                        interval = 1;
                                    }
                                    // GetSaveNumList returns the zero-based row indices to keep
                                    // for this interval. Rows whose index is not in it are skipped
                                    // in the loop below.
                                    List<uint> saveNumList = this.GetSaveNumList(ndc, interval);
                                    // These running values build the cumulative CAPACITY and
                                    // ENERGY columns. stepCap and stepEng hold the latest in-step
                                    // reading. totalCap and totalEng hold the sum of finished
                                    // steps in the current charge or discharge run.
                                    ChargeType chargeType = ChargeType.eUndef;
                                    ChargeType initCapChargeType = ChargeType.eUndef;
                                    double stepCap = 0.0;
                                    long stepInitCap = 0L;
                                    double totalCap = 0.0;
                                    long totalInitCap = 0L;
                                    double stepEng = 0.0;
                                    double totalEng = 0.0;
                                    uint lastStepID = 0;
                                    bool isNgCell = false;
                                    // k is zero-based, while Seek addresses rows from 1, which is
                                    // why every Seek below uses k + 1.
                                    for (uint k = 0; k < ndc.DataCount(0, 0, 0, 0); k++)
                                    {
                                        // Only device types from A2005HW upward produce rows. For
                                        // older types the loop passes over every row without
                                        // writing anything.
                                        if (this.DeviceType >= Common.DevType.type.A2005HW)
                                        {
                                            if ((interval != 0) && !saveNumList.Contains(k))
                                            {
                                                continue;
                                            }
                                            // A first Seek argument of 0 reads the main record of
                                            // the row. The Seek with 1 further down reads the
                                            // second record of the same row, from which
                                            // temperature and pressure are taken.
                                            ndc.Seek(0, (ulong)(k + 1), 0, 0);
                                            if (!ndc.IsOK())
                                            {
                                                continue;
                                            }
                                            // The current step range is passed to every unit
                                            // conversion of this row, so the same raw value can
                                            // display differently under different ranges.
                                            int range = ndc.CurStepRange();
                                            // When the step ID changes, the previous step's last
                                            // capacity and energy are added to the totals before
                                            // the new step's values are read. This is what makes
                                            // capacity continue across consecutive steps. For
                                            // example, a charge step ending at 1.2 followed by a
                                            // charge step reading 0.3 writes 1.5.
                                            if (lastStepID != ndc.StepID())
                                            {
                                                totalCap += stepCap;
                                                totalInitCap += stepInitCap;
                                                totalEng += stepEng;
                                                // When step voltage checking is on, the finished
                                                // step's voltage range is stored as a copy. The
                                                // check lastStepID > 0 skips the very first row,
                                                // which has no previous step.
                                                if (checkStepVolt && (lastStepID > 0))
                                                {
                                                    stepVolts.Add(volt.Clone());
                                                }
                                                // Starting the maximum at int.MinValue and the
                                                // minimum at int.MaxValue makes the first voltage of
                                                // the new step replace both.
                                                volt.MaxVol = int.MinValue;
                                                volt.MinVol = 0x7fffffff;
                                            }
                                            lastStepID = ndc.StepID();
                                            Common.StepType.type stepType = (Common.StepType.type)ndc.StepType();
                                            int index = 0;
                                            int cellNo = 0;
                                            // The lookup is repeated for every kept row. A channel
                                            // that cannot be found therefore shows one error tip
                                            // per row and writes no records.
                                            if (this.LookForChl(fix.FixtureID, config, false) == null)
                                            {
                                                this.SendTip(fix.FixtureID, Common.Log.Leaver.eErr, string.Format("备份电芯条码失败，通道{0}不存在", config.Remark));
                                                continue;
                                            }
                                            cellNo = GetCellNo(this.GetZwjDevID(fix.FixtureID, config.DevID), config.UnitID, config.ChlID);
                                            // The values are written by position, so their order
                                            // must match the columns added in CreateBaseDataDBF:
                                            // CELLNO, STATUS, CYCLICTIME, STEP, CURRENT, VOLTAGE,
                                            // CAPACITY and ENERGY, then STIME, DTIME, TEMP and
                                            // PRESSURE.
                                            record[index++] = cellNo.ToString();
                                            string stepTypeName = this.GetStepType(stepType);
                                            record[index++] = stepTypeName;
                                            // The cycle ID is written one-based.
                                            uint cycleID = ndc.CycleID() + 1;
                                            record[index++] = cycleID.ToString();
                                            Common.WorkType.type workType = Common.WorkType.ToType(ndc.WorkType());
                                            // STEP is written as 254 only for the channel's last
                                            // row, and only when that row's work type is eRestTest
                                            // or eRestTestBIS and IsNgCell254 is set. In that case
                                            // isNgCell is also raised for SetSingleStepVol. Every
                                            // other row takes the configured step number.
                                            if (((k + 1) != ndc.DataCount(0, 0, 0, 0)) || (((workType != Common.WorkType.type.eRestTest) && (workType != Common.WorkType.type.eRestTestBIS))
                                                || !this._config.IsNgCell254))
                                            {
                                                // A step ID between 1 and ListStepInfo.Count is
                                                // mapped through the fixture's step list. For
                                                // example, step 3 writes ListStepInfo[2].Item3. IDs
                                                // outside that range are written unchanged.
                                                if ((ndc.StepID() > 0) && (ndc.StepID() <= fix.ListStepInfo.Count))
                                                {
                                                    record[index++] = fix.ListStepInfo[((int)ndc.StepID()) - 1].Item3.ToString();
                                                }
                                                else
                                                {
                                                    record[index++] = ndc.StepID().ToString();
                                                }
                                            }
                                            else
                                            {
                                                isNgCell = true;
                                                record[index++] = "254";
                                            }
                                            record[index++] = this.ToDisplayValue(ndc.Curr(), Common.Unit.type.eHighCurr, range);
                                            record[index++] = this.ToDisplayValue(ndc.Volt(), Common.Unit.type.eHighVolt, range);
                                            // When the run switches between charge and discharge,
                                            // the totals are reset after the step-change addition
                                            // above. A discharge that follows a charge therefore
                                            // starts its cumulative capacity at zero, while a
                                            // second charge step continues the first.
                                            if (Common.StepType.IsCharge(stepType))
                                            {
                                                if (ChargeType.eCharge != chargeType)
                                                {
                                                    chargeType = ChargeType.eCharge;
                                                    totalCap = 0.0;
                                                    totalEng = 0.0;
                                                }
                                                stepCap = this.ToDisplayValueF(ndc.CCap(), Common.Unit.type.eCap, range);
                                                stepEng = this.ToDisplayValueF(ndc.CEng(), Common.Unit.type.eEng, range);
                                                // The written value is the total of earlier steps in
                                                // this run plus the current reading of this step.
                                                record[index++] = (totalCap + this.ToDisplayValueF(ndc.CCap(), Common.Unit.type.eCap, range)).ToString();
                                                record[index++] = (totalEng + this.ToDisplayValueF(ndc.CEng(), Common.Unit.type.eEng, range)).ToString();
                                            }
                                            else if (Common.StepType.IsDisCharge(stepType))
                                            {
                                                if (ChargeType.eDisCharge != chargeType)
                                                {
                                                    chargeType = ChargeType.eDisCharge;
                                                    totalCap = 0.0;
                                                    totalEng = 0.0;
                                                }
                                                stepCap = this.ToDisplayValueF(ndc.DCap(), Common.Unit.type.eCap, range);
                                                stepEng = this.ToDisplayValueF(ndc.DEng(), Common.Unit.type.eEng, range);
                                                record[index++] = (totalCap + this.ToDisplayValueF(ndc.DCap(), Common.Unit.type.eCap, range)).ToString();
                                                record[index++] = (totalEng + this.ToDisplayValueF(ndc.DEng(), Common.Unit.type.eEng, range)).ToString();
                                            }
                                            else
                                            {
                                                // Rest and other steps write the running totals
                                                // unchanged. They also zero the step values, so the
                                                // next step change adds nothing for them.
                                                stepCap = 0.0;
                                                stepEng = 0.0;
                                                record[index++] = totalCap.ToString();
                                                record[index++] = totalEng.ToString();
                                            }
                                            record[index++] = ndc.ATimeStr();
                                            // TestTime is in milliseconds and is converted to
                                            // seconds, so 12500 becomes 12.5. Going through
                                            // int.Parse means a value above int.MaxValue throws,
                                            // and the catch below then ends the export with false.
                                            double testTime = int.Parse(ndc.TestTime().ToString()) / 1000.0;
                                            record[index++] = testTime.ToString();
                                            if (checkStepVolt)
                                            {
                                                uint ctrl = 0;
                                                long initCap = 0L;
                                                // GetAddInitCap updates the initial-capacity run
                                                // state through its ref arguments, in the same way
                                                // the capacity totals above are kept.
                                                initCap = this.GetAddInitCap(ndc, stepType, ref initCapChargeType, ref totalInitCap, ref stepInitCap, this._config.IsAddCap);
                                                ctrl = (uint)this.FilterCtrl(fix, ndc);
                                                this.SetSingleStepVol(fix, ref volt, ctrl, ndc.Volt(), ndc.WorkType(), isNgCell, initCap);
                                            }
                                            ndc.Seek(1, (ulong)(k + 1), 0, 0);
                                            if (ndc.IsOK())
                                            {
                                                // Temperature is read from the low 32 bits of CCap
                                                // in the second record.
                                                int data = (int)long.Parse(((ndc.CCap() & 0xffffffffL)).ToString());
                                                record[index++] = this.ToDisplayValue(data, Common.Unit.type.eTemp, range);
                                                // The PRESSURE value is written only in the modes
                                                // where CreateBaseDataDBF added that column, which
                                                // keeps the positions aligned.
                                                if (this.StartModee != Common.SystemSet.StartMode.eFTWTypeThree)
                                                {
                                                    // Pressure is read from the high 32 bits of CEng,
                                                    // using integer division by 10, so 1234 becomes 123.
                                                    int press = (int)long.Parse((((ndc.CEng() >> 0x20) & 0xffffffffL)).ToString()) / 10;
                                                    record[index++] = press.ToString();
                                                }
                                            }
                                            file.Write(record, true);
                                        }
                                    }
                                }
                                // Stores the voltage range of the channel's final step, which no
                                // step change follows.
                                if (checkStepVolt)
                                {
                                    stepVolts.Add(volt.Clone());
                                }
                            }
                        }
                        // Each group's file is closed after all of its channels have been written.
                        file.Close();
                    }
                }
            }
            catch (Exception exception)
            {
                Common.LogFile.LogErr(exception.ToString());
                this.SendTip(fix.FixtureID, Common.Log.Leaver.eErr, string.Format(Resource1.Export1Send27, exception.Message));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Loads barcodes from the formation's cell barcode file, but only when the fixture has
        /// none yet, so repeated calls do not reload them. It returns false, with fix.Errorr set,
        /// when the file yields no barcodes or loading throws. The retest flag is taken from the
        /// first barcode.
        /// </summary>
        public bool RepeatGetBarcode(ref FixtureStatus fix)
        {
            try
            {
                if (fix.ListBarcode.Count == 0)
                {
                    List<Common.BarcodeDefine> collection = new List<Common.BarcodeDefine>();
                    int fixID = fix.FixtureID;
                    // In MTW_5 mode the section number is remapped. For example, fixture 13 reads
                    // section "Fixture15".
                    if (this.StartModee == Common.SystemSet.StartMode.eFTWMTW_5)
                    {
                        fixID = this.GetFTWFixID(fix.FixtureID);
                    }
                    string sectionName = "Fixture" + fixID.ToString();
                    string path = this.DefaultFormPath + fix.FormationName;
                    collection = Common.BarcodeFile.LoadBarcode(Common.SystemSet.BarcodeFileType.eCellFile, path, sectionName, (int)this.BarcodeCountEachUnit, false);
                    if (collection.Count == 0)
                    {
                        fix.Errorr = string.Format(Resource.FTW0Send1);
                        this.SendTip(fix.FixtureID, Common.Log.Leaver.eErr, fix.Errorr);
                        return false;
                    }
                    fix.ListBarcode = collection;
                    fix.Retest = collection[0].Retest;
                }
                return true;
            }
            catch (Exception exception)
            {
                fix.Errorr = string.Format(Resource1.FTW1Send1, exception.Message);
                this.SendTip(fix.FixtureID, Common.Log.Leaver.eErr, fix.Errorr);
                Common.LogFile.LogErr(exception.ToString());
                return false;
            }
        }

        /// <summary>
        /// Opens the group's DBF with FileMode.Create, which replaces any existing file, and adds
        /// the columns that ExportFTWBaseData fills by position. Decimal places come from the
        /// system unit settings, with defaults chosen by start mode. Heat pipe modes default to 4
        /// for all four values, and other modes default to 2, 2, 4 and 2. In eFTWTypeFour, a failed
        /// parse leaves current, voltage and energy at 0 decimals, because TryParse sets its out
        /// value to 0, while capacity falls back to 4.
        /// </summary>
        public bool CreateBaseDataDBF(FixtureStatus fix, int iFloor, ref DbfFile odbf)
        {
            try
            {
                int currDecimals;
                int voltDecimals;
                int capDecimals;
                int engDecimals;
                if ((this.StartModee == Common.SystemSet.StartMode.eHeatPipeFTW) || (this.StartModee == Common.SystemSet.StartMode.eHeatPipe2FTW)
                            || (this.StartModee == Common.SystemSet.StartMode.eHeatPipeFTW))
                {
                    if (!int.TryParse(this._sysConfig.SysUnit.RadioCurr, out currDecimals))
                    {
                        currDecimals = 4;
                    }
                    if (!int.TryParse(this._sysConfig.SysUnit.RadioVolt, out voltDecimals))
                    {
                        voltDecimals = 4;
                    }
                    if (!int.TryParse(this._sysConfig.SysUnit.RadioCap, out capDecimals))
                    {
                        capDecimals = 4;
                    }
                    if (!int.TryParse(this._sysConfig.SysUnit.RadioEng, out engDecimals))
                    {
                        engDecimals = 4;
                    }
                }
                else if (this.StartModee == Common.SystemSet.StartMode.eFTWTypeFour)
                {
                    int.TryParse(this._sysConfig.SysUnit.RadioCurr, out currDecimals);
                    int.TryParse(this._sysConfig.SysUnit.RadioVolt, out voltDecimals);
                    if (!int.TryParse(this._sysConfig.SysUnit.RadioCap, out capDecimals))
                    {
                        capDecimals = 4;
                    }
                    int.TryParse(this._sysConfig.SysUnit.RadioEng, out engDecimals);
                }
                else
                {
                    if (!int.TryParse(this._sysConfig.SysUnit.RadioCurr, out currDecimals))
                    {
                        currDecimals = 2;
                    }
                    if (!int.TryParse(this._sysConfig.SysUnit.RadioVolt, out voltDecimals))
                    {
                        voltDecimals = 2;
                    }
                    if (!int.TryParse(this._sysConfig.SysUnit.RadioCap, out capDecimals))
                    {
                        capDecimals = 4;
                    }
                    if (!int.TryParse(this._sysConfig.SysUnit.RadioEng, out engDecimals))
                    {
                        engDecimals = 2;
                    }
                }
                string path = string.Empty;
                string fileFolder = string.Empty;
                // The group's cell range is end-exclusive and matches the export loop. For
                // example, iFloor 2 with 8 per file gives 16 up to 24.
                int cellIndexStart = iFloor * this.BaseDataFileCellCount;
                int cellIndexEnd = (iFloor + 1) * this.BaseDataFileCellCount;
                // A null path from DataPath makes the method return false without creating
                // anything, and ExportFTWBaseData then skips the group.
                if ((path = this.DataPath(fix, cellIndexStart, cellIndexEnd, ref fileFolder)) == null)
                {
                    return false;
                }
                if (!Directory.Exists(fileFolder))
                {
                    Directory.CreateDirectory(fileFolder);
                }
                odbf.Open(path, FileMode.Create);
                odbf.Header.AddColumn(new DbfColumn("CELLNO", DbfColumn.DbfColumnType.Number, 6, 0));
                odbf.Header.AddColumn(new DbfColumn("STATUS", DbfColumn.DbfColumnType.Character, 8, 0));
                odbf.Header.AddColumn(new DbfColumn("CYCLICTIME", DbfColumn.DbfColumnType.Number, 6, 0));
                odbf.Header.AddColumn(new DbfColumn("STEP", DbfColumn.DbfColumnType.Number, 6, 0));
                odbf.Header.AddColumn(new DbfColumn("CURRENT", DbfColumn.DbfColumnType.Number, 20, currDecimals));
                odbf.Header.AddColumn(new DbfColumn("VOLTAGE", DbfColumn.DbfColumnType.Number, 20, voltDecimals));
                odbf.Header.AddColumn(new DbfColumn("CAPACITY", DbfColumn.DbfColumnType.Number, 20, capDecimals));
                odbf.Header.AddColumn(new DbfColumn("ENERGY", DbfColumn.DbfColumnType.Number, 20, engDecimals));
                odbf.Header.AddColumn(new DbfColumn("STIME", DbfColumn.DbfColumnType.Character, 30, 0));
                odbf.Header.AddColumn(new DbfColumn("DTIME", DbfColumn.DbfColumnType.Number, 11, 0));
                odbf.Header.AddColumn(new DbfColumn("TEMP", DbfColumn.DbfColumnType.Number, 20, 2));
                // PRESSURE is left out in eFTWTypeThree, matching the mode check in
                // ExportFTWBaseData.
                if (this.StartModee != Common.SystemSet.StartMode.eFTWTypeThree)
                {
                    odbf.Header.AddColumn(new DbfColumn("PRESSURE", DbfColumn.DbfColumnType.Number, 20, 2));
                }
                // The dQdV block of columns is added only for ePulsePower with bIsDQDV set.
                if ((this.StartModee == Common.SystemSet.StartMode.ePulsePower) && this._config.bIsDQDV)
                {
                    odbf.Header.AddColumn(new DbfColumn("dQdV", DbfColumn.DbfColumnType.Number, 20, 6));
                    odbf.Header.AddColumn(new DbfColumn("DTCHECK", DbfColumn.DbfColumnType.Character, 10, 0));
                    odbf.Header.AddColumn(new DbfColumn("VSTART", DbfColumn.DbfColumnType.Number, 20, 4));
                    odbf.Header.AddColumn(new DbfColumn("DQDVSTART", DbfColumn.DbfColumnType.Number, 20, 6));
                    odbf.Header.AddColumn(new DbfColumn("VMAX", DbfColumn.DbfColumnType.Number, 20, 4));
                    odbf.Header.AddColumn(new DbfColumn("DQDVMAX", DbfColumn.DbfColumnType.Number, 20, 6));
                    odbf.Header.AddColumn(new DbfColumn("VEND", DbfColumn.DbfColumnType.Number, 20, 4));
                    odbf.Header.AddColumn(new DbfColumn("DQDVEND", DbfColumn.DbfColumnType.Number, 20, 6));
                    odbf.Header.AddColumn(new DbfColumn("AREADQDV1", DbfColumn.DbfColumnType.Number, 20, 4));
                    odbf.Header.AddColumn(new DbfColumn("AREADQDV2", DbfColumn.DbfColumnType.Number, 20, 4));
                    odbf.Header.AddColumn(new DbfColumn("DQDVTEMP1", DbfColumn.DbfColumnType.Number, 20, 4));
                    odbf.Header.AddColumn(new DbfColumn("DQDVPRESS1", DbfColumn.DbfColumnType.Number, 20, 4));
                }
                return true;
            }
            catch (Exception exception)
            {
                fix.Errorr = string.Format(Resource1.FTW1Send2, exception.Message);
                this.SendTip(fix.FixtureID, Common.Log.Leaver.eErr, fix.Errorr);
                Common.LogFile.LogErr(exception.ToString());
                return false;
            }
        }

        /// <summary>
        /// Returns the formation type derived from the step file name. When the name cannot be
        /// obtained, it sets fix.Errorr, shows an error tip and returns an empty string.
        /// </summary>
        public string GetFTWTestType(FixtureStatus fix)
        {
            string str = string.Empty;
            string fileName = string.Empty;
            if (!this.GetStepFileName(fix, ref fileName))
            {
                fix.Errorr = string.Format("获取工步文件名失败");
                this.SendTip(fix.FixtureID, Common.Log.Leaver.eErr, fix.Errorr);
                return str;
            }
            str = Common.Step.GetFormationByStepName(fileName);
            return str;
        }

        /// <summary>
        /// The file name is the computer ID, the fixture number without padding, and a two-digit
        /// group number. These are followed by the last digit of the year, the month as one hex
        /// digit, and two digits each for day, hour and minute. For example, Index 10 with 8 cells
        /// per file gives group "02", and month 11 is written as "B". strStartTime must split on
        /// '-', space and ':' into at least five integer parts, otherwise int.Parse or the indexing
        /// throws to the caller.
        /// </summary>
        private void SetFileNameFTW(FixtureStatus fix, FixtureConfig item, string strStartTime, string strTestName, ref string strFileName, ref string strPath)
        {
            strFileName = Common.ComputerName.GetAtlComID(false);
            int nFixID = fix.FixtureID;
            if (this.StartModee == Common.SystemSet.StartMode.eFTWMTW_5)
            {
                nFixID = this.GetFTWFixID(fix.FixtureID);
            }
            strFileName = strFileName + string.Format("{0:0}", nFixID);
            strFileName = strFileName + string.Format("{0:00}", (item.Index / this.BaseDataFileCellCount) + 1);
            string[] timeParts = strStartTime.Split(new string[] { "-", " ", ":" }, StringSplitOptions.None);
            int year = int.Parse(timeParts[0]);
            int month = int.Parse(timeParts[1]);
            int day = int.Parse(timeParts[2]);
            int hour = int.Parse(timeParts[3]);
            int minute = int.Parse(timeParts[4]);
            strFileName = strFileName + string.Format("{0}{1:X}{2:00}{3:00}{4:00}", ((year % 10)), month, day, hour, minute);
            // An empty backup path is replaced with the default and stored back into the
            // configuration, so later calls use it as well.
            if (string.IsNullOrWhiteSpace(this._config.BackUpPath))
            {
                this._config.BackUpPath = @"D:\backupdata";
            }
            // The folder is BackUpPath\testName\ followed by the four-digit year and the two-digit
            // month and day.
            strPath = this._config.BackUpPath + @"\" + strTestName + @"\";
            strPath = strPath + string.Format("{0}{1:00}{2:00}", year, month, day);
        }

        /// <summary>
        /// Only in eFTWMTW_5 mode, fixture numbers above 12 are shifted up by 2. Fixture 12 stays
        /// 12, and 13 becomes 15.
        /// </summary>
        public int GetFTWFixID(int nFixID)
        {
            if ((this.StartModee == Common.SystemSet.StartMode.eFTWMTW_5) && (nFixID > 12))
            {
                return (nFixID + 2);
            }
            return nFixID;
        }

        /// <summary>
        /// Writes one table with F + 3 columns, where F is FloorCountEachFix: TEMP1 to TEMP(F+1),
        /// then PRESSURE and STIME. This matches the grid's ColumnCount. Each floor reads a single
        /// channel's data into grid column k, and the grid's row count grows to the longest floor.
        /// An unreadable second record aborts the whole backup with false, and the finally block
        /// closes the file on every path.
        /// </summary>
        private bool BackUpFTWTemPress(FixtureStatus fix, List<FixtureConfig> ListFixtureConfig)
        {
            DbfFile file = new DbfFile(Encoding.Default);
            try
            {
                string filePath = this.DefaultFormPath + fix.FormationName + @"\HotTrayTempPressureTable.DBF";
                file.Open(filePath, FileMode.Create);
                for (int j = 0; j < (this._config.FloorCountEachFix + 1); j++)
                {
                    file.Header.AddColumn(new DbfColumn(string.Format("TEMP{0}", j + 1), DbfColumn.DbfColumnType.Number, 11, 2));
                }
                file.Header.AddColumn(new DbfColumn("PRESSURE", DbfColumn.DbfColumnType.Number, 0x15, 2));
                file.Header.AddColumn(new DbfColumn("STIME", DbfColumn.DbfColumnType.Character, 0x22, 0));
                DbfRecord record = new DbfRecord(file.Header)
                {
                    AllowDecimalTruncate = true
                };
                DataGridView view = new DataGridView();
                view.ColumnCount = ((this._config.FloorCountEachFix + 1) + 2);
                view.AllowUserToAddRows = false;
                for (int k = 0; k < this._config.FloorCountEachFix; k++)
                {
                    // Floor k covers channels k*FloorChlCount up to (k+1)*FloorChlCount-1. For
                    // example, with 4 channels per floor, floor 1 covers channels 4 to 7.
                    int chlIndex = k * this._config.FloorChlCount;
                    int nID = fix.FixtureID;
                    nID = this.GetFTWFixID(fix.FixtureID);
                    LogFile.LogHit(string.Format("导出夹具{0}，层板{1}：通道{2}--{3}的温度和压力测试数据", new object[] { nID, k + 1, chlIndex + 1, (k + 1) * this._config.FloorChlCount }));
                    using (NdcFile ndc = new NdcFile())
                    {
                        int failCount = 0;
                        // The search stops at the first channel whose last record is not a rest
                        // test. The NdcFile then stays on that channel, or on the last one tried
                        // if none matched, and that channel supplies the floor's data.
                        for (int m = chlIndex; m <= ((chlIndex + this._config.FloorChlCount) - 1); m++)
                        {
                            if (fix.DicMainNdcPath.ContainsKey(m))
                            {
                                ndc.FilePathMain = fix.DicMainNdcPath[m];
                            }
                            if (ndc.OpenFile(true) && (ndc.DataCount(0, 0, 0, 0) > 0))
                            {
                                ndc.Seek(0, ndc.DataCount(0, 0, 0, 0), 0, 0);
                                if (ndc.IsOK())
                                {
                                    Common.WorkType.type workType = Common.WorkType.ToType(ndc.WorkType());
                                    if ((workType != Common.WorkType.type.eRestTest) && (workType != Common.WorkType.type.eRestTestBIS))
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                failCount++;
                            }
                        }
                        // A floor is reported and skipped only when every one of its channels
                        // failed to open or had no data.
                        if (failCount == this._config.FloorChlCount)
                        {
                            this.SendTip(fix.FixtureID, Common.Log.Leaver.eMessage, string.Format(Resource1.Export1Send15, k + 1));
                        }
                        else
                        {
                            int dataCount = (int)ndc.DataCount(0, 0, 0, 0);
                            LogFile.LogHit(string.Format("<==BackUpMiniCellTemPress() ndc.DataCount(0):{0}", dataCount));
                            if (dataCount > view.RowCount)
                            {
                                view.RowCount = dataCount;
                            }
                            for (uint i = 0; i < ndc.DataCount(0, 0, 0, 0); i++)
                            {
                                if (this.DeviceType >= Common.DevType.type.A2005HW)
                                {
                                    ndc.Seek(1, (ulong)(i + 1), 0, 0);
                                    if (!ndc.IsOK())
                                    {
                                        this.SendTip(fix.FixtureID, Common.Log.Leaver.eErr, Resource.Export0Send25);
                                        return false;
                                    }
                                    // The last floor also fills the extra temperature column k+1
                                    // from the high 32 bits of CCap. Only the other floors write
                                    // pressure and time, so each later floor overwrites the
                                    // pressure and STIME values that an earlier floor wrote in the
                                    // same row.
                                    if (k == (this._config.FloorCountEachFix - 1))
                                    {
                                        view.Rows[(int)i].Cells[k].Value = this.SysUnit.ToDisplayTempStr(((ndc.CCap() & 0xffffffffL)).ToString(), false);
                                        view.Rows[(int)i].Cells[k + 1].Value = this.SysUnit.ToDisplayTempStr((((ndc.CCap() >> 0x20) & 0xffffffffL)).ToString(), false);
                                    }
                                    else
                                    {
                                        view.Rows[(int)i].Cells[k].Value = this.SysUnit.ToDisplayTempStr(((ndc.CCap() & 0xffffffffL)).ToString(), false);
                                        // Pressure here is the high 32 bits of CEng divided by
                                        // 10.0, so 1234 becomes 123.4.
                                        view.Rows[(int)i].Cells[this._config.FloorCountEachFix + 1].Value = (double)(long.Parse((((ndc.CEng() >> 0x20) & 0xffffffffL)).ToString()) / 10.0);
                                        // Time comes from the main record, so Seek switches back
                                        // to record 0 of the same row after the auxiliary values
                                        // have been read.
                                        ndc.Seek(0, (ulong)(i + 1), 0, 0);
                                        view.Rows[(int)i].Cells[this._config.FloorCountEachFix + 2].Value = ndc.ATimeStr();
                                    }
                                }
                            }
                        }
                    }
                }
                // Copies the grid into the DBF row by row. Each value is fitted to the field's
                // current length minus 3 by JudgeStringLimitLength. Empty cells, such as those of
                // a floor with fewer rows than the longest one, are written as "0".
                for (int j = 0; j < view.RowCount; j++)
                {
                    for (int n = 0; n < view.ColumnCount; n++)
                    {
                        if (view.Rows[j].Cells[n].Value != null)
                        {
                            int maxLength = record[n].Length - 3;
                            string dataString = view.Rows[j].Cells[n].Value.ToString();
                            record[n] = this.JudgeStringLimitLength(dataString, maxLength);
                            continue;
                        }
                        record[n] = "0";
                    }
                    file.Write(record, true);
                }
            }
            catch (Exception exception)
            {
                Common.LogFile.LogErr(exception.ToString());
                this.SendTip(fix.FixtureID, Common.Log.Leaver.eErr, string.Format(Resource1.Export1Send16, exception.Message));
                return false;
            }
            finally
            {
                file.Close();
            }
            return true;
        }

        /// <summary>
        /// Builds the same table as BackUpFTWTemPress, but chooses channels, temperature and
        /// pressure differently. Floor k tries channel k and then channel k + F, where F is
        /// FloorCountEachFix. For example, with F = 4, floor 1 tries channels 1 and 5. Temperature
        /// comes from Temp(), the last floor's extra column from bits 16 to 31 of CCap, and
        /// pressure from GetPress applied to DEng.
        /// </summary>
        private bool BackUpMTW_5TemPress(FixtureStatus fix, List<FixtureConfig> ListFixtureConfig)
        {
            DbfFile file = new DbfFile(Encoding.Default);
            try
            {
                string filePath = this.DefaultFormPath + fix.FormationName + @"\HotTrayTempPressureTable.DBF";
                file.Open(filePath, FileMode.Create);
                for (int j = 0; j < (this._config.FloorCountEachFix + 1); j++)
                {
                    file.Header.AddColumn(new DbfColumn(string.Format("TEMP{0}", j + 1), DbfColumn.DbfColumnType.Number, 11, 2));
                }
                file.Header.AddColumn(new DbfColumn("PRESSURE", DbfColumn.DbfColumnType.Number, 0x15, 2));
                file.Header.AddColumn(new DbfColumn("STIME", DbfColumn.DbfColumnType.Character, 0x22, 0));
                DbfRecord record = new DbfRecord(file.Header)
                {
                    AllowDecimalTruncate = true
                };
                DataGridView view = new DataGridView();
                view.ColumnCount = ((this._config.FloorCountEachFix + 1) + 2);
                view.AllowUserToAddRows = false;
                for (int k = 0; k < this._config.FloorCountEachFix; k++)
                {
                    int chlIndex = k;
                    int nID = fix.FixtureID;
                    nID = this.GetFTWFixID(fix.FixtureID);
                    LogFile.LogHit(string.Format("导出夹具{0}，层板{1}：通道{2}--{3}的温度和压力测试数据", new object[] { nID, k + 1, chlIndex + 1, (k + 1) * this._config.FloorChlCount }));
                    using (NdcFile ndc = new NdcFile())
                    {
                        int failCount = 0;
                        // The step of F means the loop runs at most twice: once for m = k and once
                        // for m = k + F.
                        for (int m = chlIndex; m <= (chlIndex + this._config.FloorCountEachFix); m += this._config.FloorCountEachFix)
                        {
                            if (fix.DicMainNdcPath.ContainsKey(m))
                            {
                                ndc.FilePathMain = fix.DicMainNdcPath[m];
                            }
                            if (ndc.OpenFile(true) && (ndc.DataCount(0, 0, 0, 0) > 0))
                            {
                                ndc.Seek(0, ndc.DataCount(0, 0, 0, 0), 0, 0);
                                if (ndc.IsOK())
                                {
                                    Common.WorkType.type workType = Common.WorkType.ToType(ndc.WorkType());
                                    if ((workType != Common.WorkType.type.eRestTest) && (workType != Common.WorkType.type.eRestTestBIS))
                                    {
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                failCount++;
                            }
                        }
                        if (failCount == this._config.FloorChlCount)
                        {
                            this.SendTip(fix.FixtureID, Common.Log.Leaver.eMessage, string.Format(Resource1.Export1Send15, k + 1));
                        }
                        else
                        {
                            int dataCount = (int)ndc.DataCount(0, 0, 0, 0);
                            LogFile.LogHit(string.Format("<==BackUpMiniCellTemPress() ndc.DataCount(0):{0}", dataCount));
                            if (dataCount > view.RowCount)
                            {
                                view.RowCount = dataCount;
                            }
                            for (uint i = 0; i < ndc.DataCount(0, 0, 0, 0); i++)
                            {
                                if (this.DeviceType >= Common.DevType.type.A2005HW)
                                {
                                    ndc.Seek(1, (ulong)(i + 1), 0, 0);
                                    if (!ndc.IsOK())
                                    {
                                        this.SendTip(fix.FixtureID, Common.Log.Leaver.eErr, Resource.Export0Send25);
                                        return false;
                                    }
                                    if (k == (this._config.FloorCountEachFix - 1))
                                    {
                                        view.Rows[(int)i].Cells[k].Value = this.SysUnit.ToDisplayTempStr(ndc.Temp().ToString(), false);
                                        view.Rows[(int)i].Cells[k + 1].Value = this.SysUnit.ToDisplayTempStr((((ndc.CCap() >> 0x10) & 0xffffL)).ToString(), false);
                                    }
                                    else
                                    {
                                        view.Rows[(int)i].Cells[k].Value = this.SysUnit.ToDisplayTempStr(ndc.Temp().ToString(), false);
                                        view.Rows[(int)i].Cells[this._config.FloorCountEachFix + 1].Value = this.GetPress(ndc.DEng()).ToString();
                                        ndc.Seek(0, (ulong)(i + 1), 0, 0);
                                        view.Rows[(int)i].Cells[this._config.FloorCountEachFix + 2].Value = ndc.ATimeStr();
                                    }
                                }
                            }
                        }
                    }
                }
                // Same grid-to-DBF copy as in BackUpFTWTemPress, with empty cells written as "0".
                for (int j = 0; j < view.RowCount; j++)
                {
                    for (int n = 0; n < view.ColumnCount; n++)
                    {
                        if (view.Rows[j].Cells[n].Value != null)
                        {
                            int maxLength = record[n].Length - 3;
                            string dataString = view.Rows[j].Cells[n].Value.ToString();
                            record[n] = this.JudgeStringLimitLength(dataString, maxLength);
                            continue;
                        }
                        record[n] = "0";
                    }
                    file.Write(record, true);
                }
            }
            catch (Exception exception)
            {
                Common.LogFile.LogErr(exception.ToString());
                this.SendTip(fix.FixtureID, Common.Log.Leaver.eErr, string.Format(Resource1.Export1Send16, exception.Message));
                return false;
            }
            finally
            {
                file.Close();
            }
            return true;
        }

        /// <summary>
        /// Reads live pressure from the high 32 bits of CEng on the first auxiliary channel of the
        /// fixture's first configured channel, without any scaling. The device number is (nFixID -
        /// 1) / FixCountEachDev + 1, so fixture 6 with 4 fixtures per device gives device 2. It
        /// returns 0 when there is no configuration, no channel or no auxiliary channel, or when an
        /// exception is logged.
        /// </summary>
        public double GetFtwPress(int nFixID)
        {
            double press = 0.0;
            try
            {
                byte nDevNo = (byte)((((nFixID - 1) / this.Config.FixCountEachDev) + 1));
                List<FixtureConfig> chlConfig = this.Config.GetChlConfig(nFixID - 1);
                if (chlConfig.Count > 0)
                {
                    Common.Channel channel = this.Client.LookForChl(this.DeviceType, nDevNo, (int)chlConfig[0].UnitID, chlConfig[0].ChlID);
                    if ((channel != null) && (channel.ListAuxChl.Count > 0))
                    {
                        press = (int)((channel.ListAuxChl[0].CEng >> 0x20) & 0xffffffffL);
                    }
                }
                return press;
            }
            catch (Exception exception)
            {
                LogFile.LogErr("GetFtwPress() Exception:" + exception.ToString());
                return press;
            }
        }

        /// <summary>
        /// Returns a new, empty Step when no step file path is found. Otherwise it returns the step
        /// that GetStepInFolder finds in that path.
        /// </summary>
        private Common.Step GetMTW_5StartStep(FixtureStatus fix)
        {
            Common.Step step = new Common.Step();
            string stepFilePath = string.Empty;
            stepFilePath = this.GetStepPath(fix);
            if (string.IsNullOrWhiteSpace(stepFilePath))
            {
                return step;
            }
            return this.GetStepInFolder(fix, stepFilePath);
        }
    }
}
