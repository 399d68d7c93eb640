using System;
using System.Windows.Forms;

namespace Common
{
    /// <summary>
    /// A step editor that can edit the sub steps of a step.
    /// </summary>
    public interface ISubStep
    {
        DialogResult OnSubStep(ref Step subStep, int nCurrStepID);
    }
}
