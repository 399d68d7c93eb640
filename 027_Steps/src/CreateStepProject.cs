using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Steps
{
    /// <summary>
    /// Asks the name of a new project folder under the root; OK is refused for a blank name, a
    /// name that is not a valid folder name, or a folder that already exists.
    /// </summary>
    public class CreateStepProject : Form
    {
        private readonly string _root;
        private readonly TextBox txtName = new TextBox();

        public CreateStepProject(string root)
        {
            _root = root;
            Text = Common.Resource.Resource.ProjectName;
            ClientSize = new Size(300, 70);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            txtName.SetBounds(10, 10, 280, 22);
            Button btnOK = new Button { Text = Common.Resource.Resource.ok };
            Button btnCancel = new Button { Text = Common.Resource.Resource.cancel, DialogResult = DialogResult.Cancel };
            btnOK.SetBounds(130, 40, 75, 24);
            btnCancel.SetBounds(215, 40, 75, 24);
            btnOK.Click += (s, e) =>
            {
                if (NameErr(_root, ProjectName, null))
                {
                    return;
                }
                DialogResult = DialogResult.OK;
            };
            Controls.AddRange(new Control[] { txtName, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public string ProjectName
        {
            get { return txtName.Text; }
            set { txtName.Text = value; }
        }

        /// <summary>
        /// Shows why a project name cannot be taken under root (blank, not a folder name, already
        /// there unless it is oldName) and says whether it was refused.
        /// </summary>
        internal static bool NameErr(string root, string name, string oldName)
        {
            name = (name ?? "").Trim();
            string err = null;
            if (name.Length == 0)
            {
                err = string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.ProjectName);
            }
            else if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                err = Common.Resource.Resource1.FileNameFormatErr;
            }
            else if (name != oldName && Directory.Exists(Path.Combine(root ?? "", name)))
            {
                err = Common.Resource.Resource.fileExist;
            }
            if (err != null)
            {
                MessageBox.Show(err);
            }
            return err != null;
        }
    }
}
