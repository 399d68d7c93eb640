/*
 * Keeps the relayed reply body as raw bytes on decode. On encode it writes those bytes back,
 * preferring them over the _xwjMsg object.
 */
using System.Collections.Generic;

namespace Common.Cail
{
    /// <summary>
    /// A device's relayed reply: the board (XWJ) message after the result, up to the CRC.
    /// </summary>
    public class CaliPacketZWJMsgTransmitResp : CaliBasePacketResp
    {
        /// <summary>
        /// Holds whatever DecodeReply read, and stays null until a reply is decoded.
        /// </summary>
        private byte[] _xwjMsgBuffer;

        public CaliPacketZWJMsgTransmitResp()
            : base(CailEnum.CaliPacketZWJType.CALI_PACKET_TRANSMIT_RESQ)
        {
        }

        public byte[] GetXwjMsgBuffer()
        {
            return _xwjMsgBuffer;
        }

        /// <summary>
        /// When neither a buffer nor _xwjMsg is present, no reply bytes are written.
        /// </summary>
        protected override void EncodeReply(List<byte> data)
        {
            if (_xwjMsgBuffer != null)
            {
                EncodeDecodeBase.EncodeValue(data, _xwjMsgBuffer, 0);
            }
            else if (_xwjMsg != null)
            {
                _xwjMsg.Encode(data);
            }
        }

        /// <summary>
        /// Takes every byte from index up to nEnd without parsing it. Returns -1 only when nEnd
        /// lies before index.
        /// </summary>
        protected override int DecodeReply(List<byte> data, ref int index, int nEnd)
        {
            if (nEnd < index)
            {
                return -1;
            }
            _xwjMsgBuffer = EncodeDecodeBase.DecodeBuf(data, ref index, nEnd - index);
            return 0;
        }
    }
}
