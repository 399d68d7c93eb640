using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One DBC (CAN DBC / RS485) package of a channel: its messages and signals and how they
    /// are sent.
    /// </summary>
    public partial class DBC
    {
        /// <summary>
        /// Kind of package. The protocol's send type for a plain package is 0 for CAN and 1 for
        /// RS485 (ProtocSendDBC.SnedType).
        /// </summary>
        public enum Type
        {
            can = 0,
            CAN = 0,
            Can = 0,
            rs485 = 1,
            RS485 = 1,
            Rs485 = 1,
            canBin = 2,
            rs485Bin = 3,
            CanTxRate = 4,
            CanRs232Send = 5,
            Rs485BinSend = 6,
            Rs485BinRecv = 7,
            /// <summary>A LIN package (handed to the CAN editor with the CAN packages).</summary>
            LIN = 8,
            // The bus lines a BMS control step's packages go out on: CAN line 1 (or 3) and line 2,
            // RS485 line 1 and line 2; the plain package and the binary one of each bus.
            CANLine1OrCANLine3 = can,
            CANLine2 = canBin,
            RS485Line1 = rs485,
            RS485Line2 = rs485Bin,
            // The names the BMS editors give the kinds: the control step's CAN lines and RS485
            // lines as CtrlStepWnd splits them, and the binary packages the bin editors make.
            CAN1 = CANLine1OrCANLine3,
            CAN2 = CANLine2,
            CANDriverEx = RS485Line1,
            CANDriverExDebug = RS485Line2,
            CAN_RS485 = canBin,
            CAN_DBC = canBin,
            ID = canBin,
            Rs485_DBC = rs485Bin,
            Uart485 = rs485Bin,
        }

        /// <summary>
        /// Direction of a signal. A signal read from a DBC file is read-only until it is also sent.
        /// </summary>
        public enum ReadWrite
        {
            RADOnly = 0,
            WriteOnly = 1,
            ReadAndWrite = 2,
            /// <summary>The names the editors use: a read-only signal (fed back) is also NONE (no write).</summary>
            Read = RADOnly,
            ReadOnly = RADOnly,
            R = RADOnly,
            NONE = RADOnly,
            Feedback = RADOnly,
            Write = WriteOnly,
            WRITE = WriteOnly,
            WO = WriteOnly,
            ReadWrite = ReadAndWrite,
            READWRITE = ReadAndWrite,
            Operate = ReadAndWrite,
        }

        /// <summary>
        /// Signal type on the wire: 0 signal read, 1 custom variable group, 2 signal sent.
        /// </summary>
        public enum SignalType
        {
            SignalType0 = 0,
            SignalType1 = 1,
            SignalType2 = 2,
        }

        /// <summary>
        /// Bit 0 of the CycleType byte. When the whole package cycles, the send mode of the
        /// package (bit 1) applies to every frame.
        /// </summary>
        public enum CycleType
        {
            NoCycle = 0,
            Cycle = 1,
            AllPackCycle = Cycle,
        }

        /// <summary>
        /// Bit 1 of the CycleType byte.
        /// </summary>
        public enum SendMode
        {
            order = 0,
        }

        /// <summary>
        /// The node name a DBC file gives a signal that has no real receiver.
        /// </summary>
        public const string DefVector = "Vector__XXX";

        public Type sendType = Type.can;
        public List<DBCMessage> messages = new List<DBCMessage>();
        public uint CanID { get; set; }
        public string DBCFilePath { get; set; } = "";
        public uint AdjacentInterval { get; set; }
        public bool IsCanFD { get; set; }
        /// <summary>Interval between two packs.</summary>
        public uint Interval { get; set; }
        /// <summary>Number of times the pack is sent.</summary>
        public uint SendNum { get; set; }
        public CycleType CycleMode { get; set; } = CycleType.NoCycle;
        public SendMode PackSend { get; set; } = SendMode.order;
        public string Remark { get; set; } = "";
        /// <summary>The nodes (ECUs) of the package: the messages' transmitters and the signals' receivers.</summary>
        public List<string> Nodes { get; set; } = new List<string>();

        /// <summary>
        /// The name that marks this package's signals among all packages: the bus and its
        /// interface ID, followed by strAdd.
        /// </summary>
        public string GetPrefix(string strAdd)
        {
            string strBus = (sendType == Type.rs485 || sendType == Type.rs485Bin
                || sendType == Type.Rs485BinSend || sendType == Type.Rs485BinRecv) ? "RS485" : "CAN";
            return strBus + CanID + strAdd;
        }

        /// <summary>
        /// Brings the custom variable groups in line with this package's signals after its prefix
        /// changed: a signal a group names under strOldPrefix is renamed to the current prefix, and
        /// each signal is marked anew with the names of the groups that use it.
        /// </summary>
        public void SetCustomVarGroupsSigStr(Grouping cusVarGroups, string strOldPrefix)
        {
            string strPrefix = GetPrefix("");
            foreach (DBCMessage msg in messages)
            {
                foreach (DBCSignal sig in msg.vSignals)
                {
                    string strOldIf = sig.GetIfStr(strOldPrefix);
                    string strNewIf = sig.GetIfStr(strPrefix);
                    sig.ListCustomVar.Clear();
                    foreach (CustomVar cusVar in cusVarGroups.ListCusGroup)
                    {
                        int index = cusVar.ListSignalStr.IndexOf(strOldIf);
                        if (index >= 0)
                        {
                            cusVar.ListSignalStr[index] = strNewIf;
                        }
                        if (cusVar.ListSignalStr.Contains(strNewIf) && !sig.ListCustomVar.Contains(cusVar.Name))
                        {
                            sig.ListCustomVar.Add(cusVar.Name);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Raw value of a physical value: (value - offset) / factor, rounded, kept in the
        /// signal's nLength bits (a negative value in two's complement).
        /// </summary>
        public static ulong GetRawValue(double dValue, double dFactor, double dOffset, int nLength)
        {
            if (dFactor == 0)
            {
                dFactor = 1;
            }
            long nRaw = (long)Math.Round((dValue - dOffset) / dFactor);
            if (nLength <= 0 || nLength >= 64)
            {
                return (ulong)nRaw;
            }
            return (ulong)nRaw & ((1UL << nLength) - 1);
        }

        /// <summary>
        /// Whether the package goes out on an RS485 bus (the prefix GetPrefix gives it).
        /// </summary>
        public bool IsRs485()
        {
            return sendType == Type.rs485 || sendType == Type.rs485Bin
                || sendType == Type.Rs485BinSend || sendType == Type.Rs485BinRecv;
        }

        /// <summary>
        /// The message and signal a grid row names: the message by name and ID, the signal by
        /// name and start bit.
        /// </summary>
        public bool GetIndex(DBCview.Info info, out int nMsgIndex, out int nSigIndex)
        {
            nMsgIndex = 0;
            nSigIndex = 0;
            if (!GetMessageIndex(info, ref nMsgIndex))
            {
                return false;
            }
            return messages[nMsgIndex].GetSignalIndex(info, ref nSigIndex);
        }

        public bool GetMessageIndex(DBCview.Info info, ref int nMsgIndex)
        {
            int index = messages.FindIndex(p => p.Equals(info));
            if (index < 0)
            {
                return false;
            }
            nMsgIndex = index;
            return true;
        }

        /// <summary>
        /// The signal a grid row names, or null.
        /// </summary>
        public DBCSignal GetSignal(DBCview.Info info)
        {
            int nMsg, nSig;
            if (!GetIndex(info, out nMsg, out nSig))
            {
                return null;
            }
            return messages[nMsg].vSignals[nSig];
        }

        /// <summary>
        /// Takes what a step already set for the signal a row names (its value, step, cycle time,
        /// direction and custom variable groups) from the step's copy of the signal.
        /// </summary>
        public void InitSigFromInfo(DBCview.Info info, DBCSignal sig)
        {
            DBCSignal target = GetSignal(info);
            if (null == target || null == sig)
            {
                return;
            }
            target.dValue = sig.dValue;
            target.nRawValue = sig.nRawValue;
            target.StepLength = sig.StepLength;
            target.CycleTime = sig.CycleTime;
            target.ReadWrite = sig.ReadWrite;
            target.ListCustomVar = new List<string>(sig.ListCustomVar);
        }

        /// <summary>
        /// The row's selection changed: the signal it names is marked chosen or not.
        /// </summary>
        public void SelectFromInfo(DBCview.Info info)
        {
            DBCSignal sig = GetSignal(info);
            if (null != sig)
            {
                sig.Selected = info.Select;
            }
        }

        /// <summary>
        /// The physical range a signal's value may take: its minimum and maximum, or, when the
        /// file gives none (both 0), what its raw bits can hold through factor and offset.
        /// </summary>
        public bool GetValueRange(DBCview.Info info, ref double dMin, ref double dMax)
        {
            DBCSignal sig = GetSignal(info);
            if (null == sig)
            {
                return false;
            }
            GetValueRange(sig, ref dMin, ref dMax);
            return true;
        }

        public static void GetValueRange(DBCSignal sig, ref double dMin, ref double dMax)
        {
            if (sig.dMininum != 0 || sig.dMaxinum != 0)
            {
                dMin = sig.dMininum;
                dMax = sig.dMaxinum;
                return;
            }
            double dRawMin = 0;
            double dRawMax;
            int nLength = (int)Math.Min(sig.iLength, 64u);
            if (sig.IsSigned)
            {
                dRawMin = -Math.Pow(2, nLength - 1);
                dRawMax = Math.Pow(2, nLength - 1) - 1;
            }
            else
            {
                dRawMax = Math.Pow(2, nLength) - 1;
            }
            double d1 = dRawMin * sig.dFactor + sig.dOffset;
            double d2 = dRawMax * sig.dFactor + sig.dOffset;
            dMin = Math.Min(d1, d2);
            dMax = Math.Max(d1, d2);
        }

        /// <summary>
        /// Whether a text is a value the signal may take (a number within its range).
        /// </summary>
        public bool IsValidValue(DBCview.Info info, string strValue)
        {
            double dMin = 0, dMax = 0;
            return IsValidValue(info, strValue, ref dMin, ref dMax);
        }

        /// <summary>
        /// As IsValidValue, and gives the range the value was checked against.
        /// </summary>
        public bool IsValidValue(DBCview.Info info, string strValue, ref double dMin, ref double dMax)
        {
            if (!GetValueRange(info, ref dMin, ref dMax))
            {
                return false;
            }
            double dValue;
            if (!double.TryParse(strValue, out dValue))
            {
                return false;
            }
            return dValue >= dMin && dValue <= dMax;
        }

        /// <summary>
        /// Takes the row's value into its signal when it is a number within the signal's range,
        /// and shows the raw value again. False (the row gets the signal's value back) otherwise.
        /// </summary>
        public bool ValueFromInfo(DBCview.Info info)
        {
            DBCSignal sig = GetSignal(info);
            if (null == sig)
            {
                return false;
            }
            if (!IsValidValue(info, info.strValue))
            {
                info.strValue = sig.GetValue();
                return false;
            }
            sig.dValue = double.Parse(info.strValue);
            sig.nRawValue = GetRawValue(sig.dValue, sig.dFactor, sig.dOffset, (int)sig.iLength);
            info.RawValue = sig.GetRawValue();
            return true;
        }

        /// <summary>
        /// Takes the row's step (the change of a sent value each cycle); an empty or wrong text
        /// gives 0.
        /// </summary>
        public void StepLengthFromInfo(DBCview.Info info)
        {
            DBCSignal sig = GetSignal(info);
            if (null == sig)
            {
                return;
            }
            int nStep;
            int.TryParse(info.StepLength, out nStep);
            sig.StepLength = nStep;
            info.StepLength = nStep.ToString();
        }

        /// <summary>
        /// Takes the row's cycle time (ms); a wrong text gives 0.
        /// </summary>
        public void CycleTimeFromInfo(DBCview.Info info)
        {
            DBCSignal sig = GetSignal(info);
            if (null == sig)
            {
                return;
            }
            uint nCycle;
            uint.TryParse(info.CycleTime, out nCycle);
            sig.CycleTime = nCycle;
            info.CycleTime = nCycle.ToString();
        }

        /// <summary>
        /// Takes the row's direction (a ReadWrite name).
        /// </summary>
        public void ReadWriteFromInfo(DBCview.Info info)
        {
            DBCSignal sig = GetSignal(info);
            if (null == sig)
            {
                return;
            }
            ReadWrite rw;
            if (Enum.TryParse(info.ReadWrite, out rw))
            {
                sig.ReadWrite = rw;
            }
            info.ReadWrite = sig.ReadWrite.ToString();
        }
    }
}
