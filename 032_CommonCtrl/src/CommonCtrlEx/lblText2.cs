using System;
using System.Collections.Generic;
using Common;
using CommonCtrl;

namespace CommonCtrlEx
{
    /// <summary>
    /// The cell editor of a step with two values; double-clicking a box asks for a variable for
    /// it (actVarMangerEvent with the box's number, 1 or 2), which SetValue puts in.
    /// </summary>
    public class lblText2 : lblTextBase
    {
        public List<StepValueItem> ListStepValue { get; set; } = new List<StepValueItem>();

        public event Action<lblText2, byte> actVarMangerEvent;

        protected override void OnBoxDoubleClick(int i)
        {
            actVarMangerEvent?.Invoke(this, (byte)(i + 1));
        }

        /// <summary>Puts p into box bTextBoxType (1 or 2).</summary>
        public void SetValue(ParamValueBase p, byte bTextBoxType)
        {
            SetBoxVar(bTextBoxType - 1, p);
        }
    }
}
