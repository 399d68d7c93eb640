using System.Collections.Generic;

namespace Common
{
    public partial class Device
    {
        public partial class PlcM2AU
        {
            /// <summary>
            /// The bits the ageing lines (AgeingSale, AgeingOqcMQ) report in a status word: the
            /// run, request and finish states, auto, shield, the temperature alarm and range, the
            /// clamp lock, and the ageing room's fire system, exhaust fans and air state.
            /// </summary>
            public static readonly List<type> typeFtw = new List<type>
            {
                type.work,
                type.request,
                type.finish,
                type.NG,
                type.Auto,
                type.Shield,
                type.HighTAlarm,
                type.Lock,
                type.WithinRange,
                type.FireExtinguishingSystem,
                type.ExhaustFan24x24,
                type.ExhaustFan24x48,
                type.AirState,
                type.FireExtinguishingSystem1,
            };

            /// <summary>
            /// The bits the SOC line reports in a status word: the run, request and finish states,
            /// NG, auto, shield, the clamp lock, the temperature range, the DO state and material.
            /// </summary>
            public static readonly List<type> typeFtwSOC = new List<type>
            {
                type.work,
                type.request,
                type.finish,
                type.NG,
                type.Auto,
                type.Shield,
                type.Lock,
                type.WithinRange,
                type.DO_status,
                type.Reserve,
            };

            /// <summary>
            /// A bit of a status word the caller holds as int (the same 32 bits).
            /// </summary>
            public static bool GetPlcStatus(int status, type t)
            {
                return GetPlcStatus(unchecked((uint)status), t);
            }
        }

        public partial class Plc10PPM
        {
            /// <summary>
            /// A bit of a status word the caller holds as int (the same 32 bits).
            /// </summary>
            public static bool GetPlcStatus(int status, type t)
            {
                return GetPlcStatus(unchecked((uint)status), t);
            }
        }

        public partial class PlcTSC42Status
        {
            public PlcTSC42Status()
            {
            }

            /// <summary>
            /// A status holding the given words (null: none received yet).
            /// </summary>
            public PlcTSC42Status(uint[] plcStatuss)
            {
                PlcStatuss = plcStatuss;
            }

            /// <summary>
            /// Takes over the connection state and a copy of the status words of src.
            /// </summary>
            public void Clone(PlcTSC42Status src)
            {
                if (src == null)
                {
                    return;
                }
                ConnectStatus = src.ConnectStatus;
                PlcStatuss = src.PlcStatuss == null ? null : (uint[])src.PlcStatuss.Clone();
            }
        }
    }
}
