using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A reserved pause of channels: the cycles/steps at which they pause, an optional time-out
    /// and the preset-time flag, as the client sends them and the device reports them.
    /// </summary>
    public class ReservePause
    {
        /// <summary>
        /// What is done with the reservation; several menus name one action.
        /// </summary>
        public enum Action
        {
            Set = 1,
            Rang = 1,
            Specity = 1,
            Remove = 2,
            Cancel = 2,
            Clear = 3,
            NoReserve = 3,
            Query = 4,
        }

        /// <summary>
        /// One cycle/step at which the channel pauses. 0xFFFFFFFE (cycle) and 0xFFFE (step)
        /// stand for "any".
        /// </summary>
        public class ReservePauseStepOrCycle
        {
            public uint CycleID { get; set; }

            public uint StepID { get; set; }

            public string CycleIDStr
            {
                get { return CycleID.ToString(); }
                // The dialogs' "current" entry stands for the "any" cycle.
                set { CycleID = value.Trim() == Resource.Resource.current ? 0xFFFFFFFE : uint.Parse(value.Trim()); }
            }

            public string StepIDStr
            {
                get { return StepID.ToString(); }
                set { StepID = value.Trim() == Resource.Resource.current ? 0xFFFE : uint.Parse(value.Trim()); }
            }

            /// <summary>
            /// The cycle as the views show it: the "any" cycle (0xFFFFFFFE) as the word for the
            /// current one, else its number.
            /// </summary>
            public string CycleIDDisplay
            {
                get { return CycleID == 0xFFFFFFFE ? Resource.Resource.current : CycleID.ToString(); }
            }
        }

        private uint _timeOut;

        public List<ReservePauseStepOrCycle> ListReserveStepOrCycle { get; set; } = new List<ReservePauseStepOrCycle>();

        /// <summary>
        /// Set once a time-out is given.
        /// </summary>
        public bool HaveTimeOut { get; set; }

        public uint TimeOut
        {
            get { return _timeOut; }
            set
            {
                _timeOut = value;
                HaveTimeOut = true;
            }
        }

        /// <summary>
        /// The pause comes at a preset time rather than at a cycle or step.
        /// </summary>
        public bool PreTime { get; set; }

        /// <summary>
        /// Little-endian: UInt16 count, then per entry UInt32 cycle and UInt16 step; then a byte
        /// 1/0 for a time-out, UInt32 time-out, and a byte 1/0 for the preset time.
        /// </summary>
        public void Encode(List<byte> data)
        {
            data.AddRange(BitConverter.GetBytes((ushort)ListReserveStepOrCycle.Count));
            foreach (ReservePauseStepOrCycle item in ListReserveStepOrCycle)
            {
                data.AddRange(BitConverter.GetBytes(item.CycleID));
                data.AddRange(BitConverter.GetBytes((ushort)item.StepID));
            }
            data.Add(HaveTimeOut ? (byte)1 : (byte)0);
            data.AddRange(BitConverter.GetBytes(_timeOut));
            data.Add(PreTime ? (byte)1 : (byte)0);
        }

        /// <summary>
        /// Reads what Encode wrote, from nIndex on, and moves nIndex past it; a buffer that ends
        /// early leaves what was read and returns false.
        /// </summary>
        public bool Decode(List<byte> data, ref int nIndex)
        {
            byte[] buf = data.ToArray();
            if (nIndex + 2 > buf.Length)
            {
                return false;
            }
            int count = BitConverter.ToUInt16(buf, nIndex);
            nIndex += 2;
            ListReserveStepOrCycle.Clear();
            for (int i = 0; i < count; i++)
            {
                if (nIndex + 6 > buf.Length)
                {
                    return false;
                }
                ReservePauseStepOrCycle item = new ReservePauseStepOrCycle();
                item.CycleID = BitConverter.ToUInt32(buf, nIndex);
                item.StepID = BitConverter.ToUInt16(buf, nIndex + 4);
                nIndex += 6;
                ListReserveStepOrCycle.Add(item);
            }
            if (nIndex + 6 > buf.Length)
            {
                return false;
            }
            bool bTimeOut = buf[nIndex] == 1;
            _timeOut = BitConverter.ToUInt32(buf, nIndex + 1);
            HaveTimeOut = bTimeOut;
            PreTime = buf[nIndex + 5] == 1;
            nIndex += 6;
            return true;
        }
    }
}
