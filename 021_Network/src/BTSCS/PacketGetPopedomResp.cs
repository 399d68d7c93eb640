using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Users and groups, in parts: the DataBuf of every part joined, up to the one flagged
    /// totallyEnd, holds the groups then the users (DecodeBuf).
    /// </summary>
    public class PacketGetPopedomResp : PacketRespEx
    {
        public const ushort CMD = 0x8074;
        public new byte Result { get { return (byte)_result; } set { _result = value; } }

        public enum endFlag : byte
        {
            partEnd = 0,
            totallyEnd = 1,
        }

        /// <summary>
        /// A channel a group may work on.
        /// </summary>
        public class GROUP_CHL
        {
            public byte[] Server_IP { get; set; } = new byte[0];
            public int Dev_id { get; set; }
            public int Unit_id { get; set; }
            public int Chl_id { get; set; }

            public int Decode(byte[] data, int iStart)
            {
                int iPos = iStart;
                byte[] ip = null;
                int dev = 0, unit = 0, chl = 0;
                iPos += DecodeValue(data, iPos, ref ip, true);
                iPos += DecodeValue(data, iPos, ref dev, false);
                iPos += DecodeValue(data, iPos, ref unit, false);
                iPos += DecodeValue(data, iPos, ref chl, false);
                Server_IP = ip ?? new byte[0];
                Dev_id = dev;
                Unit_id = unit;
                Chl_id = chl;
                return iPos - iStart;
            }

            /// <summary>
            /// The group's rights on this channel (a bit per right) and the group's name, as the
            /// authority database gives them (UserLogin fills them from chl_group).
            /// </summary>
            public byte[] Popedom { get; set; } = new byte[0];
            public byte[] UserGroup { get; set; } = new byte[0];

            /// <summary>
            /// The server address as text; empty stands for every server.
            /// </summary>
            public string strServer_IP
            {
                get { return Common.StrChg.ByteToStr(Server_IP, true).TrimEnd('\0'); }
            }
        }

        /// <summary>
        /// A user group: its name, whether it is an administrator group, its rights (a bit per
        /// right) and its channels.
        /// </summary>
        public class UGroupInfo
        {
            public bool IsAdmin { get; set; }
            public byte[] UserGroup { get; set; } = new byte[0];
            public byte[] Popedom { get; set; } = new byte[0];
            public List<GROUP_CHL> ListChls { get; set; } = new List<GROUP_CHL>();

            public int Decode(byte[] data, int iStart)
            {
                int iPos = iStart;
                bool admin = false;
                byte[] group = null, popedom = null;
                ushort nChls = 0;
                iPos += DecodeValue(data, iPos, ref admin);
                iPos += DecodeValue(data, iPos, ref group, true);
                iPos += DecodeValue(data, iPos, ref popedom, true);
                iPos += DecodeValue(data, iPos, ref nChls, false);
                IsAdmin = admin;
                UserGroup = group ?? new byte[0];
                Popedom = popedom ?? new byte[0];
                ListChls = new List<GROUP_CHL>();
                for (int i = 0; i < nChls; i++)
                {
                    GROUP_CHL chl = new GROUP_CHL();
                    iPos += chl.Decode(data, iPos);
                    ListChls.Add(chl);
                }
                return iPos - iStart;
            }
        }

        /// <summary>
        /// A user: name, password and group.
        /// </summary>
        public class UserInfo
        {
            public byte[] User { get; set; } = new byte[0];
            public byte[] Pwd { get; set; } = new byte[0];
            public byte[] UserGroup { get; set; } = new byte[0];

            public int Decode(byte[] data, int iStart)
            {
                int iPos = iStart;
                byte[] user = null, pwd = null, group = null;
                iPos += DecodeValue(data, iPos, ref user, true);
                iPos += DecodeValue(data, iPos, ref pwd, true);
                iPos += DecodeValue(data, iPos, ref group, true);
                User = user ?? new byte[0];
                Pwd = pwd ?? new byte[0];
                UserGroup = group ?? new byte[0];
                return iPos - iStart;
            }

            /// <summary>
            /// The user's name as text.
            /// </summary>
            public string UserStr
            {
                get { return Common.StrChg.ByteToStr(User, true).TrimEnd('\0'); }
            }

            /// <summary>
            /// The user's remark.
            /// </summary>
            public byte[] Mark { get; set; } = new byte[0];
        }

        private endFlag _endFlag = endFlag.totallyEnd;
        public endFlag EndFlag
        {
            get { return _endFlag; }
            set { _endFlag = value; }
        }

        private byte[] _dataBuf = new byte[0];
        public byte[] DataBuf
        {
            get { return _dataBuf; }
            set { _dataBuf = value; }
        }

        public PacketGetPopedomResp()
        {
            _cmdEx = CMD;
        }

        /// <summary>
        /// Reads the joined parts: the group count and groups, then the user count and users.
        /// </summary>
        public static void DecodeBuf(byte[] buf, ref List<UGroupInfo> groups, ref List<UserInfo> users)
        {
            int iPos = 0;
            ushort nGroups = 0;
            iPos += DecodeValue(buf, iPos, ref nGroups, false);
            for (int i = 0; i < nGroups && iPos < buf.Length; i++)
            {
                UGroupInfo g = new UGroupInfo();
                iPos += g.Decode(buf, iPos);
                groups.Add(g);
            }
            ushort nUsers = 0;
            iPos += DecodeValue(buf, iPos, ref nUsers, false);
            for (int i = 0; i < nUsers && iPos < buf.Length; i++)
            {
                UserInfo u = new UserInfo();
                iPos += u.Decode(buf, iPos);
                users.Add(u);
            }
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            EncodeValue(data, (byte)_endFlag);
            EncodeValue(data, _dataBuf, true);
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            byte flag = 0;
            iPos += DecodeValue(data, iPos, ref flag);
            _endFlag = (endFlag)flag;
            iPos += DecodeValue(data, iPos, ref _dataBuf, true);
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
