/*
 * Reply 0x805E listing devices, each a DevInfo holding a ushort ID, a ushort version and a byte
 * status. Encode writes the head, a ushort count, each DevInfo through DevInfo.Encode, then the
 * tail. Decode reads the count, rebuilds that many entries into the cleared list, then reads the
 * tail. It returns the end offset, or DecodeTail's negative value.
 */
using System;
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// The devices of one type: ID, version and status (1 online).
    /// </summary>
    public class PacketGetDevList612Resp : PacketRespEx
    {
        public const ushort CMD = 0x805E;

        /// <summary>
        /// One device of the list.
        /// </summary>
        public class DevInfo
        {
            private ushort _devID;
            public ushort DevID
            {
                get { return _devID; }
                set { _devID = value; }
            }

            private ushort _version;
            public ushort Version
            {
                get { return _version; }
                set { _version = value; }
            }

            private byte _status;
            public byte Status
            {
                get { return _status; }
                set { _status = value; }
            }

            /// <summary>
            /// EncodeValue is called without a qualifier from this nested, non-derived class, so it
            /// must be static. The order ID, version, status is the layout DevInfo.Decode expects.
            /// </summary>
            public void Encode(List<byte> data)
            {
                EncodeValue(data, _devID, false);
                EncodeValue(data, _version, false);
                EncodeValue(data, _status);
            }

            /// <summary>
            /// Returns bytes consumed, not the end offset. If each value takes its type's size, one
            /// entry is 2 + 2 + 1 = 5 bytes, so three devices would occupy 15 bytes after the
            /// count.
            /// </summary>
            public int Decode(byte[] data, int iStart)
            {
                int iPos = iStart;
                iPos += DecodeValue(data, iPos, ref _devID, false);
                iPos += DecodeValue(data, iPos, ref _version, false);
                iPos += DecodeValue(data, iPos, ref _status);
                return iPos - iStart;
            }
        }

        private List<DevInfo> _listDevInfo = new List<DevInfo>();
        public List<DevInfo> ListDevInfo
        {
            get { return _listDevInfo; }
            set { _listDevInfo = value; }
        }

        public PacketGetDevList612Resp()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // The ushort count caps the list at 65535 devices.
            EncodeValue(data, (ushort)_listDevInfo.Count, false);
            foreach (var item in _listDevInfo)
            {
                item.Encode(data);
            }
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            ushort nListdevinfoCount = 0;
            iPos += DecodeValue(data, iPos, ref nListdevinfoCount, false);
            _listDevInfo.Clear();
            for (int i = 0; i < nListdevinfoCount; i++)
            {
                DevInfo item = new DevInfo();
                // The DevInfo reads its three fields and reports their length, keeping iPos
                // aligned for the next device or the tail.
                iPos += item.Decode(data, iPos);
                _listDevInfo.Add(item);
            }
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
