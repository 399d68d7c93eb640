namespace BTS.DownLoad
{
    /// <summary>
    /// 下载状态类
    /// </summary>
    public class DownloadStatus
    {
        /// <summary>
        /// 下载状态枚举
        /// </summary>
        public enum type
        {
            /// <summary>
            /// 等待状态
            /// </summary>
            wait = 0,
            /// <summary>
            /// 进行状态
            /// </summary>
            running = 1,

            /// <summary>
            /// 等待导出
            /// </summary>
            waitExport = 2,

            /// <summary>
            /// 导出中
            /// </summary>
            exporting = 3,
            /// <summary>
            /// 停止状态
            /// </summary>
            stop = 4,
            /// <summary>
            /// 下载完成状态
            /// </summary>
            finish = 5,
            /// <summary>
            /// 下载失败状态
            /// </summary>
            failed = 6,
            /// <summary>
            ///  等待状态(后台启动的任务)
            /// </summary>
            continueWait = 7,
            /// <summary>
            /// 未定义状态(例如从数据库进行查询时)
            /// </summary>
            undefine = 8

        }


    }
}
