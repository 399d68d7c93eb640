using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// What the MiniCell window reads of a device's PLC status besides what the engine reads.
    /// </summary>
    public partial class Device
    {
        /// <summary>
        /// The device's number (the Plus line maps fixtures to devices by it).
        /// </summary>
        public ushort nDev
        {
            get { return DevID; }
        }

        public partial class PlcTFE
        {
            /// <summary>
            /// The name of a bed (1 upper, 2 middle, 3 lower); another number is shown as it is.
            /// </summary>
            public static string GetFloorStr(int nPosID)
            {
                switch (nPosID)
                {
                    case 1:
                        return Resource.Resource.upperLayer;
                    case 2:
                        return Resource.Resource.middleLayer;
                    case 3:
                        return Resource.Resource.LowerLayer;
                    default:
                        return nPosID.ToString();
                }
            }
        }

        public partial class PlcMiniCell
        {
            /// <summary>
            /// The transfer-out-2 status of the n-th (0-5) device of a fixture.
            /// </summary>
            public type GetMove2(int n)
            {
                return (type)((int)type.HaveTransplan21 + Math.Max(0, Math.Min(5, n)));
            }

            /// <summary>
            /// The shield sensor of the n-th (0-7) layer of a fixture.
            /// </summary>
            public type GetLayer(int n)
            {
                return (type)((int)type.ShieldSensor1 + Math.Max(0, Math.Min(7, n)));
            }

            /// <summary>
            /// The finish bit of the n-th (0-5) device of a fixture.
            /// </summary>
            public type GetFinish(int n)
            {
                return (type)((int)type.Finish1 + Math.Max(0, Math.Min(5, n)));
            }
        }

        public partial class PlcStatusMTW
        {
            public uint GetStatus(int t, int nXwj, int nPos)
            {
                return GetStatus((type)t, nXwj, nPos);
            }

            public bool GetPlcStatus(int t, int nXwj, int nPos)
            {
                return GetStatus((type)t, nXwj, nPos) != 0;
            }

            /// <summary>
            /// The channels (from 0) the PLC has the line check run on: the bits set in the AimChl
            /// word of the first lower machine's first position.
            /// </summary>
            public List<int> GetAimChlStatusMTW()
            {
                List<int> chls = new List<int>();
                uint word = GetStatus(type.AimChl, 0, 0);
                for (int chl = 0; chl < 32; chl++)
                {
                    if (((word >> chl) & 1) == 1)
                    {
                        chls.Add(chl);
                    }
                }
                return chls;
            }

            /// <summary>
            /// The check result word of a position, as the PLC gives it.
            /// </summary>
            public uint GetCheckResult(type t, int nXwj, int nPos)
            {
                return GetStatus(t, nXwj, nPos);
            }

            /// <summary>
            /// The finish word (0 unfinished, 1 finished, 2 exported, 3 results to the fixture, 4
            /// results to the software) of a position; one word for every device of a fixture.
            /// </summary>
            public int GetFinishStatus(int n)
            {
                return (int)type.result;
            }

            /// <summary>
            /// The formation cabinet word (0 standby, 1 forming, 2 alarm, 3 fault) of a position.
            /// </summary>
            public int GetFormStatus(int n)
            {
                return (int)type.FormCabinetStatus;
            }

            /// <summary>
            /// The press signal of a position.
            /// </summary>
            public int GetPress(int n)
            {
                return (int)type.Press;
            }

            /// <summary>
            /// The fan alarm of a position.
            /// </summary>
            public int GetFanStateStatus(int n)
            {
                return (int)type.FanState;
            }
        }

        public partial class PlcLY3PTItem
        {
            /// <summary>
            /// The control a chamber runs (the CtrlType the bed commands send), by name.
            /// </summary>
            public string GetCtrlType()
            {
                return Enum.IsDefined(typeof(Common.PlcStatus.CtrlType), (int)CtrlType)
                    ? ((Common.PlcStatus.CtrlType)CtrlType).ToString()
                    : CtrlType.ToString();
            }
        }

        public partial class JNDcrItem
        {
            public string GetAutoType()
            {
                return Code(nAutoType);
            }

            public string GetTrayStatuType()
            {
                return Code(nTrayStatuType);
            }

            public string GetRollerLineStatus()
            {
                return Code(nRollerLineStatus);
            }

            /// <summary>
            /// The process state of the charge cabinet.
            /// </summary>
            public string GetProcessStatus_Charge()
            {
                return nProcessStatus == 0 ? Resource.Resource.undefine : Resource.Resource.chg + " " + nProcessStatus;
            }

            /// <summary>
            /// The process state of a discharge cabinet.
            /// </summary>
            public string GetProcessStatus_Discharge()
            {
                return Code(nProcessStatus);
            }

            /// <summary>
            /// A state code as shown: 0 is unset.
            /// </summary>
            private static string Code(uint code)
            {
                return code == 0 ? Resource.Resource.undefine : code.ToString();
            }
        }

        public partial class PLCWholeStatus
        {
            /// <summary>
            /// The whole machine's status lists: the fans (energy storage) and the blowers.
            /// </summary>
            public enum type
            {
                EnergyStorage = 0,
                BLOWER_STATUS = 1,
            }

            /// <summary>
            /// The state (0 undefined, 1 good, 2 bad) of the index-th fan or blower; 0 when the
            /// PLC did not report it.
            /// </summary>
            public int GetPlcStatus(type t, int index)
            {
                int[] list = t == type.EnergyStorage ? PanStatuss : PlcBlowerStatus;
                if (list == null || index < 0 || index >= list.Length)
                {
                    return 0;
                }
                return list[index];
            }
        }
    }
}
