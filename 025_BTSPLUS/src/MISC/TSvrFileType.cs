namespace MISC
{
    /// <summary>
    /// 服务器端文件类型枚举
    /// </summary>
    public enum TSvrFileType
    {
        /// <summary>
        /// Numbering starts at 1, so a zero value matches none of these types.
        /// </summary>
        tsftGuidFile = 1,		//配方(*.mgf), 备份配方(*.mgf)
        tsftSimFile = 2,		//仿真文件(*.msf), 备份仿真文件(*.msf)
        tsftTmpFile = 3,		//临时仿真文件(*.msf)
    }
}
