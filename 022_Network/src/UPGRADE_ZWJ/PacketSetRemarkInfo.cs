using System.Collections.Generic;

namespace UPGRADE_ZWJ {
    /// <summary>
    /// 设置备注信息: the remark the server keeps with the device's backup (its length byte, then the text's bytes).
    /// </summary>
    public class PacketSetRemarkInfo : PacketSend {
        private byte[] _remark = new byte[0];
        /// <summary>
        /// 备注
        /// </summary>
        public byte[] Remark {
            get { return _remark; }
            set { _remark = value ?? new byte[0]; }
        }

        public PacketSetRemarkInfo(byte btDevType) {
            DevType = btDevType;
            Cmd = CmdDefine.CMD_SET_REMARK_INFO;
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="data"></param>
        public override void Encode(List<byte> data) {
            EncodeHead(data);
            EncodeValue(data, (byte)_remark.Length);
            EncodeValue(data, _remark, false);
            EncodeTail(data);
        }

        /// <summary>
        /// 解码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override int Decode(byte[] data) {
            int iPos = DecodeHead(data);
            byte byLen = 0;
            iPos += DecodeValue(data, iPos, ref byLen);
            _remark = new byte[byLen];
            iPos += DecodeValue(data, iPos, ref _remark, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
