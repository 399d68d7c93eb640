/*
 * Holds the state of one device's upgrade. The constructor fixes the device id, the old device
 * type and a fresh GUID. The remaining properties are plain get/set slots that other code fills
 * and reads step by step: the new type and test IDs, the serial, the file-transfer cursors, the
 * channel-move lists, the open file stream with its reader and writer, and the client used to talk
 * to the device. ToString shows the type change as "old->new" once a new type is known.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Common;
using Network;

namespace Upgrade
{
    public partial class UpdateDevInfo
    {
        /// <summary>
        /// The class only stores the chosen member through UpdateTypee; nothing here branches on
        /// it.
        /// </summary>
        public enum UpdateType
        {
            ZWJ_4S_1X_To_1X,
            ZWJ_4S_1X_To_2X,
            ZWJ_4S_2X_To_2X,
            ZWJ_4S_3X_To_3X,
            ZWJ_4S_2X_To_3X,
            ZWJ_4S_N_To_N,
        }

        /// <summary>
        /// Undefine is the first member, but _zwjFileType below starts at DevInfo, so a new
        /// instance begins with DevInfo as its current file type.
        /// </summary>
        public enum ZwjFileType
        {
            Undefine,
            DevInfo,
            MapInfo,
            TestIDInfo,
            TestSingleChlInfo,
        }

        private Common.DevType.type _oldDevType;
        public Common.DevType.type OldDevType
        {
            get { return _oldDevType; }
            set { _oldDevType = value; }
        }
        private Common.DevType.type _newDevType;

        public Common.DevType.type NewDevType
        {
            get { return _newDevType; }
            set { _newDevType = value; }
        }
        private UpdateType _updateType;

        /// <summary>
        /// Renaming this property to UpdateType would clash with the nested enum of that name in
        /// the same class and fail to compile.
        /// </summary>
        public UpdateType UpdateTypee
        {
            get { return _updateType; }
            set { _updateType = value; }
        }
        private ZWjVersion _OldZwjVer;

        public ZWjVersion OldZwjVer
        {
            get { return _OldZwjVer; }
            set { _OldZwjVer = value; }
        }
        /// <summary>
        /// OldTestID and NewTestID are unsigned and stay 0 until assigned.
        /// </summary>
        private uint _oldTestID;

        public uint OldTestID
        {
            get { return _oldTestID; }
            set { _oldTestID = value; }
        }
        private uint _newTestID;

        public uint NewTestID
        {
            get { return _newTestID; }
            set { _newTestID = value; }
        }
        /// <summary>
        /// Starts as an empty string rather than null, so callers can format it before a serial is
        /// read.
        /// </summary>
        private string _zwjSn = string.Empty;

        public string ZwjSn
        {
            get { return _zwjSn; }
            set { _zwjSn = value; }
        }
        /// <summary>
        /// Sixteen bytes from Guid.NewGuid, made once in the constructor. There is no setter, so
        /// each instance keeps its own value for its whole life.
        /// </summary>
        private byte[] _guid;
        public byte[] GUID
        {
            get { return _guid; }
        }
        private ZwjFileType _zwjFileType = ZwjFileType.DevInfo;
        public ZwjFileType CurrZwjFileType
        {
            get { return _zwjFileType; }
            set { _zwjFileType = value; }
        }
        /// <summary>
        /// As a byte this index only holds 0 to 255.
        /// </summary>
        private byte _currXwjIndex;
        public byte CurrXwjIndex
        {
            get { return _currXwjIndex; }
            set { _currXwjIndex = value; }
        }
        private int _currZwjFileIndex;
        public int CurrZwjFileIndex
        {
            get { return _currZwjFileIndex; }
            set { _currZwjFileIndex = value; }
        }
        /// <summary>
        /// This string version and the uint ZwjBinVer below are separate slots, and nothing here
        /// keeps them in step.
        /// </summary>
        public string Zwj4SBinVer { get; set; } = string.Empty;

        public Common.VersionInfoModel NewVerInfo { get; set; }

        /// <summary>
        /// One Crc32 object per instance, exposed without a setter, so every user of this instance
        /// shares its state.
        /// </summary>
        private Crc32 _crc32 = new Crc32();
        public Crc32 Crc32
        {
            get { return _crc32; }
        }
        /// <summary>
        /// Defaults to whatever BTS.ExePath() returns when the instance is created; assigning
        /// ZwjFileDir replaces it.
        /// </summary>
        private string _zwjFileDir = BTS.ExePath();
        public string ZwjFileDir
        {
            get { return _zwjFileDir; }
            set { _zwjFileDir = value; }
        }
        /// <summary>
        /// Starts at 0; nothing in this class raises or resets it.
        /// </summary>
        private uint _gottonFileCount;
        public uint GottonFileCount
        {
            get
            {
                return _gottonFileCount;
            }
            set
            {
                _gottonFileCount = value;
            }
        }
        /// <summary>
        /// Starts as an empty list, but the setter accepts any list, including null.
        /// </summary>
        private List<UPGRADE_ZWJ.PacketGetBackupFileNameResp.FileInfo> _listZwjFileName = new List<UPGRADE_ZWJ.PacketGetBackupFileNameResp.FileInfo>();
        public List<UPGRADE_ZWJ.PacketGetBackupFileNameResp.FileInfo> ListZwjFileName
        {
            get
            {
                return _listZwjFileName;
            }
            set
            {
                _listZwjFileName = value;
            }
        }
        private List<UPGRADE_ZWJ.PacketSetChlMove.MoveChlInfo> _listMoveChl = new List<UPGRADE_ZWJ.PacketSetChlMove.MoveChlInfo>();
        public List<UPGRADE_ZWJ.PacketSetChlMove.MoveChlInfo> ListMoveChl
        {
            get
            {
                return _listMoveChl;
            }
            set
            {
                _listMoveChl = value;
            }
        }
        /// <summary>
        /// A byte, so it holds 0 to 255, like CurrXwjIndex.
        /// </summary>
        private byte _currMoveChlPackIndex;
        public byte CurrMoveChlPackIndex
        {
            get
            {
                return _currMoveChlPackIndex;
            }
            set
            {
                _currMoveChlPackIndex = value;
            }
        }
        private UpgradeZwjClient _clientUpgrade;
        public UpgradeZwjClient ClientUpgrade
        {
            get
            {
                return _clientUpgrade;
            }
            set
            {
                _clientUpgrade = value;
            }
        }
        /// <summary>
        /// The stream, writer and reader are only held here. This class never opens, flushes or
        /// disposes them; that stays with the code that assigns them.
        /// </summary>
        private FileStream _fileStream;
        public FileStream FStream
        {
            get
            {
                return _fileStream;
            }
            set
            {
                _fileStream = value;
            }
        }
        private MyBinaryWriter _fileWriter;
        public MyBinaryWriter FileWriter
        {
            get
            {
                return _fileWriter;
            }
            set
            {
                _fileWriter = value;
            }
        }
        private MyBinaryReader _fileReader;
        public MyBinaryReader FileReader
        {
            get
            {
                return _fileReader;
            }
            set
            {
                _fileReader = value;
            }
        }
        /// <summary>
        /// A plain counter starting at 0 that callers raise and reset themselves.
        /// </summary>
        private int _repeatCount;
        public int RepeatedCount
        {
            get
            {
                return _repeatCount;
            }
            set
            {
                _repeatCount = value;
            }
        }

        /// <summary>
        /// Get-only, so the constructor is the only place it can be set.
        /// </summary>
        public ushort DevId
        {
            get;
        }
        private List<Common.Channel> _listAllMoveChl = new List<Common.Channel>();
        public List<Common.Channel> ListAllMoveChl
        {
            get
            {
                return _listAllMoveChl;
            }
            set
            {
                _listAllMoveChl = value;
            }
        }
        public uint ZwjBinVer { get; set; }
        /// <summary>
        /// The new device type, test IDs and file state are left at their defaults, so ToString
        /// prints only the old type until NewDevType is assigned.
        /// </summary>
        public UpdateDevInfo(Common.DevType.type oldType, ushort devId)
        {
            _oldDevType = oldType;
            DevId = devId;
            _guid = Guid.NewGuid().ToByteArray();
        }

        public override string ToString()
        {
            // A NewDevType still at Undefine counts as "no target yet" and gives just the old
            // type's text.
            if (_newDevType != DevType.type.Undefine)
            {
                return string.Format("{0}->{1}",
                    DevType.Text(_oldDevType), DevType.Text(_newDevType));
            }
            return string.Format("{0}", DevType.Text(_oldDevType));
        }
    }
}
