using System.Collections.Generic;

namespace UPGRADE_ZWJ {
    /// <summary>
    /// 从服务器获取备份文件的版本响应: one page of version names (a count byte, then each name
    /// with its length byte); an empty page ends the listing.
    /// </summary>
    public class PacketGetSvrFileVersionResp : PacketResp {
        private List<byte[]> _listVersion = new List<byte[]>();
        /// <summary>
        /// 版本
        /// </summary>
        public List<byte[]> ListVersion {
            get { return _listVersion; }
            set { _listVersion = value; }
        }

        public PacketGetSvrFileVersionResp() {
            Cmd = CmdDefine.RESP_GET_SVR_FILE_VERSION;
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="data"></param>
        public override void Encode(List<byte> data) {
            EncodeHead(data);
            EncodeValue(data, _result);
            EncodeValue(data, (byte)_listVersion.Count);
            foreach (byte[] item in _listVersion) {
                EncodeValue(data, (byte)item.Length);
                EncodeValue(data, item, false);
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
            _listVersion.Clear();
            for (int i = 0; i < byCount; i++) {
                byte byLen = 0;
                iPos += DecodeValue(data, iPos, ref byLen);
                byte[] version = new byte[byLen];
                iPos += DecodeValue(data, iPos, ref version, false);
                _listVersion.Add(version);
            }
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
