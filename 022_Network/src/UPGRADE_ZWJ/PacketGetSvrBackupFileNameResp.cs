using System.Collections.Generic;

namespace UPGRADE_ZWJ {
    /// <summary>
    /// 从服务器获取备份文件的名称响应: one page of file entries (a count byte, then each entry in
    /// FileInfo's from-server layout); an empty page ends the listing.
    /// </summary>
    public class PacketGetSvrBackupFileNameResp : PacketResp {
        private List<PacketGetBackupFileNameResp.FileInfo> _listFileInfo = new List<PacketGetBackupFileNameResp.FileInfo>();
        /// <summary>
        /// 文件信息
        /// </summary>
        public List<PacketGetBackupFileNameResp.FileInfo> ListFileInfo {
            get { return _listFileInfo; }
            set { _listFileInfo = value; }
        }

        public PacketGetSvrBackupFileNameResp() {
            Cmd = CmdDefine.RESP_GET_SVR_BACKUP_FILENAME;
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="data"></param>
        public override void Encode(List<byte> data) {
            EncodeHead(data);
            EncodeValue(data, _result);
            EncodeValue(data, (byte)_listFileInfo.Count);
            foreach (var item in _listFileInfo) {
                item.Encode(data, true);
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
            iPos += DecodeValue(data, iPos, ref _result);
            byte byCount = 0;
            iPos += DecodeValue(data, iPos, ref byCount);
            _listFileInfo.Clear();
            for (int i = 0; i < byCount; i++) {
                PacketGetBackupFileNameResp.FileInfo info = new PacketGetBackupFileNameResp.FileInfo();
                iPos += info.Decode(data, iPos, true);
                _listFileInfo.Add(info);
            }
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
