namespace UPGRADE_ZWJ {
    /// <summary>
    /// 设置当前要恢复的文件版本响应: the result only.
    /// </summary>
    public class PacketSetCurSvrFileVersionResp : PacketResultResp {
        public PacketSetCurSvrFileVersionResp() {
            Cmd = CmdDefine.RESP_SET_CUR_SVR_FILE_VERSION;
        }
    }
}
