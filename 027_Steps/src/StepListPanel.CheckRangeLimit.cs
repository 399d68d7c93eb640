/*
 * Checks step-grid cell edits against the device's voltage, current, power, auxiliary and
 * protection ranges, and turns the grid rows back into StepItem objects. CheckRange is the
 * edit-time check: it finds the row's current range through GetSingleStepRange and may write a
 * smaller range back into the row. GetStepLimit walks the rows and hands each one to
 * GetSingleLimit, which fills the type-specific payload from column 2 through GetPulseValue,
 * GetSlopeValue or GetCycleValue and then reads the Other cell. All of them read the shared
 * _sysConfig settings, _currRange and dataGridView1, and none of them hold state between calls.
 */
using Common;
using Common.Resource;
using CommonCtrl;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Steps
{
    public partial class StepListPanel : Panel
    {
        /// <summary>
        /// Returns true to accept the edited cell and false to reject it, after a message box has
        /// said why. Some too-small values only show a warning and are still accepted. Any
        /// exception is logged and the edit is accepted, because control then falls through to the
        /// final return true.
        /// </summary>
        bool CheckRange(DataGridViewCell cell, StepType.type stepType, SysStepLimit.type colType)
        {
            try
            {
                // With editing disabled, no value is checked, so every edit is accepted as it is.
                if (!_enableEdit)//不能设置值
                {
                    return true;
                }
                // These step types carry no electrical set value, so no cell in their rows is
                // checked.
                switch (stepType)
                {
                case StepType.type.None:
                case StepType.type.STCycle:
                case StepType.type.STJump:
                case StepType.type.STEnd:
                case StepType.type.STCSubStart:
                    return true;
                default:
                    break;
                }
                // The check relies on enum order: for pulse, slope, simulation, IP-control and the
                // control types after STSetEx, every column up to and including Limit1 is accepted
                // unchecked.
                if ((stepType == StepType.type.STPulse || stepType == StepType.type.STSlope || stepType == StepType.type.STSimulationStart
                    || stepType == StepType.type.STIPCtrl || stepType > StepType.type.STSetEx) && colType <= SysStepLimit.type.Limit1)
                {
                    return true;
                }
                // An empty edit is accepted here. The later checks need a string to convert.
                if (cell.EditedFormattedValue == null)
                {
                    return true;
                }
                // The row's own current-range setting, when there is one, replaces the panel-wide
                // _currRange for this check.
                float currRange = _currRange;
                GetSingleStepRange(cell.RowIndex, ref currRange);
                double range = Unit.GetCurrRange(currRange);
                double scale = Unit.GetCurrScale(currRange, _devType);
                Unit.type unit = SysStepLimit.UnitType(colType);
                // The edited text is converted from display units to the base unit of this column.
                // If parsing fails, value stays 0. The absolute value is used, so negative entries
                // are checked by their size.
                String strbasevalue = _sysConfig.SysUnit.ToBaseValueStr(cell.EditedFormattedValue.ToString(), unit);
                double value = 0;
                double.TryParse(strbasevalue, out value);
                value = Math.Abs(value);
                switch (colType)
                {
                case SysStepLimit.type.Volt:
                case SysStepLimit.type.RamupVLimit:
                case SysStepLimit.type.Reserve1:
                    // VoltRange is compared after this division. For example, a base value of
                    // 36000 becomes 3.6, which passes when VoltRange is 5.
                    value = value / 10000;   // 首先把V * 10000 后面再与vRnage比较
                    {
                        if (value > VoltRange)
                        {
                            MessageBox.Show(string.Format(Resource1.outofRange, Resource.volt));
                            return false;
                        }
                        // This lower bound is Precision times the full range. Under TipType.No the
                        // value is accepted silently, under Yes it is rejected, and under any
                        // other setting a warning is shown but the value is still accepted.
                        if (value < _sysConfig.sysSet.Precision * VoltRange)
                        {
                            if (_sysConfig.sysSet.TipWhenStepValueLessThenThousand == SystemSet.TipType.No)
                            {
                                //不给错误提示
                                break;
                            }
                            if (_sysConfig.sysSet.TipWhenStepValueLessThenThousand == SystemSet.TipType.Yes)
                            {
                                MessageBox.Show(string.Format(Resource1.tooSmall, Resource.volt));
                                return false;
                            }
                            MessageBox.Show(string.Format(Resource1.tooSmall, Resource.volt));
                        }
                    }
                    break;
                case SysStepLimit.type.Limit1:
                case SysStepLimit.type.RamupSlopeLimit:
                    // The upper bound is skipped for read-only cells, so a value that cannot be
                    // edited is never rejected for exceeding the range.
                    if (!cell.ReadOnly && value > range)
                    {
                        MessageBox.Show(string.Format(Resource1.outofRange, Resource.curr));
                        return false;
                    }
                    // Devices whose enum value sorts below IT6831 enter this branch when value
                    // times the range scale is under 1. The branch looks for a smaller current
                    // range that can represent the value and offers to switch to it.
                    if ((int)_devType < (int)DevType.type.IT6831 && value * scale < 1)//输入1个字就无法更换小量程的情况
                    {
                        float ff = 0;
                        // The loop walks _listStepRange from last to first. The first test keeps
                        // overwriting ff, so ff ends at the lowest-index range where value * scale
                        // >= 1. The second test stops at the first range, in walk order, where the
                        // value clears that range's precision threshold. If both tests match the
                        // same entry, the second one wins and ends the loop.
                        for (int i = _listStepRange.Count - 1; i >= 0; i--)
                        {
                            double range2 = Unit.GetCurrScale(_listStepRange[i], _devType);
                            if (value * range2 >= 1.0f)
                            {
                                ff = _listStepRange[i];
                            }
                            if (value >= _sysConfig.sysSet.Precision * Unit.GetCurrRange(_listStepRange[i]))
                            {
                                ff = _listStepRange[i];
                                break;
                            }
                        }
                        // ff still being zero means no listed range fits, so the edit is rejected.
                        if (BTS.IsZero(ff)) //浮点数相等比较
                        {
                            MessageBox.Show(string.Format(Resource1.tooSmallRange, Resource.curr));
                            return false;
                        }
                        // The dialog defaults to No. Choosing No rejects the edit, and Yes applies
                        // the proposed range and accepts it.
                        if (MessageBox.Show(string.Format(Resource2.tooSmallRange, Resource.curr, _sysConfig.SysUnit.ToDisplayCurrStr(Unit.GetCurrRange(ff).ToString(), -1f, true) + _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.Cur)), Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
                            DialogResult.Yes)//弹出确认对话框
                        {

                            // When the rmPrtCurrRange column is not shown, the new range is stored
                            // in the row's Other cell instead. The OtherValue and its
                            // rmPrtCurrRange entry are created if they are missing.
                            if (!_sysConfig.sysSet.ListSysStepLimit.Contains(SysStepLimit.type.rmPrtCurrRange))//没有勾选”大于等于1自动换小量程“
                            {
                                OtherValue otherValue = dataGridView1.Rows[cell.RowIndex].Cells[_colOther.Index].Value as OtherValue;
                                if (otherValue == null)
                                {
                                    otherValue = new OtherValue(_sysConfig, _currRange);
                                }
                                StepPrtParam prtLimit = null;
                                // The loop does not break, so if more than one rmPrtCurrRange
                                // entry exists, the last one is updated.
                                foreach (StepPrtParam item in otherValue.ListStepPrt)
                                {
                                    if (item.Type == SysStepLimit.type.rmPrtCurrRange)
                                    {
                                        prtLimit = item;
                                    }
                                }
                                if (prtLimit == null)
                                {
                                    prtLimit = new StepPrtParam();
                                    prtLimit.Type = SysStepLimit.type.rmPrtCurrRange;
                                    otherValue.ListStepPrt.Add(prtLimit);
                                }
                                double ddd = Unit.GetCurrRange(ff);
                                // The range is stored as a display-unit string, the form in which
                                // GetSingleStepRange later reads it back and converts it to base
                                // units.
                                prtLimit.Value1 = _sysConfig.SysUnit.ToDisplayValueStr(ddd,Common.Unit.type.Cur, -1f, true, 0);
                                SetOtherValueDisplay(dataGridView1.Rows[cell.RowIndex].Cells[_colOther.Index], otherValue);
                            }
                            else
                            {
                                // A fresh StepItem whose only set field is Prt.CurrRange is passed
                                // to SetSingleValue so the range column of this row receives ff.
                                StepItem stepItem = new StepItem();
                                stepItem.Prt.CurrRange = ff.ToString();//目前只有放电需要
                                SetSingleValue(cell.RowIndex, stepType, ff, stepItem, false);
                            }
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else if (value < _sysConfig.sysSet.Precision * range)
                    {
                        if (_sysConfig.sysSet.TipWhenStepValueLessThenThousand == SystemSet.TipType.No)
                        {
                            //不给错误提示
                            break;
                        }
                        if (_sysConfig.sysSet.TipWhenStepValueLessThenThousand == SystemSet.TipType.Yes)
                        {
                            MessageBox.Show(string.Format(Resource1.tooSmall, Resource.curr));
                            return false;
                        }
                        MessageBox.Show(string.Format(Resource1.tooSmall, Resource.curr));
                    }
                    break;
                case SysStepLimit.type.CLimit:
                    {
                        // The power bound is the current range times VoltRange. For example, a
                        // current range of 10 and a VoltRange of 5 give a limit of 50, and the
                        // too-small threshold is Precision * 50.
                        double cc = range * VoltRange;//瓦特
                        if (value > cc)
                        {
                            MessageBox.Show(string.Format(Resource1.outofRange, Resource.pow));
                            return false;
                        }
                        if (value < _sysConfig.sysSet.Precision * cc)
                        {
                            if (_sysConfig.sysSet.TipWhenStepValueLessThenThousand == SystemSet.TipType.No)
                            {
                                //不给错误提示
                                break;
                            }
                            if (_sysConfig.sysSet.TipWhenStepValueLessThenThousand == SystemSet.TipType.Yes)
                            {
                                MessageBox.Show(string.Format(Resource1.tooSmall, Resource.pow));
                                return false;
                            }
                            MessageBox.Show(string.Format(Resource1.tooSmall, Resource.pow));
                        }
                    }
                    break;
                case SysStepLimit.type.Cond3Volt:
                case SysStepLimit.type.Cond4Volt:
                case SysStepLimit.type.Cond7Volt:
                    // Auxiliary voltage conditions are checked only when auxiliary hardware is
                    // present. An AuxVoltRange of 0 disables the upper bound. It also makes the
                    // lower bound 0, which the absolute value can never be below.
                    if (_haveAux)
                    {
                        value = value / 10000.0;
                        if (value > AuxVoltRange && AuxVoltRange != 0)
                        {
                            MessageBox.Show(string.Format(Resource1.outofRange, Resource.auxVolt));
                            return false;
                        }
                        if (value < _sysConfig.sysSet.Precision * AuxVoltRange)
                        {
                            if (_sysConfig.sysSet.TipWhenStepValueLessThenThousand == SystemSet.TipType.No)
                            {
                                //不给错误提示
                                break;
                            }
                            if (_sysConfig.sysSet.TipWhenStepValueLessThenThousand == SystemSet.TipType.Yes)
                            {
                                MessageBox.Show(string.Format(Resource1.tooSmall, Resource.auxVolt));
                                return false;
                            }
                            MessageBox.Show(string.Format(Resource1.tooSmall, Resource.auxVolt));
                        }
                    }
                    break;
                case SysStepLimit.type.Cond3Temp:
                case SysStepLimit.type.Cond4Temp:
                    // The base value is divided by 10 before it is compared with AuxTempRange. The
                    // zero-range rule is the same as for auxiliary voltage.
                    if (_haveAux)
                    {
                        value = value / 10.0;
                        if (value > AuxTempRange && AuxTempRange != 0)
                        {
                            MessageBox.Show(string.Format(Resource1.outofRange, Resource.auxTemp));
                            return false;
                        }
                        if (value < _sysConfig.sysSet.Precision * AuxTempRange)
                        {
                            if (_sysConfig.sysSet.TipWhenStepValueLessThenThousand == SystemSet.TipType.No)
                            {
                                //不给错误提示
                                break;
                            }
                            if (_sysConfig.sysSet.TipWhenStepValueLessThenThousand == SystemSet.TipType.Yes)
                            {
                                MessageBox.Show(string.Format(Resource1.tooSmall, Resource.auxTemp));
                                return false;
                            }
                            MessageBox.Show(string.Format(Resource1.tooSmall, Resource.auxTemp));
                        }
                    }
                    break;
                case SysStepLimit.type.PrtVoltUp:
                case SysStepLimit.type.PrtVoltDn:
                case SysStepLimit.type.SafeCheckUpVolt://safe check volt
                case SysStepLimit.type.SafeCheckDnVolt:
                case SysStepLimit.type.Safe:
                case SysStepLimit.type.Safe1:
                case SysStepLimit.type.SafeDelay:
                case SysStepLimit.type.startCondVolt:
                case SysStepLimit.type.EndCondVolt:
                    value = value / 10000;
                    // Protection, safety and start or end voltages may exceed the full range by
                    // the PrtRange percentage. For example, a VoltRange of 5 with a PrtRange of
                    // 110 allows up to 5.5. These columns have no lower-bound check.
                    if (value > VoltRange * _sysConfig.sysSet.PrtRange / 100)
                    {
                        MessageBox.Show(string.Format(Resource1.outofRange, Resource.volt));
                        return false;
                    }
                    break;
                case SysStepLimit.type.PrtCurr:
                case SysStepLimit.type.SafeCheckCurrUp://safe check current
                case SysStepLimit.type.SafeCheckCurrDn:
                case SysStepLimit.type.Cond3Curr:
                case SysStepLimit.type.Cond4Curr:
                    // These current limits are compared with range * PrtRange / 100, and only when
                    // _haveAux is set. Without auxiliary hardware, any value in these columns is
                    // accepted.
                    if (_haveAux)
                    {
                        if (value > range * _sysConfig.sysSet.PrtRange / 100)
                        {
                            MessageBox.Show(string.Format(Resource1.outofRange, Resource.curr));
                            return false;
                        }
                    }
                    break;
                case SysStepLimit.type.SafeCheckVoltUp://safe check volt
                case SysStepLimit.type.SafeCheckVoltDn:
                case SysStepLimit.type.Cond7AuxVolt:
                case SysStepLimit.type.Cond12AuxVolt:
                    // Auxiliary voltage protection uses the same percentage margin, applied to
                    // AuxVoltRange, and is skipped when that range is 0.
                    if (_haveAux && AuxVoltRange != 0)
                    {
                        value = value / 10000;
                        if (value > AuxVoltRange * _sysConfig.sysSet.PrtRange / 100)
                        {
                            MessageBox.Show(string.Format(Resource1.outofRange, Resource.auxVolt));
                            return false;
                        }
                    }
                    break;
                case SysStepLimit.type.SafeCheckTempUp:// safe check temp
                case SysStepLimit.type.SafeCheckTempDn:
                case SysStepLimit.type.AuxCondTemp1:
                case SysStepLimit.type.AuxCondTemp2:
                case SysStepLimit.type.Cond12Temp:
                case SysStepLimit.type.Cond22T:
                case SysStepLimit.type.Cond24T:
                    // Auxiliary temperature protection divides by 10 as the condition columns do,
                    // then applies the PrtRange margin to AuxTempRange.
                    if (_haveAux && AuxTempRange != 0)
                    {
                        value = value / 10;
                        if (value > AuxTempRange * _sysConfig.sysSet.PrtRange / 100)
                        {
                            MessageBox.Show(string.Format(Resource1.outofRange, Resource.auxTemp));
                            return false;
                        }
                    }
                    break;
                default:
                    break;
                }
            }
            catch (Exception ex) { LogFile.LogErr(string.Format("StepListPanel.CheckRange:{0}", ex.ToString())); }
            return true;
        }
        /// <summary>
        /// Warns when an auxiliary-only column gets a non-empty value on a system without auxiliary
        /// hardware. It only informs the user: nothing is returned and the value is not cleared.
        /// </summary>
        void CheckAuxValue(string strValue, SysStepLimit.type colType)
        {
            if (_haveAux)
            {
                return;
            }
            if (string.IsNullOrWhiteSpace(strValue))
            {
                return;
            }
            switch (colType)
            {
            case SysStepLimit.type.Cond3Volt:
            case SysStepLimit.type.Cond4Volt:
            case SysStepLimit.type.Cond3Temp:
            case SysStepLimit.type.Cond4Temp:
            case SysStepLimit.type.Cond7Volt:
            case SysStepLimit.type.SafeCheckVoltUp:
            case SysStepLimit.type.SafeCheckVoltDn:
            case SysStepLimit.type.SafeCheckTempUp:
            case SysStepLimit.type.SafeCheckTempDn:
            case SysStepLimit.type.Cond11AuxVoltRel:
            case SysStepLimit.type.Cond12AuxVolt:
            case SysStepLimit.type.AuxCondTemp1:
            case SysStepLimit.type.AuxCondTemp2:
            case SysStepLimit.type.Cond7AuxVolt:
            case SysStepLimit.type.Cond8AuxCurrRel:
            case SysStepLimit.type.Cond11AuxTempRel:
            case SysStepLimit.type.Cond12Temp:
            case SysStepLimit.type.Cond22T:
            case SysStepLimit.type.Cond23ACurr:
            case SysStepLimit.type.Cond24T:
                MessageBox.Show(Resource.noAux);
                break;
            default:
                break;
            }
        }
        /// <summary>
        /// Builds one StepItem per grid row with 1-based sequential StepIDs. Collection stops at
        /// the first row whose type is None, and a STJump row is included as the last step, so any
        /// rows after it are ignored.
        /// </summary>
        public List<StepItem> GetStepLimit()
        {
            List<StepItem> list = new List<StepItem>();
            int stepID = 0;
            for (int r = 0; r < dataGridView1.Rows.Count; r++)
            {
                StepType.type type = GetStepType(r);
                if (type == StepType.type.None)
                {
                    break;
                }
                StepItem stepItem = new StepItem();
                stepItem.StepTypee = type;
                stepItem.StepID = stepID + 1;
                GetSingleLimit(r, type, stepItem);
                stepID = stepID + 1;
                list.Add(stepItem);
                if (type == StepType.type.STJump)
                {
                    break;
                }
            }
            // When control-step IDs are hidden, the user's jump targets count only non-control
            // steps, so they are mapped back to real StepIDs here.
            if (_sysConfig.sysSet.HideCtrlStepID)
            {
                Dictionary<int, int> func = new Dictionary<int, int>();
                // A control step does not advance i, so it claims the next shown number. The
                // following normal step finds that number taken and does not overwrite it. For
                // example, with CC, IPCtrl, CC the map is 1→1, 2→2, 3→4.
                int i = 1;
                foreach (StepItem item in list)
                {
                    if (!func.ContainsKey(i))
                    {
                        func[i] = item.StepID;
                    }

                    if (item.StepTypee != StepType.type.STIPCtrl && item.StepTypee <= StepType.type.STSetEx)
                    {
                        i++;
                    }
                }
                foreach (StepItem item in list)
                {
                    foreach (ConditionStep step in item.Limit.ListCondition)
                    {
                        // Only JumpLine values strictly between 0 and None are step numbers. Other
                        // values are special jump kinds and are left unchanged. Numbers missing
                        // from the map are also kept.
                        if (step.JumpLine > 0 && step.JumpLine < ConditionStep.jumpType.None)
                        {
                            if (func.ContainsKey((int)step.JumpLine))
                            {
                                step.JumpLine = (ConditionStep.jumpType)func[(int)step.JumpLine];
                            }
                        }
                    }
                    foreach (DBCcndStep step in item.Limit.ListDBC)
                    {
                        step.JumpLine = GetHideCtrlStepID(step.JumpLine, func);
                    }
                    foreach (SmbusCnd step in item.Limit.ListSmbusCnd)
                    {
                        step.JumpLine = GetHideCtrlStepID(step.JumpLine, func);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Looks for a per-row current range, first in a visible rmPrtCurrRange column and then in
        /// the Other cell. It returns true and sets fCurrRange when one is found. Otherwise it
        /// returns false and leaves the caller's value unchanged.
        /// </summary>
        private bool GetSingleStepRange(int nRow, ref float fCurrRange)
        {
            DataGridViewRow row = dataGridView1.Rows[nRow];
            // The scan starts at column 2, so the first two columns are never range columns.
            for (int c = 2; c < dataGridView1.Columns.Count; c++)
            {
                DataGridViewColumn column = dataGridView1.Columns[c];
                DataGridViewCell cell = row.Cells[c];
                SysStepLimit.type colType = SysStepLimit.TextToType(column.Name);
                if (colType == SysStepLimit.type.rmPrtCurrRange)
                {
                    string strValue = GetValue(cell, SysStepLimit.UnitType(colType));
                    if (!string.IsNullOrWhiteSpace(strValue))
                    {
                        // double.Parse throws on text that is not a number. Inside CheckRange that
                        // exception is caught and the edit is accepted.
                        double d = double.Parse(strValue);//输入的本地值
                        // The sign of the panel-wide _currRange is passed so the row range keeps
                        // the same polarity convention.
                        fCurrRange = Unit.GetBaseCurrRange(d, _currRange < 0f);
                        return true;
                    }
                }
            }
            //从others中查找
            OtherValue otherValue = row.Cells[_colOther.Index].Value as OtherValue;
            if (otherValue != null)
            {
                foreach (StepPrtParam item in otherValue.ListStepPrt)
                {
                    if (item.Type == SysStepLimit.type.rmPrtCurrRange)
                    {
                        // The Other cell stores the range as a display-unit string, matching what
                        // CheckRange writes, so it is converted to base units before the range
                        // lookup.
                        double d = double.Parse(item.Value1);//输入的本地值
                        d = _sysConfig.SysUnit.ToBaseValue(d, Common.Unit.type.Cur);
                        //1220之前错误保存d-->fCurrRange
                        fCurrRange = Common.Unit.GetBaseCurrRange(d, _currRange < 0f);
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Fills stepItem from row nRow in a fixed order. The type-specific payload from column 2
        /// comes first, then the common values through GetSingleValue, then everything kept in the
        /// Other cell. The conditions are cleared first so items that are refilled do not keep old
        /// entries.
        /// </summary>
        private void GetSingleLimit(int nRow, StepType.type t, StepItem stepItem)
        {
            stepItem.Limit.ListCondition.Clear();
            if (t == StepType.type.STCycle)
            {
                GetCycleValue(nRow, stepItem.Limit);
            }
            else if (t == StepType.type.STPulse)
            {
                GetPulseValue(nRow, stepItem.Limit);
            }
            else if (t == StepType.type.STSlope)
            {
                GetSlopeValue(nRow, stepItem.Limit);
            }
            else if (t == StepType.type.STSimulationStart)
            {
                stepItem.Limit.simStep = dataGridView1.Rows[nRow].Cells[2].Value as SimStepParam;
            }
            else if (t == StepType.type.STIPCtrl || t > StepType.type.STSetEx)
            {
                ControlStep ctrlStep = dataGridView1.Rows[nRow].Cells[2].Value as ControlStep;
                // Only Com-type control steps are cloned. Other control steps share the instance
                // held by the grid cell, so later changes to either object are seen by both.
                if (ctrlStep != null && ctrlStep.ControlType == ControlStep.CtrlType.Com)
                {
                    stepItem.Limit.ctrlValue = ctrlStep.Clone();
                }
                else
                {
                    stepItem.Limit.ctrlValue = ctrlStep;
                }
            }
            else if (t == StepType.type.STCSubStart)
            {
                SubStepParam storedSubStep = dataGridView1.Rows[nRow].Cells[2].Value as SubStepParam;
                if (storedSubStep != null)
                {
                    stepItem.SubStep = storedSubStep.Step;
                }
            }
            else if (t == StepType.type.STFollow)
            {
                stepItem.Limit.followValue = dataGridView1.Rows[nRow].Cells[2].Value as FollowStep;
            }
            // This runs for every step type, including those that skip the Other-cell section
            // below.
            GetSingleValue(nRow, t, stepItem);
            switch (t)
            {
            case StepType.type.None:
            case StepType.type.STCycle:
            case StepType.type.STJump:
            case StepType.type.STEnd:
            case StepType.type.STCSubStart:
                break;
            default:
                {
                    // Steps without an OtherValue keep whatever protection, condition and Atl
                    // defaults the new StepItem already has.
                    OtherValue otherValue = dataGridView1.Rows[nRow].Cells[_colOther.Index].Value as OtherValue;
                    if (otherValue != null)
                    {
                        GetOtherStepValue(otherValue, stepItem.Limit);
                        GetSingleStepPrtValue(otherValue, stepItem);
                        GetIfStepValue(otherValue, stepItem.Limit);
                        GetDBCStepValue(otherValue, stepItem.Limit);
                        GetSmbusCndValue(otherValue, stepItem.Limit);
                        // When single-step Atl protection is not allowed, an empty StepAtlPrtItem
                        // replaces the one stored in the cell, so the setting removes it from the
                        // output without deleting it from the grid.
                        if (_sysConfig.sysSet.AllowAtlPrtInSingleStep)
                        {
                            stepItem.Atl = otherValue.AtlPrt;
                        }
                        else
                        {
                            stepItem.Atl = new StepAtlPrtItem();
                        }
                    }
                }
                break;
            }
        }
        /// <summary>
        /// Converts the pulse editor's display object into a PulseStep in base units. If column 2
        /// holds no PulseDisplay, pulseValue is left unchanged.
        /// </summary>
        private void GetPulseValue(int nRow, StepLimitItem limitItem)
        {
            PulseDisplay display = dataGridView1.Rows[nRow].Cells[2].Value as PulseDisplay;
            if (display != null)
            {
                limitItem.pulseValue = new PulseStep();
                #region 转换成基本值保存
                // Any type text other than the Current label is treated as Power.
                if (display._pulseType == PulseStep.Text(PulseStep.type.Current))
                {
                    limitItem.pulseValue.PulseType = PulseStep.type.Current;
                }
                else
                {
                    limitItem.pulseValue.PulseType = PulseStep.type.Power;
                }
                limitItem.pulseValue.VoltL = _sysConfig.SysUnit.ToBaseVoltStr(display._voltL);
                limitItem.pulseValue.VoltH = _sysConfig.SysUnit.ToBaseVoltStr(display._voltH);
                uint u4;
                // A count that cannot be parsed as an unsigned integer gives a cycle count of 0.
                UInt32.TryParse(display._pulseCount, out u4);
                limitItem.pulseValue.Cycle = u4;
                foreach (PulseDisplayItem item in display._listPulse)
                {
                    PulseStepItem step = new PulseStepItem();
                    if (limitItem.pulseValue.PulseType == PulseStep.type.Current)
                    {
                        step.Value = _sysConfig.SysUnit.ToBaseCurr(item._value);
                    }
                    else
                    {
                        step.Value = _sysConfig.SysUnit.ToBasePow(item._value);
                    }
                    // The pulse time is cast to int, which drops any fractional part.
                    step.PulseTime = (int)item._time;
                    limitItem.pulseValue.ListPulse.Add(step);
                }
                #endregion
            }
        }

        /// <summary>
        /// Does the same conversion as GetPulseValue for slope steps. Type text other than the
        /// Current label means Voltage, and a count that does not parse gives a cycle count of 0.
        /// </summary>
        private void GetSlopeValue(int nRow, StepLimitItem limitItem)
        {
            SlopeDisplay display = dataGridView1.Rows[nRow].Cells[2].Value as SlopeDisplay;
            if (display != null)
            {
                limitItem.SlopeValue = new SlopeStep();
                #region 转换成基本值保存
                if (display._SlopeType == SlopeStep.Text(SlopeStep.type.Current))
                {
                    limitItem.SlopeValue.SlopeType = SlopeStep.type.Current;
                }
                else
                {
                    limitItem.SlopeValue.SlopeType = SlopeStep.type.Voltage;
                }
                uint u4;
                UInt32.TryParse(display._slopeCount, out u4);
                limitItem.SlopeValue.Cycle = u4;
                foreach (SlopeDisplayItem item in display._listSlope)
                {
                    SlopeStepItem step = new SlopeStepItem();
                    if (limitItem.SlopeValue.SlopeType == SlopeStep.type.Current)
                    {
                        step.StartValue = _sysConfig.SysUnit.ToBaseCurr(item._start);
                        step.EndValue = _sysConfig.SysUnit.ToBaseCurr(item._end);
                    }
                    else
                    {
                        step.StartValue = _sysConfig.SysUnit.ToBaseVolt(item._start);
                        step.EndValue = _sysConfig.SysUnit.ToBaseVolt(item._end);
                    }
                    // The time text is converted with BTS.ToUInt32, not with the unit system, so
                    // it is stored without unit scaling.
                    step.Time = BTS.ToUInt32(item._time);
                    limitItem.SlopeValue.ListSlopeItem.Add(step);
                }
                #endregion
            }
        }

        /// <summary>
        /// Column 2 of a cycle row holds the start step and column 3 holds the repeat count. Each
        /// one is set only if it passes its IsCycle check, so an invalid or empty cell leaves the
        /// limit item's existing value.
        /// </summary>
        private void GetCycleValue(int nRow, StepLimitItem limitItem)
        {
            DataGridViewRow row = dataGridView1.Rows[nRow];
            DataGridViewCell cell = row.Cells[2];
            if (cell.Value != null && ValueValidate.IsCycle(cell.Value.ToString(), 1))
            {
                limitItem.startStepID = ValueValidate.GetCycleValue(cell.Value.ToString(), 1);
            }
            cell = row.Cells[3];
            if (cell.Value != null && ValueValidate.IsCycle(cell.Value.ToString(), 2))
            {
                limitItem.cycleCount = ValueValidate.GetCycleValue(cell.Value.ToString(), 2);
            }
        }
    }
}
