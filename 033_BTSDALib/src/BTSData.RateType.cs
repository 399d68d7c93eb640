using Common;

namespace BTSDALib
{
    public partial class BTSData
    {
        /// <summary>
        /// The rate type the file's values are given in: the step's (GetStep: the file's own
        /// analysis settings), Column_1_s when there is no step.
        /// </summary>
        public Step.RateType GetRateType(Step step)
        {
            return step == null ? Step.RateType.Column_1_s : step.RateTypee;
        }
    }
}
