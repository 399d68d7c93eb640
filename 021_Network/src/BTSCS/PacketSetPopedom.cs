/*
 * Builds and parses the request that adds, changes or deletes user groups and users. Between head
 * and tail the body holds a ushort group count, that many UGroupInfo records, a ushort user count
 * and that many UserInfo records. Each nested record encodes its own operation byte and fields. On
 * decode each record reports how many bytes it took, so the outer Decode can advance its position.
 * Decode rebuilds both lists from empty, groups before users.
 */
using System.Collections.Generic;
using Network;

namespace BTSCS
{
    /// <summary>
    /// Adds, changes or deletes user groups and users (reply 0x8073).
    /// </summary>
    public class PacketSetPopedom : PacketSendEx
    {
        public const ushort CMD = 0x73;

        /// <summary>
        /// A group to add, change or delete, with its name and rights (a bit per right).
        /// </summary>
        public class UGroupInfo
        {
            /// <summary>
            /// The operation travels as one byte; decoding casts whatever byte arrives, so a value
            /// above 2 becomes an unnamed type without an error.
            /// </summary>
            public enum type : byte
            {
                add = 0,
                del = 1,
                modify = 2,
            }

            public type OperateType { get; set; }
            public bool IsAdmin { get; set; }
            /// <summary>
            /// Byte arrays default to empty so a record can be encoded even when the caller sets
            /// only some fields.
            /// </summary>
            public byte[] UserGroup { get; set; } = new byte[0];
            public byte[] Popedom { get; set; } = new byte[0];

            public void Encode(List<byte> data)
            {
                // Field order here is the wire order and must match Decode: operation, admin flag,
                // group name, rights.
                EncodeValue(data, (byte)OperateType);
                EncodeValue(data, IsAdmin);
                EncodeValue(data, UserGroup, true);
                EncodeValue(data, Popedom, true);
            }

            public int Decode(byte[] data, int iStart)
            {
                int iPos = iStart;
                byte t = 0;
                bool admin = false;
                byte[] group = null, popedom = null;
                // Values are decoded into locals and assigned to the properties only after all
                // four reads.
                iPos += DecodeValue(data, iPos, ref t);
                iPos += DecodeValue(data, iPos, ref admin);
                iPos += DecodeValue(data, iPos, ref group, true);
                iPos += DecodeValue(data, iPos, ref popedom, true);
                OperateType = (type)t;
                IsAdmin = admin;
                // A null array from DecodeValue is replaced by an empty one, so the properties are
                // never null after Decode.
                UserGroup = group ?? new byte[0];
                Popedom = popedom ?? new byte[0];
                // Returns the bytes this record used: starting at iStart 10 and ending at iPos 25
                // gives 15, which the caller adds to its own position.
                return iPos - iStart;
            }
        }

        /// <summary>
        /// A user to add, change or delete: name, password, group and a remark.
        /// </summary>
        public class UserInfo
        {
            public enum type : byte
            {
                add = 0,
                del = 1,
                modify = 2,
                /// <summary>
                /// Changes only the password.
                /// </summary>
                type2 = 3,
            }

            public type OperateType { get; set; }
            public byte[] User { get; set; } = new byte[0];
            public byte[] Pwd { get; set; } = new byte[0];
            public byte[] UserGroup { get; set; } = new byte[0];
            public byte[] Mark { get; set; } = new byte[0];

            public void Encode(List<byte> data)
            {
                // Same scheme as UGroupInfo.Encode but with no admin flag: operation, user,
                // password, group, remark.
                EncodeValue(data, (byte)OperateType);
                EncodeValue(data, User, true);
                EncodeValue(data, Pwd, true);
                EncodeValue(data, UserGroup, true);
                EncodeValue(data, Mark, true);
            }

            public int Decode(byte[] data, int iStart)
            {
                int iPos = iStart;
                byte t = 0;
                byte[] user = null, pwd = null, group = null, mark = null;
                iPos += DecodeValue(data, iPos, ref t);
                iPos += DecodeValue(data, iPos, ref user, true);
                iPos += DecodeValue(data, iPos, ref pwd, true);
                iPos += DecodeValue(data, iPos, ref group, true);
                iPos += DecodeValue(data, iPos, ref mark, true);
                OperateType = (type)t;
                // As in UGroupInfo.Decode, nulls become empty arrays so a later Encode always has
                // arrays to write.
                User = user ?? new byte[0];
                Pwd = pwd ?? new byte[0];
                UserGroup = group ?? new byte[0];
                Mark = mark ?? new byte[0];
                return iPos - iStart;
            }
        }

        private List<UGroupInfo> _listUserGroup = new List<UGroupInfo>();
        public List<UGroupInfo> ListUserGroup
        {
            get { return _listUserGroup; }
            set { _listUserGroup = value; }
        }

        private List<UserInfo> _listUserInfo = new List<UserInfo>();
        public List<UserInfo> ListUserInfo
        {
            get { return _listUserInfo; }
            set { _listUserInfo = value; }
        }

        public PacketSetPopedom()
        {
            _cmdEx = CMD;
        }

        public override void Encode(List<byte> data)
        {
            EncodeHead(data);
            // Groups must be written before users, since Decode reads the two counts and lists in
            // that order.
            EncodeValue(data, (ushort)_listUserGroup.Count, false);
            foreach (UGroupInfo g in _listUserGroup)
            {
                g.Encode(data);
            }
            EncodeValue(data, (ushort)_listUserInfo.Count, false);
            foreach (UserInfo u in _listUserInfo)
            {
                u.Encode(data);
            }
            EncodeTail(data);
        }

        public override int Decode(byte[] data)
        {
            int iPos = DecodeHead(data);
            ushort nGroups = 0;
            iPos += DecodeValue(data, iPos, ref nGroups, false);
            // Both lists are cleared before filling, so decoding into a reused packet replaces its
            // contents.
            _listUserGroup.Clear();
            for (int i = 0; i < nGroups; i++)
            {
                UGroupInfo g = new UGroupInfo();
                iPos += g.Decode(data, iPos);
                _listUserGroup.Add(g);
            }
            ushort nUsers = 0;
            iPos += DecodeValue(data, iPos, ref nUsers, false);
            _listUserInfo.Clear();
            for (int i = 0; i < nUsers; i++)
            {
                UserInfo u = new UserInfo();
                iPos += u.Decode(data, iPos);
                _listUserInfo.Add(u);
            }
            // A negative DecodeTail result is returned as the error instead of a position.
            int iRet = DecodeTail(data, iPos);
            if (iRet < 0) return iRet;
            iPos += iRet;
            return iPos;
        }
    }
}
