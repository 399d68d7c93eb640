namespace UPGRADE_ZWJ {
    /// <summary>
    /// 设置备注信息响应: the result only.
    /// </summary>
    public class PacketSetRemarkInfoResp : PacketResultResp {
        public PacketSetRemarkInfoResp() {
            Cmd = CmdDefine.RESP_SET_REMARK_INFO;
        }
    }
}
