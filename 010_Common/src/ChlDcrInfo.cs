namespace Common
{
    /// <summary>
    /// A channel's DCIR as the auto line judged it: whether there is a value, the DCIR in base
    /// units, and the judgement's result code.
    /// </summary>
    public class ChlDcrInfo
    {
        public bool HaveDcrValue { get; set; }

        public double Dcr { get; set; }

        public int DcrJudg { get; set; }
    }
}
