/*
 * Encodes and decodes the channel-move request. After the head come the packet index, the end flag
 * and a one-byte record count, then that many MoveChlInfo records, then the tail. Each record
 * carries the source device type, device, unit and channel bytes, the source test and sequence
 * ids, then the target device type, device, unit and channel bytes and the target test id. Encode
 * and Decode walk this layout in the same order. Because the count is written as a byte, one
 * packet holds at most 255 records.
 */
using System.Collections.Generic;

namespace UPGRADE_ZWJ {
    /// <summary>
    /// 留仓位置变动 (通道迁移): tells the server which test of which old channel goes on in
    /// which new channel. Sent in packets of up to 50 entries; Index counts the packets from 0 and
    /// ChlEndFlag 0x01 marks the last.
    /// </summary>
    public class PacketSetChlMove : PacketSend {
        /// <summary>
        /// 一个通道的迁移信息
        /// </summary>
        public class MoveChlInfo {
            public byte MoveFromDevType { get; set; }
            public byte MoveFromDevID { get; set; }
            public byte MoveFromUnitID { get; set; }
            public byte MoveFromChlID { get; set; }
            public uint MoveFromTestID { get; set; }
            public uint MoveFromSeqID { get; set; }
            public byte MoveToDevType { get; set; }
            public byte MoveToDevID { get; set; }
            public byte MoveToUnitID { get; set; }
            public byte MoveToChlID { get; set; }
            public uint MoveToTestID { get; set; }

            /// <summary>
            /// 编码
            /// </summary>
            /// <param name="data"></param>
            public void Encode(List<byte> data) {
                // Bytes and ids alternate in this order. Decode reads them in exactly this order,
                // so any change must be made in both methods.
                EncodeValue(data, MoveFromDevType);
                EncodeValue(data, MoveFromDevID);
                EncodeValue(data, MoveFromUnitID);
                EncodeValue(data, MoveFromChlID);
                EncodeValue(data, MoveFromTestID, false);
                EncodeValue(data, MoveFromSeqID, false);
                EncodeValue(data, MoveToDevType);
                EncodeValue(data, MoveToDevID);
                EncodeValue(data, MoveToUnitID);
                EncodeValue(data, MoveToChlID);
                EncodeValue(data, MoveToTestID, false);
            }

            /// <summary>
            /// 解码
            /// </summary>
            /// <param name="data"></param>
            /// <param name="iPos"></param>
            /// <returns>the bytes read</returns>
            public int Decode(byte[] data, int iPos) {
                // Returns the bytes consumed, not the new position. If reading starts at 30 and
                // ends at 50, it returns 20, and the caller adds that to its own offset.
                int iRetPos = iPos;
                // Properties cannot be passed by ref, so every field is read into these scratch
                // values and then copied out.
                byte b = 0;
                uint n = 0;
                iRetPos += DecodeValue(data, iRetPos, ref b); MoveFromDevType = b;
                iRetPos += DecodeValue(data, iRetPos, ref b); MoveFromDevID = b;
                iRetPos += DecodeValue(data, iRetPos, ref b); MoveFromUnitID = b;
                iRetPos += DecodeValue(data, iRetPos, ref b); MoveFromChlID = b;
                iRetPos += DecodeValue(data, iRetPos, ref n, false); MoveFromTestID = n;
                iRetPos += DecodeValue(data, iRetPos, ref n, false); MoveFromSeqID = n;
                iRetPos += DecodeValue(data, iRetPos, ref b); MoveToDevType = b;
                iRetPos += DecodeValue(data, iRetPos, ref b); MoveToDevID = b;
                iRetPos += DecodeValue(data, iRetPos, ref b); MoveToUnitID = b;
                iRetPos += DecodeValue(data, iRetPos, ref b); MoveToChlID = b;
                iRetPos += DecodeValue(data, iRetPos, ref n, false); MoveToTestID = n;
                return iRetPos - iPos;
            }
        }

        private byte _index;
        /// <summary>
        /// 包序号
        /// </summary>
        public byte Index {
            get { return _index; }
            set { _index = value; }
        }

        private byte _chlEndFlag;
        /// <summary>
        /// 结束标志 0x01-最后一包
        /// </summary>
        public byte ChlEndFlag {
            get { return _chlEndFlag; }
            set { _chlEndFlag = value; }
        }

        private List<MoveChlInfo> _listMoveChlInfo = new List<MoveChlInfo>();
        /// <summary>
        /// 迁移的通道
        /// </summary>
        public List<MoveChlInfo> ListMoveChlInfo {
            get { return _listMoveChlInfo; }
            set { _listMoveChlInfo = value; }
        }

        /// <summary>
        /// The device type comes from the caller. The command is always the channel-move command.
        /// </summary>
        public PacketSetChlMove(byte btDevType) {
            DevType = btDevType;
            Cmd = CmdDefine.CMD_SET_CHL_MOVE;
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="data"></param>
        public override void Encode(List<byte> data) {
            EncodeHead(data);
            EncodeValue(data, _index);
            EncodeValue(data, _chlEndFlag);
            // The count is cast to byte. A list of 256 entries would be written as 0 while all 256
            // records still follow.
            EncodeValue(data, (byte)_listMoveChlInfo.Count);
            foreach (MoveChlInfo item in _listMoveChlInfo) {
                item.Encode(data);
            }
            EncodeTail(data);
        }

        /// <summary>
        /// 解码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override int Decode(byte[] data) {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _index);
            iPos += DecodeValue(data, iPos, ref _chlEndFlag);
            byte byCount = 0;
            iPos += DecodeValue(data, iPos, ref byCount);
            // The list is cleared so that decoding into a reused packet replaces the earlier
            // records instead of appending to them.
            _listMoveChlInfo.Clear();
            for (int i = 0; i < byCount; i++) {
                MoveChlInfo info = new MoveChlInfo();
                // Each record starts where the previous one ended, using the byte count it
                // returned.
                iPos += info.Decode(data, iPos);
                _listMoveChlInfo.Add(info);
            }
            int iRet = DecodeTail(data, iPos);
            // A negative tail result is returned unchanged as the failure value.
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
