namespace UPGRADE_ZWJ {
    /// <summary>
    /// 同步测试ID响应: the result only.
    /// </summary>
    public class PacketSyncTestIDResp : PacketResultResp {
        public PacketSyncTestIDResp() {
            Cmd = CmdDefine.RESP_SYNC_TESTID;
        }
    }
}
