using System.Globalization;

namespace Common
{
    public partial class Step
    {
        /// <summary>
        /// The cycle count of the first loop that starts with a charge (charge, then discharge):
        /// the start of a test written to the LG channel file as chgFirstCycleNum. 0 when the step
        /// list has no such loop.
        /// </summary>
        public int GetLgCCDCCycleCount()
        {
            return GetFirstLoopCycleCount(true);
        }

        /// <summary>
        /// The cycle count of the first loop that starts with a discharge (discharge, then
        /// charge), written to the LG channel file as dischgFirstCycleNum. 0 when there is none.
        /// </summary>
        public int GetLgDCCCCycleCount()
        {
            return GetFirstLoopCycleCount(false);
        }

        /// <summary>
        /// Walks the cycle steps in order; a loop runs from its start step (limit startStepID) to
        /// the cycle step, and it starts with a charge or a discharge by the first charge or
        /// discharge step in that range.
        /// </summary>
        private int GetFirstLoopCycleCount(bool chargeFirst)
        {
            for (int i = 0; i < ListStep.Count; i++)
            {
                StepItem cycle = ListStep[i];
                if (cycle.StepTypee != Common.StepType.type.CYCLE)
                {
                    continue;
                }
                double start;
                double count;
                if (!double.TryParse(cycle.Limit.startStepID, NumberStyles.Float, CultureInfo.InvariantCulture, out start)
                    || !double.TryParse(cycle.Limit.cycleCount, NumberStyles.Float, CultureInfo.InvariantCulture, out count))
                {
                    continue;
                }
                int first = ListStep.FindIndex(item => item.StepID == (int)start);
                if (first < 0 || first >= i)
                {
                    continue;
                }
                for (int j = first; j < i; j++)
                {
                    Common.StepType.type t = ListStep[j].StepTypee;
                    if (Common.StepType.IsCharge(t))
                    {
                        if (chargeFirst)
                        {
                            return (int)count;
                        }
                        break;
                    }
                    if (Common.StepType.IsDisCharge(t))
                    {
                        if (!chargeFirst)
                        {
                            return (int)count;
                        }
                        break;
                    }
                }
            }
            return 0;
        }
    }
}
