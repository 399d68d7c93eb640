using System.Collections.Generic;
using Common.Ndc;

namespace Common.Nda
{
    public partial class Curve
    {
        public partial class StepParam
        {
            /// <summary>
            /// The sum of the voltages (as StartVolt) of the step's records; divided by
            /// VoltDataCount it gives the step's average voltage.
            /// </summary>
            public double TotalVolt;

            /// <summary>
            /// The number of records TotalVolt adds up.
            /// </summary>
            public int VoltDataCount;

            /// <summary>
            /// The median of the voltages (as StartVolt) of the step's records in the file: the
            /// middle one, or the mean of the two middle ones for an even count. 0 when the step
            /// has no record in the file.
            /// </summary>
            public double GetMidVolt(NdcFile ndc)
            {
                List<double> volts = new List<double>();
                if (ndc != null && FirstSeqID != 0 && LastSeqID >= FirstSeqID)
                {
                    for (uint seq = FirstSeqID; seq <= LastSeqID; seq++)
                    {
                        ndc.Seek(0, seq, 0, 0);
                        if (!ndc.IsOK())
                        {
                            continue;
                        }
                        volts.Add(Unit.ToBase(ndc.Volt(Unit.UnitIndex.V), Unit.UnitIndex.V));
                    }
                }
                if (volts.Count == 0)
                {
                    return 0;
                }
                volts.Sort();
                int mid = volts.Count / 2;
                if (volts.Count % 2 == 1)
                {
                    return volts[mid];
                }
                return (volts[mid - 1] + volts[mid]) / 2;
            }
        }
    }
}
