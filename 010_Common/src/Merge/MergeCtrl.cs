using System;
using Common.CommonRecData;

namespace Common.Merge
{
    /// <summary>
    /// Writes the line's control settings into the control steps of a step file before it is sent.
    /// </summary>
    public static class MergeCtrl
    {
        /// <summary>
        /// Each control step (sub steps included) gets the wait time when IsSetCtrlWait is on, and
        /// carries the control parameters in ControlStep.MergedCtrl; the pressure deviation and its
        /// switch delay are carried only when IsSetCtrlPress is on (0 otherwise).
        /// </summary>
        public static void MergeCtrlStep(Step step, MergeCtrlParameter param)
        {
            if (step == null || param == null)
            {
                return;
            }
            foreach (StepItem item in step.ListStep)
            {
                if (item.StepTypee == StepType.type.Ctrl && item.Limit != null && item.Limit.ctrlValue != null)
                {
                    ControlStep ctrl = item.Limit.ctrlValue;
                    if (param.IsSetCtrlWait)
                    {
                        ctrl.WaitTime = param.nCtrlWaitTime;
                    }
                    ctrl.MergedCtrl = new MergeCtrlParameter
                    {
                        IsSetCtrlWait = param.IsSetCtrlWait,
                        IsSetCtrlPress = param.IsSetCtrlPress,
                        nCtrlWaitTime = param.nCtrlWaitTime,
                        dPreDeviation = param.IsSetCtrlPress ? param.dPreDeviation : 0,
                        dPressPrtDelayTime = param.IsSetCtrlPress ? param.dPressPrtDelayTime : 0,
                        dPressDRelease = param.dPressDRelease,
                        dPressDHigh = param.dPressDHigh,
                        dPressDLow = param.dPressDLow,
                        dTimeOut = param.dTimeOut,
                        SlightH = param.SlightH,
                        LowVacummL = param.LowVacummL,
                        LowVacummH = param.LowVacummH,
                        HighVacummL = param.HighVacummL,
                        HighVacummH = param.HighVacummH,
                    };
                }
                if (item.SubStep != null)
                {
                    MergeCtrlStep(item.SubStep, param);
                }
            }
        }
    }
}
