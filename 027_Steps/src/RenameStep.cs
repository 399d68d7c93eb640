/*
 * A small dialog built in code. The caller sets StepName, whose first value is remembered as the
 * old name, fills the list of existing names, shows the dialog and reads StepName back after OK.
 * The checks run in OnOK and leave the dialog open when they fail.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Steps
{
    /// <summary>
    /// Asks a file's new name. OK is refused for a blank or invalid file name and for a name in
    /// ListExistStepFileName; keeping the old name is let through unless IsNewFileName asks for a
    /// name that differs from the existing ones.
    /// </summary>
    public class RenameStep : Form
    {
        private readonly TextBox txtName = new TextBox();
        /// <summary>
        /// Set only by the first StepName assignment; later assignments leave it unchanged.
        /// </summary>
        private string _oldName;

        public RenameStep()
        {
            Text = Common.Resource.Resource.Rename;
            ClientSize = new Size(300, 70);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            txtName.SetBounds(10, 10, 280, 22);
            // btnOK has no DialogResult of its own, so only OnOK can close the dialog with OK.
            Button btnOK = new Button { Text = Common.Resource.Resource.ok };
            Button btnCancel = new Button { Text = Common.Resource.Resource.cancel, DialogResult = DialogResult.Cancel };
            btnOK.SetBounds(130, 40, 75, 24);
            btnCancel.SetBounds(215, 40, 75, 24);
            btnOK.Click += (s, e) => OnOK();
            Controls.AddRange(new Control[] { txtName, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public bool IsNewFileName { get; set; }

        public List<string> ListExistStepFileName { get; set; } = new List<string>();

        public string StepName
        {
            get { return txtName.Text.Trim(); }
            set
            {
                txtName.Text = value;
                if (_oldName == null)
                {
                    _oldName = value;
                }
            }
        }

        private void OnOK()
        {
            string name = StepName;
            string err = null;
            // Example: old name "Step1" with "step1" in the list. Typing "Step1" passes because
            // the duplicate check is skipped. "STEP1" differs from the old name under ordinal
            // comparison and matches the list when case is ignored, so it is refused.
            if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                err = Common.Resource.Resource1.StepFileNameInvalid;
            }
            else if ((IsNewFileName || name != _oldName)
                && ListExistStepFileName != null && ListExistStepFileName.Any(p => string.Equals(p, name, System.StringComparison.OrdinalIgnoreCase)))
            {
                err = Common.Resource.Resource.fileExist;
            }
            if (err != null)
            {
                MessageBox.Show(err);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
