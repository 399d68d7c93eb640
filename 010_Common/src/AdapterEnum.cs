using System;
using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// Enumerations of the external adapter settings (protocol, data content, endianness,
    /// element, logic ...).
    /// </summary>
    public class AdapterEnum
    {
        public enum CalcTypes
        {
            None = 0,
        }

        public enum CheckTypes
        {
            None = 0,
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

        public enum ProtoTypes
        {
            Custom = 0,
            Userdefine = 1,
        }

        public enum ProtocolTypes
        {
            NO = 0,
            AdapterProtocol = 1,
            Custom = 2,
            TCP = 3,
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
    }
}
