/*
 * Build computes the cycle statistics once into _cycles, then writes the sheets of the chosen
 * export type; Save builds the workbook and writes it to a file. WriteSteps, WriteCycles and
 * WriteFormation read only _cycles, while WriteRecords, WriteAux and WriteSimulation seek through
 * the data file record by record. The General layout stacks test info, cycles and steps on one
 * sheet by starting each writer one row after the row the previous one returned. Progress goes 0,
 * then 10 after the statistics, up to 90 while records are written, 95 when the workbook is built
 * and 100 after saving.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Common;
using Common.Nda;
using Common.Ndc;
using Common.Resource;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace BTSDALib.Export
{
    /// <summary>
    /// Writes a data file as a workbook, one layout per report kind:
    /// Layer - records, steps and cycles on a sheet each (aux channels on their own sheet when
    /// ExportAux is set, records split over more sheets past ExcelMaxRow rows);
    /// General - test information, cycles and steps one under the other on one sheet;
    /// Custom - the records in the units the user chose (SysUnit);
    /// HuaCheng - the formation steps in mAh and V;
    /// WorkSimulation - the records with their power (positive for discharge when IsSimAsDC);
    /// CycleReport - the cycles with efficiency and capacity retention.
    /// Values are base units (V, A, Ah, Wh, s, degree C) unless the header gives another unit.
    /// </summary>
    public class NdaReport
    {
        public const string SheetRecord = "Record";
        public const string SheetStep = "Step";
        public const string SheetCycle = "Cycle";
        public const string SheetAux = "Aux";
        public const string SheetGeneral = "General";
        public const string SheetFormation = "Formation";
        public const string SheetSimulation = "Simulation";

        private readonly NdaFile _file;
        private readonly SysConfigParam _sysConfig;
        private readonly string _clientVersion;
        /// <summary>
        /// Filled by Build before any writer runs; the step, cycle and formation writers depend on
        /// it.
        /// </summary>
        private List<Common.Nda.Curve.CycleParam> _cycles;
        /// <summary>
        /// Starts at -1 so that the first SetProgress(0) is always raised.
        /// </summary>
        private int _progress = -1;

        /// <summary>
        /// Export progress in percent; raised when it changes.
        /// </summary>
        public event Action<int> Progress;

        public NdaReport(NdaFile file, SysConfigParam sysConfig, string clientVersion)
        {
            _file = file;
            // A null config is replaced by a default one, and Init is called on whichever config
            // is used.
            _sysConfig = sysConfig ?? new SysConfigParam();
            _sysConfig.Init();
            _clientVersion = clientVersion ?? string.Empty;
        }

        /// <summary>
        /// Builds the workbook of the given kind and writes it to strPath.
        /// </summary>
        public void Save(SystemDA.ExportType exportType, string strPath)
        {
            XSSFWorkbook workbook = Build(exportType);
            // FileMode.Create overwrites an existing file at strPath.
            using (FileStream fs = new FileStream(strPath, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(fs);
            }
            SetProgress(100);
        }

        public XSSFWorkbook Build(SystemDA.ExportType exportType)
        {
            XSSFWorkbook workbook = new XSSFWorkbook();
            SetProgress(0);
            NdcFile.CycleStatisticsCnd cnd = new NdcFile.CycleStatisticsCnd();
            // Uses default statistics conditions and is recomputed on every Build, so each build
            // reflects the file as it is at that moment.
            _cycles = _file.CycleStatisticsEx(cnd);
            SetProgress(10);
            switch (exportType)
            {
                // OhterData gets the same layout as Layer.
                case SystemDA.ExportType.OhterData:
                case SystemDA.ExportType.Layer:
                    WriteRecords(workbook, SheetRecord, false);
                    WriteSteps(workbook.CreateSheet(SheetStep), 0);
                    WriteCycles(workbook.CreateSheet(SheetCycle), 0, false);
                    if (_sysConfig.SysDA.ExportAux)
                    {
                        WriteAux(workbook.CreateSheet(SheetAux));
                    }
                    break;
                case SystemDA.ExportType.General:
                    {
                        ISheet sheet = workbook.CreateSheet(SheetGeneral);
                        int row = WriteTestInfo(sheet, 0);
                        // Each block starts one row below the last row the previous block wrote,
                        // which leaves a blank row between blocks.
                        row = WriteCycles(sheet, row + 1, false);
                        WriteSteps(sheet, row + 1);
                        break;
                    }
                case SystemDA.ExportType.Custom:
                    WriteRecords(workbook, SheetRecord, true);
                    break;
                case SystemDA.ExportType.HuaCheng:
                    WriteFormation(workbook.CreateSheet(SheetFormation));
                    break;
                case SystemDA.ExportType.WorkSimulation:
                    WriteSimulation(workbook.CreateSheet(SheetSimulation));
                    break;
                case SystemDA.ExportType.CycleReport:
                    WriteCycles(workbook.CreateSheet(SheetCycle), 0, true);
                    break;
                default:
                    // An unknown type throws out of Build, so Save never opens or writes the file.
                    throw new NotSupportedException("export type " + exportType);
            }
            SetProgress(95);
            return workbook;
        }

        private void SetProgress(int progress)
        {
            // A value equal to the last one is not raised again, so a loop that reports the same
            // percent many times fires the event only once.
            if (progress != _progress)
            {
                _progress = progress;
                Progress?.Invoke(progress);
            }
        }

        private static string WithUnit(string name, Unit.UnitIndex u)
        {
            return string.Format("{0}({1})", name, Unit.GetUnit(u));
        }

        private static IRow Row(ISheet sheet, int row)
        {
            // Reuses a row that already exists instead of replacing it; any other row is created
            // on demand.
            return sheet.GetRow(row) ?? sheet.CreateRow(row);
        }

        private static void SetRow(ISheet sheet, int row, params object[] values)
        {
            IRow r = Row(sheet, row);
            for (int i = 0; i < values.Length; i++)
            {
                object v = values[i];
                ICell cell = r.CreateCell(i);
                // A null value leaves an empty cell in its column, so later values keep their
                // columns.
                if (v == null)
                {
                    continue;
                }
                // The listed numeric types become numeric cells holding a double. Anything else,
                // such as strings, enums, decimal or short, is written as text.
                if (v is double || v is int || v is uint || v is float || v is long || v is byte)
                {
                    cell.SetCellValue(Convert.ToDouble(v));
                }
                else
                {
                    cell.SetCellValue(v.ToString());
                }
            }
        }

        private static string TimeText(DateTime t)
        {
            // DateTime.MinValue stands for no time and gives an empty cell.
            return t == DateTime.MinValue ? string.Empty : t.ToString("yyyy-MM-dd HH:mm:ss");
        }

        private int WriteTestInfo(ISheet sheet, int row)
        {
            List<NdaFile.NdaTestInfo29> listInfo = _file.ReadTestInfo();
            NdaFile.NdaDevInfo? devInfo = _file.ReadDevInfo();
            string chl = string.Empty;
            string testID = string.Empty;
            string start = string.Empty;
            // Only the first test-info entry is used; with none, channel, test ID and start time
            // stay empty.
            if (listInfo.Count > 0)
            {
                chl = string.Format("{0}-{1}-{2}", listInfo[0].btDevID, listInfo[0].btSubDevID, listInfo[0].btChlID);
                testID = listInfo[0].nTestID.ToString();
                // nStartTime is counted in seconds from the Unix epoch, converted to local time.
                start = TimeText(TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(listInfo[0].nStartTime));
            }
            SetRow(sheet, row++, "Channel", chl);
            SetRow(sheet, row++, "TestID", testID);
            // Left empty when the file has no device info.
            SetRow(sheet, row++, "DevType", devInfo == null ? string.Empty : DevType.Text((DevType.type)devInfo.Value.btDevType));
            SetRow(sheet, row++, "StartTime", start);
            SetRow(sheet, row++, "Records", _file.DataCount(0, 0, 0, 0));
            SetRow(sheet, row++, "Version", _clientVersion);
            return row;
        }

        /// <summary>
        /// The main records, starting a new sheet (name, name2, ...) each ExcelMaxRow rows. With
        /// bUserUnit the values are in the units of SysUnit, else in base units.
        /// </summary>
        private void WriteRecords(XSSFWorkbook workbook, string name, bool bUserUnit)
        {
            Unit.UnitIndex uVolt = Unit.UnitIndex.V;
            Unit.UnitIndex uCurr = Unit.UnitIndex.A;
            Unit.UnitIndex uCap = Unit.UnitIndex.Ah;
            Unit.UnitIndex uEng = Unit.UnitIndex.WH;
            if (bUserUnit)
            {
                SystemUnit su = _sysConfig.SysUnit;
                // Each user unit index is built by ORing the SysUnit choice into a constant that
                // differs per quantity; the headers are built from these same indexes, so they
                // show the chosen units.
                uVolt = (Unit.UnitIndex)(0x10 | su.Volt);
                uCurr = (Unit.UnitIndex)(0x20 | su.Curr);
                uCap = (Unit.UnitIndex)(0x30 | su.Cap);
                uEng = (Unit.UnitIndex)(0x40 | su.Eng);
            }
            uint count = _file.DataCount(0, 0, 0, 0);
            // Rows per sheet, header included, are kept between 2 (header plus one record) and
            // 1,048,576, the xlsx row limit. For example, an ExcelMaxRow of 100001 gives 100000
            // records per sheet.
            int maxRow = Math.Max(2, Math.Min(_sysConfig.SysDA.ExcelMaxRow, 1048576));
            ISheet sheet = null;
            int row = 0;
            int sheetNo = 0;
            for (uint i = 0; i < count; i++)
            {
                // A new sheet is started for the first record and whenever the current one is
                // full; the first is named name, later ones name2, name3 and so on.
                if (sheet == null || row >= maxRow)
                {
                    sheetNo++;
                    sheet = workbook.CreateSheet(sheetNo == 1 ? name : name + sheetNo);
                    SetRow(sheet, 0, Resource.seqID, Resource.cycleID, Resource.stepID, Resource.stepType,
                        WithUnit(Resource.stepTime, Unit.UnitIndex.S), WithUnit(Resource.Voltage, uVolt), WithUnit(Resource.current, uCurr),
                        WithUnit("CCap", uCap), WithUnit("DCap", uCap), WithUnit("CEng", uEng), WithUnit("DEng", uEng),
                        WithUnit(Resource.Temperature, Unit.UnitIndex.Temp), Resource.absTime);
                    row = 1;
                }
                // Records are numbered from 1, hence i + 1.
                _file.Seek(0, i + 1, 0, 0);
                // Unreadable records and records at or below MinSeqID are skipped without using a
                // row. With MinSeqID 500, the first record written is 501.
                if (!_file.IsOK() || _file.SeqID(true) <= MinSeqID)
                {
                    continue;
                }
                MaxSeqID = Math.Max(MaxSeqID, _file.SeqID(true));
                SetRow(sheet, row++, _file.SeqID(true), _file.CycleID(), _file.StepID(), StepType.Text((StepType.type)_file.StepType()),
                    _file.TestTime(Unit.UnitIndex.S), _file.Volt(uVolt), _file.Curr(uCurr),
                    _file.CCap(uCap), _file.DCap(uCap), _file.CEng(uEng), _file.DEng(uEng),
                    _file.Temp(Unit.UnitIndex.Temp), TimeText(_file.ATime()));
                if (i % 1000 == 0)
                {
                    // Records map onto 10 to 90 percent, updated every 1000 records: record 5000
                    // of 10000 gives 10 + 40 = 50. Multiplying by 80L does the product in long, so
                    // it cannot overflow.
                    SetProgress(10 + (int)(80L * i / count));
                }
            }
            // With no records at all, the loop created no sheet; an empty one is created so the
            // workbook still has the records sheet.
            if (sheet == null)
            {
                sheet = workbook.CreateSheet(name);
            }
        }

        private void WriteAux(ISheet sheet)
        {
            SetRow(sheet, 0, "AuxID", Resource.seqID, WithUnit(Resource.Voltage, Unit.UnitIndex.V), WithUnit(Resource.Temperature, Unit.UnitIndex.Temp));
            int row = 1;
            // Writes one block of rows per aux channel, in the order ReadAuxChlInfo returns them,
            // all on one sheet with the channel ID in the first column.
            foreach (NdaFile.NdaAuxInfo aux in _file.ReadAuxChlInfo())
            {
                uint count = _file.DataCount(aux.btAuxChannelID, 0, 0, 0);
                for (uint i = 0; i < count; i++)
                {
                    // Seeks the aux channel's records from 1 upward; unreadable ones are skipped.
                    _file.Seek(aux.btAuxChannelID, i + 1, 0, 0);
                    if (_file.IsOK())
                    {
                        SetRow(sheet, row++, aux.btAuxChannelID, _file.SeqID(false), _file.Volt(Unit.UnitIndex.V), _file.Temp(Unit.UnitIndex.Temp));
                    }
                }
            }
        }

        /// <summary>
        /// Returns the row after the last one written, which the General layout uses to place the
        /// next block.
        /// </summary>
        private int WriteSteps(ISheet sheet, int row)
        {
            SetRow(sheet, row++, Resource.stepIndex, Resource.cycleID, Resource.stepID, Resource.stepType,
                WithUnit(Resource.stepTime, Unit.UnitIndex.S), WithUnit("StartVolt", Unit.UnitIndex.V), WithUnit(Resource.endVolt, Unit.UnitIndex.V),
                WithUnit("EndCurr", Unit.UnitIndex.A), WithUnit("CCap", Unit.UnitIndex.Ah), WithUnit("DCap", Unit.UnitIndex.Ah),
                WithUnit("CEng", Unit.UnitIndex.WH), WithUnit("DEng", Unit.UnitIndex.WH));
            // Steps come from the cycle statistics, cycle by cycle, not from the records, so
            // MinSeqID does not apply here.
            foreach (Common.Nda.Curve.CycleParam cycle in _cycles)
            {
                foreach (Common.Nda.Curve.StepParam s in cycle.ListStep)
                {
                    SetRow(sheet, row++, s.StepIndex, s.CycleID, s.StepID, StepType.Text(s.StepTypee), s.TestTime, s.StartVolt, s.EndVolt,
                        s.EndCurr, s.CCap, s.DCap, s.CEng, s.DEng);
                }
            }
            return row;
        }

        /// <summary>
        /// One row a cycle. With bReport the capacity retention follows: the cycle's discharge
        /// capacity in percent of the first cycle's with a discharge.
        /// </summary>
        private int WriteCycles(ISheet sheet, int row, bool bReport)
        {
            List<object> head = new List<object> { Resource.cycleID, WithUnit("CCap", Unit.UnitIndex.Ah), WithUnit("DCap", Unit.UnitIndex.Ah),
                Resource.chgDchgEff + "(%)", WithUnit("CEng", Unit.UnitIndex.WH), WithUnit("DEng", Unit.UnitIndex.WH),
                WithUnit("ChgAvgVolt", Unit.UnitIndex.V), WithUnit("DisAvgVolt", Unit.UnitIndex.V) };
            if (bReport)
            {
                head.Add("Retention(%)");
            }
            SetRow(sheet, row++, head.ToArray());
            // Holds the reference discharge capacity once one is found; cycles before the first
            // with a positive discharge get a retention of 0.
            double firstDCap = 0;
            foreach (Common.Nda.Curve.CycleParam c in _cycles)
            {
                List<object> values = new List<object> { c.CycleID, c.CCap, c.DCap, c.ChgDchgDff, c.CEng, c.DEng, c.ChgAvgVolt, c.DisAvgVolt };
                if (bReport)
                {
                    if (firstDCap <= 0)
                    {
                        firstDCap = c.DCap;
                    }
                    // Example: a first discharge of 2.0 Ah and 1.8 Ah in this cycle give 1.8 × 100
                    // / 2.0 = 90.
                    values.Add(firstDCap > 0 ? c.DCap * 100.0 / firstDCap : 0);
                }
                SetRow(sheet, row++, values.ToArray());
            }
            return row;
        }

        private void WriteFormation(ISheet sheet)
        {
            SetRow(sheet, 0, Resource.stepIndex, Resource.stepType, WithUnit(Resource.stepTime, Unit.UnitIndex.S),
                WithUnit(Resource.endVolt, Unit.UnitIndex.mV), WithUnit(Resource.cap, Unit.UnitIndex.mAh));
            int row = 1;
            foreach (Common.Nda.Curve.CycleParam cycle in _cycles)
            {
                foreach (Common.Nda.Curve.StepParam s in cycle.ListStep)
                {
                    // End voltage and capacity go through Unit.ToUnit into mV and mAh to match the
                    // header, while time stays in seconds.
                    SetRow(sheet, row++, s.StepIndex, StepType.Text(s.StepTypee), s.TestTime,
                        Unit.ToUnit(s.EndVolt, Unit.UnitIndex.mV), Unit.ToUnit(s.Cap, Unit.UnitIndex.mAh));
                }
            }
        }

        private void WriteSimulation(ISheet sheet)
        {
            SetRow(sheet, 0, Resource.seqID, Resource.stepID, WithUnit(Resource.stepTime, Unit.UnitIndex.S),
                WithUnit(Resource.Voltage, Unit.UnitIndex.V), WithUnit(Resource.current, Unit.UnitIndex.A), WithUnit(Resource.Power, Unit.UnitIndex.W));
            uint count = _file.DataCount(0, 0, 0, 0);
            int row = 1;
            // Every readable record is written; MinSeqID and MaxSeqID play no part here.
            for (uint i = 0; i < count; i++)
            {
                _file.Seek(0, i + 1, 0, 0);
                if (!_file.IsOK())
                {
                    continue;
                }
                double volt = _file.Volt(Unit.UnitIndex.V);
                double curr = _file.Curr(Unit.UnitIndex.A);
                // Example: 3.6 V at -2 A gives -7.2 W, which is written as 7.2 W when IsSimAsDC is
                // set.
                double power = volt * curr;
                if (_sysConfig.SysDA.IsSimAsDC)
                {
                    power = -power;
                }
                SetRow(sheet, row++, _file.SeqID(true), _file.StepID(), _file.TestTime(Unit.UnitIndex.S), volt, curr, power);
                if (i % 1000 == 0)
                {
                    SetProgress(10 + (int)(80L * i / count));
                }
            }
        }

        /// <summary>
        /// The records sheet takes only the records after this sequence number (0: all), so a
        /// backup repeated on one test writes only the records added since the last one.
        /// </summary>
        public uint MinSeqID { get; set; }

        /// <summary>
        /// The largest sequence number the records sheet took (0 when it took none).
        /// </summary>
        public uint MaxSeqID { get; private set; }
    }
}
