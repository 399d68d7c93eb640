using System;
using System.Drawing;
using System.Windows.Forms;
using Common.Resource;

namespace Steps
{
    /// <summary>
    /// Asks for a curve's new name: OK gives it in CurveName.
    /// </summary>
    public class WndRename : Form
    {
        private Label lblCurveName;
        private TextBox txtCurveName;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// The name typed in (trimmed), read after the dialog returns OK.
        /// </summary>
        public string CurveName
        {
            get { return txtCurveName.Text.Trim(); }
        }

        public WndRename()
        {
            lblCurveName = new Label { Text = Resource.curveName, Location = new Point(12, 15), AutoSize = true };
            txtCurveName = new TextBox { Location = new Point(100, 12), Width = 180 };
            btnOK = new Button { Text = Resource.ok, Location = new Point(124, 45), DialogResult = DialogResult.OK };
            btnCancel = new Button { Text = Resource.cancel, Location = new Point(205, 45), DialogResult = DialogResult.Cancel };
            Text = Resource.Rename;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(295, 80);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            Controls.AddRange(new Control[] { lblCurveName, txtCurveName, btnOK, btnCancel });
        }
    }
}
