using System;
using System.Collections.Generic;
using System.Linq;
using BTSDALib.DCIR;
using BTSDALib.GITT;
using Common;
using Common.Nda;
using Xunit;

namespace BTSDALib.Tests
{
    /// <summary>
    /// The DCIR and GITT tabs of a data file's window, worked out from small made-up files.
    /// </summary>
    public class AnalysisTests
    {
        /// <summary>
        /// A rest (point 1 its last record: 4.0 V, 0 A) before a 1 A discharge (point 2 at 120 s:
        /// 3.9 V, -1 A) gives 0.1 Ohm, once in each of the two cycles; the other step pairs are not
        /// rest-discharge or rest-charge and give none.
        /// </summary>
        [Fact]
        public void DcirIsTakenWhereTheConditionsSayForEachRestThenDischarge()
        {
            DcirConfig cfg = new DcirConfig();
            cfg.Dcr1.T = SysSet.DcrCndParam.type.Last;
            cfg.Dcr2.T = SysSet.DcrCndParam.type.Time;
            cfg.Dcr2.N = 120;
            using (ChildFrame frame = new ChildFrame())
            {
                frame.DcirConfig = cfg;
                Assert.True(frame.OpenFile(TestFiles.TwoCycles(".nda")));
                Assert.Equal(2, frame.ListDcir.Count);
                DcirParam p = frame.ListDcir[1];
                Assert.Equal(1, p.Index);
                Assert.Equal(25u, p.SeqID1);
                Assert.Equal(27u, p.SeqID2);
                Assert.Equal(4.0, p.Volt1, 6);
                Assert.Equal(3.9, p.Volt2, 6);
                Assert.Equal(-1.0, p.Curr2, 6);
                Assert.Equal(0.1, p.DCIR, 6);
                Assert.Equal(2, frame.GridDcir.Rows.Count);
                Assert.Equal(100.0, (double)frame.GridDcir.Rows[1].Cells[8].Value, 6);
            }
        }

        [Fact]
        public void DcirAtTheNthRecordWhenEveryNeighbourCounts()
        {
            DcirConfig cfg = new DcirConfig();
            cfg.IsNearStepDcir = true;
            cfg.Dcr2.T = SysSet.DcrCndParam.type.Seq;
            cfg.Dcr2.N = 3;
            using (ChildFrame frame = new ChildFrame())
            {
                frame.DcirConfig = cfg;
                Assert.True(frame.OpenFile(TestFiles.TwoCycles(".nda")));
                // Six steps give five neighbouring pairs; rest to discharge is the second.
                Assert.Equal(5, frame.ListDcir.Count);
                Assert.Equal(3.8, frame.ListDcir[1].Volt2, 6);
                Assert.Equal(0.2, frame.ListDcir[1].DCIR, 6);
            }
        }

        /// <summary>
        /// The DCIR and GITT settings come back from their ini files as they were saved.
        /// </summary>
        [Fact]
        public void SettingsAreKeptInTheirIniFiles()
        {
            string dcirPath = TestFiles.NewPath(".ini");
            DcirConfig dcir = DcirConfig.Load(dcirPath);
            dcir.Dcr2.T = SysSet.DcrCndParam.type.Time;
            dcir.Dcr2.N = 10;
            dcir.ListCustomDcrStepTeam.Clear();
            dcir.ListCustomDcrStepTeam.Add(Tuple.Create((StepType.type)4, (StepType.type)7));
            dcir.DcirCurveColor = System.Drawing.Color.FromArgb(10, 20, 30);
            dcir.Save();
            DcirConfig dcirBack = DcirConfig.Load(dcirPath);
            Assert.Equal(SysSet.DcrCndParam.type.Time, dcirBack.Dcr2.T);
            Assert.Equal(10u, dcirBack.Dcr2.N);
            Assert.Equal(SysSet.DcrCndParam.type.Last, dcirBack.Dcr1.T);
            Assert.Single(dcirBack.ListCustomDcrStepTeam);
            Assert.Equal((StepType.type)7, dcirBack.ListCustomDcrStepTeam[0].Item2);
            Assert.Equal(System.Drawing.Color.FromArgb(10, 20, 30).ToArgb(), dcirBack.DcirCurveColor.ToArgb());

            string gittPath = TestFiles.NewPath(".ini");
            GittConfig gitt = GittConfig.Load(gittPath);
            gitt.Condition.T = GittCondition.type.ByVM;
            gitt.Condition.mB = "0.01";
            gitt.Condition.CycleRange = "1-2,5";
            gitt.Save();
            GittConfig gittBack = GittConfig.Load(gittPath);
            Assert.Equal(GittCondition.type.ByVM, gittBack.Condition.T);
            Assert.Equal("0.01", gittBack.Condition.mB);
            Assert.Equal(new List<uint> { 1, 2, 5 }, gittBack.Condition.ListCycle);
        }

        /// <summary>
        /// Rest at 4.0 V, a 300 s discharge pulse from 3.95 V to 3.91 V, rest back to 3.98 V:
        /// D = 4 / (pi * 300) * L^2 * (-0.02 / -0.04)^2 with L = 0.01 cm.
        /// </summary>
        [Fact]
        public void GittWorksOutDOfEachRestPulseRest()
        {
            string path = WriteSteps(
                Tuple.Create((byte)1, (byte)4, new[] { 4.0, 4.0 }),
                Tuple.Create((byte)2, (byte)2, new[] { 3.95, 3.94, 3.93, 3.92, 3.91 }),
                Tuple.Create((byte)3, (byte)4, new[] { 3.97, 3.98 }));
            GittConfig cfg = new GittConfig();
            cfg.Condition.T = GittCondition.type.ByL;
            cfg.Condition.L = "0.01";
            using (ChildFrame frame = new ChildFrame())
            {
                frame.GittConfig = cfg;
                Assert.True(frame.OpenFile(path));
                Assert.Single(frame.ListGitt);
                GittParam p = frame.ListGitt[0];
                Assert.Equal(2u, p.SeqID0);
                Assert.Equal(3u, p.SeqID1);
                Assert.Equal(7u, p.SeqID2);
                Assert.Equal(9u, p.SeqID3);
                Assert.Equal(300.0, p.Tau, 6);
                double d = 4.0 / (Math.PI * 300) * 0.01 * 0.01 * 0.25;
                Assert.Equal(d, p.D, 12);
                Assert.Equal(Math.Log10(d), p.LgD, 4);
                Assert.Single(frame.GridGitt.Rows.Cast<System.Windows.Forms.DataGridViewRow>());
            }
        }

        [Fact]
        public void GittLeavesOutTheCyclesNotNamedAndDIsZeroWhenOff()
        {
            string path = WriteSteps(
                Tuple.Create((byte)1, (byte)4, new[] { 4.0 }),
                Tuple.Create((byte)2, (byte)1, new[] { 4.01, 4.02 }),
                Tuple.Create((byte)3, (byte)4, new[] { 4.01 }));
            GittConfig cfg = new GittConfig();
            cfg.Condition.CycleRange = "2-3";
            using (ChildFrame frame = new ChildFrame())
            {
                frame.GittConfig = cfg;
                Assert.True(frame.OpenFile(path));
                Assert.Empty(frame.ListGitt);
            }
            cfg.Condition.CycleRange = "1";
            using (ChildFrame frame = new ChildFrame())
            {
                frame.GittConfig = cfg;
                Assert.True(frame.OpenFile(path));
                Assert.Single(frame.ListGitt);
                Assert.Equal(0f, frame.ListGitt[0].D);
            }
        }

        /// <summary>
        /// A GITT point's capacity is shown per gram of the step file's battery mass, or in Ah
        /// without one; a curve in a per-mass unit is scaled by the mass, aux data never.
        /// </summary>
        [Fact]
        public void CapacityIsShownPerGramOfTheBatteryMass()
        {
            Step step = new Step();
            step.BatteryMass = "2";
            Assert.Equal("250.000mAh/g", Common.Nda.Curve.GetRateStr(0.5, null, step, null, true, true));
            Assert.Equal("0.500", Common.Nda.Curve.GetRateStr(0.5, null, new Step(), null, true, false));
            Assert.Equal(2.0, Common.Nda.Curve.GetRateScale(2.0, (Unit.UnitIndex)193, AuxDataType.type.none));
            Assert.Equal(1.0, Common.Nda.Curve.GetRateScale(2.0, (Unit.UnitIndex)193, AuxDataType.type.Temperature));
            Assert.Equal(1.0, Common.Nda.Curve.GetRateScale(2.0, Unit.UnitIndex.Ah, AuxDataType.type.none));
        }

        /// <summary>
        /// One cycle of steps given as (step number, step type, the voltage of each record a
        /// minute apart); a charge or discharge runs at 1 A.
        /// </summary>
        private static string WriteSteps(params Tuple<byte, byte, double[]>[] steps)
        {
            List<NdaFile.NdaData29> main = new List<NdaFile.NdaData29>();
            uint seq = 0;
            foreach (Tuple<byte, byte, double[]> st in steps)
            {
                for (int k = 0; k < st.Item3.Length; k++)
                {
                    NdaFile.NdaData29 d = new NdaFile.NdaData29();
                    d.nSeq = ++seq;
                    d.nCycleID = 1;
                    d.btStepID = st.Item1;
                    d.btStepType = st.Item2;
                    d.dwTime = (ulong)((k + 1) * 60000);
                    d.iCur = st.Item2 == 1 ? 10000 : st.Item2 == 2 ? -10000 : 0;
                    d.iVol = (int)Math.Round(st.Item3[k] * 10000);
                    main.Add(d);
                }
            }
            string path = TestFiles.NewPath(".nda");
            NdaFile.WriteFile(path, new NdaFile.NdaTestInfo29(), new NdaFile.NdaDevInfo(), new NdaFile.NdaAuxInfo[0], 7,
                main, new List<NdaFile.NdaData29>());
            return path;
        }
    }
}
