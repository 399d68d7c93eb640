/*
 * Writes small data files with TestFiles and reads them back through NdaFile. It covers the header
 * and test info, raw and positioned record reads, aux-channel records, and the step and cycle
 * statistics that CycleStatisticsEx groups. A file is opened and its head read before any other
 * call, because record positions come from HeadInfo. Seek then sets the current record that IsOK
 * and value getters such as Volt and CCap read. Every expected number follows from TestFiles'
 * fixed step shape of five one-minute records at 1 A, so each check can be traced through the
 * writer's formulas.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Common;
using Common.Nda;
using Common.Ndc;
using Xunit;
using NdaCurve = Common.Nda.Curve;

namespace BTSDALib.Tests
{
    public class NdaFileTests
    {
        [Fact]
        public void ReadsRecordsStepsAndCyclesOfAWrittenFile()
        {
            using (NdaFile file = TestFiles.Open(TestFiles.TwoCycles(".nda")))
            {
                Assert.Equal((ushort)NdaFile.FileVer.VER_0029, file.HeadInfo._Version);
                Assert.Equal(7u, file.ReadStepVersion());
                NdaFile.NdaTestInfo29 info = file.ReadTestInfo()[0];
                Assert.Equal(new byte[] { 1, 2, 3 }, new[] { info.btDevID, info.btSubDevID, info.btChlID });
                Assert.Equal(42u, info.nTestID);

                // Records: the main ones run to the end of the file, as the raw readers count them.
                int size = Marshal.SizeOf(typeof(NdaFile.NdaData29));
                // The raw record count is the bytes from the main data's start to the end of the
                // file, divided by the marshaled record size. Six steps of five records give 30.
                Assert.Equal(30, (file.FileStream.Length - file.HeadInfo.piMainData.nBegin) / size);
                Assert.Equal(30u, file.DataCount(0, 0, 0, 0));
                file.SeekRead(file.HeadInfo.piMainData.nBegin, SeekOrigin.Begin);
                // Asking for 2000 records from the main data start returns only the 30 there are.
                List<NdaFile.NdaData29> raw = file.ReadNda<NdaFile.NdaData29>(2000);
                Assert.Equal(30, raw.Count);
                // Sequence numbers run from 1 across all steps, so index 15 holds sequence 16.
                Assert.Equal(16u, raw[15].nSeq);

                // Record 18 is the third record of the fourth step, the charge that opens cycle 2.
                // Its step time is 3 × 60 s. Its voltage is 36000 + 3 × 1000, read as 3.9 V. Its
                // current is 10000, read as 1000 mA. Its capacity is 3 × 60 × 1000000 / 3600 =
                // 50000, read as 50 mAh.
                file.Seek(0, 18, 0, 0);
                Assert.True(file.IsOK());
                Assert.Equal(2u, file.CycleID());
                Assert.Equal(1u, file.StepID());
                Assert.Equal(3.0 * 60, file.TestTime(Unit.UnitIndex.S), 6);
                Assert.Equal(3.9, file.Volt(Unit.UnitIndex.V), 6);
                Assert.Equal(1000.0, file.Curr(Unit.UnitIndex.mA), 6);
                Assert.Equal(50.0, file.CCap(Unit.UnitIndex.mAh), 3);
                // Sequence 31 is past the last record, so the position reads as not valid.
                file.Seek(0, 31, 0, 0);
                Assert.False(file.IsOK());

                // Steps and cycles.
                List<NdaCurve.CycleParam> cycles = file.CycleStatisticsEx(new NdcFile.CycleStatisticsCnd());
                Assert.Equal(new uint[] { 1, 2 }, cycles.ConvertAll(c => c.CycleID).ToArray());
                NdaCurve.CycleParam second = cycles[1];
                Assert.Equal(new[] { StepType.type.CC_Chg, StepType.type.Rest, StepType.type.CC_DChg },
                    second.ListStep.ConvertAll(s => s.StepTypee).ToArray());
                NdaCurve.StepParam discharge = second.ListStep[2];
                // StepIndex counts steps across the file, so this is the sixth step, and its
                // records are sequences 26 to 30. Its start and end voltages are 41000 - 1000 and
                // 41000 - 5000 from the writer, read as 4.0 V and 3.6 V.
                Assert.Equal(6, discharge.StepIndex);
                Assert.Equal(26u, discharge.FirstSeqID);
                Assert.Equal(30u, discharge.LastSeqID);
                Assert.Equal(4.0, discharge.StartVolt, 6);
                Assert.Equal(3.6, discharge.EndVolt, 6);
                // Six five-minute steps end at 1 800 000 ms, and TotalTime gives that value for
                // this last step.
                Assert.Equal(6 * 300 * 1000.0, discharge.TotalTime, 3);
                // The charge capacity is 5 × 60 × 1000000 / 3600 = 83333, read as 0.083333 Ah. The
                // discharge writes 9/10 of it, 74999, about 0.075 Ah, so the ratio is 90 percent.
                // The discharge energy over its capacity gives back the 3.8 V factor as the
                // average voltage.
                Assert.Equal(0.075, second.DCap, 5);
                Assert.Equal(0.083333, second.CCap, 5);
                Assert.Equal(90.0, second.ChgDchgDff, 2);
                Assert.Equal(3.8, second.DisAvgVolt, 3);
            }
        }

        [Fact]
        public void ConditionsLeaveStepKindsOutOfTheCycleButNotItsSums()
        {
            using (NdaFile file = TestFiles.Open(TestFiles.TwoCycles(".nda")))
            {
                NdcFile.CycleStatisticsCnd cnd = new NdcFile.CycleStatisticsCnd();
                // With rest and CC switched off, the first cycle's listed steps come down to its
                // discharge.
                cnd.RestStep = false;
                cnd.CCStep = false;
                List<NdaCurve.CycleParam> cycles = file.CycleStatisticsEx(cnd);
                Assert.Single(cycles[0].ListStep);
                Assert.Equal(StepType.type.CC_DChg, cycles[0].ListStep[0].StepTypee);
                // The charge step is no longer listed, yet the cycle's charge capacity still
                // counts it: 83333, the same as in the full cycle.
                Assert.Equal(0.083333, cycles[0].CCap, 5);
            }
        }

        /// <summary>
        /// All steps carry device cycle 1: CC_DC starts a cycle at a charge after a discharge,
        /// DC_CC at a discharge after a charge, and both number their cycles from 1.
        /// </summary>
        [Fact]
        public void CycleModesRegroupSteps()
        {
            // Step types 2, 1, 2, 1, 2, so discharge and charge alternate, all in device cycle 1.
            string path = TestFiles.Write(".nda",
                Tuple.Create(1u, (byte)1, (byte)2), Tuple.Create(1u, (byte)2, (byte)1), Tuple.Create(1u, (byte)3, (byte)2),
                Tuple.Create(1u, (byte)4, (byte)1), Tuple.Create(1u, (byte)5, (byte)2));
            using (NdaFile file = TestFiles.Open(path))
            {
                NdcFile.CycleStatisticsCnd cnd = new NdcFile.CycleStatisticsCnd();
                // Grouping by stored cycle number puts all five steps in one cycle.
                Assert.Single(file.CycleStatisticsEx(cnd));

                cnd.CycleMode.CycleMode = NdaCurve.CycleMode.CC_DC;
                List<NdaCurve.CycleParam> ccdc = file.CycleStatisticsEx(cnd);
                Assert.Equal(new[] { "1", "2,3", "4,5" }, ccdc.ConvertAll(c => string.Join(",", c.ListStep.ConvertAll(s => s.StepID))).ToArray());
                Assert.Equal(new uint[] { 1, 2, 3 }, ccdc.ConvertAll(c => c.CycleID).ToArray());
                // Regrouping also renumbers each step's CycleID, so step 5 carries the third new
                // cycle's number.
                Assert.Equal(3u, ccdc[2].ListStep[1].CycleID);

                cnd.CycleMode.CycleMode = NdaCurve.CycleMode.DC_CC;
                List<NdaCurve.CycleParam> dccc = file.CycleStatisticsEx(cnd);
                Assert.Equal(new[] { "1,2", "3,4", "5" }, dccc.ConvertAll(c => string.Join(",", c.ListStep.ConvertAll(s => s.StepID))).ToArray());
            }
        }

        [Fact]
        public void AuxRecordsAreReadPerChannel()
        {
            using (NdaFile file = TestFiles.Open(TestFiles.TwoCycles(".nda")))
            {
                // The two aux channel infos come back in the order written. Channel 2 has two
                // records, sequences 1 and 2.
                Assert.Equal(new byte[] { 1, 2 }, file.ReadAuxChlInfo().ConvertAll(a => a.btAuxChannelID).ToArray());
                Assert.Equal(2u, file.DataCount(2, 0, 0, 0));
                // Aux channel 2, sequence 2 is the writer's fourth aux record, with temperature
                // 300 + 4, read as 30.4.
                file.Seek(2, 2, 0, 0);
                Assert.True(file.IsOK());
                Assert.Equal(2, file.AuxID());
                Assert.Equal(30.4, file.Temp(Unit.UnitIndex.Temp), 6);
                // No aux channel 3 was written, so this position reads as not valid.
                file.Seek(3, 1, 0, 0);
                Assert.False(file.IsOK());
            }
        }

        [Fact]
        public void AFileWithoutTheMarkIsRefused()
        {
            string path = TestFiles.NewPath(".nda");
            // The file holds two hundred zero bytes. OpenFile succeeds because the file exists;
            // only ReadHead rejects it and sets ErrCode.
            File.WriteAllBytes(path, new byte[200]);
            using (NdaFile file = new NdaFile())
            {
                file.FilePath = path;
                Assert.True(file.OpenFile(true));
                Assert.False(file.ReadHead());
                Assert.Equal("not a data file", file.ErrCode);
            }
        }

        /// <summary>
        /// The sample the README's start commands open (three cycles of charge, rest and
        /// discharge, five records a step) still reads with the model's layout.
        /// </summary>
        [Fact]
        public void TheShippedSampleReads()
        {
            // The sample is looked up beside the test binaries, so it must be copied to the data
            // folder of the output.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "sample.ndax");
            using (NdaFile file = TestFiles.Open(path))
            {
                // Three cycles of three steps at five records each make 45 records.
                Assert.Equal(45u, file.DataCount(0, 0, 0, 0));
                Assert.Equal(3, file.CycleStatisticsEx(new NdcFile.CycleStatisticsCnd()).Count);
            }
        }
    }
}
