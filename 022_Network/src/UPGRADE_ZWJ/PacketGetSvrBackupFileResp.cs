using System.Collections.Generic;

namespace UPGRADE_ZWJ {
    /// <summary>
    /// 从服务器获取备份文件响应: a piece of the file from Offset on (DataType FileData), or the
    /// whole file's CRC32 in the first four bytes of FileData (DataType CRC32Data).
    /// </summary>
    public class PacketGetSvrBackupFileResp : PacketResp {
        private byte _dataType;
        /// <summary>
        /// 数据类型
        /// </summary>
        public CmdDefine.DATA_TYPE DataType {
            get { return (CmdDefine.DATA_TYPE)_dataType; }
            set { _dataType = (byte)value; }
        }

        private uint _offset;
        /// <summary>
        /// 偏移
        /// </summary>
        public uint Offset {
            get { return _offset; }
            set { _offset = value; }
        }

        private byte[] _fileData = new byte[0];
        /// <summary>
        /// 文件数据 (a UInt16 length goes before it on the wire)
        /// </summary>
        public byte[] FileData {
            get { return _fileData; }
            set { _fileData = value ?? new byte[0]; }
        }

        public PacketGetSvrBackupFileResp() {
            Cmd = CmdDefine.RESP_GET_SVR_BACKUP_FILE;
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="data"></param>
        public override void Encode(List<byte> data) {
            EncodeHead(data);
            EncodeValue(data, _result);
            EncodeValue(data, _guid, false);
            EncodeValue(data, _dataType);
            EncodeValue(data, _offset, false);
            EncodeValue(data, _fileData);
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
            iPos += DecodeValue(data, iPos, ref _guid, false);
            iPos += DecodeValue(data, iPos, ref _dataType);
            iPos += DecodeValue(data, iPos, ref _offset, false);
            iPos += DecodeValue(data, iPos, ref _fileData);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
