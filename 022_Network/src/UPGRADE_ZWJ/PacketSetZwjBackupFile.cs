using System.Collections.Generic;
using System.Linq;

namespace UPGRADE_ZWJ {
    /// <summary>
    /// 将备份文件发送到中位机: a piece of a backed-up file from Offset on (FileEndFlag Data), the
    /// file's CRC32 in the first four bytes of FileData when it is all sent (CurrEnd), or the end
    /// of all files (TotalEnd, no name and no data).
    /// </summary>
    public class PacketSetZwjBackupFile : PacketSend {
        private byte _fileEndFlag;
        /// <summary>
        /// 结束标记
        /// </summary>
        public CmdDefine.END_FLAG FileEndFlag {
            get { return (CmdDefine.END_FLAG)_fileEndFlag; }
            set { _fileEndFlag = (byte)value; }
        }

        private uint _offset;
        /// <summary>
        /// 偏移
        /// </summary>
        public uint Offset {
            get { return _offset; }
            set { _offset = value; }
        }

        private byte[] _fileName = new byte[0];
        /// <summary>
        /// 文件名
        /// </summary>
        public byte[] FileName {
            get { return _fileName; }
            set { _fileName = value ?? new byte[0]; }
        }

        private byte[] _fileData = new byte[0];
        /// <summary>
        /// 文件数据 (a UInt16 length goes before it on the wire)
        /// </summary>
        public byte[] FileData {
            get { return _fileData; }
            set { _fileData = value ?? new byte[0]; }
        }

        public PacketSetZwjBackupFile(byte btDevType) {
            DevType = btDevType;
            Cmd = CmdDefine.CMD_SET_ZWJ_BACKUP_FILE;
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="data"></param>
        public override void Encode(List<byte> data) {
            EncodeHead(data);
            EncodeValue(data, _guid, false);
            EncodeValue(data, _fileEndFlag);
            EncodeValue(data, _offset, false);
            byte byLen = (byte)_fileName.Count();
            EncodeValue(data, byLen);
            EncodeValue(data, _fileName, false);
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
            iPos += DecodeValue(data, iPos, ref _guid, false);
            iPos += DecodeValue(data, iPos, ref _fileEndFlag);
            iPos += DecodeValue(data, iPos, ref _offset, false);
            byte byLen = 0;
            iPos += DecodeValue(data, iPos, ref byLen);
            _fileName = new byte[byLen];
            iPos += DecodeValue(data, iPos, ref _fileName, false);
            iPos += DecodeValue(data, iPos, ref _fileData);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
