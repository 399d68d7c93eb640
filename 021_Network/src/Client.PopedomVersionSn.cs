/*
 * Builds and answers several device-link request/response pairs for a Client: step resets, special
 * continues, channel moves, user-permission lists, version info, serial numbers and the IP
 * address. Each Send method fills a command object and hands it to SaveCmd under the device type
 * and ID. Each OnResp handler decodes its response packet and returns early if Decode reports a
 * negative error. It then calls SendNextCmd with the matching command type, updates the cached
 * Device where the reply targets the main unit, and raises a NetEvent to the parent through
 * SendMsgToParent. Device types at or above M_8E are either routed to Plus variants or skipped.
 */
using System;
using System.Collections.Generic;
using BTSCS;
using Common;
using Network;
using Common.Nda;

namespace Network
{
    public partial class Client :OnLineEx
    {
        #region 从SendNextCmd函数来

        /// <summary>
        /// 发送重置命令
        /// </summary>
        /// <param name="chl"></param>
        private void SendResetStep82(Channel chl, Step step)
        {
            // If the device is unknown, the method only logs and returns. No command is saved and
            // the parent gets no event.
            Device dev = LookForDev(chl.DevType, chl.DevID);
            if (dev == null)
            {
                LogErr(string.Format("SendResetStep82 查找设备{0}-{1}失败", chl.DevType, chl.DevID));
                return;
            }
            // A fresh GUID is made for each reset. Its bytes are logged below, so the request can
            // be matched with the GUID that the response handler logs.
            Guid guid = Guid.NewGuid();
            CmdResetStep82 cmdRs82 = new CmdResetStep82(this);
            cmdRs82.DevType = (byte)chl.DevType;
            cmdRs82.DevID = (byte)chl.DevID;
            cmdRs82.UnitID = chl.UnitID;
            cmdRs82.ChlID = (byte)chl.ChlID;
            cmdRs82.Guid = guid.ToByteArray();
            // The channel's charge current range is narrowed to Int32 for the packet field.
            cmdRs82.CurrRange = (Int32)chl.ChgCurrRange;
            cmdRs82.StepFileName = step.StepFileName;
            cmdRs82.TestName = step.TestName;
            cmdRs82.ListChl.Add(chl);
            cmdRs82.sysConfig = sysConfig;

            // The channel's accuracy flag is written onto every step item's limit before SetStep
            // encodes them. The items are changed in place, so the caller's Step keeps this flag
            // afterwards.
            bool bAccuracy = chl.Is10000Accuracy;
            foreach (StepItem item in step.ListStep)
            {
                item.Limit.Is10000Accuracy = bAccuracy;
            }

            // One start entry is built, holding the unit ID and the channel value that
            // GetModifyChl derives from the single-channel list just filled.
            PacketSendStep80.StartChl start = new PacketSendStep80.StartChl();
            start.btUnitID = chl.UnitID;
            start.nChlID = (uint)GetModifyChl(cmdRs82.ListChl);
            cmdRs82.ListStartChl.Add(start);
            // If encoding fails, the method logs, sends EncodeStepFailed with the command's
            // ErrCode, and returns before SaveCmd, so the device never receives a half-built reset
            // command.
            if (cmdRs82.SetStep(step, dev) == false)
            {
                LogErr(string.Format("设备{0}-{1} 设置工步数据包失败",
                                chl.DevType, chl.DevID));
                SendMsgToParent(this, NetEvent.type.EncodeStepFailed,
                                   (byte)chl.DevType, chl.DevID, 0, cmdRs82.ErrCode, null, null);
                return;
            }
            // The virtual aux channels are set up and SMBus/DBC data attached only after SetStep
            // succeeded. SaveCmd comes last, so the command is stored fully built.
            InitVirtualAuxChl(chl);
            cmdRs82.SetSmbusAndDBC(step);
            SaveCmd(chl.DevType, chl.DevID, cmdRs82);
            LogHit(string.Format("发送重置命令，{0}, 重置工步号:{1},GUID:{2}", chl.ToString(), step.StartStepID, StrChg.BufToStr16(cmdRs82.Guid, false)));
        }

        /// <summary>
        /// 通道重置工步回应，用于检测
        /// </summary>
        /// <param name="data"></param>
        private void OnRespResetStep(List<byte> data)
        {
            PacketSendStepModifyResp resp = new PacketSendStepModifyResp();
            int error = resp.Decode(data.ToArray());
            if (error < 0)
            {
                LogErr(string.Format("发送重置工步回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送重置工步指令回应，{0}-{1}-{2}-{3} GUID:{4}，result:{5}", resp.DevType, resp.DevID,
                                resp.UnitID, resp.ChlID, StrChg.BufToStr16(resp.Guid, false), resp.Result));
            // SendNextCmd gets the device's result whether it succeeded or failed. Only failure
            // raises an extra event, failedResetStep, which carries the unit and channel; success
            // raises nothing here.
            SendNextCmd((Common.DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.ResetStep, resp.Result);
            if (ResultSuccess(resp.Result) == false)
            {
                SendMsgToParent(this, NetEvent.type.failedResetStep, (byte)resp.DevType, resp.DevID, resp.UnitID, resp.Result, resp.ChlID, 0);
            }

        }

        /// <summary>
        /// Handles the reply to a special continue. It advances the command sequence, then reports
        /// either success or a failure event chosen by the continue type.
        /// </summary>
        private void OnRespSpecialContinue( List<byte> data)
        {
            PacketSpecialContinueResp resp = new PacketSpecialContinueResp();
            int error = resp.Decode(data.ToArray());
            if (error < 0)
            {
                LogErr(string.Format("发送特殊接续回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送特殊接续指令回应，{0}-{1}-{2}-0x{3:X} GUID:{4}，result:{5}", resp.DevType, resp.DevID,
                    resp.UnitID, resp.Channel, StrChg.BufToStr16(resp.Guid, false), resp.Result));
            // This reply may answer either a copy-move or a reset-step command, so both types are
            // passed to SendNextCmd.
            List<CmdToSvr.CmdType> cmdTypes = new List<CmdToSvr.CmdType>() { CmdToSvr.CmdType.CopyMove, CmdToSvr.CmdType.ResetStep };
            SendNextCmd((Common.DevType.type)resp.DevType, resp.DevID, cmdTypes, resp.Result);
            if (ResultSuccess( resp.Result) == false)
            {
                // A failed reply is mapped by continue type. LeftContinue and RightContinue report
                // failedResetStep; Left and Right report failedMove. Any other type raises no
                // failure event.
                if ((resp.ContinueType == PacketSpecialContinue.Type.LeftContinue)
                    || (resp.ContinueType == PacketSpecialContinue.Type.RightContinue))
                {
                    SendMsgToParent(this, NetEvent.type.failedResetStep, (byte)resp.DevType, resp.DevID, resp.UnitID, resp.Result, resp.Channel, 0);
                }
                else if ((resp.ContinueType == PacketSpecialContinue.Type.Left)
                    || (resp.ContinueType == PacketSpecialContinue.Type.Right))
                {
                    SendMsgToParent(this, NetEvent.type.failedMove, (byte)resp.DevType, resp.DevID, resp.UnitID, resp.Result, resp.Channel, 0);
                }
            }
            else
            {
                // On success, specialContinue is raised whatever the continue type.
                SendMsgToParent(this, NetEvent.type.specialContinue, (byte)resp.DevType, resp.DevID, resp.UnitID, resp.Result, resp.Channel, 0);
            }
        }

        /// <summary>
        /// 发送迁移通道
        /// </summary>
        /// <param name="chlMoveFrom">迁移的源通道</param>
        /// <param name="chlMoveTo">迁移的目的通道</param>
        /// <param name="bMoveAux">是否迁移对应的辅助通道</param>
        public void SendMoveChl(Channel chlMoveFrom, Channel chlMoveTo, bool bMoveAux)
        {
            // This relies on the order of the DevType enum: M_8E and every later value take the
            // Plus path, and only earlier types build a CmdMove here.
            if (chlMoveFrom.DevType >= Common.DevType.type.M_8E)
            {
                SendMoveChlPlus(chlMoveFrom, chlMoveTo, bMoveAux);
                return;
            }
            CmdMove cmd;
            // The command is saved under the source channel's device type and ID, not the
            // destination's.
            cmd = new CmdMove(this, chlMoveFrom, chlMoveTo);
            cmd.IsMoveAux = bMoveAux;
            Guid guid = Guid.NewGuid();
            cmd.Guid = guid.ToByteArray();
            cmd.sysConfig = sysConfig;
            SaveCmd(chlMoveFrom.DevType, chlMoveFrom.DevID, cmd);
        }

        /// <summary>
        /// 发送拷贝迁移通道映射回应
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendCopyMoveMap(List<byte> data)
        {
            PacketSendCopyMoveMapResp resp = new PacketSendCopyMoveMapResp();
            int error = resp.Decode(data.ToArray());
            if (error < 0)
            {
                LogErr(string.Format("发送拷贝迁移通道映射回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送拷贝迁移通道映射回应，{0}-{1} GUID:{2}，result:{3}",
                     resp.DevType, resp.DevID, StrChg.BufToStr16(resp.Guid, false), resp.Result));
            // On failure, failedMove is raised with channel 0 and the method returns before any
            // device refresh.
            CmdToSvr cmd = SendNextCmd((Common.DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.CopyMove, resp.Result);
            if (ResultSuccess(resp.Result) == false)
            {
                SendMsgToParent(this, NetEvent.type.failedMove, (byte)resp.DevType, resp.DevID, resp.UnitID, resp.Result, 0, 0);
                return;
            }
            // UpdateDevice runs only after a successful reply when SendNextCmd returned null.
            if (cmd == null)
            {
                UpdateDevice((byte)resp.DevType, resp.DevID);
            }
        }

        /// <summary>
        /// 发送删除被迁移通道映射回应
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendDelMoveMap(List<byte> data)
        {
            PacketSendDelMoveMapResp resp = new PacketSendDelMoveMapResp();
            int error = resp.Decode(data.ToArray());
            if (error < 0)
            {
                LogErr(string.Format("发送删除被迁移通道映射回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送删除被迁移通道映射回应，{0}-{1} GUID:{2}，result:{3}",
                     resp.DevType, resp.DevID, StrChg.BufToStr16(resp.Guid, false), resp.Result));
            // The delete-map reply shares the CopyMove command type with the copy-map and move-map
            // replies, and follows the same failure and refresh rules as the copy-map handler.
            CmdToSvr cmd = SendNextCmd((Common.DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.CopyMove, resp.Result);
            if (ResultSuccess(resp.Result) == false)
            {
                SendMsgToParent(this, NetEvent.type.failedMove, (byte)resp.DevType, resp.DevID, resp.UnitID, resp.Result, 0, 0);
                return;
            }
            if (cmd == null)
            {
                UpdateDevice((byte)resp.DevType, resp.DevID);
            }
        }

        /// <summary>
        /// 发送迁移通道回应
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSendMoveMap(List<byte> data)
        {
            PacketSendMoveMapResp resp = new PacketSendMoveMapResp();
            int error = resp.Decode(data.ToArray());
            if (error < 0)
            {
                LogErr(string.Format("发送迁移回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送迁移回应，{0}-{1} GUID:{2}，result:{3}",
                     resp.DevType, resp.DevID, StrChg.BufToStr16(resp.Guid, false), resp.Result));
            // Unlike the copy and delete map handlers, a successful move-map reply triggers no
            // UpdateDevice call.
            SendNextCmd((Common.DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.CopyMove, resp.Result);
            if (ResultSuccess(resp.Result) == false)
            {
                SendMsgToParent(this, NetEvent.type.failedMove, (byte)resp.DevType, resp.DevID, resp.UnitID, resp.Result, 0, 0);
            }
        }

        #endregion

        #region 锁定权限相关
/// <summary>
/// 发送锁定权限命令
/// </summary>
/// <param name="cmdPope"></param>
/// <param name="parent"></param>
        public void SendGetPopedom(PacketGetPopedom cmdPope, object parent )
        {
            // The device key comes from the packet's own DevType and DevID. The parent object is
            // kept on the command, so the decoded user list can be routed back to the window that
            // asked for it.
            CmdGetPopedom cmd = new CmdGetPopedom(this);
            cmd.Cmd = cmdPope;
            cmd.ParentWnd = parent;
            SaveCmd((DevType.type)cmdPope.DevType, cmdPope.DevID, cmd);
        }
        /// <summary>
        /// 锁定权限命令回应
        /// </summary>
        /// <param name="data"></param>
        private void OnRespGetPopedom(  List<byte> data )
        {
       
            PacketGetPopedomResp resp = new PacketGetPopedomResp();
            int error = resp.Decode(data.ToArray());
            if (error < 0)
            {
                LogErr(string.Format("获取权限回应解包失败"));
                return;
            }
            LogDebug(string.Format("获取权限回应，result:{0} endFlag:{1}", resp.Result, resp.EndFlag));

            // The permission list may arrive in several replies. The pending CmdGetPopedom is
            // fetched with GetLastCmd, without advancing the sequence, so each fragment is added
            // to the same command's ListRespBuf.
            CmdToSvr cmd = GetLastCmd((Common.DevType.type)resp.DevType, resp.DevID);
            if ((cmd != null) && (cmd.CurrCmdType == CmdToSvr.CmdType.GetPopedom))
            {
                CmdGetPopedom get = cmd as CmdGetPopedom;
                if (get != null)
                {
                    get.RespEndFlag = resp.EndFlag;
                    get.ListRespBuf.AddRange(resp.DataBuf);
                    // Only when the end flag is totallyEnd is the whole buffer decoded into groups
                    // and users and raised as getPopedom with the stored ParentWnd and the last
                    // reply's result. Earlier fragments only add to the buffer.
                    if (resp.EndFlag == PacketGetPopedomResp.endFlag.totallyEnd)
                    {
                        List<PacketGetPopedomResp.UGroupInfo> groups = new List<PacketGetPopedomResp.UGroupInfo>();
                        List<PacketGetPopedomResp.UserInfo> users = new List<PacketGetPopedomResp.UserInfo>();
                        PacketGetPopedomResp.DecodeBuf(get.ListRespBuf.ToArray(), ref groups, ref users);
                        SendMsgToParent(this, NetEvent.type.getPopedom,
                                0, 0, 0, groups, users, get.ParentWnd, resp.Result);
                    }
                }
            }

            // SendNextCmd runs for every decoded reply, including partial ones, and passes 0
            // instead of resp.Result. The accumulation above must happen before this call.
            SendNextCmd((Common.DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.GetPopedom, 0);

        }

        /// <summary>
        /// 发送修改锁定命令
        /// </summary>
        /// <param name="cmdPope"></param>
        /// <param name="parent"></param>
        public void SendSetPopedom(PacketSetPopedom cmdPope, object parent)
        {
            CmdSetPopedom cmd = new CmdSetPopedom(this);
            cmd.Cmd = cmdPope;
            cmd.ParentWnd = parent;
            SaveCmd((DevType.type)cmdPope.DevType, cmdPope.DevID, cmd);
        }
        /// <summary>
        /// 修改权限命令回应
        /// </summary>
        /// <param name="data"></param>
        private void OnRespSetPopedom( List<byte> data)
        {
 
            PacketSetPopedomResp resp = new PacketSetPopedomResp();
            int error = resp.Decode(data.ToArray());
            if (error < 0)
            {
                LogErr(string.Format("设置权限回应解包失败"));
                return;
            }
            LogHit(string.Format("设置权限回应，result:{0}", resp.Result));
            
            // Result 0 is passed to SendNextCmd here too. The real result is delivered in the
            // SetPopedom event together with the command that is returned.
            CmdToSvr cmd = SendNextCmd((Common.DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.SetPopedom, 0);
        
            // The event is raised only when the returned command's CurrCmdType is SetPopedom.
            // Otherwise the reply is logged and dropped.
            if ((cmd != null) && (cmd.CurrCmdType == CmdToSvr.CmdType.SetPopedom))
            {
                CmdSetPopedom set = cmd as CmdSetPopedom;
                SendMsgToParent(this, NetEvent.type.SetPopedom,
                                0, 0, 0, resp.Result, set,null);
            }
        }

        /// <summary>
        /// 设置为已登录，由上层调用
        /// </summary>
        /// <param name="userGroup"></param>
        /// <param name="userInfo"></param>
        public void SetUserLoginSuccess(PacketGetPopedomResp.UGroupInfo userGroup, PacketGetPopedomResp.UserInfo userInfo)
        {
            // Stores the user and group chosen by the upper layer, marks the session logged in
            // with the local time, and writes a Login action entry with the user's UserStr.
            _currUserGroup = userGroup;
            _currUserInfo = userInfo;
            _isUserLogin = true;
            _timeUserLogin = DateTime.Now;

            LogAction.WriteLine(LogAction.LogType.Login, userInfo.UserStr, "");
        }

        /// <summary>
        /// 由上层登出
        /// </summary>
        public void LoginOut()
        {
            // Only the login flag is cleared. The stored group, user and login time keep their
            // last values.
            _isUserLogin = false;
        }


        #endregion

        #region 获取版本信息
/// <summary>
/// 发送获取版本信息命令
/// </summary>
/// <param name="devType"></param>
/// <param name="sDevID"></param>
/// <param name="btUnitID"></param>
/// <param name="nChlID"></param>
/// <param name="nTestID">是否获取子板版本信息，100-0 中位机；200-0 下位机</param>
/// <param name="objParent"></param>
        public void SendGetVersionInfo(DevType.type devType, ushort sDevID, byte btUnitID = 0, int nChlID = 0,
                                                uint nTestID = 0, object objParent = null)
        {
            // M_8E and later types are sent through the Plus variant, which receives the same
            // arguments.
            if (devType >= DevType.type.M_8E)
            {
                SendGetVersionInfoPlus(devType,sDevID,btUnitID,nChlID,nTestID,objParent);
                return;
            }

            CmdGetVersionInfo cmd = new CmdGetVersionInfo(this);
            cmd.Cmd.DevType = (byte)devType;
            cmd.Cmd.DevID = sDevID;
            cmd.Cmd.UnitID = btUnitID;
            // The channel number is truncated to a byte. For example, nChlID 300 becomes 44 in the
            // default unchecked context.
            cmd.Cmd.ChlID = (byte)nChlID;
            cmd.Cmd.TestID = nTestID;
            cmd.Parent = objParent;
            LogDebug(string.Format("发送获取版本信息命令，{0}-{1}-{2}-{3}-{4}", devType, sDevID, btUnitID, nChlID, nTestID));
            SaveCmd(devType, sDevID, cmd);
        }
        /// <summary>
        /// 获取版本信息
        /// </summary>
        /// <param name="data"></param>
        private void OnRespGetVersionInfo( List<byte> data)
        {
            PacketGetVersionInfoResp resp = new PacketGetVersionInfoResp();
            int error = resp.Decode(data.ToArray());
            if (error < 0)
            {
                LogErr(string.Format("清获取版本信息回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送获取版本信息回应，{0}-{1}-{2}-{3}-{4}，result:{5}",
                     resp.DevType, resp.DevID, resp.UnitID, resp.ChlID, resp.TestID, resp.Result));
            // Result 0 is passed to SendNextCmd. The device's result only reaches the log above.
            CmdToSvr cmd = SendNextCmd((Common.DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.GetVersionInfo, 0);

            //参数
            NdaDefine.NdaVersionInfo ver = new NdaDefine.NdaVersionInfo();
            ver.btServerVer = resp.ServerVer;
            ver.btCurServerVer = resp.CurServerVer;
            ver.btZwjVer = resp.ZwjVer;
            ver.btZwjSN = resp.ZwjSn;
            ver.btMainXwjVer = resp.MainXwjVer;
            // The aux array always has 32 slots, and the count is clamped to 32. For example, 40
            // aux versions in the reply give btAuxXwjCount 32, and only the first 32 are copied;
            // slots past the count keep default values.
            ver.auxXwjVer = new NdaDefine.NdaAuxXwjVer[32];
            ver.btAuxXwjCount = (byte)Math.Min(resp.ListAuxXwjVersion.Count, 32);
            for (int i = 0; i < ver.btAuxXwjCount; i++)
            {
                ver.auxXwjVer[i].btXwjID = resp.ListAuxXwjVersion[i].XwjID;
                ver.auxXwjVer[i].btXwjVer = resp.ListAuxXwjVersion[i].Version;
            }
            // Only a TestID of 0 refreshes the cached Device's version string and function list.
            // Non-zero test IDs are only forwarded to the parent.
            if (resp.TestID == 0)
            {
                Device dev = LookForDev((Common.DevType.type)resp.DevType, resp.DevID);
                if (dev != null)
                {
                    dev.ZwjVer = StrChg.ByteToStr(ver.btZwjVer, true);
                    dev.ListZwjFunc = resp.ListZwjFunc;
                }
            }
            
            // The caller's Parent is attached only when the returned command is a
            // CmdGetVersionInfo. Otherwise the event is raised with a null parent.
            if (cmd is CmdGetVersionInfo)
            {
                CmdGetVersionInfo cg = (CmdGetVersionInfo)cmd;
                SendMsgToParent(this, NetEvent.type.GetVersionInfo, resp.DevType,
                    resp.DevID, resp.UnitID, ver, cg.Parent, (int)resp.ChlID, resp.TestID);
            }
            else
            {
                SendMsgToParent(this, NetEvent.type.GetVersionInfo, resp.DevType,
                      resp.DevID, resp.UnitID, ver, null, (int)resp.ChlID, resp.TestID);
            }

        }
        #endregion

        #region 获取中位机SN
/// <summary>
/// 发送获取中位机SN命令 主要用于导入数据
/// </summary>
/// <param name="devType"></param>
/// <param name="nDevID"></param>
/// <param name="nUnitID"></param>
/// <param name="nChlID"></param>
/// <param name="nTestID">0x100</param>
/// <param name="objParent"></param>
        public void SendGetZwjSnEx(DevType.type devType, int nDevID, int nUnitID = 0,
                                       int nChlID = 0, uint nTestID = 0, object objParent = null)
        {
            // For M_8E and later types the request is dropped silently. No command is saved and no
            // event follows, so a caller waiting for GetZwjSnEx gets nothing.
            if (devType >= DevType.type.M_8E)
            {
                return;
            }

            CmdGetZwjSnEx cmd = new CmdGetZwjSnEx(this);
            cmd.Cmd.DevType = (byte)devType;
            // The int arguments are narrowed for the packet; for example, nDevID 70000 becomes
            // 4464. SaveCmd below still receives the unnarrowed nDevID.
            cmd.Cmd.DevID = (ushort)nDevID;
            cmd.Cmd.UnitID = (byte)nUnitID;
            cmd.Cmd.ChlID = (byte)nChlID;
            cmd.Cmd.TestID = nTestID;
            cmd.Parent = objParent;
            SaveCmd(devType, nDevID, cmd);
            LogDebug(string.Format("发送获取中位机序列号命令，{0}-{1}-{2}-{3}-{4}", devType, nDevID, nUnitID, nChlID, nTestID));
        }
        /// <summary>
        /// 获取中位机扩展SN
        /// </summary>
        /// <param name="data"></param>
        private void OnRespGetZwjSnEx(List<byte> data)
        {
            PacketGetZwjSnExResp resp = new PacketGetZwjSnExResp();
            int error = resp.Decode(data.ToArray());
            if (error < 0)
            {
                LogErr(string.Format("获取中位机序列号回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送获取中位机序列号回应，{0}-{1}-{2}-{3}-{4}，result:{5}",
                     resp.DevType, resp.DevID, resp.UnitID, resp.ChlID, resp.TestID, resp.Result));
            CmdToSvr cmd = SendNextCmd((Common.DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.GetZwjSnEx, 0);
            // Each serial field of the reply is copied into the NdaZwjSn structure that is passed
            // to the parent.
            NdaDefine.NdaZwjSn zwjSn = new NdaDefine.NdaZwjSn();
            zwjSn.btGuid = resp.ZwjSn.Guid;
            zwjSn.stGuidTime = resp.ZwjSn.GuidTime;
            zwjSn.btSN = resp.ZwjSn.SN;
            zwjSn.stProductionTime = resp.ZwjSn.ProductionTime;
            zwjSn.dwCnp = resp.ZwjSn.Cnp;
            zwjSn.stCpnTime = resp.ZwjSn.CnpTime;
            zwjSn.btCpnLanguate = resp.ZwjSn.CnpLanguate;
            zwjSn.btCompatibility = resp.ZwjSn.Compatibility;
            // Only a TestID of 0 stores the mid-level GUID on the cached Device, as a hex string
            // made by BufToStr16.
            if (resp.TestID == 0)
            {
                Device dev = LookForDev((Common.DevType.type) resp.DevType, resp.DevID);
                if (dev != null)
                {
                    dev.ZwjGuid = StrChg.BufToStr16(zwjSn.btGuid, false);
                }
            }
            
            if (cmd is CmdGetZwjSnEx)
            {
                CmdGetZwjSnEx cg = (CmdGetZwjSnEx)cmd;
                SendMsgToParent(this, NetEvent.type.GetZwjSnEx, resp.DevType,
                    resp.DevID, resp.UnitID, zwjSn, cg.Parent, resp.TestID);
            }
            else
            {
                SendMsgToParent(this, NetEvent.type.GetZwjSnEx, resp.DevType,
                    resp.DevID, resp.UnitID, zwjSn, null, resp.TestID);
            }

        }
        #endregion

        #region 获取下位机序列号
/// <summary>
/// 获取下位机序列号命令 主要用于导入数据
/// </summary>
/// <param name="devType"></param>
/// <param name="nDevID"></param>
/// <param name="nUnitID"></param>
/// <param name="nChlID"></param>
/// <param name="nTestID">>0x100</param>
/// <param name="objParent"></param>
        public void SendGetXwjSn(DevType.type devType, int nDevID, int nUnitID = 0,
                                        int nChlID = 0, uint nTestID = 0, object objParent = null)
        {
            // As with SendGetZwjSnEx, M_8E and later types return without saving any command.
            if (devType >= DevType.type.M_8E)
            {
                return;
            }
            CmdGetXwjSn cmd = new CmdGetXwjSn(this);
            cmd.Cmd.DevType = (byte)devType;
            cmd.Cmd.DevID = (ushort)nDevID;
            cmd.Cmd.UnitID = (byte)nUnitID;
            cmd.Cmd.ChlID = (byte)nChlID;
            cmd.Cmd.TestID = nTestID;
            cmd.Parent = objParent;
            SaveCmd(devType, nDevID, cmd);
            LogDebug(string.Format("发送获取下位机序列号命令，{0}-{1}-{2}-{3}-{4}", devType, nDevID, nUnitID, nChlID, nTestID));
        }
        /// <summary>
        /// 获取下位机SN回应
        /// </summary>
        /// <param name="data"></param>
        private void OnRespGetXwjSn(List<byte> data)
        {
            PacketGetXwjSnResp resp = new PacketGetXwjSnResp();
            int error = resp.Decode(data.ToArray());
            if (error < 0)
            {
                LogErr(string.Format("获取下位机序列号回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送获取下位机序列号回应，{0}-{1}-{2}-{3}-{4}，result:{5}",
                     resp.DevType, resp.DevID, resp.UnitID, resp.ChlID, resp.TestID, resp.Result));
            // Result 0 is passed to SendNextCmd, as in the other query handlers of this file.
            CmdToSvr cmd = SendNextCmd((Common.DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.GetXwjSn, 0);
            List<NdaDefine.NdaXwjSn> ndaXwjSneXs = new List<NdaDefine.NdaXwjSn>();
            // One NdaXwjSn value is created outside the loop and refilled for each reply entry
            // before being added to the list.
            NdaDefine.NdaXwjSn xwjSn = new NdaDefine.NdaXwjSn();
            for (int i = 0; i < resp.ListXwjSn.Count; i++)
            {
                // The ID passed on is the reply's XwjID plus one, so reply ID 0 is reported as 1.
                // AddXwjInfo below uses the same plus-one numbering, while XwjLanguage is indexed
                // by the raw XwjID.
                xwjSn.btXwjID = (byte)(resp.ListXwjSn[i].XwjID + 1);
                xwjSn.btGuid = resp.ListXwjSn[i].Guid;
                xwjSn.stGuidTime = resp.ListXwjSn[i].GuidTime;
                xwjSn.btSN = resp.ListXwjSn[i].SN;
                xwjSn.stProductionTime = resp.ListXwjSn[i].ProductionTime;
                xwjSn.stEffectiveUseOf = resp.ListXwjSn[i].EffectiveUserOf;
                xwjSn.dwXwjFuncTion = resp.ListXwjSn[i].XwjFuncTion;
                xwjSn.dwKbChangeCount = resp.ListXwjSn[i].KbChangeCount;
                xwjSn.stFirstCaliTime = resp.ListXwjSn[i].FirstCaliTime;
                xwjSn.stLatestCaliTime = resp.ListXwjSn[i].LatestCaliTime;
                xwjSn.dwLatestCaliSoftWareVer = resp.ListXwjSn[i].LatestCaliSoftWareVer;
                xwjSn.dwLatestCaliToolingVer = resp.ListXwjSn[i].LatestCaliToolingVer;
                xwjSn.btLatestCaliWorker = resp.ListXwjSn[i].LatestCaliWorker;
                xwjSn.dwCpn = resp.ListXwjSn[i].Cnp;
                xwjSn.stCpnTime = resp.ListXwjSn[i].CnpTime;
                ndaXwjSneXs.Add(xwjSn);
            }
            if (resp.TestID == 0)
            {
                Device dev = LookForDev((Common.DevType.type)resp.DevType, resp.DevID);
                if (dev != null)
                {
                    foreach (PacketGetXwjSnResp.XwjSn item in resp.ListXwjSn)
                    {
                        // The top bit of the function word selects the language: clear gives
                        // English, set gives Chinese. For example, 0x80000001 gives Chinese and
                        // 0x00000001 gives English.
                        if ((item.XwjFuncTion & 0x80000000) == 0)
                        {
                            dev.XwjLanguage[item.XwjID] = SysConfigParam.Language_Tpye.English;
                        }
                        else
                        {
                            dev.XwjLanguage[item.XwjID] =SysConfigParam.Language_Tpye.Chinese;
                        }
                        Device.XwjInfo xwj = dev.AddXwjInfo(item.XwjID+1);
                        xwj.Guid = StrChg.BufToStr16(item.Guid,false);
                        xwj.XwjFunction = item.XwjFuncTion;
                    }
                }
            }
            //发送
            if (cmd is CmdGetXwjSn)
            {
                CmdGetXwjSn cg = (CmdGetXwjSn)cmd;
                // When the stored Parent is itself a Client, no GetXwjSn event is raised. The
                // Device update above is then the only effect of the reply.
                if (cg.Parent is Client)
                { }
                else
                {
                    SendMsgToParent(this, NetEvent.type.GetXwjSn, resp.DevType,
                        resp.DevID, resp.UnitID, ndaXwjSneXs, cg.Parent, null);
                }
            }
            else
            {
                SendMsgToParent(this, NetEvent.type.GetXwjSn, resp.DevType,
                     resp.DevID, resp.UnitID, ndaXwjSneXs, null, null);
            }

        }
        #endregion

        #region 获取中位机IP及SN

/// <summary>
/// 发送获取中位机IP命令
/// </summary>
/// <param name="devType"></param>
/// <param name="sDevID"></param>
/// <param name="objParent"></param>
        public void SendGetZwjIP(DevType.type devType, ushort sDevID,  object objParent = null)
        {
            
            // Unlike most senders here, this one has no M_8E check, so every device type queues a
            // CmdGetIP.
            CmdGetIP cmd = new CmdGetIP(this);
            cmd.Cmd.DevType = (byte)devType;
            cmd.Cmd.DevID = sDevID;
            cmd.Parent = objParent;
            SaveCmd(devType, sDevID, cmd);
            // The send is logged for every client version except Telnet.
            if (this.Version != Common.Version.ClientVersion.Telnet)
            {
                LogHit(string.Format("发送获取中位机IP命令，{0}-{1}", devType, sDevID));
            }

        }
        /// <summary>
        /// 获取中位机IP回应
        /// </summary>
        /// <param name="data"></param>
        private void OnRespGetZwjIP(List<byte> data)
        {
            PacketGetIPResp resp = new PacketGetIPResp();
            int error = resp.Decode(data.ToArray());
            if (error < 0)
            {
                LogErr(string.Format("获取中位机IP回应解包失败"));
                return;
            }
            // The IP stays 0 when the reply lists no addresses, and 0 is then reported to the
            // parent. Otherwise only the first entry's Ip1 is used and written to the cached
            // Device as text.
            uint ip = 0;
            CmdToSvr cmd;
            if (resp.ListIP.Count > 0)
            {
                ip = resp.ListIP[0].Ip1;
                Device dev = LookForDev((Common.DevType.type)resp.DevType, resp.DevID);
                if (dev != null)
                {
                    dev.IP = StrChg.GetIpFromUint32(ip);
                }
            }    
            // SendNextCmd is called only after the Device's IP has been updated. This handler logs
            // nothing on a successful decode.
            cmd = SendNextCmd((Common.DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.GetZwjIP, 0);
            if (cmd is CmdGetIP)
            {
                CmdGetIP cg = (CmdGetIP)cmd;
                SendMsgToParent(this, NetEvent.type.GetZwjIP, resp.DevType,
                    resp.DevID, 0, ip, cg.Parent, null);
            }
            else
            {
                SendMsgToParent(this, NetEvent.type.GetZwjIP, resp.DevType,
                    resp.DevID, 0, ip, null, null);
            }

        }
        /// <summary>
        /// 发送获取中位机SN命令
        /// </summary>
        /// <param name="devType"></param>
        /// <param name="sDevID"></param>
        /// <param name="objParent"></param>
        public void SendGetZwjSn(DevType.type devType, ushort sDevID, object objParent)
        {
            // The request carries only the device type and ID; unit and channel stay at their
            // defaults.
            CmdGetZwjSn cmd = new CmdGetZwjSn(this);
            cmd.Cmd.DevType = (byte)devType;
            cmd.Cmd.DevID = sDevID;
            cmd.Parent = objParent;
            SaveCmd(devType, sDevID, cmd);
            LogDebug(string.Format("发送获取中位机序列号命令，{0}-{1}", devType, sDevID));
        }
        /// <summary>
        /// 获取中位机SN回应
        /// </summary>
        /// <param name="data"></param>
        private void OnRespGetZwjSn(List<byte> data)
        {
            PacketGetZwjSnResp resp = new PacketGetZwjSnResp();
            int error = resp.Decode(data.ToArray());
            if (error < 0)
            {
                LogErr(string.Format("获取中位机序列号回应解包失败"));
                return;
            }
            LogDebug(string.Format("发送获取中位机序列号回应，{0}-{1}-{2}，result:{3},SN:{4}", 
                resp.DevType, resp.DevID, resp.UnitID, resp.Result,StrChg.ByteToStr(resp.SN,true)));
            // Result 0 is passed to SendNextCmd. The SN bytes are raised with device type, ID and
            // unit all set to 0, and the cached Device is not updated.
            CmdToSvr cmd = SendNextCmd((Common.DevType.type)resp.DevType, resp.DevID, CmdToSvr.CmdType.GetZwjSn, 0);
            if (cmd is CmdGetZwjSn)
            {
                CmdGetZwjSn cg = (CmdGetZwjSn)cmd;
                SendMsgToParent(this, NetEvent.type.GetZwjSn, 0, 0, 0,
                    resp.SN, cg.Parent, null);
            }
            else
            {
                SendMsgToParent(this, NetEvent.type.GetZwjSn, 0, 0, 0,
                    resp.SN, null, null);
            }

        }
#endregion

        #region 获取中位机版本
        /// <summary>
        /// Queues a CmdGetZwjVer with the caller's Parent for device types before M_8E. Later types
        /// return without saving a command, and nothing is logged either way.
        /// </summary>
        public void SendGetZwjVer(DevType.type devType, ushort sDevID, object objParent)
        {
            if (devType >= DevType.type.M_8E)
            {
                return;
            }

            CmdGetZwjVer cmd = new CmdGetZwjVer(this);
            cmd.Cmd.DevType = (byte)devType;
            cmd.Cmd.DevID = sDevID;
            cmd.Parent = objParent;
            SaveCmd(devType, sDevID, cmd);
        }

        #endregion
    }
}
