// Stands in for the BtsServer service: the users and rights requests (GetPopedom 0x74: a log-in
// check, or the lists of groups and users; SetPopedom 0x73: groups and users added, changed or
// deleted), answered from the server's UserStore. The groups-and-users reply goes out in parts
// of the size one packet carries, the last flagged totallyEnd.
using System;
using System.Collections.Generic;
using BTSCS;
using Network;

namespace BtsServer
{
    public partial class SvrSession
    {
        private const int PopedomPartSize = 1024;

        private bool OnPopedom(ushort cmdEx, byte[] data)
        {
            if (cmdEx == PacketGetPopedom.CMD)
            {
                PacketGetPopedom req = new PacketGetPopedom();
                if (req.Decode(data) >= 0)
                {
                    OnGetPopedom(req);
                }
                return true;
            }
            if (cmdEx == PacketSetPopedom.CMD)
            {
                PacketSetPopedom req = new PacketSetPopedom();
                if (req.Decode(data) >= 0)
                {
                    OnSetPopedom(req);
                }
                return true;
            }
            return false;
        }

        private static string Text(byte[] buf)
        {
            return Common.StrChg.ByteToStr(buf, true);
        }

        private void OnGetPopedom(PacketGetPopedom req)
        {
            List<UserStore.Group> groups = new List<UserStore.Group>();
            List<UserStore.User> users = new List<UserStore.User>();
            uint result = 0;
            UserStore store = _server.Users;
            lock (store)
            {
                foreach (PacketGetPopedom.UserInfo info in req.ListGetUserInfo)
                {
                    if (info.OperateType == PacketGetPopedom.UserInfo.type.Login)
                    {
                        UserStore.User user;
                        UserStore.Group group;
                        result = (uint)store.Login(Text(info.User), Text(info.Pwd), out user, out group);
                        _server.Log("log-in of {0}: {1}", Text(info.User), (UserStore.LoginResult)result);
                        if (result == 0)
                        {
                            groups.Add(group);
                            users.Add(user);
                        }
                    }
                    else if (info.OperateType == PacketGetPopedom.UserInfo.type.group)
                    {
                        groups.AddRange(store.Groups);
                    }
                    else if (info.OperateType == PacketGetPopedom.UserInfo.type.user)
                    {
                        users.AddRange(store.Users);
                    }
                }
            }

            // The groups then the users, as PacketGetPopedomResp.DecodeBuf reads them.
            List<byte> buf = new List<byte>();
            Packet.EncodeValue(buf, (ushort)groups.Count, false);
            foreach (UserStore.Group g in groups)
            {
                Packet.EncodeValue(buf, g.IsAdmin);
                Packet.EncodeValue(buf, Common.StrChg.StrToByte(g.Name), true);
                Packet.EncodeValue(buf, g.Popedom, true);
                Packet.EncodeValue(buf, (ushort)0, false);
            }
            Packet.EncodeValue(buf, (ushort)users.Count, false);
            foreach (UserStore.User u in users)
            {
                Packet.EncodeValue(buf, Common.StrChg.StrToByte(u.Name), true);
                Packet.EncodeValue(buf, Common.StrChg.StrToByte(u.Pwd), true);
                Packet.EncodeValue(buf, Common.StrChg.StrToByte(u.Group), true);
            }

            int pos = 0;
            do
            {
                int n = Math.Min(PopedomPartSize, buf.Count - pos);
                PacketGetPopedomResp resp = new PacketGetPopedomResp();
                resp.DevType = req.DevType;
                resp.DevID = req.DevID;
                resp.Result = (byte)result;
                resp.DataBuf = buf.GetRange(pos, n).ToArray();
                pos += n;
                resp.EndFlag = pos >= buf.Count ? PacketGetPopedomResp.endFlag.totallyEnd : PacketGetPopedomResp.endFlag.partEnd;
                Send(resp);
            }
            while (pos < buf.Count);
        }

        private void OnSetPopedom(PacketSetPopedom req)
        {
            bool ok = true;
            UserStore store = _server.Users;
            lock (store)
            {
                foreach (PacketSetPopedom.UGroupInfo g in req.ListUserGroup)
                {
                    ok &= store.SetGroup((byte)g.OperateType, Text(g.UserGroup), g.IsAdmin, g.Popedom);
                }
                foreach (PacketSetPopedom.UserInfo u in req.ListUserInfo)
                {
                    ok &= store.SetUser((byte)u.OperateType, Text(u.User), Text(u.Pwd), Text(u.UserGroup), Text(u.Mark));
                }
            }
            _server.Log("users and groups set: {0}", ok ? "done" : "refused");
            PacketSetPopedomResp resp = new PacketSetPopedomResp();
            resp.DevType = req.DevType;
            resp.DevID = req.DevID;
            resp.Result = ok ? (byte)Packet.TError.OK : (byte)Packet.TError.Failed;
            Send(resp);
        }
    }
}
