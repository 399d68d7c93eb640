namespace UPGRADE_ZWJ {
    /// <summary>
    /// 通道迁移响应: the result only.
    /// </summary>
    public class PacketSetChlMoveResp : PacketResultResp {
        public PacketSetChlMoveResp() {
            Cmd = CmdDefine.RESP_SET_CHL_MOVE;
        }
    }
}
