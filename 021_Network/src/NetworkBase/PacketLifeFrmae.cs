/*
 * A keep-alive message whose wire form is only its 16-bit command, with nothing after it.
 */
using System.Collections.Generic;

namespace NetworkBase
{
    /// <summary>
    /// The API's keep-alive (command 0x0000): answered with itself.
    /// </summary>
    public class PacketLifeFrmae : PacketFC
    {
        public const ushort CMD = 0x0000;

        public PacketLifeFrmae()
        {
            Cmd = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeCmd(data);
        }

        protected override int DecodeBody(byte[] data, int iPos)
        {
            // No fields follow the command, so Decode returns 2, the size of the command it read.
            return iPos;
        }
    }
}
