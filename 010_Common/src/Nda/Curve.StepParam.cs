using System;

namespace Common.Nda
{
    public partial class Curve
    {
        public partial class StepParam
        {
            /// <summary>The sequence number of the step's first record (FirstSeqID).</summary>
            public uint StartSeqID
            {
                get { return FirstSeqID; }
            }

            /// <summary>The sequence number of the step's last record (LastSeqID).</summary>
            public uint EndSeqID
            {
                get { return LastSeqID; }
            }

            /// <summary>The wall-clock time of the step's end (EndAbsTime).</summary>
            public DateTime EndATime
            {
                get { return EndAbsTime; }
            }

            /// <summary>
            /// The i-th sub step number of the step (0: none). The data files read here carry the
            /// step number only, so a step run has no sub steps.
            /// </summary>
            public uint GetSubStepID(int i)
            {
                return 0;
            }
        }
    }
}
