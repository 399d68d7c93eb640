namespace UPGRADE_ZWJ {
    /// <summary>
    /// The middle controller's upgrade commands as the upgrade windows switch on them: each names
    /// the reply a command gets (CmdDefine's RESP_* code, the command with the top bit set), which
    /// is what a reply's Cmd holds.
    /// </summary>
    public static class CmdZwjUpgrade {
        public enum Cmd : byte {
            SetDevInfo = CmdDefine.RESP_SET_DEV_INFO,
            GetZwjSn = CmdDefine.RESP_GET_ZWJ_SN,
            GetBackupFileName = CmdDefine.RESP_GET_BACKUP_FILENAME,
            GetZwjBackupFile = CmdDefine.RESP_GET_ZWJ_BACKUP_FILE,
            SetUpgradeFile = CmdDefine.RESP_SET_UPDATE_FILE,
            GetSvrBackupFile = CmdDefine.RESP_GET_SVR_BACKUP_FILE,
            SetZwjBackupFile = CmdDefine.RESP_SET_ZWJ_BACKUP_FILE,
            SyncTestID = CmdDefine.RESP_SYNC_TESTID,
            GetSvrFileVersion = CmdDefine.RESP_GET_SVR_FILE_VERSION,
            SetCurSvrFileVersion = CmdDefine.RESP_SET_CUR_SVR_FILE_VERSION,
            GetSvrBackupFileName = CmdDefine.RESP_GET_SVR_BACKUP_FILENAME,
            SetRemarkInfo = CmdDefine.RESP_SET_REMARK_INFO,
            SetChlMove = CmdDefine.RESP_SET_CHL_MOVE,
        }
    }
}
