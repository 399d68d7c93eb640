namespace Common.AutoLinePlusConfig
{
    /// <summary>
    /// The four sample points of a DCR check: the voltages at the starts of test 1 and test 2 and
    /// the currents at their ends. The callers name them three ways; each name is the same point.
    /// </summary>
    public enum DCRAttributes
    {
        V1 = 0,
        I1 = 1,
        V2 = 2,
        I2 = 3,
        试验1开始点 = V1,
        试验1终止点 = I1,
        试验2开始点 = V2,
        试验2终止点 = I2,
        r1V = V1,
        r1Time = I1,
        r1DCIR = V2,
        r1ACIR = I2
    }
}
