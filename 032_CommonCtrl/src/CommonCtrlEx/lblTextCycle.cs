using System;
using System.Collections.Generic;
using Common;
using CommonCtrl;

namespace CommonCtrlEx
{
    /// <summary>
    /// The cell editor of a loop: its start step and its count (a number or a variable:
    /// double-clicking a box asks for one, actVarMangerEvent with isStartStep, which SetValue
    /// puts in).
    /// </summary>
    public class lblTextCycle : lblTextBase
    {
        public event Action<lblTextCycle, bool> actVarMangerEvent;

        protected override List<StepValueItem.Type> BoxTypes(StepValue v)
        {
            return new List<StepValueItem.Type> { StepValueItem.Type.CYCLE_TIME, StepValueItem.Type.CYCLE_NUM };
        }

        protected override string BoxLabel(int i)
        {
            return i == 0 ? Common.Resource.Resource.startStep : Common.Resource.Resource.cycleCount;
        }

        protected override string BoxText(int i)
        {
            string s = base.BoxText(i);
            if (s.Length > 0)
                return s;
            int n = i == 0 ? _stepValue.CycleStartID : _stepValue.CycleCount;
            return n > 0 ? n.ToString() : "";
        }

        protected override void OnBoxDoubleClick(int i)
        {
            actVarMangerEvent?.Invoke(this, i == 0);
        }

        public void SetValue(ParamValueBase p, bool isStartStep)
        {
            SetBoxVar(isStartStep ? 0 : 1, p);
        }

        /// <summary>
        /// The loop's start and count as numbers (CycleStartID, CycleCount); a variable is kept as
        /// a value of its kind.
        /// </summary>
        public override StepValue Get(StepType.type stepType, SystemUnit sysUnit, float currRange)
        {
            StepValue v = base.Get(stepType, sysUnit, currRange);
            v.CycleStartID = 0;
            v.CycleCount = 0;
            for (int i = v.ListStepValue.Count - 1; i >= 0; i--)
            {
                StepValueItem item = v.ListStepValue[i];
                int n;
                if (item.IsVar || !int.TryParse(item.ValueStr, out n))
                    continue;
                if (item.T == StepValueItem.Type.CYCLE_TIME)
                    v.CycleStartID = n;
                else if (item.T == StepValueItem.Type.CYCLE_NUM)
                    v.CycleCount = n;
                else
                    continue;
                v.ListStepValue.RemoveAt(i);
            }
            return v;
        }
    }
}
