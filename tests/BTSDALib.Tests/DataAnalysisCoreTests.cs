/*
 * Exercises the analysis core on a sample file and on generated files. BTSData.Load reads the
 * steps, cycles and curve columns. CurveSplit cuts the curve into per-step ranges that carry the
 * earlier capacity of their cycle, DataFilter writes a thinned copy of a file, and CurveDisplay
 * draws one column split by step. Most tests use TestFiles.TwoCycles, a file of six steps in two
 * cycles of charge, rest and discharge, with five records to a step and thirty in all. Load must
 * run before ListStepDataSplit or ListCurveData are read, and Dispose releases the file that
 * BTSData keeps open after loading.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common.Nda;
using Xunit;

namespace BTSDALib.Tests
{
    /// <summary>
    /// The data analysis core the WPF analysis (029) opens files through: BTSData's load,
    /// CurveSplit's cut of the curve at steps and DataFilter's thinned copies.
    /// </summary>
    public class DataAnalysisCoreTests
    {
        private static string SamplePath()
        {
            // The sample is read from a data folder under the test run's base directory.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "sample.ndax");
        }

        [Fact]
        public void Load_ReadsStepsCyclesAndCurveOfTheSample()
        {
            BTSData data = new BTSData("1.0");
            data.FilePathName = SamplePath();
            bool finished = false;
            data.OnOpenFileFinish += (s, e) => finished = true;

            // The assertions right after this call expect the load and its finish event to be done
            // by the time it returns.
            data.RunOpenFileThread(new BTSData.LoadCnd());

            Assert.True(finished);
            Assert.True(data.LoadResult);
            List<Common.Nda.Curve.StepParam> steps;
            // The step list is read straight from the file with NdaFile, to give a count that does
            // not depend on BTSData.
            using (NdaFile file = TestFiles.Open(SamplePath()))
            {
                steps = file.StepStatistics();
            }
            Assert.Equal(steps.Count, data.StepList.Count);
            Assert.NotEmpty(data.AllCycleList);
            // There is one CurveSplit per step, each naming where its step's records start in the
            // curve columns and how many there are.
            Assert.Equal(steps.Count, data.ListStepDataSplit.Count);
            List<double> seqs = data.ListCurveData.First(c => c.Line.AxisType == Common.Nda.Curve.AxisType.SeqID).ListData;
            // Summed over all steps, the record counts equal the length of the SeqID column, so no
            // record is left out or counted twice.
            Assert.Equal(seqs.Count, data.ListStepDataSplit.Sum(s => s.DataCount));
            for (int i = 0; i < steps.Count; i++)
            {
                // FirstPos is an index into the curve columns, and the SeqID found there must be
                // the step's own first sequence ID.
                Assert.Equal(steps[i].FirstSeqID, seqs[data.ListStepDataSplit[i].FirstPos]);
            }
            // the analysis windows read the file the test stays open on
            Assert.Equal(data.AllCycleList.Count, data.File.CycleStatisticsEx(new Common.Ndc.NdcFile.CycleStatisticsCnd()).Count);
            // Dispose closes the file that Load left open and clears File.
            data.Dispose();
            Assert.Null(data.File);
        }

        [Fact]
        public void Load_OfAFileThatIsNotDataFails()
        {
            string path = TestFiles.NewPath(".ndax");
            File.WriteAllText(path, "not a data file");
            BTSData data = new BTSData("1.0");
            data.FilePathName = path;
            bool finished = false;
            data.OnOpenFileFinish += (s, e) => finished = true;

            data.RunOpenFileThread(new BTSData.LoadCnd());

            // A file of plain text still raises the finish event, but LoadResult is false and no
            // file is kept open.
            Assert.True(finished);
            Assert.False(data.LoadResult);
            Assert.Null(data.File);
        }

        [Fact]
        public void SplitStepData_AddsTheEarlierStepsCapacityWithinACycleOnly()
        {
            BTSData data = new BTSData("1.0");
            data.FilePathName = TestFiles.TwoCycles(".ndax");
            // Load returns the result itself, so no event handler is needed here.
            Assert.True(data.Load());

            List<CurveSplit> split = data.ListStepDataSplit;
            Assert.Equal(6, split.Count);
            Assert.All(split, s => Assert.Equal(TestFiles.RecordsPerStep, s.DataCount));
            // LastStepCap is the capacity of the earlier steps of the same cycle. It is 0 for step
            // 1, step 1's Cap for step 2, and steps 1 + 2 for step 3. It goes back to 0 at step 4,
            // the first step of the second cycle.
            Assert.Equal(0, split[0].LastStepCap);
            Assert.Equal(data.StepList[0].Cap, split[1].LastStepCap, 6);
            Assert.Equal(data.StepList[0].Cap + data.StepList[1].Cap, split[2].LastStepCap, 6);
            Assert.Equal(0, split[3].LastStepCap);
            // The second step of each cycle is the rest.
            Assert.Equal(Common.StepType.type.Rest, split[1].StepType);
        }

        [Fact]
        public void SplitStepData_CutsNothingWithoutASeqColumn()
        {
            List<CurveSplit> split = new List<CurveSplit> { new CurveSplit() };
            List<Common.Nda.Curve.CurveDatas> curve = new List<Common.Nda.Curve.CurveDatas>
            {
                new Common.Nda.Curve.CurveDatas(new Common.CurveLineParam { AxisType = Common.Nda.Curve.AxisType.Volt }),
            };

            // The curve holds only a voltage column, so there is no SeqID column to place the
            // steps by.
            CurveSplit.SplitStepData(new List<Common.Nda.Curve.StepParam> { new Common.Nda.Curve.StepParam() }, curve, split);

            // The list came in with one entry and leaves empty, so SplitStepData clears its output
            // list before filling it.
            Assert.Empty(split);
        }

        /// <summary>
        /// Reads every main record of a written file. It seeks to the start of the main data given
        /// in the header, then reads as many NdaData29 records as DataCount reports.
        /// </summary>
        private static List<NdaFile.NdaData29> ReadMain(string path)
        {
            using (NdaFile file = TestFiles.Open(path))
            {
                file.SeekRead(file.HeadInfo.piMainData.nBegin, SeekOrigin.Begin);
                return file.ReadNda<NdaFile.NdaData29>((int)file.DataCount(0, 0, 0, 0));
            }
        }

        /// <summary>
        /// Returns a BTSData that is only given a path, not loaded, for use as the filter's source.
        /// </summary>
        private static BTSData Source(string path)
        {
            BTSData data = new BTSData("1.0");
            data.FilePathName = path;
            return data;
        }

        [Fact]
        public void FilterData_ByRecordCountKeepsEachStepsEndsAndEveryNth()
        {
            string src = TestFiles.TwoCycles(".ndax");
            string dir = Path.GetDirectoryName(src);
            string name = Guid.NewGuid().ToString("N");
            DataFilterConfig config = new DataFilterConfig { IsFilterByTimeRange = false, FilterRecordCount = 3 };

            // as the filter window does for an .ndax: the file through Ndax, filtered, closed
            string err = string.Empty;
            // Ndax.OpenFile gives the handle the filter reads. For a missing file it returns null
            // and fills err, as the last test shows.
            Common.Ndc.NdcFile ndc = Ndax.OpenFile(src, null, ref err);
            // The source BTSData names a file never written here, so the records in the output can
            // only come from the ndc handle. The output is written to dir as name + ".ndax".
            Assert.True(DataFilter.FilterData(Source(Path.Combine(dir, "elsewhere.ndax")), ndc, config, dir, name));
            // The file is closed through Ndax with the same path it was opened with.
            Ndax.CloseFile(src, ndc);

            List<NdaFile.NdaData29> kept = ReadMain(Path.Combine(dir, name + ".ndax"));
            // each step of 5 records keeps its 1st, 4th (one in three) and 5th (last)
            Assert.Equal(6 * 3, kept.Count);
            Assert.Equal(new uint[] { 1, 4, 5 }, kept.Take(3).Select(r => r.nSeq).ToArray());
            using (NdaFile file = TestFiles.Open(Path.Combine(dir, name + ".ndax")))
            {
                // The copy keeps the source's test info, both aux channels and all six steps, not
                // only the thinned records.
                Assert.Equal(42u, file.ReadTestInfo()[0].nTestID);
                Assert.Equal(2, file.ReadAuxChlInfo().Count);
                Assert.Equal(6, file.StepStatistics().Count);
            }
        }

        [Fact]
        public void FilterRecords_ByTimeRangeThinsInsideTheWindowByTimeAndOutsideByVoltage()
        {
            List<NdaFile.NdaData29> main = new List<NdaFile.NdaData29>();
            // Ten records in one step of one cycle, 10000 apart in dwTime, which is 10 s per
            // record.
            for (uint i = 1; i <= 10; i++)
            {
                NdaFile.NdaData29 d = new NdaFile.NdaData29();
                d.nSeq = i;
                d.nCycleID = 1;
                d.btStepID = 1;
                d.dwTime = i * 10000;
                // Voltage stays at 36000 through record 6, then climbs 300 a record: 36300, 36600,
                // 36900 and 37200 for records 7 to 10.
                d.iVol = 36000 + (i >= 7 ? (int)(i - 6) * 300 : 0);
                main.Add(d);
            }
            // The window from 0 to 60000 covers records 1 to 6. Record 6, at 60000, is only 10000
            // after record 5, so the 20000 interval passes it by. After the window, record 7 is
            // 0.03 V from record 5, under 0.05, while record 8 is 0.06 V from it.
            DataFilterConfig config = new DataFilterConfig
            {
                IsFilterByTimeRange = true,
                FilterSection1Time = 20000,
                FilterSection1Volt = 1,
                FilterSection2Time1 = 0,
                FilterSection2Time2 = 60000,
                FilterSection3Volt = 0.05,
            };

            List<NdaFile.NdaData29> kept = DataFilter.FilterRecords(main, config);

            // window (10..60 s): 1 (first), 3, 5 by the 20 s interval; after it the voltage
            // moves 0.03 V a record: 8 (0.06 V from 5) and 10 (last)
            Assert.Equal(new uint[] { 1, 3, 5, 8, 10 }, kept.Select(r => r.nSeq).ToArray());
        }

        [Fact]
        public void FilterRecords_DropsZeroAndNegativeVoltageRecordsOnlyWhenAsked()
        {
            NdaFile.NdaData29 zero = new NdaFile.NdaData29 { nSeq = 1, nCycleID = 1, btStepID = 1 };
            NdaFile.NdaData29 neg = new NdaFile.NdaData29 { nSeq = 2, nCycleID = 1, btStepID = 1, iVol = -100, iCur = 5 };
            NdaFile.NdaData29 ok = new NdaFile.NdaData29 { nSeq = 3, nCycleID = 1, btStepID = 1, iVol = 100 };
            List<NdaFile.NdaData29> main = new List<NdaFile.NdaData29> { zero, neg, ok };

            // With no drop flags set, the zero and negative-voltage records pass along with the
            // good one.
            Assert.Equal(3, DataFilter.FilterRecords(main, new DataFilterConfig { FilterRecordCount = 1 }).Count);
            // With both flags set, only the record with a positive voltage is left.
            List<NdaFile.NdaData29> kept = DataFilter.FilterRecords(main,
                new DataFilterConfig { FilterRecordCount = 1, Del0Record = true, FilterDelErrVolt = true });
            Assert.Equal(new uint[] { 3 }, kept.Select(r => r.nSeq).ToArray());
        }

        [Fact]
        public void FilterTimes_ReadClockTextAndRefuseOtherText()
        {
            // 1 h + 2 min + 3.5 s gives 3600000 + 120000 + 3500 = 3723500 ms.
            Assert.Equal(3723500ul, DataFilter.ToBaseTime("01:02:03.5"));
            // A day count comes before the dot: 86400000 + 3600000 = 90000000 ms.
            Assert.Equal(90000000ul, DataFilter.ToBaseTime("1.01:00:00"));
            // The display form writes the milliseconds as three digits.
            Assert.Equal("01:02:03.500", DataFilter.ToDisplayTime(3723500));
            // 75 minutes is out of range, so the text is refused.
            Assert.False(DataFilter.IsTimeValid("01:75:00"));
            // Text that is no time at all converts to 0 rather than throwing.
            Assert.Equal(0ul, DataFilter.ToBaseTime("abc"));
        }

        /// <summary>
        /// Returns the Y values drawn for one Y line. These are all its points when the line draws
        /// every point, otherwise the flattened sub-point lists it keeps.
        /// </summary>
        private static List<double> DrawnY(CurveDisplay display, int yIndex)
        {
            // Single() requires exactly one curve with this Y name.
            ValmeDex.LineItem line = (ValmeDex.LineItem)display.Curve.LookForCurver(display.CurverItem.YName[yIndex], "").Single();
            if (line.IsDrawAllPoints)
            {
                List<double> list = new List<double>();
                for (int i = 0; i < line.Points.Count; i++)
                {
                    list.Add(line.Points[i].Y);
                }
                return list;
            }
            return line.AllSubPointY.SelectMany(l => l).ToList();
        }

        [Fact]
        public void DrawSingleLine_DrawsEachStepAndGoesOnWithTheCyclesCapacityWhenAccumulating()
        {
            BTSData data = new BTSData("1.0");
            data.FilePathName = TestFiles.TwoCycles(".ndax");
            Assert.True(data.Load());
            Common.CurveParam param = new Common.CurveParam { XType = Common.Nda.Curve.AxisType.TestTime };
            param.ListYLine.Add(new Common.CurveLineParam { AxisType = Common.Nda.Curve.AxisType.Volt });
            param.ListYLine.Add(new Common.CurveLineParam { AxisType = Common.Nda.Curve.AxisType.Cap });
            CurveDisplay display = new CurveDisplay(param, new Common.SystemUnit());
            double chargeCap = data.StepList[0].Cap;

            Assert.True(display.DrawSingleLine(data.ListCurveData, data.ListStepDataSplit, 1, double.MinValue, 1, true));
            List<double> y = DrawnY(display, 1);
            // There are thirty drawn values, one per record.
            Assert.Equal(30, y.Count);
            // the rest after the charge holds no capacity of its own: it stands at the charge's
            Assert.Equal(chargeCap, y[TestFiles.RecordsPerStep], 6);
            // the next cycle starts from nothing again
            Assert.Equal(data.ListCurveData.First(c => c.Line.AxisType == Common.Nda.Curve.AxisType.Cap).ListData[15], y[15], 6);

            // Without accumulation, the rest's first point shows its own capacity, which is 0.
            Assert.True(display.DrawSingleLine(data.ListCurveData, data.ListStepDataSplit, 1, double.MinValue, 1, false));
            Assert.Equal(0, DrawnY(display, 1)[TestFiles.RecordsPerStep], 6);
        }

        [Fact]
        public void DrawSingleLine_DrawsNothingForATypeTheFileHasNoColumnFor()
        {
            BTSData data = new BTSData("1.0");
            data.FilePathName = TestFiles.TwoCycles(".ndax");
            Assert.True(data.Load());
            Common.CurveParam param = new Common.CurveParam { XType = Common.Nda.Curve.AxisType.TestTime };
            param.ListYLine.Add(new Common.CurveLineParam { AxisType = Common.Nda.Curve.AxisType.Power });
            CurveDisplay display = new CurveDisplay(param, new Common.SystemUnit());

            // The loaded data has no Power column, so DrawSingleLine returns false and adds no
            // curve.
            Assert.False(display.DrawSingleLine(data.ListCurveData, data.ListStepDataSplit, 0, double.MinValue, 1, true));
            Assert.Empty(display.Curve.LookForCurver(display.CurverItem.YName[0], ""));
        }

        [Fact]
        public void Load_CountsCyclesAsTheFilesOwnSettingsSayUntilTheyAreDropped()
        {
            BTSData data = new BTSData("1.0");
            data.FilePathName = TestFiles.TwoCycles(".ndax");
            // A SysConfig is set before the file's own settings are read or written.
            data.SysConfig = new Common.SysConfigParam();
            // A freshly written file carries no settings of its own.
            Assert.Null(data.GetNdaxConfig());
            Assert.True(data.Load());
            // Without its own settings, the file splits into the two cycles it was written with.
            Assert.Equal(2, data.AllCycleList.Count);

            // a cycle starting at each discharge: charge+rest, discharge+charge+rest, discharge
            data.SaveNdaxConfig(new Common.XmlNdaxConfig { CycleMode = Common.Nda.Curve.CycleMode.DC_CC, BatteryMass = "1.5" });
            // Loading again counts the cycles anew under the saved mode, and the saved battery
            // mass reads back unchanged.
            Assert.True(data.Load());
            Assert.Equal(3, data.AllCycleList.Count);
            Assert.Equal("1.5", data.GetNdaxConfig().BatteryMass);

            // Saving null drops the settings, and the next load falls back to two cycles.
            data.SaveNdaxConfig(null);
            Assert.Null(data.GetNdaxConfig());
            Assert.True(data.Load());
            Assert.Equal(2, data.AllCycleList.Count);
            data.Dispose();
        }

        [Fact]
        public void NdaxOpenFile_RefusesAMissingFile()
        {
            string err = string.Empty;
            // NewPath gives a path that was never written.
            Assert.Null(Ndax.OpenFile(TestFiles.NewPath(".ndax"), null, ref err));
            Assert.NotEmpty(err);
        }
    }
}
