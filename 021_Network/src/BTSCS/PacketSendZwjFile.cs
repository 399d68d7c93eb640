/*
 * Sends one piece of a file to the lower machine as header, guid, file kind byte, command byte,
 * uint Index, the data bytes and the tail, and Decode reads the same sequence back. CmdType
 * separates Data pieces from the End piece, and the reply sends that CmdType back.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// One part of a file for the lower machine (condition files), Data parts then End (reply 0x80C1).
    /// </summary>
    public class PacketSendZwjFile : PacketSendEx
    {
        public const ushort CMD = 0xC1;

        /// <summary>
        /// Sent as one byte, so the member values must stay within 0 to 255.
        /// </summary>
        public enum FileType
        {
            ftCndFile = 0,
            CndFileEx = 1,
            CndFileBuild = 2,
        }

        /// <summary>
        /// Also sent as one byte; PacketSendZwjFileResp uses this enum too.
        /// </summary>
        public enum CmdType
        {
            Data = 0,
            End = 1,
        }

        private FileType _fileTypee;
        public FileType FileTypee
        {
            get { return _fileTypee; }
            set { _fileTypee = value; }
        }

        private CmdType _cmdTypee;
        public CmdType CmdTypee
        {
            get { return _cmdTypee; }
            set { _cmdTypee = value; }
        }

        private uint _index;
        public uint Index
        {
            get { return _index; }
            set { _index = value; }
        }

        private byte[] _fileData = new byte[0];
        public byte[] FileData
        {
            get { return _fileData; }
            set { _fileData = value; }
        }

        public PacketSendZwjFile()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, _guid, false);
            // Both enums are cast to byte for the wire, and Decode casts them back in the same
            // order.
            EncodeValue(data, (byte)_fileTypee);
            EncodeValue(data, (byte)_cmdTypee);
            EncodeValue(data, _index, false);
            EncodeValue(data, _fileData, true);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            _guid = new byte[16];
            iPos += DecodeValue(data, iPos, ref _guid, false);
            byte vFiletypee = 0;
            iPos += DecodeValue(data, iPos, ref vFiletypee);
            // The byte is cast straight to the enum; C# does not check enum casts, so a byte
            // matching no member still gives a FileType holding that number.
            _fileTypee = (FileType)vFiletypee;
            byte vCmdtypee = 0;
            iPos += DecodeValue(data, iPos, ref vCmdtypee);
            _cmdTypee = (CmdType)vCmdtypee;
            iPos += DecodeValue(data, iPos, ref _index, false);
            // FileData uses the true flag, like the byte arrays in other packets, while the guid
            // before it uses false.
            iPos += DecodeValue(data, iPos, ref _fileData, true);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
