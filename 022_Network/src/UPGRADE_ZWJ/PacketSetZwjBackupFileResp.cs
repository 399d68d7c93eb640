/*
 * Encodes and decodes the reply to a backup-file piece sent to the ZWJ: head, result, guid, end
 * flag, 32-bit offset, 16-bit data length, then tail. _result and _guid are PacketResp fields,
 * written here between the head and the file fields. Encode and Decode share this order, so a
 * change to one must be mirrored in the other.
 */
using System.Collections.Generic;

namespace UPGRADE_ZWJ {
    /// <summary>
    /// 将备份文件发送到中位机响应: the end flag, offset and data length of the piece taken.
    /// </summary>
    public class PacketSetZwjBackupFileResp : PacketResp {
        private byte _fileEndFlag;
        /// <summary>
        /// 结束标记
        /// </summary>
        public CmdDefine.END_FLAG FileEndFlag {
            // The flag is kept as a raw byte so Decode can fill it by ref. A byte that matches no
            // END_FLAG name still passes through the cast unchanged.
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

        private ushort _fileDataLen;
        /// <summary>
        /// 文件数据长度
        /// </summary>
        public ushort FileDataLen {
            get { return _fileDataLen; }
            set { _fileDataLen = value; }
        }

        public PacketSetZwjBackupFileResp() {
            // The command is fixed to this reply's code at construction, so the head always
            // carries it.
            Cmd = CmdDefine.RESP_SET_ZWJ_BACKUP_FILE;
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="data"></param>
        public override void Encode(List<byte> data) {
            EncodeHead(data);
            EncodeValue(data, _result);
            EncodeValue(data, _guid, false);
            EncodeValue(data, _fileEndFlag);
            EncodeValue(data, _offset, false);
            EncodeValue(data, _fileDataLen, false);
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
            iPos += DecodeValue(data, iPos, ref _fileEndFlag);
            iPos += DecodeValue(data, iPos, ref _offset, false);
            iPos += DecodeValue(data, iPos, ref _fileDataLen, false);
            int iRet = DecodeTail(data, iPos);
            // A negative tail result is passed up as the failure value instead of a position.
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
