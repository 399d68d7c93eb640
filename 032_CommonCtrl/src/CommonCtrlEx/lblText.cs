using System;
using Common;
using CommonCtrl;

namespace CommonCtrlEx
{
    /// <summary>
    /// The cell editor of a step with one value; double-clicking the box asks for a variable
    /// (actVarMangerEvent), which SetTextBox puts in.
    /// </summary>
    public class lblText : lblTextBase
    {
        public StepType.type Step9Type { get; set; }

        public event Action<lblText, StepType.type> actVarMangerEvent;

        protected override void OnBoxDoubleClick(int i)
        {
            actVarMangerEvent?.Invoke(this, Step9Type);
        }

        public void SetTextBox(ParamValueBase p)
        {
            SetBoxVar(0, p);
        }
    }
}
