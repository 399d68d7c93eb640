using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// One GARRAVEX (CAN DBC / RS485) package of a channel: its messages and signals and how they
    /// are sent.
    /// </summary>
    public partial class GARRAVEX
    {
        /// <summary>
        /// Kind of package. The protocol's send type for a plain package is 0 for CAN and 1 for
        /// RS485 (ProtocSendGARRAVEX.SnedType).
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
        public List<GARRAVEXMessage> messages = new List<GARRAVEXMessage>();
        public uint CanID { get; set; }
        public string GARRAVEXFilePath { get; set; } = "";
        public uint AdjacentInterval { get; set; }
        public bool IsCanFD { get; set; }
        /// <summary>Interval between two packs.</summary>
        public uint Interval { get; set; }
        /// <summary>Number of times the pack is sent.</summary>
        public uint SendNum { get; set; }
        public CycleType CycleMode { get; set; } = CycleType.NoCycle;
        public SendMode PackSend { get; set; } = SendMode.order;
        public string Remark { get; set; } = "";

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
            foreach (GARRAVEXMessage msg in messages)
            {
                foreach (GARRAVEXSignal sig in msg.vSignals)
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
    }
}
