using System;
using System.Collections.Generic;
using System.Linq;

namespace Common
{
    /// <summary>
    /// Enumerations of the external adapter settings (protocol, data content, endianness,
    /// element, logic ...).
    /// </summary>
    public partial class AdapterEnum
    {
        public enum CalcTypes
        {
            None = 0,
            Avg = 1,
            Max = 2,
            Min = 3,
            Start = 4,
            End = 5,
            All = 6,
        }

        /// <summary>
        /// How a frame is checked: none, the byte sum or XOR (one byte), or a CRC of the catalogue
        /// whose parameters GetWidth/GetPoly/GetInit/GetRefin/GetRefout/GetXorOut give.
        /// </summary>
        public enum CheckTypes
        {
            None = 0,
            Sum = 1,
            Xor = 2,
            CRC8 = 3,
            CRC8_MAXIM = 4,
            CRC16_IBM = 5,
            CRC16_MODBUS = 6,
            CRC16_CCITT = 7,
            CRC16_CCITT_FALSE = 8,
            CRC16_XMODEM = 9,
            CRC32 = 10,
            CRC32_MPEG2 = 11,
        }

        public enum CommTypes
        {
            Network = 0,
            Tcp = 1,
        }

        public enum CompareTypes
        {
            None = 0,
        }

        public enum ContinueFoolProofingTypes
        {
            None = 0,
        }

        public enum DataContentTypes
        {
            Default = 0,
            ASCII = 1,
            Ascii = 2,
            Bcd = 3,
            Binary = 4,
            Data = 5,
            HEX = 6,
            Hex = 7,
            Normal = 8,
            NumberStr = 9,
            Special = 10,
            String = 11,
            Strings = 12,
            Template = 13,
            UserDefine = 14,
            byParameterBase = 15,
            byParameterClientServer = 16,
            byParameterHeadTail = 17,
        }

        public enum DataTypes
        {
            None = 0,
            Int16 = 1,
            UInt16 = 2,
            Int32 = 3,
            UInt32 = 4,
            Float = 5,
            Int64 = 6,
            UInt64 = 7,
            Double = 8,
        }

        public enum ElementTypes
        {
            Read = 0,
            Write = 1,
        }

        public enum EndianTypes
        {
            BigEndian = 0,
            ING_LOWBYTE_FIRST = 1,
            Little = 2,
            LittleEndian = 3,
        }

        public enum ExternalDevTypes
        {
            None = 0,
        }

        public enum FunTypes
        {
            None = 0,
            ReadCoils = 1,
            ReadDiscreteInputs = 2,
            ReadHoldingRegisters = 3,
            ReadInputRegisters = 4,
            WriteSingleCoil = 5,
            WriteSingleRegister = 6,
            WriteMultipleCoils = 15,
            WriteMultipleRegisters = 16,
        }

        public enum HeadJumpTypes
        {
            None = 0,
            CharString = 1,
            JumpByLen = 2,
            JumpByStr = 3,
            Length = 4,
        }

        public enum InputTypes
        {
            Bin = 0,
            Binary = 1,
            Char = 2,
            MultipleRows = 3,
            String = 4,
            Text = 5,
            inputByString = 6,
        }

        public enum LedTypes
        {
            None = 0,
        }

        public enum LogicTypes
        {
            None = 0,
            ContinuousErr = 1,
            OfflineTimeout = 2,
            PauseComm = 3,
        }

        // ProtoTypes and ProtocolTypes are one set under two names (callers list DefaultProtoTypes as
        // ProtocolTypes and store GetProtocolTypes in AdapterPlc.ProtoType): same members, same numbers.
        // Userdefine and PhLrc are the PLC editor's names for Custom (its custom-message panels).
        public enum ProtoTypes
        {
            NO = 0,
            AdapterProtocol = 1,
            Custom = 2,
            TCP = 3,
            Userdefine = Custom,
            PhLrc = Custom,
        }

        public enum ProtocolTypes
        {
            NO = 0,
            AdapterProtocol = 1,
            Custom = 2,
            TCP = 3,
            Userdefine = Custom,
            PhLrc = Custom,
        }

        public enum SendDataTypes
        {
            None = 0,
        }

        public enum SpecialEndianTypes
        {
            DEFAULT = 0,
            None = 0,
        }

        public enum StatLayerTypes
        {
            Cycle = 0,
            Step = 1,
        }

        public enum TxRxModes
        {
            Request = 0,
            Tx = 1,
        }

        public enum Types
        {
            Client = 0,
        }

        public enum VarTypes
        {
            AxisX = 0,
            AxisY = 1,
            AxisZ = 2,
        }

        /// <summary>
        /// The CalcTypes offered for choice, in number order.
        /// </summary>
        public static readonly CalcTypes[] DefaultCalcTypes = (CalcTypes[])Enum.GetValues(typeof(CalcTypes));

        public static string Text(CalcTypes t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The CalcTypes a text shown by Text stands for (a number is taken as the value); unknown
        /// text gives the first one.
        /// </summary>
        public static CalcTypes GetCalcTypes(string text)
        {
            CalcTypes t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return DefaultCalcTypes.Length > 0 ? DefaultCalcTypes[0] : default(CalcTypes);
        }

        public static CalcTypes GetCalcTypes(int n)
        {
            return (CalcTypes)n;
        }

        /// <summary>
        /// The CheckTypes offered for choice, in number order.
        /// </summary>
        public static readonly CheckTypes[] DefaultCheckTypes = (CheckTypes[])Enum.GetValues(typeof(CheckTypes));

        public static string Text(CheckTypes t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The CheckTypes a text shown by Text stands for (a number is taken as the value); unknown
        /// text gives the first one.
        /// </summary>
        public static CheckTypes GetCheckTypes(string text)
        {
            CheckTypes t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return DefaultCheckTypes.Length > 0 ? DefaultCheckTypes[0] : default(CheckTypes);
        }

        public static CheckTypes GetCheckTypes(int n)
        {
            return (CheckTypes)n;
        }

        /// <summary>
        /// The CommTypes offered for choice, in number order.
        /// </summary>
        public static readonly CommTypes[] DefaultCommTypes = (CommTypes[])Enum.GetValues(typeof(CommTypes));

        public static string Text(CommTypes t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The CommTypes a text shown by Text stands for (a number is taken as the value); unknown
        /// text gives the first one.
        /// </summary>
        public static CommTypes GetCommTypes(string text)
        {
            CommTypes t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return DefaultCommTypes.Length > 0 ? DefaultCommTypes[0] : default(CommTypes);
        }

        public static CommTypes GetCommTypes(int n)
        {
            return (CommTypes)n;
        }

        /// <summary>
        /// The CompareTypes offered for choice, in number order.
        /// </summary>
        public static readonly CompareTypes[] DefaultCompareTypes = (CompareTypes[])Enum.GetValues(typeof(CompareTypes));

        public static string Text(CompareTypes t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The CompareTypes a text shown by Text stands for (a number is taken as the value); unknown
        /// text gives the first one.
        /// </summary>
        public static CompareTypes GetCompareTypes(string text)
        {
            CompareTypes t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return DefaultCompareTypes.Length > 0 ? DefaultCompareTypes[0] : default(CompareTypes);
        }

        public static CompareTypes GetCompareTypes(int n)
        {
            return (CompareTypes)n;
        }

        /// <summary>
        /// The ContinueFoolProofingTypes offered for choice, in number order.
        /// </summary>
        public static readonly ContinueFoolProofingTypes[] DefaultContinueFoolProofingTypes = (ContinueFoolProofingTypes[])Enum.GetValues(typeof(ContinueFoolProofingTypes));

        public static string Text(ContinueFoolProofingTypes t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The ContinueFoolProofingTypes a text shown by Text stands for (a number is taken as the value); unknown
        /// text gives the first one.
        /// </summary>
        public static ContinueFoolProofingTypes GetContinueFoolProofingTypes(string text)
        {
            ContinueFoolProofingTypes t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return DefaultContinueFoolProofingTypes.Length > 0 ? DefaultContinueFoolProofingTypes[0] : default(ContinueFoolProofingTypes);
        }

        public static ContinueFoolProofingTypes GetContinueFoolProofingTypes(int n)
        {
            return (ContinueFoolProofingTypes)n;
        }

        /// <summary>
        /// The DataContentTypes offered for choice, in number order.
        /// </summary>
        public static readonly DataContentTypes[] DefaultDataContentTypes = (DataContentTypes[])Enum.GetValues(typeof(DataContentTypes));

        public static string Text(DataContentTypes t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The DataContentTypes a text shown by Text stands for (a number is taken as the value); unknown
        /// text gives the first one.
        /// </summary>
        public static DataContentTypes GetDataContentTypes(string text)
        {
            DataContentTypes t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return DefaultDataContentTypes.Length > 0 ? DefaultDataContentTypes[0] : default(DataContentTypes);
        }

        public static DataContentTypes GetDataContentTypes(int n)
        {
            return (DataContentTypes)n;
        }

        /// <summary>
        /// The DataTypes offered for choice, in number order.
        /// </summary>
        public static readonly DataTypes[] DefaultDataTypes = (DataTypes[])Enum.GetValues(typeof(DataTypes));

        public static string Text(DataTypes t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The DataTypes a text shown by Text stands for (a number is taken as the value); unknown
        /// text gives the first one.
        /// </summary>
        public static DataTypes GetDataTypes(string text)
        {
            DataTypes t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return DefaultDataTypes.Length > 0 ? DefaultDataTypes[0] : default(DataTypes);
        }

        public static DataTypes GetDataTypes(int n)
        {
            return (DataTypes)n;
        }

        /// <summary>
        /// The ElementTypes offered for choice, in number order.
        /// </summary>
        public static readonly ElementTypes[] DefaultElementTypes = (ElementTypes[])Enum.GetValues(typeof(ElementTypes));

        public static string Text(ElementTypes t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The ElementTypes a text shown by Text stands for (a number is taken as the value); unknown
        /// text gives the first one.
        /// </summary>
        public static ElementTypes GetElementTypes(string text)
        {
            ElementTypes t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return DefaultElementTypes.Length > 0 ? DefaultElementTypes[0] : default(ElementTypes);
        }

        public static ElementTypes GetElementTypes(int n)
        {
            return (ElementTypes)n;
        }

        /// <summary>
        /// The EndianTypes offered for choice, in number order.
        /// </summary>
        public static readonly EndianTypes[] DefaultEndianTypes = (EndianTypes[])Enum.GetValues(typeof(EndianTypes));

        public static string Text(EndianTypes t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The EndianTypes a text shown by Text stands for (a number is taken as the value); unknown
        /// text gives the first one.
        /// </summary>
        public static EndianTypes GetEndianTypes(string text)
        {
            EndianTypes t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return DefaultEndianTypes.Length > 0 ? DefaultEndianTypes[0] : default(EndianTypes);
        }

        public static EndianTypes GetEndianTypes(int n)
        {
            return (EndianTypes)n;
        }

        /// <summary>
        /// The ExternalDevTypes offered for choice, in number order.
        /// </summary>
        public static readonly ExternalDevTypes[] DefaultExternalDevTypes = (ExternalDevTypes[])Enum.GetValues(typeof(ExternalDevTypes));

        public static string Text(ExternalDevTypes t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The ExternalDevTypes a text shown by Text stands for (a number is taken as the value); unknown
        /// text gives the first one.
        /// </summary>
        public static ExternalDevTypes GetExternalDevTypes(string text)
        {
            ExternalDevTypes t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return DefaultExternalDevTypes.Length > 0 ? DefaultExternalDevTypes[0] : default(ExternalDevTypes);
        }

        public static ExternalDevTypes GetExternalDevTypes(int n)
        {
            return (ExternalDevTypes)n;
        }

        /// <summary>
        /// The FunTypes offered for choice, in number order.
        /// </summary>
        public static readonly FunTypes[] DefaultFunTypes = (FunTypes[])Enum.GetValues(typeof(FunTypes));

        public static string Text(FunTypes t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The FunTypes a text shown by Text stands for (a number is taken as the value); unknown
        /// text gives the first one.
        /// </summary>
        public static FunTypes GetFunTypes(string text)
        {
            FunTypes t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return DefaultFunTypes.Length > 0 ? DefaultFunTypes[0] : default(FunTypes);
        }

        public static FunTypes GetFunTypes(int n)
        {
            return (FunTypes)n;
        }

        /// <summary>
        /// The HeadJumpTypes offered for choice, in number order.
        /// </summary>
        public static readonly HeadJumpTypes[] DefaultHeadJumpTypes = (HeadJumpTypes[])Enum.GetValues(typeof(HeadJumpTypes));

        public static string Text(HeadJumpTypes t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The HeadJumpTypes a text shown by Text stands for (a number is taken as the value); unknown
        /// text gives the first one.
        /// </summary>
        public static HeadJumpTypes GetHeadJumpTypes(string text)
        {
            HeadJumpTypes t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return DefaultHeadJumpTypes.Length > 0 ? DefaultHeadJumpTypes[0] : default(HeadJumpTypes);
        }

        public static HeadJumpTypes GetHeadJumpTypes(int n)
        {
            return (HeadJumpTypes)n;
        }

        /// <summary>
        /// The InputTypes offered for choice, in number order.
        /// </summary>
        public static readonly InputTypes[] DefaultInputTypes = (InputTypes[])Enum.GetValues(typeof(InputTypes));

        public static string Text(InputTypes t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The InputTypes a text shown by Text stands for (a number is taken as the value); unknown
        /// text gives the first one.
        /// </summary>
        public static InputTypes GetInputTypes(string text)
        {
            InputTypes t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return DefaultInputTypes.Length > 0 ? DefaultInputTypes[0] : default(InputTypes);
        }

        public static InputTypes GetInputTypes(int n)
        {
            return (InputTypes)n;
        }

        /// <summary>
        /// The LedTypes offered for choice, in number order.
        /// </summary>
        public static readonly LedTypes[] DefaultLedTypes = (LedTypes[])Enum.GetValues(typeof(LedTypes));

        public static string Text(LedTypes t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The LedTypes a text shown by Text stands for (a number is taken as the value); unknown
        /// text gives the first one.
        /// </summary>
        public static LedTypes GetLedTypes(string text)
        {
            LedTypes t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return DefaultLedTypes.Length > 0 ? DefaultLedTypes[0] : default(LedTypes);
        }

        public static LedTypes GetLedTypes(int n)
        {
            return (LedTypes)n;
        }

        /// <summary>
        /// The LogicTypes offered for choice, in number order.
        /// </summary>
        public static readonly LogicTypes[] DefaultLogicTypes = (LogicTypes[])Enum.GetValues(typeof(LogicTypes));

        public static string Text(LogicTypes t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The LogicTypes a text shown by Text stands for (a number is taken as the value); unknown
        /// text gives the first one.
        /// </summary>
        public static LogicTypes GetLogicTypes(string text)
        {
            LogicTypes t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return DefaultLogicTypes.Length > 0 ? DefaultLogicTypes[0] : default(LogicTypes);
        }

        public static LogicTypes GetLogicTypes(int n)
        {
            return (LogicTypes)n;
        }

        /// <summary>
        /// The ProtoTypes offered for choice, in number order.
        /// </summary>
        public static readonly ProtoTypes[] DefaultProtoTypes = ((ProtoTypes[])Enum.GetValues(typeof(ProtoTypes))).Distinct().ToArray();

        public static string Text(ProtoTypes t)
        {
            return t == ProtoTypes.Custom ? "Custom" : t.ToString();
        }

        /// <summary>
        /// The ProtoTypes a text shown by Text stands for (a number is taken as the value); unknown
        /// text gives the first one.
        /// </summary>
        public static ProtoTypes GetProtoTypes(string text)
        {
            ProtoTypes t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return DefaultProtoTypes.Length > 0 ? DefaultProtoTypes[0] : default(ProtoTypes);
        }

        public static ProtoTypes GetProtoTypes(int n)
        {
            return (ProtoTypes)n;
        }

        /// <summary>
        /// The ProtocolTypes offered for choice, in number order.
        /// </summary>
        public static readonly ProtocolTypes[] DefaultProtocolTypes = ((ProtocolTypes[])Enum.GetValues(typeof(ProtocolTypes))).Distinct().ToArray();

        public static string Text(ProtocolTypes t)
        {
            return t == ProtocolTypes.Custom ? "Custom" : t.ToString();
        }

        /// <summary>
        /// The ProtocolTypes a text shown by Text stands for (a number is taken as the value); unknown
        /// text gives the first one.
        /// </summary>
        public static ProtocolTypes GetProtocolTypes(string text)
        {
            ProtocolTypes t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return DefaultProtocolTypes.Length > 0 ? DefaultProtocolTypes[0] : default(ProtocolTypes);
        }

        public static ProtocolTypes GetProtocolTypes(int n)
        {
            return (ProtocolTypes)n;
        }

        /// <summary>
        /// The SendDataTypes offered for choice, in number order.
        /// </summary>
        public static readonly SendDataTypes[] DefaultSendDataTypes = (SendDataTypes[])Enum.GetValues(typeof(SendDataTypes));

        public static string Text(SendDataTypes t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The SendDataTypes a text shown by Text stands for (a number is taken as the value); unknown
        /// text gives the first one.
        /// </summary>
        public static SendDataTypes GetSendDataTypes(string text)
        {
            SendDataTypes t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return DefaultSendDataTypes.Length > 0 ? DefaultSendDataTypes[0] : default(SendDataTypes);
        }

        public static SendDataTypes GetSendDataTypes(int n)
        {
            return (SendDataTypes)n;
        }

        /// <summary>
        /// The SpecialEndianTypes offered for choice, in number order.
        /// </summary>
        public static readonly SpecialEndianTypes[] DefaultSpecialEndianTypes = (SpecialEndianTypes[])Enum.GetValues(typeof(SpecialEndianTypes));

        public static string Text(SpecialEndianTypes t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The SpecialEndianTypes a text shown by Text stands for (a number is taken as the value); unknown
        /// text gives the first one.
        /// </summary>
        public static SpecialEndianTypes GetSpecialEndianTypes(string text)
        {
            SpecialEndianTypes t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return DefaultSpecialEndianTypes.Length > 0 ? DefaultSpecialEndianTypes[0] : default(SpecialEndianTypes);
        }

        /// <summary>
        /// The names of the special byte orders a value of the given bit length may take (the
        /// 64-bit ones for 64 bits); none for other lengths.
        /// </summary>
        public static List<string> GetSpecialEndianTypes(int bitLen)
        {
            return bitLen == 64 ? DefaultSpecialEndianTypes64.Select(p => Text(p)).ToList() : new List<string>();
        }

        /// <summary>
        /// The StatLayerTypes offered for choice, in number order.
        /// </summary>
        public static readonly StatLayerTypes[] DefaultStatLayerTypes = (StatLayerTypes[])Enum.GetValues(typeof(StatLayerTypes));

        public static string Text(StatLayerTypes t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The StatLayerTypes a text shown by Text stands for (a number is taken as the value); unknown
        /// text gives the first one.
        /// </summary>
        public static StatLayerTypes GetStatLayerTypes(string text)
        {
            StatLayerTypes t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return DefaultStatLayerTypes.Length > 0 ? DefaultStatLayerTypes[0] : default(StatLayerTypes);
        }

        public static StatLayerTypes GetStatLayerTypes(int n)
        {
            return (StatLayerTypes)n;
        }

        /// <summary>
        /// The TxRxModes offered for choice, in number order.
        /// </summary>
        public static readonly TxRxModes[] DefaultTxRxModes = (TxRxModes[])Enum.GetValues(typeof(TxRxModes));

        public static string Text(TxRxModes t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The TxRxModes a text shown by Text stands for (a number is taken as the value); unknown
        /// text gives the first one.
        /// </summary>
        public static TxRxModes GetTxRxModes(string text)
        {
            TxRxModes t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return DefaultTxRxModes.Length > 0 ? DefaultTxRxModes[0] : default(TxRxModes);
        }

        public static TxRxModes GetTxRxModes(int n)
        {
            return (TxRxModes)n;
        }

        /// <summary>
        /// The Types offered for choice, in number order.
        /// </summary>
        public static readonly Types[] DefaultTypes = (Types[])Enum.GetValues(typeof(Types));

        public static string Text(Types t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The Types a text shown by Text stands for (a number is taken as the value); unknown
        /// text gives the first one.
        /// </summary>
        public static Types GetTypes(string text)
        {
            Types t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return DefaultTypes.Length > 0 ? DefaultTypes[0] : default(Types);
        }

        public static Types GetTypes(int n)
        {
            return (Types)n;
        }

        /// <summary>
        /// The VarTypes offered for choice, in number order.
        /// </summary>
        public static readonly VarTypes[] DefaultVarTypes = (VarTypes[])Enum.GetValues(typeof(VarTypes));

        public static string Text(VarTypes t)
        {
            return t.ToString();
        }

        /// <summary>
        /// The VarTypes a text shown by Text stands for (a number is taken as the value); unknown
        /// text gives the first one.
        /// </summary>
        public static VarTypes GetVarTypes(string text)
        {
            VarTypes t;
            if (!string.IsNullOrWhiteSpace(text) && Enum.TryParse(text.Trim(), false, out t))
                return t;
            return DefaultVarTypes.Length > 0 ? DefaultVarTypes[0] : default(VarTypes);
        }

        public static VarTypes GetVarTypes(int n)
        {
            return (VarTypes)n;
        }
            #region 校验 (CRC)

        /// <summary>
        /// The CRC parameters of each CRC type: width, polynomial, initial value, whether input and
        /// output are reflected, and the final XOR (the usual CRC catalogue's values).
        /// </summary>
        private static readonly Dictionary<CheckTypes, Tuple<int, ulong, ulong, bool, bool, ulong>> CrcParams =
            new Dictionary<CheckTypes, Tuple<int, ulong, ulong, bool, bool, ulong>>
        {
            { CheckTypes.CRC8, Tuple.Create(8, 0x07UL, 0x00UL, false, false, 0x00UL) },
            { CheckTypes.CRC8_MAXIM, Tuple.Create(8, 0x31UL, 0x00UL, true, true, 0x00UL) },
            { CheckTypes.CRC16_IBM, Tuple.Create(16, 0x8005UL, 0x0000UL, true, true, 0x0000UL) },
            { CheckTypes.CRC16_MODBUS, Tuple.Create(16, 0x8005UL, 0xFFFFUL, true, true, 0x0000UL) },
            { CheckTypes.CRC16_CCITT, Tuple.Create(16, 0x1021UL, 0x0000UL, true, true, 0x0000UL) },
            { CheckTypes.CRC16_CCITT_FALSE, Tuple.Create(16, 0x1021UL, 0xFFFFUL, false, false, 0x0000UL) },
            { CheckTypes.CRC16_XMODEM, Tuple.Create(16, 0x1021UL, 0x0000UL, false, false, 0x0000UL) },
            { CheckTypes.CRC32, Tuple.Create(32, 0x04C11DB7UL, 0xFFFFFFFFUL, true, true, 0xFFFFFFFFUL) },
            { CheckTypes.CRC32_MPEG2, Tuple.Create(32, 0x04C11DB7UL, 0xFFFFFFFFUL, false, false, 0x00000000UL) },
        };

        /// <summary>
        /// The check type a text shown by Text stands for (the CRC tool's list).
        /// </summary>
        public static CheckTypes GetCrcTypes(string text)
        {
            return GetCheckTypes(text);
        }

        public static bool IsCrc(CheckTypes t)
        {
            return CrcParams.ContainsKey(t);
        }

        public static int GetWidth(CheckTypes t)
        {
            return IsCrc(t) ? CrcParams[t].Item1 : 0;
        }

        public static ulong GetPoly(CheckTypes t)
        {
            return IsCrc(t) ? CrcParams[t].Item2 : 0;
        }

        public static ulong GetInit(CheckTypes t)
        {
            return IsCrc(t) ? CrcParams[t].Item3 : 0;
        }

        public static bool GetRefin(CheckTypes t)
        {
            return IsCrc(t) && CrcParams[t].Item4;
        }

        public static bool GetRefout(CheckTypes t)
        {
            return IsCrc(t) && CrcParams[t].Item5;
        }

        public static ulong GetXorOut(CheckTypes t)
        {
            return IsCrc(t) ? CrcParams[t].Item6 : 0;
        }

        /// <summary>
        /// Whether the CRC parameters of a type may be edited: a catalogue CRC's parameters are fixed.
        /// </summary>
        public static bool GetAllowEdit(CheckTypes t)
        {
            return !IsCrc(t);
        }

        /// <summary>
        /// The polynomial as a sum of powers of x, highest first, with the implicit x^width:
        /// width 16 and 0x8005 give "x16+x15+x2+1".
        /// </summary>
        public static string GetPolyText(int width, ulong poly)
        {
            List<string> terms = new List<string>();
            terms.Add("x" + width);
            for (int i = width - 1; i >= 0; i--)
            {
                if (((poly >> i) & 1UL) == 0)
                {
                    continue;
                }
                terms.Add(i == 0 ? "1" : (i == 1 ? "x" : "x" + i));
            }
            return string.Join("+", terms);
        }

        /// <summary>
        /// The content formats a frame to write (or check) can be entered in: bytes as hex pairs, or
        /// ASCII text.
        /// </summary>
        public static readonly DataContentTypes[] DefaultWriteDataContentTypes = new DataContentTypes[]
        {
            DataContentTypes.Binary, DataContentTypes.ASCII,
        };

        #endregion
    }
}
