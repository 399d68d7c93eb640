/*
 * Adds one Int32, StepIndex, after the channel lists of DevChnlPacket under command 0x0305.
 * EncodeMore writes it, and DecodeMore reads it back at the same position and returns the position
 * after it.
 */
using System.Collections.Generic;
using Network;

namespace NetworkBase
{
    /// <summary>
    /// Moves channels to another step (command 0x0305).
    /// </summary>
    public class DevJumpPacket : DevChnlPacket
    {
        public const ushort CMD = 0x0305;

        public int StepIndex { get; set; }

        public DevJumpPacket()
        {
            Cmd = CMD;
        }

        protected override void EncodeMore(List<byte> data)
        {
            Packet.EncodeValue(data, StepIndex, false);
        }

        protected override int DecodeMore(byte[] data, int iPos)
        {
            int step = 0;
            iPos += Packet.DecodeValue(data, iPos, ref step, false);
            StepIndex = step;
            return iPos;
        }
    }
}
