namespace MSA
{
    /// <summary>
    /// 自动版本类
    /// </summary>
    public class AutoVersion
    {
        /// <summary>
        /// 日期
        /// </summary>
        public const string BUILD_DATA = "2021.07.02";
    }
}
