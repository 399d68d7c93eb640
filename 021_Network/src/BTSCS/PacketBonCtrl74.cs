/*
 * Builds and reads the request that carries one layer-control byte between the extended head and
 * tail. The constructor stores CMD in _cmdEx so the head carries it.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Opens or closes a needle bed layer (reply 0x807E).
    /// </summary>
    public class PacketBonCtrl74 : PacketSendEx
    {
        public const ushort CMD = 0x7E;

        private byte _layerNumCtrl;
        public byte LayerNumCtrl
        {
            get { return _layerNumCtrl; }
            set { _layerNumCtrl = value; }
        }

        public PacketBonCtrl74()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _layerNumCtrl);
            EncodeTail(data);
        }

        /// <summary>
        /// Returns the offset just past the tail, or DecodeTail's negative result unchanged so the
        /// caller sees the error.
        /// </summary>
        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _layerNumCtrl);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
