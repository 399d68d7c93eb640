using System.Drawing;
using System.Windows.Forms;
using Common.Resource;

namespace CommonCtrl
{
    /// <summary>
    /// Dialog asking for a free text (a reason, a remark): the title names what is asked for and
    /// strContent holds what was entered once the dialog closes with OK.
    /// </summary>
    public class TextBoxWndEx : Form
    {
        private readonly TextBox _txtContent;

        public TextBoxWndEx(string title)
        {
            Text = title ?? string.Empty;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 170);

            _txtContent = new TextBox();
            _txtContent.Multiline = true;
            _txtContent.ScrollBars = ScrollBars.Vertical;
            _txtContent.Location = new Point(12, 12);
            _txtContent.Size = new Size(336, 110);

            Button btnOK = new Button();
            btnOK.Text = Resource.ok;
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(192, 132);
            btnOK.Size = new Size(75, 26);

            Button btnCancel = new Button();
            btnCancel.Text = Resource.cancel;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(273, 132);
            btnCancel.Size = new Size(75, 26);

            Controls.Add(_txtContent);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            CancelButton = btnCancel;
        }

        /// <summary>
        /// The text entered.
        /// </summary>
        public string strContent
        {
            get { return _txtContent.Text; }
        }
    }
}
