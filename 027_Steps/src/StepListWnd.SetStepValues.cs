/*
 * Fills the step-list grid from a list of StepItem9 records, using one of two layouts chosen by
 * _isSimpleEditMode. In the normal layout each step gets one row with its step value and first
 * cutoff, and each further cutoff goes on its own auxiliary row below. In the simple layout,
 * SetSingleValue and the type-specific Set*Value methods spread setpoints and next-step cutoffs
 * over dedicated columns. GetOtherValueFromStep then gathers record and protection limits into the
 * Other cell, and in simple mode also the cutoffs and step values that did not get a column. The
 * simple path removes items from the step's own lists as it shows them, so SetStepItemDisplay must
 * run before GetOtherValueFromStep or the same values would appear twice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Steps
{
    public partial class StepListWnd : Form
    {
        // 截止条件动作：跳转下一工步
        private const int CutoffActionNextStep = 0xFF01;

        /// <summary>
        /// Holder whose constructor sets every number to zero and allocates a four-slot cycStack;
        /// the field comments name the start step, step ID and cycle step.
        /// </summary>
        public class CycleLayerData
        {
            public CycleLayerData()
            {
                dwBgnStepId = 0;
                dwStepID = 0;
                LayerValue = 0;
                CycleID = 0;
                // Fixed length of four; an index above 3 throws IndexOutOfRangeException.
                cycStack = new uint[4];
            }
            public uint dwBgnStepId;//循环起始工步
            public uint dwStepID;//工步ID
            public uint LayerValue;
            public uint CycleID;//循环工步
            public uint[] cycStack;
        };

        #region 一些功能函数
        /// <summary>
        /// Rebuilds the whole grid from listStepItem. It clears old content, writes one main row
        /// per step (plus auxiliary cutoff rows in normal mode), nulls every row after the last
        /// used one, then renumbers and recolours. It also sets SysUnit on the items it displays
        /// and, in simple mode, removes displayed entries from their lists, so the caller's objects
        /// are changed.
        /// </summary>
        public void SetStep(List<Common.StepItem9> listStepItem)
        {
            // Runs before the loading flag is raised and before any cell is changed.
            dataGridViewLoseFouse();
            // The previous value is kept and restored in finally, so a nested call leaves the
            // outer caller's flag as it was, even when an exception is caught and logged.
            bool oldLoading = _isLoading;
            try
            {
                _isLoading = true;
                // Checked before the loop on purpose: in simple mode SetStepValueToOtherValue
                // removes CurrRate items from these lists, so a check after the loop would find
                // none.
                bool hasCurrRate = listStepItem.Any(s => s.StepValuee.ListStepValue.Any(v => v.T == Common.StepValueItem.Type.CurrRate));
                // Clears values and tooltips of every row that already exists, including auxiliary
                // rows left over from a previous, longer list.
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    ClearStepValue(i);
                }
                // Grows the grid up front with 50 spare rows. For example, 30 rows and 40 steps
                // gives RowCount 90. A grid that is already large enough is never shrunk.
                if (dataGridView1.RowCount < listStepItem.Count)
                {
                    dataGridView1.RowCount = listStepItem.Count + 50;
                }

                // rowIndex runs ahead of i whenever a step has auxiliary cutoff rows, so it is the
                // grid position and i is the step position.
                int rowIndex = 0;
                for (int i = 0; i < listStepItem.Count; i++)
                {
                    Common.StepItem9 stepItem = listStepItem[i];
                    DataGridViewRow row = dataGridView1.Rows[rowIndex];
                    row.Cells[colStepType.Index].Value = GetStepTypeStr(stepItem.StepValuee.StepType);
                    // Each value item gets the window's current SysUnit before anything formats or
                    // tooltips it.
                    foreach (Common.StepValueItem valueItem in stepItem.StepValuee.ListStepValue)
                    {
                        valueItem.SysUnit = _sysConfig.SysUnit;
                    }

                    if (!_isSimpleEditMode)
                    {
                        // Normal layout: the whole StepValue object goes into one cell, and the
                        // first cutoff and its ExtraAction share the main row.
                        SetStepValueDisplay(row, stepItem.StepValuee);
                        if (stepItem.Cutoff.ListCutoff.Count > 0)
                        {
                            stepItem.Cutoff.ListCutoff[0].SysUnit = _sysConfig.SysUnit;
                            row.Cells[colCutoff.Index].Value = stepItem.Cutoff.ListCutoff[0];
                            row.Cells[colExtraOperation.Index].Value = stepItem.Cutoff.ListCutoff[0].ExtraAction;
                        }
                    }
                    else
                    {
                        // Simple layout: values are split into separate columns, and matched
                        // cutoffs are removed from stepItem.Cutoff.ListCutoff here, before the
                        // Other cell is built below.
                        SetStepItemDisplay(row, stepItem);
                    }

                    // END, CYCLE and JMP steps get no Other cell, so that cell keeps the null
                    // written by the clearing pass.
                    if (stepItem.StepValuee.StepType != Common.StepType.type.END
                        && stepItem.StepValuee.StepType != Common.StepType.type.CYCLE
                        && stepItem.StepValuee.StepType != Common.StepType.type.JMP)
                    {
                        // In simple mode this also hands the leftover cutoffs and step values,
                        // after SetStepItemDisplay's removals, to the Other cell.
                        OtherValue9 otherValue = GetOtherValueFromStep(stepItem);
                        SetOtherValueDisplay(row.Cells[colOther.Index], otherValue);
                    }

                    if (!_isSimpleEditMode)
                    {
                        // 其余截止条件放在后续的辅助行中
                        for (int j = 1; j < stepItem.Cutoff.ListCutoff.Count; j++)
                        {
                            // Cutoffs 1..n-1 each take a row of their own. For example, with steps
                            // A (3 cutoffs) and B (1 cutoff), A is at row 0, its extras at rows 1
                            // and 2, and B at row 3, leaving rowIndex at 4.
                            rowIndex++;
                            // Keeps at least 50 rows past the current position, so the row fetched
                            // next, and the next step's main row, always exist.
                            if (dataGridView1.RowCount < rowIndex + 50)
                            {
                                dataGridView1.RowCount = rowIndex + 50;
                            }
                            row = dataGridView1.Rows[rowIndex];
                            stepItem.Cutoff.ListCutoff[j].SysUnit = _sysConfig.SysUnit;
                            // Step type, step value and Other are nulled so the auxiliary row
                            // reads as a continuation of the step above. The extra-operation
                            // column is left as the clearing pass left it.
                            row.Cells[colStepType.Index].Value = null;
                            row.Cells[colCutoff.Index].Value = stepItem.Cutoff.ListCutoff[j];
                            row.Cells[colStepValue.Index].Value = null;
                            row.Cells[colOther.Index].Value = null;
                        }
                    }

                    // Moves past the step's last row, so the next step starts on a fresh row.
                    rowIndex++;
                    if (dataGridView1.RowCount < rowIndex + 50)
                    {
                        dataGridView1.RowCount = rowIndex + 50;
                    }
                }

                // Nulls every row from the first unused position to the end. This wipes rows that
                // were grown but never filled and any content beyond the new list's length.
                for (; rowIndex < dataGridView1.RowCount; rowIndex++)
                {
                    for (int col = 0; col < dataGridView1.ColumnCount; col++)
                    {
                        dataGridView1.Rows[rowIndex].Cells[col].Value = null;
                    }
                }

                // Runs after all rows are written, so it sees the final layout including auxiliary
                // rows.
                RefreshStepID();

                // The field is reset to Current, then the RateType property is set to CRate when
                // any step had a CurrRate value. The loop breaks on its first pass in that case.
                // With an empty list the loop body never runs, so the rate type stays Current.
                if (IsSimpleEditMode)
                {
                    _rateType = Common.Step.RateType.Current;
                    foreach (Common.StepItem9 stepItem in listStepItem)
                    {
                        if (hasCurrRate)
                        {
                            RateType = Common.Step.RateType.CRate;
                            break;
                        }
                    }
                }

                // Colouring runs last, after the rows and their IDs are final.
                InitStepBackgroundColor();
            }
            catch (Exception ex)
            {
                // Any failure is only logged, so the grid may stay partly filled; the flag is
                // still restored below.
                Common.LogFile.LogErr(ex.ToString());
            }
            finally
            {
                _isLoading = oldLoading;
            }
        }

        /// <summary>
        /// Clears both value and tooltip of every column in one row. nRow must be an existing row
        /// index.
        /// </summary>
        private void ClearStepValue(int nRow)
        {
            for (int col = 0; col < dataGridView1.Columns.Count; col++)
            {
                dataGridView1.Rows[nRow].Cells[col].Value = null;
                dataGridView1.Rows[nRow].Cells[col].ToolTipText = string.Empty;
            }
        }

        /// <summary>
        /// Builds the Other cell's value for one step. Each limit type in AllPrtType9 is mapped to
        /// the matching Prt string, so list order follows AllPrtType9, and types not named in the
        /// switch are skipped. For example, if only PrtVoltH is non-blank, ListPrtAndRecord ends
        /// with one entry.
        /// </summary>
        private OtherValue9 GetOtherValueFromStep(Common.StepItem9 stepItem)
        {
            OtherValue9 otherValue = new OtherValue9(_sysConfig) { CurrRange = this.CurrRange };
            foreach (Common.SysStepLimit.type limitType in Common.SysStepLimit.AllPrtType9)
            {
                switch (limitType)
                {
                    case Common.SysStepLimit.type.RecordTime:
                        AddOtherValueItemFromStep(stepItem.Prt.RecordTime, otherValue, limitType);
                        break;
                    case Common.SysStepLimit.type.RecordVolt:
                        AddOtherValueItemFromStep(stepItem.Prt.RecordVolt, otherValue, limitType);
                        break;
                    case Common.SysStepLimit.type.RecordCurr:
                        AddOtherValueItemFromStep(stepItem.Prt.RecordCurr, otherValue, limitType);
                        break;
                    case Common.SysStepLimit.type.PrtVoltH:
                        AddOtherValueItemFromStep(stepItem.Prt.PrtVoltH, otherValue, limitType);
                        break;
                    case Common.SysStepLimit.type.PrtVoltL:
                        AddOtherValueItemFromStep(stepItem.Prt.PrtVoltL, otherValue, limitType);
                        break;
                    case Common.SysStepLimit.type.PrtCurrH:
                        AddOtherValueItemFromStep(stepItem.Prt.PrtCurrH, otherValue, limitType);
                        break;
                    case Common.SysStepLimit.type.PrtCurrL:
                        AddOtherValueItemFromStep(stepItem.Prt.PrtCurrL, otherValue, limitType);
                        break;
                    case Common.SysStepLimit.type.PrtCapH:
                        AddOtherValueItemFromStep(stepItem.Prt.PrtCapH, otherValue, limitType);
                        break;
                    case Common.SysStepLimit.type.PrtEngH:
                        AddOtherValueItemFromStep(stepItem.Prt.PrtEngH, otherValue, limitType);
                        break;
                    case Common.SysStepLimit.type.PrtTempH:
                        AddOtherValueItemFromStep(stepItem.Prt.PrtTempH, otherValue, limitType);
                        break;
                    case Common.SysStepLimit.type.PrtTempL:
                        AddOtherValueItemFromStep(stepItem.Prt.PrtTempL, otherValue, limitType);
                        break;
                    case Common.SysStepLimit.type.PrtSingleVoltH:
                        AddOtherValueItemFromStep(stepItem.Prt.PrtSingleVoltH, otherValue, limitType);
                        break;
                    case Common.SysStepLimit.type.PrtSingleVoltL:
                        AddOtherValueItemFromStep(stepItem.Prt.PrtSingleVoltL, otherValue, limitType);
                        break;
                    // Limit types outside the switch add nothing.
                    default:
                        break;
                }
            }

            // Only simple mode moves the remaining cutoffs and step values into the Other value;
            // normal mode shows them in their own columns and rows.
            if (_isSimpleEditMode)
            {
                SetCutOffValueToOtherValue(stepItem, ref otherValue);
                SetStepValueToOtherValue(stepItem, ref otherValue);
            }
            return otherValue;
        }

        /// <summary>
        /// Turns one stored limit string into a display parameter. Blank or whitespace strings add
        /// nothing, so unset limits never appear. The unit is taken from the limit type, and the
        /// _currRange field is passed for scaling.
        /// </summary>
        private void AddOtherValueItemFromStep(string strValue, OtherValue9 otherValue, Common.SysStepLimit.type t)
        {
            if (string.IsNullOrWhiteSpace(strValue))
                return;

            StepValueParam param = new StepValueParam();
            param.Type = t;
            // The stored string is converted to its display form here; the original text in
            // stepItem.Prt is not changed.
            param.Value = _sysConfig.SysUnit.ToDisplayValueStr(strValue, Common.SysStepLimit.UnitType(t), _currRange, true, 0);
            otherValue.ListPrtAndRecord.Add(param);
        }

        /// <summary>
        /// Puts the whole StepValue object in the step-value cell, so the cell's own formatting
        /// draws it. A blank tooltip is stored as null rather than whitespace.
        /// </summary>
        private void SetStepValueDisplay(DataGridViewRow row, Common.StepValue item)
        {
            try
            {
                DataGridViewCell cell = row.Cells[colStepValue.Index];
                cell.Value = item;
                string toolTip = item.ToolTip(_sysConfig.SysUnit);
                if (string.IsNullOrWhiteSpace(toolTip))
                    cell.ToolTipText = null;
                else
                    cell.ToolTipText = toolTip;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// SetSingleValue runs for every type first, then CYCLE, PULSE, DCR and SIM write their own
        /// cells on top. For DCR, SetSingleValue fills volt and current but not time, and
        /// SetDcrValue then fills time.
        /// </summary>
        private void SetStepItemDisplay(DataGridViewRow row, Common.StepItem9 item)
        {
            try
            {
                SetSingleValue(row, item);
                if (item.StepValuee.StepType == Common.StepType.type.CYCLE)
                {
                    SetCycleValue(row, item);
                }
                else if (item.StepValuee.StepType == Common.StepType.type.PULSE)
                {
                    SetPulseValue(row, item);
                }
                else if (item.StepValuee.StepType == Common.StepType.type.DCR)
                {
                    SetDcrValue(row, item);
                }
                else if (item.StepValuee.StepType == Common.StepType.type.SIM)
                {
                    SetSimValue(row, item);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Fills the simple-mode setpoint and cutoff columns for one step. Each cutoff shown in a
        /// column is removed from item.Cutoff.ListCutoff, so only unmatched cutoffs reach the Other
        /// cell later.
        /// </summary>
        private void SetSingleValue(DataGridViewRow row, Common.StepItem9 item)
        {
            try
            {
                Common.StepType.type stepType = item.StepValuee.StepType;
                // END and CYCLE steps return here; CYCLE gets its cells from SetCycleValue
                // instead.
                if (stepType == Common.StepType.type.END || stepType == Common.StepType.type.CYCLE)
                    return;

                // This initial value is never used as is; each cutoff block below replaces it with
                // DefaultOperator for that step and cutoff type.
                Common.CompareBase.compareType compareType = Common.CompareBase.compareType.GreaterEqual;
                DataGridViewCell cell;

                // 电压
                if (stepType != Common.StepType.type.END && stepType != Common.StepType.type.CYCLE
                    && stepType != Common.StepType.type.PULSE && stepType != Common.StepType.type.SIM
                    && stepType != Common.StepType.type.JMP)
                {
                    DataGridViewCell voltCell = row.Cells[colVolt.Index];
                    // Only the first Volt item is shown; any further Volt items are left in the
                    // list.
                    Common.StepValueItem voltItem = item.StepValuee.ListStepValue.Where(v => v.T == Common.StepValueItem.Type.Volt).FirstOrDefault();
                    if (voltItem == null)
                    {
                        voltCell.Value = null;
                        voltCell.ToolTipText = null;
                    }
                    else
                    {
                        Common.ParamValueBase paramValue = voltItem.Value as Common.ParamValueBase;
                        // A variable parameter is stored as the object itself instead of a
                        // formatted number, so it is not converted through the unit system.
                        if (paramValue != null && paramValue.IsVar)
                            voltCell.Value = paramValue;
                        else
                            voltCell.Value = _sysConfig.SysUnit.ToDisplayValueStr(voltItem.ValueStr, Common.Unit.type.Voltage, this.CurrRange, true, 0);
                    }
                }

                // 电流及倍率
                if (stepType != Common.StepType.type.END && stepType != Common.StepType.type.CYCLE
                    && stepType != Common.StepType.type.PULSE && stepType != Common.StepType.type.SIM
                    && stepType != Common.StepType.type.JMP)
                {
                    DataGridViewCell currCell = row.Cells[colCurr.Index];
                    // itemType is reused for the CurrRate block below; the lambdas read its value
                    // when FirstOrDefault runs, so each query sees the type set just before it.
                    Common.StepValueItem.Type itemType = Common.StepValueItem.Type.Curr;
                    Common.StepValueItem currItem = item.StepValuee.ListStepValue.Where(v => v.T == itemType).FirstOrDefault();
                    if (currItem == null)
                    {
                        currCell.Value = null;
                        currCell.ToolTipText = null;
                    }
                    else
                    {
                        Common.ParamValueBase paramValue = currItem.Value as Common.ParamValueBase;
                        if (paramValue != null && paramValue.IsVar)
                            currCell.Value = paramValue;
                        else
                            currCell.Value = _sysConfig.SysUnit.ToDisplayValueStr(currItem.ValueStr, Common.StepValueItem.GetUnit(itemType), this.CurrRange, true, 0);
                    }

                    // Current and C-rate have separate columns; a step may fill either or both.
                    currCell = row.Cells[colCurrRate.Index];
                    itemType = Common.StepValueItem.Type.CurrRate;
                    currItem = item.StepValuee.ListStepValue.Where(v => v.T == itemType).FirstOrDefault();
                    if (currItem == null)
                    {
                        currCell.Value = null;
                        currCell.ToolTipText = null;
                    }
                    else
                    {
                        Common.ParamValueBase paramValue = currItem.Value as Common.ParamValueBase;
                        if (paramValue != null && paramValue.IsVar)
                            currCell.Value = paramValue;
                        else
                            currCell.Value = _sysConfig.SysUnit.ToDisplayValueStr(currItem.ValueStr, Common.StepValueItem.GetUnit(itemType), this.CurrRange, true, 0);
                    }
                }

                // 时间截止
                if (stepType != Common.StepType.type.END && stepType != Common.StepType.type.CYCLE
                    && stepType != Common.StepType.type.PULSE && stepType != Common.StepType.type.DCR
                    && stepType != Common.StepType.type.SIM && stepType != Common.StepType.type.JMP)
                {
                    DataGridViewCell timeCell = row.Cells[colTime.Index];
                    // DCR is also excluded here, because SetDcrValue puts the step value in the
                    // time column.
                    compareType = Common.CutoffValueItem.DefaultOperator(stepType, Common.CutoffValueItem.Type.TIME);
                    // A time cutoff gets the column only when its operator equals the step type's
                    // default and its action equals CutoffActionNextStep. Any other time cutoff
                    // stays in the list for the Other cell.
                    Common.CutoffValueItem timeCutoff = item.Cutoff.ListCutoff.Where(v => v.T == Common.CutoffValueItem.Type.TIME
                        && v.Operator == compareType && (int)v.Actionn == CutoffActionNextStep).FirstOrDefault();
                    if (timeCutoff == null)
                    {
                        timeCell.Value = null;
                    }
                    else
                    {
                        Common.ParamValueBase paramValue = timeCutoff.Value as Common.ParamValueBase;
                        if (paramValue != null && paramValue.IsVar)
                            timeCell.Value = paramValue;
                        else
                            timeCell.Value = _sysConfig.SysUnit.ToDisplayValueStr(timeCutoff.ValueStr, Common.Unit.type.Time, this.CurrRange, true, 0);
                        // Removing the shown cutoff keeps it out of the Other cell built
                        // afterwards in GetOtherValueFromStep.
                        item.Cutoff.ListCutoff.Remove(timeCutoff);
                    }
                }

                // 电压截止
                cell = row.Cells[colCutoffVolt.Index];
                // When the step type does not allow this column, the cell is left as SetStep's
                // clearing pass left it.
                if (AllowEditCutoffVoltInSimpleEditMode(stepType))
                {
                    compareType = Common.CutoffValueItem.DefaultOperator(stepType, Common.CutoffValueItem.Type.VOLT);
                    Common.CutoffValueItem voltCutoff = item.Cutoff.ListCutoff.Where(v => v.T == Common.CutoffValueItem.Type.VOLT
                        && v.Operator == compareType && (int)v.Actionn == CutoffActionNextStep).FirstOrDefault();
                    if (voltCutoff == null)
                    {
                        cell.Value = null;
                    }
                    else
                    {
                        Common.ParamValueBase paramValue = voltCutoff.Value as Common.ParamValueBase;
                        if (paramValue != null && paramValue.IsVar)
                            cell.Value = paramValue;
                        else
                            cell.Value = _sysConfig.SysUnit.ToDisplayValueStr(voltCutoff.ValueStr, Common.Unit.type.Voltage, this.CurrRange, true, 0);
                        item.Cutoff.ListCutoff.Remove(voltCutoff);
                    }
                }

                // 电流截止
                cell = row.Cells[colCutoffCurr.Index];
                if (AllowEditCutoffCurrInSimpleEditMode(stepType))
                {
                    compareType = Common.CutoffValueItem.DefaultOperator(stepType, Common.CutoffValueItem.Type.CURR);
                    Common.CutoffValueItem currCutoff = item.Cutoff.ListCutoff.Where(v => v.T == Common.CutoffValueItem.Type.CURR
                        && v.Operator == compareType && (int)v.Actionn == CutoffActionNextStep).FirstOrDefault();
                    if (currCutoff == null)
                    {
                        cell.Value = null;
                    }
                    else
                    {
                        Common.ParamValueBase paramValue = currCutoff.Value as Common.ParamValueBase;
                        if (paramValue != null && paramValue.IsVar)
                        {
                            cell.Value = paramValue;
                        }
                        else
                        {
                            // A value that does not parse as a double leaves the cell null, but
                            // the cutoff is still removed below.
                            double value = 0;
                            if (double.TryParse(currCutoff.ValueStr, out value))
                            {
                                // The current cutoff is shown without its sign; for example "-2.5"
                                // parses to -2.5 and is displayed as 2.5.
                                value = Math.Abs(value);
                                cell.Value = _sysConfig.SysUnit.ToDisplayValueStr(value, Common.Unit.type.Current, this.CurrRange, true, 0);
                            }
                            else
                            {
                                cell.Value = null;
                            }
                        }
                        // Removed whether or not the value parsed, so an unparsable current cutoff
                        // shows in neither place.
                        item.Cutoff.ListCutoff.Remove(currCutoff);
                    }
                }

                // 容量截止
                cell = row.Cells[colCap.Index];
                // Same rule as the current cutoff: operator and next-step action must match, the
                // value is shown without its sign, and the item is removed from the list.
                if (AllowEditCutoffCapInSimpleEditMode(stepType))
                {
                    compareType = Common.CutoffValueItem.DefaultOperator(stepType, Common.CutoffValueItem.Type.CAP);
                    Common.CutoffValueItem capCutoff = item.Cutoff.ListCutoff.Where(v => v.T == Common.CutoffValueItem.Type.CAP
                        && v.Operator == compareType && (int)v.Actionn == CutoffActionNextStep).FirstOrDefault();
                    if (capCutoff == null)
                    {
                        cell.Value = null;
                    }
                    else
                    {
                        Common.ParamValueBase paramValue = capCutoff.Value as Common.ParamValueBase;
                        if (paramValue != null && paramValue.IsVar)
                        {
                            cell.Value = paramValue;
                        }
                        else
                        {
                            double value = 0;
                            if (double.TryParse(capCutoff.ValueStr, out value))
                            {
                                value = Math.Abs(value);
                                // As with current, a stored "-10" would display as 10.
                                cell.Value = _sysConfig.SysUnit.ToDisplayValueStr(value, Common.Unit.type.Capacity, this.CurrRange, true, 0);
                            }
                            else
                            {
                                cell.Value = null;
                            }
                        }
                        item.Cutoff.ListCutoff.Remove(capCutoff);
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// A CYCLE step reuses the time column for its start step and the volt column for its
        /// count. Zero values leave those cells untouched. For example, CycleStartID 3 writes the
        /// startStep resource text, a colon, then 3.
        /// </summary>
        private void SetCycleValue(DataGridViewRow row, Common.StepItem9 item)
        {
            DataGridViewCell cell = row.Cells[colTime.Index];
            if (item.StepValuee.CycleStartID > 0)
            {
                cell.Value = string.Format("{0}:{1}", Common.Resource.Resource.startStep, item.StepValuee.CycleStartID);
            }
            cell = row.Cells[colVolt.Index];
            if (item.StepValuee.CycleCount > 0)
            {
                cell.Value = string.Format("{0}:{1}", Common.Resource.Resource.cycleCount, item.StepValuee.CycleCount);
            }
        }

        /// <summary>
        /// Shows a pulse step: the whole StepValue goes in the time cell and the pulse cycle count
        /// in the volt cell. Both cells get the same tooltip, or null when it is blank.
        /// </summary>
        private void SetPulseValue(DataGridViewRow row, Common.StepItem9 item)
        {
            try
            {
                string toolTip = item.StepValuee.ToolTip(_sysConfig.SysUnit);
                row.Cells[colTime.Index].Value = item.StepValuee;
                // A direct cast: a GetObjectValue result of another type throws and is caught
                // below. An inner Value that is not a PulseStepValue9 gives null and skips the
                // count.
                Common.PulseStepValue9 pulseValue = ((Common.StepValueItemBase)item.StepValuee.GetObjectValue()).Value as Common.PulseStepValue9;
                if (pulseValue != null)
                {
                    row.Cells[colVolt.Index].Value = string.Format("{0}:{1}", Common.Resource.Resource.CycleCnd, pulseValue.CycleCount);
                }
                if (string.IsNullOrWhiteSpace(toolTip))
                {
                    row.Cells[colTime.Index].ToolTipText = null;
                    row.Cells[colVolt.Index].ToolTipText = null;
                }
                else
                {
                    row.Cells[colTime.Index].ToolTipText = toolTip;
                    row.Cells[colVolt.Index].ToolTipText = toolTip;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// DCR uses only the time column for its whole StepValue; volt and current were already
        /// filled by SetSingleValue.
        /// </summary>
        private void SetDcrValue(DataGridViewRow row, Common.StepItem9 item)
        {
            try
            {
                string toolTip = item.StepValuee.ToolTip(_sysConfig.SysUnit);
                row.Cells[colTime.Index].Value = item.StepValuee;
                if (string.IsNullOrWhiteSpace(toolTip))
                    row.Cells[colTime.Index].ToolTipText = null;
                else
                    row.Cells[colTime.Index].ToolTipText = toolTip;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// A SIM step puts its StepValue in the time cell, its Path in the volt cell and its factor
        /// in the current cell.
        /// </summary>
        private void SetSimValue(DataGridViewRow row, Common.StepItem9 item)
        {
            try
            {
                string toolTip = item.StepValuee.ToolTip(_sysConfig.SysUnit);
                row.Cells[colTime.Index].Value = item.StepValuee;
                // The same cast rules as in SetPulseValue apply: a wrong outer type throws and is
                // caught, and a wrong inner type leaves the volt and current cells unset.
                Common.SimStepValue9 simValue = ((Common.StepValueItemBase)item.StepValuee.GetObjectValue()).Value as Common.SimStepValue9;
                if (simValue != null)
                {
                    row.Cells[colVolt.Index].Value = simValue.Path;
                    row.Cells[colCurr.Index].Value = string.Format("{0}:{1}", Common.Resource.Resource.multiple, simValue.Factor);
                }
                if (string.IsNullOrWhiteSpace(toolTip))
                {
                    row.Cells[colTime.Index].ToolTipText = null;
                    row.Cells[colVolt.Index].ToolTipText = null;
                }
                else
                {
                    row.Cells[colTime.Index].ToolTipText = toolTip;
                    row.Cells[colVolt.Index].ToolTipText = toolTip;
                    row.Cells[colCurr.Index].ToolTipText = toolTip;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Points otherValue.ListCutoff at the step's own cutoff list; the list is assigned, not
        /// copied. After SetSingleValue's removals this holds only cutoffs without a dedicated
        /// column, and later edits through either reference affect both.
        /// </summary>
        private void SetCutOffValueToOtherValue(Common.StepItem9 stepItem, ref OtherValue9 otherValue)
        {
            try
            {
                // Through ref, a null argument is replaced with a new instance the caller then
                // sees. GetOtherValueFromStep always passes a new instance, so this branch does
                // not run from there.
                if (otherValue == null)
                {
                    otherValue = new OtherValue9(_sysConfig) { CurrRange = this.CurrRange };
                }
                List<Common.CutoffValueItem> listCutoff = stepItem.Cutoff.ListCutoff;
                foreach (Common.CutoffValueItem cutoffItem in listCutoff)
                {
                    cutoffItem.SysUnit = _sysConfig.SysUnit;
                }
                // Every cutoff gets the current SysUnit first, so the Other cell formats them in
                // the same units as the grid.
                otherValue.ListCutoff = listCutoff;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Removes from the step's own value list the first Volt, Curr and CurrRate items, which
        /// already have columns. For PULSE, DCR and SIM it also removes the first Time item.
        /// Whatever remains is then shared with otherValue.ListStepValue. Only the first item of
        /// each type is removed, so duplicates stay and show in the Other cell.
        /// </summary>
        private void SetStepValueToOtherValue(Common.StepItem9 stepItem, ref OtherValue9 otherValue)
        {
            try
            {
                if (otherValue == null)
                {
                    otherValue = new OtherValue9(_sysConfig) { CurrRange = this.CurrRange };
                }
                Common.StepType.type stepType = stepItem.StepValuee.StepType;
                // For END and CYCLE, otherValue.ListStepValue is not assigned at all.
                if (stepType == Common.StepType.type.END || stepType == Common.StepType.type.CYCLE)
                    return;

                List<Common.StepValueItem> listStepValue = stepItem.StepValuee.ListStepValue;
                Common.StepValueItem voltItem = listStepValue.Where(c => c.T == Common.StepValueItem.Type.Volt).FirstOrDefault();
                Common.StepValueItem currItem = listStepValue.Where(c => c.T == Common.StepValueItem.Type.Curr).FirstOrDefault();
                Common.StepValueItem rateItem = listStepValue.Where(c => c.T == Common.StepValueItem.Type.CurrRate).FirstOrDefault();
                // These removals change stepItem itself, which is why SetStep computes hasCurrRate
                // before this can run.
                if (voltItem != null)
                    listStepValue.Remove(voltItem);
                if (currItem != null)
                    listStepValue.Remove(currItem);
                if (rateItem != null)
                    listStepValue.Remove(rateItem);

                // For these types the time value is shown through the StepValue object in the time
                // column.
                if (stepType == Common.StepType.type.PULSE || stepType == Common.StepType.type.DCR || stepType == Common.StepType.type.SIM)
                {
                    Common.StepValueItem timeItem = listStepValue.Where(c => c.T == Common.StepValueItem.Type.Time).FirstOrDefault();
                    if (timeItem != null)
                        listStepValue.Remove(timeItem);
                }
                // A shared reference, not a copy, like ListCutoff above.
                otherValue.ListStepValue = listStepValue;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Step types whose voltage cutoff gets its own column in simple mode. For example, CC_CHG
        /// has one and CV_CHG does not.
        /// </summary>
        private bool AllowEditCutoffVoltInSimpleEditMode(Common.StepType.type steptype)
        {
            return steptype == Common.StepType.type.CC_CHG
                || steptype == Common.StepType.type.CC_DCHG
                || steptype == Common.StepType.type.CP_DCHG
                || steptype == Common.StepType.type.CP_CHG
                || steptype == Common.StepType.type.CR_CHG
                || steptype == Common.StepType.type.CR_DCHG;
        }

        /// <summary>
        /// Step types whose current cutoff gets its own column. CC_CHG and CC_DCHG are not listed,
        /// so their current cutoffs go to the Other cell.
        /// </summary>
        private bool AllowEditCutoffCurrInSimpleEditMode(Common.StepType.type steptype)
        {
            return steptype == Common.StepType.type.CCCV_CHG
                || steptype == Common.StepType.type.CCCV_DCHG
                || steptype == Common.StepType.type.CV_CHG
                || steptype == Common.StepType.type.CP_DCHG
                || steptype == Common.StepType.type.CP_CHG
                || steptype == Common.StepType.type.CR_CHG
                || steptype == Common.StepType.type.CR_DCHG
                || steptype == Common.StepType.type.CPCV_CHG
                || steptype == Common.StepType.type.CV_DCHG;
        }

        /// <summary>
        /// The eleven types listed here are exactly the types in the voltage list together with
        /// those in the current list, so any step with either column also gets a capacity column.
        /// </summary>
        private bool AllowEditCutoffCapInSimpleEditMode(Common.StepType.type steptype)
        {
            return steptype == Common.StepType.type.CC_CHG
                || steptype == Common.StepType.type.CC_DCHG
                || steptype == Common.StepType.type.CCCV_CHG
                || steptype == Common.StepType.type.CCCV_DCHG
                || steptype == Common.StepType.type.CV_CHG
                || steptype == Common.StepType.type.CP_DCHG
                || steptype == Common.StepType.type.CP_CHG
                || steptype == Common.StepType.type.CR_CHG
                || steptype == Common.StepType.type.CR_DCHG
                || steptype == Common.StepType.type.CPCV_CHG
                || steptype == Common.StepType.type.CV_DCHG;
        }
        #endregion
    }
}
