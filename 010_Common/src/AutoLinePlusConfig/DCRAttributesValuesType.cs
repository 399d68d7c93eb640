namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// Which record of a step a check takes: the first, the last, the Nth, or the one at a given
    /// time into the step.
    /// </summary>
    public enum DCRAttributesValuesType
    {
        首笔数据 = 0,
        尾笔数据 = 1,
        指定笔数记录 = 2,
        指定时间戳记录 = 3
    }
}
