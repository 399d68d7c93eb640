/*
 * Validates, loads and collects the parameter grids of a step's extra-settings form. CheckRange
 * converts an edited value cell to base units, scales it, and compares it with the device voltage,
 * current, power and aux ranges; on rejection it shows a message and returns false. CheckAuxValue
 * only warns when aux types are typed without aux hardware. InitPrtValueCombBox and InitPrtValue
 * fill the protection grid's type list and rows from _otherValue.ListStepPrt, and the editing
 * handlers then hide types already used in other rows and set per-type input limits. The
 * step-value grid's value header and read-only state follow the focused row's type, dialog types
 * are edited by double-click, and GetStepValue writes the rows back into
 * _otherValue.ListStepValue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Steps
{
	public partial class StepOtherView : Form
	{
		/// <summary>
		/// 检测值是否符合范围
		/// </summary>
		/// <param name="cell"></param>
		/// <param name="stepType"></param>
		/// <param name="valueType"></param>
		/// <returns></returns>
		private bool CheckRange(DataGridViewCell cell, Common.StepType.type stepType, Common.SysStepLimit.type valueType)
		{
			// Any exception raised while checking is logged and the value is then accepted,
			// because control falls through to the final return true.
			try
			{
				// A read-only view never rejects a value, so no range message appears while just
				// browsing.
				if (!_enableEdit)
				{
					return true;
				}

                // Only the value column (index 1) is range-checked. Edits in any other column are
                // always accepted.
                if (cell.ColumnIndex != 1)
                {
                    return true;
                }
                
				// BMS, SMBus and DCF steps carry values that are not checked against the device
				// ranges here.
				if (Common.StepType.type.bms == stepType || Common.StepType.type.smbus == stepType || Common.StepType.type.chg_bms == stepType || Common.StepType.type.dchg_bms == stepType || Common.StepType.type.DCF == stepType)
				{
					return true;
				}

                // For these step types, and for any step type numbered above 26, value types
                // ordered before flow are accepted unchecked. Value types from flow onward still
                // go through the checks below.
                if (Common.StepType.type.DCF == stepType || Common.StepType.type.BAT_CYCLE == stepType || StepType == Common.StepType.type.BAT_CYCLE5 || Common.StepType.type.BAT_CYCLE_NEW == stepType || stepType == Common.StepType.type.NOT_OPERATE_STORAGE || (int)stepType > 26)
				{
					// The test compares enum ordinals, so it depends on the declaration order of
					// SysStepLimit.type. Reordering that enum changes which value types skip the
					// range check. Every type declared before flow returns true here for the step
					// types listed above.
					if (((int)(Common.SysStepLimit.type.flow) > (int)valueType))
					{
						return true;
					}
				}

				// An empty edit is accepted and is not treated as zero.
				if (cell.EditedFormattedValue == null)
				{
					return true;
				}

				// The limit starts from the current range of the device and may be adjusted by
				// GetSingleStepRange. Only the power check uses it.
				double singleStepRange = (int)Common.Unit.GetCurrRange(_currRange);
				// The int cast drops any fraction of the current range before GetSingleStepRange
				// receives it by ref and may overwrite it. The adjusted value feeds only the power
				// ceiling, so the current cases below still compare against CurrRange itself.
				this.GetSingleStepRange(ref singleStepRange);
				// The unit type chosen for the value type decides how ToBaseValueStr converts the
				// displayed text. The divisors used in the switch (10000 for voltages, 10 for
				// temperatures, none for current) assume that base scale.
				Common.Unit.type unitType = Common.SysStepLimit.UnitType(valueType);
				// The text is converted from the display unit to the base unit before parsing. If
				// parsing fails, dbValue stays 0.
				string strValue = _sysConfig.SysUnit.ToBaseValueStr(cell.EditedFormattedValue.ToString(), unitType);
				double dbValue = 0;
				// The TryParse result is ignored. Text that does not parse leaves 0, and with a
				// positive Precision and range that lands in the too-small branch rather than the
				// out-of-range branch. Whether it is then rejected depends on the tip setting.
				Double.TryParse(strValue, out dbValue);
				// The sign is dropped, so negative entries are checked by magnitude against the
				// same positive limits.
				dbValue = Math.Abs(dbValue);
				// Each case first scales dbValue to the unit of its range property, then compares
				// it. The step-value types check a maximum and a Precision-based minimum. The
				// protection groups further down check only a maximum, taken as PrtRange percent
				// of the range. They have no minimum.
				switch (valueType)
				{
					case Common.SysStepLimit.type.volt://电压
					case Common.SysStepLimit.type.hold_volt://截止电压
					case Common.SysStepLimit.type.charge_offset://充电偏移
                        // The base value is in 0.1 mV, so dividing by 10000 gives volts. For
                        // example, 36000 becomes 3.6 and is compared with VoltRange.
                        dbValue = dbValue / 10000;
                        // Above the range, the value is always rejected. Below Precision × range,
                        // for example 0.001 × 5 = 0.005, the TipWhenStepValueLessThenThousand
                        // setting decides what happens. In cancel mode the value is rejected. In
                        // ask mode a warning is shown but the value is kept. In any other mode the
                        // value is accepted silently.
                        if (dbValue > VoltRange)
						{
							MessageBox.Show(String.Format(Common.Resource.Resource1.outofRange, Common.Resource.Resource.volt));
							return false;
						}
						else if ((dbValue < _sysConfig.sysSet.Precision * VoltRange))
						{
							if (Common.SystemSet.TipType.cancel == _sysConfig.sysSet.TipWhenStepValueLessThenThousand)
							{
								MessageBox.Show(String.Format(Common.Resource.Resource1.tooSmall, Common.Resource.Resource.volt));
								return false;
							}
							else if (Common.SystemSet.TipType.ask == _sysConfig.sysSet.TipWhenStepValueLessThenThousand)
							{
								MessageBox.Show(String.Format(Common.Resource.Resource1.tooSmall, Common.Resource.Resource.volt));
							}
						}
						break;
					case Common.SysStepLimit.type.current://电流
					case Common.SysStepLimit.type.hold_curr://截止电流
						// Current is compared without scaling. Abs is applied because CurrRange
						// can be negative.
						if (dbValue > System.Math.Abs(CurrRange))
						{
							MessageBox.Show(String.Format(Common.Resource.Resource1.outofRange, Common.Resource.Resource.curr));
							return false;
						}
						else if ((dbValue < _sysConfig.sysSet.Precision * System.Math.Abs(CurrRange)))
						{
							if (Common.SystemSet.TipType.cancel == _sysConfig.sysSet.TipWhenStepValueLessThenThousand)
							{
								MessageBox.Show(String.Format(Common.Resource.Resource1.tooSmall, Common.Resource.Resource.curr));
								return false;
							}
							else if (Common.SystemSet.TipType.ask == _sysConfig.sysSet.TipWhenStepValueLessThenThousand)
							{
								MessageBox.Show(String.Format(Common.Resource.Resource1.tooSmall, Common.Resource.Resource.curr));
							}
						}
						break;
					case Common.SysStepLimit.type.power://恒功率
						// The power limit is the single-step current range multiplied by the
						// voltage range, for example 10 × 5 = 50. The entered power is not scaled
						// before this comparison.
						double max_power = singleStepRange * VoltRange;
						// Because the power ceiling uses the adjusted singleStepRange, a
						// step-specific narrowing from GetSingleStepRange tightens only the power
						// check. Below Precision × max_power, the same tip-setting rules as
						// voltage and current apply. For example, 0.001 × 50 = 0.05.
						if (dbValue > max_power)
						{
							MessageBox.Show(String.Format(Common.Resource.Resource1.outofRange, Common.Resource.Resource.pow));
							return false;
						}
						else if ((dbValue < _sysConfig.sysSet.Precision * max_power))
						{
							if (Common.SystemSet.TipType.cancel == _sysConfig.sysSet.TipWhenStepValueLessThenThousand)
							{
								MessageBox.Show(String.Format(Common.Resource.Resource1.tooSmall, Common.Resource.Resource.pow));
								return false;
							}
							else if (Common.SystemSet.TipType.ask == _sysConfig.sysSet.TipWhenStepValueLessThenThousand)
							{
								MessageBox.Show(String.Format(Common.Resource.Resource1.tooSmall, Common.Resource.Resource.pow));
							}
						}
						break;
					case Common.SysStepLimit.type.aux_volt://辅助电压
					case Common.SysStepLimit.type.aux_hold_volt://辅助截止电压
					case Common.SysStepLimit.type.aux_charge_offset://辅助充电偏移
						{
                            // Without aux hardware, or with a zero aux range, aux values are
                            // accepted unchecked. CheckAuxValue handles the warning for that case
                            // separately.
                            if (_haveAux && AuxVoltRange!=0)
                            {
                                // This uses the same 0.1 mV scale as the main voltage types. For
                                // example, a base value of 42000 becomes 4.2 before it is compared
                                // with AuxVoltRange.
                                dbValue = dbValue / 10000;
                                if (dbValue > AuxVoltRange)
                                {
                                    MessageBox.Show(String.Format(Common.Resource.Resource1.outofRange, Common.Resource.Resource.auxVolt));
                                    return false;
                                }
                                else if ((dbValue < _sysConfig.sysSet.Precision * AuxVoltRange))
                                {
                                    if (Common.SystemSet.TipType.cancel == _sysConfig.sysSet.TipWhenStepValueLessThenThousand)
                                    {
                                        MessageBox.Show(String.Format(Common.Resource.Resource1.tooSmall, Common.Resource.Resource.auxVolt));
                                        return false;
                                    }
                                    else if (Common.SystemSet.TipType.ask == _sysConfig.sysSet.TipWhenStepValueLessThenThousand)
                                    {
                                        MessageBox.Show(String.Format(Common.Resource.Resource1.tooSmall, Common.Resource.Resource.auxVolt));
                                    }
                                }
                            }
							break;
						}
					case Common.SysStepLimit.type.aux_temp://辅助电池温度
					case Common.SysStepLimit.type.aux_hold_temp://辅助电池截止温度	
						{
                            // This is the same guard as for aux voltage. Without aux hardware, or
                            // with AuxTempRange at 0, the value is accepted with no message at
                            // all.
                            if (_haveAux && AuxTempRange!=0)
                            {
                                // Temperature base values are divided by 10 before being compared
                                // with AuxTempRange.
                                dbValue = dbValue / 10;

                                // For example, a base value of 450 becomes 45. With AuxTempRange
                                // 40 it is rejected as out of range. With AuxTempRange 100 and
                                // Precision 0.001 it passes both tests.
                                if (dbValue > AuxTempRange)
                                {
                                    MessageBox.Show(String.Format(Common.Resource.Resource1.outofRange, Common.Resource.Resource.auxTemp));
                                    return false;
                                }
                                else if ((dbValue < _sysConfig.sysSet.Precision * AuxTempRange))
                                {
                                    if (Common.SystemSet.TipType.cancel == _sysConfig.sysSet.TipWhenStepValueLessThenThousand)
                                    {
                                        MessageBox.Show(String.Format(Common.Resource.Resource1.tooSmall, Common.Resource.Resource.auxTemp));
                                        return false;
                                    }
                                    else if (Common.SystemSet.TipType.ask == _sysConfig.sysSet.TipWhenStepValueLessThenThousand)
                                    {
                                        MessageBox.Show(String.Format(Common.Resource.Resource1.tooSmall, Common.Resource.Resource.auxTemp));
                                    }
                                }
                            }
							break;
						}
					//0.1mv
					case Common.SysStepLimit.type.port_volt:
					case Common.SysStepLimit.type.health_v_start_capa:
					case Common.SysStepLimit.type.health_v_end_capa:
					case Common.SysStepLimit.type.adj_vlimit1:
					case Common.SysStepLimit.type.adj_vlimit2:
					case Common.SysStepLimit.type.user_min_v:
					case Common.SysStepLimit.type.user_max_v:
					case Common.SysStepLimit.type.user_min_cell_v:
					case Common.SysStepLimit.type.user_max_cell_v:

						dbValue = dbValue / 10000;
						// Protection voltages are capped at PrtRange percent of VoltRange after
						// the same 0.1 mV scaling. For example, VoltRange 5 and PrtRange 120 give
						// a cap of 6, so 62000 (6.2) is rejected. No lower bound is checked for
						// these types.
						if (dbValue > VoltRange * _sysConfig.sysSet.PrtRange / 100)
						{
							MessageBox.Show(String.Format(Common.Resource.Resource1.outofRange, Common.Resource.Resource.volt));
							return false;
						}
						break;
					//0.1ma
					case Common.SysStepLimit.type.health_i_start_capa:
					case Common.SysStepLimit.type.health_i_end_capa:
					case Common.SysStepLimit.type.inner_limit_curr:
					case Common.SysStepLimit.type.user_min_i:
					case Common.SysStepLimit.type.user_max_i:
						// Current limits scale the absolute current range by PrtRange in the same
						// way as voltage, without unit division.
						if (dbValue > Math.Abs(CurrRange) * _sysConfig.sysSet.PrtRange / 100)
						{
							MessageBox.Show(String.Format(Common.Resource.Resource1.outofRange, Common.Resource.Resource.curr));
							return false;
						}
						break;
					case Common.SysStepLimit.type.health_aux_v_start_capa:
					case Common.SysStepLimit.type.health_aux_v_end_capa:
					case Common.SysStepLimit.type.user_min_aux_v:
					case Common.SysStepLimit.type.user_max_aux_v:
                            if (_haveAux && AuxVoltRange!=0)
                            {
                                dbValue = dbValue / 10000;
                                // For example, AuxVoltRange 5 with PrtRange 110 allows up to 5.5,
                                // which is a base value of 55000. Without aux hardware or with a
                                // zero range, the entry is accepted without a check.
                                if (dbValue > AuxVoltRange * _sysConfig.sysSet.PrtRange / 100)
                                {
                                    MessageBox.Show(String.Format(Common.Resource.Resource1.outofRange, Common.Resource.Resource.auxVolt));
                                    return false;
                                }
                            }
						break;
					case Common.SysStepLimit.type.port_aux_temp:
					case Common.SysStepLimit.type.health_aux_t_start_capa:
					case Common.SysStepLimit.type.health_aux_t_end_capa:
					case Common.SysStepLimit.type.user_min_aux_t:
					case Common.SysStepLimit.type.user_max_aux_t:
					case Common.SysStepLimit.type.user_min_cell_t:
					case Common.SysStepLimit.type.user_max_cell_t:
                            if (_haveAux && AuxTempRange!=0)
                            {
                                dbValue = dbValue / 10;
                                // For example, AuxTempRange 100 with PrtRange 100 caps the value
                                // at 100, which is reached by a base value of 1000. Anything above
                                // is rejected with the aux temperature message.
                                if (dbValue > AuxTempRange * _sysConfig.sysSet.PrtRange / 100)
                                {
                                    MessageBox.Show(String.Format(Common.Resource.Resource1.outofRange, Common.Resource.Resource.auxTemp));
                                    return false;
                                }
                            }
						break;
					// Value types not listed in any case are accepted without a range check, and
					// the method returns true.
					default:
						break;
				}
			}
			catch (System.Exception ex)
			{
				Common.LogFile.LogErr(string.Format("StepListPanel.CheckRange:{0}", ex.ToString()));
			}
			// Reached when no branch rejected the value. This includes the ask mode, where a
			// too-small warning was shown but the edit is kept.
			return true;
		}

		/// <summary>
		/// 当输入不使能的辅助参数时弹出提醒
		/// </summary>
		private void CheckAuxValue(string strValue, Common.SysStepLimit.type colType)
		{
			// With aux hardware present, aux values are valid, so nothing is shown.
			if (_haveAux)
			{
				return;
			}

			// Clearing a cell must not raise the warning.
			if (string.IsNullOrWhiteSpace(strValue))
			{
				return;
			}

			// Any value type outside this aux list returns silently. Only aux voltage, aux
			// temperature, their differences and the aux protection types reach the warning. An
			// aux type added elsewhere must also be added here to trigger it.
			if (Common.SysStepLimit.type.aux_volt != colType
				&& Common.SysStepLimit.type.aux_hold_volt != colType
				&& Common.SysStepLimit.type.aux_charge_offset != colType
				&& Common.SysStepLimit.type.aux_temp != colType
				&& Common.SysStepLimit.type.aux_hold_temp != colType
				&& Common.SysStepLimit.type.pbus_volt != colType
				&& Common.SysStepLimit.type.port_aux_volt != colType
				&& Common.SysStepLimit.type.port_aux_temp != colType
				&& Common.SysStepLimit.type.health_aux_v_start_capa != colType
				&& Common.SysStepLimit.type.health_aux_v_end_capa != colType
				&& Common.SysStepLimit.type.health_aux_t_start_capa != colType
				&& Common.SysStepLimit.type.health_aux_t_end_capa != colType
				&& Common.SysStepLimit.type.user_min_aux_v != colType
				&& Common.SysStepLimit.type.user_max_aux_v != colType
				&& Common.SysStepLimit.type.user_min_aux_t != colType
				&& Common.SysStepLimit.type.user_max_aux_t != colType
				&& Common.SysStepLimit.type.user_min_cell_t != colType
				&& Common.SysStepLimit.type.user_max_cell_t != colType
				&& Common.SysStepLimit.type.aux_volt_diff != colType
				&& Common.SysStepLimit.type.aux_temp_diff != colType)
			{
				return;
			}

			// The warning is informational only. The method returns nothing, so the caller keeps
			// the entered value whatever the user answers.
			MessageBox.Show(Common.Resource.Resource.noAux);

			return;
		}

		/// <summary>
		/// 丢失焦点
		/// </summary>
		private void dataGridView_MouseClick(object sender, MouseEventArgs e)
		{
			try
			{
				// Casting the sender lets the handler serve whichever grid it is attached to. Any
				// non-grid sender is ignored.
				DataGridView dataGridView = sender as DataGridView;
				if (dataGridView == null)
				{
					return;
				}

				// An empty grid has no last row to measure, so clicks on it never clear focus.
				if (dataGridView.RowCount > 0)
				{
					// GetRowDisplayRectangle returns an empty rectangle when the last row is not
					// shown. The Bottom > 0 test therefore skips the case where the click position
					// cannot be compared.
					Rectangle rect = dataGridView.GetRowDisplayRectangle(dataGridView.RowCount - 1, false);

					if (rect.Bottom > 0)
					{
						// A click below the bottom edge of the last visible row lands on empty
						// grid space. That clears the current cell of every grid, so an edit in
						// progress ends as if focus had left.
						if (e.Y > rect.Bottom)
						{
							dataGridViewLoseFouse();
						}
					}
				}
			}
			catch (System.Exception ex)
			{
				Common.LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// 丢失焦点
		/// </summary>
		private void dataGridViewLoseFouse()
		{
			try
			{
				// Clearing CurrentCell makes a grid end its current edit, and that can throw. The
				// empty catch swallows such an exception, but the grids after the failing
				// assignment keep their current cell.
				dataGridViewStepValue.CurrentCell = null;
				dataGridViewProtect.CurrentCell = null;
				dataGridViewIf.CurrentCell = null;
				dataGridViewOtherDBC.CurrentCell = null;
				dataGridViewSmbus.CurrentCell = null;
			}
			catch
			{
			}
		}

        /// <summary>
        /// 初始化保护参数类型
        /// </summary>
        private void InitPrtValueCombBox()
        {
			// Only the combo column named like colPrtType is filled. Its item list is cleared and
			// rebuilt on every call, so repeated calls do not duplicate entries.
			foreach (var column in dataGridViewProtect.Columns)
			{
				DataGridViewComboBoxColumn dgvc = column as DataGridViewComboBoxColumn;
				if (dgvc != null && dgvc.Name == this.colPrtType.Name)
				{
					dgvc.Items.Clear();
					// Types already in ListSysStepLimit are left out. The rest pass the impedance
					// rule below and IsVisableInStep for the current step and device types.
					foreach (var value in Common.SysStepLimit.AllPrtType)
					{
						if (!_sysConfig.sysSet.ListSysStepLimit.Contains(value))
						{
                            // Impedance is normally hidden when there are no step ranges and the
                            // step is editable. It stays listed if the step already uses it, so an
                            // existing row still shows its type text.
                            if (value == Common.SysStepLimit.type.imp)
                            {
                                if (_listStepRange.Count <= 0 && _enableEdit)
                                {
                                    bool bShow = false;
                                    // A single imp row among the saved protections is enough to
                                    // keep the impedance type listed.
                                    foreach (StepPrtParam stepPrtParam in _otherValue.ListStepPrt)
                                    {
                                        if (stepPrtParam.Type == Common.SysStepLimit.type.imp)
                                        {
                                            bShow = true;
                                        }
                                    }

                                    if (bShow == false)
                                    {
                                        continue;
                                    }
                                }
                            }

							// Items are added as display text, not as enum values. Grid cells
							// therefore hold text, and TextToType maps that text back to the type
							// when rows are read.
							if (Common.SysStepLimit.IsVisableInStep(value, _stepType, _devType))
							{
								dgvc.Items.Add(Common.SysStepLimit.Text(value));
							}
						}
					}
				}
			}
		}

        /// <summary>
        /// 初始化保护参数
        /// </summary>
        private void InitPrtValue()
        {
			// Each saved protection becomes one grid row, in list order. prt_bms entries are
			// skipped for device types numbered 27 and above, so they do not appear in the grid.
			foreach (StepPrtParam param in _otherValue.ListStepPrt)
			{
				if (((int)_devType >= 27) && (param.Type == Common.SysStepLimit.type.prt_bms))	//rt-box156机型不支持该保护类型
				{

				}
				else
				{
					this.dataGridViewProtect.Rows.Add();
					// The row just added sits one above the last row, which is assumed to be the
					// grid's new-row placeholder.
					DataGridViewRow newRow = dataGridViewProtect.Rows[dataGridViewProtect.RowCount - 2];
					newRow.Cells[this.colPrtType.Name].Value = Common.SysStepLimit.Text(param.Type);

					// These types keep their single value in Value3 but show it in the first value
					// column.
					if (param.Type == Common.SysStepLimit.type.start_sim_v || param.Type == Common.SysStepLimit.type.ccd_return_step ||
						param.Type == Common.SysStepLimit.type.ccd_wait_chl || param.Type == Common.SysStepLimit.type.port_ocp_confirm_time
						|| Common.SysStepLimit.type.port_ocp_recovery_time == param.Type || Common.SysStepLimit.type.port_ovp_confirm_time == param.Type)
					{
						// Value1 and Value2 cells stay empty for these types, and only the single
						// stored value is shown.
						newRow.Cells[this.colPrtValue1.Name].Value = param.Value3;
					}
					else if (Common.SysStepLimit.type.flowless_volt_delta == param.Type)
					{
						//忽略
					}
					else
					{
						// All remaining types map Value1, Value2 and Value3 one to one onto the
						// three value columns. flowless_volt_delta rows, by contrast, get only
						// their type text.
						newRow.Cells[this.colPrtValue1.Name].Value = param.Value1;
						newRow.Cells[this.colPrtValue2.Name].Value = param.Value2;
						newRow.Cells[this.colPrtValue3.Name].Value = param.Value3;
					}
				}
			}

            // In view mode the whole protection grid becomes read-only after it is filled, so the
            // loaded protections cannot be changed.
            if (!_enableEdit)
            {
                this.dataGridViewProtect.ReadOnly = true;                
            }
        }

        /// <summary>
        /// 保护项内部控件更改
        /// </summary>
        private void dataGridViewPrt_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try 
            {                
                // CurrentCell is read without a null check. If it is null, the exception is caught
                // and logged, and the editor keeps its defaults.
                if (colPrtType.Index == this.dataGridViewProtect.CurrentCell.ColumnIndex)
                {
                    if (this.dataGridViewProtect.CurrentCell is DataGridViewComboBoxCell != true)
                    {
                        return;
                    }

                    // Types chosen in other rows are removed from the editing combo's items. The
                    // current row's own type stays, so one protection type cannot be picked twice
                    // across rows.
                    var cb = (ComboBox)e.Control;                    
                    foreach (DataGridViewRow row in this.dataGridViewProtect.Rows)
                    {
                        if (row.Cells[colPrtType.Name].Value != null && row.Index != this.dataGridViewProtect.CurrentCell.RowIndex)
                        {
                            string strValue = row.Cells[colPrtType.Name].Value.ToString();
                            if (!string.IsNullOrWhiteSpace(strValue))
                            {
                                cb.Items.Remove(strValue);
                            }
                        }
                        
                    }
                    // The grid reuses its editing control. Removing the handler before adding it
                    // keeps a single subscription across repeated edits.
                    cb.SelectedIndexChanged -= new EventHandler(PrtComboBox_SelectedIndexChanged);
                    cb.SelectedIndexChanged += new EventHandler(PrtComboBox_SelectedIndexChanged);
                }
                else if (colPrtValue1.Index == this.dataGridViewProtect.CurrentCell.ColumnIndex)
                {

                    if (e.Control is CommonCtrl.LimitTextBox != true)
                    { 
                        return;
                    }
                    var txtVolt = (CommonCtrl.LimitTextBox)e.Control;
                    // The row's type text is mapped back to its enum. A row with no type makes
                    // ToString throw, and the catch logs it before any input limit is applied.
                    Common.SysStepLimit.type type = Common.SysStepLimit.TextToType(this.dataGridViewProtect.Rows[dataGridViewProtect.CurrentCell.RowIndex].Cells[colPrtType.Name].Value.ToString());
                    //初始化输入类型
                    txtVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.Dec;
                    // Every value cell starts as a 7-character decimal input. Specific types then
                    // narrow that below.
                    txtVolt.MaxLength = 7;
                    //重设限制范围
                    switch (type)
                    {
                        // Only these two types narrow the editor, to integer input with Max 655.35
                        // and Min 0. Every other type keeps the 7-character decimal input set
                        // above.
                        case Common.SysStepLimit.type.pow_cycle_wait://恒功率循环日志
                        case Common.SysStepLimit.type.pow_cycle_up:
                            txtVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
                            txtVolt.Max = 655.35;
                            txtVolt.Min = 0;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());                
            }
        }

        //保护类型改变时，更改保护参数
        private void PrtComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The handler stays attached to the reused editing combo. The column check below
            // ignores events raised while the current cell is outside the type column.
            ComboBox cb = (ComboBox)sender;
            int column = dataGridViewProtect.CurrentCell.ColumnIndex;
            int row = dataGridViewProtect.CurrentCell.RowIndex;
            if (colPrtType.Name == dataGridViewProtect.Columns[column].Name)
            {
                // cb.Text holds the newly picked item, while CurrentCell.Value still holds the
                // committed type. A difference therefore means the user chose a different type.
                string cbText = cb.Text;
                string cellText = String.Empty;
                if (dataGridViewProtect.CurrentCell.Value != null)
                {
                    cellText = dataGridViewProtect.CurrentCell.Value.ToString();
                }

                if (cbText != cellText)
                {
                    // Values of the old type are cleared before OnCurrPrtCellChanged applies the
                    // new type, so no number is carried from one protection type to another.
                    dataGridViewProtect.Rows[row].Cells[colPrtValue1.Index].Value = null;
                    dataGridViewProtect.Rows[row].Cells[colPrtValue2.Index].Value = null;
                    dataGridViewProtect.Rows[row].Cells[colPrtValue3.Index].Value = null;
                    OnCurrPrtCellChanged(cbText, row);
                }
            }
        }

        /// <summary>
        /// 获取阶段提示值数据（GS51）
        /// </summary>
        /// <returns></returns>
        private bool GetStepValue()
        {
            // The list is cleared and rebuilt from the grid on each call. Rows deleted in the grid
            // therefore disappear from _otherValue, and the method always returns true.
            _otherValue.ListStepValue.Clear();

            _otherValue.ListStepValue.AddRange(GetStepValue(GetRows(dataGridViewStepValue.Rows)));
            return true;
        }

        /// <summary>
        /// Rows missing a type or a value are skipped. CUSTOM rows are never saved.
        /// </summary>
        private List<StepValueParam> GetStepValue(List<DataGridViewRow> rows)
        {
            List<StepValueParam> lsValue = new List<StepValueParam>();
            foreach (DataGridViewRow row in rows)
            {
                // Both the type cell and the value cell must be non-null. A row that has a type
                // but no value is not saved.
                if (row.Cells[colStepValueType.Index].Value != null && row.Cells[colStepValue.Index].Value != null)
                {
                    string strType = row.Cells[colStepValueType.Index].Value.ToString();
                    if (string.IsNullOrWhiteSpace(strType))
                    {
                        continue;
                    }

                    StepValueParam param = new StepValueParam();
                    param.Type = Common.SysStepLimit.TextToType(strType);
                    if (Common.SysStepLimit.type.CUSTOM != param.Type)
                    {
                        // Dialog-edited types store the cell's object in Value2. Other types store
                        // the trimmed-check text in Value, and blank text drops the row.
                        if (Common.SysStepLimit.type.expression == param.Type ||
                            Common.SysStepLimit.type.cond_expression == param.Type ||
                            Common.SysStepLimit.type.water_cooler == param.Type ||
                            Common.SysStepLimit.type.bms_limit == param.Type
                            || Common.SysStepLimit.type.bms_prt == param.Type
                            || Common.SysStepLimit.type.bms_comm_time == param.Type)
                        {
                            param.Value2 = row.Cells[colStepValue.Index].Value;
                        }
                        else
                        {
                            string strValue = row.Cells[colStepValue.Index].Value.ToString();
                            if (string.IsNullOrWhiteSpace(strValue))
                            {
                                continue;
                            }
                            // Value keeps the cell text exactly as shown. No unit conversion is
                            // done here.
                            param.Value = strValue;
                        }


                        lsValue.Add(param);
                    }
                }
            }
            return lsValue;
        }

        #region "阶段提示值"

        /// <summary>
        /// 阶段提示值类型改变时需要对值进行处理
        /// </summary>
        /// <param name="strType"></param>
        private void dataGridViewStepValue_CurrentCellChanged(object sender, EventArgs e)
        {
			try
			{
				// This runs on every move of the current cell, including onto the new-row line.
				// The value header and editability therefore always follow the focused row's type.
				DataGridViewCell cell = this.dataGridViewStepValue.CurrentCell;
				if (cell == null)
				{
					return;
				}

				int row = cell.RowIndex;
				int column = cell.ColumnIndex;

				// Negative indexes are ignored so that the Rows lookup below is not reached with
				// them.
				if (row < 0 || column < 0)
				{
					return;
				}

				string strType = string.Empty;
				// An empty type cell yields an empty string. How TextToType maps that decides
				// which header and editability the row gets.
				if (this.dataGridViewStepValue.Rows[row].Cells[this.colStepValueType.Index].Value != null)
				{
					strType = this.dataGridViewStepValue.Rows[row].Cells[this.colStepValueType.Index].Value.ToString();
				}

				OnCurrStepCellChanged(strType, row);
			}
			catch (Exception ex)
			{
				Common.LogFile.LogErr(ex.ToString());
			}
		}


        /// <summary>
        /// 阶段提示值类型改变时需要对值进行处理
        /// </summary>
        /// <param name="strType"></param>
        private void OnCurrStepCellChanged(string strType, int nRow)
        {
            // The value column header is shared by all rows but rewritten for the focused row's
            // type, so it only describes that row.
            Common.SysStepLimit.type sysType = Common.SysStepLimit.TextToType(strType);
            Common.Unit.type unitType = Common.SysStepLimit.UnitType(sysType);
            string unitString = _sysConfig.SysUnit.GetUnitStr(unitType);
            // A unit string from the system unit takes priority. The type-specific headers below
            // apply only when the type has no unit.
            if (!string.IsNullOrWhiteSpace(unitString))
            {
                // For example, if GetUnitStr returns "mV", the header becomes the value text
                // followed by "(mV)".
                this.colStepValue.HeaderText = String.Format("{0}({1})", Common.Resource.Resource.value, unitString);
            }
            else if (sysType == Common.SysStepLimit.type.bat_capa)
            {
                //容量/额定容量
                this.colStepValue.HeaderText = String.Format("{0}(Kg)", Common.Resource.Resource.value, unitString);
            }
            else if (sysType == Common.SysStepLimit.type.expression || sysType == Common.SysStepLimit.type.cond_expression)
            {
                //运算赋值
                this.colStepValue.HeaderText = Common.Resource.Resource.Expression;
            }
            else if (sysType == Common.SysStepLimit.type.water_cooler)
            {
                //水冷机参数
                this.colStepValue.HeaderText = Common.Resource.Resource.WaterCoolerParam;
            }
            else if (sysType == Common.SysStepLimit.type.bms_limit)
            {
                //BMS充放电资源
                this.colStepValue.HeaderText = Common.Resource.Resource.BmsLimit;
            }
            else if (sysType == Common.SysStepLimit.type.bms_prt)
            {
                //BMS保护动作设置
                this.colStepValue.HeaderText = Common.Resource.Resource.BmsPrtSet;
            }
            else if(sysType == Common.SysStepLimit.type.bms_comm_time)
            {
                //BMS通讯时间设置
                this.colStepValue.HeaderText = "BMS通讯时间设置";
            }
            else if (sysType == Common.SysStepLimit.type.soc_grant)
            {//SOC修正_20211114
                this.colStepValue.HeaderText = string.Format("{0}(%)", Common.Resource.Resource.value);
            }
            else
            {
                //其他参数
                this.colStepValue.HeaderText = Common.Resource.Resource.value;
            }

            //开发者模式下显示型号名
            if (Common.TestSimuIni.IsDeveloperMode())
            {
                // In developer mode the type column header also shows the map name from GetMap.
                // Nothing here resets it when developer mode is off.
                this.colStepValueType.HeaderText = Common.Resource.Resource.param + Common.SysStepLimit.GetMap(sysType);
            }

            // These types are edited through a dialog on double-click or are not editable, so
            // typing into the value cell is blocked.
            if (sysType == Common.SysStepLimit.type.CUSTOM
                || sysType == Common.SysStepLimit.type.expression
                || sysType == Common.SysStepLimit.type.cond_expression
                || sysType == Common.SysStepLimit.type.water_cooler
                || sysType == Common.SysStepLimit.type.bms_limit
                || sysType == Common.SysStepLimit.type.bms_prt
                || sysType == Common.SysStepLimit.type.bms_comm_time)
            {

                // nRow must be a valid row index. The caller passes the current cell's row, which
                // has already been checked to be non-negative.
                this.dataGridViewStepValue.Rows[nRow].Cells[this.colStepValue.Name].ReadOnly = true;
            }
            else
            {
                // All other types are made editable again, because a row can switch from a dialog
                // type to a plain one.
                this.dataGridViewStepValue.Rows[nRow].Cells[this.colStepValue.Name].ReadOnly = false;
            }
        }

        /// <summary>
        /// 标准回路设置函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewStepValue_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            { 
                // Double-clicks on the header row have a negative row index and are ignored.
                if (e.RowIndex < 0)
                {
                    return;
                }

                string strType = string.Empty;
                if (this.dataGridViewStepValue.Rows[e.RowIndex].Cells[this.colStepValueType.Index].Value != null)
                {
                    strType = this.dataGridViewStepValue.Rows[e.RowIndex].Cells[this.colStepValueType.Index].Value.ToString();
                }

                // Each dialog type opens only when the value column itself is double-clicked. Any
                // other type, or any other column, does nothing.
                Common.SysStepLimit.type sysType = Common.SysStepLimit.TextToType(strType);
                if (sysType == Common.SysStepLimit.type.expression || sysType == Common.SysStepLimit.type.cond_expression)
                {
                    if (e.ColumnIndex != colStepValue.Index)
                    {
                        return;
                    }

                    DataGridViewCell cell = this.dataGridViewStepValue.Rows[e.RowIndex].Cells[e.ColumnIndex];

                    ExpressionWnd wnd = new ExpressionWnd();
                    wnd.EnableEdit = _enableEdit;
                    wnd.IsGrobleSet = false;
                    // An existing ConditionStep seeds the dialog's name and expression. Any other
                    // cell value starts the dialog empty.
                    Common.ConditionStep cdStep = cell.Value as Common.ConditionStep;
                    if (cdStep != null)
                    {
                        wnd.ExpressionName = cdStep.ExpressionName;
                        wnd.ExpressionValue = cdStep.Expression;
                    }

                    if (wnd.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    // The expression dialog may be opened read-only. The result is then discarded
                    // even if OK was pressed.
                    if (false == _enableEdit)
                    {
                        return;
                    }

                    // A new ConditionStep replaces the cell value. Its ConditionType is always
                    // expression, for cond_expression rows as well.
                    cdStep = new Common.ConditionStep();
                    cdStep.ConditionType = Common.ConditionStep.type.expression;
                    cdStep.ExpressionName = wnd.ExpressionName;
                    cdStep.Expression = wnd.ExpressionValue;
                    cell.Value = cdStep;
                }
                else if (sysType == Common.SysStepLimit.type.water_cooler)
                {
                    if (e.ColumnIndex != colStepValue.Index)
                    {
                        return;
                    }

                    DataGridViewCell cell = this.dataGridViewStepValue.Rows[e.RowIndex].Cells[e.ColumnIndex];

                    WaterCoolerWnd wnd = new WaterCoolerWnd();
                    wnd.EnableEdit = _enableEdit;
                    wnd.SysUnit = _sysConfig.SysUnit;
                    Common.WaterCoolerParam pram = cell.Value as Common.WaterCoolerParam;
                    if (pram != null)
                    {
                        // Stored base values are shown in display units, and on OK they are
                        // converted back with ToBaseValue. The cell therefore always holds base
                        // values.
                        wnd.Temp = _sysConfig.SysUnit.ToDisplayValueStr(pram.Temp, Common.Unit.type.temp);
                        wnd.Flow = _sysConfig.SysUnit.ToDisplayValueStr(pram.Flow, Common.Unit.type.flow);
                    }

                    if (DialogResult.OK == wnd.ShowDialog())
                    {
                        pram = new Common.WaterCoolerParam();
                        pram.Temp = _sysConfig.SysUnit.ToBaseValue(wnd.Temp, Common.Unit.type.temp);
                        pram.Flow = _sysConfig.SysUnit.ToBaseValue(wnd.Flow, Common.Unit.type.flow);
                        pram.SysUnit = _sysConfig.SysUnit;
                        cell.Value = pram;
                    }
                }
                else if (sysType == Common.SysStepLimit.type.bms_limit)
                {
                    if (e.ColumnIndex != colStepValue.Index)
                    {
                        return;
                    }

                    DataGridViewCell cell = this.dataGridViewStepValue.Rows[e.RowIndex].Cells[e.ColumnIndex];

                    // The dialog edits a clone, so cancelling leaves the cell's object unchanged.
                    Common.BmsLimitParam param = new Common.BmsLimitParam();
                    Common.BmsLimitParam limitParam = cell.Value as Common.BmsLimitParam;
                    if (limitParam != null)
                    {
                        param = limitParam;
                    }

                    BmsLimitWnd wnd = new BmsLimitWnd();
                    wnd.EnableEdit = _enableEdit;
                    wnd.ListDbc = _listDbc;
                    wnd.Smbus = _smbus;
                    // Without a saved value, a new default parameter set is cloned and edited.
                    wnd.BmsLimit = param.Clone();
                    if (DialogResult.OK == wnd.ShowDialog())
                    {
                        // On OK the cell takes the dialog's edited clone. On Cancel the previous
                        // object, or no value at all, stays in place.
                        cell.Value = wnd.BmsLimit;
                    }
                }
                else if (sysType == Common.SysStepLimit.type.bms_prt)
                {
                    if (e.ColumnIndex != colStepValue.Index)
                    {
                        return;
                    }

                    DataGridViewCell cell = this.dataGridViewStepValue.Rows[e.RowIndex].Cells[e.ColumnIndex];

                    // This follows the same clone pattern as bms_limit. Without a saved
                    // BmsPrtSetValue, a default one is edited, and Cancel leaves the cell
                    // untouched.
                    Common.BmsPrtSetValue param = new Common.BmsPrtSetValue();
                    Common.BmsPrtSetValue prtSetValue = cell.Value as Common.BmsPrtSetValue;
                    if (prtSetValue != null)
                    {
                        param = prtSetValue;
                    }

                    BmsPrtSetWnd wnd = new BmsPrtSetWnd();
                    wnd.EnableEdit = _enableEdit;
                    wnd.ListDbc = _listDbc;
                    wnd.Smbus = _smbus;
                    wnd.BmsPrtSet = param.Clone();
                    if (DialogResult.OK == wnd.ShowDialog())
                    {
                        cell.Value = wnd.BmsPrtSet;
                    }
                }
                else if (sysType == Common.SysStepLimit.type.bms_comm_time)
                {
                    if (e.ColumnIndex != colStepValue.Index)
                    {
                        return;
                    }

                    DataGridViewCell cell = this.dataGridViewStepValue.Rows[e.RowIndex].Cells[e.ColumnIndex];

                    // This uses the same clone pattern again, for communication time parameters,
                    // with a default BmsCommTimeParam when the cell is empty.
                    Common.BmsCommTimeParam param = new Common.BmsCommTimeParam();
                    Common.BmsCommTimeParam bmsCommTime = cell.Value as Common.BmsCommTimeParam;
                    if (bmsCommTime != null)
                    {
                        param = bmsCommTime;
                    }

                    BmsCommTimeWnd wnd = new BmsCommTimeWnd();
                    wnd.EnableEdit = _enableEdit;
                    wnd.BmsCommTime = param.Clone();
                    if (DialogResult.OK == wnd.ShowDialog())
                    {
                        cell.Value = wnd.BmsCommTime;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from a dialog or a cell lookup is logged, and the cell keeps
                // whatever value it already had.
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        /// <summary>
        /// When subscribed, an empty DataError handler stops the grid's default error dialog, so
        /// cell formatting or parsing errors in this grid go unreported.
        /// </summary>
        private void dataGridViewStepValue_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
	}
}
