/*
 * A dialog where the user picks and orders file-name parts, previews the joined name and returns
 * the choice to the caller. Before the form is shown, the caller sets AllCustomFileNameTypee,
 * SelectCustomFileNameType, SaveFileNameMiddleLine and EnableEdit. Load turns these into grid
 * rows: first the caller's order with its checks, then, unchecked, any SystemSet type the caller
 * did not list. Each check change, row move or separator switch calls RefreshCustomName, which
 * rebuilds the preview from the checked rows, top to bottom. On OK with editing enabled, both
 * lists are refilled from the grid.
 */
using Common;
using Common.Resource;
using static Common.SystemSet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Steps
{
    public partial class BackupCustomName : Form
    {
        /// <summary>
        /// Row order for the grid; a list assigned through the property is cleared and refilled in
        /// place by btnOK_Click, so the caller sees the new order in its own object.
        /// </summary>
        private List<CustomFileNameType> _allCustomFileNameType = new List<CustomFileNameType>();
        /// <summary>
        /// Checked parts; on load a row is checked only when this list contains its type.
        /// </summary>
        private List<CustomFileNameType> _SelectCustomFileNameType = new List<CustomFileNameType>();
        /// <summary>
        /// True joins parts with "-", false with "_".
        /// </summary>
        private bool _SaveFileNameMiddleLine = true;
        /// <summary>
        /// When false, Load locks the grid, arrows and separator panel, EnableUpDownBtn returns
        /// early, and OK leaves the lists untouched.
        /// </summary>
        private bool _enableEdit = true;
        public BackupCustomName()
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        public List<CustomFileNameType> AllCustomFileNameTypee { get => _allCustomFileNameType; set => _allCustomFileNameType = value; }
        public List<CustomFileNameType> SelectCustomFileNameType { get => _SelectCustomFileNameType; set => _SelectCustomFileNameType = value; }
        public bool SaveFileNameMiddleLine { get => _SaveFileNameMiddleLine; set => _SaveFileNameMiddleLine = value; }
        public bool EnableEdit { get => _enableEdit; set => _enableEdit = value; }

        /// <summary>
        /// Replaces the designer captions with localized Resource strings; it must run after
        /// InitializeComponent so the controls exist.
        /// </summary>
        private void RefreshLanguage()
        {
            Text = Resource.customName;
            lblFileName.Text = Resource.fileName;
            colCheck.HeaderText = Resource.select;
            colParam.HeaderText = Resource.param;
            cbMiddleLine.Text = Resource.middleLine;
            cbDownLine.Text = Resource.downLine;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }

        private void BackupCustomName_Load(object sender, EventArgs e)
        {
            foreach (var item in AllCustomFileNameTypee)
            {
                dataGridViewFileName.Rows.Add();
                // Rows.Add appends, so the new row is at RowCount - 1.
                DataGridViewRow row = dataGridViewFileName.Rows[dataGridViewFileName.RowCount - 1];
                row.Cells[colParam.Name].Value = new CustomFileNameTypeItem(item);
                if (SelectCustomFileNameType.Contains(item))
                {
                    row.Cells[colCheck.Name].Value = true;
                }
                else
                {
                    row.Cells[colCheck.Name].Value = false;
                }
            }
            // Appends system-wide types the caller did not list, unchecked, so the user can still
            // add them to the name.
            foreach (var item in SystemSet.AllCustomFileNameType)
            {
                if (!AllCustomFileNameTypee.Contains(item))
                {
                    dataGridViewFileName.Rows.Add();
                    DataGridViewRow row = dataGridViewFileName.Rows[dataGridViewFileName.RowCount - 1];
                    row.Cells[colParam.Name].Value = new CustomFileNameTypeItem(item);
                    row.Cells[colCheck.Name].Value = false;
                }
            }

            // Both radio buttons sit in one panel, so checking one unchecks the other.
            if (SaveFileNameMiddleLine)
            {
                cbMiddleLine.Checked = true;
            }
            else
            {
                cbDownLine.Checked = true;
            }

            RefreshCustomName();
            EnableUpDownBtn();

            // Runs after EnableUpDownBtn so these disabled states are the final ones.
            if (!_enableEdit)
            {
                dataGridViewFileName.ReadOnly = true;
                btnUp.Enabled = false;
                btnDown.Enabled = false;
                panelSaveAsFileNameLine.Enabled = false;
            }
        }

        /// <summary>
        /// Joins the display text of each checked row in grid order. Example: rows A checked, B
        /// unchecked, C checked with "_" chosen gives "A_C". The separator is added only once
        /// fileName is non-blank, so there is no leading separator. A check cell with no value
        /// counts as unchecked. Errors are logged, not thrown.
        /// </summary>
        private void RefreshCustomName()
        {
            try
            {
                string fileName = string.Empty;
                string lineFlag = "-";
                if (cbDownLine.Checked)
                {
                    lineFlag = "_";
                }
                for (int i = 0; i < dataGridViewFileName.RowCount; i++)
                {
                    DataGridViewRow row = dataGridViewFileName.Rows[i];
                    if (row.Cells[colCheck.Name].Value != null)
                    {
                        if ((bool)row.Cells[colCheck.Name].Value)
                        {
                            if (!string.IsNullOrWhiteSpace(fileName))
                            {
                                fileName += lineFlag;
                            }
                            fileName += SystemSet.Text(((CustomFileNameTypeItem)row.Cells[colParam.Name].Value).T);
                        }
                    }
                }
                txtFileNameCustom.Text = fileName;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("dataGridViewFileName_CellValueChanged {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Moves the single selected row up by removing it and reinserting it at index - 1; for
        /// example, row 2 becomes row 1. The top row and multi-row selections are ignored.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewFileName.SelectedRows.Count != 1)
                {
                    return;
                }
                DataGridViewRow row = dataGridViewFileName.SelectedRows[0];
                int index = row.Index;
                if (index <= 0) return;
                dataGridViewFileName.Rows.Remove(row);
                dataGridViewFileName.Rows.Insert(index - 1, row);
                // Making the moved row current keeps the selection on it, so EnableUpDownBtn reads
                // its new index.
                dataGridViewFileName.CurrentCell = row.Cells[0];
                RefreshCustomName();
                EnableUpDownBtn();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("btnUp_Click {0}", ex.ToString()));
            }
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewFileName.SelectedRows.Count != 1)
                {
                    return;
                }
                DataGridViewRow row = dataGridViewFileName.SelectedRows[0];
                int index = row.Index;
                // The last row, at RowCount - 1, cannot move further down.
                if (index >= dataGridViewFileName.RowCount - 1) return;
                dataGridViewFileName.Rows.Remove(row);
                dataGridViewFileName.Rows.Insert(index + 1, row);
                dataGridViewFileName.CurrentCell = row.Cells[0];
                RefreshCustomName();
                EnableUpDownBtn();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("btnDown_Click {0}", ex.ToString()));
            }
        }

        private void dataGridViewFileName_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            RefreshCustomName();
        }

        private void cbMiddleLine_CheckedChanged(object sender, EventArgs e)
        {
            RefreshCustomName();
        }

        private void cbDownLine_CheckedChanged(object sender, EventArgs e)
        {
            RefreshCustomName();
        }

        /// <summary>
        /// Sets the arrows from the current row: Up is off on row 0 and Down is off on the last
        /// row. Example: with 5 rows and row 4 current, Up is on and Down is off. In read-only mode
        /// it does nothing, so the buttons disabled by Load stay off.
        /// </summary>
        private void EnableUpDownBtn()
        {
            try
            {
                if (!_enableEdit)
                {
                    return;
                }
                if (dataGridViewFileName.SelectedRows.Count != 1)//多选不允许调整
                {
                    btnUp.Enabled = btnDown.Enabled = false;
                    return;
                }
                if (dataGridViewFileName.CurrentCell.RowIndex == 0)
                {
                    btnUp.Enabled = false;
                }
                else
                {
                    btnUp.Enabled = true;
                }
                if (dataGridViewFileName.CurrentCell.RowIndex == dataGridViewFileName.RowCount - 1)
                {
                    btnDown.Enabled = false;
                }
                else
                {
                    btnDown.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("dataGridViewFileName_SelectionChanged {0}", ex.ToString()));
            }
        }

        private void dataGridViewFileName_SelectionChanged(object sender, EventArgs e)
        {
            EnableUpDownBtn();
        }

        /// <summary>
        /// Rebuilds both caller lists from the grid's current row order. The Contains checks keep
        /// each type only once.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (_enableEdit)
            {
                AllCustomFileNameTypee.Clear();
                SelectCustomFileNameType.Clear();
                foreach (DataGridViewRow row in dataGridViewFileName.Rows)
                {
                    CustomFileNameType type = ((CustomFileNameTypeItem)row.Cells[colParam.Name].Value).T;
                    if (!AllCustomFileNameTypee.Contains(type))
                    {
                        AllCustomFileNameTypee.Add(type);
                    }

                    if (row.Cells[colCheck.Name].Value != null)
                    {
                        if ((bool)row.Cells[colCheck.Name].Value)
                        {
                            if (!SelectCustomFileNameType.Contains(type))
                            {
                                SelectCustomFileNameType.Add(type);
                            }
                        }
                    }
                }
                // Only the middle-line choice is stored; false means "_".
                SaveFileNameMiddleLine = cbMiddleLine.Checked;
            }
            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Closes without changing the caller's lists or separator flag.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Wraps a CustomFileNameType so the grid cell shows SystemSet.Text through ToString, while
        /// RefreshCustomName and btnOK_Click can still read the raw type through T.
        /// </summary>
        private class CustomFileNameTypeItem
        {
            public CustomFileNameType T { get; private set; }
            public CustomFileNameTypeItem(CustomFileNameType t)
            {
                this.T = t;
            }
            public override string ToString()
            {
                return SystemSet.Text(T);
            }
        }
    }
}
