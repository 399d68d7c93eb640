/*
 * Edits one capacity check in a modal dialog. CapacityWnd_Shown copies capValues into the range
 * boxes, radio buttons, check box and export-ID spinner. A double-click on the read-only value box
 * opens Get_ValueWnd to edit attributesValues. btnOK_Click validates the boxes, writes them back
 * into the same capValues object and returns DialogResult.OK. Whatever is assigned to capValues
 * before the form is shown is what the controls display.
 */
using System;
using System.Windows.Forms;
using Common;
using AutoLinePlusConfig = Common.AutoLinePlusConfig;

namespace BTS.MiniCellPlus.Config.Page
{
    public partial class CapacityWnd : Form
    {
        /// <summary>
        ///  取值
        /// </summary>
        public AutoLinePlusConfig.CapValues capValues { get; set; } = new AutoLinePlusConfig.CapValues();

        public CapacityWnd()
        {
            InitializeComponent();

            Icon = ProgramImage.Icon;
        }

        /// <summary>
        /// The chosen attributes are written into capValues at once, before OK, so pressing Cancel
        /// afterwards does not undo them.
        /// </summary>
        private void txtValue_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Get_ValueWnd getValueWnd = new Get_ValueWnd();
            getValueWnd.attributesValues = capValues.attributesValues;

            if (getValueWnd.ShowDialog() == DialogResult.OK)
            {
                capValues.attributesValues = getValueWnd.attributesValues;

                txtValue.Text = capValues.attributesValues.ToString();
            }
        }

        private void CapacityWnd_Shown(object sender, EventArgs e)
        {
            // The property is public and can be set to null, so a fresh object is created here to
            // keep the reads below from failing.
            if (capValues == null)
            {
                capValues = new AutoLinePlusConfig.CapValues();
            }

            txtMinValue.Text = capValues.MinValue.ToString();
            txtMaxValue.Text = capValues.MaxValue.ToString();
            txtValue.Text = capValues.attributesValues.ToString();
            rbWithinRange.Checked = !capValues.IsOutofRange;
            rbOutofRange.Checked = capValues.IsOutofRange;
            ckbGrandTotalCap.Checked = capValues.IsGrandTotalCap;
            // The spinner keeps its designer default range, so an ID outside its Minimum..Maximum
            // throws on this assignment.
            ndCapacityExportID.Value = capValues.CapacityExportID;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtMinValue.Text) || string.IsNullOrWhiteSpace(txtMaxValue.Text) || string.IsNullOrWhiteSpace(ndCapacityExportID.Text))
            {
                MessageBox.Show("文本框不能为空");
                return;
            }

            int minValue;
            int maxValue;
            // TryParse also rejects values beyond int range, for example "3000000000", so no
            // overflow reaches capValues.
            if (!int.TryParse(txtMinValue.Text, out minValue) || !int.TryParse(txtMaxValue.Text, out maxValue))
            {
                MessageBox.Show("最小值和最大值必须是有效整数");
                return;
            }

            capValues.MinValue = minValue;
            capValues.MaxValue = maxValue;
            capValues.IsOutofRange = rbOutofRange.Checked;
            capValues.IsGrandTotalCap = ckbGrandTotalCap.Checked;
            capValues.CapacityExportID = (int)ndCapacityExportID.Value;

            // Setting DialogResult is what lets ShowDialog return OK to the caller; Close then
            // ends the modal loop.
            DialogResult = DialogResult.OK;

            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
