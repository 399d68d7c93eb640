/*
 * Packs one package of a thermistor table into a packet body and reads it back. The body holds
 * PackageNo, SensorType, the two temperature limits as 16-bit values, the one-byte TempratuACKace
 * and seven 32-bit points, 1 + 1 + 2 + 2 + 1 + 7 × 4 = 35 bytes. EncodeBody and DecodeBody handle
 * the fields in one order, with DecodeBody moving index past each. A field that is added or moved
 * must be changed in both methods.
 */
using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// One package of a thermistor table: sensor kind, temperature span and step, seven resistance points.
    /// Fields after the header: [PackageNo byte] [SensorType byte] [MaxTemprature short] [MinTemprature short] [TempratuACKace byte] [Data0 int] [Data1 int] [Data2 int] [Data3 int] [Data4 int] [Data5 int] [Data6 int].
    /// </summary>
    public class CaliXWJSetTresistorTable : CaliXWJPacket
    {
        public CaliXWJSetTresistorTable()
            : base(CailEnum.CaliXWJPacketType.CALI_XWJ_SetTresistorTable)
        {
        }

        public byte PackageNo;

        public byte SensorType;

        public short MaxTemprature;

        public short MinTemprature;

        /// <summary>
        /// Sits between MinTemprature and Data0, at body offset 6.
        /// </summary>
        public byte TempratuACKace;

        public int Data0;

        public int Data1;

        public int Data2;

        public int Data3;

        public int Data4;

        public int Data5;

        public int Data6;

        protected override void EncodeBody(List<byte> data)
        {
            EncodeDecodeBase.EncodeValue(data, PackageNo);
            EncodeDecodeBase.EncodeValue(data, SensorType);
            EncodeDecodeBase.EncodeValue(data, MaxTemprature);
            EncodeDecodeBase.EncodeValue(data, MinTemprature);
            EncodeDecodeBase.EncodeValue(data, TempratuACKace);
            // The seven points are signed 32-bit values starting at offsets 7, 11, 15 and so on,
            // up to 31, so Data6 fills bytes 31 to 34.
            EncodeDecodeBase.EncodeValue(data, Data0);
            EncodeDecodeBase.EncodeValue(data, Data1);
            EncodeDecodeBase.EncodeValue(data, Data2);
            EncodeDecodeBase.EncodeValue(data, Data3);
            EncodeDecodeBase.EncodeValue(data, Data4);
            EncodeDecodeBase.EncodeValue(data, Data5);
            EncodeDecodeBase.EncodeValue(data, Data6);
        }

        protected override void DecodeBody(List<byte> data, ref int index)
        {
            PackageNo = EncodeDecodeBase.DecodeByte(data, ref index);
            SensorType = EncodeDecodeBase.DecodeByte(data, ref index);
            // The limits are read unsigned and cast to short, which reinterprets the 16 bits:
            // 65516 comes back as -20, so temperatures below zero survive the round trip.
            MaxTemprature = (short)EncodeDecodeBase.DecodeUInt16(data, ref index);
            MinTemprature = (short)EncodeDecodeBase.DecodeUInt16(data, ref index);
            TempratuACKace = EncodeDecodeBase.DecodeByte(data, ref index);
            Data0 = EncodeDecodeBase.DecodeInt32(data, ref index);
            Data1 = EncodeDecodeBase.DecodeInt32(data, ref index);
            Data2 = EncodeDecodeBase.DecodeInt32(data, ref index);
            Data3 = EncodeDecodeBase.DecodeInt32(data, ref index);
            Data4 = EncodeDecodeBase.DecodeInt32(data, ref index);
            Data5 = EncodeDecodeBase.DecodeInt32(data, ref index);
            Data6 = EncodeDecodeBase.DecodeInt32(data, ref index);
        }
    }
}
