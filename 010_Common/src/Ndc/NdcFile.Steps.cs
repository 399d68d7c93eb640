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

        private int _seekAux;

        /// <summary>
        /// A copy of the file standing at the record (or log entry) the cursor is on, with a cursor
        /// of its own: it keeps that record while this file's cursor moves on. A copy of a file
        /// that is not open, or whose cursor is on no record, is not OK either.
        /// </summary>
        public NdcFile CloneCurrData()
        {
            NdcFile copy = new NdcFile();
            copy.FilePathMain = FilePathMain;
            if (_file != null && _ok && copy.OpenFile(true))
            {
                copy.Seek(_seekAux, _seekSeq, 0, 0);
            }
            return copy;
        }

        /// <summary>
        /// Moves the cursor to the nSeq-th record (from 1) of the main channel (auxID 0) or an aux
        /// channel.
        /// </summary>
        public void Seek(int auxID, uint nSeq, int a)
        {
            Seek(auxID, nSeq, a, 0);
        }
    }
}
