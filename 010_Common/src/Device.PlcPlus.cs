using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// What the Plus auto line (AutoLineLogistics' PlcState) reads from a device's PLC status
    /// beyond the plain line: the M2AU Plus status bits of the hot and cold presses with the backup
    /// the line compares each new frame with, the source a cold press came from, and an empty line
    /// status to compare a first frame against.
    /// </summary>
    public partial class Device
    {
        /// <summary>
        /// The last M2AU Plus status the line has seen; each frame is compared with it, then it
        /// takes a copy of the frame.
        /// </summary>
        public PlcM2AU_Plus PlcM2AUBackup_Plus { get; set; } = new PlcM2AU_Plus();

        public partial class PlcM2AU_Plus
        {
            /// <summary>
            /// The bits of an M2AU Plus hot or cold press status word, in the order the line's
            /// status view lists them.
            /// </summary>
            public enum type
            {
                CondenseNotFinish = 0,
                Stirring = 1,
                N2PressureLow = 2,
                CathodeGasPressure = 3,
                CathodeReady = 4,
                CoverOpenNotDown = 5,
                MiddleHotPlateReady = 6,
                Baking = 7,
                AroundHotPlateReady = 8,
                PreheatEnable = 9,
                AnodeTempHigh = 10,
                CathodeCompensation2 = 11,
                CathodeCompensation1 = 12,
                CathodeLeftTempLow = 13,
                CathodeRightTempLow = 14,
                AirPressureReady = 15,
                WaterFlowLow = 16,
                ArgonPressureLow = 17,
                AnodeRightTempLow = 18,
                AnodeLeftTempLow = 19,
                PressOverLimit = 20,
                PressureReady = 21,
                NoCompressedAir = 22,
                CondenserFault = 23,
                GeneratorFault = 24,
                PressureCompensating = 25,
                ScrewNotInPosition = 26,
            }

            internal static bool Bit(uint status, type t)
            {
                int bit = (int)t;
                return bit < 32 && ((status >> bit) & 1) == 1;
            }

            /// <summary>
            /// Takes a copy of every hot and cold press status of src (the backup of a frame).
            /// </summary>
            public void Clone(PlcM2AU_Plus src)
            {
                ConnectStatus = src.ConnectStatus;
                IsBatterySerialNumber = src.IsBatterySerialNumber;
                ListCoolStatus = src.ListCoolStatus.Select(c => c.Copy()).ToList();
                ListHotStatus = src.ListHotStatus.Select(h => h.Copy()).ToList();
            }
        }

        public partial class PlcM2AUHeat_Plus
        {
            /// <summary>
            /// A bit of a channel's hot status: channel 0 is this press's own status word, channel
            /// n the n-th word the other lower machines report (listStatus[n - 1]). A channel not
            /// reported reads as off.
            /// </summary>
            public bool Enable(int fixChannel, PlcM2AU_Plus.type t)
            {
                if (fixChannel == 0)
                {
                    return PlcM2AU_Plus.Bit(Status, t);
                }
                if (fixChannel < 0 || fixChannel > listStatus.Count)
                {
                    return false;
                }
                return PlcM2AU_Plus.Bit(listStatus[fixChannel - 1], t);
            }

            /// <summary>
            /// Whether the two hot statuses are the same: status words, location, battery number
            /// and barcodes.
            /// </summary>
            public bool Equal(PlcM2AUHeat_Plus other)
            {
                return other != null
                    && Status == other.Status
                    && LocationAddress == other.LocationAddress
                    && BatterySerialNumber == other.BatterySerialNumber
                    && listStatus.SequenceEqual(other.listStatus)
                    && listBarcode.SequenceEqual(other.listBarcode);
            }

            public PlcM2AUHeat_Plus Copy()
            {
                PlcM2AUHeat_Plus copy = (PlcM2AUHeat_Plus)MemberwiseClone();
                copy.listStatus = new List<uint>(listStatus);
                copy.listBarcode = new List<string>(listBarcode);
                return copy;
            }
        }

        public partial class PlcM2AUCool_Plus
        {
            /// <summary>
            /// A bit of the cold press's status word.
            /// </summary>
            public bool Enable(PlcM2AU_Plus.type t)
            {
                return PlcM2AU_Plus.Bit(Status, t);
            }

            /// <summary>
            /// Whether the two cold statuses are the same: status, pressures, source, battery
            /// number and temperatures.
            /// </summary>
            public bool Equal(PlcM2AUCool_Plus other)
            {
                return other != null
                    && Status == other.Status
                    && PressSet == other.PressSet
                    && Press == other.Press
                    && ComeFrom == other.ComeFrom
                    && BatterySerialNumber == other.BatterySerialNumber
                    && ListTemp.SequenceEqual(other.ListTemp);
            }

            public PlcM2AUCool_Plus Copy()
            {
                PlcM2AUCool_Plus copy = (PlcM2AUCool_Plus)MemberwiseClone();
                copy.ListTemp = new List<uint>(ListTemp);
                return copy;
            }
        }

        public partial class PlcMiniCell
        {
            /// <summary>
            /// The fixture a cold press block's battery came from: the block's last status word
            /// (word 7 of its 8; the status names fill words 0 to 5), read as a number. A block
            /// the PLC did not report reads 0.
            /// </summary>
            public int GetCoolComeFrom(int slot)
            {
                int index = slot * StatusWordsEachSlot + StatusWordsEachSlot - 1;
                if (slot < 0 || index >= ListStatus.Length)
                {
                    return 0;
                }
                return ListStatus[index];
            }
        }

        public partial class PlcStatus
        {
            public PlcStatus()
            {
            }

            /// <summary>
            /// A copy of src; null gives an empty status (what a first frame is compared with).
            /// </summary>
            public PlcStatus(PlcStatus src)
            {
                if (src != null)
                {
                    Clone(src);
                }
            }

            /// <summary>
            /// The source of the line's cooling position: the last of the 16 action sources the
            /// server relays (BarcodeIndex[15]), the cooling block following the fixtures' blocks
            /// as on the MiniCell line, where cold press 0 is block 16.
            /// </summary>
            public ushort GetCoolComeFrom()
            {
                const int CoolPosition = 15;
                return CoolPosition < BarcodeIndex.Length ? BarcodeIndex[CoolPosition] : (ushort)0;
            }
        }
    }
}
