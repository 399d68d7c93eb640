using System;

namespace Common
{
    /// <summary>
    /// What main and aux channels share: where the channel sits (server, device, unit, channel),
    /// its kind and ranges, and the live values the server last reported for it.
    /// </summary>
    public class ChlBase
    {
        public string SvrIP { get; set; } = "";

        public DevType.type DevType { get; set; }

        public ushort DevID { get; set; }

        public byte UnitID { get; set; }

        public int ChlID { get; set; }

        /// <summary>
        /// The channel number on the hardware (the channel number may be remapped).
        /// </summary>
        public int RealChlID { get; set; }

        public ChlType.type ChlType { get; set; }

        /// <summary>
        /// The channel's lower machine (Xwj) answers.
        /// </summary>
        public bool IsXwjOnline { get; set; }

        public double Volt { get; set; }

        public double Curr { get; set; }

        public double Temp { get; set; }

        public double CCap { get; set; }

        public double DCap { get; set; }

        public double CEng { get; set; }

        public double DEng { get; set; }

        public double IR { get; set; }

        public uint StepID { get; set; }

        public StepType.type StepType { get; set; }

        /// <summary>
        /// The channel state as the server reports it (BTSPLUS.TChStatus numbers).
        /// </summary>
        public uint WorkType { get; set; }

        public WorkType.type WorkTypee
        {
            get { return (WorkType.type)WorkType; }
            set { WorkType = (uint)value; }
        }

        /// <summary>
        /// Time in the current step and in the whole test, in seconds.
        /// </summary>
        public double TestTime { get; set; }

        public double TotalTime { get; set; }

        /// <summary>
        /// Protection code of the last protection the channel stopped on (0: none).
        /// </summary>
        public uint PrtCode { get; set; }

        public float CurrStepRange { get; set; }

        public uint VoltRange { get; set; }

        public uint TempRange { get; set; }

        public uint IrRange { get; set; }

        /// <summary>
        /// Device type and number in one key: the type times 10000 plus the number (the key
        /// Device.DevUid gives for the channel's device); setting it sets both.
        /// </summary>
        public uint DevUid
        {
            get { return Device.MakeDevUid(DevType, DevID); }
            set
            {
                DevType = (DevType.type)ValueValidate.GetDevTypeFromDevUid(value);
                DevID = ValueValidate.GetDevIDFromDevUid(value);
            }
        }

        /// <summary>
        /// The 9-series node's unique ID (a middle machine's NUID; 0 for other devices).
        /// </summary>
        public uint Nuid { get; set; }

        /// <summary>
        /// The channel as lists name it (a Channel and the copy CloneChlBase makes alike): device
        /// type, device, unit and channel.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}-{1}-{2}-{3}", DevType, DevID, UnitID, ChlID);
        }
    }
}
