using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// A main channel as the client knows it: where it sits, its ranges, the live values and
    /// test state the server reports, its aux channels and the channels running in parallel
    /// with it.
    /// </summary>
    public partial class Channel : ChlBase
    {
        public enum type
        {
            online = 1,
            /// <summary>
            /// The entry that stands for a whole device in a client's channel list: its ChlType
            /// number is int.MaxValue (the channel lists and the sort views leave it out or take it
            /// as the device by that number).
            /// </summary>
            moduleSimple = int.MaxValue,
        }

        /// <summary>
        /// The device the channel belongs to.
        /// </summary>
        public Device Dev { get; set; }

        /// <summary>
        /// Position of the channel in the client's list.
        /// </summary>
        public int Index { get; set; }

        public bool IsOnline { get; set; }

        public bool IsAuxOnline { get; set; } = true;

        public uint Cycle { get; set; }

        public uint SeqID { get; set; }

        public uint CurrSeqID { get; set; }

        public uint TestID { get; set; }

        /// <summary>
        /// Test number of the last live report.
        /// </summary>
        public uint RtTestID { get; set; }

        /// <summary>
        /// Step numbers of the sub steps the channel runs.
        /// </summary>
        public uint[] SubStepID { get; set; } = new uint[0];

        /// <summary>
        /// Values that came with the last protection.
        /// </summary>
        public float[] PrtValue { get; set; } = new float[0];

        public float ChgCurrRange { get; set; }

        public float DchgCurrRange { get; set; }

        /// <summary>
        /// The current ranges of the step ranges the channel can switch between.
        /// </summary>
        public List<float> ListStepRange { get; set; } = new List<float>();

        public uint VoiceLightState { get; set; }

        public bool ForbidResume { get; set; }

        public bool Locked { get; set; }

        public string ChlLockReason { get; set; } = "";

        public string Barcode { get; set; } = "";

        public string BdmsBarcode { get; set; } = "";

        public string StartRemark { get; set; } = "";

        /// <summary>
        /// Reserved pause set on the channel: its kind, and the time, cycle and step it waits for.
        /// </summary>
        public uint ReservePauseType { get; set; }

        public uint ReservePauseTime { get; set; }

        public uint ReservePauseTimeOut { get; set; }

        public uint ReservePauseCycle { get; set; }

        public uint ReservePauseStep { get; set; }

        /// <summary>
        /// The channel's place in a combined (mapped) layout.
        /// </summary>
        public int CombUnitID { get; set; }

        public int CombChlID { get; set; }

        /// <summary>
        /// The step file the channel runs.
        /// </summary>
        public Step Step { get; set; }

        public SMBUS Smbus { get; set; } = new SMBUS();

        public List<AuxChl> ListAuxChl { get; set; } = new List<AuxChl>();

        /// <summary>
        /// Aux channels by aux number, and Plus aux channels by their key.
        /// </summary>
        public Dictionary<int, AuxChl> DicAuxChl { get; set; } = new Dictionary<int, AuxChl>();

        public Dictionary<string, AuxChl> DicAuxChlPlus { get; set; } = new Dictionary<string, AuxChl>();

        public List<VirtualAuxChl> ListVirtualAuxChl { get; set; } = new List<VirtualAuxChl>();

        public List<RtCurveItem> ListRtCurveData { get; set; } = new List<RtCurveItem>();

        /// <summary>
        /// The channels running in parallel with this one (on the main channel), and the main
        /// channel (on a parallel one).
        /// </summary>
        public List<Channel> ParallChls { get; set; } = new List<Channel>();

        public Channel ParallMainChl { get; set; }

        /// <summary>
        /// Current values are given to 1/10000 of the range.
        /// </summary>
        public bool Is10000Accuracy { get; set; }

        /// <summary>
        /// The channel is testing (its work state is running).
        /// </summary>
        public bool IsRunning
        {
            get { return WorkTypee == Common.WorkType.type.Running; }
        }

        public bool IsLighted { get; set; }

        public bool IsMouseIn { get; set; }

        public bool IsSelect { get; set; }

        /// <summary>
        /// The channel's data has to be fetched again.
        /// </summary>
        public bool bRequery { get; set; }

        /// <summary>
        /// Unit and channel numbers as the user sees them: a Plus device's channels are numbered
        /// from 1 in unit 0 and shown in units of eight (channel 11 is 2-3); others as sent.
        /// </summary>
        public int UnitIDDisplay
        {
            get { return Common.DevType.IsPlus(DevType) ? (ChlID - 1) / 8 + 1 : UnitID; }
        }

        public int ChlIDDisplay
        {
            get { return Common.DevType.IsPlus(DevType) ? (ChlID - 1) % 8 + 1 : ChlID; }
        }

        /// <summary>
        /// The charge current range of the channel together with the channels running in
        /// parallel with it (a 10 A channel with two 10 A parallel channels gives 30).
        /// </summary>
        public float ChgParalRange
        {
            get
            {
                float range = Unit.GetCurrRange(ChgCurrRange);
                foreach (Channel chl in ParallChls)
                {
                    if (chl != null && chl != this)
                        range += Unit.GetCurrRange(chl.ChgCurrRange);
                }
                return range;
            }
        }

        /// <summary>
        /// The communication boxes the channel is wired to: CAN and RS485 ports, box MAC and IP
        /// addresses.
        /// </summary>
        public List<int> ListCan { get; set; } = new List<int>();

        public List<int> ListRs485 { get; set; } = new List<int>();

        public List<string> ListMac { get; set; } = new List<string>();

        public List<string> ListBoxIP { get; set; } = new List<string>();

        /// <summary>
        /// The channel as the user names it: device, unit and channel numbers counted from 1
        /// for unit and channel.
        /// </summary>
        public string devUnitChl_ID_ToString()
        {
            return string.Format("{0}-{1}-{2}", DevID, UnitIDDisplay, ChlIDDisplay);
        }

        /// <summary>
        /// The CAN/RS485 packages (DBC) of the test running on the channel, decoded from the
        /// server's database when the test changes; empty until then.
        /// </summary>
        public List<DBC> ListDbc { get; set; } = new List<DBC>();

        /// <summary>
        /// The custom variable groups of the channel's test, decoded with ListDbc.
        /// </summary>
        public Grouping CusVarGroup { get; set; } = new Grouping();

        /// <summary>
        /// A reserved pause is set on the channel: bit 0 of the reserve type the real-time data
        /// reports (the channel view draws its marker on it).
        /// </summary>
        public bool HaveReservePause
        {
            get { return (ReservePauseType & 1) != 0; }
        }

        /// <summary>
        /// The reserved pause was set as a preset time (the menu's pause pre-time): bit 1 of the
        /// reserve type.
        /// </summary>
        public bool HaveReservePausePreTime
        {
            get { return (ReservePauseType & 2) != 0; }
        }

        /// <summary>
        /// Sets unit and channel from the numbers as the user sees them, the inverse of
        /// UnitIDDisplay and ChlIDDisplay (set DevType first).
        /// </summary>
        public void SetDisplayUnitChl(int unitIDDisplay, int chlIDDisplay)
        {
            bool plus = Common.DevType.IsPlus(DevType);
            UnitID = (byte)(plus ? 0 : unitIDDisplay);
            ChlID = plus ? (unitIDDisplay - 1) * 8 + chlIDDisplay : chlIDDisplay;
        }

        /// <summary>
        /// The channel as the user names it with its device's UID (type and number): UID, unit and
        /// channel numbers counted from 1 for unit and channel.
        /// </summary>
        public string devUidUnitChl_ID_ToString()
        {
            return string.Format("{0}-{1}-{2}", ValueValidate.MakeDevUid((byte)DevType, DevID), UnitIDDisplay, ChlIDDisplay);
        }
    }
}
