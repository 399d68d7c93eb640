/*
 * Dialog that shows a set of NC codes in a two-column grid, with a checkbox in column 0 and the
 * code in column 1, and writes the ticks back into a code-to-bool dictionary. The caller sets
 * DictNcCode before showing the form; the Shown handler builds the rows from it, and OK copies
 * each row's checkbox into the dictionary under its code. Restore default rebuilds the grid from
 * AutoLine.GetNcCodes and replaces the dictionary with a new one, so the caller should read
 * DictNcCode back after OK rather than keep its own reference.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Common;
using Common.Resource;
using AutoLine;

namespace BTS.MiniCell352.Config
{
    public partial class SelectNcCode : Form
    {
        public Dictionary<string, bool> DictNcCode
        {
            get { return _dictNcCode; }
            set
            {
                _dictNcCode = value;
            }
        }

        private Dictionary<string, bool> _dictNcCode = new Dictionary<string, bool>();

        public SelectNcCode()
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        /// <summary>
        /// Rows are built on Shown, so DictNcCode must be assigned before the form is shown; a null
        /// dictionary leaves the grid empty. The first row's code cell becomes the current cell.
        /// </summary>
        private void SelectNcCode_Shown(object sender, EventArgs e)
        {
            try
            {
                if (_dictNcCode != null)
                {
                    foreach (KeyValuePair<string, bool> keyChan in _dictNcCode)
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        int num = dGViewSelectNcCode.Rows.Add(row);
                        dGViewSelectNcCode.Rows[num].Cells[0].Value = keyChan.Value;
                        dGViewSelectNcCode.Rows[num].Cells[1].Value = keyChan.Key;
                    }
                    if (dGViewSelectNcCode.Rows.Count > 0)
                    {
                        dGViewSelectNcCode.CurrentCell = dGViewSelectNcCode.Rows[0].Cells[1];
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Resets each checkbox from the dictionary using its row's code. The indexer throws
        /// KeyNotFoundException if a row's code is missing from the dictionary.
        /// </summary>
        private void SetParamChecked()
        {
            if (_dictNcCode != null)
            {
                for (int i = 0; i < dGViewSelectNcCode.RowCount; i++)
                {
                    string key = dGViewSelectNcCode.Rows[i].Cells[1].Value.ToString();
                    dGViewSelectNcCode.Rows[i].Cells[0].Value = _dictNcCode[key];
                }
            }
        }

        private void btnXRestDef_Click(object sender, EventArgs e)
        {
            try
            {
                dGViewSelectNcCode.Rows.Clear();
                Dictionary<string, bool> dictNcCodeDefault = new Dictionary<string, bool>();
                // The new dictionary is empty, so a later OK adds each default code through
                // indexer assignment.
                _dictNcCode = new Dictionary<string, bool>();
                AutoLine.AutoLine.GetNcCodes(ref dictNcCodeDefault);
                foreach (KeyValuePair<string, bool> keyChan in dictNcCodeDefault)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    int num = dGViewSelectNcCode.Rows.Add(row);
                    dGViewSelectNcCode.Rows[num].Cells[0].Value = keyChan.Value;
                    dGViewSelectNcCode.Rows[num].Cells[1].Value = keyChan.Key;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btnXOK_Click(object sender, EventArgs e)
        {
            if (_dictNcCode != null)
            {
                for (int i = 0; i < dGViewSelectNcCode.RowCount; i++)
                {
                    string key = dGViewSelectNcCode.Rows[i].Cells[1].Value.ToString();
                    // The cast needs each checkbox cell to hold a bool, as set by Shown, restore
                    // default or select all.
                    _dictNcCode[key] = (bool)dGViewSelectNcCode.Rows[i].Cells[0].Value;
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnXCancle_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void RefreshLanguage()
        {
            chkSelected.HeaderText = Resource.select;
            ncCode.HeaderText = Resource.ncCode;
            btnXOK.Text = Resource.confirm;
            btnXCancle.Text = Resource.cancel;
            btnXRestDef.Text = Resource.RestDefault;
            this.Text = Resource.setNcCode;
        }

        private void MenuItemSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Any cell still being edited is committed before every checkbox is set to true,
                // and Refresh then repaints the grid.
                dGViewSelectNcCode.EndEdit();
                foreach (DataGridViewRow row in dGViewSelectNcCode.Rows)
                {
                    row.Cells[chkSelected.Name].Value = true;
                }
                dGViewSelectNcCode.Refresh();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemSelectAll_Click Exception:{0}", ex.Message));
                MessageBox.Show(ex.Message);
            }
        }

    }
}
