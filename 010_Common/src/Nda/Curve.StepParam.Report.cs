namespace Common.Nda
{
    public partial class Curve
    {
        public partial class StepParam
        {
            /// <summary>
            /// The test's charge and discharge capacity and energy up to the end of this step (the
            /// steps before it and this one), as StepStatistics adds them up.
            /// </summary>
            public double TotalCCap;
            public double TotalDCap;
            public double TotalCEng;
            public double TotalDEng;

            /// <summary>
            /// The test's total time (ms, as TotalTime) when this step began: the end of the step
            /// before it.
            /// </summary>
            public double LastStepTotalTime
            {
                get { return TotalTime - TestTime * 1000.0; }
            }

            /// <summary>
            /// Records of the step (0 when it has none).
            /// </summary>
            public uint DataCount
            {
                get { return FirstSeqID == 0 || LastSeqID < FirstSeqID ? 0 : LastSeqID - FirstSeqID + 1; }
            }

            bool IsChg
            {
                get { return StepType.IsCharge(StepTypee); }
            }

            bool IsDChg
            {
                get { return StepType.IsDisCharge(StepTypee); }
            }

            // A step charges or discharges: its values are the charge values of a charge step
            // and the discharge values of a discharge step; the other kind has 0.
            public double ChgStartVolt { get { return IsChg ? StartVolt : 0; } }
            public double ChgEndVolt { get { return IsChg ? EndVolt : 0; } }
            public double ChgEndCurr { get { return IsChg ? EndCurr : 0; } }
            public double ChgTime { get { return IsChg ? TestTime : 0; } }
            public double DChgStartVolt { get { return IsDChg ? StartVolt : 0; } }
            public double DChgEndVolt { get { return IsDChg ? EndVolt : 0; } }
            public double DChgEndCurr { get { return IsDChg ? EndCurr : 0; } }
            public double DChgTime { get { return IsDChg ? TestTime : 0; } }

            /// <summary>
            /// The mean voltage of the step's charge: its charged energy over its charged capacity
            /// (Wh / Ah = V), as a base value; 0 without capacity.
            /// </summary>
            public double ChgAvgVolt
            {
                get { return MeanVolt(CCap, CEng); }
            }

            /// <summary>
            /// The mean voltage of the step's discharge, as ChgAvgVolt.
            /// </summary>
            public double DisAvgVolt
            {
                get { return MeanVolt(DCap, DEng); }
            }

            static double MeanVolt(double cap, double eng)
            {
                double ah = Unit.ToUnit(cap, Unit.UnitIndex.Ah);
                if (ah == 0)
                {
                    return 0;
                }
                return Unit.ToBase(Unit.ToUnit(eng, Unit.UnitIndex.WH) / ah, Unit.UnitIndex.V);
            }
        }
    }
}
