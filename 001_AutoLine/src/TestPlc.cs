/*
 * Builds byte frames for a heartbeat and an alarm message, writing through Packet's EncodeValue
 * into the caller's list. Each frame is a header byte, a two-byte length, the payload and a
 * two-byte check value. Multi-byte numbers are split into the quotient and remainder of division
 * by 255. The heartbeat can also test a six-byte reply against its own pcNo, while the alarm only
 * encodes.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Timers;
using Network;

namespace AutoLine
{
    public class RENRIRA3PT1230HeartBeat : Packet
    {
        const byte header = 0x2d;

        public byte pcNo;

        byte CalcMsgLength()
        {
            // Counts the bytes after the length field: one pcNo byte plus the two check bytes.
            return 3;
        }

        void EncodeMsgVerifyNo(List<byte> data)
        {
            // Sums every byte from index 1, which is all but the header, so the list must be empty
            // when Encode starts. For example, pcNo 5 gives 0+3+5 = 8, written as 0 and 8.
            short check = 0;
            for (int i = 1; i < data.Count; i++)
            {
                check = (short)(check + data[i]);
            }

            EncodeValue(data, (byte)(check / 255));
            EncodeValue(data, (byte)(check % 255));

        }

        public override void Encode(List<byte> data)
        {
            EncodeValue(data, header);
            EncodeValue(data, (byte)(CalcMsgLength() / 255));
            EncodeValue(data, (byte)(CalcMsgLength() % 255));

            EncodeValue(data, pcNo);

            EncodeMsgVerifyNo(data);
        }

        /// <summary>
        /// Accepts only a six-byte reply with length low byte 3, the same pcNo and a check low byte
        /// of pcNo+3. Each failed test returns its own code from -1 to -4. The header, length high
        /// byte and check high byte are not examined.
        /// </summary>
        public override int Decode(byte[] data)
        {
            if (data.Length != 6)
            {
                return -1;
            }

            if (data[2] != (byte)3)
            {
                return -2;
            }

            if (data[3] != pcNo)
            {
                return -3;
            }

            if (data[5] != (byte)(pcNo + 3))
            {
                return -4;
            }

            return 0;
        }
    }

    public class LocationInfoByInt
    {
        public int row;

        public int col;

        public int layer;
    }

    public class RENRIRA3PT1230Alarm : Packet
    {
        const byte header = 0x2f;

        public int LineNo;

        public List<LocationInfoByInt> loc;

        int CalcMsgLength()
        {
            int len = loc.Count;

            if (len < 1)
            {
                return 0;
            }

            // Two LineNo bytes, six bytes per location and two check bytes. For example, two
            // locations give 16, written as 0 and 16.
            return len * 6 + 4;
        }

        public void EncodeMsgVerifyNo(List<byte> data)
        {
            short check = 0;
            for (int i = 1; i < data.Count; i++)
            {
                check = (short)(check + data[i]);
            }

            EncodeValue(data, (byte)(check / 255));
            EncodeValue(data, (byte)(check % 255));

        }

        public override void Encode(List<byte> data)
        {
            // A null or empty list writes nothing, so the caller gets no frame at all.
            if ((loc == null) || (loc.Count < 1))
            {
                return;
            }

            EncodeValue(data, header);
            EncodeValue(data, (byte)(CalcMsgLength() / 255));
            EncodeValue(data, (byte)(CalcMsgLength() % 255));

            EncodeValue(data, (byte)(LineNo / 255));
            EncodeValue(data, (byte)(LineNo % 255));

            // Each location is written as row, col, then layer, each as a quotient/remainder pair
            // of division by 255. For example, row 300 becomes 1 and 45.
            foreach (var info in loc)
            {
                EncodeValue(data, (byte)(info.row / 255));
                EncodeValue(data, (byte)(info.row % 255));
                EncodeValue(data, (byte)(info.col / 255));
                EncodeValue(data, (byte)(info.col % 255));
                EncodeValue(data, (byte)(info.layer / 255));
                EncodeValue(data, (byte)(info.layer % 255));
            }

            EncodeMsgVerifyNo(data);
        }

        public override int Decode(byte[] data)
        {
            return 0;
        }
    }
}
