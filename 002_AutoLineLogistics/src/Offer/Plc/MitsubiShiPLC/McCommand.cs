using System;
using System.Collections.Generic;

namespace AutoLineLogistics.Offer.Plc.MitsubiShiPLC
{
    /// <summary>
    /// The frame around an MC protocol request and reply (binary code). SetCommand puts the
    /// 3E/4E request header before a command body; SetResponse takes a reply frame apart, keeps
    /// its data in Response and returns its end code (0 = normal end).
    /// </summary>
    public class McCommand
    {
        /// <summary>Network number of the request (0 = own station).</summary>
        public byte NetworkNo { get; set; } = 0x00;

        /// <summary>PC number of the request (0xFF = own station).</summary>
        public byte PcNo { get; set; } = 0xFF;

        /// <summary>Request destination module I/O number (0x03FF = own station CPU).</summary>
        public int IoNo { get; set; } = 0x03FF;

        /// <summary>Request destination module station number.</summary>
        public byte StationNo { get; set; } = 0x00;

        /// <summary>CPU monitoring timer in 250 ms units.</summary>
        public int MonitoringTimer { get; set; } = 0x0010;

        /// <summary>Serial number of the 4E frame.</summary>
        public int SerialNo { get; set; } = 0;

        /// <summary>Data of the last reply after its end code.</summary>
        public byte[] Response { get; private set; } = new byte[0];

        /// <summary>End code of the last reply.</summary>
        public int EndCode { get; private set; }

        private readonly McFrame _frame;

        public McCommand(McFrame frame)
        {
            _frame = frame;
        }

        /// <summary>
        /// Builds a request frame: subheader, access route, request data length, monitoring
        /// timer, command, subcommand and the body. All numbers are little-endian.
        /// </summary>
        public byte[] SetCommand(int mainCommand, int subCommand, byte[] data)
        {
            if (data == null)
            {
                data = new byte[0];
            }
            List<byte> frame = new List<byte>(21 + data.Length);
            if (_frame == McFrame.MC4E)
            {
                frame.Add(0x54);
                frame.Add(0x00);
                frame.Add((byte)SerialNo);
                frame.Add((byte)(SerialNo >> 8));
                frame.Add(0x00);
                frame.Add(0x00);
            }
            else
            {
                frame.Add(0x50);
                frame.Add(0x00);
            }
            frame.Add(NetworkNo);
            frame.Add(PcNo);
            frame.Add((byte)IoNo);
            frame.Add((byte)(IoNo >> 8));
            frame.Add(StationNo);
            // The request data length counts the monitoring timer, the command, the subcommand
            // and the body.
            int length = 6 + data.Length;
            frame.Add((byte)length);
            frame.Add((byte)(length >> 8));
            frame.Add((byte)MonitoringTimer);
            frame.Add((byte)(MonitoringTimer >> 8));
            frame.Add((byte)mainCommand);
            frame.Add((byte)(mainCommand >> 8));
            frame.Add((byte)subCommand);
            frame.Add((byte)(subCommand >> 8));
            frame.AddRange(data);
            return frame.ToArray();
        }

        /// <summary>
        /// Takes a reply frame apart. Returns the end code, or -1 when the frame is not a whole
        /// reply of this frame type. On an abnormal end Response is empty.
        /// </summary>
        public int SetResponse(byte[] response)
        {
            Response = new byte[0];
            EndCode = -1;
            if (response == null)
            {
                return -1;
            }
            int head = (_frame == McFrame.MC4E) ? 13 : 9;
            if (response.Length < head + 2)
            {
                return -1;
            }
            byte subHeader = (_frame == McFrame.MC4E) ? (byte)0xD4 : (byte)0xD0;
            if (response[0] != subHeader || response[1] != 0x00)
            {
                return -1;
            }
            int length = response[head - 2] | (response[head - 1] << 8);
            if (length < 2 || response.Length < head + length)
            {
                return -1;
            }
            EndCode = response[head] | (response[head + 1] << 8);
            if (EndCode == 0)
            {
                byte[] data = new byte[length - 2];
                Array.Copy(response, head + 2, data, 0, data.Length);
                Response = data;
            }
            return EndCode;
        }
    }
}
