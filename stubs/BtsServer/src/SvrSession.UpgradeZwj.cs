// Stands in for the BtsServer service: the requests of the middle machine's upgrade client
// (Network.UpgradeZwjClient, logged in as ANDROID_UPGRADE_ZWJ_TOP_5043_TCP), plain commands 0x01-0x0e
// of the UPGRADE_ZWJ packets, each answered with its reply packet from the device's ZwjUpgrade; and
// the direct upgrade of the middle machine's program that Network.Client sends (CmdUpdateZwj,
// extended command 0x4E: ask to update, the image in numbered blocks, end; on the end the middle
// machine restarts on the image, BtsServer.UpgradeRestart.cs).
using System.Text;
using Common;
using UPGRADE_ZWJ;

namespace BtsServer
{
    public partial class SvrSession
    {
        /// <summary>
        /// The client type the session logged in with.
        /// </summary>
        private byte _clientType;

        /// <summary>
        /// Answers an upgrade client's request; false when the session is not an upgrade client's
        /// or the command is none of its.
        /// </summary>
        private bool OnUpgradeZwj(byte cmd, byte[] data)
        {
            if (_clientType != (byte)DevType.type.ANDROID_UPGRADE_ZWJ_TOP_5043_TCP)
            {
                return false;
            }
            lock (_server.Device)
            {
                PacketResp resp = UpgradeZwjResp(cmd, data);
                if (resp == null)
                {
                    return false;
                }
                Send(resp);
                return true;
            }
        }

        private PacketResp UpgradeZwjResp(byte cmd, byte[] data)
        {
            ZwjUpgrade up = Dev.ZwjUpgrade;
            switch (cmd)
            {
                case CmdDefine.CMD_HEART_BEAT:
                    {
                        PacketHeartBeat req = new PacketHeartBeat();
                        if (req.Decode(data) < 0) return null;
                        return Head(new PacketHeartBeatResp(), req);
                    }
                case CmdDefine.CMD_SET_DEV_INFO:
                    {
                        PacketSetDevInfo req = new PacketSetDevInfo(0);
                        if (req.Decode(data) < 0) return null;
                        PacketSetDevInfoResp resp = Head(new PacketSetDevInfoResp(), req);
                        resp.MaxTestID = up.MaxTestID(Dev);
                        return resp;
                    }
                case CmdDefine.CMD_GET_ZWJ_SN:
                    {
                        PacketGetZwjSn req = new PacketGetZwjSn(0);
                        if (req.Decode(data) < 0) return null;
                        PacketGetZwjSnResp resp = Head(new PacketGetZwjSnResp(), req);
                        resp.SN = Encoding.ASCII.GetBytes(Dev.SN);
                        return resp;
                    }
                case CmdDefine.CMD_GET_BACKUP_FILENAME:
                    {
                        PacketGetBackupFileName req = new PacketGetBackupFileName(0);
                        if (req.Decode(data) < 0) return null;
                        PacketGetBackupFileNameResp resp = Head(new PacketGetBackupFileNameResp(), req);
                        resp.Guid = req.Guid;
                        resp.FileType = req.FileType;
                        resp.ChlID = req.ChlID;
                        resp.StartFileNum = req.GottonFileInfoNum;
                        uint total;
                        resp.ListFileInfo = up.FileNames(Dev, req.FileType, req.UnitID, req.GottonFileInfoNum, out total);
                        resp.TotalFileInfoNum = total;
                        return resp;
                    }
                case CmdDefine.CMD_GET_ZWJ_BACKUP_FILE:
                    {
                        PacketGetZwjBackupFile req = new PacketGetZwjBackupFile(0);
                        if (req.Decode(data) < 0) return null;
                        PacketGetZwjBackupFileResp resp = Head(new PacketGetZwjBackupFileResp(), req);
                        resp.Guid = req.Guid;
                        resp.DataType = req.DataType;
                        resp.Offset = req.Offset;
                        int len = up.BackUpPiece(Dev, Encoding.ASCII.GetString(req.FileName), req.Offset, req.DataType == CmdDefine.DATA_TYPE.CRC32Data);
                        if (len < 0) resp.Result = (byte)Network.Packet.TError.Failed;
                        else resp.FileDataLen = (ushort)len;
                        return resp;
                    }
                case CmdDefine.CMD_SET_UPDATE_FILE:
                    {
                        PacketSetUpgradeFile req = new PacketSetUpgradeFile(0);
                        if (req.Decode(data) < 0) return null;
                        if (!up.PutImage(req.UpdateCmd, req.DataIndex, req.UpdateData))
                        {
                            _server.Log("upgrade image block {0} ({1}) refused", req.DataIndex, req.UpdateCmd);
                        }
                        PacketSetUpgradeFileResp resp = Head(new PacketSetUpgradeFileResp(), req);
                        resp.UpdateCmd = req.UpdateCmd;
                        return resp;
                    }
                case CmdDefine.CMD_GET_SVR_BACKUP_FILE:
                    {
                        PacketGetSvrBackupFile req = new PacketGetSvrBackupFile(0);
                        if (req.Decode(data) < 0) return null;
                        PacketGetSvrBackupFileResp resp = Head(new PacketGetSvrBackupFileResp(), req);
                        resp.Guid = req.Guid;
                        resp.DataType = req.DataType;
                        resp.Offset = req.Offset;
                        byte[] piece = up.BackupPiece(Encoding.ASCII.GetString(req.FileName), req.Offset, req.DataType == CmdDefine.DATA_TYPE.CRC32Data);
                        if (piece == null) resp.Result = (byte)Network.Packet.TError.Failed;
                        else resp.FileData = piece;
                        return resp;
                    }
                case CmdDefine.CMD_SET_ZWJ_BACKUP_FILE:
                    {
                        PacketSetZwjBackupFile req = new PacketSetZwjBackupFile(0);
                        if (req.Decode(data) < 0) return null;
                        PacketSetZwjBackupFileResp resp = Head(new PacketSetZwjBackupFileResp(), req);
                        resp.Guid = req.Guid;
                        resp.FileEndFlag = req.FileEndFlag;
                        resp.Offset = req.Offset;
                        resp.FileDataLen = (ushort)req.FileData.Length;
                        if (!up.RestorePiece(Dev, req.FileEndFlag, Encoding.ASCII.GetString(req.FileName), req.Offset, req.FileData))
                        {
                            resp.Result = (byte)Network.Packet.TError.Failed;
                        }
                        return resp;
                    }
                case CmdDefine.CMD_GET_SVR_FILE_VERSION:
                    {
                        PacketGetSvrFileVersion req = new PacketGetSvrFileVersion(0);
                        if (req.Decode(data) < 0) return null;
                        PacketGetSvrFileVersionResp resp = Head(new PacketGetSvrFileVersionResp(), req);
                        resp.ListVersion = up.Versions(req.GottonVersionNum);
                        return resp;
                    }
                case CmdDefine.CMD_SET_CUR_SVR_FILE_VERSION:
                    {
                        PacketSetCurSvrFileVersion req = new PacketSetCurSvrFileVersion(0);
                        if (req.Decode(data) < 0) return null;
                        PacketSetCurSvrFileVersionResp resp = Head(new PacketSetCurSvrFileVersionResp(), req);
                        string version = Encoding.UTF8.GetString(req.FileVersion);
                        if (up.Backups.ContainsKey(version)) up.CurrentVersion = version;
                        else resp.Result = (byte)Network.Packet.TError.Failed;
                        return resp;
                    }
                case CmdDefine.CMD_GET_SVR_BACKUP_FILENAME:
                    {
                        PacketGetSvrBackupFileName req = new PacketGetSvrBackupFileName(0);
                        if (req.Decode(data) < 0) return null;
                        PacketGetSvrBackupFileNameResp resp = Head(new PacketGetSvrBackupFileNameResp(), req);
                        var names = up.BackupNames(req.GottonFileNameNum);
                        if (names == null) resp.Result = (byte)Network.Packet.TError.Failed;
                        else resp.ListFileInfo = names;
                        return resp;
                    }
                case CmdDefine.CMD_SET_REMARK_INFO:
                    {
                        PacketSetRemarkInfo req = new PacketSetRemarkInfo(0);
                        if (req.Decode(data) < 0) return null;
                        up.Remark = Encoding.UTF8.GetString(req.Remark);
                        return Head(new PacketSetRemarkInfoResp(), req);
                    }
                case CmdDefine.CMD_SET_CHL_MOVE:
                    {
                        PacketSetChlMove req = new PacketSetChlMove(0);
                        if (req.Decode(data) < 0) return null;
                        PacketSetChlMoveResp resp = Head(new PacketSetChlMoveResp(), req);
                        if (!up.PutMoves(req.Index, req.ChlEndFlag, req.ListMoveChlInfo))
                        {
                            resp.Result = (byte)Network.Packet.TError.Failed;
                        }
                        return resp;
                    }
                default:
                    return null;
            }
        }

        /// <summary>
        /// The direct upgrade (BTSCS.PacketUpdateZwj): each request is answered with its step and
        /// block; a block out of order, or an end after one, fails. False for another command.
        /// </summary>
        private bool OnUpdateZwj(ushort cmdEx, byte[] data)
        {
            if (cmdEx != BTSCS.PacketUpdateZwj.CMD)
            {
                return false;
            }
            BTSCS.PacketUpdateZwj req = new BTSCS.PacketUpdateZwj();
            if (req.Decode(data) < 0)
            {
                return true;
            }
            BTSCS.PacketUpdateZwjResp resp = new BTSCS.PacketUpdateZwjResp();
            resp.DevType = req.DevType;
            resp.DevID = req.DevID;
            resp.UnitID = req.UnitID;
            resp.UpdateCmdType = req.UpdateCmdType;
            resp.PacketIndex = req.PacketIndex;
            CmdDefine.SendStatus status = req.UpdateCmdType == BTSCS.PacketUpdateZwj.type.requestUpdate ? CmdDefine.SendStatus.Start
                : req.UpdateCmdType == BTSCS.PacketUpdateZwj.type.updateData ? CmdDefine.SendStatus.UpdateData : CmdDefine.SendStatus.Stop;
            if (req.DevType != Dev.DevType || req.DevID != Dev.DevID)
            {
                resp.Result = (byte)Network.Packet.TError.DevOffline;
            }
            else if (!Dev.ZwjUpgrade.PutImage(status, req.PacketIndex, req.Data))
            {
                resp.Result = (byte)Network.Packet.TError.Failed;
            }
            Send(resp);
            if (status == CmdDefine.SendStatus.Stop && resp.Result == 0) _server.RestartAfterUpgrade(Dev.ZwjUpgrade.Image);
            return true;
        }

        /// <summary>
        /// A reply names the device (and unit) its request named.
        /// </summary>
        private static T Head<T>(T resp, PacketSend req) where T : PacketResp
        {
            resp.DevType = req.DevType;
            resp.UnitID = req.UnitID;
            resp.DevID = req.DevID;
            return resp;
        }
    }
}
