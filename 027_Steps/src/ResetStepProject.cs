using System.Drawing;
using System.Windows.Forms;

namespace Steps
{
    /// <summary>
    /// Renames or copies a project folder: the new name is asked, and Resultt tells which of the
    /// two buttons closed the dialog. A new name is refused as CreateStepProject refuses one; the
    /// current name is let through (the caller then changes nothing).
    /// </summary>
    public class ResetStepProject : Form
    {
        public enum Result
        {
            rename,
            copy,
        }

        private readonly string _root;
        private readonly TextBox txtName = new TextBox();
        private string _oldName;

        public ResetStepProject(string root)
        {
            _root = root;
            Text = Common.Resource.Resource.ProjectName;
            ClientSize = new Size(300, 70);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            txtName.SetBounds(10, 10, 280, 22);
            Button btnRename = new Button { Text = Common.Resource.Resource.Rename };
            Button btnCopy = new Button { Text = Common.Resource.Resource.copy };
            Button btnCancel = new Button { Text = Common.Resource.Resource.cancel, DialogResult = DialogResult.Cancel };
            btnRename.SetBounds(50, 40, 75, 24);
            btnCopy.SetBounds(132, 40, 75, 24);
            btnCancel.SetBounds(215, 40, 75, 24);
            btnRename.Click += (s, e) => OnChoose(Result.rename);
            btnCopy.Click += (s, e) => OnChoose(Result.copy);
            Controls.AddRange(new Control[] { txtName, btnRename, btnCopy, btnCancel });
            CancelButton = btnCancel;
        }

        public Result Resultt { get; private set; }

        public string ProjectName
        {
            get { return txtName.Text; }
            set
            {
                txtName.Text = value;
                if (_oldName == null)
                {
                    _oldName = value;
                }
            }
        }

        private void OnChoose(Result result)
        {
            if (CreateStepProject.NameErr(_root, ProjectName, _oldName))
            {
                return;
            }
            Resultt = result;
            DialogResult = DialogResult.OK;
        }
    }
}
