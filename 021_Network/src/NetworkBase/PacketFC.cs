using System.Collections.Generic;

namespace NetworkBase
{
    /// <summary>
    /// A message of the TCP API that other programs reach the client by (Network.ServerSocket):
    /// the payload ServerSocket frames (8 x 0xEF, 0x00, index, UInt16 length, part count, part
    /// number ... 0xEE 0xEE) and hands on through SocketBase.actionDealResp.
    /// </summary>
    public abstract class PacketFC
    {
        /// <summary>
        /// Writes the message (without ServerSocket's frame) to data.
        /// </summary>
        public abstract void Encode(List<byte> data);
    }
}
