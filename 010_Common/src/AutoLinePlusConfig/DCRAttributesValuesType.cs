namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// Which record of a step a check takes: the first, the last, the Nth, or the one at a given
    /// time into the step.
    /// Each value also goes by an English name.
    /// </summary>
    public enum DCRAttributesValuesType
    {
        首笔数据 = 0,
        尾笔数据 = 1,
        指定笔数记录 = 2,
        指定时间戳记录 = 3,
        First = 首笔数据,
        Last = 尾笔数据,
        ArticleRecords = 指定笔数记录,
        MsRecord = 指定时间戳记录
    }
}
