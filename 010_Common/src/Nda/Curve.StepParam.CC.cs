using Common.Ndc;

namespace Common.Nda
{
    public partial class Curve
    {
        public partial class StepParam
        {
            /// <summary>
            /// The constant-current part of a constant-current constant-voltage step: its time in
            /// seconds (as TestTime), from the step's first record to the last record at which the
            /// current still holds the step's start current (it falls once the voltage is held).
            /// </summary>
            public double GetCCTime(Step step, NdcFile ndc, float voltRange, float currRange)
            {
                uint seq = CCLastSeqID(ndc);
                if (seq == 0)
                {
                    return 0;
                }
                ndc.Seek(0, seq, 0, 0);
                return ndc.TestTime() / 1000.0;
            }

            /// <summary>
            /// The capacity (base unit, as CCap) charged in the constant-current part of the step.
            /// </summary>
            public double GetCCCap(Step step, NdcFile ndc, float voltRange, float currRange)
            {
                uint seq = CCLastSeqID(ndc);
                if (seq == 0)
                {
                    return 0;
                }
                ndc.Seek(0, seq, 0, 0);
                return Unit.ToBase(ndc.CCap(Unit.UnitIndex.Ah) + ndc.DCap(Unit.UnitIndex.Ah), Unit.UnitIndex.Ah);
            }

            /// <summary>
            /// The last record of the step whose current is at least 99% of the step's start
            /// current (0 when the step has no record in the file).
            /// </summary>
            uint CCLastSeqID(NdcFile ndc)
            {
                if (ndc == null || FirstSeqID == 0 || LastSeqID < FirstSeqID)
                {
                    return 0;
                }
                double start = System.Math.Abs(StartCurr);
                uint last = 0;
                for (uint seq = FirstSeqID; seq <= LastSeqID; seq++)
                {
                    ndc.Seek(0, seq, 0, 0);
                    if (!ndc.IsOK())
                    {
                        continue;
                    }
                    if (last != 0 && System.Math.Abs(Unit.ToBase(ndc.Curr(Unit.UnitIndex.A), Unit.UnitIndex.A)) < start * 0.99)
                    {
                        break;
                    }
                    last = seq;
                }
                return last;
            }
        }
    }
}
