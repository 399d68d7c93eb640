/*
 * Holds one channel's lock state as three independent flags, manual, MES and storage, and builds
 * display strings from whichever are set. With no flag set, each string is empty.
 */
namespace BTS.MiniCell352
{
    public class chlLockReason
    {
        /// <summary>
        /// 修复id
        /// </summary>
        public int FixID { get; set; }

        /// <summary>
        /// 通道号
        /// </summary>
        public string ChlID { get; set; }

        /// <summary>
        /// 真实通道号
        /// </summary>
        public string DevUnitChl { get; set; }

        /// <summary>
        /// 手动
        /// </summary>
        public bool bManualLock { get; set; }

        /// <summary>
        /// mes
        /// </summary>
        public bool bMesLock { get; set; }

        /// <summary>
        /// 库位
        /// </summary>
        public bool bStorageLock { get; set; }

        /// <summary>
        /// 锁通道类型
        /// </summary>
        public string LockType
        {
            get
            {
                // Labels follow the fixed order manual, MES, storage and are joined with commas,
                // so manual plus storage gives "手动,库位".
                System.Collections.Generic.List<string> Lock_type = new System.Collections.Generic.List<string>();
                if (this.bManualLock)
                {
                    Lock_type.Add("手动");
                }

                if (this.bMesLock)
                {
                    Lock_type.Add("mes");
                }

                if (this.bStorageLock)
                {
                    Lock_type.Add("库位");
                }
                return string.Join(",", Lock_type);
            }
        }

        /// <summary>
        /// 锁通道原因
        /// </summary>
        public string LockReason
        {
            get
            {
                // Each label is followed by its reason text in the same order as LockType, so MES
                // uses the latest error log, strLastErrLog.
                System.Collections.Generic.List<string> Lock_type = new System.Collections.Generic.List<string>();
                if (this.bManualLock)
                {
                    Lock_type.Add("[手动]" + this.strManualLockReason);
                }

                if (this.bMesLock)
                {
                    Lock_type.Add("[mes]" + this.strLastErrLog);
                }

                if (this.bStorageLock)
                {
                    Lock_type.Add("[库位]" + this.strStorageLock);
                }
                return string.Join(",", Lock_type);
            }
        }

        /// <summary>
        /// 锁住原因。
        /// </summary>
        public string allLockReason
        {
            get
            {
                // Puts storage before MES, puts a line break after each label, separates entries
                // with CRLF, and shows the full MES log strAllLog instead of the last error.
                System.Collections.Generic.List<string> Lock_type = new System.Collections.Generic.List<string>();
                if (this.bManualLock)
                {
                    Lock_type.Add("[手动]" + "\r\n" + this.strManualLockReason);
                }

                if (this.bStorageLock)
                {
                    Lock_type.Add("[库位]" + "\r\n" + this.strStorageLock);
                }

                if (this.bMesLock)
                {
                    Lock_type.Add("[mes]" + "\r\n" + this.strAllLog);
                }

                return string.Join("\r\n", Lock_type);
            }
        }

        /// <summary>
        /// 锁住原因。
        /// </summary>
        public string strManualLockReason { get; set; }

        /// <summary>
        /// mes
        /// </summary>
        public string strLastErrLog { get; set; }

        /// <summary>
        /// mes
        /// </summary>
        public string strAllLog { get; set; }

        /// <summary>
        /// 仓库原因
        /// </summary>
        public string strStorageLock { get; set; }
    }
}
