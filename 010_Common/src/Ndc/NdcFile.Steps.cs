using System.Collections.Generic;
using Common.Nda;

namespace Common.Ndc
{
    public partial class NdcFile
    {
        /// <summary>
        /// The steps of a statistics run, in the order they ran (the steps of each cycle of
        /// CycleStatisticsEx, one after the other).
        /// </summary>
        public List<Curve.StepParam> StepStatisticsEx(CycleStatisticsCnd cnd)
        {
            List<Curve.StepParam> list = new List<Curve.StepParam>();
            foreach (Curve.CycleParam cycle in CycleStatisticsEx(cnd))
            {
                list.AddRange(cycle.ListStep);
            }
            return list;
        }

        /// <summary>
        /// The place (from 1) of the main-channel record's step among the steps the test ran: a
        /// new step begins where the step number or the cycle changes from the record before.
        /// 0 when the cursor is on no record. The cursor stays where it is.
        /// </summary>
        public uint StepIndex()
        {
            if (!_ok || _onLog)
            {
                return 0;
            }
            uint seq = _seekSeq;
            NdaFile.NdaData29 raw = _raw;
            uint index = 0;
            uint lastStep = 0;
            uint lastCycle = 0;
            for (uint i = 1; i <= seq; i++)
            {
                Seek(0, i, 0, 0);
                if (!IsOK())
                {
                    continue;
                }
                if (index == 0 || StepID() != lastStep || CycleID() != lastCycle)
                {
                    index++;
                    lastStep = StepID();
                    lastCycle = CycleID();
                }
            }
            Seek(0, seq, 0, 0);
            _raw = raw;
            return index;
        }
    }
}
