namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// A channel's state as a third-party system (MES or WCS) reports it before a start; only
    /// 可启动 (may start) lets the channel start.
    /// </summary>
    public enum ChannelStatus_ThirdParty
    {
        可启动 = 0,
        占用 = 1,
        修复中 = 2,
        停用 = 3,
        报废 = 4
    }
}
