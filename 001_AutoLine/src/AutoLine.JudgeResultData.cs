namespace AutoLine
{
    public partial class AutoLine
    {
        /// <summary>
        /// A channel's values the result judgement compares with its limits.
        /// </summary>
        public class JudgeResultData
        {
            public double dVolt { get; set; }
        }
    }
}
