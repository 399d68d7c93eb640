using System;
using System.IO;

namespace Common.Ndc
{
    public partial class NdcFile
    {
        /// <summary>
        /// Whether the main data file is a packed (zip) archive.
        /// </summary>
        public bool IsCompressed
        {
            get { return string.Equals(Path.GetExtension(_filePathMain), ".zip", StringComparison.OrdinalIgnoreCase); }
        }

        /// <summary>
        /// Moves the cursor to the nSeq-th record (from 1) of the main channel (0) or an aux channel.
        /// </summary>
        public void Seek(int auxID, long nSeq)
        {
            Seek(auxID, nSeq < 0 ? 0u : (uint)nSeq, 0, 0);
        }

        /// <summary>
        /// The record's absolute time, "yyyy-MM-dd HH:mm:ss".
        /// </summary>
        public string ATimeStr()
        {
            return string.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}", ATimeYear(), ATimeMonth(), ATimeDay(), ATimeHour(), ATimeMin(), ATimeSec());
        }

        /// <summary>
        /// The record's test time in the unit given, as text.
        /// </summary>
        public string TestTimeStr(Unit.UnitIndex u)
        {
            return TestTime(u).ToString();
        }

        /// <summary>
        /// Moves the cursor to the record a DCIR condition names in its step (StepID): the first,
        /// the last (also for the step itself), the N-th record of the step, or the first record at
        /// or after N seconds of the step. False when the step has no such record.
        /// </summary>
        public bool SeekDCIR(SysSet.DcrCndParam cnd)
        {
            return SeekDCIR(cnd, 0, null);
        }

        /// <summary>
        /// As SeekDCIR(cnd), searching from record nStart (0: the first).
        /// </summary>
        public bool SeekDCIR(SysSet.DcrCndParam cnd, uint nStart)
        {
            return SeekDCIR(cnd, nStart, null);
        }

        /// <summary>
        /// As SeekDCIR(cnd), searching from record nStart (0: the first); a condition on the set
        /// current (Curr, I) takes the step's first record whose current has reached the step's
        /// limit current (99% of it) as the step file gives it, and needs the step.
        /// </summary>
        public bool SeekDCIR(SysSet.DcrCndParam cnd, uint nStart, Step step)
        {
            if (cnd == null)
            {
                return false;
            }
            bool byCurr = cnd.T == SysSet.DcrCndParam.type.Curr || cnd.T == SysSet.DcrCndParam.type.curr
                || cnd.T == SysSet.DcrCndParam.type.I || cnd.T == SysSet.DcrCndParam.type.TYPE_I;
            double setCurr = 0;
            if (byCurr)
            {
                StepItem item = step == null ? null : step.ListStep.Find(s => s.StepID == cnd.StepID);
                if (item == null || !double.TryParse(item.GetStepValue(Step.StepValue.limitCurr), out setCurr))
                {
                    return false;
                }
                setCurr = Math.Abs(setCurr);
            }
            uint count = DataCount(0, 0, 0, 0);
            long first = -1;
            long last = -1;
            long nth = -1;
            long timed = -1;
            long reached = -1;
            uint inStep = 0;
            for (uint seq = Math.Max(nStart, 1u); seq <= count; seq++)
            {
                Seek(0, seq, 0, 0);
                if (!IsOK() || StepID() != cnd.StepID)
                {
                    if (first >= 0)
                    {
                        break;
                    }
                    continue;
                }
                inStep++;
                if (first < 0)
                {
                    first = seq;
                }
                last = seq;
                if (inStep == cnd.N && nth < 0)
                {
                    nth = seq;
                }
                if (timed < 0 && TestTime(Unit.UnitIndex.Sec) >= cnd.N)
                {
                    timed = seq;
                }
                if (byCurr && reached < 0 && Math.Abs(Unit.ToBase(Curr(Unit.UnitIndex.A), Unit.UnitIndex.A)) >= setCurr * 0.99)
                {
                    reached = seq;
                }
            }
            long target;
            switch (cnd.T)
            {
                case SysSet.DcrCndParam.type.Curr:
                case SysSet.DcrCndParam.type.curr:
                case SysSet.DcrCndParam.type.I:
                case SysSet.DcrCndParam.type.TYPE_I:
                    target = reached;
                    break;
                case SysSet.DcrCndParam.type.First:
                case SysSet.DcrCndParam.type.FirstRecord:
                case SysSet.DcrCndParam.type.first:
                case SysSet.DcrCndParam.type.fisrt:
                case SysSet.DcrCndParam.type.首笔:
                    target = first;
                    break;
                case SysSet.DcrCndParam.type.Nth:
                case SysSet.DcrCndParam.type.NTh:
                case SysSet.DcrCndParam.type.Seq:
                case SysSet.DcrCndParam.type.sequence:
                case SysSet.DcrCndParam.type.执行序号:
                    target = nth;
                    break;
                case SysSet.DcrCndParam.type.Time:
                case SysSet.DcrCndParam.type.NTime:
                case SysSet.DcrCndParam.type.time:
                case SysSet.DcrCndParam.type.TYPE_TIME:
                case SysSet.DcrCndParam.type.执行时间:
                    target = timed;
                    break;
                default:
                    target = last;
                    break;
            }
            if (target < 0)
            {
                return false;
            }
            Seek(0, (uint)target, 0, 0);
            return IsOK();
        }

        /// <summary>
        /// The record's absolute time (DateTime.MinValue when the record holds none).
        /// </summary>
        public DateTime ATime()
        {
            try
            {
                return new DateTime(ATimeYear(), ATimeMonth(), ATimeDay(), ATimeHour(), ATimeMin(), ATimeSec());
            }
            catch (ArgumentOutOfRangeException)
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// The record's capacity: its charge and discharge capacity together (a step has one of them).
        /// </summary>
        public long Cap()
        {
            return CCap() + DCap();
        }

        /// <summary>
        /// The record's energy: its charge and discharge energy together.
        /// </summary>
        public long Eng()
        {
            return CEng() + DEng();
        }

        /// <summary>
        /// The record's test time as the file holds it (ms).
        /// </summary>
        public ulong TotalTime()
        {
            return TestTime();
        }

        /// <summary>
        /// Moves the cursor to the nSeq-th record (from 1) of a table: the main channel's records
        /// or the (first) aux channel's.
        /// </summary>
        public void Seek(TableType table, long nSeq, int a, int b)
        {
            Seek((int)table, nSeq < 0 ? 0u : (uint)nSeq, a, b);
        }

        public uint DataCount(int auxID, int a, int b)
        {
            return DataCount(auxID, a, b, 0);
        }

        /// <summary>
        /// Moves the cursor to the nSeq-th record (from 1) of a record stream.
        /// </summary>
        public void Seek(NdcCmd.DataType_t stream, long nSeq, int a, int b)
        {
            Seek((int)stream, nSeq < 0 ? 0u : (uint)nSeq, a, b);
        }

        /// <summary>
        /// What the channel was doing at the record, as its step type tells: charging,
        /// discharging or resting.
        /// </summary>
        public int WorkType()
        {
            Common.StepType.type t = (Common.StepType.type)StepType();
            if (Common.StepType.IsCharge(t))
            {
                return (int)Common.WorkType.type.Charge;
            }
            if (Common.StepType.IsDisCharge(t))
            {
                return (int)Common.WorkType.type.DisCharge;
            }
            return (int)Common.WorkType.type.Rest;
        }
    }
}
