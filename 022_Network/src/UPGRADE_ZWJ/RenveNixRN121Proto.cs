/*
 * Defines the command codes and packet types of a request/response protocol for a microcontroller
 * device: heartbeat, device registration, serial number, listing and fetching backup files, and
 * pushing an upgrade image in chunks. Each response code is its command code with bit 0x80 set,
 * and every packet class fixes its Cmd in the constructor. Encode writes the head, the payload
 * fields in a fixed order and the tail; Decode reads the same fields in the same order and returns
 * the position after the tail, or the negative value DecodeTail reports. The two abstract bases
 * change only how DevID is packed for device types 27 and above, so DevType must be set before
 * DevID is used.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace UPGRADE_ZWJ {
    /// <summary>
    /// 指定义
    /// </summary>
    public class CmdDefine {
        /// <summary>
        /// 心跳
        /// </summary>
        public const byte CMD_HEART_BEAT = 0x01;
        /// <summary>
        /// 心跳响应
        /// </summary>
        public const byte RESP_HEART_BEAT = CMD_HEART_BEAT | 0x80;

        /// <summary>
        /// 设置单片机设备信息
        /// </summary>
        public const byte CMD_SET_DEV_INFO = 0x02;
        /// <summary>
        /// 设置单片机设备信息响应
        /// </summary>
        public const byte RESP_SET_DEV_INFO = CMD_SET_DEV_INFO | 0x80;

        /// <summary>
        /// 获取单片机SN号
        /// </summary>
        public const byte CMD_GET_ZWJ_SN = 0x03;
        /// <summary>
        /// 获取单片机SN号响应
        /// </summary>
        public const byte RESP_GET_ZWJ_SN = CMD_GET_ZWJ_SN | 0x80;

        /// <summary>
        /// 获取要备份的文件
        /// </summary>
        public const byte CMD_GET_BACKUP_FILENAME = 0x04;
        /// <summary>
        /// 获取要备份的文件响应
        /// </summary>
        public const byte RESP_GET_BACKUP_FILENAME = CMD_GET_BACKUP_FILENAME | 0x80;

        /// <summary>
        /// 获取单片机备份文件
        /// </summary>
        public const byte CMD_GET_ZWJ_BACKUP_FILE = 0x05;
        /// <summary>
        /// 获取单片机备份文件响应
        /// </summary>
        public const byte RESP_GET_ZWJ_BACKUP_FILE = CMD_GET_ZWJ_BACKUP_FILE | 0x80;

        /// <summary>
        /// 下载镜像文件到单片机
        /// </summary>
        public const byte CMD_SET_UPDATE_FILE = 0x06;
        /// <summary>
        /// 下载镜像文件到单片机响应
        /// </summary>
        public const byte RESP_SET_UPDATE_FILE = CMD_SET_UPDATE_FILE | 0x80;

        /// <summary>
        /// 获取单服务器文件
        /// </summary>
        public const byte CMD_GET_SVR_BACKUP_FILE = 0x07;
        /// <summary>
        /// 获取单服务器文件响应
        /// </summary>
        public const byte RESP_GET_SVR_BACKUP_FILE = CMD_GET_SVR_BACKUP_FILE | 0x80;

        /// <summary>
        /// 获取单片机文件
        /// </summary>
        public const byte CMD_SET_ZWJ_BACKUP_FILE = 0x08;
        /// <summary>
        /// 获取单片机文件响应
        /// </summary>
        public const byte RESP_SET_ZWJ_BACKUP_FILE = CMD_SET_ZWJ_BACKUP_FILE | 0x80;

        /// <summary>
        /// 同步testID命令
        /// </summary>
        public const byte CMD_SYNC_TESTID = 0x09;
        /// <summary>
        /// 同步testID命令响应
        /// </summary>
        public const byte RESP_SYNC_TESTID = CMD_SYNC_TESTID | 0x80;

        /// <summary>
        /// 获取程序版本号信息
        /// </summary>
        public const byte CMD_GET_SVR_FILE_VERSION = 0x0a;
        /// <summary>
        /// 获取程序版本号信息响应
        /// </summary>
        public const byte RESP_GET_SVR_FILE_VERSION = CMD_GET_SVR_FILE_VERSION | 0x80;

        /// <summary>
        /// 保存的版本信息文件
        /// </summary>
        public const byte CMD_SET_CUR_SVR_FILE_VERSION = 0x0b;
        /// <summary>
        /// Response code 0x8B, built like every other RESP_ constant by setting the high bit of its
        /// command code.
        /// </summary>
        public const byte RESP_SET_CUR_SVR_FILE_VERSION = CMD_SET_CUR_SVR_FILE_VERSION | 0x80;

        /// <summary>
        /// 获取服务器上的备份文件
        /// </summary>
        public const byte CMD_GET_SVR_BACKUP_FILENAME = 0x0c;
        /// <summary>
        /// Response code 0x8C, by the same high-bit rule.
        /// </summary>
        public const byte RESP_GET_SVR_BACKUP_FILENAME = CMD_GET_SVR_BACKUP_FILENAME | 0x80;

        
        /// <summary>
        /// 设置备注信息命令
        /// </summary>
        public const byte CMD_SET_REMARK_INFO = 0x0d;
        /// <summary>
        /// 设置备注信息命令响应
        /// </summary>
        public const byte RESP_SET_REMARK_INFO =CMD_SET_REMARK_INFO | 0x80;

        /// <summary>
        /// 留仓位置变动命令
        /// </summary>
        public const byte CMD_SET_CHL_MOVE = 0x0e;
        /// <summary>
        /// 留仓位置响应命令
        /// </summary>
        public const byte RESP_SET_CHL_MOVE = CMD_SET_CHL_MOVE | 0x80;


        /// <summary>
        /// 数据包类型定义
        /// </summary>
        public enum DATA_TYPE {
            /// <summary>
            /// 文件数据
            /// </summary>
            FileData = 0,
            /// <summary>
            /// 文件数据CRC32值
            /// </summary>
            CRC32Data = 1,
            // the names the upgrade windows give the same values
            NONE = FileData, ORIGINAL = FileData, CRC32 = CRC32Data
        }

        /// <summary>
        /// 内容结束标记
        /// </summary>
        public enum END_FLAG {
            /// <summary>
            /// 数据
            /// </summary>
            Data = 0,
            /// <summary>
            /// 当前结束
            /// </summary>
            CurrEnd = 1,
            /// <summary>
            /// 有数据结束
            /// </summary>
            TotalEnd = 2,
            // the names the upgrade windows give the same values
            ING = Data, HEAD = Data, PACKAGE_CONTINUE = Data, END = CurrEnd, BODY = CurrEnd, ALL_END = TotalEnd, FINSH = TotalEnd
        }

        /// <summary>
        /// Phase of an upgrade transfer, sent as one byte by the upgrade command and carried back
        /// by its response.
        /// </summary>
        public enum SendStatus {
            Start = 1,
            UpdateData = 2,
            Stop = 3,
        }
    }

    /// <summary>
    /// Base for every command packet in this file; it adds nothing but the DevID packing below.
    /// </summary>
    public abstract class PacketSend : Network.PacketSend {
        /// <summary>
        /// 单片机设备ID需要特殊处理
        /// </summary>
        public override ushort DevID {
            get {
                ushort wDevID;
                if(DevType >= 27) {//留仓夹具对应的单片机 使用UnitID作为分级channel
                    // Low byte is the device number and high byte the unit number: _devID 5 with
                    // _unitID 2 gives 5 + (2 << 8) = 517.
                    wDevID = (ushort)(_devID + (_unitID << 8));
                } else {
                    wDevID = base.DevID;
                }
                return wDevID;
            }
            set {
                if(DevType >= 27) {//立夹具
                    // Splits the value the other way: 517 gives _devID 5 and _unitID 2. The branch
                    // follows DevType at the moment of the call, so DevType must be set first; a
                    // value stored while DevType is below 27 goes to the base property and is not
                    // split.
                    _devID = (byte)value;
                    _unitID = (byte)(value >> 8);
                } else {
                    base.DevID = value;
                }
            }
        }
    }

    public abstract partial class PacketResp : Network.PacketResp {
        /// <summary>
        /// 设备ID需要特殊处理 单片机
        /// </summary>
        public override ushort DevID {
            // Same packing as PacketSend.DevID, so a command and its response map a device number
            // to the same two bytes.
            get {
                ushort wDevID;
                if(DevType >= 27) {//立夹具
                    wDevID = (ushort)(_devID + (_unitID << 8));
                } else {
                    wDevID = base.DevID;
                }
                return wDevID;
            }
            set {
                if(DevType >= 27) {//立夹具
                    _devID = (byte)value;
                    _unitID = (byte)(value >> 8);
                } else {
                    base.DevID = value;
                }
            }
        }
    }

    /// <summary>
    /// 发送空包
    /// </summary>
    public class PacketSendEmpty : PacketSend {
        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="data"></param>
        public override void Encode(List<byte> data) {
            // No payload: the packet is only head and tail.
            EncodeHead(data);
            EncodeTail(data);
        }

        /// <summary>
        /// 解码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override int Decode(byte[] data) {
            // DecodeHead yields the offset just past the head; DecodeTail yields the tail length
            // or a negative code, and a negative code is returned unchanged instead of a byte
            // count.
            int iPos = DecodeHead(data);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }

    /// <summary>
    /// 返回空包
    /// </summary>
    public class PacketRespEmpty : PacketResp {
        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="data"></param>
        public override void Encode(List<byte> data) {
            EncodeHead(data);
            EncodeTail(data);
        }

        /// <summary>
        /// 解码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override int Decode(byte[] data) {
            // Same head-then-tail decoding as PacketSendEmpty, returning either a negative code or
            // the total length consumed.
            int iPos = DecodeHead(data);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }

    /// <summary>
    /// 心跳
    /// </summary>
    public class PacketHeartBeat : PacketSendEmpty {
        /// <summary>
        /// Only the command code is set; DevType keeps whatever the base gives it, and that value
        /// decides how DevID is packed.
        /// </summary>
        public PacketHeartBeat() {
            Cmd = CmdDefine.CMD_HEART_BEAT;
        }
    }

    /// <summary>
    /// 心跳响应
    /// </summary>
    public class PacketHeartBeatResp : PacketRespEmpty {
        /// <summary>
        /// Response side of the heartbeat, with no payload either.
        /// </summary>
        public PacketHeartBeatResp() {
            Cmd = CmdDefine.RESP_HEART_BEAT;
        }
    }

    /// <summary>
    /// 设置单片机设备信息命令
    /// </summary>
    public class PacketSetDevInfo : PacketSend {
        /// <summary>
        /// Stored as a byte so it encodes as one byte, 1 for true and 0 for false; the getter
        /// treats any nonzero byte as true.
        /// </summary>
        private byte _isNewDev = 0;
        /// <summary>
        /// 是否是新设备
        /// </summary>
        public bool IsNewDev {
            get { return (_isNewDev != 0) ? true : false; }
            set { _isNewDev = value ? (byte)0x01 : (byte)0x00; }
        }

        /// <summary>
        /// 设置单片机设备信息命令构造函数
        /// </summary>
        /// <param name="btDevType"></param>
        public PacketSetDevInfo(byte btDevType) {
            // DevType is set before Cmd and before any DevID use, since the DevID packing and the
            // first payload byte both read it.
            DevType = btDevType;
            Cmd = CmdDefine.CMD_SET_DEV_INFO;
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="data"></param>
        public override void Encode(List<byte> data) {
            EncodeHead(data);
            // Payload is the device type byte then the new-device flag; Decode reads them in this
            // order and overwrites _devType, so decoding can change how DevID is packed
            // afterwards.
            EncodeValue(data, _devType);
            EncodeValue(data, _isNewDev);
            EncodeTail(data);
        }

        /// <summary>
        /// 解码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override int Decode(byte[] data) {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _devType);
            iPos += DecodeValue(data, iPos, ref _isNewDev);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }

    /// <summary>
    /// 设置单片机设备信息响应
    /// </summary>
    public class PacketSetDevInfoResp : PacketResp {
        /// <summary>
        /// The only payload field of this response, written and read as an unsigned 32-bit value.
        /// </summary>
        private uint _maxTestID;
        /// <summary>
        /// 最大的testID
        /// </summary>
        public uint MaxTestID {
            get { return _maxTestID; }
            set { _maxTestID = value; }
        }

        public PacketSetDevInfoResp() {
            Cmd = CmdDefine.RESP_SET_DEV_INFO;
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="data"></param>
        public override void Encode(List<byte> data) {
            EncodeHead(data);
            EncodeValue(data, _maxTestID, false);
            EncodeTail(data);
        }

        /// <summary>
        /// 解码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override int Decode(byte[] data) {
            int iPos = DecodeHead(data);
            iPos += DecodeValue(data, iPos, ref _maxTestID, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }

    /// <summary>
    /// 获取单片机SN号命令
    /// </summary>
    public class PacketGetZwjSn : PacketSendEmpty {
        /// <summary>
        /// 获取单片机SN号命令
        /// </summary>
        /// <param name="btDevType"></param>
        public PacketGetZwjSn(byte btDevType) {
            DevType = btDevType;
            Cmd = CmdDefine.CMD_GET_ZWJ_SN;
        }
    }

    /// <summary>
    /// 获取单片机SN号响应
    /// </summary>
    public class PacketGetZwjSnResp : PacketResp {
        /// <summary>
        /// Starts as 32 zero bytes.
        /// </summary>
        private byte[] _sn = new byte[32];

        /// <summary>
        /// sn号
        /// </summary>
        public byte[] SN {
            get { return _sn; }
            // Copies into a fresh zeroed 32-byte array: a 10-byte value fills bytes 0 to 9 and
            // leaves 10 to 31 zero, and a 40-byte value is cut to its first 32. A null value
            // throws when its Length is read. The getter hands out the stored array itself, so
            // changes made through it change the packet.
            set {
                _sn = new byte[32];
                Array.Copy(value, 0, _sn, 0, Math.Min(value.Length, 32));
            }
        }

        public PacketGetZwjSnResp() {
            Cmd = CmdDefine.RESP_GET_ZWJ_SN;
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="data"></param>
        public override void Encode(List<byte> data) {
            EncodeHead(data);
            EncodeValue(data, _sn, false);
            EncodeTail(data);
        }

        /// <summary>
        /// 解码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override int Decode(byte[] data) {
            int iPos = DecodeHead(data);
            // _sn is not resized before this call, unlike the file names elsewhere in this file,
            // which are allocated to their announced length first.
            iPos += DecodeValue(data, iPos, ref _sn, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }

    /// <summary>
    /// 获取要备份的文件命令
    /// </summary>
    public class PacketGetBackupFileName : PacketSend {
        private byte _fileType;
        /// <summary>
        /// 文件类型 0-获取备份的程序文件  1-获取备份的配置文件
        /// </summary>
        public byte FileType {
            get { return _fileType; }
            set { _fileType = value; }
        }

        /// <summary>
        /// Channel the listing is asked for, sent as one byte after the file type.
        /// </summary>
        private byte _chlID;
        /// <summary>
        /// 通道号
        /// </summary>
        public byte ChlID {
            get { return _chlID; }
            set { _chlID = value; }
        }

        /// <summary>
        /// Count of file entries the caller already holds, sent as the last payload field.
        /// </summary>
        private uint _gottenFileInfoNum = 0;
        /// <summary>
        /// 已经获取的文件信息个数
        /// </summary>
        public uint GottonFileInfoNum {
            set { _gottenFileInfoNum = value; } get { return _gottenFileInfoNum; }
        }
        
        public PacketGetBackupFileName(byte btDevType) {
            DevType = btDevType;
            Cmd = CmdDefine.CMD_GET_BACKUP_FILENAME;
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="data"></param>
        public override void Encode(List<byte> data) {
            // Payload order is guid, file type, channel, then the held-entry count; Decode reads
            // them back in the same order. _guid is inherited, not declared in this class.
            EncodeHead(data);
            EncodeValue(data, _guid, false);
            EncodeValue(data, _fileType);
            EncodeValue(data, _chlID);
            EncodeValue(data, _gottenFileInfoNum, false);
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
            iPos += DecodeValue(data, iPos, ref _fileType);
            iPos += DecodeValue(data, iPos, ref _chlID);
            iPos += DecodeValue(data, iPos, ref _gottenFileInfoNum, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }

    /// <summary>
    /// 获取要备份的文件响应
    /// </summary>
    public class PacketGetBackupFileNameResp : PacketResp {
        /// <summary>
        /// Total number of file entries, kept apart from the number of entries carried in this one
        /// packet, which is written separately as a byte.
        /// </summary>
        private uint _totalFileInfoNum;
        /// <summary>
        /// 文件个数
        /// </summary>
        public uint TotalFileInfoNum {
            get { return _totalFileInfoNum; }
            set { _totalFileInfoNum = value; }
        }

        /// <summary>
        /// Number of the first entry carried in this packet.
        /// </summary>
        private uint _startFileNum;
        /// <summary>
        /// 当前数据的起始文件编号
        /// </summary>
        public uint StartFileNum {
            set { _startFileNum = value; } get { return _startFileNum; }
        }

        private byte _fileType;
        /// <summary>
        /// 文件类型 0-获取备份的程序文件  1-获取备份的配置文件
        /// </summary>
        public byte FileType {
            set { _fileType = value; } get { return _fileType; }
        }

        private byte _chlID;
        /// <summary>
        /// 通道号
        /// </summary>
        public byte ChlID {
            get { return _chlID; }
            set { _chlID = value; }
        }

        /// <summary>
        /// 文件信息
        /// </summary>
        public class FileInfo {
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

            /// <summary>
            /// 编码
            /// </summary>
            /// <param name="data"></param>
            /// <param name="bFromSvr"></param>
            public void Encode(List<byte> data, bool bFromSvr = false) {
                // Two layouts exist: with bFromSvr the name length byte comes before the 32-bit
                // file length, otherwise the file length comes first and the length byte follows;
                // in both the name bytes come last. Encode and Decode must be called with the same
                // flag, or every later field is read from the wrong offset.
                if (bFromSvr) {
                    // The length is cast to a byte, so only names up to 255 bytes announce their
                    // true length; a 300-byte name would announce 44 while all 300 bytes are
                    // written.
                    byte byLen = (byte)_fileName.Count();
                    EncodeValue(data, byLen  /*文件名长度真实长度*/);
                    EncodeValue(data, _fileLen, false);
                    EncodeValue(data, _fileName, false);
                } else {
                    EncodeValue(data, _fileLen, false);
                    byte byLen = (byte)(_fileName.Count());
                    EncodeValue(data, byLen);
                    EncodeValue(data, _fileName, false);
                }
            }

            /// <summary>
            /// 解码
            /// </summary>
            /// <param name="data"></param>
            /// <param name="iPos"></param>
            /// <param name="bFromSvr"></param>
            /// <returns></returns>
            public int Decode(byte[] data, int iPos, bool bFromSvr = false) {
                // Returns the number of bytes consumed from iPos, not an absolute position, so the
                // caller adds it to its own offset.
                if (bFromSvr) {
                    int iRetPos = iPos;
                    // 这个顺序不能变
                    byte len = 0;
                    iRetPos += DecodeValue(data, iRetPos, ref len);
                    iRetPos += DecodeValue(data, iRetPos, ref _fileLen, false);
                    // A zero length leaves _fileName as it was, which is an empty array on a fresh
                    // instance.
                    if (len > 0) {
                        _fileName = new byte[len];
                        iRetPos += DecodeValue(data, iRetPos, ref _fileName, false);
                    }
                    return (iRetPos - iPos);
                } else {
                    int iRetPos = iPos;
                    iRetPos += DecodeValue(data, iRetPos, ref _fileLen, false);
                    byte byLen = 0;
                    iRetPos += DecodeValue(data, iRetPos, ref byLen);
                    if (byLen > 0) {
                        _fileName = new byte[byLen];
                        iRetPos += DecodeValue(data, iRetPos, ref _fileName, false);
                    }
                    return (iRetPos - iPos);
                }
            }
        }

        /// <summary>
        /// Entries carried by this packet; the count byte written before them is taken from this
        /// list.
        /// </summary>
        private List<FileInfo> _listFileInfo = new List<FileInfo>();
        public List<FileInfo> ListFileInfo {
            set { _listFileInfo = value; } get { return _listFileInfo; }
        }

        public PacketGetBackupFileNameResp() {
            Cmd = CmdDefine.RESP_GET_BACKUP_FILENAME;
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="data"></param>
        public override void Encode(List<byte> data) {
            EncodeHead(data);
            EncodeValue(data, _guid, false);
            // The entry count is cast to a byte: up to 255 entries are announced correctly, while
            // 256 would announce 0 and still write all entries.
            byte byFileCount = (byte)_listFileInfo.Count;
            EncodeValue(data, byFileCount);
            EncodeValue(data, _totalFileInfoNum, false);
            EncodeValue(data, _startFileNum, false);
            EncodeValue(data, _fileType);
            EncodeValue(data, _chlID);
            foreach (var item in _listFileInfo) {
                // The flag is left at its default, so this packet always uses the non-server
                // FileInfo layout, matching the Decode loop below.
                item.Encode(data);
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
            iPos += DecodeValue(data, iPos, ref _guid, false);
            byte byFileCount = 0;
            iPos += DecodeValue(data, iPos, ref byFileCount);
            iPos += DecodeValue(data, iPos, ref _totalFileInfoNum, false);
            iPos += DecodeValue(data, iPos, ref _startFileNum, false);
            iPos += DecodeValue(data, iPos, ref _fileType);
            iPos += DecodeValue(data, iPos, ref _chlID);
            // Cleared first so decoding the same object twice replaces the entries rather than
            // adding to them.
            _listFileInfo.Clear();
            // Loops on the count byte read from the packet, not on TotalFileInfoNum.
            for (int i = 0; i < byFileCount; i++) {
                FileInfo info = new FileInfo();
                iPos += info.Decode(data, iPos);
                _listFileInfo.Add(info);
            }
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }

    /// <summary>
    /// 获取单片机备份文件
    /// </summary>
    public class PacketGetZwjBackupFile : PacketSend {
        /// <summary>
        /// Holds a DATA_TYPE value as one byte; any byte decodes, including values with no enum
        /// name.
        /// </summary>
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

        /// <summary>
        /// 获取单片机备份文件
        /// </summary>
        /// <param name="btDevType"></param>
        public PacketGetZwjBackupFile(byte btDevType) {
            DevType = btDevType;
            Cmd = CmdDefine.CMD_GET_ZWJ_BACKUP_FILE;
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
            // Layout is name length byte, file length, then name bytes, the same order as the
            // server layout of FileInfo; the byte cast means only names up to 255 bytes announce
            // their true length.
            byte byLen = (byte)_fileName.Count();
            EncodeValue(data, byLen  /*文件名长度真实长度*/);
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
            // Always allocated to the announced length, so a zero length yields an empty name
            // rather than keeping the old one.
            _fileName = new byte[byLen];
            iPos += DecodeValue(data, iPos, ref _fileName, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }

    /// <summary>
    /// 获取单片机备份文件响应
    /// </summary>
    public class PacketGetZwjBackupFileResp : PacketResp {
        private byte _dataType;
        /// <summary>
        /// 数据类型
        /// </summary>
        public CmdDefine.DATA_TYPE DataType {
            get { return (CmdDefine.DATA_TYPE)_dataType; }
            set { _dataType = (byte)value; }
        }

        /// <summary>
        /// Position in the file that this response refers to, sent as 32 bits.
        /// </summary>
        private uint _offset;
        /// <summary>
        /// 偏移
        /// </summary>
        public uint Offset {
            get { return _offset; }
            set { _offset = value; }
        }

        /// <summary>
        /// Stored as 16 bits, so it holds at most 65535.
        /// </summary>
        private ushort _fileDataLen;
        /// <summary>
        /// 文件数据长度
        /// </summary>
        public ushort FileDataLen {
            get { return _fileDataLen; }
            set { _fileDataLen = value; }
        }

        /// <summary>
        /// 获取单片机备份文件响应
        /// </summary>
        public PacketGetZwjBackupFileResp() {
            Cmd = CmdDefine.RESP_GET_ZWJ_BACKUP_FILE;
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="data"></param>
        public override void Encode(List<byte> data) {
            // Payload order is guid, data type, offset, data length; Decode mirrors it.
            EncodeHead(data);
            EncodeValue(data, _guid, false);
            EncodeValue(data, _dataType);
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
            iPos += DecodeValue(data, iPos, ref _guid, false);
            iPos += DecodeValue(data, iPos, ref _dataType);
            iPos += DecodeValue(data, iPos, ref _offset, false);
            iPos += DecodeValue(data, iPos, ref _fileDataLen, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }


    /// <summary>
    /// 设置升级文件命令
    /// </summary>
    public class PacketSetUpgradeFile : PacketSend {
        /// <summary>
        /// New packets start in the Start phase until the caller sets another.
        /// </summary>
        private CmdDefine.SendStatus _updateCmd = CmdDefine.SendStatus.Start;
        /// <summary>
        ///更新状态命令
        /// </summary>
        public CmdDefine.SendStatus UpdateCmd {
            get { return _updateCmd; }
            set { _updateCmd = value; }
        }

        /// <summary>
        /// Chunk index, sent as 16 bits, so it holds 0 to 65535.
        /// </summary>
        private ushort _dataIndex;
        /// <summary>
        /// 数据包索引
        /// </summary>
        public ushort DataIndex {
            get { return _dataIndex; }
            set { _dataIndex = value; }
        }

        private byte[] _updateData = new byte[0];
        /// <summary>
        /// 更新数据
        /// </summary>
        public byte[] UpdateData {
            get { return _updateData; }
            set { _updateData = value; }
        }

        /// <summary>
        /// 设置升级文件命令
        /// </summary>
        /// <param name="btDevType"></param>
        public PacketSetUpgradeFile(byte btDevType) {
            DevType = btDevType;
            Cmd = CmdDefine.CMD_SET_UPDATE_FILE;
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="data"></param>
        public override void Encode(List<byte> data) {
            EncodeHead(data);
            EncodeValue(data, (byte)_updateCmd);
            // Wire order is phase byte, 32-bit data length, chunk index, then the data; the length
            // precedes the index, so Decode reads them in that same order.
            int iTmp = _updateData.Count();
            EncodeValue(data, iTmp, false);
            EncodeValue(data, _dataIndex, false);
            EncodeValue(data, _updateData, false);
            EncodeTail(data);
        }

        /// <summary>
        /// 解码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override int Decode(byte[] data) {
            int iPos = DecodeHead(data);
            byte byCmd = 0;
            iPos += DecodeValue(data, iPos, ref byCmd);
            // Any byte casts to SendStatus, so a value outside 1 to 3 arrives as an unnamed status
            // rather than an error.
            _updateCmd = (CmdDefine.SendStatus)byCmd;
            int iLen = 0;
            iPos += DecodeValue(data, iPos, ref iLen, false);
            iPos += DecodeValue(data, iPos, ref _dataIndex, false);
            // The length is checked against the bytes left before allocating: with 100 bytes left
            // after the index, an iLen of 600 or of -1 returns -1 and nothing is allocated.
            if (iLen < 0 || iLen > data.Length - iPos) return -1;
            _updateData = new byte[iLen];
            iPos += DecodeValue(data, iPos, ref _updateData, false);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }

    /// <summary>
    /// 设置升级文件响应
    /// </summary>
    public class PacketSetUpgradeFileResp : PacketResp {
        /// <summary>
        /// Same Start default as the command side.
        /// </summary>
        private CmdDefine.SendStatus _updateCmd = CmdDefine.SendStatus.Start;
        /// <summary>
        ///更新状态命令
        /// </summary>
        public CmdDefine.SendStatus UpdateCmd {
            get { return _updateCmd; }
            set { _updateCmd = value; }
        }

        public PacketSetUpgradeFileResp() {
            Cmd = CmdDefine.RESP_SET_UPDATE_FILE;
        }

        /// <summary>
        /// 编码
        /// </summary>
        /// <param name="data"></param>
        public override void Encode(List<byte> data) {
            EncodeHead(data);
            // The response payload is only the phase byte.
            EncodeValue(data, (byte)_updateCmd);
            EncodeTail(data);
        }

        /// <summary>
        /// 解码
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override int Decode(byte[] data) {
            int iPos = DecodeHead(data);
            byte byCmd = 0;
            iPos += DecodeValue(data, iPos, ref byCmd);
            _updateCmd = (CmdDefine.SendStatus)byCmd;
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
