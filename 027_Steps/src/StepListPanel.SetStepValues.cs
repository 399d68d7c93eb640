/*
 * Fills one row of the step grid from a StepItem. SetSingleLimit resolves the row's current range,
 * writes the step type, and hands type-specific data to a display method. It then calls
 * SetSingleValue, which fills each remaining column by matching the column name to a SysStepLimit
 * type. For most step types it also builds an OtherValue from the conditions, DBC and SMBus
 * conditions, Telletia sections and unlisted limit values, and puts it in the Other column.
 * Numbers go through SetValue and _sysConfig.SysUnit with the current range, and in rate mode
 * GetRate and GetCurrByRate convert between current and rate through MultCapDouble. SetSingleValue
 * runs before the condition loop because the TimeGoTo flags it may set decide which conditions the
 * loop leaves out.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Steps
{
    public partial class StepListPanel : Panel
    {
        /// <summary>
        /// Fills grid row nRow from stepItem and, when that row exists, advances nRow by one so a
        /// caller can fill consecutive rows. listStep is the whole step list and is used only to
        /// remap jump targets when control step IDs are hidden. bRefreshWhenCapRateChanged is
        /// passed through to SetSingleValue, where it decides whether a blank stored rate is
        /// recomputed from the current.
        /// </summary>
        private void SetSingleLimit(ref int nRow, List<Common.StepItem> listStep, Common.StepItem stepItem, bool bRefreshWhenCapRateChanged = false)
        {
            if (nRow < 0 || nRow >= dataGridView1.RowCount)
                return;
            DataGridViewRow row = dataGridView1.Rows[nRow];
            // The current range used for every conversion in this row: the step's own CurrRange
            // text when it has one, otherwise the panel-wide _currRange. float.Parse throws
            // FormatException on text that is not a number, so a malformed CurrRange stops the
            // whole row before any cell is written.
            float currRange = _currRange;
            if (!string.IsNullOrWhiteSpace(stepItem.Prt.CurrRange))
            {
                currRange = float.Parse(stepItem.Prt.CurrRange);
            }
            else
            {
                currRange = _currRange;
            }
            StepType.type eType = stepItem.StepTypee;
            // The step type text, background color and font are set first, whatever the type,
            // before any value cell is written.
            SetStepType(row, stepItem.StepTypee);
            // Only one branch runs, so the order of tests matters. Any type whose enum value is
            // above VoltageCurveGenerator is displayed the same way as Ctrl. _SubStep and
            // RestAfterJump reach their own branches only if their values are not above it. Types
            // with no branch here get their cells from SetSingleValue alone.
            if (eType == StepType.type.Cycle)
                SetCycleValue(nRow, stepItem.Limit);
            else if (eType == StepType.type.Pulse)
                SetPulseStepValue(stepItem.Limit.pulseValue, nRow);
            else if (eType == StepType.type.Slope)
                SetSlopeStepValue(stepItem.Limit.SlopeValue, nRow);
            else if (eType == StepType.type.SimStep)
                SetSimValueDisplay(stepItem.Limit.simStep, nRow);
            else if (eType == StepType.type.Ctrl)
                SetCtrlValueDisplay(stepItem.Limit.ctrlValue, nRow);
            else if (eType > StepType.type.VoltageCurveGenerator)
                SetCtrlValueDisplay(stepItem.Limit.ctrlValue, nRow);
            else if (eType == StepType.type._SubStep)
                SetSubStepDisplay(stepItem.SubStep, nRow);
            else if (eType == StepType.type.RestAfterJump)
                SetFollowValueDisplay(stepItem.Limit.followValue, nRow);

            // Must run before the condition loop below. For a LimitTimeGoTo column it sets
            // TimeGoTo on matching conditions stored in stepItem, and the loop then leaves those
            // conditions out of the Other cell. Run afterwards, a time-limit jump would also
            // appear among the Other conditions.
            SetSingleValue(nRow, eType, currRange, stepItem, bRefreshWhenCapRateChanged);

            // The Other cell is written for every type except None, Cycle, END, Pause and
            // _SubStep. For those five, this method never touches the cell, so it keeps whatever
            // value it already had.
            if (eType != StepType.type.None
                && eType != StepType.type.Cycle
                && eType != StepType.type.END
                && eType != StepType.type.Pause
                && eType != StepType.type._SubStep)
            {
                // OtherValue is constructed with the panel-wide _currRange, while the values
                // passed in on the next lines are converted with this step's own currRange.
                OtherValue v = new OtherValue(_sysConfig, _currRange);
                v.IsSplitCCCV = stepItem.Other.SplitCCCV;
                // Only limit types absent from _sysConfig.sysSet.ListSysStepLimit, and only those
                // that have a value, end up in this list; see SetOtherStepValue.
                v.ListStepValue = SetOtherStepValue(stepItem, currRange);
                v.SetPrtValue(stepItem.Prt, stepItem.Limit, currRange);
                // Cleared first so the list holds only the conditions added from this step.
                v.ListIf.Clear();
                foreach (ConditionStep cnd in stepItem.Limit.ListCondition)
                {
                    // Conditions marked TimeGoTo are shown in the time columns by SetSingleValue
                    // instead, so they are skipped here.
                    if (cnd.TimeGoTo == true)
                        continue;
                    // The jump target is rewritten on cnd1, the object Clone returns, rather than
                    // on cnd.
                    ConditionStep cnd1 = (ConditionStep)cnd.Clone();
                    //如果隐藏步次号之前的通道控制步次
                    //跳转到小于0xED00的数值，重新计算跳转的位置
                    if (_sysConfig.sysSet.HideCtrlStepID
                        && (UInt32)cnd1.JumpLine > 0
                        && (UInt32)cnd1.JumpLine < (UInt32)ConditionStep.jumpType.SpecDelim
                        && (int)cnd1.JumpLine >= 0 && (int)cnd1.JumpLine <= listStep.Count)
                    {
                        //计算原步次号和新步次号之间的对应关系
                        List<int> listStepID = GetDisplayStepIDs(listStep);
                        // Reached only when HideCtrlStepID is on and JumpLine is at least 1, at
                        // most listStep.Count and below SpecDelim. The UInt32 cast rules out 0,
                        // and the int cast rules out values that are negative as int. JumpLine is
                        // a one-based step number, so it indexes listStepID at JumpLine - 1, which
                        // the range check keeps inside the list. Example: steps of types A, Ctrl,
                        // B, with A and B neither Ctrl nor at or above VoltageCurveGenerator, give
                        // display IDs 1, 2, 2. A jump to step 3 therefore becomes a jump to 2.
                        cnd1.JumpLine = (ConditionStep.jumpType)listStepID[(int)cnd1.JumpLine - 1];
                    }
                    v.ListIf.Add(cnd1);
                }
                //DBC条件
                foreach (DBCcndStep dbcCnd in stepItem.Limit.ListDBC)
                {
                    // Unlike the plain conditions, no DBC condition is filtered out. Every one is
                    // copied, and its jump target goes through SetHideCtrlStepID.
                    DBCcndStep dbcCnd1 = (DBCcndStep)dbcCnd.Clone();
                    // DBCmessage, DBCsignal and Comment are assigned from the source after Clone,
                    // so the copy carries these three values whatever Clone itself copies.
                    dbcCnd1.DBCmessage = dbcCnd.DBCmessage;
                    dbcCnd1.DBCsignal = dbcCnd.DBCsignal;
                    dbcCnd1.Comment = dbcCnd.Comment;
                    dbcCnd1.JumpLine = SetHideCtrlStepID(dbcCnd1.JumpLine, listStep);
                    v.ListDBC.Add(dbcCnd1);
                }

                //SmBus条件
                foreach (SmbusCnd sCnd in stepItem.Limit.ListSmbusCnd)
                {
                    // SMBus conditions follow the same pattern: every one is copied and its jump
                    // target is passed through SetHideCtrlStepID.
                    SmbusCnd sCnd1 = (SmbusCnd)sCnd.Clone();
                    sCnd1.JumpLine = SetHideCtrlStepID(sCnd1.JumpLine, listStep);
                    v.ListSmbusCnd.Add(sCnd1);
                }

                // Sections are replaced below on v.TelletiaPrt, the object Clone returns. When
                // per-step Telletia protection is not allowed, edit mode swaps this whole clone
                // for an empty StepTelletiaPrtItem, while view mode keeps it as cloned.
                v.TelletiaPrt = stepItem.Telletia.Clone();
                // When Telletia protection may be set per step, only the section for this step's
                // own type is kept. The sections for other types are replaced with empty ones so
                // they do not show.
                if (_sysConfig.sysSet.AllowTelletiaPrtInSingleStep)
                {
                    // Each charge or discharge section survives only when the step has that exact
                    // type; every other type gets a freshly constructed, empty section.
                    if (stepItem.StepTypee != StepType.type.CCCharge)
                        v.TelletiaPrt.CCChg = new TelletiaPrtCCChg();
                    if (stepItem.StepTypee != StepType.type.CVCharge)
                        v.TelletiaPrt.CVChg = new TelletiaPrtCVChg();
                    if (stepItem.StepTypee != StepType.type.CCCVCharge)
                        v.TelletiaPrt.CCCVChg = new TelletiaPrtCCCVChg();
                    if (stepItem.StepTypee != StepType.type.Discharge)
                        v.TelletiaPrt.CCDChg = new TelletiaPrtCCDChg();
                    // The Rest section is kept for Rest and Ctrl steps and for every type at or
                    // above VoltageCurveGenerator; for any other type it is emptied.
                    if (stepItem.StepTypee != StepType.type.Rest
                        && stepItem.StepTypee != StepType.type.Ctrl
                        && stepItem.StepTypee < StepType.type.VoltageCurveGenerator)
                        v.TelletiaPrt.Rest = new TelletiaPrtRest();

                    // In edit mode the Whole, Lead and Other sections are emptied too. Safe is
                    // rebuilt keeping only prtCCDCDVInterval and prtCCDCDVValue. Outside edit mode
                    // these four sections stay as cloned.
                    if (_enableEdit)
                    {
                        v.TelletiaPrt.Whole = new TelletiaPrtWhole();
                        v.TelletiaPrt.Lead = new TelletiaPrtLead();
                        v.TelletiaPrt.Other = new TelletiaPrtOther();
                        // The old Safe is held in a local so its two fields can be copied into the
                        // new one after the replacement.
                        TelletiaPrtSafe telletiaSafe = v.TelletiaPrt.Safe;
                        v.TelletiaPrt.Safe = new TelletiaPrtSafe();
                        v.TelletiaPrt.Safe.prtCCDCDVInterval = telletiaSafe.prtCCDCDVInterval;
                        v.TelletiaPrt.Safe.prtCCDCDVValue = telletiaSafe.prtCCDCDVValue;
                    }
                }
                else if (_enableEdit)
                    v.TelletiaPrt = new StepTelletiaPrtItem();

                // The assembled OtherValue is handed to the cell in the _colOther column of this
                // same row.
                SetOtherValueDisplay(dataGridView1.Rows[nRow].Cells[_colOther.Index], v);
            }
            // Reached only after the row is filled; the early return for an out-of-range row skips
            // it, so the caller then sees nRow unchanged.
            nRow++;
        }

        /// <summary>
        /// Maps each step's one-based position to the number shown for it when control step IDs are
        /// hidden. Each entry gets the current counter, and the counter moves on only after a step
        /// that is neither Ctrl nor at or above VoltageCurveGenerator. Example: types A, Ctrl, B
        /// give 1, 2, 2, because A takes 1 and moves n to 2, Ctrl takes 2 without moving it, and B
        /// takes 2. An empty list gives an empty result.
        /// </summary>
        private List<int> GetDisplayStepIDs(List<StepItem> listStep)
        {
            List<int> listID = new List<int>();
            int n = 1;
            foreach (StepItem si in listStep)
            {
                listID.Add(n);
                if (si.StepTypee != StepType.type.Ctrl
                    && si.StepTypee < StepType.type.VoltageCurveGenerator)
                {
                    n++;
                }
            }
            return listID;
        }

        private void SetStepType(DataGridViewRow row, StepType.type t)
        {
            // Cell indexes here are the Column.type value minus one. The background color and font
            // are reapplied by row index after the text is set.
            row.Cells[(int)Column.type.StepType - 1].Value = Text(t);
            InitStepBackgroundColor(row.Index);

            StepTypeFont(row.Index);
        }

        /// <summary>
        /// Shows a Cycle step's start step and cycle count as label:value text in the Limit1 and
        /// Limit2 cells. A blank value leaves its cell untouched rather than cleared, so any
        /// earlier text there remains.
        /// </summary>
        private void SetCycleValue(int nRow, StepLimitItem limitItem)
        {
            DataGridViewRow row = dataGridView1.Rows[nRow];
            DataGridViewCell cell = row.Cells[(int)Column.type.Limit1 - 1];
            if (!string.IsNullOrWhiteSpace(limitItem.startStepID))
            {
                cell.Value = string.Format("{0}:{1}", Common.Resource.Resource.startStep, limitItem.startStepID);
            }

            cell = row.Cells[(int)Column.type.Limit2 - 1];
            if (!string.IsNullOrWhiteSpace(limitItem.cycleCount))
            {
                cell.Value = string.Format("{0}:{1}", Common.Resource.Resource.cycleCount, limitItem.cycleCount);
            }
        }

        /// <summary>
        /// Builds a PulseDisplay from pulseStep and passes it to SetPulseValueDisplay; a null step
        /// writes nothing. Low and high voltage are always converted as voltage. Each pulse value
        /// is converted as current for a current pulse and as power for any other pulse type. Pulse
        /// times are copied unchanged.
        /// </summary>
        private void SetPulseStepValue(PulseStep pulseStep, int nRow)
        {
            if (pulseStep == null)
                return;

            PulseDisplay display = new PulseDisplay();
            display._pulseType = PulseStep.Text(pulseStep.PulseType);
            display._voltL = _sysConfig.SysUnit.ToDisplayVoltStr(pulseStep.VoltL, true);
            display._voltH = _sysConfig.SysUnit.ToDisplayVoltStr(pulseStep.VoltH, true);
            display._pulseCount = pulseStep.Cycle.ToString();
            foreach (PulseStepItem item in pulseStep.ListPulse)
            {
                PulseDisplayItem i = new PulseDisplayItem();
                if (pulseStep.PulseType == PulseStep.type.CurrentPulse)
                    i._value = _sysConfig.SysUnit.ToDisplayCurr(item.Value);
                else
                    i._value = _sysConfig.SysUnit.ToDisplayPow(item.Value);
                i._time = item.PulseTime;
                display._listPulse.Add(i);
            }
            display._valueUnit = _sysConfig.SysUnit.GetUnitStr(Unit.type.Volt);
            // The unit label follows the same choice as the values above: current for a current
            // pulse, power for any other type.
            if (display._pulseType == PulseStep.Text(PulseStep.type.CurrentPulse))
                display._valueUnit = _sysConfig.SysUnit.GetUnitStr(Unit.type.Curr_I);
            else
                display._valueUnit = _sysConfig.SysUnit.GetUnitStr(Unit.type.Pow_W);
            SetPulseValueDisplay(display, nRow);
        }

        /// <summary>
        /// Same pattern as SetPulseStepValue, applied to slope steps. A null step writes nothing.
        /// Each item's start and end values are converted, and its time is copied unchanged. The
        /// result goes to SetSlopeValueDisplay.
        /// </summary>
        private void SetSlopeStepValue(SlopeStep slopeStep, int nRow)
        {
            if (slopeStep == null)
                return;
            SlopeDisplay display = new SlopeDisplay();
            display._SlopeType = SlopeStep.Text(slopeStep.SlopeType);
            display._slopeCount = slopeStep.Cycle.ToString();
            foreach (SlopeStepItem item in slopeStep.ListSlopeItem)
            {
                SlopeDisplayItem i = new SlopeDisplayItem();
                // The values of a non-current slope are converted as voltage, and the unit label
                // below is voltage too.
                if (slopeStep.SlopeType == SlopeStep.type.CurrentSlope)
                {
                    i._start = _sysConfig.SysUnit.ToDisplayCurr(item.StartValue);
                    i._end = _sysConfig.SysUnit.ToDisplayCurr(item.EndValue);
                }
                else
                {
                    i._start = _sysConfig.SysUnit.ToDisplayVolt(item.StartValue);
                    i._end = _sysConfig.SysUnit.ToDisplayVolt(item.EndValue);
                }
                i._time = item.Time;
                display._listSlope.Add(i);
            }
            display._valueUnit = _sysConfig.SysUnit.GetUnitStr(Unit.type.Volt);
            if (display._SlopeType == SlopeStep.Text(SlopeStep.type.CurrentSlope))
                display._valueUnit = _sysConfig.SysUnit.GetUnitStr(Unit.type.Curr_I);
            else
                display._valueUnit = _sysConfig.SysUnit.GetUnitStr(Unit.type.Volt);
            SetSlopeValueDisplay(display, nRow);
        }
        /// <summary>
        /// Fills every column from Limit1 onwards by looking up the column's name as a SysStepLimit
        /// type, so which value lands in which cell depends only on column names. A column whose
        /// type has no case is left as it is. END and Cycle steps write nothing. Most numeric
        /// values go through SetValue with the row's current range, so a blank stored value becomes
        /// a null cell.
        /// </summary>
        private void SetSingleValue(int nRow, StepType.type t, float fRange, StepItem stepItem, bool bRefreshWhenCapRateChanged)
        {
            if (t == StepType.type.END)
                return;
            if (t == StepType.type.Cycle)
                return;
            DataGridViewRow row = dataGridView1.Rows[nRow];
            StepLimitItem item = stepItem.Limit;
            StepPrtItem prtItem = stepItem.Prt;
            for (int j = (int)Column.type.Limit1 - 1; j < dataGridView1.Columns.Count; j++)
            {
                // For these types the leading limit columns, up to index (int)Column.type.Limit2,
                // hold the type-specific display written by SetSingleLimit. They are skipped so
                // that display is not overwritten.
                if (t == StepType.type.Pulse
                    || t == StepType.type.Slope
                    || t == StepType.type.SimStep
                    || t == StepType.type.Ctrl
                    || t == StepType.type._SubStep
                    || t == StepType.type.RestAfterJump
                    || t > StepType.type.VoltageCurveGenerator)
                {
                    if (j <= (int)Column.type.Limit2)
                        continue;
                }

                DataGridViewColumn column = dataGridView1.Columns[j];
                DataGridViewCell cell = row.Cells[j];
                // TextToType maps the column name to a limit type, and UnitType gives the unit
                // that type's value is converted with.
                SysStepLimit.type type = SysStepLimit.TextToType(column.Name);
                Unit.type unitType = SysStepLimit.UnitType(type);

                switch (type)
                {
                    case SysStepLimit.type.limitTime:
                        cell.Value = _sysConfig.SysUnit.ToDisplayValueStr(item.limitTime, Unit.type.Time);
                        break;
                    case SysStepLimit.type.LimitTimeGoTo:
                        // Every condition that depends on time, compares TIME_LESS and jumps to
                        // Next is marked TimeGoTo on the stored object itself, so the flag
                        // persists in stepItem. SetSingleLimit reads that flag to keep the
                        // condition out of the Other cell. The time value goes to cell index 2 and
                        // the jump text to this column. If several conditions match, the last one
                        // wins.
                        foreach (ConditionStep cnd in item.ListCondition)
                        {
                            //限制时间到
                            if (cnd.ConditionType == ConditionStep.type.Depend
                                && cnd.CompareType == CompareBase.compareType.TIME_LESS
                                && cnd.JumpLine == ConditionStep.jumpType.Next)
                            {
                                cnd.TimeGoTo = true;
                                row.Cells[2].Value = _sysConfig.SysUnit.ToDisplayValueStr(cnd.Value, Unit.type.Time);
                                cell.Value = ConditionStep.Text(cnd.JumpLine);
                            }
                        }
                        break;
                    case SysStepLimit.type.LimitExpression1:
                        // The expression whose type is RestLimit goes here, from either slot, with
                        // LimitExpression1 checked first. If neither slot is RestLimit, the cell
                        // is not written.
                        if (item.LimitExpression1 != null && item.LimitExpression1.LimitExpressionType == ConditionStep.LimitConditionType.RestLimit)
                            cell.Value = item.LimitExpression1;
                        else if (item.LimitExpression2 != null && item.LimitExpression2.LimitExpressionType == ConditionStep.LimitConditionType.RestLimit)
                            cell.Value = item.LimitExpression2;
                        break;
                    case SysStepLimit.type.LimitExpression2:
                        // The DeltaLimit expression goes here by the same rule, LimitExpression1
                        // first.
                        if (item.LimitExpression1 != null && item.LimitExpression1.LimitExpressionType == ConditionStep.LimitConditionType.DeltaLimit)
                            cell.Value = item.LimitExpression1;
                        else if (item.LimitExpression2 != null && item.LimitExpression2.LimitExpressionType == ConditionStep.LimitConditionType.DeltaLimit)
                            cell.Value = item.LimitExpression2;
                        break;
                    case SysStepLimit.type.WaterCooler:
                        // WaterCooler is handed the current SysUnit before it is placed in the
                        // cell; a null WaterCooler still sets the cell to null.
                        if (item.WaterCooler != null)
                            item.WaterCooler.SysUnit = _sysConfig.SysUnit;
                        cell.Value = item.WaterCooler;
                        break;
                    case SysStepLimit.type.BmsLimit:
                        cell.Value = item.BmsLimit;
                        break;
                    case SysStepLimit.type.BmsPrtValue:
                        cell.Value = item.BmsPrtValue;
                        break;
                    case SysStepLimit.type.BmsCommTime:
                        cell.Value = item.BmsCommTime;
                        break;
                    case SysStepLimit.type.limitVolt:
                        cell.Value = SetValue(item.limitVolt, Unit.type.Volt, fRange);
                        break;
                    case SysStepLimit.type.cutoffVolt:
                        cell.Value = SetValue(item.cutoffVolt, Unit.type.Volt, fRange);
                        break;
                    case SysStepLimit.type.FormationPressure:
                        // FormationPressure, like cutoffSOC, the Bms values and the record1 to
                        // record3 fields, is shown as stored with no unit conversion.
                        cell.Value = item.FormationPressure;
                        break;
                    case SysStepLimit.type.limitCurr:
                        // In rate mode a stored rate takes priority: the current is recomputed by
                        // GetCurrByRate as rate times MultCapDouble. The stored current is shown
                        // only when no rate is stored. Outside rate mode the stored current is
                        // always shown.
                        if (_rateMode)
                        {
                            if (string.IsNullOrWhiteSpace(item.limitRate))
                                cell.Value = SetValue(item.limitCurr, unitType, fRange);
                            else
                                cell.Value = GetCurrByRate(item.limitRate);
                        }
                        else
                            cell.Value = SetValue(item.limitCurr, unitType, fRange);
                        break;
                    case SysStepLimit.type.limitCap:
                        cell.Value = SetValue(item.limitCap, unitType, fRange);
                        break;
                    case SysStepLimit.type.limitEng:
                        cell.Value = SetValue(item.limitEng, unitType, fRange);
                        break;
                    case SysStepLimit.type.cutoffDV:
                        cell.Value = SetValue(item.cutoffDV, unitType, fRange);
                        break;
                    case SysStepLimit.type.limitPow:
                        cell.Value = SetValue(item.limitPow, unitType, fRange);
                        break;
                    case SysStepLimit.type.limitIr:
                        cell.Value = SetValue(item.limitIr, unitType, fRange);
                        break;
                    case SysStepLimit.type.cutoffCurr:
                        // Same rule as limitCurr, applied to cutoffRate and cutoffCurr.
                        if (_rateMode)
                        {
                            if (string.IsNullOrWhiteSpace(item.cutoffRate))
                                cell.Value = SetValue(item.cutoffCurr, unitType, fRange);
                            else
                                cell.Value = GetCurrByRate(item.cutoffRate);
                        }
                        else
                            cell.Value = SetValue(item.cutoffCurr, unitType, fRange);
                        break;
                    case SysStepLimit.type.auxLimitVoltH:
                        cell.Value = SetValue(item.auxLimitVoltH, unitType, fRange);
                        break;
                    case SysStepLimit.type.auxLimitVoltL:
                        cell.Value = SetValue(item.auxLimitVoltL, unitType, fRange);
                        break;
                    case SysStepLimit.type.auxLimitTempH:
                        cell.Value = SetValue(item.auxLimitTempH, unitType, fRange);
                        break;
                    case SysStepLimit.type.auxLimitTempL:
                        cell.Value = SetValue(item.auxLimitTempL, unitType, fRange);
                        break;
                    case SysStepLimit.type.auxLimitVolt:
                        cell.Value = SetValue(item.auxLimitVolt, unitType, fRange);
                        break;
                    case SysStepLimit.type.LimitRate:
                        // In rate mode a stored rate is shown as it is. A blank rate is derived
                        // from limitCurr, unless bRefreshWhenCapRateChanged is set, in which case
                        // the blank stored rate is shown. Outside rate mode the rate is always
                        // derived from the current through GetRate.
                        if (_rateMode)
                        {
                            if (string.IsNullOrWhiteSpace(item.limitRate) && !bRefreshWhenCapRateChanged)
                                cell.Value = GetRate(item.limitCurr);
                            else
                                cell.Value = item.limitRate;
                        }
                        else
                            cell.Value = GetRate(item.limitCurr);
                        break;
                    case SysStepLimit.type.CutoffRate:
                        // Same rule as LimitRate, applied to the cutoff pair.
                        if (_rateMode)
                        {
                            if (string.IsNullOrWhiteSpace(item.cutoffRate) && !bRefreshWhenCapRateChanged)
                                cell.Value = GetRate(item.cutoffCurr);
                            else
                                cell.Value = item.cutoffRate;
                        }
                        else
                            cell.Value = GetRate(item.cutoffCurr);
                        break;
                    case SysStepLimit.type.cutoffSOC:
                        cell.Value = item.cutoffSOC;
                        break;

                    case SysStepLimit.type.recordTime:
                        // The record and remaining columns below read stepItem.Prt rather than
                        // stepItem.Limit, except record1 to record3, which read the limit item.
                        cell.Value = SetValue(prtItem.recordTime, unitType, fRange);
                        break;
                    case SysStepLimit.type.recordVolt:
                        cell.Value = SetValue(prtItem.recordVolt, unitType, fRange);
                        break;
                    case SysStepLimit.type.recordCurr:
                        cell.Value = SetValue(prtItem.recordCurr, unitType, fRange);
                        break;
                    case SysStepLimit.type.auxRecordTime:
                        cell.Value = SetValue(prtItem.auxRecordTime, unitType, fRange);
                        break;
                    case SysStepLimit.type.auxRecordVolt:
                        cell.Value = SetValue(prtItem.auxRecordVolt, unitType, fRange);
                        break;
                    case SysStepLimit.type.auxRecordTemp:
                        cell.Value = SetValue(prtItem.auxRecordTemp, unitType, fRange);
                        break;
                    case SysStepLimit.type.record1:
                        cell.Value = item.record1;
                        break;
                    case SysStepLimit.type.record2:
                        cell.Value = item.record2;
                        break;
                    case SysStepLimit.type.record3:
                        cell.Value = item.record3;
                        break;

                    case SysStepLimit.type.prtVoltL:
                        cell.Value = SetValue(prtItem.prtVoltL, unitType, fRange);
                        break;
                    case SysStepLimit.type.prtVoltH:
                        cell.Value = SetValue(prtItem.prtVoltH, unitType, fRange);
                        break;
                    case SysStepLimit.type.prtEndVoltL:
                        cell.Value = SetValue(prtItem.prtEndVoltL, unitType, fRange);
                        break;
                    case SysStepLimit.type.prtCVDeltaIDelay:
                        cell.Value = SetValue(prtItem.prtCVDeltaIDelay, unitType, fRange);
                        break;
                    case SysStepLimit.type.prtEndVoltH:
                        cell.Value = SetValue(prtItem.prtEndVoltH, unitType, fRange);
                        break;
                    case SysStepLimit.type.prtCurrL:
                        cell.Value = SetValue(prtItem.prtCurrL, unitType, fRange);
                        break;
                    case SysStepLimit.type.prtCurrH:
                        cell.Value = SetValue(prtItem.prtCurrH, unitType, fRange);
                        break;
                    case SysStepLimit.type.prtCapH:
                        cell.Value = SetValue(prtItem.prtCapH, unitType, fRange);
                        break;
                    case SysStepLimit.type.prtCapL:
                        cell.Value = SetValue(prtItem.prtCapL, unitType, fRange);
                        break;
                    case SysStepLimit.type.delayTime:
                        cell.Value = SetValue(prtItem.delayTime, unitType, fRange);
                        break;
                    case SysStepLimit.type.auxPrtVoltL:
                        cell.Value = SetValue(prtItem.auxPrtVoltL, unitType, fRange);
                        break;
                    case SysStepLimit.type.auxPrtVoltH:
                        cell.Value = SetValue(prtItem.auxPrtVoltH, unitType, fRange);
                        break;
                    case SysStepLimit.type.auxPrtTempL:
                        cell.Value = SetValue(prtItem.auxPrtTempL, unitType, fRange);
                        break;
                    case SysStepLimit.type.auxPrtTempH:
                        cell.Value = SetValue(prtItem.auxPrtTempH, unitType, fRange);
                        break;
                    case SysStepLimit.type.auxPrtDiffVolt:
                        cell.Value = SetValue(prtItem.auxPrtDiffVolt, unitType, fRange);
                        break;
                    case SysStepLimit.type.delayStep:
                        cell.Value = SetValue(prtItem.delayStep, unitType, fRange);
                        break;
                    case SysStepLimit.type.delayContinue:
                        cell.Value = SetValue(prtItem.delayContinue, unitType, fRange);
                        break;
                    case SysStepLimit.type.delayMainAux:
                        cell.Value = SetValue(prtItem.delayMainAux, unitType, fRange);
                        break;
                    case SysStepLimit.type.auxTempContinueH:
                        cell.Value = SetValue(prtItem.auxTempContinueH, unitType, fRange);
                        break;
                    case SysStepLimit.type.auxTempContinueL:
                        cell.Value = SetValue(prtItem.auxTempContinueL, unitType, fRange);
                        break;
                    case SysStepLimit.type.TempBoxTempH:
                        cell.Value = SetValue(prtItem.TempBoxTempH, unitType, fRange);
                        break;
                    case SysStepLimit.type.TempBoxTempL:
                        cell.Value = SetValue(prtItem.TempBoxTempL, unitType, fRange);
                        break;
                    case SysStepLimit.type.TempBoxPressH:
                        cell.Value = SetValue(prtItem.TempBoxPressH, unitType, fRange);
                        break;
                    case SysStepLimit.type.TempBoxPressL:
                        cell.Value = SetValue(prtItem.TempBoxPressL, unitType, fRange);
                        break;
                    case SysStepLimit.type.voltJumpValue:
                        cell.Value = SetValue(prtItem.voltJumpValue, unitType, fRange);
                        break;
                    case SysStepLimit.type.voltInspect:
                        cell.Value = SetValue(prtItem.voltInspect, unitType, fRange);
                        break;
                    case SysStepLimit.type.voltInspectCnd:
                        cell.Value = SetValue(prtItem.voltInspectCnd, unitType, fRange);
                        break;
                    case SysStepLimit.type.PrtVoltLContinueDelayTime:
                        cell.Value = SetValue(prtItem.prtVoltLContinueDelayTime, unitType, fRange);
                        break;
                    case SysStepLimit.type.DeltaVUpper:
                        cell.Value = SetValue(prtItem.DeltaVUpper, unitType, fRange);
                        break;
                    case SysStepLimit.type.DeltaVLower:
                        cell.Value = SetValue(prtItem.DeltaVLower, unitType, fRange);
                        break;
                    case SysStepLimit.type.DeltaIUpper:
                        cell.Value = SetValue(prtItem.DeltaIUpper, unitType, fRange);
                        break;
                    case SysStepLimit.type.DeltaILower:
                        cell.Value = SetValue(prtItem.DeltaILower, unitType, fRange);
                        break;
                    case SysStepLimit.type.PresetReserveTimePause:
                        cell.Value = SetValue(prtItem.PresetReserveTimePause, unitType, fRange);
                        break;
                    case SysStepLimit.type.VoltIntervalDiff:
                        // VoltIntervalDiff is written raw, without SetValue conversion.
                        cell.Value = prtItem.VoltIntervalDiff;
                        break;
                    case SysStepLimit.type.StepStartVoltDelay:
                        cell.Value = SetValue(prtItem.StepStartVoltDelay, unitType, fRange);
                        break;
                    case SysStepLimit.type.StepStartCurrDelay:
                        cell.Value = SetValue(prtItem.StepStartCurrDelay, unitType, fRange);
                        break;
                    case SysStepLimit.type.ChgDchgTimePrt:
                        cell.Value = SetValue(prtItem.ChgDchgTimePrt, unitType, fRange);
                        break;
                    case SysStepLimit.type.ChgDchgStartVoltRate:
                        cell.Value = SetValue(prtItem.ChgDchgStartVoltRate, unitType, fRange);
                        break;
                    case SysStepLimit.type.CycleCCapChange:
                        cell.Value = SetValue(prtItem.CycleCCapChange, unitType, fRange);
                        break;
                    case SysStepLimit.type.CycleDCapChange:
                        cell.Value = SetValue(prtItem.CycleDCapChange, unitType, fRange);
                        break;
                    case SysStepLimit.type.CycleEndCCap:
                        cell.Value = SetValue(prtItem.CycleEndCCap, unitType, fRange);
                        break;
                    case SysStepLimit.type.platVolt1:
                        cell.Value = SetValue(prtItem.platVolt1, unitType, fRange);
                        break;
                    case SysStepLimit.type.platVolt2:
                        cell.Value = SetValue(prtItem.platVolt2, unitType, fRange);
                        break;
                    case SysStepLimit.type.platVolt3:
                        cell.Value = SetValue(prtItem.platVolt3, unitType, fRange);
                        break;

                    // The stored range is parsed as double, truncated to int, mapped through
                    // Common.Unit.GetCurrRange, and then formatted like any other value. Blank
                    // text clears the cell, and double.Parse throws on text that is not a number.
                    case SysStepLimit.type.CurrRange:
                        if (!string.IsNullOrWhiteSpace(prtItem.CurrRange))
                        {
                            double dCurrRange = double.Parse(prtItem.CurrRange);
                            int currRange = Common.Unit.GetCurrRange((int)dCurrRange);
                            cell.Value = SetValue(currRange.ToString(), unitType, fRange);
                        }
                        else
                            cell.Value = string.Empty;
                        break;
                    case SysStepLimit.type.CycleCapEnable:
                        cell.Value = prtItem.CycleCapEnable;
                        break;
                    case SysStepLimit.type.CapCountEnable:
                        cell.Value = prtItem.CapCountEnable;
                        break;
                    case SysStepLimit.type.SamplingEnable:
                        // The SamplingEnable column shows prtItem.Remark.
                        cell.Value = prtItem.Remark;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Converts a current string to a rate by dividing its display value by MultCapDouble. The
        /// result is formatted with four decimals, then trailing zeros and the point are trimmed.
        /// Blank input or a zero MultCapDouble gives an empty string, which also avoids a division
        /// by zero. Example: a display current of 1.5 with MultCapDouble 3 gives 0.5, formatted as
        /// 0.5000 and trimmed to 0.5. A whole result such as 2.0000 trims to 2.
        /// </summary>
        public string GetRate(String strCurr)
        {
            if (string.IsNullOrWhiteSpace(strCurr))
                return string.Empty;
            if (MultCapDouble == 0)
                return string.Empty;
            double currDouble = SystemUnit.ToDisplayValue(strCurr, Unit.UnitIndex.Curr);
            double tmp = currDouble / MultCapDouble;
            return tmp.ToString("f4").TrimEnd('0').TrimEnd('.');
        }

        /// <summary>
        /// Inverse of GetRate. Rate times MultCapDouble gives a current in display units, which is
        /// converted to base units and back through _sysConfig.SysUnit to get its display form.
        /// Blank input or a zero MultCapDouble gives an empty string. Example: rate 0.5 with
        /// MultCapDouble 3 gives 1.5 before the two conversions.
        /// </summary>
        private string GetCurrByRate(string strRate)
        {
            if (string.IsNullOrWhiteSpace(strRate))
                return string.Empty;
            if (MultCapDouble == 0)
                return string.Empty;
            double rate = 0;
            // If parsing fails, rate stays 0 and the check below returns empty; negative rates are
            // also shown as empty.
            double.TryParse(strRate, out rate);
            if (rate < 0.000001) //rate为0，界面显示为空
                return string.Empty;
            // rate先转为浮点型，乘完后再转字符串，以防止精度异常
            double cap = rate * MultCapDouble;

            return _sysConfig.SysUnit.ToDisplayCurr(SystemUnit.ToBaseValue(cap, Unit.UnitIndex.Curr)).ToString();
        }

        /// <summary>
        /// Collects, as StepValueParam entries, the values of every limit type not listed in
        /// _sysConfig.sysSet.ListSysStepLimit, for the Other cell built in SetSingleLimit. Text
        /// values go in Value and object values in Value2. Types without a case here produce no
        /// entry. Unlike SetSingleValue, cutoffCurr is always taken as the stored current, with no
        /// rate-mode handling.
        /// </summary>
        private List<StepValueParam> SetOtherStepValue(StepItem stepItem, float fRange)
        {
            List<StepValueParam> list = new List<StepValueParam>();
            foreach (SysStepLimit.type category in SysStepLimit.AllType)
            {
                if (!_sysConfig.sysSet.ListSysStepLimit.Contains(category))
                {
                    StepLimitItem item = stepItem.Limit;
                    Unit.type unitType = SysStepLimit.UnitType(category);
                    String strValue = string.Empty;
                    // Each type fills at most one of these two: strValue for text values and
                    // oValue for objects.
                    Object oValue = null;                    
                    switch (category)
                    {
                        case SysStepLimit.type.limitCap:
                            strValue = SetValue(item.limitCap, unitType, fRange);
                            break;
                        case SysStepLimit.type.limitEng:
                            strValue = SetValue(item.limitEng, unitType, fRange);
                            break;
                        case SysStepLimit.type.cutoffDV:
                            strValue = SetValue(item.cutoffDV, unitType, fRange);
                            break;
                        case SysStepLimit.type.limitPow:
                            strValue = SetValue(item.limitPow, unitType, fRange);
                            break;
                        case SysStepLimit.type.limitIr:
                            strValue = SetValue(item.limitIr, unitType, fRange);
                            break;
                        case SysStepLimit.type.cutoffCurr:
                            strValue = SetValue(item.cutoffCurr, unitType, fRange);
                            break;
                        case SysStepLimit.type.cutoffVolt:
                            strValue = SetValue(item.cutoffVolt, unitType, fRange);
                            break;
                        case SysStepLimit.type.auxLimitVoltH:
                            strValue = SetValue(item.auxLimitVoltH, unitType, fRange);
                            break;
                        case SysStepLimit.type.auxLimitVoltL:
                            strValue = SetValue(item.auxLimitVoltL, unitType, fRange);
                            break;
                        case SysStepLimit.type.auxLimitTempH:
                            strValue = SetValue(item.auxLimitTempH, unitType, fRange);
                            break;
                        case SysStepLimit.type.auxLimitTempL:
                            strValue = SetValue(item.auxLimitTempL, unitType, fRange);
                            break;
                        case SysStepLimit.type.auxLimitVolt:
                            strValue = SetValue(item.auxLimitVolt, unitType, fRange);
                            break;
                        case SysStepLimit.type.FormationPressure:
                            strValue = item.FormationPressure;
                            break;
                        case SysStepLimit.type.cutoffSOC:
                            strValue = item.cutoffSOC;
                            break;
                        case SysStepLimit.type.WaterCooler:
                            if (item.WaterCooler != null)
                                item.WaterCooler.SysUnit = _sysConfig.SysUnit;
                            oValue = item.WaterCooler;
                            break;
                        case SysStepLimit.type.BmsLimit:
                            oValue = item.BmsLimit;
                            break;
                        case SysStepLimit.type.BmsPrtValue:
                            oValue = item.BmsPrtValue;
                            break;
                        case SysStepLimit.type.BmsCommTime:
                            oValue = item.BmsCommTime;
                            break;
                        case SysStepLimit.type.LimitExpression2:
                            if (item.LimitExpression1 != null && item.LimitExpression1.LimitExpressionType == ConditionStep.LimitConditionType.DeltaLimit)
                                oValue = item.LimitExpression1;
                            else if(item.LimitExpression2 != null && item.LimitExpression2.LimitExpressionType == ConditionStep.LimitConditionType.DeltaLimit)
                                oValue = item.LimitExpression2;
                            break;
                        case SysStepLimit.type.LimitExpression1:
                            if (item.LimitExpression1 != null && item.LimitExpression1.LimitExpressionType == ConditionStep.LimitConditionType.RestLimit)
                                oValue = item.LimitExpression1;
                            else if (item.LimitExpression2 != null && item.LimitExpression2.LimitExpressionType == ConditionStep.LimitConditionType.RestLimit)
                                oValue = item.LimitExpression2;
                            break;
                        default:
                            break;
                    }
                    // SetValue returns null for blank input, so a blank numeric value fails this
                    // test and adds no entry.
                    if (!string.IsNullOrWhiteSpace(strValue) || oValue != null)
                    {
                        StepValueParam v = new StepValueParam();
                        v.Type = category;
                        v.Value = strValue;
                        v.Value2 = oValue;
                        list.Add(v);
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// Every converted numeric cell and Other entry goes through here. Blank input gives null;
        /// otherwise the text is converted for display in unit t, with fCurrRange passed along to
        /// the conversion.
        /// </summary>
        private String SetValue(String strValue, Unit.type t, float fCurrRange)
        {
            if (string.IsNullOrWhiteSpace(strValue))
                return null;
            return _sysConfig.SysUnit.ToDisplayValueStr(strValue, t, fCurrRange);
        }
    }
}
