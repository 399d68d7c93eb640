/*
 * A dialog for editing a list of DOD percentages in a one-column grid. The caller sets ListDod
 * before showing it, and load writes each value into its own row. Cell validation rejects
 * non-numeric text. OK rebuilds ListDod from the grid, dropping blanks and duplicates, and closes
 * with DialogResult.OK only if at least one value remains. Cancel closes without touching ListDod.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace BTS.CurrentView
{
    public partial class RssDod : Form
    {
        private List<double> _listDod = new List<double>();
        public List<double> ListDod
        {
            get { return _listDod; }
            set { _listDod = value; }
        }
        public RssDod()
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
        }
        private void RefreshLanguage()
        {
            this.Text = "DOD";
            this.colDod.HeaderText = string.Format("DOD(%)");
            this.btnOK.Text = Common.Resource.Resource.ok;
            this.btnCancel.Text = Common.Resource.Resource.cancel;
        }
        private void RssTemp_Load(object sender, EventArgs e)
        {
            try
            {
                foreach (var temp in this._listDod)
                {
                    this.dataGridView1.Rows.Add();
                    // The added row sits just above the grid's trailing new row, hence RowCount -
                    // 2. Values are rounded to two decimals and trailing zeros are trimmed: 12.5
                    // gives "12.50", then "12.5"; 20 gives "20.00", then "20.", then "20".
                    this.dataGridView1.Rows[this.dataGridView1.RowCount - 2].Cells[this.colDod.Index].Value = temp.ToString("F2").TrimEnd('0').TrimEnd('.');
                }
            }

            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("RssTemp_Load {0}", ex.ToString()));

            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // A new list replaces the old one, so a reference the caller took before opening
                // the dialog keeps the old values; read ListDod again after OK.
                this._listDod = new List<double>();
                foreach (DataGridViewRow row in this.dataGridView1.Rows)
                {
                    if (row.Cells[this.colDod.Index].Value != null)
                    {
                        string strRssDod = row.Cells[this.colDod.Index].Value.ToString();
                        if (string.IsNullOrWhiteSpace(strRssDod))
                        {
                           continue;
                        }
                        double rssDod = 0.00f;
                        // Parsing uses the current culture, and text that fails to parse is stored
                        // as 0.
                        double.TryParse(strRssDod, out rssDod);
                      
                        // Duplicates keep the position of their first appearance; for example,
                        // rows 10, 20, 10 give [10, 20].
                        if (!this._listDod.Contains(rssDod))
                        {
                            this._listDod.Add(rssDod);
                        }
                    }
                }
                // With no usable value, the message appears and the dialog stays open.
                if (this._listDod.Count <= 0)
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.empty, "DOD"));
                    return;
                }
                this.Close();
                this.DialogResult = DialogResult.OK;
              
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("btnOK_Click {0}", ex.ToString()));

            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();

            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("btnCancel_Click {0}", ex.ToString()));

            }
        }

        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                string value = (string)e.FormattedValue;
                if (string.IsNullOrWhiteSpace(value))
                {
                    return;
                }
                if (!Common.ValueValidate.IsNumber(value))
                {
                    MessageBox.Show(Common.Resource.Resource.inputFormatErr);
                    // Cancelling keeps the focus in the cell until the entry is a number or
                    // cleared; blank cells pass here and are skipped on OK.
                    e.Cancel = true;
                }
              
            }

            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("dataGridView1_CellValidating {0}", ex.ToString()));

            }
        }
    }
}
