/*
 * Encodes and parses a start command as one body. After the command come Ip, FlowGuid and Path as
 * text, and StepIndex. Then comes a UInt16 count and, per channel, its index, battery code,
 * battery mark and the two outcome flags. The same per-channel fields travel both ways, so a reply
 * decodes into the same ChnlMesStruct list a request was built from.
 */
using System.Collections.Generic;
using Network;

namespace NetworkBase
{
    /// <summary>
    /// Starts channels of the transfer board at Ip (command 0x0301) with the flow (FlowGuid), the
    /// step file (Path) and the step to begin at; each channel carries its battery code and mark.
    /// The reply marks each channel Finished, with Result true when it started.
    /// </summary>
    public class DevStartPacket : PacketFC
    {
        public const ushort CMD = 0x0301;

        /// <summary>
        /// One channel of the start: unit * 1000 + channel, the battery's code and mark, and the
        /// outcome.
        /// </summary>
        public class ChnlMesStruct
        {
            public int ChnlIndex { get; set; }
            public string BatteryCode { get; set; } = string.Empty;
            public string BatteryMark { get; set; } = string.Empty;
            public bool Finished { get; set; }
            public bool Result { get; set; }
        }

        public uint Ip { get; set; }
        /// <summary>
        /// Held as char arrays and written with EncodeText. DecodeBody turns a null result into an
        /// empty array, so neither is left null.
        /// </summary>
        public char[] FlowGuid { get; set; } = new char[0];
        public char[] Path { get; set; } = new char[0];
        public int StepIndex { get; set; }
        public List<ChnlMesStruct> ListChnlmes { get; set; } = new List<ChnlMesStruct>();

        public DevStartPacket()
        {
            Cmd = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeCmd(data);
            Packet.EncodeValue(data, Ip, false);
            EncodeText(data, FlowGuid);
            EncodeText(data, Path);
            Packet.EncodeValue(data, StepIndex, false);
            Packet.EncodeValue(data, (ushort)ListChnlmes.Count, false);
            foreach (ChnlMesStruct chnl in ListChnlmes)
            {
                Packet.EncodeValue(data, chnl.ChnlIndex, false);
                // Both strings start empty. Each is sent as its characters through EncodeText, the
                // same way FlowGuid and Path are.
                EncodeText(data, chnl.BatteryCode.ToCharArray());
                EncodeText(data, chnl.BatteryMark.ToCharArray());
                Packet.EncodeValue(data, chnl.Finished);
                Packet.EncodeValue(data, chnl.Result);
            }
        }

        protected override int DecodeBody(byte[] data, int iPos)
        {
            uint ip = 0;
            int iRead = Packet.DecodeValue(data, iPos, ref ip, false);
            // Only a missing Ip fails with -1. Later fields are read without a length check.
            if (iRead == 0) return -1;
            iPos += iRead;
            Ip = ip;
            char[] flow = null, path = null;
            iPos += DecodeText(data, iPos, ref flow);
            iPos += DecodeText(data, iPos, ref path);
            FlowGuid = flow ?? new char[0];
            Path = path ?? new char[0];
            int step = 0;
            iPos += Packet.DecodeValue(data, iPos, ref step, false);
            StepIndex = step;
            ushort count = 0;
            iPos += Packet.DecodeValue(data, iPos, ref count, false);
            // Cleared before the loop, so the decoded channels replace any held before.
            ListChnlmes.Clear();
            for (int i = 0; i < count; i++)
            {
                int index = 0;
                char[] code = null, mark = null;
                bool finished = false, result = false;
                iPos += Packet.DecodeValue(data, iPos, ref index, false);
                iPos += DecodeText(data, iPos, ref code);
                iPos += DecodeText(data, iPos, ref mark);
                iPos += Packet.DecodeValue(data, iPos, ref finished);
                iPos += Packet.DecodeValue(data, iPos, ref result);
                // A null text from DecodeText becomes an empty string, keeping BatteryCode and
                // BatteryMark non-null.
                ListChnlmes.Add(new ChnlMesStruct()
                {
                    ChnlIndex = index,
                    BatteryCode = new string(code ?? new char[0]),
                    BatteryMark = new string(mark ?? new char[0]),
                    Finished = finished,
                    Result = result,
                });
            }
            return iPos;
        }
    }
}
