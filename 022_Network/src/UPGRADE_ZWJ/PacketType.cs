/*
 * Gives the upgrade client's reply commands as compile-time constants, each equal to a CmdDefine
 * response code, so a received command byte can be matched in a switch. Because these are const,
 * callers keep their own copies, and changing a CmdDefine value needs those callers rebuilt.
 */
namespace UPGRADE_ZWJ {
    /// <summary>
    /// The reply commands by the names the upgrade client switches on; each is CmdDefine's
    /// response code (its command with the top bit set).
    /// </summary>
    public static class PacketType {
        public const byte CMD_HEART_BEAT_RESP = CmdDefine.RESP_HEART_BEAT;
        public const byte CMD_SET_DEV_INFO_RESP = CmdDefine.RESP_SET_DEV_INFO;
        public const byte CMD_GET_ZWJ_SN_RESP = CmdDefine.RESP_GET_ZWJ_SN;
        /// <summary>
        /// The names here do not always follow CmdDefine's: this constant maps to
        /// RESP_GET_BACKUP_FILENAME, and the upgrade-file constant below maps to
        /// RESP_SET_UPDATE_FILE.
        /// </summary>
        public const byte CMD_GET_ZWJ_BACKUP_FILENAME_RESP = CmdDefine.RESP_GET_BACKUP_FILENAME;
        public const byte CMD_GET_ZWJ_BACKUP_FILE_RESP = CmdDefine.RESP_GET_ZWJ_BACKUP_FILE;
        public const byte CMD_SET_ZWJ_UPGRADE_FILE_RESP = CmdDefine.RESP_SET_UPDATE_FILE;
        public const byte CMD_GET_SVR_BACKUP_FILE_FROM_SVR_RESP = CmdDefine.RESP_GET_SVR_BACKUP_FILE;
        public const byte CMD_SET_ZWJ_BACKUP_FILE_RESP = CmdDefine.RESP_SET_ZWJ_BACKUP_FILE;
        public const byte CMD_SYNC_TEST_ID_RESP = CmdDefine.RESP_SYNC_TESTID;
        public const byte CMD_GET_SVR_FILE_VERSION_RESP = CmdDefine.RESP_GET_SVR_FILE_VERSION;
        public const byte CMD_SET_CUR_SVR_FILE_VERSION_RESP = CmdDefine.RESP_SET_CUR_SVR_FILE_VERSION;
        public const byte CMD_GET_SVR_BACKUP_FILENAME_RESP = CmdDefine.RESP_GET_SVR_BACKUP_FILENAME;
        public const byte CMD_SET_REMARK_INFO_RESP = CmdDefine.RESP_SET_REMARK_INFO;
        public const byte CMD_SET_CHL_MOVE_RESP = CmdDefine.RESP_SET_CHL_MOVE;
    }
}
