using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// The function codes an adapter message reads or writes with (Modbus numbering), and the
    /// rules the editors follow when a row's code changes between a single and a multiple write.
    /// </summary>
    public partial class AdapterEnum
    {
        /// <summary>
        /// The read codes offered when no PLC is chosen.
        /// </summary>
        public static readonly FunTypes[] DefaultModbusTcpReadFunTypes = new FunTypes[]
        {
            FunTypes.ReadCoils, FunTypes.ReadDiscreteInputs, FunTypes.ReadHoldingRegisters, FunTypes.ReadInputRegisters
        };

        /// <summary>
        /// The write codes offered when no PLC is chosen.
        /// </summary>
        public static readonly FunTypes[] DefaultModbusTcpWriteFunTypes = new FunTypes[]
        {
            FunTypes.WriteSingleCoil, FunTypes.WriteSingleRegister, FunTypes.WriteMultipleCoils, FunTypes.WriteMultipleRegisters
        };

        /// <summary>
        /// The special byte orders offered for 64-bit values (only the plain order, which leaves
        /// the choice to EndianType).
        /// </summary>
        public static readonly SpecialEndianTypes[] DefaultSpecialEndianTypes64 = new SpecialEndianTypes[]
        {
            SpecialEndianTypes.DEFAULT
        };

        /// <summary>
        /// The read (bRead) or write codes a protocol type offers.
        /// </summary>
        public static List<FunTypes> GetAllFunTypes(ProtoTypes protoType, bool bRead)
        {
            return (bRead ? DefaultModbusTcpReadFunTypes : DefaultModbusTcpWriteFunTypes).ToList();
        }

        /// <summary>
        /// The texts of the read (bRead) or write codes a protocol type offers.
        /// </summary>
        public static List<string> GetAllFunTypeTipText(ProtoTypes protoType, bool bRead)
        {
            return GetAllFunTypes(protoType, bRead).Select(p => TipText(p)).ToList();
        }

        /// <summary>
        /// A code as the editors show it: its number in hex and its name, e.g. "0x10 WriteMultipleRegisters";
        /// None shows as an empty text.
        /// </summary>
        public static string TipText(FunTypes t)
        {
            if (t == FunTypes.None)
                return string.Empty;
            return string.Format("0x{0:X2} {1}", (int)t, t);
        }

        /// <summary>
        /// The code a text shown by TipText stands for, among the read and write codes of the
        /// protocol type; unknown or empty text gives None.
        /// </summary>
        public static FunTypes GetFunTypesFromTipText(string text, ProtoTypes protoType)
        {
            if (string.IsNullOrWhiteSpace(text))
                return FunTypes.None;
            foreach (FunTypes t in GetAllFunTypes(protoType, true).Concat(GetAllFunTypes(protoType, false)))
            {
                if (TipText(t).Equals(text.Trim()))
                    return t;
            }
            return FunTypes.None;
        }

        /// <summary>
        /// Whether a code writes several values at once (a list of values edited in a dialog).
        /// </summary>
        public static bool IsMultiWriteFunType(FunTypes t)
        {
            return t == FunTypes.WriteMultipleCoils || t == FunTypes.WriteMultipleRegisters;
        }

        /// <summary>
        /// Whether a row's code changes from one that writes a single value to one that writes several.
        /// </summary>
        public static bool IsSingleToMulti(FunTypes oldType, FunTypes newType)
        {
            return !IsMultiWriteFunType(oldType) && IsMultiWriteFunType(newType);
        }

        /// <summary>
        /// Whether a row's code changes from one that writes several values to one that writes a single one.
        /// </summary>
        public static bool IsMultiToSingle(FunTypes oldType, FunTypes newType)
        {
            return IsMultiWriteFunType(oldType) && !IsMultiWriteFunType(newType);
        }

        /// <summary>
        /// Whether a data type holds a fraction (written as IEEE float or double).
        /// </summary>
        public static bool IsFloat(DataTypes t)
        {
            return t == DataTypes.Float || t == DataTypes.Double;
        }

        /// <summary>
        /// Whether a data type is a whole number.
        /// </summary>
        public static bool IsInteger(DataTypes t)
        {
            return t != DataTypes.None && !IsFloat(t);
        }

        /// <summary>
        /// Whether a data type can hold a negative value.
        /// </summary>
        public static bool IsSigned(DataTypes t)
        {
            return t == DataTypes.Int16 || t == DataTypes.Int32 || t == DataTypes.Int64 || IsFloat(t);
        }

        /// <summary>
        /// Whether bytes of this byte order are written low byte first.
        /// </summary>
        public static bool IsLowByteFirst(EndianTypes t)
        {
            return t != EndianTypes.BigEndian;
        }

        /// <summary>
        /// The read (bRead) or write codes a PLC of the given protocol offers (a control step
        /// names its PLC's protocol this way); every protocol offers the Modbus codes.
        /// </summary>
        public static List<FunTypes> GetAllFunTypes(ProtocolTypes protoType, bool bRead)
        {
            return (bRead ? DefaultModbusTcpReadFunTypes : DefaultModbusTcpWriteFunTypes).ToList();
        }

        public static FunTypes GetFunTypesFromTipText(string text, ProtocolTypes protoType)
        {
            if (string.IsNullOrWhiteSpace(text))
                return FunTypes.None;
            foreach (FunTypes t in GetAllFunTypes(protoType, true).Concat(GetAllFunTypes(protoType, false)))
            {
                if (TipText(t).Equals(text.Trim()))
                    return t;
            }
            return FunTypes.None;
        }
    }
}
