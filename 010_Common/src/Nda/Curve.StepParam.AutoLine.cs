namespace Common.Nda
{
    public partial class Curve
    {
        public partial class StepParam
        {
            /// <summary>
            /// The capacity the auto line reports for the step: the charge capacity of a charge
            /// step, else the discharge capacity (Ah).
            /// </summary>
            public double AutolineAccStepCap
            {
                get { return Common.StepType.IsCharge(StepTypee) ? CCap : DCap; }
            }

            /// <summary>
            /// The energy the auto line reports for the step, as AutolineAccStepCap (Wh).
            /// </summary>
            public double AutolineAccStepEng
            {
                get { return Common.StepType.IsCharge(StepTypee) ? CEng : DEng; }
            }

            /// <summary>
            /// The sequence number where the step's constant-current part ends: the last record,
            /// from the step's first, whose current stays within 1% of the first record's current
            /// (the whole step for a step that holds its current to the end). The step's last
            /// record when the file cannot be read.
            /// </summary>
            public uint GetCCSeqID(Step step, Common.Ndc.NdcFile file, double voltRange, double currRange)
            {
                if (file == null || LastSeqID < FirstSeqID)
                {
                    return LastSeqID;
                }
                file.Seek(0, FirstSeqID, 0, 0);
                if (!file.IsOK())
                {
                    return LastSeqID;
                }
                double first = file.Curr();
                double tolerance = System.Math.Abs(first) * 0.01;
                uint end = FirstSeqID;
                for (uint seq = FirstSeqID + 1; seq <= LastSeqID; seq++)
                {
                    file.Seek(0, seq, 0, 0);
                    if (!file.IsOK() || System.Math.Abs(file.Curr() - first) > tolerance)
                    {
                        break;
                    }
                    end = seq;
                }
                return end;
            }
        }
    }
}
