using System;
using System.Collections.Generic;
using Common.Nda;

namespace Common
{
    /// <summary>
    /// The DC internal resistance of a current change between two step runs of a data file:
    /// point 1 is taken from the first step and point 2 from the second, each where its condition
    /// (SysSet.DcrCndParam) says, and DCIR = (V2 - V1) / (I2 - I1).
    /// </summary>
    public static partial class DcirCalculation
    {
        /// <summary>
        /// The DCIR of step1 to step2 (they may be one step). A step with no records leaves its
        /// point at zero. The test's step file (step) is taken for the callers that have it; the
        /// points taken here are found from the records alone.
        /// </summary>
        public static DcirParam MackSingleDcir(NdaFile file, Curve.StepParam step1, Curve.StepParam step2,
            SysSet.DcrCndParam dcr1, SysSet.DcrCndParam dcr2, Step step)
        {
            DcirParam p = new DcirParam();
            uint pos1 = FindPoint(file, step1, dcr1);
            if (pos1 > 0)
            {
                file.Seek(0, pos1, 0, 0);
                p.SeqID1 = file.SeqID(true);
                p.StepID1 = file.StepID();
                p.StepType1 = (StepType.type)file.StepType();
                p.Time1 = file.TestTime(Unit.UnitIndex.S);
                p.Volt1 = file.Volt(Unit.UnitIndex.V);
                p.Curr1 = file.Curr(Unit.UnitIndex.A);
                p.P1 = p.Volt1 * p.Curr1;
            }
            uint pos2 = FindPoint(file, step2, dcr2);
            if (pos2 > 0)
            {
                file.Seek(0, pos2, 0, 0);
                p.SeqID2 = file.SeqID(true);
                p.StepID2 = file.StepID();
                p.StepType2 = (StepType.type)file.StepType();
                p.Time2 = file.TestTime(Unit.UnitIndex.S);
                p.Volt2 = file.Volt(Unit.UnitIndex.V);
                p.Curr2 = file.Curr(Unit.UnitIndex.A);
                p.P2 = p.Volt2 * p.Curr2;
            }
            double dI = p.Curr2 - p.Curr1;
            p.DCIR = dI == 0 ? 0 : (p.Volt2 - p.Volt1) / dI;
            return p;
        }

        /// <summary>
        /// The position of the step's record the condition names: its first record (First), its
        /// N-th record (Seq, from 1), the first record at or past N s of step time (Time), the
        /// first record whose current reaches N millionths of a percent of the step's last
        /// current (Curr), else its last record. N past the step gives its last record; 0 when the
        /// step has no records.
        /// </summary>
        private static uint FindPoint(NdaFile file, Curve.StepParam step, SysSet.DcrCndParam cnd)
        {
            if (file == null || step == null)
            {
                return 0;
            }
            List<uint> list = file.StepRecordPositions(step);
            if (list.Count == 0)
            {
                return 0;
            }
            uint last = list[list.Count - 1];
            SysSet.DcrCndParam.type t = cnd == null ? SysSet.DcrCndParam.type.Last : cnd.T;
            uint n = cnd == null ? 0 : cnd.N;
            switch (t)
            {
                case SysSet.DcrCndParam.type.First:
                case SysSet.DcrCndParam.type.FirstRecord:
                case SysSet.DcrCndParam.type.first:
                case SysSet.DcrCndParam.type.首笔:
                    return list[0];
                case SysSet.DcrCndParam.type.Seq:
                case SysSet.DcrCndParam.type.Nth:
                case SysSet.DcrCndParam.type.NTh:
                case SysSet.DcrCndParam.type.sequence:
                case SysSet.DcrCndParam.type.执行序号:
                    if (n == 0)
                    {
                        return list[0];
                    }
                    return n <= list.Count ? list[(int)n - 1] : last;
                case SysSet.DcrCndParam.type.Time:
                case SysSet.DcrCndParam.type.NTime:
                case SysSet.DcrCndParam.type.time:
                case SysSet.DcrCndParam.type.执行时间:
                    foreach (uint pos in list)
                    {
                        file.Seek(0, pos, 0, 0);
                        if (file.TestTime(Unit.UnitIndex.S) >= n)
                        {
                            return pos;
                        }
                    }
                    return last;
                case SysSet.DcrCndParam.type.Curr:
                case SysSet.DcrCndParam.type.curr:
                case SysSet.DcrCndParam.type.I:
                    {
                        file.Seek(0, last, 0, 0);
                        double limit = Math.Abs(file.Curr(Unit.UnitIndex.A)) * n / 1000000.0 / 100.0;
                        foreach (uint pos in list)
                        {
                            file.Seek(0, pos, 0, 0);
                            if (Math.Abs(file.Curr(Unit.UnitIndex.A)) >= limit)
                            {
                                return pos;
                            }
                        }
                        return last;
                    }
                default:
                    return last;
            }
        }
    }
}
