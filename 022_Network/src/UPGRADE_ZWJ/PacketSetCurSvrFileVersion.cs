using System.Collections.Generic;

namespace UPGRADE_ZWJ {
    /// <summary>
    /// 设置当前要恢复的文件版本: the server backup version to restore from (its length byte, then the text's bytes).
    /// </summary>
    public class PacketSetCurSvrFileVersion : PacketSend {
        private byte[] _fileVersion = new byte[0];
        /// <summary>
        /// 文件版本
        /// </summary>
        public byte[] FileVersion {
            get { return _fileVersion; }
            set { _fileVersion = value ?? new byte[0]; }
        }

        public PacketSetCurSvrFileVersion(byte btDevType) {
            DevType = btDevType;
            Cmd = CmdDefine.CMD_SET_CUR_SVR_FILE_VERSION;
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="data"></param>
        public override void Encode(List<byte> data) {
            EncodeHead(data);
            EncodeValue(data, (byte)_fileVersion.Length);
            EncodeValue(data, _fileVersion, false);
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
            _fileVersion = new byte[byLen];
            iPos += DecodeValue(data, iPos, ref _fileVersion, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
