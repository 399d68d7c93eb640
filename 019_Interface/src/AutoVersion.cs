namespace Interface
{
    /// <summary>
    /// 中间层部分
    /// 通讯层以上做中心内统一分发
    /// 非产线分发均由此处定制 
    /// </summary>
    public class AutoVersion
    {
        /// <summary>
        /// Build stamp compiled in as a constant, so it only changes on rebuild.
        /// </summary>
        public const string BUILD_DATA = "2020.09.30";
    }

}
