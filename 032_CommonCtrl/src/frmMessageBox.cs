using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common.Resource;

namespace CommonCtrl
{
    /// <summary>
    /// Message box form: the text, the icon and the buttons MessageBoxButtons names, with button
    /// texts from the resources; Show returns the DialogResult of the button pressed.
    /// </summary>
    public class frmMessageBox : Form
    {
        private readonly Label _lblMessage;
        private readonly PictureBox _picIcon;
        private readonly FlowLayoutPanel _panelButtons;

        public frmMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Text = caption ?? string.Empty;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);

            _picIcon = new PictureBox();
            _picIcon.Size = new Size(32, 32);
            _picIcon.Location = new Point(12, 12);
            Icon sysIcon = GetSystemIcon(icon);
            if (sysIcon != null)
            {
                _picIcon.Image = sysIcon.ToBitmap();
            }
            else
            {
                _picIcon.Visible = false;
            }

            _lblMessage = new Label();
            _lblMessage.AutoSize = true;
            _lblMessage.MaximumSize = new Size(420, 0);
            _lblMessage.Location = new Point(sysIcon != null ? 56 : 12, 18);
            _lblMessage.Text = text ?? string.Empty;

            _panelButtons = new FlowLayoutPanel();
            _panelButtons.FlowDirection = FlowDirection.RightToLeft;
            _panelButtons.AutoSize = true;
            _panelButtons.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            Controls.Add(_picIcon);
            Controls.Add(_lblMessage);
            Controls.Add(_panelButtons);

            List<Button> list = new List<Button>();
            foreach (DialogResult result in GetResults(buttons))
            {
                Button btn = new Button();
                btn.Text = GetButtonText(result);
                btn.DialogResult = result;
                btn.MinimumSize = new Size(75, 24);
                btn.AutoSize = true;
                list.Add(btn);
            }
            // Right to left: the last button of the set stands at the right.
            for (int i = list.Count - 1; i >= 0; i--)
            {
                _panelButtons.Controls.Add(list[i]);
            }
            AcceptButton = list[0];
            DialogResult cancelResult = buttons == MessageBoxButtons.OK ? DialogResult.OK
                : buttons == MessageBoxButtons.YesNo ? DialogResult.No
                : buttons == MessageBoxButtons.AbortRetryIgnore ? DialogResult.Abort
                : DialogResult.Cancel;
            foreach (Button btn in list)
            {
                if (btn.DialogResult == cancelResult)
                {
                    CancelButton = btn;
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            int textBottom = Math.Max(_lblMessage.Bottom, _picIcon.Visible ? _picIcon.Bottom : 0);
            int width = Math.Max(_lblMessage.Right, _panelButtons.PreferredSize.Width);
            _panelButtons.Location = new Point(Math.Max(12, width - _panelButtons.PreferredSize.Width), textBottom + 16);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (frmMessageBox box = new frmMessageBox(text, caption, buttons, icon))
            {
                return box.ShowDialog();
            }
        }

        private static IEnumerable<DialogResult> GetResults(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.YesNoCancel:
                    return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.RetryCancel:
                    return new[] { DialogResult.Retry, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                default:
                    return new[] { DialogResult.OK };
            }
        }

        private static string GetButtonText(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.OK:
                    return Resource.ok;
                case DialogResult.Cancel:
                    return Resource.cancel;
                case DialogResult.Yes:
                    return Resource.yes;
                case DialogResult.No:
                    return Resource.no;
                default:
                    return result.ToString();
            }
        }

        private static Icon GetSystemIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                // Hand, Stop and Error share one value, as do Exclamation and Warning, and
                // Asterisk and Information.
                case MessageBoxIcon.Hand:
                    return SystemIcons.Error;
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                case MessageBoxIcon.Exclamation:
                    return SystemIcons.Warning;
                case MessageBoxIcon.Asterisk:
                    return SystemIcons.Information;
                default:
                    return null;
            }
        }
    }
}
