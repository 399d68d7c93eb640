/*
 * Fills the export settings form from the stored custom report (_customReport) when it loads, and
 * keeps the controls consistent afterwards. The load handler writes sheet options, grid rows, the
 * curve tree and aux data types while _isSetting is true. It then clears the flag and calls
 * RefreshEnable, which pairs each "all" radio button with the range inputs it governs. When
 * _enableEidt is false, SetDisable locks the inputs, and it must run after RefreshEnable or
 * RefreshEnable would re-enable some of them. SetTxtMode reshapes the tabs and setting groups for
 * the chosen export file type, and the curve handlers edit the tree through a CurverConfigWnd
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Nda;
using static Common.Nda.Curve;
using CommonCtrl;
using Common.Resource;

namespace Steps
{
    public partial class ExportCustom : FormEx
    {
        /// <summary>
        /// Copies every stored report setting into its control. The title grids are rebuilt from
        /// scratch, while the channel-info grid is only appended to. Errors during filling are
        /// logged rather than raised, so the form still opens with whatever was filled before the
        /// failure.
        /// </summary>
        private void ExportCustom_Load(object sender, EventArgs e)
        {
            // While this flag is true, RefreshEnable returns at once, so the enable states are not
            // recomputed on each control write. The finally block clears it even if loading
            // throws.
            _isSetting = true;

            try
            {
                //记录页
                checkBoxUnit.Checked = _customReport.HasUnit;
                checkBoxChlInfo.Checked = _customReport.HasChlInfo;
                checkBoxCycle.Checked = _customReport.HasCycle;
                checkBoxStep.Checked = _customReport.HasStep;
                checkBoxRecord.Checked = _customReport.HasRecord;
                checkBoxCurve.Checked = _customReport.HasCurve;
                checkBoxAux.Checked = _customReport.HasAux;

                checkBoxLog.Checked = _customReport.HasLog;
                checkBoxFree.Checked = _customReport.HasFree;

                //设定Sheet名称
                txtSheetNameUnit.Text = _customReport.UnitTableName;
                txtSheetNameChlInfo.Text = _customReport.ChlInfoTableName;
                txtSheetNameCycle.Text = _customReport.CycleTableName;
                txtSheetNameStep.Text = _customReport.StepTableName;
                txtSheetNameRecord.Text = _customReport.RecordTableName;
                txtSheetNameCurve.Text = _customReport.CurveTableName;
                txtSheetNameAux.Text = _customReport.AuxTableName;
                txtSheetNameLog.Text = _customReport.LogTableName;
                txtSheetNameFree.Text = _customReport.FreeTableName;

                // Only Cycle, Step and Detail select a radio button. Any other value leaves all
                // three as they were.
                switch (_customReport.CustomTxtType)
                {
                    case DataType.Cycle:
                        radioButtonCycle.Checked = true;
                        break;

                    case DataType.Step:
                        radioButtonStep.Checked = true;
                        break;

                    case DataType.Detail:
                        radioButtonDetail.Checked = true;
                        break;
                }

                checkBoxUnitFunction.Checked = _customReport.DisplayUnitList;
                checkBoxWithUnit.Checked = _customReport.UnitInTable;
                // The two unit-placement radios get opposite values, so exactly one of them ends
                // up checked.
                rbUnitAppendTitle.Checked = _customReport.UnitAppendTitle;
                rbUnitNextRow.Checked = !_customReport.UnitAppendTitle;

                //通道工步信息
                foreach (CustomReportParam.ChlInfo t in CustomReportParam.AllChlInfo)
                {
                    // Each entry of CustomReportParam.AllChlInfo becomes one row. Its check cell
                    // is true only when ListChlInfo contains that entry.
                    ChlInfoCell cell = new ChlInfoCell();
                    cell.T = t;
                    dataGridViewStepInfo.Rows.Add();
                    // The row just added is taken as the last row, by index RowCount - 1.
                    DataGridViewRow row = dataGridViewStepInfo.Rows[dataGridViewStepInfo.RowCount - 1];
                    row.Cells[colChlInfoValue.Name].Value = cell;

                    if (_customReport.ListChlInfo.Contains(t))
                    {
                        row.Cells[colChlInfoCheck.Name].Value = true;
                    }
                    else
                    {
                        row.Cells[colChlInfoCheck.Name].Value = false;
                    }
                }

                //工步表设置
                dataGridViewCycle.Rows.Clear();

                // Row 0 of the cycle grid is a fixed AxisType.Custom row. Its custom-title cell is
                // read-only and its check is false, so real column rows start at index 1, which is
                // the index passed to OnCellValueChanged at the end of the load.
                dataGridViewCycle.Rows.Add();
                DataGridViewRow rowCycle = dataGridViewCycle.Rows[dataGridViewCycle.RowCount - 1];
                AxisTypeItem itemCycle = new AxisTypeItem();
                itemCycle.T = AxisType.Custom;
                rowCycle.Cells[colCycleTitleParam.Name].Value = itemCycle;
                rowCycle.Cells[colCycleTitleCustom.Name].ReadOnly = true;
                rowCycle.Cells[colCycleTitleCheck.Name].Value = false;

                // Rows for the saved column order come first, which keeps the user's arrangement.
                // Check state comes from ListCycleDisplay and the custom title from
                // DicCycleDisplayTitle.
                foreach (AxisType t in _customReport.ListAllCycleDisplay)
                {
                    dataGridViewCycle.Rows.Add();
                    rowCycle = dataGridViewCycle.Rows[dataGridViewCycle.RowCount - 1];
                    itemCycle = new AxisTypeItem();
                    itemCycle.T = t;
                    rowCycle.Cells[colCycleTitleParam.Name].Value = itemCycle;

                    if (_customReport.ListCycleDisplay.Contains(t))
                    {
                        rowCycle.Cells[colCycleTitleCheck.Name].Value = true;
                    }
                    else
                    {
                        rowCycle.Cells[colCycleTitleCheck.Name].Value = false;
                    }

                    // The ContainsKey guard leaves the custom-title cell empty for types with no
                    // stored title, instead of the indexer throwing KeyNotFoundException.
                    if (_customReport.DicCycleDisplayTitle.ContainsKey(t))
                    {
                        rowCycle.Cells[colCycleTitleCustom.Name].Value = _customReport.DicCycleDisplayTitle[t];
                    }
                }

                // Axis types missing from the saved order are appended after it. For example, a
                // saved order [A, C] with AllCustomCycleAxis [A, B, C] gives the rows Custom, A,
                // C, B.
                foreach (AxisType t in Curve.AllCustomCycleAxis)
                {
                    if (!_customReport.ListAllCycleDisplay.Contains(t))
                    {
                        dataGridViewCycle.Rows.Add();
                        rowCycle = dataGridViewCycle.Rows[dataGridViewCycle.RowCount - 1];
                        itemCycle = new AxisTypeItem();
                        itemCycle.T = t;
                        rowCycle.Cells[colCycleTitleParam.Name].Value = itemCycle;

                        if (_customReport.ListCycleDisplay.Contains(t))
                        {
                            rowCycle.Cells[colCycleTitleCheck.Name].Value = true;
                        }
                        else
                        {
                            rowCycle.Cells[colCycleTitleCheck.Name].Value = false;
                        }

                        if (_customReport.DicCycleDisplayTitle.ContainsKey(t))
                        {
                            rowCycle.Cells[colCycleTitleCustom.Name].Value = _customReport.DicCycleDisplayTitle[t];
                        }
                    }
                }

                // Both range text boxes are filled whichever radio is chosen, so switching to the
                // range option shows the stored bounds. RefreshEnable later enables or disables
                // them to match.
                if (_customReport.AllCycle)
                {
                    rbCycleRangeAll.Checked = true;
                }
                else
                {
                    rbCycleRangeFrom.Checked = true;
                }

                txtCycleRangeFrom.Text = _customReport.CycleFrom.ToString();
                txtCycleRangeTo.Text = _customReport.CycleTo.ToString();
                txtCycleDataStartRow.Text = _customReport.CycleDataStartRow.ToString();

                // The step grid is built the same way as the cycle grid: a fixed Custom row, then
                // the saved order from ListAllStepDisplay, then any remaining types from
                // Curve.AllCustomStepAxis.
                dataGridViewStep.Rows.Clear();

                dataGridViewStep.Rows.Add();
                DataGridViewRow rowStep = dataGridViewStep.Rows[dataGridViewStep.RowCount - 1];
                AxisTypeItem itemStep = new AxisTypeItem();
                itemStep.T = AxisType.Custom;
                rowStep.Cells[colStepTitleParam.Name].Value = itemStep;
                rowStep.Cells[colStepTitleCustom.Name].ReadOnly = true;
                rowStep.Cells[colStepTitleCheck.Name].Value = false;

                foreach (AxisType t in _customReport.ListAllStepDisplay)
                {
                    dataGridViewStep.Rows.Add();
                    // Check state and custom title come from ListStepDisplay and
                    // DicStepDisplayTitle, matched per axis type.
                    DataGridViewRow row = dataGridViewStep.Rows[dataGridViewStep.RowCount - 1];
                    AxisTypeItem item = new AxisTypeItem();
                    item.T = t;
                    row.Cells[colStepTitleParam.Name].Value = item;

                    if (_customReport.ListStepDisplay.Contains(t))
                    {
                        row.Cells[colStepTitleCheck.Name].Value = true;
                    }
                    else
                    {
                        row.Cells[colStepTitleCheck.Name].Value = false;
                    }

                    if (_customReport.DicStepDisplayTitle.ContainsKey(t))
                    {
                        row.Cells[colStepTitleCustom.Name].Value = _customReport.DicStepDisplayTitle[t];
                    }
                }

                foreach (AxisType t in Curve.AllCustomStepAxis)
                {
                    // Only types absent from the saved step order are added here, so no axis type
                    // gets two rows.
                    if (!_customReport.ListAllStepDisplay.Contains(t))
                    {
                        dataGridViewStep.Rows.Add();
                        DataGridViewRow row = dataGridViewStep.Rows[dataGridViewStep.RowCount - 1];
                        AxisTypeItem item = new AxisTypeItem();
                        item.T = t;
                        row.Cells[colStepTitleParam.Name].Value = item;

                        if (_customReport.ListStepDisplay.Contains(t))
                        {
                            row.Cells[colStepTitleCheck.Name].Value = true;
                        }
                        else
                        {
                            row.Cells[colStepTitleCheck.Name].Value = false;
                        }

                        if (_customReport.DicStepDisplayTitle.ContainsKey(t))
                        {
                            row.Cells[colStepTitleCustom.Name].Value = _customReport.DicStepDisplayTitle[t];
                        }
                    }
                }

                // Step number and step type filters are set independently. The charge and
                // discharge boxes are loaded even when all types are selected, because
                // RefreshEnable only disables them.
                if (_customReport.AllStep)
                {
                    rbAllStep.Checked = true;
                }
                else
                {
                    rbStepFrom.Checked = true;
                }

                txtStepFrom.Text = _customReport.StepFrom.ToString();
                txtStepTo.Text = _customReport.StepTo.ToString();

                if (_customReport.AllStepType)
                {
                    rbAllStepType.Checked = true;
                }
                else
                {
                    rbSomeStepType.Checked = true;
                }

                cbChgStep.Checked = _customReport.ChgStepType;
                cbDChgStep.Checked = _customReport.DChgStepType;

                // The data start row is written as text with ToString, like the other numeric
                // settings.
                txtStepDataStartRow.Text = _customReport.StepDataStartRow.ToString();

                //记录表设置
                dataGridViewRecord.Rows.Clear();

                // The record grid follows the same three-part layout. Its fallback list is
                // Curve.AllDetailAxis, and its check and title lookups use the Detail collections.
                dataGridViewRecord.Rows.Add();
                DataGridViewRow rowRecord = dataGridViewRecord.Rows[dataGridViewRecord.RowCount - 1];
                AxisTypeItem itemRecord = new AxisTypeItem();
                itemRecord.T = AxisType.Custom;
                rowRecord.Cells[colRecordTitleParam.Name].Value = itemRecord;
                rowRecord.Cells[colRecordTitleCustom.Name].ReadOnly = true;
                rowRecord.Cells[colRecordTitleCheck.Name].Value = false;

                foreach (AxisType t in _customReport.ListAllDetailDisplay)
                {
                    dataGridViewRecord.Rows.Add();
                    rowRecord = dataGridViewRecord.Rows[dataGridViewRecord.RowCount - 1];
                    itemRecord = new AxisTypeItem();
                    itemRecord.T = t;
                    rowRecord.Cells[colRecordTitleParam.Name].Value = itemRecord;

                    if (_customReport.ListDetailDisplay.Contains(t))
                    {
                        rowRecord.Cells[colRecordTitleCheck.Name].Value = true;
                    }
                    else
                    {
                        rowRecord.Cells[colRecordTitleCheck.Name].Value = false;
                    }

                    if (_customReport.DicDetailDisplayTitle.ContainsKey(t))
                    {
                        rowRecord.Cells[colRecordTitleCustom.Name].Value = _customReport.DicDetailDisplayTitle[t];
                    }
                }

                foreach (AxisType t in Curve.AllDetailAxis)
                {
                    // Types already placed from ListAllDetailDisplay are skipped, so each axis
                    // appears once.
                    if (!_customReport.ListAllDetailDisplay.Contains(t))
                    {
                        dataGridViewRecord.Rows.Add();
                        rowRecord = dataGridViewRecord.Rows[dataGridViewRecord.RowCount - 1];
                        itemRecord = new AxisTypeItem();
                        itemRecord.T = t;
                        rowRecord.Cells[colRecordTitleParam.Name].Value = itemRecord;

                        if (_customReport.ListDetailDisplay.Contains(t))
                        {
                            rowRecord.Cells[colRecordTitleCheck.Name].Value = true;
                        }
                        else
                        {
                            rowRecord.Cells[colRecordTitleCheck.Name].Value = false;
                        }

                        if (_customReport.DicDetailDisplayTitle.ContainsKey(t))
                        {
                            rowRecord.Cells[colRecordTitleCustom.Name].Value = _customReport.DicDetailDisplayTitle[t];
                        }
                    }
                }

                // The record sheet has its own cycle, step and step-type filters, separate from
                // the step sheet settings loaded above.
                if (_customReport.AllCycleInRecord)
                {
                    rbAllCycleDetail.Checked = true;
                }
                else
                {
                    rbCycleFromDetail.Checked = true;
                }

                txtCycleFromDetail.Text = _customReport.CycleFromInRecord.ToString();
                txtCycleToDetail.Text = _customReport.CycleToInRecord.ToString();

                if (_customReport.AllStepInRecord)
                {
                    rbAllStepDetail.Checked = true;
                }
                else
                {
                    rbStepFromDetail.Checked = true;
                }

                txtStepFromDetail.Text = _customReport.StepFromInRecord.ToString();
                txtStepToDetail.Text = _customReport.StepToInRecord.ToString();

                if (_customReport.AllStepTypeInRecord)
                {
                    rbAllStepTypeDetail.Checked = true;
                }
                else
                {
                    rbSomeStepTypeDetail.Checked = true;
                }

                cbChgStepDetail.Checked = _customReport.ChgStepTypeInRecord;
                cbDChgStepDetail.Checked = _customReport.DChgStepTypeInRecord;

                txtDetailDataStartRow.Text = _customReport.DetailDataStartRow.ToString();

                //曲线
                advTreeCurve.Nodes.Clear();
                foreach (CurveParam t in _customReport.ListCurve)
                {
                    // Each stored curve is added through Clone(), so the tree nodes are built from
                    // the clones rather than from the entries of _customReport.ListCurve.
                    AddCurveToTree(t.Clone());
                }

                //附加数据
                List<AuxDataType.DataType> listDtParam = new List<AuxDataType.DataType>();
                // With a data file loaded, only the aux types returned for that file are offered.
                // Without one, every type in AuxDataType.AllDataType is listed.
                if (_file != null)
                {
                    listDtParam = AuxDataType.GetAllDisplayAuxDataType(_file,null);
                }
                else
                {
                    listDtParam.AddRange(AuxDataType.AllDataType);
                }
                // Setting RowCount sizes the grid to the list, so row i matches listDtParam[i] in
                // the loop below. The check cell is true for types in ListAuxDataType.
                dataGridViewAux.RowCount = listDtParam.Count();
                for (int i = 0; i < dataGridViewAux.RowCount; i++)
                {
                    AuxDataType.DataType t = listDtParam[i];
                    DataGridViewRow row = dataGridViewAux.Rows[i];
                    AuxDataType.DataTypeItem item = new AuxDataType.DataTypeItem();
                    item.T = t;
                    row.Cells[colAuxParam.Name].Value = item;

                    if (_customReport.ListAuxDataType.Contains(t))
                    {
                        row.Cells[colSelectAux.Name].Value = true;
                    }
                    else
                    {
                        row.Cells[colSelectAux.Name].Value = false;
                    }
                }

                txtAuxDataStartRow.Text = _customReport.AuxDataStartRow.ToString();

                // Runs after all three title grids are built, passing each one together with its
                // up and down buttons to EnableUpDownBtn.
                EnableUpDownBtn(dataGridViewRecord, btnUpDetail, btnDownDetail);
                EnableUpDownBtn(dataGridViewStep, btnUpStep, btnDownStep);
                EnableUpDownBtn(dataGridViewCycle, btnUpCycle, btnDownCycle);

                // When a point was supplied, the form's top-left corner is placed there.
                if (!_parentRightPoint.IsEmpty)
                {
                    MovingFormPos(_parentRightPoint);
                }
                // Read-only mode is applied again in the finally block, after RefreshEnable, which
                // would otherwise turn some range inputs back on.
                if (!_enableEidt)
                {
                    SetDisable();
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with LogFile.LogErr and not rethrown.
                LogFile.LogErr(ex.ToString());
            }
            finally
            {
                // The flag must be cleared before RefreshEnable, or that call would return without
                // doing anything.
                _isSetting = false;
                RefreshEnable();
                // This call has to come after RefreshEnable. For example, with the range radio
                // checked, RefreshEnable enables txtCycleRangeFrom and this call disables it
                // again.
                if (!_enableEidt)
                {
                    SetDisable();
                }
            }

            // These calls sit outside the try block, so an exception here is not caught by the
            // handler above. Each passes row index 1, the first row after the fixed Custom row,
            // and the column index of that grid's check column.
            OnCellValueChanged(dataGridViewCycle, colCycleTitleCheck, 1, colCycleTitleCheck.Index);
            OnCellValueChanged(dataGridViewStep, colStepTitleCheck, 1, colStepTitleCheck.Index);
            OnCellValueChanged(dataGridViewRecord, colRecordTitleCheck, 1, colRecordTitleCheck.Index);
        }

        /// <summary>
        /// Locks the sheet options, filters and curve editing when editing is not allowed. The
        /// grids are made ReadOnly rather than disabled, so they stay enabled.
        /// </summary>
        private void SetDisable()
        {
            checkBoxChlInfo.Enabled = false;
            checkBoxCycle.Enabled = false;
            checkBoxStep.Enabled = false;
            checkBoxRecord.Enabled = false;
            checkBoxCurve.Enabled = false;
            checkBoxAux.Enabled = false;
            checkBoxLog.Enabled = false;
            txtSheetNameUnit.Enabled = false;
            txtSheetNameChlInfo.Enabled = false;
            txtSheetNameCycle.Enabled = false;
            txtSheetNameStep.Enabled = false;
            txtSheetNameRecord.Enabled = false;
            txtSheetNameCurve.Enabled = false;
            txtSheetNameAux.Enabled = false;
            txtSheetNameLog.Enabled = false;
            txtSheetNameFree.Enabled = false;
            radioButtonCycle.Enabled = false;
            radioButtonStep.Enabled = false;
            radioButtonDetail.Enabled = false;
            checkBoxUnitFunction.Enabled = false;
            checkBoxWithUnit.Enabled = false;
            rbUnitAppendTitle.Enabled = false;
            rbUnitNextRow.Enabled = false;

            dataGridViewStepInfo.ReadOnly = true;
            dataGridViewCycle.ReadOnly = true;

            rbCycleRangeAll.Enabled = false;
            rbCycleRangeFrom.Enabled = false;
            txtCycleRangeFrom.Enabled = false;
            txtCycleRangeTo.Enabled = false;

            dataGridViewStep.ReadOnly = true;
            rbAllStep.Enabled = false;
            rbStepFrom.Enabled = false;
            txtStepFrom.Enabled =false;
            txtStepTo.Enabled = false;

            rbAllStepType.Enabled = false;
            rbSomeStepType.Enabled = false;
            cbChgStep.Enabled = false;
            cbDChgStep.Enabled = false;
            dataGridViewRecord.ReadOnly = true;
            rbAllCycleDetail.Enabled = false;
            rbCycleFromDetail.Enabled = false;
            txtCycleFromDetail.Enabled = false;
            txtCycleToDetail.Enabled = false;
            rbAllStepDetail.Enabled = false;
            rbStepFromDetail.Enabled = false;
            txtStepFromDetail.Enabled = false;
            txtStepToDetail.Enabled = false;
            rbAllStepTypeDetail.Enabled = false;
            rbSomeStepTypeDetail.Enabled = false;
            cbChgStepDetail.Enabled = false;
            cbDChgStepDetail.Enabled = false;

            //curve
            btnAddCurve.Enabled = false;
            // Every node is cast to NodeCurve, which matches how AddCurveToTree creates them. Each
            // node is disabled one by one.
            foreach (CurverConfigWnd.NodeCurve t in advTreeCurve.Nodes)
            {
                t.Enabled = false;
            }

            //aux
            dataGridViewAux.ReadOnly = true;
        }

        /// <summary>
        /// Wraps a curve in a tree node whose check box starts at the curve's IsShow value. The
        /// node is appended to the tree and returned.
        /// </summary>
        private CurverConfigWnd.NodeCurve AddCurveToTree(CurveParam cur)
        {
            CurverConfigWnd.NodeCurve node = new CurverConfigWnd.NodeCurve();
            node.Curve = cur;
            node.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
            node.CheckBoxVisible = true;
            node.Checked = cur.IsShow;
            advTreeCurve.Nodes.Add(node);
            return node;
        }

        /// <summary>
        /// Sets the form's Top and Left from the point's Y and X.
        /// </summary>
        public void MovingFormPos(Point parentRightPoint)
        {
            this.Top = parentRightPoint.Y;
            this.Left = parentRightPoint.X;
        }
        /// <summary>
        /// Txt and CSV use the text settings group and drop the channel-info and curve tabs. Every
        /// other type, including CSV_UTF8, uses the Excel group. Separately, CSV_UTF8 hides the
        /// unit-placement radios and all data-start-row fields, so CSV_UTF8 shows the Excel group
        /// without those fields.
        /// </summary>
        public void SetTxtMode(SystemDA.ExportFileType t)
        {
            if (t == SystemDA.ExportFileType.Txt || t == SystemDA.ExportFileType.CSV)
            {
                this.groupBoxExcelSet.Visible = false;

                // The Contains checks keep Remove from being called on a page that is already
                // gone, for example when this method runs twice in text mode.
                if (tabControl.Controls.Contains(tabPageChlInfo))
                {
                    tabControl.Controls.Remove(tabPageChlInfo);
                }

                if (tabControl.Controls.Contains(tabPageCurve))
                {
                    tabControl.Controls.Remove(tabPageCurve);
                }
                checkBoxUnitFunction.Visible = false;
                this.groupBoxTxtSet.Visible = true;
                this.groupBoxExcelSet.Visible = false;
                // The text group takes the Excel group's location and size, so it occupies the
                // same slot in the layout.
                this.groupBoxTxtSet.Location = this.groupBoxExcelSet.Location;
                this.groupBoxTxtSet.Size = this.groupBoxExcelSet.Size;
                // The group title comes from Resource.txtSet for Txt and Resource.csvSet for CSV.
                if (t == SystemDA.ExportFileType.Txt)
                {
                    this.groupBoxTxtSet.Text = Resource.txtSet;
                }
                else
                {
                    this.groupBoxTxtSet.Text = Resource.csvSet;
                }
            }
            else
            {
                this.groupBoxExcelSet.Visible = true;

                // A missing channel-info page shows that text mode removed pages. Clear drops
                // every page first, so only these seven remain, in this fixed order.
                if (!tabControl.Controls.Contains(tabPageChlInfo))
                {
                    tabControl.Controls.Clear();
                    tabControl.Controls.Add(tabPageUnit);
                    tabControl.Controls.Add(tabPageChlInfo);
                    tabControl.Controls.Add(tabPageCycle);
                    tabControl.Controls.Add(tabPageStep);
                    tabControl.Controls.Add(tabPageRecord);
                    tabControl.Controls.Add(tabPageCurve);
                    tabControl.Controls.Add(tabPageAux);
                }
                checkBoxUnitFunction.Visible = true;
                this.groupBoxTxtSet.Visible = false;
                this.groupBoxExcelSet.Visible = true;
            }

            // This check is separate from the branch above. Any type other than CSV_UTF8 makes the
            // unit-placement and start-row controls visible again.
            if (t == SystemDA.ExportFileType.CSV_UTF8)
            {
                rbUnitAppendTitle.Visible = false;
                rbUnitNextRow.Visible = false;
                lblCycleDataStartRow.Visible = false;
                txtCycleDataStartRow.Visible = false;
                lblStepDataStartRow.Visible = false;
                txtStepDataStartRow.Visible = false;
                lblDetailDataStartRow.Visible = false;
                txtDetailDataStartRow.Visible = false;
                lblAuxDataStartRow.Visible = false;
                txtAuxDataStartRow.Visible = false;
            }
            else
            {
                rbUnitAppendTitle.Visible = true;
                rbUnitNextRow.Visible = true;
                lblCycleDataStartRow.Visible = true;
                txtCycleDataStartRow.Visible = true;
                lblStepDataStartRow.Visible = true;
                txtStepDataStartRow.Visible = true;
                lblDetailDataStartRow.Visible = true;
                txtDetailDataStartRow.Visible = true;
                lblAuxDataStartRow.Visible = true;
                txtAuxDataStartRow.Visible = true;
            }
        }

        /// <summary>
        /// Each "all" radio disables the inputs it governs, and any other choice enables them. It
        /// returns without changes while _isSetting is true, so nothing is recomputed during
        /// loading.
        /// </summary>
        private void RefreshEnable()
        {
            if (_isSetting)
            {
                return;
            }
            //工步表
            if (this.rbCycleRangeAll.Checked)
            {
                txtCycleRangeFrom.Enabled = false;
                txtCycleRangeTo.Enabled = false;
            }
            else
            {
                txtCycleRangeFrom.Enabled = true;
                txtCycleRangeTo.Enabled = true;
            }

            //工序表
            if (this.rbAllStep.Checked)
            {
                txtStepFrom.Enabled = false;
                txtStepTo.Enabled = false;
            }
            else
            {
                txtStepFrom.Enabled = true;
                txtStepTo.Enabled = true;
            }

            // The charge and discharge step-type boxes are editable only when step types are
            // limited.
            if (this.rbAllStepType.Checked)
            {
                cbChgStep.Enabled = false;
                cbDChgStep.Enabled = false;
            }
            else
            {
                cbChgStep.Enabled = true;
                cbDChgStep.Enabled = true;
            }

            //详细表
            if (this.rbAllCycleDetail.Checked)
            {
                txtCycleFromDetail.Enabled = false;
                txtCycleToDetail.Enabled = false;
            }
            else
            {
                txtCycleFromDetail.Enabled = true;
                txtCycleToDetail.Enabled = true;
            }

            if (this.rbAllStepDetail.Checked)
            {
                txtStepFromDetail.Enabled = false;
                txtStepToDetail.Enabled = false;
            }
            else
            {
                txtStepFromDetail.Enabled = true;
                txtStepToDetail.Enabled = true;
            }

            if (this.rbAllStepTypeDetail.Checked)
            {
                cbChgStepDetail.Enabled = false;
                cbDChgStepDetail.Enabled = false;
            }
            else
            {
                cbChgStepDetail.Enabled = true;
                cbDChgStepDetail.Enabled = true;
            }
        }

        /// <summary>
        /// Shared handler that recomputes all enable states on any change. It does not check which
        /// control raised the event.
        /// </summary>
        private void OnCheckedChanged(object sender, EventArgs e)
        {
            RefreshEnable();
        }

        /// <summary>
        /// The dialog receives clones of the current curves. Each clone's IsShow is taken from its
        /// node's check box, so tree checks made since loading are carried into the dialog.
        /// </summary>
        private void btnAddCurve_Click(object sender, EventArgs e)
        {
            CurverConfigWnd wnd = new CurverConfigWnd(_file);
            foreach (CurverConfigWnd.NodeCurve t in advTreeCurve.Nodes)
            {
                CurveParam cur = t.Curve.Clone();
                cur.IsShow = t.Checked;
                wnd.ListCurve.Add(cur);
            }

            // Only OK replaces the tree, with clones of the dialog's list. Cancelling leaves the
            // tree as it was.
            if (wnd.ShowDialog() == DialogResult.OK)
            {
                advTreeCurve.Nodes.Clear();
                foreach (CurveParam t in wnd.ListCurve)
                {
                    AddCurveToTree(t.Clone());
                }
            }
        }

        private void MenuItemDelCurve_Click(object sender, EventArgs e)
        {
            // Does nothing when no node is selected.
            if (advTreeCurve.SelectedNode != null)
            {
                advTreeCurve.Nodes.Remove(advTreeCurve.SelectedNode);
            }
        }

        /// <summary>
        /// Deleting is allowed only while the tree holds two or more curves. For example, with one
        /// node the item is disabled, so the menu cannot remove the last curve.
        /// </summary>
        private void contextMenuStripCurve_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (advTreeCurve.Nodes.Count <= 1)
            {
                MenuItemDelCurve.Enabled = false;
            }
            else
            {
                MenuItemDelCurve.Enabled = true;
            }
        }
    }
}
