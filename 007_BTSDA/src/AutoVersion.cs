namespace BTSDA {
    /// <summary>
    /// 软件发布日期
    /// </summary>
    class AutoVersion {
        /// <summary>
        /// Build date as a year.month.day string.
        /// </summary>
        public const string BUILD_DATA = "2021.07.02";
    }
}
