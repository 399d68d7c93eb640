using System.Collections.Generic;

namespace UPGRADE_ZWJ {
    /// <summary>
    /// 从服务器获取备份文件的名称: asks for the next page of the files the server keeps for the
    /// device in the version set by PacketSetCurSvrFileVersion, after the number already received.
    /// </summary>
    public class PacketGetSvrBackupFileName : PacketSend {
        private uint _gottonFileNameNum;
        /// <summary>
        /// 已经获取的文件名个数
        /// </summary>
        public uint GottonFileNameNum {
            get { return _gottonFileNameNum; }
            set { _gottonFileNameNum = value; }
        }

        public PacketGetSvrBackupFileName(byte btDevType) {
            DevType = btDevType;
            Cmd = CmdDefine.CMD_GET_SVR_BACKUP_FILENAME;
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="data"></param>
        public override void Encode(List<byte> data) {
            EncodeHead(data);
            EncodeValue(data, _gottonFileNameNum, false);
            EncodeTail(data);
        }

        /// <summary>
        /// 解码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override int Decode(byte[] data) {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _gottonFileNameNum, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
