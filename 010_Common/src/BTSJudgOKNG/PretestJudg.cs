namespace Common.BTSJudgOKNG
{
    /// <summary>
    /// The items a pretest judges a cell by (AutoLineSysConfig.PretestJudg).
    /// </summary>
    public partial class PretestJudg
    {
        /// <summary>
        /// Pretest item.
        /// </summary>
        public enum PretestJudgType
        {
            Null,
            DCIR,
            接触阻抗Vdc,
        }
    }
}
