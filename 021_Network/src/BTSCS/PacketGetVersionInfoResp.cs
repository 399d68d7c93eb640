/*
 * Serialises and parses the version reply as a fixed run of byte arrays followed by two
 * byte-counted lists. Encode passes each array through Fixed with a width, and Decode reads it
 * back through SnTime.DecodeFixed with the same width. The widths in the two methods must stay
 * paired, because a mismatch shifts every later field. These lists use 8-bit counts, unlike the
 * 16-bit counts of the other list replies.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// The versions of a device (reply to PacketGetVersionInfo): after the channel and test it was
    /// asked for, the server's installed and running versions (50 bytes each), the middle
    /// machine's version (30) and serial number (32), the main lower machine's version (30), a
    /// count byte with that many lower machines (ID, 30-byte version), and a count byte with that
    /// many middle-machine function words.
    /// </summary>
    public class PacketGetVersionInfoResp : PacketRespEx
    {
        public const ushort CMD = 0x80B4;

        /// <summary>
        /// Uses public fields rather than properties, so Decode can pass XwjID and Version straight
        /// to ref parameters.
        /// </summary>
        public class AuxXwjVersion
        {
            public byte XwjID;
            public byte[] Version = new byte[30];
        }

        public byte ChlID { get; set; }
        public uint TestID { get; set; }
        public byte[] ServerVer { get; set; } = new byte[50];
        public byte[] CurServerVer { get; set; } = new byte[50];
        public byte[] ZwjVer { get; set; } = new byte[30];
        public byte[] ZwjSn { get; set; } = new byte[32];
        public byte[] MainXwjVer { get; set; } = new byte[30];
        public List<AuxXwjVersion> ListAuxXwjVersion { get; set; } = new List<AuxXwjVersion>();
        public List<uint> ListZwjFunc { get; set; } = new List<uint>();

        public PacketGetVersionInfoResp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, ChlID);
            EncodeValue(data, TestID, false);
            EncodeValue(data, Fixed(ServerVer, 50), false);
            EncodeValue(data, Fixed(CurServerVer, 50), false);
            EncodeValue(data, Fixed(ZwjVer, 30), false);
            EncodeValue(data, Fixed(ZwjSn, 32), false);
            EncodeValue(data, Fixed(MainXwjVer, 30), false);
            // The count is cast to a byte, so 300 versions would write 44 while all 300 are still
            // sent. Each list must therefore stay within 255 entries, and the same holds for
            // ListZwjFunc.
            EncodeValue(data, (byte)ListAuxXwjVersion.Count);
            foreach (AuxXwjVersion aux in ListAuxXwjVersion)
            {
                EncodeValue(data, aux.XwjID);
                EncodeValue(data, Fixed(aux.Version, 30), false);
            }
            EncodeValue(data, (byte)ListZwjFunc.Count);
            foreach (uint func in ListZwjFunc)
            {
                EncodeValue(data, func, false);
            }
            EncodeTail(data);
        }

        /// <summary>
        /// ChlID and TestID are read into locals first because C# does not allow a property as a
        /// ref argument.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            byte chlID = 0;
            uint testID = 0;
            iPos += DecodeValue(data, iPos, ref chlID);
            iPos += DecodeValue(data, iPos, ref testID, false);
            ChlID = chlID;
            TestID = testID;
            byte[] value = null;
            // One local is passed to each DecodeFixed call, and each result is stored straight
            // away. The calls use the width order 50, 50, 30, 32, 30, the same order Encode uses.
            iPos += SnTime.DecodeFixed(data, iPos, ref value, 50);
            ServerVer = value;
            iPos += SnTime.DecodeFixed(data, iPos, ref value, 50);
            CurServerVer = value;
            iPos += SnTime.DecodeFixed(data, iPos, ref value, 30);
            ZwjVer = value;
            iPos += SnTime.DecodeFixed(data, iPos, ref value, 32);
            ZwjSn = value;
            iPos += SnTime.DecodeFixed(data, iPos, ref value, 30);
            MainXwjVer = value;
            byte count = 0;
            iPos += DecodeValue(data, iPos, ref count);
            // Creates fresh lists rather than clearing the old ones, so a list taken from this
            // packet before Decode keeps its old contents.
            ListAuxXwjVersion = new List<AuxXwjVersion>();
            for (int i = 0; i < count; i++)
            {
                AuxXwjVersion aux = new AuxXwjVersion();
                iPos += DecodeValue(data, iPos, ref aux.XwjID);
                iPos += SnTime.DecodeFixed(data, iPos, ref aux.Version, 30);
                ListAuxXwjVersion.Add(aux);
            }
            count = 0;
            iPos += DecodeValue(data, iPos, ref count);
            ListZwjFunc = new List<uint>();
            for (int i = 0; i < count; i++)
            {
                uint func = 0;
                iPos += DecodeValue(data, iPos, ref func, false);
                ListZwjFunc.Add(func);
            }
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
