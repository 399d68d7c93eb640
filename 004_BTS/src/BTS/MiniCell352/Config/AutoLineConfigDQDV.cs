/*
 * Holds a configuration page where the user switches dQdV judging on or off and edits one numeric
 * threshold for each judging type in a two-column grid. SetConfig copies the switch and the stored
 * thresholds from _sysConfig into the checkbox and grid rows. GetConfig writes the checkbox state
 * and the parsed grid values back into _sysConfig.DicDQDVValue. OnApply blocks saving while any
 * value is blank and the checkbox is ticked. Meanwhile, cell validation rejects non-numeric input,
 * and the value column header shows a unit that depends on the selected row.
 */
namespace BTS.MiniCell352.Config
{
    using Common;
    using Common.BTSJudgOKNG;
    using Common.Resource;
    using System;
    using System.Collections;
    using System.Windows.Forms;

    public partial class AutoLineConfigDQDV : AutoLineConfigForm
    {
        public AutoLineConfigDQDV()
        {
            // RefreshLanguage runs after InitializeComponent so the localized header texts replace
            // the fixed ones set by the designer.
            this.InitializeComponent();
            this.RefreshLanguage();
        }

        private void chkPerformAutoJudg_CheckedChanged(object sender, EventArgs e)
        {
            this.chkPerformAutoJudg_Checked();
        }

        /// <summary>
        /// Ticked makes the value column editable on white cells; unticked makes it read-only on
        /// silver cells. SetConfig calls this directly because assigning Checked its current value
        /// raises no CheckedChanged.
        /// </summary>
        private void chkPerformAutoJudg_Checked()
        {
            if (this.checkBoxDQDV.Checked)
            {
                this.colCustomValue.ReadOnly = false;
                this.dataGridViewDQDV.DefaultCellStyle.BackColor = System.Drawing.Color.White;
            }
            else
            {
                this.colCustomValue.ReadOnly = true;
                this.dataGridViewDQDV.DefaultCellStyle.BackColor = System.Drawing.Color.Silver;
            }
        }

        /// <summary>
        /// Only the value column is checked. Empty or whitespace text passes here so that OnApply
        /// can report the blank row by name. Non-numeric text shows an error, and e.Cancel keeps
        /// the user in the cell.
        /// </summary>
        private void dataGridViewDQDV_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                dataGridViewDQDV.EndEdit();
                // Negative indexes belong to header cells, which hold no values.
                if ((e.RowIndex < 0) || (e.ColumnIndex < 0))
                {
                    return;
                }
                if (e.ColumnIndex == this.colCustomValue.Index)
                {
                    DataGridViewCell cell = this.dataGridViewDQDV.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    if (string.IsNullOrWhiteSpace(Convert.ToString(e.FormattedValue)))
                    {
                        return;
                    }
                    if (!ValueValidate.IsNumber(Convert.ToString(e.FormattedValue)))
                    {
                        MessageBox.Show(Resource.inputFormatErr);
                        e.Cancel = true;
                    }
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Chooses a unit by comparing the current row's type text with localized labels. For
        /// example, the time-interval row shows "(s)" and both AREADQDV rows show "(mv)". Other
        /// rows keep whatever header was set last. If there is no current cell, the exception is
        /// logged.
        /// </summary>
        private void dataGridViewDQDV_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                int rowIndex = this.dataGridViewDQDV.CurrentCell.RowIndex;
                if (this.dataGridViewDQDV.Rows[rowIndex].Cells[0].Value != null)
                {
                    string str2 = this.dataGridViewDQDV.Rows[rowIndex].Cells[0].Value.ToString();
                    if (str2 == Resource.dQdVTimeInterval)
                    {
                        this.colCustomValue.HeaderText = string.Format("{0}({1})", Resource.value, "s");
                    }
                    else if (str2 == ("AREADQDV1(" + Resource.volt + "<=)"))
                    {
                        this.colCustomValue.HeaderText = string.Format("{0}({1})", Resource.value, "mv");
                    }
                    else if (str2 == ("AREADQDV2(" + Resource.volt + ">)"))
                    {
                        this.colCustomValue.HeaderText = string.Format("{0}({1})", Resource.value, "mv");
                    }
                    this.dataGridViewDQDV.Invalidate();
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Values are written only while the checkbox is ticked, so an unticked page leaves earlier
        /// thresholds in the dictionary. TextToType maps each row label back to the key that
        /// SetConfig turned into text, and existing entries are overwritten. If a value fails to
        /// parse, the exception stops the loop and is logged, but rows already stored remain.
        /// </summary>
        public override void GetConfig()
        {
            try
            {
                base._sysConfig.bIsDQDV = this.checkBoxDQDV.Checked;
                if (this.checkBoxDQDV.Checked)
                {
                    foreach (DataGridViewRow row in (IEnumerable)this.dataGridViewDQDV.Rows)
                    {
                        DQDVJudgValue.type key = DQDVJudgValue.TextToType(row.Cells[this.colCustomType.Name].Value.ToString());
                        int num = int.Parse(row.Cells[this.colCustomValue.Name].Value.ToString());
                        base._sysConfig.DicDQDVValue[key] = num;
                    }
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        private void RefreshLanguage()
        {
            this.colCustomType.HeaderText = Resource.type;
            this.colCustomValue.HeaderText = Resource.value;
        }

        public override void SetConfig()
        {
            try
            {
                this.checkBoxDQDV.Checked = base._sysConfig.bIsDQDV;
                this.chkPerformAutoJudg_Checked();
                DQDVJudgValue.type[] dFDQDVType = null;
                // The type list, and so the set of grid rows, is chosen by the system's start
                // mode.
                if (base._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.Modee_NST60)
                {
                    dFDQDVType = DQDVJudgValue.DFDQDVType;
                }
                foreach (DQDVJudgValue.type type in dFDQDVType)
                {
                    this.dataGridViewDQDV.Rows.Add(new object[0]);
                    DataGridViewRow row = this.dataGridViewDQDV.Rows[this.dataGridViewDQDV.RowCount - 1];
                    row.Cells[this.colCustomType.Name].Value = DQDVJudgValue.Text(type);
                    // Types with no stored threshold get an empty value cell, which OnApply
                    // rejects while the checkbox is ticked.
                    if (base._sysConfig.DicDQDVValue.ContainsKey(type))
                    {
                        row.Cells[this.colCustomValue.Name].Value = base._sysConfig.DicDQDVValue[type];
                    }
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
        }

        /// <summary>
        /// Returns false at the first blank value and names its type in the message. An unticked
        /// checkbox always passes. Any exception is logged and also returns false.
        /// </summary>
        public override bool OnApply()
        {
            try
            {
                if (this.checkBoxDQDV.Checked)
                {
                    foreach (DataGridViewRow row in (IEnumerable)this.dataGridViewDQDV.Rows)
                    {
                        if ((row.Cells[this.colCustomValue.Name].Value == null)
                            || string.IsNullOrWhiteSpace(row.Cells[this.colCustomValue.Name].Value.ToString()))
                        {
                            MessageBox.Show(string.Format(Resource.JudgMessage1, row.Cells[this.colCustomType.Name].Value), Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
                return false;
            }
            return true;
        }
    }
}
