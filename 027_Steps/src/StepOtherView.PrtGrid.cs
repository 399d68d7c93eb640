/*
 * Drives the protection-parameter grid of the step form. The parameter type in each row's type
 * column, parsed by SysStepLimit.TextToType, decides everything the grid does. Moving the current
 * cell relabels the value columns and locks or unlocks that row's value cells. Editing is checked
 * for number format, sign and range. Double-clicking value1 opens a type-specific dialog whose
 * result object is stored back in the cell. GetPrtValue rebuilds _otherValue.ListStepPrt from the
 * rows, and GetSingleStepRange reads back the first current-range row.
 */
using Common;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace Steps
{
    //其他参数
    public partial class StepOtherView : Form
    {
        #region Protect

        /// <summary>
        /// Validation passes values through in stages. It first returns early, without cancelling,
        /// for disabled editing, header cells and rows without a type. Numeric columns then need a
        /// number, time-like types need a non-negative one, and whatever is still accepted goes to
        /// CheckRange. Setting e.Cancel keeps the user in the cell until the value is corrected.
        /// </summary>
        private void dataGridViewPrt_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                // With editing disabled, nothing is checked and every value is accepted.
                if (!_enableEdit)
                {
                    return;
                }
                // A negative index means a header row or header column, which holds no parameter.
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                // A row with no type chosen has no rules, so anything typed there is accepted.
                if (dataGridViewProtect.Rows[e.RowIndex].Cells[this.colPrtType.Name].Value == null)
                {
                    return;
                }
                string strType = dataGridViewProtect.Rows[e.RowIndex].Cells[this.colPrtType.Name].Value.ToString();
                Common.SysStepLimit.type tp = SysStepLimit.TextToType(strType);
                //不需要做判断，以及设定值是字符串
                if (tp == Common.SysStepLimit.type.SUB_CURR_RECORD_TIME ||
                    tp == Common.SysStepLimit.type.SUB_CURR_RECORD_SAMPLE ||
                    tp == Common.SysStepLimit.type.SUB_CURR_RECORD_DIFF_VALUE ||
                    tp == Common.SysStepLimit.type.SUB_VOLT_INTERVAL_DIFF ||
                    tp == SysStepLimit.type.CYCLE_CAPACITY_ENABLE ||
                    tp == SysStepLimit.type.CAP_COUNT_ENABLE ||
                    tp == SysStepLimit.type.SELF_DEFINE_STEP_PARAM)
                {
                    // For these types, value1 is filled through a dialog on double-click rather
                    // than typed, so they skip every check below, including CheckRange.
                    return;
                }
                // EditedFormattedValue is the text being typed, read before it is committed to
                // Value.
                DataGridViewCell cell = dataGridViewProtect.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (cell.EditedFormattedValue == null)
                {
                    return;
                }
                string strValue = cell.EditedFormattedValue.ToString();
                // Blank input is accepted, so clearing a cell is never rejected.
                if (string.IsNullOrWhiteSpace(strValue))
                {
                    return;
                }
                // Only the three value columns get the number and sign checks. Edits in any other
                // column still reach CheckRange below.
                if (e.ColumnIndex == this.colPrtValue1.Index ||
                    e.ColumnIndex == this.colPrtValue2.Index ||
                    e.ColumnIndex == this.colPrtValue3.Index)
                {
                    // A format error does not return here. For "abc", the message is shown and
                    // Cancel is set. TryParse then gives 0, so the negative check stays silent,
                    // and CheckRange is skipped because Cancel is already true.
                    if (!ValueValidate.IsNumber(strValue))
                    {
                        MessageBox.Show(Common.Resource.Resource.inputFormatErr);
                        e.Cancel = true;
                    }

                    // These types hold durations, intervals or counts, where a negative value is
                    // rejected. For example, "-5" on a STEP_TIME row shows the negative-value
                    // message and cancels the edit.
                    if (tp == Common.SysStepLimit.type.STEP_TIME ||
                        tp == Common.SysStepLimit.type.STEP_CC_DISCHG_TIME ||
                        tp == Common.SysStepLimit.type.STEP_CV_DISCHG_TIME ||
                        tp == Common.SysStepLimit.type.STEP_CC_CHG_TIME ||
                        tp == Common.SysStepLimit.type.STEP_CV_CHG_TIME ||
                        tp == Common.SysStepLimit.type.STEP_CR_DISCHG_TIME ||
                        tp == Common.SysStepLimit.type.VOLT_INTERVAL ||
                        tp == Common.SysStepLimit.type.VOLT_CHANGE ||
                         tp == Common.SysStepLimit.type.CURR_INTERVAL ||
                        tp == Common.SysStepLimit.type.STEP_CC_DCR_TIME ||
                        tp == Common.SysStepLimit.type.STEP_CR_CHG_TIME ||
                        tp == Common.SysStepLimit.type.STEP_CR_DCR_TIME ||
                        tp == Common.SysStepLimit.type.STEP_CV_DCR_TIME ||
                        tp == Common.SysStepLimit.type.CYCLE_PROTECT ||
                        tp == Common.SysStepLimit.type.SUB_VOLT_DIFF_SAMPLE ||
                        tp == Common.SysStepLimit.type.SUB_VOLT_DIFF_TIME ||
                        tp == Common.SysStepLimit.type.STEP_PULSE_TIME ||
                        tp == Common.SysStepLimit.type.SEC_TIME ||
                        tp == SysStepLimit.type.STEP_CP_CHG_TIME ||
                        tp == SysStepLimit.type.STEP_CP_DISCHG_TIME ||
                        tp == SysStepLimit.type.STEP_CP_DCR_TIME)
                    {
                        double val = 0;
                        // The TryParse result is ignored on purpose. Text that cannot be parsed
                        // leaves val at 0 and was already reported above.
                        double.TryParse(strValue, out val);
                        if (val < 0)
                        {
                            MessageBox.Show(Common.Resource.Resource.canNotSetNegative);
                            e.Cancel = true;
                            return;
                        }
                    }
                }
                // The range check runs only when no earlier check failed, so a rejected value is
                // not checked twice.
                if (e.Cancel == false)
                {
                    // CheckRange gets the cell, the form's _stepType and the parameter type. A
                    // false result cancels the edit.
                    if (!CheckRange(cell, _stepType, tp))
                    {
                        e.Cancel = true;
                        return;
                    }
                }

            }
            catch (System.Exception ex)
            {
                // Any exception is logged and swallowed. Cancel keeps whatever it held when the
                // exception was thrown.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Runs whenever focus moves in the protection grid, so the headers and read-only flags
        /// always follow the row that holds the current cell.
        /// </summary>
        private void dataGridViewPrt_CurrentCellChanged(object sender, EventArgs e)
        {
            // CurrentCell is null when the grid has no selectable cell, for example while it is
            // being cleared.
            if (dataGridViewProtect.CurrentCell == null)
            {
                return;
            }
            int nRow = dataGridViewProtect.CurrentCell.RowIndex;
            int nCol = dataGridViewProtect.CurrentCell.ColumnIndex;
            if (nRow < 0 || nCol < 0)
            {
                return;
            }
            string strType = string.Empty;
            if (dataGridViewProtect.Rows[nRow].Cells[this.colPrtType.Index].Value != null)
            {
                // A row with no type passes an empty string, which still goes through TextToType
                // and ends in one of the branches below.
                strType = dataGridViewProtect.Rows[nRow].Cells[this.colPrtType.Index].Value.ToString();
            }

            OnCurrPrtCellChanged(strType, nRow);
        }

        /// <summary>
        /// Headers belong to whole columns, so they describe only the current row's type, while
        /// ReadOnly is set per cell on that row alone. The first matching branch returns; any type
        /// not listed falls to the single-value layout at the end. A value cell is only unlocked
        /// when _enableEdit is true, except for the custom-parameter branch.
        /// </summary>
        void OnCurrPrtCellChanged(string strType, int nRow)
        {
            Common.SysStepLimit.type tp = SysStepLimit.TextToType(strType);
            if (TestSimuIni.IsDeveloperMode())
            {
                // In developer mode, the type column header also shows the code that
                // SysStepLimit.GetMap returns for the type.
                colPrtType.HeaderText = Common.Resource.Resource.param + SysStepLimit.GetMap(tp);
            }
            // The free-text custom parameter allows up to 50 characters with ChDoubleLen set.
            // Every other type is limited to 7 characters, enough for a short number.
            if (tp == SysStepLimit.type.SELF_DEFINE_STEP_PARAM)
            {
                colPrtValue1.MaxInputLength = 50;
                colPrtValue1.ChDoubleLen = true;
            }
            else
            {
                colPrtValue1.MaxInputLength = 7;
                colPrtValue1.ChDoubleLen = false;
            }

            // Cycle protection uses two values: a time in value1 and a voltage in value2. Value3
            // is locked and its header is left blank.
            if (tp == Common.SysStepLimit.type.CYCLE_PROTECT)
            {//电芯循环保护
                string strTime = _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.TIME);
                this.colPrtValue1.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.testTime, strTime);
                string strVolt = _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.VOLT);
                this.colPrtValue2.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.voltValue, strVolt);
                if (_enableEdit)
                {
                    dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue1.Index].ReadOnly = false;
                    dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue2.Index].ReadOnly = false;
                }
                dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue3.Index].ReadOnly = true;
                this.colPrtValue3.HeaderText = "";
                return;
            }
            // This type carries no values, so all three cells are locked and all headers are
            // blank.
            if (tp == Common.SysStepLimit.type.EXCHG_KEEP_ENABLE)
            {
                dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue1.Index].ReadOnly = true;
                dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue2.Index].ReadOnly = true;
                dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue3.Index].ReadOnly = true;
                this.colPrtValue1.HeaderText = "";
                this.colPrtValue2.HeaderText = "";
                this.colPrtValue3.HeaderText = "";
                return;
            }
            // The current-range value is chosen in the CurrRange dialog on double-click, so even
            // value1 is locked here. Its header shows the unit that UnitType gives for this type.
            if (tp == Common.SysStepLimit.type.CURR_RANGE)
            {
                string strTime = _sysConfig.SysUnit.GetUnitStr(Common.SysStepLimit.UnitType(tp));
                dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue1.Index].ReadOnly = true;
                dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue2.Index].ReadOnly = true;
                dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue3.Index].ReadOnly = true;
                this.colPrtValue1.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.value, strTime);
                this.colPrtValue2.HeaderText = "";
                this.colPrtValue3.HeaderText = "";
                return;
            }
            // These enable conditions are stored as objects edited by the CycleCapEnable dialog,
            // so typing into the cells is blocked.
            if (tp == Common.SysStepLimit.type.CYCLE_CAPACITY_ENABLE || tp == Common.SysStepLimit.type.CAP_COUNT_ENABLE)
            {
                dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue1.Index].ReadOnly = true;
                dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue2.Index].ReadOnly = true;
                dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue3.Index].ReadOnly = true;
                this.colPrtValue1.HeaderText = Common.Resource.Resource.value;
                this.colPrtValue2.HeaderText = "";
                this.colPrtValue3.HeaderText = "";
                return;
            }
            // Current-record sub-items and the voltage-interval difference are also dialog-edited
            // objects, so their cells are locked.
            if (tp == Common.SysStepLimit.type.SUB_CURR_RECORD_TIME || tp == Common.SysStepLimit.type.SUB_CURR_RECORD_SAMPLE ||
                 tp == Common.SysStepLimit.type.SUB_CURR_RECORD_DIFF_VALUE || tp == Common.SysStepLimit.type.SUB_VOLT_INTERVAL_DIFF)
            {
                dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue1.Index].ReadOnly = true;
                dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue2.Index].ReadOnly = true;
                dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue3.Index].ReadOnly = true;
                this.colPrtValue1.HeaderText = string.Format("{0}", Common.Resource.Resource.value);
                this.colPrtValue2.HeaderText = "";
                this.colPrtValue3.HeaderText = "";
                return;
            }
            // The custom parameter is typed as text into value1, using the 50-character limit set
            // above. The other two columns stay unused.
            if (tp == Common.SysStepLimit.type.SELF_DEFINE_STEP_PARAM)
            {
                dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue1.Index].ReadOnly = false;//允许编辑
                dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue2.Index].ReadOnly = true;//不显示
                dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue3.Index].ReadOnly = true;
                this.colPrtValue1.HeaderText = Common.Resource.Resource.value;
                this.colPrtValue2.HeaderText = "";
                this.colPrtValue3.HeaderText = "";
                return;
            }
            // The step number is shown but cannot be edited in any of the three cells.
            if (tp == Common.SysStepLimit.type.STEP_NUMBER)
            {
                dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue1.Index].ReadOnly = true;//不允许编辑
                dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue2.Index].ReadOnly = true;
                dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue3.Index].ReadOnly = true;
                this.colPrtValue1.HeaderText = string.Format("{0}", Common.Resource.Resource.value);
                this.colPrtValue2.HeaderText = string.Format("{0}", Common.Resource.Resource.value);
                this.colPrtValue3.HeaderText = string.Format("{0}", Common.Resource.Resource.value);
                return;
            }
            // This type uses all three columns: two voltage differences and a resistance, each
            // labelled with its configured unit.
            if (tp == Common.SysStepLimit.type.SUB_PULSE_CYCLE_IR)
            {
                if (_enableEdit)
                {
                    dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue1.Index].ReadOnly = false;//允许编辑
                    dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue2.Index].ReadOnly = false;
                    dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue3.Index].ReadOnly = false;
                }
                this.colPrtValue1.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.auxDiffVolt, _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.VOLT));
                this.colPrtValue2.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.mainAuxDiffVolt, _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.VOLT));
                this.colPrtValue3.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.cycleIRValue, _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.RESISTANC));
                return;
            }
            // Temperature-difference protection pairs a temperature difference in value1 with a
            // time interval in value2.
            if (tp == Common.SysStepLimit.type.DIFF_TIME)//温差保护
            {
                if (_enableEdit)
                {
                    dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue1.Index].ReadOnly = false;
                    dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue2.Index].ReadOnly = false;
                }
                dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue3.Index].ReadOnly = true;
                this.colPrtValue1.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.diffTemp, _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.TEMPER));
                this.colPrtValue2.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.timeInterval, _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.TIME));
                this.colPrtValue3.HeaderText = "";
                return;
            }
            // Secondary pulse uses a time in value1 and a voltage change in value2.
            if (tp == Common.SysStepLimit.type.SEC_TIME)//二次脉冲参数
            {
                if (_enableEdit)
                {
                    dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue1.Index].ReadOnly = false;
                    dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue2.Index].ReadOnly = false;
                }
                dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue3.Index].ReadOnly = true;
                this.colPrtValue1.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.time, _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.TIME));
                this.colPrtValue2.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.voltVariation, _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.VOLT));
                this.colPrtValue3.HeaderText = "";
                return;
            }

            // This is the default layout for all other types: a single value in value1. If
            // GetUnitStr returns "V", the header reads value(V); a blank unit leaves only the
            // plain value label.
            string strUint = _sysConfig.SysUnit.GetUnitStr(Common.SysStepLimit.UnitType(tp));
            if (!string.IsNullOrWhiteSpace(strUint))
            {
                this.colPrtValue1.HeaderText = string.Format("{0}({1})", Common.Resource.Resource.value, strUint);
                this.colPrtValue2.HeaderText = "";
                this.colPrtValue3.HeaderText = "";
            }
            else
            {
                this.colPrtValue1.HeaderText = Common.Resource.Resource.value;
                this.colPrtValue2.HeaderText = "";
                this.colPrtValue3.HeaderText = "";
            }
            // Value2 and value3 are always locked in the default layout, but value1 only opens
            // when editing is enabled.
            if (this._enableEdit)
            {
                dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue1.Index].ReadOnly = false;
            }
            dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue2.Index].ReadOnly = true;
            dataGridViewProtect.Rows[nRow].Cells[this.colPrtValue3.Index].ReadOnly = true;
        }

        /// <summary>
        /// Only double-clicks in the value1 column open a dialog. Each dialog writes its result
        /// back into value1 only when closed with OK, so Cancel leaves the cell unchanged.
        /// </summary>
        private void dataGridViewPrt_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
            {
                return;
            }

            // This check uses the grid's current cell column, not e.ColumnIndex.
            if (this.dataGridViewProtect.CurrentCell.ColumnIndex != this.colPrtValue1.Index)
            {
                return;
            }
            if (dataGridViewProtect.Rows[e.RowIndex].Cells[this.colPrtType.Name].Value == null)
            {
                return;
            }
            string strType = dataGridViewProtect.Rows[e.RowIndex].Cells[this.colPrtType.Name].Value.ToString();
            Common.SysStepLimit.type tp = SysStepLimit.TextToType(strType);
            // The current-range dialog opens only when _listStepRange has entries; otherwise
            // double-clicking does nothing for this type. The dialog starts from the cell's
            // current text.
            if (tp == Common.SysStepLimit.type.CURR_RANGE && _listStepRange.Count > 0)
            {
                string val = string.Empty;
                if (dataGridViewProtect.Rows[e.RowIndex].Cells[this.colPrtValue1.Name].Value != null)
                {
                    val = dataGridViewProtect.Rows[e.RowIndex].Cells[this.colPrtValue1.Name].Value.ToString();
                }
                //问题单14656增加对恒流阀值判断
                CurrRange wnd = new CurrRange();
                wnd.SysUnit = this._sysConfig.SysUnit;
                wnd.ListStepRange = _listStepRange;
                wnd.Range = val;
                if (wnd.ShowDialog() == DialogResult.OK)
                {
                    // The dialog's Range string replaces the cell value.
                    dataGridViewProtect.Rows[e.RowIndex].Cells[this.colPrtValue1.Name].Value = wnd.Range;
                }
                return;
            }
            if (tp == SysStepLimit.type.CYCLE_CAPACITY_ENABLE)
            {//问题单14019，编辑循环容量有效条件
                CycleCapEnable wnd = new CycleCapEnable();
                wnd.EnableEdit = this._enableEdit;
                if (dataGridViewProtect.Rows[e.RowIndex].Cells[this.colPrtValue1.Name].Value != null)
                {
                    // The `as` cast yields null if the cell holds anything else, such as text. The
                    // dialog then keeps its own starting state instead of loading a value.
                    Common.CycleCapEnableType val = dataGridViewProtect.Rows[e.RowIndex].Cells[this.colPrtValue1.Name].Value as Common.CycleCapEnableType;
                    if (val != null)
                    {
                        wnd.T = val;
                    }
                }
                if (wnd.ShowDialog() == DialogResult.OK)
                {
                    dataGridViewProtect.Rows[e.RowIndex].Cells[this.colPrtValue1.Name].Value = wnd.T;
                }
                return;
            }
            if (tp == SysStepLimit.type.CAP_COUNT_ENABLE)
            {//问题单14019，编辑容量累计有效条件
                // The same dialog edits the capacity-count condition. IsCycleCap is set to false,
                // and the value goes through T2 instead of T.
                CycleCapEnable wnd = new CycleCapEnable();
                wnd.EnableEdit = this._enableEdit;
                wnd.IsCycleCap = false;
                if (dataGridViewProtect.Rows[e.RowIndex].Cells[this.colPrtValue1.Name].Value != null)
                {
                    CapCountEnableType val = dataGridViewProtect.Rows[e.RowIndex].Cells[this.colPrtValue1.Name].Value as CapCountEnableType;
                    if (val != null)
                    {
                        wnd.T2 = val;
                    }
                }
                if (wnd.ShowDialog() == DialogResult.OK)
                {
                    dataGridViewProtect.Rows[e.RowIndex].Cells[this.colPrtValue1.Name].Value = wnd.T2;
                }
                return;
            }
            if (tp == Common.SysStepLimit.type.SUB_CURR_RECORD_TIME ||
                tp == Common.SysStepLimit.type.SUB_CURR_RECORD_SAMPLE ||
                tp == Common.SysStepLimit.type.SUB_CURR_RECORD_DIFF_VALUE)
            {//有关电流记录的子项
                SubRecordWnd wnd = new SubRecordWnd();
                wnd.EnableEdit = this._enableEdit;
                wnd.SysConfig = this._sysConfig;
                // If value1 holds no RecordStep, the dialog opens without a preset Record, and on
                // OK its Record becomes the cell value.
                Common.RecordStep record = dataGridViewProtect.Rows[e.RowIndex].Cells[this.colPrtValue1.Name].Value as Common.RecordStep;
                if (record != null)
                {
                    wnd.Record = record;
                }
                if (wnd.ShowDialog() == DialogResult.OK)
                {
                    dataGridViewProtect.Rows[e.RowIndex].Cells[this.colPrtValue1.Name].Value = wnd.Record;
                }
                return;
            }
            if (tp == SysStepLimit.type.SUB_VOLT_INTERVAL_DIFF)
            {//电压差保护
                VoltIntervalDiffWnd wnd = new VoltIntervalDiffWnd();
                wnd.EnableEdit = this._enableEdit;
                // The voltage-interval parameter is loaded into the dialog with SetValue and read
                // back with GetValue after OK.
                VoltIntervalDiffParam val = dataGridViewProtect.Rows[e.RowIndex].Cells[this.colPrtValue1.Name].Value as VoltIntervalDiffParam;
                if (val != null)
                {
                    wnd.SetValue(val);
                }

                if (wnd.ShowDialog() == DialogResult.OK)
                {
                    dataGridViewProtect.Rows[e.RowIndex].Cells[this.colPrtValue1.Name].Value = wnd.GetValue();
                }
                return;
            }
        }

        bool GetPrtValue()
        {
            // The list is cleared before the rows are read. When the row conversion returns null,
            // the method returns false and ListStepPrt is left empty, not holding stale entries.
            _otherValue.ListStepPrt.Clear();
            List<StepPrtParam> list = GetPrtValue(GetRows(dataGridViewProtect.Rows));
            if (list == null)
            {
                return false;
            }
            _otherValue.ListStepPrt.AddRange(list);
            return true;
        }
        #endregion

        //获取当前编辑行小于等于电流设定值的最大值
        public bool GetSingleStepRange(ref double dRange)
        {
            // Only the first row whose type is CURR_RANGE decides the result; later such rows are
            // never read. If no such row exists, the method returns false and dRange is left
            // unchanged.
            foreach (DataGridViewRow row in dataGridViewProtect.Rows)
            {
                if (row.Cells[this.colPrtType.Index].Value == null)
                {
                    continue;
                }
                string strType = row.Cells[this.colPrtType.Index].Value.ToString();
                if (string.IsNullOrWhiteSpace(strType))
                {
                    continue;
                }
                if (SysStepLimit.TextToType(strType) != SysStepLimit.type.CURR_RANGE)
                {
                    continue;
                }
                // Convert.ToString turns a null cell into an empty string, so an unset range
                // returns false instead of throwing.
                string strValue = Convert.ToString(row.Cells[this.colPrtValue1.Index].Value);
                if (string.IsNullOrWhiteSpace(strValue))
                {
                    return false;
                }
                double val = 0;
                if (double.TryParse(strValue, out val))
                {
                    // The value is first converted from the configured display unit to the base
                    // current unit with ToBaseValue. That base value is then rescaled with
                    // ToDisplayValue for the PRC unit index, and the result is what the caller
                    // receives in dRange.
                    dRange = _sysConfig.SysUnit.ToBaseValue(val, Unit.type.CURRENT);
                    dRange = SystemUnit.ToDisplayValue(dRange, Unit.UnitIndex.PRC);
                    return true;
                }
                else
                {
                    // Text that does not parse stops the scan with false, even if another
                    // CURR_RANGE row follows.
                    return false;
                }
            }

            // The grid held no row of type CURR_RANGE.
            return false;
        }
    }
}
