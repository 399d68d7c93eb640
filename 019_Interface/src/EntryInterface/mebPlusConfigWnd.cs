/*
 * Edits an AutoLineConfigPlus object in place. On Load, InitWnd copies every setting into the
 * controls and then marks the form ready. After that, each control event writes its new value
 * straight back to the shared config object and calls ActUpdataEvent, which notifies the owner
 * through actUpdata. Several handlers are shared by many controls and choose the config field by
 * comparing the sender's Name. Closing the form hides it instead of disposing it unless
 * EnableDispose is true.
 */
using Common;
using Common.AutoLinePlusConfig;
using Interface.CustomReport;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Interface.EntryInterface
{
    public partial class mebPlusConfigWnd : Form
    {
        /// <summary>
        /// While false, FormClosing cancels the close and hides the form, so the same instance can
        /// be shown again with its state intact.
        /// </summary>
        private bool _enableDispose;
        /// <summary>
        /// Optional callback run after any setting changes, but only once loading has finished. It
        /// may be null.
        /// </summary>
        public Action actUpdata;
        /// <summary>
        /// Mutated directly by every handler, so there is no cancel or revert step: a change is
        /// live as soon as the control changes.
        /// </summary>
        private AutoLineConfigPlus _configPlus;

        public bool EnableDispose
        {
            get { return _enableDispose; }
            set { _enableDispose = value; }
        }

        /// <summary>
        /// Stays false during InitWnd, where setting control values fires the ValueChanged and
        /// CheckedChanged handlers. Those handlers write the same values back but must not raise
        /// actUpdata during loading.
        /// </summary>
        private bool bInitOk;

        public mebPlusConfigWnd(AutoLineConfigPlus configPlus)
        {
            bInitOk = false;
            InitializeComponent();

            this.Icon = ProgramImage.Icon;
            _configPlus = configPlus;
        }

        private void mebPlusConfigWnd_Load(object sender, EventArgs e)
        {
            InitWnd();
            // Set only after InitWnd, so the handler calls triggered by filling the controls stay
            // silent.
            bInitOk = true;
        }

        private void InitWnd()
        {
            rbFullMode.Checked = _configPlus.IsFullMode;
            // Only rbFullMode has a CheckedChanged handler. It fires when either button is chosen,
            // because the pair toggles each other.
            rbEasyMode.Checked = !_configPlus.IsFullMode;

            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so
            // these config values must lie in 1..1000000.
            ndEasyModeRows.Value = _configPlus.nEasyModeRows;
            ndEasyModeColWidthIndex.Value = _configPlus.nEasyModeColWidthIndex;
            ndEasyModeColWidthBar.Value = _configPlus.nEasyModeColWidthBar;

            ckbAntiCode.Checked = _configPlus.meb_IsAntiCode;
            ckbRetest.Checked = _configPlus.meb_IsRetest;
            ckbLength.Checked = _configPlus.meb_IsLength;

            nudlength.Value = _configPlus.meb_Length;
            nudTotalNumberChannels.Value = _configPlus.meb_TotalNumberChannels;
            // This box's minimum is 4, not 1.
            nucolHeight.Value = _configPlus.meb_EntryFormColHeight;
            TextBox_fontString(txtcolFont, _configPlus.meb_EntryFormColFontSize);
            ndCellHeight.Value = _configPlus.meb_EnterTableCellHeight;
            TextBox_fontString(txtCellFont, _configPlus.meb_EnterTableCellFontSize);

            txtError.BackColor = _configPlus.meb_Error;
            txtCorrect.BackColor = _configPlus.meb_Correct;
            txtBlank.BackColor = _configPlus.meb_Blank;

            txtStoreDir.Text = _configPlus.meb_StoreDir;
            txtStoreFileName.Text = _configPlus.meb_StoreFileName;
        }

        /// <summary>
        /// Shows the font as text, for example "Arial 20pt", and renders the box in that font's
        /// family and style. It keeps the box's current size value, so a 20pt bold choice still
        /// draws at the box's own size, such as 9.
        /// </summary>
        private void TextBox_fontString(TextBox txtbox, Font font)
        {
            txtbox.Text = $"{ font.Name } {font.Size}pt";
            float fsize = txtbox.Font.Size;
            txtbox.Font = new Font(font.FontFamily, fsize, font.Style, font.Unit, font.GdiCharSet, font.GdiVerticalFont);
        }

        private void rbFullMode_CheckedChanged(object sender, EventArgs e)
        {
            _configPlus.IsFullMode = rbFullMode.Checked;

            ActUpdataEvent();
        }

        /// <summary>
        /// If the user empties the spin box's text, this refills it from the last committed Value
        /// so the box is never left blank.
        /// </summary>
        private void ndEasyModeRows_Leave(object sender, EventArgs e)
        {
            var obj = sender as NumericUpDown;
            if (obj == null) return;

            if (string.IsNullOrWhiteSpace(obj.Text))
            {
                obj.Text = obj.Value.ToString();
            }
        }

        private void ndEasyModeRows_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Rejects the decimal point so only whole numbers can be typed, matching the int casts
            // in the ValueChanged handler.
            if (e.KeyChar == '.') e.Handled = true;
        }

        /// <summary>
        /// Shared by all seven spin boxes. The sender's Name picks which config field gets the
        /// truncated int value. The update event is raised even when no name matches.
        /// </summary>
        private void ndCellHeight_ValueChanged(object sender, EventArgs e)
        {
            var obj = sender as NumericUpDown;
            if (obj == null) return;

            if (obj.Name == ndEasyModeRows.Name)
            {
                _configPlus.nEasyModeRows = (int)ndEasyModeRows.Value;
            }
            else if (obj.Name == ndEasyModeColWidthIndex.Name)
            {
                _configPlus.nEasyModeColWidthIndex = (int)ndEasyModeColWidthIndex.Value;
            }
            else if (obj.Name == ndEasyModeColWidthBar.Name)
            {
                _configPlus.nEasyModeColWidthBar = (int)ndEasyModeColWidthBar.Value;
            }
            else if (obj.Name == nudlength.Name)
            {
                _configPlus.meb_Length = (int)nudlength.Value;
            }
            else if (obj.Name == nudTotalNumberChannels.Name)
            {
                _configPlus.meb_TotalNumberChannels = (int)nudTotalNumberChannels.Value;
            }
            else if (obj.Name == nucolHeight.Name)
            {
                _configPlus.meb_EntryFormColHeight = (int)nucolHeight.Value;
            }
            else if (obj.Name == ndCellHeight.Name)
            {
                _configPlus.meb_EnterTableCellHeight = (int)ndCellHeight.Value;
            }

            ActUpdataEvent();
        }

        /// <summary>
        /// Shared by the three check boxes and dispatched by Name in the same way as the spin
        /// boxes.
        /// </summary>
        private void ckbLength_CheckedChanged(object sender, EventArgs e)
        {
            var obj = sender as CheckBox;
            if (obj == null) return;

            if (obj.Name == ckbAntiCode.Name)
            {
                _configPlus.meb_IsAntiCode = ckbAntiCode.Checked;
            }
            else if (obj.Name == ckbRetest.Name)
            {
                _configPlus.meb_IsRetest = ckbRetest.Checked;
            }
            else if (obj.Name == ckbLength.Name)
            {
                _configPlus.meb_IsLength = ckbLength.Checked;
            }

            ActUpdataEvent();
        }

        private void txtcolFont_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var obj = sender as TextBox;
            if (obj == null) return;

            // The dialog opens preloaded with the current font for the box that was
            // double-clicked. If the user cancels, nothing changes and no event is raised.
            var dlg = new FontDialog();
            if (obj.Name == txtcolFont.Name)
            {
                dlg.Font = _configPlus.meb_EntryFormColFontSize;
            }
            else if (obj.Name == txtCellFont.Name)
            {
                dlg.Font = _configPlus.meb_EnterTableCellFontSize;
            }

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                if (obj.Name == txtcolFont.Name)
                {
                    _configPlus.meb_EntryFormColFontSize = dlg.Font;
                    TextBox_fontString(txtcolFont, _configPlus.meb_EntryFormColFontSize);
                }
                else if (obj.Name == txtCellFont.Name)
                {
                    _configPlus.meb_EnterTableCellFontSize = dlg.Font;
                    TextBox_fontString(txtCellFont, _configPlus.meb_EnterTableCellFontSize);
                }

                ActUpdataEvent();
            }
        }

        /// <summary>
        /// Shared by the three colour boxes. The dialog starts from the box's current BackColor,
        /// which InitWnd copied from the config.
        /// </summary>
        private void txtError_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var obj = sender as TextBox;
            if (obj == null) return;

            var dlg = new ColorDialog();
            dlg.Color = obj.BackColor;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                obj.BackColor = dlg.Color;
                if (obj.Name == txtError.Name)
                {
                    _configPlus.meb_Error = dlg.Color;
                }
                else if (obj.Name == txtCorrect.Name)
                {
                    _configPlus.meb_Correct = dlg.Color;
                }
                else if (obj.Name == txtBlank.Name)
                {
                    _configPlus.meb_Blank = dlg.Color;
                }

                ActUpdataEvent();
            }
        }

        private void txtStoreDir_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Uses the same flow as the file-name handler below, differing only in the first
            // constructor argument. The value is stored and shown only when the user confirms with
            // OK.
            var dlg = new EditFileName(false, _configPlus.OneZwjSomeFix, false, false);
            dlg.editValue = _configPlus.meb_StoreDir;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                _configPlus.meb_StoreDir = dlg.editValue;
                txtStoreDir.Text = dlg.editValue;

                ActUpdataEvent();
            }
        }

        private void txtStoreFileName_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var dlg = new EditFileName(true, _configPlus.OneZwjSomeFix, false, false);
            dlg.editValue = _configPlus.meb_StoreFileName;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                _configPlus.meb_StoreFileName = dlg.editValue;
                txtStoreFileName.Text = dlg.editValue;

                ActUpdataEvent();
            }
        }

        private void btnFullModeLayout_Click(object sender, EventArgs e)
        {
            // The layout dialog receives the same config object. This form only raises the update
            // event when that dialog returns OK.
            var dlg = new mebPlusConfig_FullModeWnd(_configPlus);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ActUpdataEvent();
            }
        }

        private void mebPlusConfigWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hiding and cancelling keeps the form and its controls alive. Set EnableDispose to
            // true before closing to really release it.
            if(!_enableDispose)
            {
                this.Hide();
                e.Cancel = true;
            }

        }

        private void ActUpdataEvent()
        {
            // Suppresses notification until Load has finished, so the owner sees only changes made
            // by the user.
            if (bInitOk)
            {
                actUpdata?.Invoke();
            }
        }
    }
}
