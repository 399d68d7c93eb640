using System.Collections.Generic;
using System.Linq;

namespace UPGRADE_ZWJ {
    /// <summary>
    /// 从服务器获取备份文件: asks the server for a piece of a file it keeps for the device
    /// (offset on), or, with DataType CRC32Data, for the file's CRC32. Laid out as
    /// PacketGetZwjBackupFile.
    /// </summary>
    public class PacketGetSvrBackupFile : PacketSend {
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

        private uint _fileLen;
        /// <summary>
        /// 文件长度
        /// </summary>
        public uint FileLen {
            get { return _fileLen; }
            set { _fileLen = value; }
        }

        private byte[] _fileName = new byte[0];
        /// <summary>
        /// 文件名
        /// </summary>
        public byte[] FileName {
            get { return _fileName; }
            set { _fileName = value; }
        }

        public PacketGetSvrBackupFile(byte btDevType) {
            DevType = btDevType;
            Cmd = CmdDefine.CMD_GET_SVR_BACKUP_FILE;
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="data"></param>
        public override void Encode(List<byte> data) {
            EncodeHead(data);
            EncodeValue(data, _guid, false);
            EncodeValue(data, _dataType);
            EncodeValue(data, _offset, false);
            byte byLen = (byte)_fileName.Count();
            EncodeValue(data, byLen);
            EncodeValue(data, _fileLen, false);
            EncodeValue(data, _fileName, false);
            EncodeTail(data);
        }

        /// <summary>
        /// 解码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override int Decode(byte[] data) {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _guid, false);
            iPos += DecodeValue(data, iPos, ref _dataType);
            iPos += DecodeValue(data, iPos, ref _offset, false);
            byte byLen = 0;
            iPos += DecodeValue(data, iPos, ref byLen);
            iPos += DecodeValue(data, iPos, ref _fileLen, false);
            _fileName = new byte[byLen];
            iPos += DecodeValue(data, iPos, ref _fileName, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
