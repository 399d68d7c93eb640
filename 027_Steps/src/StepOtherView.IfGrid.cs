/*
 * Moves the condition rows of dataGridViewIf, and a list of protection-parameter rows, between the
 * form's grids and the step's data objects. GetPrtValue and GetIfValue read rows back into
 * StepPrtParam and ConditionStep lists. When a required field is missing they show a MessageBox
 * and return null, so a null result means the user must correct the grid. InitIfCombBox fills the
 * drop-down columns and must run before InitIfValue, because InitIfValue checks goto text against
 * colIfGoto.Items. The grid events keep the read-only flags, the column headers and the operator
 * choices in line with the condition type of each row, and GetIfValue() replaces
 * _otherValue.ListIf only after every check passes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CommonCtrl;
using Common;
using Common.Resource;
using System.Net.Sockets;
using Microsoft.Win32;
using Steps;
using DevComponents.DotNetBar.Controls;
using Microsoft.VisualBasic;

namespace Steps
{
    public partial class StepOtherView : Form
    {
        /// <summary>
        /// Builds one StepPrtParam per usable row. A row with no type, an unknown type or a missing
        /// first value is skipped without a message. The IR, full-pass, DT/DT and charge/discharge
        /// settlement types abort the whole call with a MessageBox and a null result when a
        /// required extra value is missing, so callers must treat null as failure and not as an
        /// empty list.
        /// </summary>
        private List<StepPrtParam> GetPrtValue(List<DataGridViewRow> rows)
        {
            List<StepPrtParam> listReturn = new List<StepPrtParam>();

            foreach (DataGridViewRow row in rows)
            {
                // An empty type cell marks an unused row, for example the grid's blank last row,
                // and it is skipped.
                if (row.Cells[colPrtType.Index].Value == null)
                {
                    continue;
                }

                string strType = row.Cells[colPrtType.Index].Value.ToString();
                if (string.IsNullOrWhiteSpace(strType))
                {
                    continue;
                }

                StepPrtParam prtParam = new StepPrtParam();
                // Any text that TextToType maps to StepUnknow is dropped by the check below.
                prtParam.Type = SysStepLimit.TextToType(strType);

                if (prtParam.Type == SysStepLimit.type.StepUnknow)
                {
                    continue;
                }

                // The two record-cycle types are exempt because the enable type never reads the
                // cell and the IR type checks its own cells, including a null first value. Every
                // later branch can therefore assume Value1 is not null.
                if (row.Cells[colPrtValue1.Index].Value == null && prtParam.Type != SysStepLimit.type.StepRecordCycleEnable && prtParam.Type != SysStepLimit.type.StepRecordCycleIR)
                {
                    continue;
                }

                // For these types the cell holds a RecordStep object, not text, and it is kept
                // as-is in Value3. A cell holding any other object makes the row be skipped.
                if (prtParam.Type == SysStepLimit.type.StepVIStart || prtParam.Type == SysStepLimit.type.StepVIStop || prtParam.Type == SysStepLimit.type.StepVIRec)
                {
                    RecordStep recStep = row.Cells[colPrtValue1.Index].Value as RecordStep;
                    if (recStep == null)
                    {
                        continue;
                    }
                    prtParam.Value3 = recStep;
                }
                else if (prtParam.Type == SysStepLimit.type.StepCheckVoltIntervalCheck10ms)
                {
                    // Same pattern: the cell must hold a VoltIntervalDiffParam object, or the row
                    // is skipped.
                    VoltIntervalDiffParam slp = row.Cells[colPrtValue1.Index].Value as VoltIntervalDiffParam;
                    if (slp == null)
                    {
                        continue;
                    }
                    prtParam.Value3 = slp;
                }
                else if (prtParam.Type == SysStepLimit.type.StepPowerOnRecording)
                {
                    // The cell must hold a CycleCapEnableType object, or the row is skipped.
                    CycleCapEnableType type = row.Cells[colPrtValue1.Index].Value as CycleCapEnableType;
                    if (type == null)
                    {
                        continue;
                    }
                    prtParam.Value3 = type;
                }
                else if (prtParam.Type == SysStepLimit.type.StepOnceCapEnable)
                {
                    // The cell must hold a CapCountEnableType object, or the row is skipped.
                    CapCountEnableType type = row.Cells[colPrtValue1.Index].Value as CapCountEnableType;
                    if (type == null)
                    {
                        continue;
                    }
                    prtParam.Value3 = type;
                }
                else if (prtParam.Type == SysStepLimit.type.StepRecordCycleEnable)
                {
                    // A row of this type only switches the feature on, so Value1 is always the
                    // fixed "1" and the cell content is ignored.
                    prtParam.Value1 = "1";
                }
                else if (prtParam.Type == SysStepLimit.type.StepRecordCycleIR)
                {
                    // Value1 and Value2 may stay empty only when _StartDev is null or its
                    // EnalbeCycleIRSingleParam flag is set. Value3 is required in every case. For
                    // example, with a device whose flag is false and an empty first cell, the user
                    // sees cycleIrMustSet and the method returns null.
                    string value1 = string.Empty;
                    string value2 = string.Empty;
                    string value3 = string.Empty;
                    if (row.Cells[colPrtValue1.Index].Value == null)
                    {
                        if (_StartDev != null) //创建测试程序，传入为null
                        {
                            if (!_StartDev.EnalbeCycleIRSingleParam) //IR2参数配置（2种情况）
                            {
                                MessageBox.Show(Resource.cycleIrMustSet);
                                return null;
                            }
                        }
                    }
                    else
                    {
                        value1 = row.Cells[colPrtValue1.Index].Value.ToString();
                        if (string.IsNullOrWhiteSpace(value1))
                        {
                            if (_StartDev != null) //创建测试程序，传入为null
                            {
                                if (!_StartDev.EnalbeCycleIRSingleParam) //IR2参数配置（2种情况）
                                {
                                    MessageBox.Show(Resource.cycleIrMustSet);
                                    return null;
                                }
                            }
                        }
                    }

                    if (row.Cells[colPrtValue2.Index].Value == null)
                    {
                        if (_StartDev != null) //创建测试程序，传入为null
                        {
                            if (!_StartDev.EnalbeCycleIRSingleParam) //IR2参数配置（2种情况）
                            {
                                MessageBox.Show(Resource.cycleIrMustSet);
                                return null;
                            }
                        }
                    }
                    else
                    {
                        value2 = row.Cells[colPrtValue2.Index].Value.ToString();
                        if (string.IsNullOrWhiteSpace(value2))
                        {
                            if (_StartDev != null) //创建测试程序，传入为null
                            {
                                if (!_StartDev.EnalbeCycleIRSingleParam) //IR2参数配置（2种情况）
                                {
                                    MessageBox.Show(Resource.cycleIrMustSet);
                                    return null;
                                }
                            }
                        }
                    }
                    // The third value has no device exception: a null or blank cell always aborts
                    // with cycleIrMustSet2.
                    if (row.Cells[colPrtValue3.Index].Value == null)
                    {
                        MessageBox.Show(Resource.cycleIrMustSet2);
                        return null;
                    }
                    value3 = row.Cells[colPrtValue3.Index].Value.ToString();
                    if (string.IsNullOrWhiteSpace(value3))
                    {
                        MessageBox.Show(Resource.cycleIrMustSet2);
                        return null;
                    }
                    prtParam.Value1 = value1;
                    prtParam.Value2 = value2;
                    prtParam.Value3 = value3;
                }
                else
                {
                    // Not null here, because the check above only lets a null first value through
                    // for the two record-cycle types.
                    string strValue = row.Cells[colPrtValue1.Index].Value.ToString();
                    if (string.IsNullOrWhiteSpace(strValue))
                    {
                        continue;
                    }
                    // These three types need a second value as well. A missing one aborts the
                    // whole read instead of skipping the row, so the user is told about it.
                    if (prtParam.Type == SysStepLimit.type.StepBFGSFullPass)
                    {
                        if (row.Cells[colPrtValue2.Index].Value == null)
                        {
                            MessageBox.Show(Resource.bfgsMustSetTestTimeAndVOlt);
                            return null;
                        }
                        string strValue2 = row.Cells[colPrtValue2.Index].Value.ToString();
                        if (string.IsNullOrWhiteSpace(strValue2))
                        {
                            MessageBox.Show(Resource.bfgsMustSetTestTimeAndVOlt);
                            return null;
                        }
                        prtParam.Value2 = strValue2;
                    }
                    else if (prtParam.Type == SysStepLimit.type.StepCheckDTDT)
                    {
                        if (row.Cells[colPrtValue2.Index].Value == null)
                        {
                            MessageBox.Show(Resource.dtdtMustSet);
                            return null;
                        }
                        string strValue2 = row.Cells[colPrtValue2.Index].Value.ToString();
                        if (string.IsNullOrWhiteSpace(strValue2))
                        {
                            MessageBox.Show(Resource.dtdtMustSet);
                            return null;
                        }
                        prtParam.Value2 = strValue2;
                    }
                    else if (prtParam.Type == SysStepLimit.type.StepSingleChgDchgSettlement)
                    {
                        if (row.Cells[colPrtValue2.Index].Value == null)
                        {
                            MessageBox.Show(Resource.ChgDchgStartVoltRateMustSet);
                            return null;
                        }
                        string strValue2 = row.Cells[colPrtValue2.Index].Value.ToString();
                        if (string.IsNullOrWhiteSpace(strValue2))
                        {
                            MessageBox.Show(Resource.ChgDchgStartVoltRateMustSet);
                            return null;
                        }
                        prtParam.Value2 = strValue2;
                    }
                    // Value1 is set after any type-specific Value2, so it holds for every type
                    // that reaches this branch.
                    prtParam.Value1 = strValue;
                }

                listReturn.Add(prtParam);
            }

            return listReturn;
        }

        /// <summary>
        /// 初始化条件列下拉列表
        /// </summary>
        private void InitIfCombBox()
        {
            // Fills the type, operator, goto and function drop-downs of the condition grid. The
            // IfDbcAuxCompareInt32s entry is left out whenever the system limit list contains
            // StepDbcAuxCmpInt32s.
            foreach (ConditionStep.type item in ConditionStep.DefaultType)
            {
                if (item == ConditionStep.type.IfDbcAuxCompareInt32s && _sysConfig.sysSet.ListSysStepLimit.Contains(SysStepLimit.type.StepDbcAuxCmpInt32s))
                {
                    continue;
                }

                colIfValueType.Items.Add(ConditionStep.Text(item));
            }
            foreach (CompareBase.compareType item in CompareBase.AllCompareType)
            {
                colIfOperator.Items.Add(CompareBase.Text(item));
            }
            foreach (ConditionStep.jumpType item in ConditionStep.DefaultJumpType)
            {
                colIfGoto.Items.Add(ConditionStep.Text(item));
            }
            // The DBC and SMBus goto strings are kept in fields and added after the default jump
            // types, so the goto list holds the default jumps first and then these names.
            ListDbcGotoStr = GetDbcGotoStr();
            ListSmbusGotoStr = GetSmbusGotoStr();
            foreach (string str in ListDbcGotoStr)
            {
                colIfGoto.Items.Add(str);
            }
            foreach (string str in ListSmbusGotoStr)
            {
                colIfGoto.Items.Add(str);
            }

            // The empty first entry lets the user clear the function. GetIfValue turns a blank
            // function cell into FuncType.None.
            colIfFunc.Items.Add("");
            foreach (ConditionStep.FuncType item in ConditionStep.DefaultFuncType)
            {
                colIfFunc.Items.Add(ConditionStep.Text(item));
            }
        }

        /// <summary>
        /// Loads _otherValue.ListIf into the grid, one row per condition, and sets the read-only
        /// flags of each row by its type.
        /// </summary>
        private void InitIfValue()
        {
            foreach (ConditionStep item in _otherValue.ListIf)
            {
                dataGridViewIf.Rows.Add();
                // Rows.Add inserts before the grid's new-row placeholder, so the row just added is
                // the second to last one. This index relies on that placeholder being present.
                DataGridViewRow row = dataGridViewIf.Rows[ dataGridViewIf.RowCount - 2];
              
                row.Cells[colIfValueType.Name].Value = ConditionStep.Text(item.ConditionType);
                row.Cells[colIfFunc.Name].Value = ConditionStep.Text(item.Function);

                // 条件变量
                if (item.ConditionType != ConditionStep.type.IfExpGlobalSet)
                {
                    row.Cells[colIfOperator.Name].Value = CompareBase.Text(item.CompareType);

                    // IfDuration values are stored 1000 times larger than they are entered.
                    // GetIfValue multiplies by 1000 before ToBaseValue, so a stored 5000 is
                    // divided here and shown as 5 after unit conversion.
                    if(item.ConditionType == ConditionStep.type.IfDuration)
                        row.Cells[colIfCompareValue.Name].Value = _sysConfig.SysUnit.ToDisplayValue(item.Value/1000.0, ConditionStep.UnitType(item.ConditionType));
                    else
                        row.Cells[colIfCompareValue.Name].Value = _sysConfig.SysUnit.ToDisplayValue(item.Value, ConditionStep.UnitType(item.ConditionType));

                    string str = GetJumpType(item.JumpLine, item.JumpLineName);

                    // Jump codes above 60672 and up to 65280 are the same range for which
                    // GetIfValue keeps JumpLineName. When such a jump's text is not among the goto
                    // items loaded by InitIfCombBox, the cell is left empty rather than holding a
                    // value the combo box cannot show.
                    if(colIfGoto.Items.IndexOf(str) == -1 && (int)item.JumpLine >60672 && (int)item.JumpLine <= 65280)
                    {
                        row.Cells[colIfGoto.Name].Value = string.Empty;
                    }
                    else
                    {
                        row.Cells[colIfGoto.Name].Value = str;
                    }

                  
                }

                // 表达式ID
                if (item.ConditionType == ConditionStep.type.IfExpression || item.ConditionType == ConditionStep.type.IfExpGlobalSet)
                {
                    // For expression rows the fill cell holds the whole ConditionStep object, not
                    // text. GetIfValue reads that object back and updates it, and the tooltip
                    // shows its expression.
                    row.Cells[colIfFill.Name].ToolTipText = item.Expression;
                    row.Cells[colIfFill.Name].Value = item;
                }
                if(item.ConditionType == ConditionStep.type.IfExpression)// hisotry data is IfExpGlobalSet but Function is null
                {
                    row.Cells[colIfFunc.Name].Value = ConditionStep.Text(item.Function);
                    row.Cells[colIfFill.Name].Value = item;
                }
                else if(item.ConditionType == ConditionStep.type.IfCheckDB || item.ConditionType == ConditionStep.type.IfCheckKeepFindDB)
                {
                    // For the two DB check types the fill cell holds the aux channel ID instead.
                    row.Cells[colIfFill.Name].Value = item.AuxID;
                }
              

                // These rules must match the ones in IfComboBox_SelectedIndexChanged, or a loaded
                // row and a row whose type was just picked would allow different edits.
                if (_enableEdit && item.ConditionType != ConditionStep.type.IfExpGlobalSet)
                {
                    row.Cells[colIfCompareValue.Name].ReadOnly = false;
                    row.Cells[colIfOperator.Name].ReadOnly = false;
                    row.Cells[colIfGoto.Name].ReadOnly = false;
                }
                else
                {
                    row.Cells[colIfCompareValue.Name].ReadOnly = true;
                    row.Cells[colIfOperator.Name].ReadOnly = true;
                    row.Cells[colIfGoto.Name].ReadOnly = true;

                }
                if (item.ConditionType == ConditionStep.type.IfExpression || item.ConditionType == ConditionStep.type.IfExpGlobalSet)
                {
                    row.Cells[colIfFunc.Name].ReadOnly = false;
                }
                else
                {
                    row.Cells[colIfFunc.Name].ReadOnly = true;
                }
                if (item.ConditionType == ConditionStep.type.IfCheckDB || item.ConditionType == ConditionStep.type.IfCheckKeepFindDB)
                {
                    // The fill cell is editable only in build-test mode. _enableEdit is not
                    // checked here, but the whole grid is made read-only below when editing is
                    // disabled.
                    if(IsBuildTest)
                    {
                        row.Cells[colIfFill.Name].ReadOnly = false;
                    }
                    else
                    {
                        row.Cells[colIfFill.Name].ReadOnly = true;
                    }
                }
                else
                {
                    row.Cells[colIfFill.Name].ReadOnly = true;
                }

            }
            if (_enableEdit == false)
            {
                dataGridViewIf.ReadOnly = true;
            }
        }

        /// <summary>
        /// The grid reuses its combo box editing control between cells. The handler is removed
        /// before it is added so that it is never attached twice and never fires twice for one
        /// change.
        /// </summary>
        private void dataGridViewIf_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (dataGridViewIf.CurrentCell is DataGridViewComboBoxCell == false)
                {
                    return;
                }
                if (colIfValueType.Index == dataGridViewIf.CurrentCell.ColumnIndex)
                {
                    ComboBox cmb = (ComboBox)e.Control;
                    cmb.SelectedIndexChanged -= new EventHandler(IfComboBox_SelectedIndexChanged);
                    cmb.SelectedIndexChanged += new EventHandler(IfComboBox_SelectedIndexChanged);
                }
                else if (colIfOperator.Index == dataGridViewIf.CurrentCell.ColumnIndex)
                {
                    // In the operator column the choices are narrowed to
                    // CompareBase.DefaultCompareType by removing items from the shared edit
                    // control. For IfIOWithDriveR, IfStepCurrCap and IfDcStandby every operator is
                    // kept.
                    string strType = string.Empty;
                    if (dataGridViewIf.Rows[dataGridViewIf.CurrentCell.RowIndex].Cells[colIfValueType.Index].Value != null)
                    {
                        strType = dataGridViewIf.Rows[dataGridViewIf.CurrentCell.RowIndex].Cells[colIfValueType.Index].Value.ToString();
                    }
                    ConditionStep.type type = ConditionStep.TextToType(strType);
                    ComboBox cmbUnit = (ComboBox)e.Control;
                    foreach (CompareBase.compareType item in CompareBase.AllCompareType)
                    {
                        if (type == ConditionStep.type.IfIOWithDriveR || type == ConditionStep.type.IfStepCurrCap || type == ConditionStep.type.IfDcStandby)
                        {
                            continue;
                        }
                        if (CompareBase.DefaultCompareType.Contains(item) == false)
                        {
                            cmbUnit.Items.Remove(CompareBase.Text(item));
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Errors while setting up the editor are only logged, so the grid keeps working.
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Runs when a different condition type is picked in the type column. It compares the combo
        /// box text with the value the cell held before, and only on a real change resets the row
        /// and reapplies its edit rules and headers.
        /// </summary>
        private void IfComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;

           
            int col = dataGridViewIf.CurrentCell.ColumnIndex;
            int row = dataGridViewIf.CurrentCell.RowIndex;
            if (colIfValueType.Name == dataGridViewIf.Columns[col].Name)
            {
                string strIdxCurr = cmb.Text;
                string strIdxLast = string.Empty;
                if (dataGridViewIf.CurrentCell.Value != null)
                {
                    strIdxLast = dataGridViewIf.CurrentCell.Value.ToString();
                }


                ConditionStep.type type = ConditionStep.TextToType(strIdxCurr);

                if (strIdxCurr != strIdxLast)
                {
                    DataGridViewRow currRow = dataGridViewIf.Rows[row];
                    // Values from the old type would not fit the new one, so function, compare
                    // value and operator are cleared.
                    currRow.Cells[colIfFunc.Name].Value = string.Empty;
                    currRow.Cells[colIfCompareValue.Name].Value = string.Empty;
                    currRow.Cells[colIfOperator.Name].Value = string.Empty;
                    if (type != ConditionStep.type.IfExpGlobalSet)
                    {
                        // IfExpGlobalSet rows do not use a jump and their goto stays empty. Every
                        // other type starts with the Continue jump.
                        currRow.Cells[colIfGoto.Name].Value = ConditionStep.Text(ConditionStep.jumpType.Continue);
                    }
                    else
                    {
                        currRow.Cells[colIfGoto.Name].Value = string.Empty;
                    }
                    // Clears the ConditionStep object or aux ID that the old type stored in the
                    // fill cell, together with its tooltip.
                    currRow.Cells[colIfFill.Name].Value = null;
                    currRow.Cells[colIfFill.Name].ToolTipText = string.Empty;
                    if (_enableEdit && type != ConditionStep.type.IfExpGlobalSet)
                    {
                        currRow.Cells[colIfCompareValue.Name].ReadOnly = false;
                        currRow.Cells[colIfOperator.Name].ReadOnly = false;
                        currRow.Cells[colIfGoto.Name].ReadOnly = false;
                    }
                    else
                    {
                        currRow.Cells[colIfCompareValue.Name].ReadOnly = true;
                        currRow.Cells[colIfOperator.Name].ReadOnly = true;
                        currRow.Cells[colIfGoto.Name].ReadOnly = true;
                    }
                    if (_enableEdit && (type == ConditionStep.type.IfExpression || type == ConditionStep.type.IfExpGlobalSet))
                    {
                        currRow.Cells[colIfFunc.Name].ReadOnly = false;
                    }
                    else
                    {
                        currRow.Cells[colIfFunc.Name].ReadOnly = true;
                    }
                    // Unlike InitIfValue, this handler also requires _enableEdit before the fill
                    // cell can become editable.
                    if (_enableEdit)
                    {
                        if (type == ConditionStep.type.IfCheckDB || type == ConditionStep.type.IfCheckKeepFindDB)
                        {
                            if (IsBuildTest)
                            {
                                currRow.Cells[colIfFill.Name].ReadOnly = false;
                            }
                            else
                            {
                                currRow.Cells[colIfFill.Name].ReadOnly = true;
                            }
                        }else{
                                currRow.Cells[colIfFill.Name].ReadOnly = true;
                        }
                    }
                    else
                    {
                        currRow.Cells[colIfFill.Name].ReadOnly = true;
                    }
                    // Headers are updated at once for the new type, without waiting for the
                    // current cell to change.
                    OnCurrIfCellChanged(strIdxCurr);
                }
            }
        }

        /// <summary>
        /// Checks what the user typed before the grid accepts it. Setting e.Cancel keeps the user
        /// in the cell. Blank input returns early and passes, because GetIfValue reports required
        /// blank cells when the grid is read.
        /// </summary>
        private void dataGridViewIf_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (_enableEdit == false)
            {
                return;
            }
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            DataGridViewCell cell = dataGridViewIf.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (cell.EditedFormattedValue == null)
            {
                return;
            }
            string strValue = cell.EditedFormattedValue.ToString();
            if (string.IsNullOrWhiteSpace(strValue))
            {
                return;
            }

            // With no type picked yet, the type stays the enum's zero value and none of the
            // type-specific checks below match it.
            ConditionStep.type type = 0;
            if (dataGridViewIf.Rows[e.RowIndex].Cells[colIfValueType.Name].Value != null)
            {
                type = ConditionStep.TextToType(dataGridViewIf.Rows[e.RowIndex].Cells[colIfValueType.Name].Value.ToString());
            }
            if (e.ColumnIndex == colIfCompareValue.Index)
            {
                if (!ValueValidate.IsNumber(strValue))
                {
                    MessageBox.Show(Resource.inputFormatErr);
                    e.Cancel = true;
                    return;
                }
                // IO types take only the literal text "0" or "1". Input such as "1.0" passes the
                // number check but is rejected here.
                if (type == ConditionStep.type.IfIORead
                    || type == ConditionStep.type.IfIOWithDriveR
                    || type == ConditionStep.type.IfIOWrite)
                {
                    if (strValue != "0" && strValue != "1")
                    {
                        MessageBox.Show(Resource.Only0Or1);
                        e.Cancel = true;
                        return;
                    }
                }
            }
            else if (e.ColumnIndex == colIfGoto.Index)
            {
                // The goto text must map to a jump. A result of None means the text matched no
                // known jump.
                if (GetJumpType(strValue) == ConditionStep.jumpType.None)
                {
                    MessageBox.Show(Resource.inputFormatErr);
                    e.Cancel = true;
                    return;
                }
            }
            else if (e.ColumnIndex == colIfFill.Index)
            {
                if (type == ConditionStep.type.IfCheckDB || type == ConditionStep.type.IfCheckKeepFindDB)
                {
                    if (!ValueValidate.IsUInt(strValue))
                    {
                        MessageBox.Show(Resource.inputFormatErr);
                        e.Cancel = true;
                        return;
                    }
                    // For the DB check types the fill cell is an aux channel ID, which must be a
                    // whole number from 0 to 248. For example, 249 is rejected with the tooLarge
                    // message.
                    if (uint.Parse(strValue) > 248)
                    {
                        MessageBox.Show(string.Format(Resource1.tooLarge, Resource.auxChlID));
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Headers are shared by all rows, so each move of the current cell relabels them for the
        /// type of the row in focus.
        /// </summary>
        private void dataGridViewIf_CurrentCellChanged(object sender, EventArgs e)
        {
            if (dataGridViewIf.CurrentCell == null)
            {
                return;
            }

            int row = dataGridViewIf.CurrentCell.RowIndex;
            int col = dataGridViewIf.CurrentCell.ColumnIndex;
            if (row < 0 || col < 0)
            {
                return;
            }

            string strType = string.Empty;
            if (dataGridViewIf.Rows[row].Cells[colIfValueType.Index].Value != null)
            {
                strType = dataGridViewIf.Rows[row].Cells[colIfValueType.Index].Value.ToString();
            }

            OnCurrIfCellChanged(strType);
        }
        /// <summary>
        /// Sets the compare-value header to the unit of the type when one exists. Without a unit,
        /// the three IO types get a 0/1 hint. The fill header names what that cell holds for the
        /// type: an expression, an aux channel ID, or nothing.
        /// </summary>
        private void OnCurrIfCellChanged(string strType)
        {
            ConditionStep.type type = ConditionStep.TextToType(strType);

            string strUnit = _sysConfig.SysUnit.GetUnitStr(ConditionStep.UnitType(type));
            if (string.IsNullOrWhiteSpace(strUnit) == false)
            {
                colIfCompareValue.HeaderText = String.Format("{0}({1})", Resource.ComparisonValue, strUnit);
            }
            else if (type == ConditionStep.type.IfIORead)
            {
                colIfCompareValue.HeaderText = Resource.ComparisonValue + "(0/1)";
            }
            else if (type == ConditionStep.type.IfIOWithDriveR)
            {
                colIfCompareValue.HeaderText = String.Format(Resource.ComparisonValue + "({0})", Resource.modeOpenClose01);
            }
            else if (type == ConditionStep.type.IfIOWrite)
            {
                colIfCompareValue.HeaderText = String.Format(Resource.ComparisonValue + "({0})", Resource.PolarStatus01);
            }
            else
            {
                colIfCompareValue.HeaderText = String.Format(Resource.ComparisonValue);
            }

            if (type == ConditionStep.type.IfExpression || type == ConditionStep.type.IfExpGlobalSet)
            {
                colIfFill.HeaderText = Resource.Expression;
            }
            else if (type == ConditionStep.type.IfCheckDB || type == ConditionStep.type.IfCheckKeepFindDB)
            {
                colIfFill.HeaderText = Resource.auxChlID;
            }
            else
            {
                colIfFill.HeaderText = string.Empty;
            }
        }

        #region Get Value
        /// <summary>
        /// ListIf is cleared before the rows are read. If validation fails, the method returns
        /// false and leaves the list empty instead of keeping the old conditions.
        /// </summary>
        private bool GetIfValue()
        {
            _otherValue.ListIf.Clear();
            List<ConditionStep> listIf = GetIfValue(GetRows(dataGridViewIf.Rows));
            if (listIf == null)
            {
                return false;
            }
            _otherValue.ListIf.AddRange(listIf);
            return true;
        }
        /// <summary>
        /// Turns grid rows into ConditionStep objects in two passes. The first pass checks each
        /// row's required cells. The second checks rules across rows: jump targets, CycleJump
        /// placement and duplicate expression names or global IDs. Any failure shows a message with
        /// the one-based row number and returns null.
        /// </summary>
        private List<ConditionStep> GetIfValue(List<DataGridViewRow> rows)
        {
            List<ConditionStep> listReturn = new List<ConditionStep>();
            foreach (DataGridViewRow row in rows)
            {
                if (row.Cells[colIfValueType.Name].Value == null || string.IsNullOrWhiteSpace(row.Cells[colIfValueType.Name].Value.ToString()))
                {
                    continue;
                }
                ConditionStep.type type = ConditionStep.TextToType(row.Cells[colIfValueType.Name].Value.ToString());
                // Global-set rows need no operator, compare value or goto, so the checks below run
                // only for other types.
                if (type == ConditionStep.type.IfExpGlobalSet)
                {
                }
                else
                {
                    if (row.Cells[colIfOperator.Name].Value == null || string.IsNullOrWhiteSpace(row.Cells[colIfOperator.Name].Value.ToString()))
                    {
                        MessageBox.Show(string.Format(Resource1.noOperatore, row.Index + 1));
                        return null;
                    }
                    // 如果设置了比较值，并且是条件判断时需要指定跳转点（设置比较值单纯传送比较值，没有实际用处）
                    if (row.Cells[colIfCompareValue.Name].Value == null || string.IsNullOrWhiteSpace(row.Cells[colIfCompareValue.Name].Value.ToString()))
                    {
                        MessageBox.Show(string.Format(Resource1.noCompareValue, row.Index + 1));
                        return null;
                    }

                    if(row.Cells[colIfGoto.Name].Value == null || string.IsNullOrWhiteSpace(row.Cells[colIfGoto.Name].Value.ToString()))
                    {
                        // 未选择跳转点
                        MessageBox.Show(string.Format(Resource1.noGoTo, row.Index + 1));
                        return null;
                    }
                }

                ConditionStep conditionStep = null;
                if (type == ConditionStep.type.IfExpression || type == ConditionStep.type.IfExpGlobalSet)
                {
                    // For expression types the ConditionStep stored in the fill cell is the object
                    // that is updated and returned, so changes made here also show in that cell.
                    conditionStep = row.Cells[colIfFill.Name].Value as ConditionStep;
                    if (conditionStep == null)
                    {
                        MessageBox.Show(string.Format(Resource1.ExpressionEmpty, row.Index + 1));
                        return null;
                    }
                    // An empty expression or expression name is allowed only for IfExpGlobalSet
                    // rows whose GlobleType is not process.
                    if ((string.IsNullOrWhiteSpace(conditionStep.Expression) || string.IsNullOrWhiteSpace(conditionStep.ExpressionName)))
                    {
                        // 未选择表达式
                        if ( type == ConditionStep.type.IfExpression || (type == ConditionStep.type.IfExpGlobalSet &&  conditionStep.GlobleType == ConditionStep.SetType.process))
                        {
                            MessageBox.Show(string.Format(Resource1.ExpressionEmpty, row.Index + 1));
                            return null;
                        }
                    }
                }
                else
                {
                    conditionStep = new ConditionStep();
                }

                conditionStep.ConditionType = type;
                if (row.Cells[colIfOperator.Name].Value != null)
                {
                    conditionStep.CompareType = CompareBase.TextToCompareType(row.Cells[colIfOperator.Name].Value.ToString());
                }

                if (row.Cells[colIfGoto.Name].Value != null)
                {
                    conditionStep.JumpLine = GetJumpType(row.Cells[colIfGoto.Name].Value.ToString());
                }
                // A jump to the step right after this one is stored as GoToNextStep. For example,
                // with StepID 4, a goto of 5 becomes GoToNextStep.
                if((int) conditionStep.JumpLine == StepID + 1)
                {
                     conditionStep.JumpLine = ConditionStep.jumpType.GoToNextStep;
                }

                // For jumps in this range the goto text itself is kept as JumpLineName, which
                // InitIfValue uses to find the entry again when the grid is loaded.
                if((int)conditionStep.JumpLine >60672 && (int) conditionStep.JumpLine <= 65280 && row.Cells[colIfGoto.Name].Value != null )
                {
                     conditionStep.JumpLineName = row.Cells[colIfGoto.Name].Value.ToString();
                }
          


                if (conditionStep == null)
                {
                    LogFile.LogErr("conditionStep is null");
                    continue;
                }
                if (type == ConditionStep.type.IfCheckDB || type == ConditionStep.type.IfCheckKeepFindDB)
                {
                    if (row.Cells[colIfFill.Name].Value == null || string.IsNullOrWhiteSpace(row.Cells[colIfFill.Name].Value.ToString()))
                    {
                        MessageBox.Show(string.Format(Resource2.rowEmpty, row.Index + 1, Resource.auxChlID));
                        return null;
                    }
                    // The aux ID comes from the fill cell, which was checked as blank or not just
                    // above.
                    conditionStep.AuxID = int.Parse(row.Cells[colIfFill.Name].Value.ToString());
                }

                if (row.Cells[colIfCompareValue.Name].Value != null)
                {
                    double value = 0;
                    // When the text cannot be parsed, TryParse leaves value at 0, and that 0 is
                    // stored.
                    double.TryParse(row.Cells[colIfCompareValue.Name].Value.ToString(), out value);

                    // IfDuration is scaled by 1000 to undo the division done in InitIfValue. For
                    // example, an entered 5 is stored as 5000 after unit conversion.
                    if(conditionStep.ConditionType == ConditionStep.type.IfDuration)
                        conditionStep.Value = _sysConfig.SysUnit.ToBaseValue(value * 1000, ConditionStep.UnitType(conditionStep.ConditionType));
                    else
                    conditionStep.Value = _sysConfig.SysUnit.ToBaseValue(value, ConditionStep.UnitType(conditionStep.ConditionType));

                }
                // Only expression types keep a function. Every other type is forced to
                // FuncType.None even if its cell holds text.
                if (conditionStep.ConditionType == ConditionStep.type.IfExpression || conditionStep.ConditionType == ConditionStep.type.IfExpGlobalSet)
                {
                    if (row.Cells[colIfFunc.Name].Value != null && string.IsNullOrWhiteSpace(row.Cells[colIfFunc.Name].Value.ToString()) == false)
                    {
                        conditionStep.Function = ConditionStep.TextToFuncType(row.Cells[colIfFunc.Name].Value.ToString());
                    }
                    else
                    {
                        conditionStep.Function = ConditionStep.FuncType.None;
                    }
                }
                else
                {
                    conditionStep.Function = ConditionStep.FuncType.None;
                }

                listReturn.Add(conditionStep);
            }

            // A CycleJump on the last row is rejected, because no row follows it.
            if (listReturn.Count > 0 && listReturn[listReturn.Count - 1].JumpLine == ConditionStep.jumpType.CycleJump)
            {
                MessageBox.Show(Resource.canNotAndLastRow);
                return null;
            }

            // 检查表达式值ID数值有无重复
            List<Expression.ValueType> listValueIDsNet = new List<Expression.ValueType>();
            List<string> listValueIDNamesNet = new List<string>();

            for (int i = 0; i < listReturn.Count; i++)
            {
                ConditionStep cs = listReturn[i];
                // A condition may not jump to its own step.
                if ((int)cs.JumpLine == _stepID)
                {
                    MessageBox.Show(Resource.ifCanNotJumpCurrLine);
                    return null;
                }

                // IfPowerCurrentCap must either use CycleJump itself or come right after a row
                // that does. For example, the rows [any with CycleJump, IfPowerCurrentCap with
                // Continue] pass, while IfPowerCurrentCap with Continue as the first row fails.
                if (cs.ConditionType == ConditionStep.type.IfPowerCurrentCap)
                {
                    if (cs.JumpLine != ConditionStep.jumpType.CycleJump)
                    {
                         if(i == 0 || listReturn[i-1].JumpLine != ConditionStep.jumpType.CycleJump)
                          {
                            MessageBox.Show(Resource.ifDurationTimeErr);
                            return null;
                         } 
                    }
                }
                // Expression names must be unique across IfExpression rows and process-type
                // global-set rows taken together.
                if (cs.ConditionType == ConditionStep.type.IfExpression || (cs.ConditionType == ConditionStep.type.IfExpGlobalSet && cs.GlobleType == ConditionStep.SetType.process))
                {
                    if (listValueIDNamesNet.Contains(cs.ExpressionName))
                    {
                         MessageBox.Show(String.Format(Resource1.expressionNameRepeat, cs.ExpressionName));
                         return null;
                    }
                    listValueIDNamesNet.Add(cs.ExpressionName);
                }
                // ATE-type global-set rows must each use a different GlobleVarUserID.
                if (cs.ConditionType == ConditionStep.type.IfExpGlobalSet && cs.GlobleType == ConditionStep.SetType.ate)
                {
                    if (listValueIDsNet.Contains(cs.GlobleVarUserID))
                    {
                        MessageBox.Show(String.Format(Resource1.globleUserIDRepeat, cs.GlobleVarUserID));
                        return null;
                    }
                    listValueIDsNet.Add(cs.GlobleVarUserID);
                }
            }

            return listReturn;

        }

        #endregion


    }
}
