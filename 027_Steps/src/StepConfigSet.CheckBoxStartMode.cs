/*
 * Radio button nested in StepConfigSet that keeps the Common.SystemSet.StartMode it was built
 * with. It exposes that mode read-only through T and shows Common.SystemSet.Text of the mode as
 * its label.
 */
using Common;
using Common.Resource;

using System.Windows.Forms;

namespace Steps
{
    public partial class StepConfigSet : CommonCtrl.FormEx
    {

        private class CheckBoxStartMode : RadioButton
        {
            private Common.SystemSet.StartMode _t;

            public Common.SystemSet.StartMode T
            {
                get { return _t; }
            }

            public CheckBoxStartMode(Common.SystemSet.StartMode t)
            {
                this._t = t;
                Text = Common.SystemSet.Text(t);
            }
        }
    }
}
