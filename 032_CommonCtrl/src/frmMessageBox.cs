/*
 * Builds a modal message dialog in code: an optional system icon at the top left, the text in a
 * label that wraps at 420 pixels, and one button per result of the chosen button set, placed in a
 * right-aligned row under the content. Layout runs in one pass from measured sizes: icon, then
 * text, then buttons, then the client size from where the buttons end. Show creates the form, runs
 * it modally and disposes it. Each button carries its own DialogResult, so pressing it closes the
 * dialog with that result and no click handler is needed.
 */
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
        public frmMessageBox(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            Text = caption ?? string.Empty;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;

            const int margin = 12;
            const int buttonWidth = 75;
            const int buttonHeight = 26;
            const int buttonGap = 6;

            int textLeft = margin;
            int contentBottom = margin;
            // A null icon (None, or any value GetSystemIcon does not map) leaves the picture out,
            // so textLeft and contentBottom keep the 12-pixel margin.
            Icon sysIcon = GetSystemIcon(icon);
            if (sysIcon != null)
            {
                PictureBox picIcon = new PictureBox();
                picIcon.Size = new Size(32, 32);
                picIcon.Location = new Point(margin, margin);
                picIcon.Image = sysIcon.ToBitmap();
                Controls.Add(picIcon);
                // With an icon, the text starts at 12 + 32 + 12 = 56 pixels from the left.
                textLeft = picIcon.Right + margin;
                contentBottom = picIcon.Bottom;
            }

            Label lblMessage = new Label();
            lblMessage.AutoSize = true;
            // A height of 0 in MaximumSize leaves the height free, so long text wraps at 420
            // pixels and grows downward.
            lblMessage.MaximumSize = new Size(420, 0);
            lblMessage.Text = text ?? string.Empty;
            lblMessage.Location = new Point(textLeft, margin + 8);
            Controls.Add(lblMessage);
            // The preferred size for a 420-wide proposal gives the wrapped text's width and height
            // before the form is sized. Example: an icon ending at 44 and a label at top 20 with
            // 40 pixels of text give contentBottom = max(44, 60) = 60.
            Size textSize = lblMessage.GetPreferredSize(new Size(420, 0));
            contentBottom = Math.Max(contentBottom, lblMessage.Top + textSize.Height);

            List<Button> list = new List<Button>();
            foreach (DialogResult result in GetResults(buttons))
            {
                Button btn = new Button();
                btn.Text = GetButtonText(result);
                btn.DialogResult = result;
                btn.Size = new Size(buttonWidth, buttonHeight);
                list.Add(btn);
                Controls.Add(btn);
            }
            // Example: YesNoCancel has 3 buttons, so 3 × 75 + 2 × 6 = 237 pixels. GetResults
            // always returns at least one result, so the count is never zero.
            int buttonsWidth = list.Count * buttonWidth + (list.Count - 1) * buttonGap;
            // The form is at least 240 pixels wide. Example: text 300 wide after an icon gives
            // max(56 + 300, 237) + 12 = 368.
            int width = Math.Max(Math.Max(textLeft + textSize.Width, buttonsWidth) + margin, 240);
            int buttonTop = contentBottom + margin;
            // The buttons stand in a row at the bottom right, in the order of the set.
            int x = width - margin - buttonsWidth;
            foreach (Button btn in list)
            {
                btn.Location = new Point(x, buttonTop);
                x += buttonWidth + buttonGap;
            }
            // The height is buttonTop plus one button and a bottom margin; with contentBottom 60
            // that is 72 + 26 + 12 = 110.
            ClientSize = new Size(width, buttonTop + buttonHeight + margin);

            // Enter presses the first button of the set (OK, Yes, Retry or Abort). list[0] exists
            // because every set has a button.
            AcceptButton = list[0];
            // Escape presses the button with this result: OK when OK is the only button, No for
            // YesNo, Abort for AbortRetryIgnore, and otherwise Cancel, which every remaining set
            // contains.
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

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The using block disposes the form once ShowDialog returns.
            using (frmMessageBox box = new frmMessageBox(text, caption, buttons, icon))
            {
                return box.ShowDialog();
            }
        }

        /// <summary>
        /// Unmapped values, OK among them, fall to the single OK button. The array order is the
        /// on-screen order, left to right.
        /// </summary>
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

        /// <summary>
        /// OK, Cancel, Yes and No take their text from the resources. Abort, Retry and Ignore show
        /// the enum name.
        /// </summary>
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

        /// <summary>
        /// Only the four icon groups get a picture. None and any other value return null, which
        /// drops the picture from the layout.
        /// </summary>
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
