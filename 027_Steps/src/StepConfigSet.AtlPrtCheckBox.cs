using System.Windows.Forms;

namespace Steps
{
    /// <summary>
    /// The name the step configuration's designer (StepConfigSet.Designer) gives the "allow high protection
    /// in a single step" box; the field and the code that reads and writes it call it
    /// checkBoxStepLoadTelletiaPrtInSingleStep. One box under both names.
    /// </summary>
    public partial class StepConfigSet
    {
        private CheckBox checkBoxStepLoadAtlPrtInSingleStep
        {
            get { return checkBoxStepLoadTelletiaPrtInSingleStep; }
            set { checkBoxStepLoadTelletiaPrtInSingleStep = value; }
        }
    }
}
