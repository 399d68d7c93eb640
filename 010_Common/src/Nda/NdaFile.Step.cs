using System;
using System.Collections.Generic;

namespace Common.Nda
{
    public partial class NdaFile
    {
        /// <summary>
        /// The positions (for Seek, from 1) of the main records of one step run, from its first
        /// record to its last, in file order; records that are not data (flag 170) are left out.
        /// The search starts where the step's first sequence number would lie when the records are
        /// numbered from 1 without gaps, else from the file's start.
        /// </summary>
        public List<uint> StepRecordPositions(Curve.StepParam step)
        {
            List<uint> list = new List<uint>();
            uint count = DataCount(0, 0, 0, 0);
            if (step == null || count == 0)
            {
                return list;
            }
            uint pos = 1;
            if (step.FirstSeqID >= 1 && step.FirstSeqID <= count)
            {
                Seek(0, step.FirstSeqID, 0, 0);
                if (IsOK() && _cur.Seq == step.FirstSeqID)
                {
                    pos = step.FirstSeqID;
                }
            }
            for (; pos <= count; pos++)
            {
                Seek(0, pos, 0, 0);
                if (!IsOK())
                {
                    break;
                }
                if (_cur.Seq > step.LastSeqID)
                {
                    break;
                }
                if (_cur.Seq >= step.FirstSeqID && _cur.Flag != FlagSkip)
                {
                    list.Add(pos);
                }
            }
            return list;
        }
    }
}
