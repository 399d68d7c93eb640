/*
 * Lets the user edit up to three temperature sections of a Common.TempFlow in a grid. Load copies
 * the held TempFlow into the rows, converting temperatures to display units, and OK checks and
 * parses the rows back into a fresh TempFlow that replaces the held one only when every row
 * succeeds. The caller sets TempFloww and EnableEdit before showing the form and reads TempFloww
 * after it closes with DialogResult.OK. The three grid handlers work together: commits are forced
 * as soon as a cell is dirty, so picking an interval type updates the unit shown in the value
 * column header at once.
 */
using Common.Resource;
using CommonCtrl;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Steps
{
    public partial class TempFlowWnd : Form
    {
        /// <summary>
        /// Fixed number of grid rows; list items beyond this count are neither shown nor kept after
        /// OK.
        /// </summary>
        private const int MAX_ROWS = 3;

        /// <summary>
        /// Read only in Load, so it must be set before the form is shown; changing it later has no
        /// effect.
        /// </summary>
        public bool EnableEdit { get; set; }

        private Common.TempFlow _tempFlow = new Common.TempFlow();
        /// <summary>
        /// Holds the object passed in and, after OK, a new instance, so references taken before OK
        /// keep the old data. A null value is accepted and Load then leaves the rows empty.
        /// </summary>
        public Common.TempFlow TempFloww
        {
            get { return _tempFlow; }
            set { _tempFlow = value; }
        }

        public TempFlowWnd()
        {
            InitializeComponent();
            Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
        }

        /// <summary>
        /// Replaces the designer header texts with localized resource strings; the value header is
        /// rewritten again later with a unit suffix by the grid handlers.
        /// </summary>
        private void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.TempFlow;
            colTempIndex.HeaderText = Common.Resource.Resource.tempSection;
            colTempL.HeaderText = Common.Resource.Resource.tempL + "(℃)";
            colTempH.HeaderText = Common.Resource.Resource.tempH + "(℃)";
            colType.HeaderText = Common.Resource.Resource.IntervalType;
            colValue.HeaderText = Common.Resource.Resource.SetValue;
            colAuxID.HeaderText = Common.Resource.Resource.auxChlID;
            colDevID.HeaderText = Common.Resource.Resource.devID;
            colUnitID.HeaderText = Common.Resource.Resource.unitID;
            colChlID.HeaderText = Common.Resource.Resource.chlID;
            btnOK.Text = Common.Resource.Resource.ok;
            btnCancel.Text = Common.Resource.Resource.cancel;

            dataGridViewLimitTextBoxColumn1.HeaderText = Common.Resource.Resource.tempSection;
            dataGridViewLimitTextBoxColumn2.HeaderText = Common.Resource.Resource.tempL;
            dataGridViewLimitTextBoxColumn3.HeaderText = Common.Resource.Resource.tempH;
            dataGridViewLimitTextBoxColumn4.HeaderText = Common.Resource.Resource.Settings;
            dataGridViewLimitTextBoxColumn5.HeaderText = Common.Resource.Resource.auxChlID;
        }

        /// <summary>
        /// Rows exist only from here on, numbered 1 to MAX_ROWS in the read-only section column.
        /// </summary>
        private void TempFlowWnd_Load(object sender, EventArgs e)
        {
            this.dataGridView1.RowCount = MAX_ROWS;
            for (int i = 0; i < MAX_ROWS; i++)
            {
                dataGridView1.Rows[i].Cells[colTempIndex.Index].Value = (i + 1);
            }

            // The combo items are added before any row is filled, so the type text written into
            // each cell below matches one of the items.
            colType.Items.Add(Common.TempFlowItem.Text(Common.TempFlowItem.type.Const));
            colType.Items.Add(Common.TempFlowItem.Text(Common.TempFlowItem.type.Increment));

            if(_tempFlow != null)
            {
                // With five list items only rows 1–3 are filled; with one item, rows 2 and 3 keep
                // just their section number.
                for(int i = 0; i < Math.Min(MAX_ROWS, _tempFlow.ListItem.Count); i++)
                {
                    var dataRow = dataGridView1.Rows[i];
                    var flowItem = _tempFlow.ListItem[i];
                    // Temperatures are stored in the base unit and shown converted through
                    // SystemUnit; OK converts them back with ToBaseValue.
                    dataRow.Cells[colTempL.Index].Value = Common.SystemUnit.ToDisplayValue(flowItem.TempL, Common.Unit.UnitIndex.Temp);
                    dataRow.Cells[colTempH.Index].Value = Common.SystemUnit.ToDisplayValue(flowItem.TempH, Common.Unit.UnitIndex.Temp);
                    dataRow.Cells[colType.Index].Value = Common.TempFlowItem.Text(flowItem.T);
                    dataRow.Cells[colValue.Index].Value = flowItem.Value;
                    dataRow.Cells[colAuxID.Index].Value = flowItem.AuxID;
                    dataRow.Cells[colDevID.Index].Value = flowItem.DevID;
                    dataRow.Cells[colUnitID.Index].Value = flowItem.UnitID;
                    dataRow.Cells[colChlID.Index].Value = flowItem.ChlID;
                }
            }

            // The grid becomes read-only and OK is disabled, but Cancel can still close the form.
            if(!EnableEdit)
            {
                dataGridView1.ReadOnly = true;
                btnOK.Enabled = false;
            }

            // No cell is current when the form opens, so EditOnEnter does not start editing the
            // first cell at once.
            dataGridView1.CurrentCell = null;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Builds a new TempFlow from the grid and returns without touching _tempFlow when a check
        /// fails or parsing throws.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                Common.TempFlow tempFlow = new Common.TempFlow();
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    var dataRow = dataGridView1.Rows[i];
                    // A row is skipped only when all eight data cells are empty, so untouched rows
                    // add nothing to the list. A row with any value must have all of them.
                    if (!IsEmpty(dataRow.Cells[colTempH.Index])
                        || !IsEmpty(dataRow.Cells[colTempL.Index])
                        || !IsEmpty(dataRow.Cells[colType.Index])
                        || !IsEmpty(dataRow.Cells[colValue.Index])
                        || !IsEmpty(dataRow.Cells[colAuxID.Index])
                        || !IsEmpty(dataRow.Cells[colDevID.Index])
                        || !IsEmpty(dataRow.Cells[colUnitID.Index])
                        || !IsEmpty(dataRow.Cells[colChlID.Index]))
                    {
                        Common.TempFlowItem flowItem = new Common.TempFlowItem();

                        if(IsEmpty(dataRow.Cells[colTempL.Index]))
                        {
                            // The message gets the 1-based section number and the column's current
                            // header text, which for the value column may carry a unit suffix.
                            // Only the first missing field is reported.
                            MessageBox.Show(string.Format(Resource2.SectionEmpty, i + 1, colTempL.HeaderText));
                            return;
                        }

                        if (IsEmpty(dataRow.Cells[colTempH.Index]))
                        {
                            MessageBox.Show(string.Format(Resource2.SectionEmpty, i + 1, colTempH.HeaderText));
                            return;
                        }

                        if (IsEmpty(dataRow.Cells[colType.Index]))
                        {
                            MessageBox.Show(string.Format(Resource2.SectionEmpty, i + 1, colType.HeaderText));
                            return;
                        }

                        if (IsEmpty(dataRow.Cells[colValue.Index]))
                        {
                            MessageBox.Show(string.Format(Resource2.SectionEmpty, i + 1, colValue.HeaderText));
                            return;
                        }

                        if (IsEmpty(dataRow.Cells[colDevID.Index]))
                        {
                            MessageBox.Show(string.Format(Resource2.SectionEmpty, i + 1, colDevID.HeaderText));
                            return;
                        }

                        if (IsEmpty(dataRow.Cells[colUnitID.Index]))
                        {
                            MessageBox.Show(string.Format(Resource2.SectionEmpty, i + 1, colUnitID.HeaderText));
                            return;
                        }

                        if (IsEmpty(dataRow.Cells[colChlID.Index]))
                        {
                            MessageBox.Show(string.Format(Resource2.SectionEmpty, i + 1, colChlID.HeaderText));
                            return;
                        }

                        if (IsEmpty(dataRow.Cells[colAuxID.Index]))
                        {
                            MessageBox.Show(string.Format(Resource2.SectionEmpty, i + 1, colAuxID.HeaderText));
                            return;
                        }


                        // Parse failures throw and are caught below. This covers text that is not
                        // a number, and byte IDs above 255 or below 0. Items are added in row
                        // order with no gaps, so filling rows 1 and 3 gives a two-item list.
                        flowItem.TempL = (float)Common.SystemUnit.ToBaseValue(dataRow.Cells[colTempL.Index].Value.ToString(), Common.Unit.UnitIndex.Temp);
                        flowItem.TempH = (float)Common.SystemUnit.ToBaseValue(dataRow.Cells[colTempH.Index].Value.ToString(), Common.Unit.UnitIndex.Temp);
                        flowItem.T = Common.TempFlowItem.TextToType(dataRow.Cells[colType.Index].Value.ToString());
                        flowItem.Value = float.Parse(dataRow.Cells[colValue.Index].Value.ToString());
                        flowItem.AuxID = byte.Parse(dataRow.Cells[colAuxID.Index].Value.ToString());
                        flowItem.DevID = byte.Parse(dataRow.Cells[colDevID.Index].Value.ToString());
                        flowItem.UnitID = byte.Parse(dataRow.Cells[colUnitID.Index].Value.ToString());
                        flowItem.ChlID = byte.Parse(dataRow.Cells[colChlID.Index].Value.ToString());

                        tempFlow.ListItem.Add(flowItem);
                    }
                }

                // _tempFlow is replaced only here, after every non-empty row has been parsed.
                _tempFlow = tempFlow;
                Close();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // The full exception goes to the log, and only its message is shown to the user.
                Common.LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Both null and whitespace-only text count as empty, so "  " is empty while "0" is not.
        /// </summary>
        private bool IsEmpty(DataGridViewCell cell)
        {
            if (cell.Value == null || string.IsNullOrWhiteSpace(cell.Value.ToString()))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// colValue has one header for all rows, so it shows the unit for the interval type of the
        /// row that holds the current cell. A row with no type selected leaves the previous header
        /// in place.
        /// </summary>
        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.CurrentCell == null) return;
                var dataRow = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex];

                if (dataRow.Cells[colType.Index].Value == null || string.IsNullOrWhiteSpace(dataRow.Cells[colType.Index].Value.ToString()))
                {
                    return;
                }

                // TextToType maps the combo text back to the enum, and UnitStr gives the unit
                // placed in parentheses after the header.
                Common.TempFlowItem.type flowType = Common.TempFlowItem.TextToType(dataRow.Cells[colType.Index].Value.ToString());
                colValue.HeaderText = Common.Resource.Resource.SetValue + "(" + Common.TempFlowItem.UnitStr(flowType) + ")";
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Fires for every committed cell, but only changes to the type column update the header.
        /// Negative indexes, which do not refer to a data cell, are ignored.
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0)
                {
                    return;
                }

                if (e.ColumnIndex != colType.Index)
                {
                    return;
                }

                // If the type cell's value is null, ToString throws; the exception is only logged
                // and the header stays unchanged.
                Common.TempFlowItem.type flowType = Common.TempFlowItem.TextToType(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString());
                colValue.HeaderText = Common.Resource.Resource.SetValue + "(" + Common.TempFlowItem.UnitStr(flowType) + ")"; ;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Each edit is committed as soon as the cell becomes dirty. Without this, a combo
        /// selection would not raise CellValueChanged until the cell loses focus, so the header
        /// unit would lag behind.
        /// </summary>
        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.IsCurrentCellDirty)
                {
                    dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
    }
}
