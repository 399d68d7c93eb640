// Stands in for the BtsServer service's side of the middle machine's (ZWJ) upgrade, what the upgrade
// client (Network.UpgradeZwjClient, UPGRADE_ZWJ packets) drives: the middle machine's files, read out
// piece by piece into a backup the server keeps under the remark it is sent (the backup's version),
// listed and read back by version, and written back to the middle machine with each file's CRC32
// checked; the program image sent in numbered blocks; the channel moves it is told of.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BtsServer
{
    public class ZwjUpgrade
    {
        /// <summary>Bytes of a file given in one reply.</summary>
        public const int PieceSize = 1000;
        /// <summary>Names or versions given in one reply.</summary>
        public const int PageSize = 8;

        /// <summary>
        /// The middle machine's files by name, each with its file type (UpdateDevInfo.ZwjFileType:
        /// 1 device info, 2 map, 3 test IDs, 4 a lower machine's tests); made from the device the
        /// first time they are asked for.
        /// </summary>
        public Dictionary<string, byte[]> Flash { get; private set; }
        private readonly Dictionary<string, byte> _fileTypes = new Dictionary<string, byte>();
        private readonly Dictionary<string, byte> _fileUnits = new Dictionary<string, byte>();

        /// <summary>The backups the server keeps: version (the remark sent) -> file name -> content.</summary>
        public Dictionary<string, Dictionary<string, byte[]>> Backups { get; private set; } = new Dictionary<string, Dictionary<string, byte[]>>();
        private readonly List<string> _versions = new List<string>();

        /// <summary>The remark the next backup is kept under.</summary>
        public string Remark { get; set; } = "backup";
        /// <summary>The version the files are read back from (set by the client; else the last backup).</summary>
        public string CurrentVersion { get; set; }

        private readonly Dictionary<string, List<byte>> _incoming = new Dictionary<string, List<byte>>();

        private readonly List<byte> _image = new List<byte>();
        private int _nextBlock;
        private bool _imageBroken;
        /// <summary>The program image the middle machine was given last (null: none yet).</summary>
        public byte[] Image { get; private set; }

        /// <summary>The channel moves the client sent, in order.</summary>
        public List<UPGRADE_ZWJ.PacketSetChlMove.MoveChlInfo> Moves { get; private set; } = new List<UPGRADE_ZWJ.PacketSetChlMove.MoveChlInfo>();
        private int _nextMovePacket;

        private void MakeFlash(SimDevice dev)
        {
            if (Flash != null) return;
            Flash = new Dictionary<string, byte[]>();
            AddFile("/flash/DevInfo", 1, 0, string.Format("DevType={0}\nDevID={1}\nSN={2}\nVersion={3}\nUnits={4}\n", dev.DevType, dev.DevID, dev.SN, dev.SoftVersion, dev.Units));
            AddFile("/flash/MapInfo", 2, 0, string.Join("\n", dev.Channels.Select(c => string.Format("{0},{1},{2}", c.ChlID, c.XwjNo, c.RealChlID))) + "\n");
            AddFile("/flash/CycleData/TestIDMgr", 3, 0, string.Join("\n", dev.Channels.Select(c => string.Format("{0},{1}", c.ChlID, c.TestID))) + "\n");
            for (int xwj = 1; xwj <= dev.Units; xwj++)
            {
                int unit = xwj;
                AddFile(string.Format("/flash/CycleData/Xwj{0}", xwj), 4, (byte)xwj,
                    string.Join("\n", dev.Channels.Where(c => c.XwjNo == unit).Select(c => string.Format("{0},{1},{2}", c.ChlID, c.Status, c.TestID))) + "\n");
            }
        }

        private void AddFile(string name, byte type, byte unit, string text)
        {
            Flash[name] = Encoding.ASCII.GetBytes(text);
            _fileTypes[name] = type;
            _fileUnits[name] = unit;
        }

        /// <summary>The highest test ID the device's channels hold.</summary>
        public uint MaxTestID(SimDevice dev)
        {
            return dev.Channels.Count == 0 ? 0 : dev.Channels.Max(c => c.TestID);
        }

        /// <summary>
        /// The middle machine's files of a type (for type 4, of the lower machine unit), from the
        /// number already given on.
        /// </summary>
        public List<UPGRADE_ZWJ.PacketGetBackupFileNameResp.FileInfo> FileNames(SimDevice dev, byte fileType, byte unit, uint gotten, out uint total)
        {
            MakeFlash(dev);
            List<string> names = Flash.Keys.Where(n => _fileTypes[n] == fileType && (fileType != 4 || _fileUnits[n] == unit)).ToList();
            total = (uint)names.Count;
            return names.Skip((int)gotten).Take(PageSize).Select(n => Info(n, Flash[n])).ToList();
        }

        private static UPGRADE_ZWJ.PacketGetBackupFileNameResp.FileInfo Info(string name, byte[] content)
        {
            UPGRADE_ZWJ.PacketGetBackupFileNameResp.FileInfo info = new UPGRADE_ZWJ.PacketGetBackupFileNameResp.FileInfo();
            info.FileName = Encoding.ASCII.GetBytes(name);
            info.FileLen = (uint)content.Length;
            return info;
        }

        /// <summary>
        /// Copies a piece of a middle machine's file into the backup under the current remark;
        /// returns the bytes copied, 0 for the closing request (the file is whole), -1 when the
        /// middle machine has no such file.
        /// </summary>
        public int BackUpPiece(SimDevice dev, string name, uint offset, bool closing)
        {
            MakeFlash(dev);
            byte[] content;
            if (!Flash.TryGetValue(name, out content) || offset > content.Length) return -1;
            Dictionary<string, byte[]> backup;
            if (!Backups.TryGetValue(Remark, out backup))
            {
                backup = new Dictionary<string, byte[]>();
                Backups[Remark] = backup;
                _versions.Add(Remark);
            }
            if (closing)
            {
                return 0;
            }
            int len = Math.Min(PieceSize, content.Length - (int)offset);
            byte[] copy;
            if (!backup.TryGetValue(name, out copy) || copy.Length != content.Length)
            {
                copy = new byte[content.Length];
                backup[name] = copy;
            }
            Array.Copy(content, offset, copy, offset, len);
            return len;
        }

        /// <summary>The backup versions from the number already given on.</summary>
        public List<byte[]> Versions(uint gotten)
        {
            return _versions.Skip((int)gotten).Take(PageSize).Select(v => Encoding.UTF8.GetBytes(v)).ToList();
        }

        private Dictionary<string, byte[]> ReadBackup()
        {
            string version = CurrentVersion ?? _versions.LastOrDefault();
            Dictionary<string, byte[]> backup = null;
            if (version != null) Backups.TryGetValue(version, out backup);
            return backup;
        }

        /// <summary>The files of the version read back, from the number already given on (null: no such version).</summary>
        public List<UPGRADE_ZWJ.PacketGetBackupFileNameResp.FileInfo> BackupNames(uint gotten)
        {
            Dictionary<string, byte[]> backup = ReadBackup();
            if (backup == null) return null;
            return backup.Skip((int)gotten).Take(PageSize).Select(f => Info(f.Key, f.Value)).ToList();
        }

        /// <summary>
        /// A piece of a backed-up file from offset on, or (closing) the file's CRC32 in four bytes;
        /// null when the version read back has no such file.
        /// </summary>
        public byte[] BackupPiece(string name, uint offset, bool closing)
        {
            Dictionary<string, byte[]> backup = ReadBackup();
            byte[] content;
            if (backup == null || !backup.TryGetValue(name, out content) || offset > content.Length) return null;
            if (closing)
            {
                return BitConverter.GetBytes(Crc(content));
            }
            int len = Math.Min(PieceSize, content.Length - (int)offset);
            byte[] piece = new byte[len];
            Array.Copy(content, offset, piece, 0, len);
            return piece;
        }

        private static uint Crc(byte[] content)
        {
            Common.Crc32 crc = new Common.Crc32();
            crc.CalcCrc32(content, 0);
            return crc.Get();
        }

        /// <summary>
        /// Takes a piece of a file sent back to the middle machine; on the file's end the CRC32 sent
        /// must match the bytes taken, and the file replaces the middle machine's. False when it
        /// does not match or a piece comes for no file begun.
        /// </summary>
        public bool RestorePiece(SimDevice dev, UPGRADE_ZWJ.CmdDefine.END_FLAG flag, string name, uint offset, byte[] data)
        {
            MakeFlash(dev);
            List<byte> file;
            if (flag == UPGRADE_ZWJ.CmdDefine.END_FLAG.Data)
            {
                if (offset == 0 || !_incoming.TryGetValue(name, out file))
                {
                    file = new List<byte>();
                    _incoming[name] = file;
                }
                while (file.Count < offset + data.Length) file.Add(0);
                for (int i = 0; i < data.Length; i++) file[(int)offset + i] = data[i];
                return true;
            }
            if (flag == UPGRADE_ZWJ.CmdDefine.END_FLAG.CurrEnd)
            {
                if (!_incoming.TryGetValue(name, out file) || data.Length < 4) return false;
                _incoming.Remove(name);
                byte[] content = file.ToArray();
                if (Crc(content) != BitConverter.ToUInt32(data, 0)) return false;
                Flash[name] = content;
                if (!_fileTypes.ContainsKey(name))
                {
                    _fileTypes[name] = 0;
                    _fileUnits[name] = 0;
                }
                return true;
            }
            _incoming.Clear();
            return true;
        }

        /// <summary>
        /// Takes a block of the program image: Start begins it, UpdateData blocks must come in
        /// order from 0, Stop gives the whole image to the middle machine unless a block was
        /// missed. False for a block out of order.
        /// </summary>
        public bool PutImage(UPGRADE_ZWJ.CmdDefine.SendStatus status, ushort index, byte[] data)
        {
            switch (status)
            {
                case UPGRADE_ZWJ.CmdDefine.SendStatus.Start:
                    _image.Clear();
                    _nextBlock = 0;
                    _imageBroken = false;
                    return true;
                case UPGRADE_ZWJ.CmdDefine.SendStatus.UpdateData:
                    if (index != _nextBlock)
                    {
                        _imageBroken = true;
                        return false;
                    }
                    _image.AddRange(data);
                    _nextBlock++;
                    return true;
                default:
                    if (_imageBroken) return false;
                    Image = _image.ToArray();
                    return true;
            }
        }

        /// <summary>Takes a packet of channel moves; false when it is out of order (packets count from 0).</summary>
        public bool PutMoves(byte index, byte endFlag, List<UPGRADE_ZWJ.PacketSetChlMove.MoveChlInfo> moves)
        {
            if (index == 0)
            {
                Moves.Clear();
                _nextMovePacket = 0;
            }
            if (index != _nextMovePacket) return false;
            Moves.AddRange(moves);
            _nextMovePacket = endFlag == 0x01 ? 0 : _nextMovePacket + 1;
            return true;
        }
    }
}
