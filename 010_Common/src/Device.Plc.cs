/*
 * Decodes the raw status words that each PLC variant's status object holds into named flags,
 * pressures and values, and lets the auto line compare a fresh reading with a stored copy of it.
 * Each variant names its bits or words with an enum. A getter turns a name (its number) and a
 * position, slot or bed into a word index and a bit shift, and returns false, 0 or long/int
 * minimum sentinels when the index falls outside the data. The Equal methods compare only the part
 * of the data that belongs to one position, while the Clone methods copy every array so the backup
 * never shares storage with the live object. The backup properties at the top hold those copies,
 * one per variant, each starting as a default-constructed instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// What the auto line reads from a device's PLC status: each status name is the number of its bit
    /// in the status words the server relays (one variant's names count from 0 in the order its
    /// status view lists them), the backups the line compares each new status with, and whether the
    /// PLC is online.
    /// </summary>
    public partial class Device
    {
        /// <summary>
        /// Starts as a new default instance rather than null, so the first comparison of a live N2
        /// status with this backup works and, unless the live status also has default values,
        /// reports a change.
        /// </summary>
        public PlcN2Status PlcStatusN2Backup { get; set; } = new PlcN2Status();

        public PlcM2AU PlcM2AUBackup { get; set; } = new PlcM2AU();

        public Plc10PPM Plc10PPMBackup { get; set; } = new Plc10PPM();

        public PlcLY3PT Plc3PTBackup { get; set; } = new PlcLY3PT();

        public PlcMiniCell PlcMiniCellBackup { get; set; } = new PlcMiniCell();

        /// <summary>
        /// Like the other backups, replaced field by field only through Clone, which copies the
        /// arrays so later updates to the live status don't alter this copy.
        /// </summary>
        public PlcTFE plcStatusTFEBackup { get; set; } = new PlcTFE();

        /// <summary>
        /// Bit n of a list of status words, the first word holding bits 0 to bitsPerWord-1.
        /// </summary>
        internal static bool Bit(IList<uint> words, int first, int bit, int bitsPerWord = 32)
        {
            // A negative bit or a missing list reads as false instead of throwing, so callers can
            // pass computed bit numbers without checking them first.
            if (bit < 0 || words == null)
            {
                return false;
            }
            // The word holding the bit is found by whole division. For example, bit 40 with first
            // 0 and 32 bits a word gives index 1, and the shift on the next lines is 40 % 32 = 8.
            int index = first + bit / bitsPerWord;
            // An index past the last word, for example a bit beyond what the server sent, reads as
            // false rather than throwing.
            if (index < 0 || index >= words.Count)
            {
                return false;
            }
            // Shifts the word right so the wanted bit is lowest, then masks it with 1. Bit 40
            // therefore reads bit 8 of words[1].
            return ((words[index] >> (bit % bitsPerWord)) & 1) == 1;
        }

        public partial class PlcBase
        {
            /// <summary>
            /// Online only when ConnectStatus equals ConnectType.Connect; every other connection
            /// value counts as offline.
            /// </summary>
            public bool IsOnline()
            {
                return ConnectStatus == ConnectType.Connect;
            }

            public string ConnectStatusStr
            {
                // Text built from IsOnline, so it shows "DisConnect" for every state other than
                // Connect.
                get { return IsOnline() ? "Connect" : "DisConnect"; }
            }
        }

        /// <summary>
        /// The 64 status bits of the N2 (24 channel) PLC: four fixtures a controller, each of the
        /// blocks of four bits holding one status for fixtures A to D (block start + fixture index).
        /// </summary>
        public class PlcStatus24Ch
        {
            public enum StatusType
            {
                /// <summary>
                /// Status1 to Status64 name bits 0 to 63 in order, one bit off from their number.
                /// Bits 0-31 come from the N2 status word and bits 32-63 from the first Param word,
                /// as GetStatus shows.
                /// </summary>
                Status1 = 0,
                Status2 = 1,
                Status3 = 2,
                Status4 = 3,
                Status5 = 4,
                Status6 = 5,
                Status7 = 6,
                Status8 = 7,
                Status9 = 8,
                Status10 = 9,
                Status11 = 10,
                Status12 = 11,
                Status13 = 12,
                Status14 = 13,
                Status15 = 14,
                Status16 = 15,
                Status17 = 16,
                Status18 = 17,
                Status19 = 18,
                Status20 = 19,
                Status21 = 20,
                Status22 = 21,
                Status23 = 22,
                Status24 = 23,
                Status25 = 24,
                Status26 = 25,
                Status27 = 26,
                Status28 = 27,
                Status29 = 28,
                Status30 = 29,
                Status31 = 30,
                Status32 = 31,
                Status33 = 32,
                Status34 = 33,
                Status35 = 34,
                Status36 = 35,
                Status37 = 36,
                Status38 = 37,
                Status39 = 38,
                Status40 = 39,
                Status41 = 40,
                Status42 = 41,
                Status43 = 42,
                Status44 = 43,
                Status45 = 44,
                Status46 = 45,
                Status47 = 46,
                Status48 = 47,
                Status49 = 48,
                Status50 = 49,
                Status51 = 50,
                Status52 = 51,
                Status53 = 52,
                Status54 = 53,
                Status55 = 54,
                Status56 = 55,
                Status57 = 56,
                Status58 = 57,
                Status59 = 58,
                Status60 = 59,
                Status61 = 60,
                Status62 = 61,
                Status63 = 62,
                Status64 = 63,
                /// <summary>
                /// From here on the names are aliases of the numbered bits above. Several share a
                /// value (4 and 8 each have three names), so ToString on such a value can give any
                /// one of the names that share it.
                /// </summary>
                LayerTrayIn = 0,
                夹紧A = 4,
                BedUpPosOK1 = 4,
                LayerLiftPositionIn = 4,
                闭合拉杆传感器1_1 = 8,
                BedDownPosOK1 = 8,
                LayerLiftInPlace = 8,
                /// <summary>
                /// A block start, fixture A at offset 0. Following the class summary, fixture C of
                /// this block is 16 + 2 = 18, the value of Status19, so callers add the fixture
                /// index to the name's value and cast back.
                /// </summary>
                正压A = 16,
                低真空A = 20,
                高真空A = 24,
                关闭高真空2点状态或者开关1 = 28,
                /// <summary>
                /// 48 and above lie in the Param part: 48 - 32 = 16, so this reads bit 16 of
                /// Param[0].
                /// </summary>
                SmokeDetectorIn = 48,
                DoorMutiRemoteCtr2 = 52,
                Connect_PCReq = 57,
                /// <summary>
                /// The highest bit: 63 - 32 = 31, the top bit of Param[0].
                /// </summary>
                n2IsWork = 63,
            }
        }

        public partial class PlcN2Status
        {
            /// <summary>
            /// A status bit: bits 0-31 are the status word, bits 32 on the parameter words.
            /// </summary>
            public bool GetStatus(PlcStatus24Ch.StatusType type)
            {
                // The enum value is used directly as the bit number; the block names need the
                // fixture index already added by the caller.
                int bit = (int)type;
                if (bit < 32)
                {
                    // Bits 0-31 come straight from the Status word; the bit < 32 check above keeps
                    // the shift within the word.
                    return ((Status >> bit) & 1) == 1;
                }
                // Bit 32 onwards is renumbered from 0 and read from the Param words through Bit,
                // which gives false when Param is null or too short. For example, Connect_PCReq
                // (57) reads bit 25 of Param[0].
                return Bit(Param, 0, bit - 32);
            }

            /// <summary>
            /// The pressure control of a fixture (0-3) by name.
            /// </summary>
            public string GetCtrlType(int index)
            {
                // A null array or an index outside it gives an empty string, so an unknown fixture
                // shows as blank text instead of throwing.
                if (CtrlType == null || index < 0 || index >= CtrlType.Length)
                {
                    return string.Empty;
                }
                // The stored number is cast to the CtrlType enum of PlcStatus and named with
                // ToString; a number with no matching name comes out as its digits.
                return ((Common.PlcStatus.CtrlType)CtrlType[index]).ToString();
            }

            /// <summary>
            /// Whether a fixture's view is the same in both: the status bits, and the fixture's
            /// pressure, pressure control and fire alarm temperature.
            /// </summary>
            public bool Equal(PlcN2Status other, int index, SystemSet.StartMode mode)
            {
                // A missing other status never counts as equal, so a comparison against null
                // always reports a change.
                if (other == null)
                {
                    return false;
                }
                // Connection and the whole Status word are compared for every fixture. Pressure,
                // control type and fire temperature are compared only at the given fixture index.
                return ConnectStatus == other.ConnectStatus
                    && Status == other.Status
                    && (Param ?? new uint[0]).SequenceEqual(other.Param ?? new uint[0])
                    && At(Press, index) == At(other.Press, index)
                    && At(CtrlType, index) == At(other.CtrlType, index)
                    && At(FireTemp, index) == At(other.FireTemp, index);
            }

            public void Clone(PlcN2Status src)
            {
                // src and each of its four arrays must be non-null, because Clone is called on
                // every array. The arrays are copied so the backup does not change with the live
                // object.
                ConnectStatus = src.ConnectStatus;
                Status = src.Status;
                Press = (short[])src.Press.Clone();
                CtrlType = (uint[])src.CtrlType.Clone();
                FireTemp = (uint[])src.FireTemp.Clone();
                Param = (uint[])src.Param.Clone();
            }

            /// <summary>
            /// Widens any convertible element (short or uint here) to long, so the different array
            /// types can be compared through one helper.
            /// </summary>
            private static long At<T>(T[] values, int index) where T : IConvertible
            {
                if (values == null || index < 0 || index >= values.Length)
                {
                    // A sentinel no short or uint can reach, which keeps "missing" distinct from
                    // every real reading.
                    return long.MinValue;
                }
                // ToInt64 is called with a null format provider; for integer elements it is a
                // plain widening.
                return values[index].ToInt64(null);
            }
        }

        public partial class PlcMiniCell
        {
            /// <summary>
            /// The status names of a fixture slot; the slot's status bits are 8 status words
            /// (ListStatus[slot * 8] on, 16 bits each).
            /// </summary>
            public enum type
            {
                /// <summary>
                /// A name's value is its bit number within the slot's 128 bits, 16 to a word. For
                /// example, EmeStop (32) is word 2 of the slot, bit 0, and Finish3 (98) is word 6,
                /// bit 2.
                /// </summary>
                Cap_FLg_Cur = 0,
                ClampFlag = 1,
                TrayFlag = 2,
                StartedFlag = 3,
                BigLYCtrlRunning1 = 4,
                BigLYCtrlRunning2 = 5,
                BigLYCtrlRunning3 = 6,
                BigLYCtrlRunning4 = 7,
                BigLYCtrlRunning5 = 8,
                BigLYCtrlRunning6 = 9,
                HaveTransplan1 = 10,
                HaveTransplan21 = 11,
                HaveTransplan22 = 12,
                HaveTransplan23 = 13,
                HaveTransplan24 = 14,
                HaveTransplan25 = 15,
                HaveTransplan26 = 16,
                FixtureHandMode = 17,
                FixtureHomeState = 18,
                FixtureAlarmTempOutOfRange = 19,
                MixConnect1 = 20,
                MixConnect2 = 21,
                MixConnect3 = 22,
                MixConnect4 = 23,
                MixConnect5 = 24,
                MixConnect6 = 25,
                WorkDoorStateConnect1 = 26,
                WorkDoorStateConnect2 = 27,
                WorkDoorStateConnect3 = 28,
                WorkDoorStateConnect4 = 29,
                WorkDoorStateConnect5 = 30,
                WorkDoorStateConnect6 = 31,
                EmeStop = 32,
                SignalTower = 33,
                FixtureAlarm = 34,
                ShieldSensor1 = 35,
                ShieldSensor2 = 36,
                ShieldSensor3 = 37,
                ShieldSensor4 = 38,
                ShieldSensor5 = 39,
                ShieldSensor6 = 40,
                ShieldSensor7 = 41,
                ShieldSensor8 = 42,
                Smoke = 43,
                TemperatureAlarm = 44,
                CoolFixStatus = 45,
                close = 46,
                haveMaterial = 47,
                req = 48,
                pretest = 49,
                NO_IC_AG_LCD = 50,
                BigWeChatIR_Flag = 51,
                Move_2 = 52,
                Move1_1 = 53,
                Move1_2 = 54,
                Material2 = 55,
                Material1 = 56,
                RecheckMask = 57,
                out_pres_1 = 58,
                rolling_press1 = 59,
                press_state1_1 = 60,
                rolling_press2 = 61,
                finish_1 = 62,
                rolling_finish = 63,
                FormStatus = 64,
                MoveType = 65,
                HalfPress = 66,
                FixFinish = 67,
                EmeStatus = 68,
                c_bFormState = 69,
                group1腔绝对舱压报警状态 = 70,
                fTotalChlVoltageAlarm = 71,
                fFanChlSel = 72,
                PushCylinder = 73,
                NTCClampingStatus1 = 74,
                ReqClampStatus = 75,
                start = 76,
                formK = 77,
                pnlLeftAndRightPressureStatus = 78,
                pnlTempTooHigh = 79,
                pnlTempTooLow = 80,
                pnlAllReady = 81,
                pnlAnyError = 82,
                pnlAnyExceptPOError = 83,
                pnlVacuumErr = 84,
                pnlIsAleardyTrans = 85,
                pnlIsAleardyPOTrans = 86,
                pnlIsPosOffset = 87,
                pnlIsNotOut = 88,
                pnlIsCollingHasNoCylinder = 89,
                pnlIsCollingCoverToPos = 90,
                pnlIsCollingCoverToPOPos = 91,
                pnlisPowerDataErr = 92,
                pnlisPowerDataErrPO = 93,
                pnlIsPoweroff = 94,
                pnlIsDataTime_Error = 95,
                // the finish bit of each device (1-6) of a fixture
                Finish1 = 96,
                Finish2 = 97,
                Finish3 = 98,
                Finish4 = 99,
                Finish5 = 100,
                Finish6 = 101,
            }

            /// <summary>
            /// Each slot owns 8 consecutive status words (128 bits), so slot s starts at
            /// ListStatus[s * 8]. GetPlcStatus, Equal and the type enum's 0-101 range depend on
            /// this stride.
            /// </summary>
            private const int StatusWordsEachSlot = 8;
            /// <summary>
            /// Each slot owns 4 consecutive pressures, so slot s starts at ListPressure[s * 4].
            /// </summary>
            private const int PressuresEachSlot = 4;

            public bool GetPlcStatus(type t, int slot)
            {
                int bit = (int)t;
                // Example: slot 2, Finish3 (98) gives 2 * 8 + 98 / 16 = 16 + 6 = 22, and the shift
                // below is 98 % 16 = 2.
                int index = slot * StatusWordsEachSlot + bit / 16;
                // Checks a negative slot, a bit past the slot's 128 bits (which would spill into
                // the next slot), and an index past the data, and reads all of them as false.
                if (slot < 0 || bit >= StatusWordsEachSlot * 16 || index >= ListStatus.Length)
                {
                    return false;
                }
                // The short word is widened to int with its sign before shifting. Because the
                // shift is at most 15, the masked bit is still the word's own bit, even for bit 15
                // of a negative word.
                return ((ListStatus[index] >> (bit % 16)) & 1) == 1;
            }

            /// <summary>
            /// Pressure n (0-3) of a fixture slot.
            /// </summary>
            public short GetPressure(int n, int slot)
            {
                // Example: pressure 3 of slot 1 is ListPressure[1 * 4 + 3] = ListPressure[7].
                int index = slot * PressuresEachSlot + n;
                // n must be 0-3 so it cannot reach into the next slot's pressures. Out-of-range
                // requests return 0, which looks the same as a real zero pressure.
                if (slot < 0 || n < 0 || n >= PressuresEachSlot || index >= ListPressure.Length)
                {
                    return 0;
                }
                return ListPressure[index];
            }

            /// <summary>
            /// Whether a slot looks the same in both: connection, status words and pressures.
            /// </summary>
            public bool Equal(PlcMiniCell other, int slot)
            {
                // A change of connection always counts as a difference, even if the slot's data is
                // the same.
                if (other == null || ConnectStatus != other.ConnectStatus)
                {
                    return false;
                }
                // Compares the slot's 8 status words one by one, so a change in any bit of the
                // slot, and only of this slot, makes them differ.
                for (int i = 0; i < StatusWordsEachSlot; i++)
                {
                    // Word gives int.MinValue for a missing entry, so two too-short arrays match
                    // each other but never a real short value.
                    if (Word(ListStatus, slot * StatusWordsEachSlot + i) != Word(other.ListStatus, slot * StatusWordsEachSlot + i))
                    {
                        return false;
                    }
                }
                // Then compares the slot's 4 pressures in the same way. The press settings are not
                // part of the comparison, though Clone copies them.
                for (int i = 0; i < PressuresEachSlot; i++)
                {
                    if (Word(ListPressure, slot * PressuresEachSlot + i) != Word(other.ListPressure, slot * PressuresEachSlot + i))
                    {
                        return false;
                    }
                }
                // Every word and pressure of the slot matched.
                return true;
            }

            public void Clone(PlcMiniCell src)
            {
                ConnectStatus = src.ConnectStatus;
                // Each array is copied, not shared; src and all eight of its arrays must be
                // non-null, because Clone is called on each.
                ListStatus = (short[])src.ListStatus.Clone();
                ListPressure = (short[])src.ListPressure.Clone();
                ListPressSetting1 = (short[])src.ListPressSetting1.Clone();
                ListPressSetting2 = (short[])src.ListPressSetting2.Clone();
                ListPressSetting3 = (short[])src.ListPressSetting3.Clone();
                ListPressSetting4 = (short[])src.ListPressSetting4.Clone();
                ListPressSetting5 = (short[])src.ListPressSetting5.Clone();
                ListPressSetting6 = (short[])src.ListPressSetting6.Clone();
            }

            private static int Word(short[] values, int index)
            {
                // Returns int.MinValue for a null array or an index outside it. No short can equal
                // this value, so a missing entry differs from every real one.
                return values != null && index >= 0 && index < values.Length ? values[index] : int.MinValue;
            }
        }

        public partial class PlcLY3PTItem
        {
            /// <summary>
            /// The status bits of a chamber (bit numbers of Status); each PLC variant's names
            /// count from 0.
            /// </summary>
            public enum type
            {
                /// <summary>
                /// Names from several PLC variants share this enum; each variant's list restarts at
                /// 0, so many names share a value and the variant decides which name fits a
                /// chamber's Status bits.
                /// </summary>
                WorkDoorStateConnect = 0,
                MixConnect = 1,
                IsolateState = 2,
                IsolateVOn = 3,
                PressInPlace = 4,
                PressDown = 5,
                SmokeIsAlarm = 6,
                SmokeClose = 7,
                EmergencyStop = 8,
                SecurityGrating = 9,
                PressInPlace2 = 10,
                PressDown2 = 11,
                EmergencyStop2 = 12,
                PressDown3 = 13,
                FireAlarm = 14,
                /// <summary>
                /// Start of another variant's names, reusing bits 0-4.
                /// </summary>
                isCommunicateOK = 0,
                isCMDBedClosed = 1,
                isVacuumTvVClosed = 2,
                isVacuumTvCClosed = 3,
                isPositivePressValveClosed = 4,
                炉内床脱开 = 0,
                炉外床脱开 = 1,
                炉门SW在跑前炉A = 2,
                合盖动作OK = 0,
                合盖压差OK = 1,
                posCover3 = 0,
                posInPlace3 = 1,
                posCover4 = 2,
                posInPlace4 = 3,
                LiftPosInPlace1 = 4,
                LiftPosInPlace2 = 5,
                posClamp1 = 6,
                posClamp2 = 7,
                posSmokeDetectorAlarm1 = 8,
                posSmokeDetectorAlarm2 = 9,
                posFireDoor = 10,
                posSolenoid = 11,
                auto = 12,
                pressBedClose = 0,
                pressBedOpen = 1,
                highVacuum = 2,
                lowerVacuum = 3,
                positivepressure = 4,
                BedClose = 0,
                BedOpen = 1,
                TrayCheck1 = 2,
                TrayCheck2 = 3,
                TrayArrive1 = 4,
                TrayArrive2 = 5,
                TrayCheck3 = 6,
                TrayCheck4 = 7,
                TRAY_3 = 0,
                TRAY_4 = 1,
                GRATING_STATUS = 2,
                TRAY_POS_CYLINDER = 3,
                TRAY_POS_DETECTION = 4,
                ARRIVE_RIGHT = 5,
                ARRIVE_LEFT = 6,
                ALLOW_COVER_AIR_OPEN = 7,
                COVER_AIR_OPENED = 8,
                HIGH_VACUUM_OPEN = 9,
                LOW_VACUUM_OPEN = 10,
                SLIGHT_VACUUM_OPEN = 11,
                InPosLeft = 0,
                InPosRight = 1,
                CH1PosLeft = 2,
                CH1PosRight = 3,
                Closure = 4,
                Stretch = 5,
                rSmokeParticles = 6,
                rSmokeSensitiveConcentration = 7,
                aAlarms = 8,
                PressSvState = 9,
                Warn = 10,
                LowVacuum = 11,
                HighVacuum = 12,
                TrayUpDown = 13,
                Auto = 14,
                /// <summary>
                /// This variant uses bits 0-19, the highest in the enum, still within a 32-bit
                /// word.
                /// </summary>
                ff_iSystem_Stop_Left = 0,
                ff_iSystem_Stop_Right = 1,
                ff_iSystem_Alarm_Left = 2,
                ff_iSystem_Alarm_Right = 3,
                ff_iSystem_IsCanHeat_Left = 4,
                ff_iSystem_IsCanHeat_Right = 5,
                ff_iSystem_TempTooLow_Left = 6,
                ff_iSystem_TempTooLow_Right = 7,
                ff_iSystem_TempReady_Left = 8,
                ff_iSystem_TempReady_Right = 9,
                ff_iSystem_TempError_Left = 10,
                ff_iSystem_TempError_Right = 11,
                ff_iSystem_AirPressureNotOk = 12,
                ff_iSystem_IsHeating = 13,
                ff_iSystem_IsColling = 14,
                ff_iSystem_Temp_WarnningMaxTemp_Left = 15,
                ff_iSystem_Temp_WarnningMaxTemp_Right = 16,
                ff_iSystem_Temp_WarnningMinTemp_Left = 17,
                ff_iSystem_Temp_WarnningMinTemp_Right = 18,
                ff_iSystem_AllReady = 19,
            }

            public bool Enable(type t)
            {
                int bit = (int)t;
                // The bit < 32 check keeps the shift inside a 32-bit word; all names here are
                // below 20.
                return bit < 32 && ((Status >> bit) & 1) == 1;
            }

            public bool Equal(PlcLY3PTItem other)
            {
                // Compares the whole Status word and every value field, so a change anywhere in
                // the chamber item counts as a difference.
                return other != null
                    && Status == other.Status
                    && CtrlType == other.CtrlType
                    && ErrCode == other.ErrCode
                    && AirPressure == other.AirPressure
                    && EvnTempLeft == other.EvnTempLeft
                    && EvnTempRight == other.EvnTempRight
                    && EvnTemp3 == other.EvnTemp3
                    && EvnTemp4 == other.EvnTemp4
                    && EvnTemp5 == other.EvnTemp5
                    && EvnTemp6 == other.EvnTemp6
                    && EvnTemp7 == other.EvnTemp7
                    && EvnTemp8 == other.EvnTemp8;
            }

            public PlcLY3PTItem Copy()
            {
                // MemberwiseClone makes a shallow copy: value fields are copied, and reference
                // fields would still point to the same objects as the original.
                return (PlcLY3PTItem)MemberwiseClone();
            }
        }

        public partial class PlcLY3PT
        {
            public void Clone(PlcLY3PT src)
            {
                // The two whole-machine words are copied as values.
                ConnectStatus = src.ConnectStatus;
                WholeStatus = src.WholeStatus;
                GeneralStatus = src.GeneralStatus;
                // Each chamber item is copied with Copy into a new list, so editing a live item
                // later does not change the backup. ListStatus must be non-null and hold no null
                // items.
                ListStatus = src.ListStatus.Select(i => i.Copy()).ToList();
            }
        }

        public partial class PlcM2AU
        {
            /// <summary>
            /// Whether two hot press status words are the same.
            /// </summary>
            public bool Equal(uint status, uint backup, SystemSet.StartMode mode)
            {
                // Plain equality of the two words: any single changed bit counts as a difference.
                return status == backup;
            }
        }

        public partial class PlcStatusMTW
        {
            /// <summary>
            /// The status words of a lower machine's position: one word a name, the position's
            /// words following each other (position * the number of names + the name).
            /// </summary>
            public enum type
            {
                /// <summary>
                /// Each name is one whole word, not a bit. A position's words follow one another in
                /// this order, so the names' values must stay consecutive from 0 without
                /// duplicates.
                /// </summary>
                close = 0,
                haveMaterial = 1,
                req = 2,
                MeasurementPressure = 3,
                pretest = 4,
                checkStart = 5,
                result = 6,
                Move2 = 7,
                PretestMask = 8,
                MaterialExists = 9,
                ClampStatus = 10,
                Request = 11,
                Automatic = 12,
                Shield = 13,
                TestPressAlarm = 14,
                CalibrationStart = 15,
                CalibrationFinish = 16,
                Pressure = 17,
                Smog = 18,
                Temp = 19,
                HaveClamp = 20,
                CheckStart = 21,
                CheckResult = 22,
                InitoutCheckrun = 23,
                OvenStatus = 24,
                PolarStatus = 25,
                Move1_1 = 26,
                Move1_2 = 27,
                Move1_3 = 28,
                Move1_4 = 29,
                FormCabinetStatus = 30,
                Press = 31,
                FanState = 32,
                // the channels the PLC has the line check run on, a bit a channel
                AimChl = 33,
            }

            /// <summary>
            /// Counts the names once when the class is first used; with 34 names (0-33) each
            /// position takes 34 words. Adding a name changes this stride for every position.
            /// </summary>
            private static readonly int TypeCount = Enum.GetValues(typeof(type)).Length;

            public uint GetStatus(type t, int nXwj, int nPos)
            {
                List<uint> words;
                // A machine number with no entry, or a negative position, reads as 0, which looks
                // the same as a word that really is 0.
                if (!PlcStatuss.TryGetValue(nXwj, out words) || nPos < 0)
                {
                    return 0;
                }
                // Example: position 2, Pressure (17) gives 2 * 34 + 17 = 85, the 86th word of that
                // machine's list.
                int index = nPos * TypeCount + (int)t;
                // A position past the end of the list also reads as 0 instead of throwing.
                return index < words.Count ? words[index] : 0;
            }

            public bool GetPlcStatus(type t, int nXwj, int nPos)
            {
                // True when the named word is nonzero, whatever bit is set.
                return GetStatus(t, nXwj, nPos) != 0;
            }

            public short GetPressure(type t, int nXwj, int nPos)
            {
                // Returns the same word as GetStatus, read as a signed 16-bit value.
                return (short)GetStatus(t, nXwj, nPos);
            }

            /// <summary>
            /// The move word of the n-th device (0-3) of a fixture.
            /// </summary>
            public int GetMoveStatus(int n)
            {
                // Returns the number of a name, not a word: n is clamped to 0-3 and added to
                // Move1_1 (26). So n = 2 gives 28 (Move1_3), and any n above 3 gives 29 (Move1_4).
                // Callers cast it back to type and pass it to GetStatus.
                return (int)type.Move1_1 + Math.Max(0, Math.Min(3, n));
            }
        }

        public partial class PlcTSC42Status
        {
            /// <summary>
            /// The status bits of a TSC position (bit numbers in the position's word).
            /// </summary>
            public enum type
            {
                close = 0,
                haveMaterial = 1,
                req = 2,
                clampStatus = 3,
                cellExistStatus = 4,
                testOKOrNGStatus = 5,
                fixCarStatus = 6,
                testStatus = 7,
                coverStatus = 8,
                tempOutofRange = 9,
                testBoardV = 10,
                bDoorClose = 11,
                bTestSelfCheck = 12,
                Have_Material = 13,
                Open_Or_Close = 14,
                Request = 15,
                Form_Status = 16,
                MoveState = 17,
                Have_Signal = 18,
            }

            public bool GetPlcStatus(type t, int nPos)
            {
                // A null array or a position outside it reads as false.
                if (PlcStatuss == null || nPos < 0 || nPos >= PlcStatuss.Length)
                {
                    return false;
                }
                // One word for each position, with the name's value as the bit number; all names
                // are below 19, so the shift stays within the word.
                return ((PlcStatuss[nPos] >> (int)t) & 1) == 1;
            }
        }

        public partial class PlcStatus
        {
            /// <summary>
            /// The status words of the line PLC by name: PlcStatuss[word] holds one bit a position.
            /// </summary>
            private static readonly Dictionary<type, int> StatusWord = new Dictionary<type, int>
            {
                { type.close, 0 },
                { type.Clamp, 1 },
                { type.Material, 2 },
                { type.Move1, 3 },
                { type.Complete, 4 },
                { type.Move_2, 5 },
                { type.Cap, 6 },
                { type.Plc6, 7 },
                { type.OpenOrClose, 8 },
                { type.HaveMaterial, 9 },
                { type.Req, 10 },
                { type.Move2, 11 },
                { type.FormStatus, 12 },
                { type.Have_Material, 13 },
                { type.Open_Or_Close, 14 },
                { type.Request, 15 },
                { type.Form_Status, 16 },
                { type.CloseOrOpen, 17 },
                { type.Takeout, 18 },
                { type.StartCheck, 19 },
                { type.FormOrCap, 20 },
                { type.haveMaterial, 21 },
                { type.req, 22 },
                { type.movDone, 23 },
                { type.flag0, 24 },
                { type.CoolOpen, 25 },
                { type.Collingplc, 0 },
                { type.Readyplc, 1 },
                { type.Hasnoplc, 2 },
                { type.InPlace, 3 },
                { type.Transplc, 4 },
                { type.Errplc, 5 },
            };

            /// <summary>
            /// The kind of line PLC the words come from.
            /// </summary>
            public PlcType PlcTypee { get; set; }

            /// <summary>
            /// Finds the word index for the name, then the position's bit in that word. Example:
            /// Req maps to word 10, so position 3 reads bit 3 of PlcStatuss[10]. Positions are
            /// 0-based here.
            /// </summary>
            public bool GetPlcStatus(type t, int nPos)
            {
                int index;
                // False when the name has no word in StatusWord, when the word is past the end of
                // PlcStatuss, or when the position is outside 0-15. StatusWord is built with Add,
                // so giving two keys the same enum value would throw when the class is first used.
                return StatusWord.TryGetValue(t, out index) && index < PlcStatuss.Length && Bit16(PlcStatuss[index], nPos);
            }

            /// <summary>
            /// The request bit of a position (the Req word).
            /// </summary>
            public bool GetReq1(int nPos)
            {
                // Same as GetPlcStatus(type.Req, nPos), so it reads word 10 of StatusWord.
                return GetPlcStatus(type.Req, nPos);
            }

            /// <summary>
            /// The line runs automatic (any position's auto bit).
            /// </summary>
            public bool GetAuto()
            {
                // True as soon as any bit of the Auto word is set, unlike GetAuto(nPos), which
                // checks one position.
                return Auto != 0;
            }

            public bool AutoStatus(int nPos)
            {
                // Same result as GetAuto(nPos); both read the position's bit of Auto.
                return GetAuto(nPos);
            }

            /// <summary>
            /// The barcode index the PLC gives a position.
            /// </summary>
            public ushort GetBarcodeIndex(int nPos)
            {
                // A position outside BarcodeIndex reads as 0.
                return nPos >= 0 && nPos < BarcodeIndex.Length ? BarcodeIndex[nPos] : (ushort)0;
            }

            public bool GetAuto(int nPos)
            {
                // Like the getters that follow, reads one bit of a 16-bit word for each position,
                // with positions 0-15. Any other position reads as false.
                return Bit16(Auto, nPos);
            }

            public bool GetAllNg(int nPos)
            {
                return Bit16(AllNg, nPos);
            }

            public bool GetBarcodeInvalid(int nPos)
            {
                return Bit16(BarcodeInvalid, nPos);
            }

            public bool GetCheckResult(int nPos)
            {
                return Bit16(CheckResult, nPos);
            }

            public bool GetCheckRuning(int nPos)
            {
                return Bit16(CheckRuning, nPos);
            }

            public bool GetFixtureShield(int nPos)
            {
                return Bit16(FixtureShield, nPos);
            }

            public bool GetFixtureTemp(int nPos)
            {
                return Bit16(FixtureTemp, nPos);
            }

            public bool GetIcOrAg(int nPos)
            {
                return Bit16(IcOrAg, nPos);
            }

            public bool GetMaterial2(int nPos)
            {
                return Bit16(Material2, nPos);
            }

            public bool GetMove1_2(int nPos)
            {
                return Bit16(Move1_2, nPos);
            }

            public bool GetMove2_2(int nPos)
            {
                return Bit16(Move2_2, nPos);
            }

            public bool GetPolarity(int nPos)
            {
                return Bit16(Polarity, nPos);
            }

            public bool GetPreChl5VErr(int nPos)
            {
                return Bit16(PreChl5VErr, nPos);
            }

            public bool GetPreFinish(int nPos)
            {
                return Bit16(PreFinish, nPos);
            }

            public bool GetPrePressErr(int nPos)
            {
                return Bit16(PrePressErr, nPos);
            }

            public bool GetPreTempHeatingSwitch(int nPos)
            {
                return Bit16(PreTempHeatingSwitch, nPos);
            }

            public bool GetPressureChange(int nPos)
            {
                return Bit16(PressureChange, nPos);
            }

            public bool GetStepFinish(int nPos)
            {
                return Bit16(StepFinish, nPos);
            }

            public bool GetCheckStart(int nPos)
            {
                return Bit16(CheckStart, nPos);
            }

            /// <summary>
            /// Whether a position's status (1-based) is the same in both: its bit in every word.
            /// </summary>
            public bool Equal(PlcStatus other, int nPos, SystemSet.StartMode mode)
            {
                // Differing connection, or a different number of words, always counts as a change;
                // equal lengths make the loop below able to index both arrays.
                if (other == null || ConnectStatus != other.ConnectStatus || PlcStatuss.Length != other.PlcStatuss.Length)
                {
                    return false;
                }
                // The position is 1-based here but the bits are 0-based, so position 1 is bit 0. A
                // position of 0 or above 16 gives a bit that Bit16 reads as false in every word,
                // so no bit can differ.
                int bit = nPos - 1;
                // Checks the position's bit in every word, including words that StatusWord has no
                // name for.
                for (int i = 0; i < PlcStatuss.Length; i++)
                {
                    // Only this position's bit matters; changes to other positions' bits in the
                    // same word are ignored.
                    if (Bit16(PlcStatuss[i], bit) != Bit16(other.PlcStatuss[i], bit))
                    {
                        return false;
                    }
                }
                // The position's barcode index must match too; a bit outside BarcodeIndex reads as
                // 0 on both sides.
                return GetBarcodeIndex(bit) == other.GetBarcodeIndex(bit);
            }

            public void Clone(PlcStatus src)
            {
                ConnectStatus = src.ConnectStatus;
                PlcTypee = src.PlcTypee;
                // Both arrays are copied rather than shared; src, PlcStatuss and BarcodeIndex must
                // be non-null.
                PlcStatuss = (ushort[])src.PlcStatuss.Clone();
                BarcodeIndex = (ushort[])src.BarcodeIndex.Clone();
                // Copies the remaining values through reflection, so a new ushort property with a
                // setter is copied without changing this method. Properties of other types are
                // copied only where they are listed above.
                foreach (System.Reflection.PropertyInfo p in typeof(PlcStatus).GetProperties())
                {
                    // Only writable ushort properties are taken, which covers the per-position
                    // words such as Auto and AllNg. A property with a getter but no setter is
                    // skipped.
                    if (p.PropertyType == typeof(ushort) && p.CanWrite)
                    {
                        p.SetValue(this, p.GetValue(src));
                    }
                }
            }

            private static bool Bit16(ushort word, int bit)
            {
                // Positions outside 0-15 read as false, so callers never need to check the range
                // of a position.
                return bit >= 0 && bit < 16 && ((word >> bit) & 1) == 1;
            }
        }

        public partial class PlcTFE
        {
            /// <summary>
            /// A bed (1 upper, 2 middle, 3 lower) may be driven only while the PLC is online and
            /// automatic, the safe door is closed and no smoke is reported for the bed.
            /// </summary>
            public bool AllowBedCtrl(int nPosID, ref string strReason)
            {
                // The checks run in a fixed order, and strReason names the first one that fails.
                if (!IsOnline())
                {
                    strReason = "PLC offline";
                    return false;
                }
                // Any mode other than AutoType.Automatic blocks bed control.
                if (Auto != AutoType.Automatic)
                {
                    strReason = "PLC not automatic";
                    return false;
                }
                // Any door state other than SafeDoorType.Close blocks bed control.
                if (SafeDoor != SafeDoorType.Close)
                {
                    strReason = "safe door open";
                    return false;
                }
                // Beds are 1-based here but the Smoke array is 0-based, so bed 2 (middle) reads
                // Smoke[1].
                int bed = nPosID - 1;
                // The general smoke alarm blocks every bed. A bed number outside Smoke checks only
                // that general alarm and so can still be allowed.
                if (SmokeAny == SmokeType.Alarm || (bed >= 0 && bed < Smoke.Length && Smoke[bed] == SmokeType.Alarm))
                {
                    strReason = "smoke alarm";
                    return false;
                }
                // On success the reason is cleared, so a caller reusing the string does not keep
                // an earlier reason.
                strReason = string.Empty;
                return true;
            }

            /// <summary>
            /// Whether a bed (0-2) looks the same in both: connection, mode, door, smoke, the bed's
            /// state, trays, pressures and vacuums.
            /// </summary>
            public bool Equal(PlcTFE other, int bed)
            {
                // Machine-wide values are compared for every bed. The bed (0-based here, unlike
                // AllowBedCtrl) is checked only against BedSttus, so Smoke and the vacuum arrays
                // must be at least as long.
                if (other == null || ConnectStatus != other.ConnectStatus || Auto != other.Auto || SafeDoor != other.SafeDoor
                    || SmokeAny != other.SmokeAny || TempAlarm != other.TempAlarm || bed < 0 || bed >= BedSttus.Length)
                {
                    return false;
                }
                // Vacuums are floats compared exactly, so any change in a reading counts as a
                // difference.
                if (BedSttus[bed] != other.BedSttus[bed] || Smoke[bed] != other.Smoke[bed]
                    || HighVacuum[bed] != other.HighVacuum[bed] || LowVacuum[bed] != other.LowVacuum[bed])
                {
                    return false;
                }
                // Walks the bed's row of the tray and pressure grids; the column count is taken
                // from TrayStatus, so Pressure needs at least as many columns.
                for (int j = 0; j < TrayStatus.GetLength(1); j++)
                {
                    if (TrayStatus[bed, j] != other.TrayStatus[bed, j] || Pressure[bed, j] != other.Pressure[bed, j])
                    {
                        return false;
                    }
                }
                return true;
            }

            public void Clone(PlcTFE src)
            {
                // Every value is copied and every array is copied; src and all its arrays must be
                // non-null.
                ConnectStatus = src.ConnectStatus;
                BedSttus = (BedStatusType[])src.BedSttus.Clone();
                Auto = src.Auto;
                SafeDoor = src.SafeDoor;
                SmokeAny = src.SmokeAny;
                Smoke = (SmokeType[])src.Smoke.Clone();
                // Clone on a 2-D array copies the whole grid, and because its elements are enums
                // and floats the copy shares nothing with src.
                TrayStatus = (TrayStatusType[,])src.TrayStatus.Clone();
                Pressure = (float[,])src.Pressure.Clone();
                TempAlarm = src.TempAlarm;
                HighVacuum = (float[])src.HighVacuum.Clone();
                LowVacuum = (float[])src.LowVacuum.Clone();
            }
        }
        public partial class PlcM2AU
        {
            /// <summary>
            /// The bits of an M2AU status word; each variant's names count from 0.
            /// </summary>
            public enum type
            {
                /// <summary>
                /// Names from several PLC variants share this enum, each list restarting at 0, so
                /// the caller picks the status word and the names that fit the device.
                /// </summary>
                CoolOpen = 0,
                m2haveMaterial = 0,
                m2req = 1,
                m2close1 = 2,
                m2Auto = 3,
                work = 0,
                request = 1,
                finish = 2,
                hostage = 3,
                foam = 4,
                coaxe = 5,
                Cylinder = 6,
                valve = 7,
                NG = 8,
                top = 9,
                overshoot = 10,
                Invalid = 11,
                Auto = 12,
                CurIndex = 13,
                Bypass = 14,
                Shield = 15,
                HighTAlarm = 16,
                Lock = 17,
                WithinRange = 18,
                DO_status = 19,
                Reserve = 20,
                FireExtinguishingSystem = 21,
                ExhaustFan24x24 = 22,
                ExhaustFan24x48 = 23,
                AirState = 24,
                FireExtinguishingSystem1 = 25,
                /// <summary>
                /// Another variant's names, reusing bits 0-7.
                /// </summary>
                HotWorking = 0,
                HotAllowIn = 1,
                HotStart = 2,
                HotAllowOut = 3,
                HotStatus = 4,
                HotClose = 5,
                HotTrayStatus = 6,
                HotHight = 7,
                PowerWorking_Cell = 0,
                Req_Cell = 1,
                OpenOrClose_Cell = 2,
                ALL_COL_NG = 3,
                FireAlarm = 4,
                MES_Fire_Alarm = 5,
                SafeDoor = 6,
                heatTempCtrlMaodian1bit = 0,
                SoftInterlock = 1,
                mistake5V = 2,
                manualAutomated1bit = 3,
                shieldBit = 4,
                reqBit = 5,
                DirectPressureSelectTransformWorkingBit = 6,
                completeBits = 7,
                AllowMoveBit = 8,
                unexpected = 9,
                opening = 10,
                haveMaterialBit = 11,
                IfInTemperatureRangeBit = 12,
                M2AU_FIXTURE_IS_OPEN = 0,
                M3PT_COOL_REQ = 1,
                M3PT_COOL_POWER_WORKING = 2,
                M3PT_COOL_SMOKE = 3,
                M3PT_COOL_SMOKE2 = 4,
                M3PT_SMOKE2 = 5,
                M3PT_COOL_FIXTURE_CLAMP_OR_RELEASE = 6,
                M3PT_COOL_ALLCOLNG = 7,
                M3PT_COOL_FIRE_ALARM = 8,
                M3PT_COOL_MES_FIRE_ALARM = 9,
                M3PT_COOL_DOOR_OPEN_OR_CLOSE = 10,
                M3PT_COOL_IS_OPEN = 11,
            }

            public static bool GetPlcStatus(uint status, type t)
            {
                int bit = (int)t;
                // The caller passes in the status word to read. Bits of 32 or more read as false;
                // every name here is below 26.
                return bit < 32 && ((status >> bit) & 1) == 1;
            }
        }

        public partial class Plc10PPM
        {
            /// <summary>
            /// The bits of a 10PPM status word; each variant's names count from 0.
            /// </summary>
            public enum type
            {
                /// <summary>
                /// Variant lists restart at 0, so close, UnderWork, Clamp, DCR2FTWIN, RecheckMask,
                /// out_stuSt and ColdIn all read bit 0.
                /// </summary>
                close = 0,
                haveMaterial = 1,
                req = 2,
                senddone = 3,
                Request_Logout_Table_pos = 4,
                locattype = 5,
                UnderWork = 0,
                Clamp = 0,
                Material1 = 1,
                Move1_1 = 2,
                Complete = 3,
                Checking = 4,
                Auto = 5,
                Shield = 6,
                Fix_Temp_Normal = 7,
                MitTmpHot = 8,
                StepFinish = 9,
                Invalid = 10,
                Move1_2 = 11,
                MitTmpCool = 12,
                StepSegment = 13,
                DCR2FTWIN = 0,
                RecheckMask = 0,
                out_stuSt = 0,
                out_finished = 1,
                out_request = 2,
                out_pres = 3,
                form_auto = 4,
                form_guard = 5,
                form_tempSt = 6,
                form_mode = 7,
                mater_pres = 8,
                press_state1 = 9,
                finish = 10,
                ng = 11,
                blow = 12,
                ColdIn = 0,
                HotOut = 1,
                Clip = 2,
                HaveTray = 3,
                ASK = 4,
                BUG1 = 5,
                AM = 6,
                PD = 7,
                TemCon = 8,
                Chop300 = 9,
                BUG2 = 10,
                Ppressure = 11,
                TestFinish = 12,
                Ringing = 13,
                Fume = 14,
            }

            public static bool GetPlcStatus(uint status, type t)
            {
                int bit = (int)t;
                // Reads the given word's bit as M2AU does, with the same guard for bits of 32 or
                // more.
                return bit < 32 && ((status >> bit) & 1) == 1;
            }
        }

        public partial class PlcTFE
        {
            /// <summary>
            /// Gives the enum name, or the number as text when the value has no name. The overloads
            /// below do the same for the other TFE status enums.
            /// </summary>
            public static string Text(BedStatusType t)
            {
                return t.ToString();
            }

            public static string Text(SmokeType t)
            {
                return t.ToString();
            }

            public static string Text(AutoType t)
            {
                return t.ToString();
            }

            public static string Text(SafeDoorType t)
            {
                return t.ToString();
            }

            public static string Text(TrayStatusType t)
            {
                return t.ToString();
            }
        }

        /// <summary>
        /// What a tooling supply command powers (the byte the command carries).
        /// </summary>
        public enum WorkSupplyType
        {
            NEGA_PRESS_CALI = 32,
        }

        public partial class JNDcrItem
        {
            /// <summary>
            /// The bits of a JN DCR position's status word.
            /// </summary>
            public enum type
            {
                /// <summary>
                /// One bit of the position's Status word a name, 0-28 with no gaps.
                /// </summary>
                ReqTest = 0,
                RackException = 1,
                SecondPlace = 2,
                PortClamping = 3,
                TransplantCylinderLocation = 4,
                TransplantIDPlate = 5,
                BdStatus0Cylinder0 = 6,
                BdStatus0Cylinder1 = 7,
                BdStatus0Cylinder2 = 8,
                BdStatus0Cylinder3 = 9,
                BdStatus0Cylinder4 = 10,
                BdStatus0Cylinder5 = 11,
                BdStatus0Cylinder6 = 12,
                BdStatus0Cylinder7 = 13,
                BdStatus0Cylinder8 = 14,
                ClampOpenAbnormal = 15,
                ClampAbnormalClosure = 16,
                BarcodeReadingException = 17,
                ServoWarning = 18,
                EmergencyStop = 19,
                STDClampPosition = 20,
                ForkBackStatus = 21,
                ContactPosition = 22,
                FixedPlate = 23,
                TransferClamping = 24,
                TransplantCylinderUP = 25,
                FixedClampingBack = 26,
                ForkUPAndDown = 27,
                ForkIDPlate = 28,
            }

            public bool Enable(type t)
            {
                int bit = (int)t;
                // Bits of 32 or more read as false; every name here is below 29.
                return bit < 32 && ((Status >> bit) & 1) == 1;
            }
        }

        public partial class PlcLY3PT
        {
            /// <summary>
            /// The bits of the 3PT PLC's general status word.
            /// </summary>
            public enum GeneralStatusType
            {
                /// <summary>
                /// Two variants' names share bits 0-4 of the general word; Remote to AUTO_BUTTON
                /// use bits 0-5.
                /// </summary>
                Remote = 0,
                FIRE_DOOR_ALARM = 1,
                XLBAR_WARNING = 2,
                DRAWER_SIGNAL = 3,
                ALIVE_SIGNAL = 4,
                AUTO_BUTTON = 5,
                ff_iSys_Heat = 0,
                ff_iSys_Cool = 1,
                ff_iSys_Circulation = 2,
                ff_iSys_ModuleA = 3,
                ff_iSys_ModuleB = 4,
            }

            /// <summary>
            /// The bits of the 3PT PLC's whole-machine status word.
            /// </summary>
            public enum WholeStatusType
            {
                /// <summary>
                /// Two variants' names share bits 0-4 of the whole-machine word.
                /// </summary>
                ALL_PROT_STATUS = 0,
                MC_ON_OFF_STATUS = 1,
                MC_MODE_STATUS = 2,
                RESET_ALARM_INTERLOCK = 3,
                MC_ON_LINE_STATUS = 4,
                pnlComputerEnable = 0,
                pnlComputerHeatingAllReady = 1,
                pnlComputerHeating = 2,
                pnlComputerColling = 3,
                pnlComputerCollingAllReady = 4,
            }

            public bool GeneralStatusEnable(GeneralStatusType t)
            {
                int bit = (int)t;
                // Reads a bit of GeneralStatus, with the same 32-bit guard as the chamber items.
                return bit < 32 && ((GeneralStatus >> bit) & 1) == 1;
            }

            public bool WholeStatusEnable(WholeStatusType t)
            {
                int bit = (int)t;
                // Reads a bit of WholeStatus in the same way.
                return bit < 32 && ((WholeStatus >> bit) & 1) == 1;
            }
        }

        public partial class PlcMiniCell
        {
            /// <summary>
            /// The k-th (0-5) formation-running status of a MiniCell slot.
            /// </summary>
            public type GetFormStatus(int k)
            {
                // k is clamped to 0-5 and added to BigLYCtrlRunning1 (4). So k = 3 gives 7
                // (BigLYCtrlRunning4), and k = 9 gives 9 (BigLYCtrlRunning6). The result is a name
                // to pass to GetPlcStatus together with a slot.
                return (type)((int)type.BigLYCtrlRunning1 + Math.Max(0, Math.Min(5, k)));
            }
        }
    }
}
