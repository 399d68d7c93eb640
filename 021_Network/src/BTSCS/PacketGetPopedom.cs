/*
 * Builds and reads the user and group query. The body is a 16-bit count, then for each UserInfo an
 * operation byte and the user and password arrays, which are written with the true flag rather
 * than the false flag used for other array fields. One packet can carry several queries, and
 * Decode rebuilds them in the order they were sent.
 */
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Asks for users and groups: a login check (user and password), or the lists of groups and
    /// users (reply 0x8074).
    /// </summary>
    public class PacketGetPopedom : PacketSendEx
    {
        public const ushort CMD = 0x74;

        /// <summary>
        /// One request: what is asked for and, for a login, who.
        /// </summary>
        public class UserInfo
        {
            /// <summary>
            /// Login and LogIn are two names for the same value 0, so either spelling encodes as
            /// the same byte.
            /// </summary>
            public enum type : byte
            {
                Login = 0,
                LogIn = Login,
                group = 1,
                user = 2,
            }

            public type OperateType { get; set; }
            public byte[] User { get; set; } = new byte[0];
            public byte[] Pwd { get; set; } = new byte[0];

            public void Encode(List<byte> data)
            {
                // OperateType goes out as its underlying byte, the same width that Decode reads
                // back into t.
                EncodeValue(data, (byte)OperateType);
                EncodeValue(data, User, true);
                EncodeValue(data, Pwd, true);
            }

            /// <summary>
            /// Reads into locals and assigns the properties only after all three reads, then swaps
            /// a null array for an empty one. As a result, User and Pwd are never null once a
            /// Decode completes. The byte is cast to type without a range check, so a value such as
            /// 5 becomes an unnamed enum value.
            /// </summary>
            public int Decode(byte[] data, int iStart)
            {
                int iPos = iStart;
                byte t = 0;
                byte[] user = null, pwd = null;
                iPos += DecodeValue(data, iPos, ref t);
                iPos += DecodeValue(data, iPos, ref user, true);
                iPos += DecodeValue(data, iPos, ref pwd, true);
                OperateType = (type)t;
                User = user ?? new byte[0];
                Pwd = pwd ?? new byte[0];
                return iPos - iStart;
            }
        }

        private List<UserInfo> _listGetUserInfo = new List<UserInfo>();
        public List<UserInfo> ListGetUserInfo
        {
            get { return _listGetUserInfo; }
            set { _listGetUserInfo = value; }
        }

        public PacketGetPopedom()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, (ushort)_listGetUserInfo.Count, false);
            foreach (UserInfo info in _listGetUserInfo)
            {
                info.Encode(data);
            }
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            ushort nCount = 0;
            iPos += DecodeValue(data, iPos, ref nCount, false);
            _listGetUserInfo.Clear();
            for (int i = 0; i < nCount; i++)
            {
                UserInfo info = new UserInfo();
                iPos += info.Decode(data, iPos);
                _listGetUserInfo.Add(info);
            }
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
