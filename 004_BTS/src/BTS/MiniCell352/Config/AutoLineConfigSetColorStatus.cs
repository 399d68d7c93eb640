/*
 * Manages a page of display colours and voltage limits. Each colour button's BackColor holds its
 * chosen colour. SetConfig copies the values from _sysConfig into the buttons, checkboxes and text
 * boxes, and GetConfig copies them back. SetConfig also changes the layout: when DCR selection is
 * off, it shows only two colour pairs, and in the MjMini start mode it shows the voltage group in
 * place of the colour group. OnApply checks the voltage fields before the values are taken.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Common;
using CommonCtrl;
using Common.Resource;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigSetColorStatus : AutoLineConfigForm
    {
        public AutoLineConfigSetColorStatus()
        {
            // Controls must exist before RefreshLanguage assigns their texts.
            InitializeComponent();
            RefreshLanguage();
        }

        /// <summary>
        /// Returns false to block applying when a voltage box is ticked but its text is empty or
        /// whitespace. If colour display is unticked, nothing is checked and the method returns
        /// true.
        /// </summary>
        public override bool OnApply()
        {
            if (this.ckbSetBackColor.Checked)
            {
                if (this.checkBoxVoltMore.Checked && string.IsNullOrWhiteSpace(this.textBoxVoltMore.Text))
                {
                    MessageBox.Show(string.Format(Resource.voltValue + Resource.cannotBeEmpty), Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (this.checkBoxVoltLess.Checked && string.IsNullOrWhiteSpace(this.textBoxVoltLess.Text)) 
                {
                    MessageBox.Show(string.Format(Resource.voltValue + Resource.cannotBeEmpty), Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the buttons' BackColor values in the same index order SetConfig writes them. Any
        /// exception is logged and swallowed, so assignments made before the failure stay in
        /// _sysConfig.
        /// </summary>
        public override void GetConfig()
        {
            try
            {
                _sysConfig.SetStartColor[0] = this.btnColorCapDcrPass.BackColor;
                _sysConfig.SetStartColor[1] = this.btnColorCapDcrFail.BackColor;
                _sysConfig.SetStartColor[2] = this.btnColorCapFail.BackColor;
                _sysConfig.SetStartColor[3] = this.btnColorDcrFail.BackColor;

                _sysConfig.SetBeginColor[0] = this.btnColorOutRange.BackColor;
                
                // The voltage values are stored as raw text, not parsed numbers.
                _sysConfig.VoltMore = this.textBoxVoltMore.Text;
                _sysConfig.VoltLess = this.textBoxVoltLess.Text;
                _sysConfig.bVoltMore = this.checkBoxVoltMore.Checked;
                _sysConfig.bVoltLess = this.checkBoxVoltLess.Checked;
                _sysConfig.IsSetColor = this.ckbSetBackColor.Checked;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Outside the MjMini branch, the checkboxes and voltage boxes keep their designer
        /// defaults, and GetConfig later writes those defaults back.
        /// </summary>
        public override void SetConfig()
        {
            this.btnColorCapDcrPass.BackColor = _sysConfig.SetStartColor[0];
            this.btnColorCapDcrFail.BackColor = _sysConfig.SetStartColor[1];
            this.btnColorCapFail.BackColor = _sysConfig.SetStartColor[2];
            this.btnColorDcrFail.BackColor = _sysConfig.SetStartColor[3];

            this.btnColorOutRange.BackColor = _sysConfig.SetBeginColor[0];
            // With DCR selection off, only the pass and fail colours remain. Their labels are
            // retitled, the two pairs are moved onto one row, and the group shrinks from 417x207
            // to 417x100.
            if (!_sysConfig.SupCapInput.DcrSelecUseing)
            {
                lblCapDcrPass.Text = Resource.SetColorMdfText1;
                lblCapDcrFail.Text = Resource.SetColorMdfText2;
                Point pft = new Point();
                pft.X = 25;
                pft.Y = 30;
                lblCapDcrPass.Location = pft;
                pft.X = 90;
                pft.Y = 26;
                btnColorCapDcrPass.Location = pft;
                pft.X = 230;
                pft.Y = 30;
                lblCapDcrFail.Location = pft;
                pft.X = 310;
                pft.Y = 26;
                btnColorCapDcrFail.Location = pft;
                Size sft = new Size();
                sft.Height = 100;
                sft.Width = 417;
                groupSetColor.Size = sft;
                lblCapFail.Visible = false;
                btnColorCapFail.Visible = false;
                lblDcrFail.Visible = false;
                btnColorDcrFail.Visible = false;
                // In this mode the voltage group replaces the colour group at (12,26).
                if (_sysConfigParam.sysSet.StartModee == Common.SystemSet.StartMode.StartModeMjMini)
                {

                    checkBoxVoltMore.Checked = this._sysConfig.bVoltMore;
                    checkBoxVoltLess.Checked = this._sysConfig.bVoltLess;

                    // Setting Checked raises ckbSetBackColor_CheckedChanged only when the value
                    // actually changes.
                    ckbSetBackColor.Checked = this._sysConfig.IsSetColor;

                    textBoxVoltMore.Text = this._sysConfig.VoltMore;
                    textBoxVoltLess.Text = this._sysConfig.VoltLess;

                    groupSetColorVolt.Visible = true;
                    groupSetColor.Visible = false;
                    Point ypt = new Point();
                    ypt.X = 12;
                    ypt.Y = 26;
                    groupSetColorVolt.Location = ypt;
                }
            }
        }

        /// <summary>
        /// Cancelling the dialog leaves the button's current colour unchanged. The new colour
        /// reaches _sysConfig only through GetConfig.
        /// </summary>
        private void btnColorCapDcrPass_Click(object sender, EventArgs e)
        {
            ColorDialog color = new ColorDialog();
            if (color.ShowDialog() == DialogResult.OK)
            {
                btnColorCapDcrPass.BackColor = color.Color;
            }
        }

        private void btnColorCapDcrFail_Click(object sender, EventArgs e)
        {
            ColorDialog color = new ColorDialog();
            if (color.ShowDialog() == DialogResult.OK)
            {
                btnColorCapDcrFail.BackColor = color.Color;
            }
        }

        private void btnColorCapFail_Click(object sender, EventArgs e)
        {
            ColorDialog color = new ColorDialog();
            if (color.ShowDialog() == DialogResult.OK)
            {
                btnColorCapFail.BackColor = color.Color;
            }
        }

        private void btnColorDcrFail_Click(object sender, EventArgs e)
        {
            ColorDialog color = new ColorDialog();
            if (color.ShowDialog() == DialogResult.OK)
            {
                btnColorDcrFail.BackColor = color.Color;
            }

        }

        /// <summary>
        /// SetConfig later overwrites the lblCapDcrPass and lblCapDcrFail texts when DCR selection
        /// is off.
        /// </summary>
        private void RefreshLanguage()
        {
            groupSetColor.Text = Resource.SetColorText1;
            lblCapDcrPass.Text = Resource.SetColorText2;
            lblCapDcrFail.Text = Resource.SetColorText3;
            lblCapFail.Text = Resource.SetColorText4;
            lblDcrFail.Text = Resource.SetColorText5;

            ckbSetBackColor.Text = Resource.SetColorText1;
                labelBackColor.Text = Resource.balckColor;
            // The operator suffix is appended to the localized word, giving for example
            // "<voltValue> >:".
            checkBoxVoltMore.Text = Resource.voltValue + " >:";
            checkBoxVoltLess.Text = Resource.voltValue + " <:";
        }
        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }

        private void buttonBackColor_Click(object sender, EventArgs e)
        {
            ColorDialog color = new ColorDialog();
            if (color.ShowDialog() == DialogResult.OK)
            {
                btnColorOutRange.BackColor = color.Color;
            }
        }

        /// <summary>
        /// Enables or disables the background-colour button and the four voltage controls together,
        /// so they follow the checkbox state.
        /// </summary>
        private void ckbSetBackColor_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ckbSetBackColor.Checked)
            {
                btnColorOutRange.Enabled = true;
                textBoxVoltMore.Enabled = true;
                textBoxVoltLess.Enabled = true;
                checkBoxVoltMore.Enabled = true;
                checkBoxVoltLess.Enabled = true;
            }
            else 
            {
                btnColorOutRange.Enabled = false;
                textBoxVoltMore.Enabled = false;
                textBoxVoltLess.Enabled = false;
                checkBoxVoltMore.Enabled = false;
                checkBoxVoltLess.Enabled = false;
            }
        }


    }
}
