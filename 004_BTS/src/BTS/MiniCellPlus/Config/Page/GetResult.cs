/*
 * Edits how test results are obtained: a method picked from a drop-down, integer OK and
 * not-started result codes, and a grid of custom rules, all held in the shared _configPlus object.
 * LoadPageWnd first fills the drop-downs and then copies the stored values into the controls.
 * VerifyParameIsLegal checks the controls, and SaveParame writes them back, rebuilding the custom
 * rule list from scratch. Each grid row pairs a check type with a process-type distinction, an NG
 * result code and a value object whose type must match the check type. Double-clicking the value
 * cell opens the editor for that type, and picking a different check type clears the value.
 */
using Common;
using Common.AutoLinePlusConfig;
using Common.Resource;
using OperaDataGridView = Common.OperaDataGridView;
using System;
using System.Linq;
using System.Windows.Forms;
using static Common.AutoLinePlusConfig.MethodOfObta;

namespace BTS.MiniCellPlus.Config.Page
{
    public partial class GetResult : PageBasisWnd
    {
        public GetResult()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every failed check throws, and the catch below logs the full exception, shows its
        /// message and returns false, so only the first problem found is reported. Rows are checked
        /// in grid order.
        /// </summary>
        public override bool VerifyParameIsLegal()
        {
            try
            {
                // Both boxes are set to integer input in the designer, so only emptiness is tested
                // here; SaveParame later converts their text with Convert.ToInt32.
                if (string.IsNullOrWhiteSpace(txtOKJudgResult.Text))
                {
                    throw new Exception(Resource.OkDeterminationResultCanNotBeEmpty);
                }
                if (string.IsNullOrWhiteSpace(txtDecisionResultNotStarted.Text))
                {
                    throw new Exception("未启动判定结果 不能为空");
                }

                foreach (DataGridViewRow dr in dataGridViewGetResCustomize.Rows)
                {
                    // Rows whose check-type cell is null are skipped, as SaveParame also skips
                    // them, so such a row never reaches the saved list.
                    if (dr.Cells[colCheckTypeName.Index].Value != null)
                    {
                        CustomGetResults.CheckTypeName checkTypeName = CustomGetResults.TextToCheckTypeName(dr.Cells[colCheckTypeName.Index].Value.ToString());
                        // EditedFormattedValue is read so that a choice still open in the cell
                        // editor counts, not only committed cell values.
                        if (string.IsNullOrWhiteSpace(dr.Cells[colDiffeProcessTypes.Index].EditedFormattedValue.ToString()))
                        {
                            throw new Exception("区分工艺 不能为空");
                        }
                        int ngResult;
                        // Non-numeric text fails here as well as blank text, with the same
                        // message.
                        if (!int.TryParse(dr.Cells[colNGJudgResult.Index].EditedFormattedValue.ToString(), out ngResult))
                        {
                            throw new Exception("判断结果 不能为空");
                        }

                        // A null value, such as one cleared after the check type changed, fails
                        // the is test just as an object of the wrong type does. Check types other
                        // than these four get no value check.
                        object objValues = dr.Cells[colValue.Index].Value;
                        if (checkTypeName == CustomGetResults.CheckTypeName.DCR)
                        {
                            if (!(objValues is DCRValues))
                            {
                                throw new Exception("取值 不能为空");
                            }
                        }
                        else if (checkTypeName == CustomGetResults.CheckTypeName.Voltage)
                        {
                            if (!(objValues is VoltageValues))
                            {
                                throw new Exception("取值 不能为空");
                            }
                        }
                        else if (checkTypeName == CustomGetResults.CheckTypeName.Cap)
                        {
                            if (!(objValues is CapValues))
                            {
                                throw new Exception("取值 不能为空");
                            }
                        }
                        else if (checkTypeName == CustomGetResults.CheckTypeName.StepNum)
                        {
                            if (!(objValues is StepNumValues))
                            {
                                throw new Exception("取值 不能为空");
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(Resource.GettingResultsConfiguration + ": " + ex.ToString());
                MessageBox.Show(Resource.GettingResultsConfiguration + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces the designer texts with localized resource strings; the value column header
        /// keeps its fixed text.
        /// </summary>
        public override void ShowHide()
        {
            grpMethodOfObta.Text = Resource.MethodOfObtaining;
            lblMethodOfObta.Text = Resource.ObtainingTestResults;
            grpCustomize.Text = Resource.custom;
            lblOKJudgResult.Text = Resource.OkDeterminationResult;
            lblDecisionResultNotStarted.Text = Resource.DoesNotStartJudgingResults;
            colCheckTypeName.HeaderText = Resource.CheckTheTypeName;
            colDiffeProcessTypes.HeaderText = Resource.ToDistinguishTheTypeOfProcess;
            colNGJudgResult.HeaderText = Resource.NgJudgmentResult;
            colValue.HeaderText = "取值";


        }

        public override void LoadPageWnd()
        {
            // The combo columns must hold their item texts before cells get values, since
            // DataGridView raises a data error when a combo cell's value is not among its items.
            InitLoadcmb();
            txtOKJudgResult.Text = _configPlus.OKJudgResult.ToString();
            txtDecisionResultNotStarted.Text = _configPlus.DecisionResultNotStarted.ToString();
            // Clearing first keeps a repeated load from appending the stored rules a second time.
            dataGridViewGetResCustomize.Rows.Clear();
            foreach (CustomGetResultsParameter customGetRes in _configPlus.listcustomGetResultsParameters)
            {
                // Rows.Add() returns the index of the new row. Each stored parameter becomes one
                // row, and only the value object that matches its check type goes into the value
                // cell.
                int index = dataGridViewGetResCustomize.Rows.Add();
                dataGridViewGetResCustomize.Rows[index].Cells[colCheckTypeName.Index].Value = CustomGetResults.CheckTypeNameText(customGetRes.checkTypeName);
                dataGridViewGetResCustomize.Rows[index].Cells[colDiffeProcessTypes.Index].Value = CustomGetResults.DiffeProcessTypesText(customGetRes.DistProcessType);
                dataGridViewGetResCustomize.Rows[index].Cells[colNGJudgResult.Index].Value = customGetRes.NgjudgmentResult;

                if (customGetRes.checkTypeName == CustomGetResults.CheckTypeName.DCR)
                {
                    dataGridViewGetResCustomize.Rows[index].Cells[colValue.Index].Value = customGetRes.dcrValues;
                }
                else if (customGetRes.checkTypeName == CustomGetResults.CheckTypeName.Voltage)
                {
                    dataGridViewGetResCustomize.Rows[index].Cells[colValue.Index].Value = customGetRes.voltageValues;
                }
                else if (customGetRes.checkTypeName == CustomGetResults.CheckTypeName.Cap)
                {
                    dataGridViewGetResCustomize.Rows[index].Cells[colValue.Index].Value = customGetRes.capValues;
                }
                else if (customGetRes.checkTypeName == CustomGetResults.CheckTypeName.StepNum)
                {
                    dataGridViewGetResCustomize.Rows[index].Cells[colValue.Index].Value = customGetRes.stepNumValues;
                }
            }
        }

        /// <summary>
        /// The process-type choices depend on the status progress list: if any entry passes
        /// IsPrediction_yu, the Prediction list is offered, otherwise the NoPrediction list. Every
        /// check-type enum value is offered, in enum order.
        /// </summary>
        private void InitLoadcmb()
        {
            cmbMethodOfObta.Items.Clear();
            foreach (MethodOfObta.GetResult getRes in _configPlus.listGetResult)
            {
                cmbMethodOfObta.Items.Add(GetResultText(getRes));
            }
            // With the DropDownList style, setting Text selects the matching item, which raises
            // SelectedIndexChanged and so sets whether the custom group is visible.
            cmbMethodOfObta.Text = GetResultText(_configPlus.GetResultMethodOfObta);

            colCheckTypeName.Items.Clear();
            foreach (CustomGetResults.CheckTypeName checkName in Enum.GetValues(typeof(CustomGetResults.CheckTypeName)))
            {
                colCheckTypeName.Items.Add(CustomGetResults.CheckTypeNameText(checkName));
            }
            colDiffeProcessTypes.Items.Clear();
            // Count() > 0 here only tests whether at least one entry matches.
            if (_configPlus.listalStatusProgress.Where(f => LineStatusProgress.IsPrediction_yu(f)).Count() > 0)
            {
                foreach (CustomGetResults.DiffeProcessTypes distProcessTyp in CustomGetResults.DiffeProcessTypes_Prediction)
                {
                    colDiffeProcessTypes.Items.Add(CustomGetResults.DiffeProcessTypesText(distProcessTyp));
                }
            }
            else
            {
                foreach (CustomGetResults.DiffeProcessTypes distProcessTyp in CustomGetResults.DiffeProcessTypes_NoPrediction)
                {
                    colDiffeProcessTypes.Items.Add(CustomGetResults.DiffeProcessTypesText(distProcessTyp));
                }
            }
        }

        /// <summary>
        /// Expected to run after VerifyParameIsLegal succeeds. Convert.ToInt32 throws on empty or
        /// non-numeric text, so calling it without that check can fail partway, after some fields
        /// are already overwritten.
        /// </summary>
        public override void SaveParame()
        {
            _configPlus.GetResultMethodOfObta = MethodOfObta.TextToGetResult(cmbMethodOfObta.Text);
            _configPlus.OKJudgResult = Convert.ToInt32(txtOKJudgResult.Text);
            _configPlus.DecisionResultNotStarted = Convert.ToInt32(txtDecisionResultNotStarted.Text);
            // The stored list is replaced wholesale in grid row order. A rule deleted in the grid
            // is gone after saving.
            _configPlus.listcustomGetResultsParameters.Clear();
            foreach (DataGridViewRow dr in dataGridViewGetResCustomize.Rows)
            {
                if (dr.Cells[colCheckTypeName.Index].Value != null)
                {
                    CustomGetResultsParameter customGetResultsParameter = new CustomGetResultsParameter();
                    customGetResultsParameter.checkTypeName = CustomGetResults.TextToCheckTypeName(dr.Cells[colCheckTypeName.Index].Value.ToString());
                    customGetResultsParameter.DistProcessType = CustomGetResults.TextToDiffeProcessTypes(dr.Cells[colDiffeProcessTypes.Index].EditedFormattedValue.ToString());
                    // The edited text is read, as in validation, which only accepts integer text for
                    // the NG result, so the conversion does not fail after a successful check.
                    customGetResultsParameter.NgjudgmentResult = Convert.ToInt32(dr.Cells[colNGJudgResult.Index].EditedFormattedValue);
                    // Only the value field for the row's check type is filled, and the others stay
                    // as the new object leaves them. The as cast yields null if the cell holds a
                    // different type.
                    if (customGetResultsParameter.checkTypeName == CustomGetResults.CheckTypeName.DCR)
                    {
                        customGetResultsParameter.dcrValues = dr.Cells[colValue.Index].Value as DCRValues;
                    }
                    else if (customGetResultsParameter.checkTypeName == CustomGetResults.CheckTypeName.Voltage)
                    {
                        customGetResultsParameter.voltageValues = dr.Cells[colValue.Index].Value as VoltageValues;
                    }
                    else if (customGetResultsParameter.checkTypeName == CustomGetResults.CheckTypeName.Cap)
                    {
                        customGetResultsParameter.capValues = dr.Cells[colValue.Index].Value as CapValues;
                    }
                    else if (customGetResultsParameter.checkTypeName == CustomGetResults.CheckTypeName.StepNum)
                    {
                        customGetResultsParameter.stepNumValues = dr.Cells[colValue.Index].Value as StepNumValues;
                    }
                    _configPlus.listcustomGetResultsParameters.Add(customGetResultsParameter);
                }
            }
        }

        /// <summary>
        /// DataGridView reuses its editing control across edits, so the handler is removed before
        /// being added; otherwise each edit would attach it again and it would run several times
        /// per change.
        /// </summary>
        private void dataGridViewGetResCustomize_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewCell dgvCurrCell = dataGridViewGetResCustomize.CurrentCell;
            if (dgvCurrCell == null)
            {
                return;
            }
            // Only the check-type column gets the handler, since a change there can leave the
            // value cell holding the wrong type.
            if (dgvCurrCell.ColumnIndex != colCheckTypeName.Index)
            {
                return;
            }
            if (!(dgvCurrCell is DataGridViewComboBoxCell))
            {
                return;
            }
            ComboBox t = (ComboBox)e.Control;
            t.SelectedIndexChanged -= GetResCustomizeComboBox_SelectedIndexChanged;
            t.SelectedIndexChanged += GetResCustomizeComboBox_SelectedIndexChanged;
        }

        /// <summary>
        /// Because the combo control is reused, this handler can still fire while another combo
        /// column is being edited, so the column is checked again here. Example: a row holds DCR
        /// with a DCRValues object, and the user picks Voltage. The combo text differs from the
        /// committed text, so the value becomes null and must be entered again. Picking DCR again
        /// leaves the value as it is.
        /// </summary>
        private void GetResCustomizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmbBox = (ComboBox)sender;
            int columnIndex = dataGridViewGetResCustomize.CurrentCell.ColumnIndex;
            int rowIndex = dataGridViewGetResCustomize.CurrentCell.RowIndex;
            
            if (colCheckTypeName.Index == columnIndex)
            {
                string comboboxText = cmbBox.Text;
                // An empty string stands in for a cell with no committed value, so any choice made
                // on a new row counts as a change.
                string curtext = string.Empty;
                if (dataGridViewGetResCustomize.CurrentCell.Value != null)
                {
                    curtext = dataGridViewGetResCustomize.CurrentCell.Value.ToString();
                }
                if (comboboxText != curtext)
                {
                    dataGridViewGetResCustomize.Rows[rowIndex].Cells[colValue.Index].Value = null;
                }
                
            }
        }

        /// <summary>
        /// The shared helper receives the menu item as sender and does the deletion. Its errors are
        /// logged and shown rather than passed on, so a failed delete leaves the page open.
        /// </summary>
        private void ToolStripDelete_Click(object sender, EventArgs e)
        {
            try
            {
                OperaDataGridView.OperaDataGridView.DeleteDataGridViewRow(sender, e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("dataGridViewGetResCustomize ToolStripDelete_Click Exception:" + ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Empty text, as while the items are being refilled, leaves the visibility unchanged.
        /// </summary>
        private void cmbMethodOfObta_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(cmbMethodOfObta.Text))
            {
                return;
            }
            // Only the Customize method shows the custom group, so its OK, not-started and grid
            // controls are hidden for any other method, yet they are still checked and saved.
            if (MethodOfObta.TextToGetResult(cmbMethodOfObta.Text) == MethodOfObta.GetResult.Customize)
            {
                grpCustomize.Visible = true;
            }
            else
            {
                grpCustomize.Visible = false;
            }
        }

        /// <summary>
        /// Only the value column responds. The row's check type is read from EditedFormattedValue,
        /// so a type still being picked counts. A blank type, or one outside the four handled here,
        /// opens nothing.
        /// </summary>
        private void dataGridViewGetResCustomize_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridViewCell dgvCurrCell = dataGridViewGetResCustomize.CurrentCell;
            if (dgvCurrCell == null)
            {
                return;
            }
            if (dgvCurrCell.ColumnIndex != colValue.Index)
            {
                return;
            }
            string checkTypeName = dataGridViewGetResCustomize.Rows[dgvCurrCell.RowIndex].Cells[colCheckTypeName.Index].EditedFormattedValue.ToString();
            if (string.IsNullOrWhiteSpace(checkTypeName))
            {
                return;
            }
            CustomGetResults.CheckTypeName customCheckTypeName = CustomGetResults.TextToCheckTypeName(checkTypeName);
            if (customCheckTypeName == CustomGetResults.CheckTypeName.DCR)
            {
                DCRWnd dcrWnd = new DCRWnd();
                // The editor gets the current value, or null when the cell is empty or holds
                // another type. The cell is updated only when the dialog returns OK, so Cancel
                // keeps the old value.
                dcrWnd.dcrValues = dgvCurrCell.Value as DCRValues;
                if (dcrWnd.ShowDialog() == DialogResult.OK)
                {
                    dgvCurrCell.Value = dcrWnd.dcrValues;
                }
            }
            else if (customCheckTypeName == CustomGetResults.CheckTypeName.Voltage)
            {
                VoltageWnd voltageWnd = new VoltageWnd();
                voltageWnd.voltageValues = dgvCurrCell.Value as VoltageValues;
                if (voltageWnd.ShowDialog() == DialogResult.OK)
                {
                    dgvCurrCell.Value = voltageWnd.voltageValues;
                }
            }
            else if (customCheckTypeName == CustomGetResults.CheckTypeName.Cap)
            {
                CapacityWnd capacityWnd = new CapacityWnd();
                capacityWnd.capValues = dgvCurrCell.Value as CapValues;
                if (capacityWnd.ShowDialog() == DialogResult.OK)
                {
                    dgvCurrCell.Value = capacityWnd.capValues;
                }
            }
            else if (customCheckTypeName == CustomGetResults.CheckTypeName.StepNum)
            {
                StepNumWnd StepNumWnd = new StepNumWnd();
                StepNumWnd.stepNumValues = dgvCurrCell.Value as StepNumValues;
                if (StepNumWnd.ShowDialog() == DialogResult.OK)
                {
                    dgvCurrCell.Value = StepNumWnd.stepNumValues;
                }
            }
        }
    }
}
