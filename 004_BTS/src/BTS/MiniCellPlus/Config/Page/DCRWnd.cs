/*
 * Edits a DCRValues object in a dialog. The Shown event calls LoadPageWnd, which fills in any
 * missing entries and copies the range, the range mode, the export ID and four attribute rows into
 * the controls. Double-clicking a value cell opens Get_ValueWnd on that row's
 * GetResultAttributesValues, which is edited in place and written back to the cell. On OK the
 * inputs are checked, then SaveParame copies the controls back into dcrValues before the dialog
 * closes with DialogResult.OK. Callers set dcrValues before showing the form and read it
 * afterwards.
 */
using Common.AutoLinePlusConfig;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace BTS.MiniCellPlus.Config.Page
{
    public partial class DCRWnd : Form
    {
        #region Attribute
        /// <summary>
        /// DCR数据
        /// </summary>
        public DCRValues dcrValues { get; set; } = new DCRValues();
        #endregion
        #region LocalMethod
        public DCRWnd()
        {
            InitializeComponent();
            Icon = Common.ProgramImage.Icon;
        }
        private void DCRWnd_Shown(object sender, EventArgs e)
        {
            LoadPageWnd();
        }
        /// <summary>
        /// Can be called again to reload. A null dcrValues or dictionary is replaced, so the grid
        /// always ends up with four rows in the fixed order Time, V, DCIR, ACIR.
        /// </summary>
        public void LoadPageWnd()
        {
            if (dcrValues == null)
            {
                this.dcrValues = new DCRValues();
            }
            if (this.dcrValues.dcrAttributesValues == null)
            {
                this.dcrValues.dcrAttributesValues = new Dictionary<DCRAttributes, Common.AutoLinePlusConfig.GetResultAttributesValues>();

            }
            //Time
            if (!this.dcrValues.dcrAttributesValues.ContainsKey(DCRAttributes.r1Time))
            {
                // Only absent keys are filled in, so values the caller already set are kept.
                this.dcrValues.dcrAttributesValues[DCRAttributes.r1Time] = new Common.AutoLinePlusConfig.GetResultAttributesValues();
            }
            //V
            if (!this.dcrValues.dcrAttributesValues.ContainsKey(DCRAttributes.r1V))
            {
                // The V and ACIR defaults start with stepsNumber 2, while Time and DCIR use the
                // type's own defaults.
                this.dcrValues.dcrAttributesValues[DCRAttributes.r1V] = new Common.AutoLinePlusConfig.GetResultAttributesValues()
                {
                    stepsNumber = 2
                };
            }
            //DC_IR
            if (!this.dcrValues.dcrAttributesValues.ContainsKey(DCRAttributes.r1DCIR))
            {
                this.dcrValues.dcrAttributesValues[DCRAttributes.r1DCIR] = new Common.AutoLinePlusConfig.GetResultAttributesValues();
            }
            //AC_IR
            if (!this.dcrValues.dcrAttributesValues.ContainsKey(DCRAttributes.r1ACIR))
            {
                this.dcrValues.dcrAttributesValues[DCRAttributes.r1ACIR] = new Common.AutoLinePlusConfig.GetResultAttributesValues()
                {
                    stepsNumber = 2
                };
            }

            // Clearing first keeps repeated loads from stacking duplicate rows. Each row holds the
            // dictionary's own object, so edits made through the grid change that object directly.
            this.dataGridViewDCR.Rows.Clear();
            this.dataGridViewDCR.Rows.Add(DCRAttributes.r1Time, this.dcrValues.dcrAttributesValues[DCRAttributes.r1Time]);
            this.dataGridViewDCR.Rows.Add(DCRAttributes.r1V, this.dcrValues.dcrAttributesValues[DCRAttributes.r1V]);
            this.dataGridViewDCR.Rows.Add(DCRAttributes.r1DCIR, this.dcrValues.dcrAttributesValues[DCRAttributes.r1DCIR]);
            this.dataGridViewDCR.Rows.Add(DCRAttributes.r1ACIR, this.dcrValues.dcrAttributesValues[DCRAttributes.r1ACIR]);

            this.txtMinValue.Text = this.dcrValues.MinValue.ToString();
            this.txtMaxValue.Text = this.dcrValues.MaxValue.ToString();
            this.rbWithinRange.Checked = !this.dcrValues.IsOutofRange;
            this.rbOutofRange.Checked = this.dcrValues.IsOutofRange;
            // NumericUpDown throws if the value lies outside its Minimum to Maximum range, which
            // the designer leaves at the default 0 to 100.
            this.ndDCIRExportID.Value = this.dcrValues.DCIRExportID;
        }

        /// <summary>
        /// btnOK_Click runs this only after both range texts parse as int, so the conversions here
        /// succeed on that path. The dictionary is rebuilt from the grid rows, so any key without a
        /// row is dropped.
        /// </summary>
        public void SaveParame()
        {
            this.dcrValues.MinValue = Convert.ToInt32(this.txtMinValue.Text);
            this.dcrValues.MaxValue = Convert.ToInt32(this.txtMaxValue.Text);
            this.dcrValues.DCIRExportID = (int)this.ndDCIRExportID.Value;
            this.dcrValues.IsOutofRange = this.rbOutofRange.Checked;
            // Clearing is safe here because the row values still live in the grid cells.
            this.dcrValues.dcrAttributesValues.Clear();
            for (int i = 0; i < this.dataGridViewDCR.Rows.Count; i++)
            {
                // The attribute cell holds the DCRAttributes value that LoadPageWnd added, so the
                // cast gives back the original key.
                DCRAttributes key = (DCRAttributes)this.dataGridViewDCR.Rows[i].Cells[this.colDcrAttributes.Index].Value;

                Common.AutoLinePlusConfig.GetResultAttributesValues value = this.dataGridViewDCR.Rows[i].Cells[this.colDCRValues.Index].Value
                    as Common.AutoLinePlusConfig.GetResultAttributesValues;
                this.dcrValues.dcrAttributesValues[key] = value;

            }
        }
        #endregion
        #region UIMethod
        /// <summary>
        /// Only a double-click on a value-column cell opens the editor. With no current cell, or on
        /// the attribute column, nothing happens.
        /// </summary>
        private void dataGridViewDCR_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var current = this.dataGridViewDCR.CurrentCell;
            if (current == null)
            {
                return;
            }
            if (current.ColumnIndex != this.colDCRValues.Index)
            {
                return;
            }
            Get_ValueWnd wnd = new Get_ValueWnd();
            wnd.attributesValues = current.Value as Common.AutoLinePlusConfig.GetResultAttributesValues;
            // The dialog changes the object it was given, and only when OK is pressed. Assigning
            // it back keeps the cell referring to the edited object.
            if (wnd.ShowDialog() == DialogResult.OK)
            {
                current.Value = wnd.attributesValues;
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(this.txtMinValue.Text)
                || string.IsNullOrWhiteSpace(this.txtMaxValue.Text)
                || string.IsNullOrWhiteSpace(this.ndDCIRExportID.Text))
            {
                MessageBox.Show("文本框不能为空");
                return;
            }
            int minValue, maxValue;
            // For example, "10" and "20" pass, but "3.5" fails the int parse, so nothing is saved.
            if (!int.TryParse(this.txtMinValue.Text, out minValue)
                || !int.TryParse(this.txtMaxValue.Text, out maxValue))
            {
                MessageBox.Show("请输入整数");
                return;
            }
            // Saving happens before DialogResult is set, so a caller that sees OK reads the
            // updated dcrValues.
            SaveParame();
            DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// Without a DialogResult, ShowDialog returns Cancel and SaveParame does not run. Value
        /// edits already made through Get_ValueWnd have still changed the shared objects.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

    }
}
