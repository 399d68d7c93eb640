using System.Collections.Generic;

namespace Common
{
    /// <summary>
    /// The check of a single step against the channel and the device (the auto line engine builds
    /// and sends one step at a time and checks it before it goes out). The step is checked as a
    /// step file holding only this step, by the rules of Step.CheckStep: its current, voltage,
    /// power and aux values within the ranges, its cutoff current where the settings ask for it.
    /// </summary>
    public partial class StepItem
    {
        /// <summary>
        /// Faults the last CheckStep found (not saved with the step).
        /// </summary>
        public List<StepErr> ListCheckErr { get; } = new List<StepErr>();

        /// <summary>
        /// What the last CheckStep only points out (not saved with the step).
        /// </summary>
        public List<StepErr> ListCheckWarning { get; } = new List<StepErr>();

        public void CheckStep(List<float> listRange, float currRange, int voltRange, bool auxChl, int auxVoltRange, int auxTempRange,
            SystemSet sysSet, DevType.type devType, Device dev)
        {
            CheckStep(new StepCheckCnd(listRange, currRange, voltRange, auxChl, auxVoltRange, auxTempRange, sysSet, false, devType, dev));
        }

        /// <summary>
        /// Checks this step against cnd; the faults go to ListCheckErr, the notes to
        /// ListCheckWarning.
        /// </summary>
        public void CheckStep(StepCheckCnd cnd)
        {
            Step step = new Step();
            step.ListStep.Add(this);
            step.CheckStep(cnd);
            ListCheckErr.Clear();
            ListCheckErr.AddRange(step.ListCheckErr);
            ListCheckWarning.Clear();
            ListCheckWarning.AddRange(step.ListCheckWarning);
        }
    }
}
