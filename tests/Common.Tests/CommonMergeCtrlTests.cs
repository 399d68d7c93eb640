/*
 * Checks that MergeCtrl.MergeCtrlStep fills merged control settings into every Ctrl step, nested
 * sub-steps included. Wait time and pressure deviation are overridden only when the matching flag
 * is set.
 */
using Common.CommonRecData;
using Common.Merge;
using Xunit;

namespace Common.Tests
{
    public class CommonMergeCtrlTests
    {
        [Fact]
        public void ControlStepsTakeWaitTimeAndPressDeviationOnlyWhenAsked()
        {
            Step sub = new Step();
            sub.ListStep.Add(new StepItem(StepType.type.Ctrl));
            Step step = new Step();
            StepItem ctrl = new StepItem(StepType.type.Ctrl);
            ctrl.Limit.ctrlValue.WaitTime = 5;
            StepItem other = new StepItem(StepType.type.Rest);
            other.SubStep = sub;
            step.ListStep.Add(ctrl);
            step.ListStep.Add(other);

            MergeCtrlParameter p = new MergeCtrlParameter { IsSetCtrlWait = false, IsSetCtrlPress = false, nCtrlWaitTime = 30, dPreDeviation = 2.5, dTimeOut = 60 };
            // With both flags off, the step keeps its own wait of 5 and the deviation stays 0, but
            // the timeout of 60 is always taken. The Rest step gets no MergedCtrl.
            MergeCtrl.MergeCtrlStep(step, p);
            Assert.Equal(5u, ctrl.Limit.ctrlValue.WaitTime);
            Assert.Equal(0, ctrl.Limit.ctrlValue.MergedCtrl.dPreDeviation);
            Assert.Equal(60, ctrl.Limit.ctrlValue.MergedCtrl.dTimeOut);
            Assert.Null(other.Limit.ctrlValue.MergedCtrl);

            p.IsSetCtrlWait = true;
            p.IsSetCtrlPress = true;
            MergeCtrl.MergeCtrlStep(step, p);
            Assert.Equal(30u, ctrl.Limit.ctrlValue.WaitTime);
            Assert.Equal(2.5, ctrl.Limit.ctrlValue.MergedCtrl.dPreDeviation);
            // The Ctrl step inside the Rest step's SubStep gets the wait too, so sub-steps are
            // walked.
            Assert.Equal(30u, sub.ListStep[0].Limit.ctrlValue.WaitTime);
        }
    }
}
