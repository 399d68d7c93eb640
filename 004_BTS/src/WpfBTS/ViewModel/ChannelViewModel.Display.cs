namespace WpfBTS.ViewModel
{
    /// <summary>
    /// 通道显示参数类型
    /// </summary>
    enum ChlDisplaySettingType
    {
        /// <summary>
        /// 通道宽度
        /// </summary>
        ChlWidth,

        /// <summary>
        /// 通道字号
        /// </summary>
        ChlFontSize,

        /// <summary>
        /// 主曲线显示参数
        /// </summary>
        MainDisplayParam,
        /// <summary>
        /// 辅助曲线显示参数
        /// </summary>
        AuxDisplayParam,

        /// <summary>
        /// 辅助曲线显示
        /// </summary>
        AuxDisplay,

        /// <summary>
        /// DBC信息显示
        /// </summary>
        DBCDisplay,
        /// <summary>
        /// 通道提示信息
        /// </summary>
        ChlTip
    }
}
