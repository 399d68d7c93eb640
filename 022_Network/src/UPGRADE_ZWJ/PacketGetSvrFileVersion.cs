using System.Collections.Generic;

namespace UPGRADE_ZWJ {
    /// <summary>
    /// 从服务器获取备份文件的版本: asks for the next page of the backup versions the server keeps,
    /// after the number already received.
    /// </summary>
    public class PacketGetSvrFileVersion : PacketSend {
        private uint _gottonVersionNum;
        /// <summary>
        /// 已经获取的版本个数
        /// </summary>
        public uint GottonVersionNum {
            get { return _gottonVersionNum; }
            set { _gottonVersionNum = value; }
        }

        public PacketGetSvrFileVersion(byte btDevType) {
            DevType = btDevType;
            Cmd = CmdDefine.CMD_GET_SVR_FILE_VERSION;
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="data"></param>
        public override void Encode(List<byte> data) {
            EncodeHead(data);
            EncodeValue(data, _gottonVersionNum, false);
            EncodeTail(data);
        }

        /// <summary>
        /// 解码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override int Decode(byte[] data) {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _gottonVersionNum, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
