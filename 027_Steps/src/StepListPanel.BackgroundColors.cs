/*
 * Sets which cells of one step-grid row can be edited and what background colour each one gets,
 * with one method per step kind: the CP and CR change variants, Pause, Pulse, Slope and Simulate.
 * Each method walks every column of dataGridView1 and turns the column's name into a
 * SysStepLimit.type with SysStepLimit.TextToType. It then gives the matching cell in the given row
 * one of three outcomes: editable in the step kind's colour from GetBackColor, read-only in that
 * same colour, or read-only in _disableColor. The CP and CR methods also read the shared _rateMode
 * flag to choose between the SEQNO and RATEMODE columns. Nothing is returned and the row's cells
 * are changed in place, so the styling reflects the step kind and _rateMode at the moment of the
 * call.
 */
using Common;
using CommonCtrl;
using System.Windows.Forms;

namespace Steps
{
	public partial class StepListPanel : Panel
	{
		#region 設定步次BackgroundColor
		/// <summary>
		/// Styles a CP data-change row. The branches are tested top to bottom as an else-if chain,
		/// so a type named in an early list is settled there even if its numeric value also falls
		/// inside one of the enum ranges tested near the end. Compared with
		/// InitStepBackgroundColorCPChg, the only difference is DRDY_PORT, which is editable here
		/// and locked grey there.
		/// </summary>
		private void InitStepBackgroundColorCPDChg(DataGridViewRow row)
		{
			// Index i selects both the column and row.Cells[i], so the row must have at least as
			// many cells as the grid has columns, as any row of dataGridView1 does; a shorter row
			// makes the cell indexer throw.
			for (int i = 0; i < dataGridView1.Columns.Count; i++)
			{
				DataGridViewColumn column = dataGridView1.Columns[i];
				DataGridViewCell cell = row.Cells[i];
				// The column's Name property, not its header text, decides which rule applies, so
				// renaming a column changes how its cells are styled.
				SysStepLimit.type limit = SysStepLimit.TextToType(column.Name);

				// The colour depends only on the step kind, so every cell that is not greyed out
				// gets the same shade, whether it is editable or locked.
				System.Drawing.Color color = GetBackColor(StepType.type.CP_DataChange);
				if (limit == SysStepLimit.type.NULL)
				{
					// A column whose name maps to NULL is locked and greyed for this step kind.
					cell.ReadOnly = true;
					cell.Style.BackColor = _disableColor;
				}
				else if (limit == SysStepLimit.type.SEQNO)
				{
                    // SEQNO and RATEMODE are styled as opposites through _rateMode. With _rateMode
                    // true, SEQNO is locked grey and RATEMODE is editable; with false it is the
                    // reverse. The flag is read at call time, so rows styled earlier keep their
                    // state until this method runs for them again.
                    if (_rateMode)
                    {
                        cell.ReadOnly = true;
                        cell.Style.BackColor = _disableColor;
                    }
                    else
                    {
                        cell.ReadOnly = false;
                        cell.Style.BackColor = color;
                    }
                }
				else if (limit == SysStepLimit.type.RATEMODE)
				{
                    // Mirror of the SEQNO branch, so exactly one of the two columns is editable in
                    // any row this method styles.
                    if (_rateMode)
                    {
                        cell.ReadOnly = false;
                        cell.Style.BackColor = color;
                    }
                    else
                    {
                        cell.ReadOnly = true;
                        cell.Style.BackColor = _disableColor;
                    }
                }
				else if (limit == SysStepLimit.type.INCAP_VALUE ||
						 limit == SysStepLimit.type.INPUT_VOLTAGE ||
						 limit == SysStepLimit.type.INPUT_CURRENT ||
						 limit == SysStepLimit.type.EXPECTED_REG ||
						 limit == SysStepLimit.type.EXPECTED_VALUE ||
						 limit == SysStepLimit.type.EXPECTED_VALUE_H ||
						 limit == SysStepLimit.type.EXPECTED_VALUE_L ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_REG ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_VALUE ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_VALUE_H ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_VALUE_L ||
						 limit == SysStepLimit.type.REG_OPTION ||
						 limit == SysStepLimit.type.FIFO_MODE ||
						 limit == SysStepLimit.type.DRDYCHK ||
						 limit == SysStepLimit.type.DRDY_DEVICE ||
						 limit == SysStepLimit.type.DRDY_PORT ||
						 limit == SysStepLimit.type.DRDY_DELAY ||
						 limit == SysStepLimit.type.OSR ||
						 limit == SysStepLimit.type.OVERSAMPLES ||
						 limit == SysStepLimit.type.PULSE_COUNT ||
						 limit == SysStepLimit.type.MAX_PULSE_COUNT)
				{
					// The input, expected-value, register, FIFO, DRDY and sampling columns are
					// editable in a CP data-change row; DRDY_PORT's place in this list is what
					// sets this method apart from the CP change one.
					cell.ReadOnly = false;
					cell.Style.BackColor = color;
				}
				else if (limit == SysStepLimit.type.TYPE ||
						 limit == SysStepLimit.type.SIGNAL_DISABLE ||
						 limit == SysStepLimit.type.ATTENU ||
						 limit == SysStepLimit.type.USEDEVICE ||
						 limit == SysStepLimit.type.DEVICE ||
						 limit == SysStepLimit.type.PORT ||
						 limit == SysStepLimit.type.FAIL_GOTO ||
						 limit == SysStepLimit.type.HOBBIT_INI ||
						 limit == SysStepLimit.type.BEEP_TYPE ||
						 limit == SysStepLimit.type.WAIT_MODE)
				{
					// Selector columns such as TYPE, DEVICE, PORT, FAIL_GOTO and WAIT_MODE are
					// locked and greyed, so they cannot be changed from a CP data-change row.
					cell.ReadOnly = true;
					cell.Style.BackColor = _disableColor;
				}
				else if (limit == SysStepLimit.type.INT_PARA1 ||
						 limit == SysStepLimit.type.INT_PARA2 ||
						 limit == SysStepLimit.type.INT_PARA3 ||
						 limit == SysStepLimit.type.INT_PARA4 ||
						 limit == SysStepLimit.type.INT_PARA5)
				{
					// The integer parameter columns keep the step colour but are read-only, so
					// they look like the rest of the step's cells yet cannot be typed into.
					cell.ReadOnly = true;
					cell.Style.BackColor = color;
				}
				else if (limit == SysStepLimit.type.FLOAT_PARA1 ||
						 limit == SysStepLimit.type.FLOAT_PARA2 ||
						 limit == SysStepLimit.type.FLOAT_PARA3 ||
						 limit == SysStepLimit.type.FLOAT_PARA4 ||
						 limit == SysStepLimit.type.FLOAT_PARA5 ||
						 limit == SysStepLimit.type.HBTQ ||
						 limit == SysStepLimit.type.HBRQ ||
						 limit == SysStepLimit.type.HBCT)
				{
					// The float parameters and HBTQ, HBRQ and HBCT get the same treatment as the
					// integer parameters: read-only in the step colour.
					cell.ReadOnly = true;
					cell.Style.BackColor = color;
				}
				else if ((limit > SysStepLimit.type.zBASE && limit < SysStepLimit.type.zBASE_H) ||
						(limit >= SysStepLimit.type.INPUT && limit < SysStepLimit.type.OUTPUT) ||
						(limit >= SysStepLimit.type.COLUMN_START && limit <= SysStepLimit.type.COLUMN_END))
				{
					// These are catch-all ranges on the enum's numeric order. zBASE and zBASE_H
					// are both excluded, INPUT is included but OUTPUT is excluded, and
					// COLUMN_START and COLUMN_END are both included. A type inside a range becomes
					// editable only if no earlier branch already handled it, and inserting or
					// reordering enum members changes which types fall inside.
					cell.ReadOnly = false;
					cell.Style.BackColor = color;
				}
				else
				{
					// Any type not matched above is locked and greyed; this covers every value
					// outside the three ranges.
					cell.ReadOnly = true;
					cell.Style.BackColor = _disableColor;
				}
			}
		}
		/// <summary>
		/// Styles a CP change row with the same rules as InitStepBackgroundColorCPDChg, except that
		/// DRDY_PORT sits in the locked grey list instead of the editable one.
		/// </summary>
		private void InitStepBackgroundColorCPChg(DataGridViewRow row)
		{
			for (int i = 0; i < dataGridView1.Columns.Count; i++)
			{
				DataGridViewColumn column = dataGridView1.Columns[i];
				DataGridViewCell cell = row.Cells[i];
				SysStepLimit.type limit = SysStepLimit.TextToType(column.Name);

				// CP_Change gives this step kind its own shade for both the editable cells and the
				// read-only coloured cells.
				System.Drawing.Color color = GetBackColor(StepType.type.CP_Change);
				if (limit == SysStepLimit.type.NULL)
				{
					cell.ReadOnly = true;
					cell.Style.BackColor = _disableColor;
				}
				else if (limit == SysStepLimit.type.SEQNO)
				{
					// Same _rateMode switch as the data-change method: true locks SEQNO and frees
					// RATEMODE, false does the opposite.
					if (_rateMode)
					{
						cell.ReadOnly = true;
						cell.Style.BackColor = _disableColor;
					}
					else
					{
						cell.ReadOnly = false;
						cell.Style.BackColor = color;
					}
				}
				else if (limit == SysStepLimit.type.RATEMODE)
				{
					if (_rateMode)
					{
						cell.ReadOnly = false;
						cell.Style.BackColor = color;
					}
					else
					{
						cell.ReadOnly = true;
						cell.Style.BackColor = _disableColor;
					}
				}
				else if (limit == SysStepLimit.type.INCAP_VALUE ||
						 limit == SysStepLimit.type.INPUT_VOLTAGE ||
						 limit == SysStepLimit.type.INPUT_CURRENT ||
						 limit == SysStepLimit.type.EXPECTED_REG ||
						 limit == SysStepLimit.type.EXPECTED_VALUE ||
						 limit == SysStepLimit.type.EXPECTED_VALUE_H ||
						 limit == SysStepLimit.type.EXPECTED_VALUE_L ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_REG ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_VALUE ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_VALUE_H ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_VALUE_L ||
						 limit == SysStepLimit.type.REG_OPTION ||
						 limit == SysStepLimit.type.FIFO_MODE ||
						 limit == SysStepLimit.type.DRDYCHK ||
						 limit == SysStepLimit.type.DRDY_DEVICE ||
						 limit == SysStepLimit.type.DRDY_DELAY ||
						 limit == SysStepLimit.type.OSR ||
						 limit == SysStepLimit.type.OVERSAMPLES ||
						 limit == SysStepLimit.type.PULSE_COUNT ||
						 limit == SysStepLimit.type.MAX_PULSE_COUNT)
				{
					// This editable list leaves out DRDY_PORT; the locked branch below catches it.
					cell.ReadOnly = false;
					cell.Style.BackColor = color;
				}
				else if (limit == SysStepLimit.type.TYPE ||
						 limit == SysStepLimit.type.SIGNAL_DISABLE ||
						 limit == SysStepLimit.type.ATTENU ||
						 limit == SysStepLimit.type.USEDEVICE ||
						 limit == SysStepLimit.type.DEVICE ||
						 limit == SysStepLimit.type.PORT ||
						 limit == SysStepLimit.type.FAIL_GOTO ||
						 limit == SysStepLimit.type.DRDY_PORT ||
						 limit == SysStepLimit.type.HOBBIT_INI ||
						 limit == SysStepLimit.type.BEEP_TYPE ||
						 limit == SysStepLimit.type.WAIT_MODE)
				{
					// The locked grey list here includes DRDY_PORT alongside the type, device,
					// port and goto selectors.
					cell.ReadOnly = true;
					cell.Style.BackColor = _disableColor;
				}
				else if (limit == SysStepLimit.type.INT_PARA1 ||
						 limit == SysStepLimit.type.INT_PARA2 ||
						 limit == SysStepLimit.type.INT_PARA3 ||
						 limit == SysStepLimit.type.INT_PARA4 ||
						 limit == SysStepLimit.type.INT_PARA5)
				{
					// The integer parameters are read-only in the step colour, as in the CP
					// data-change rules.
					cell.ReadOnly = true;
					cell.Style.BackColor = color;
				}
				else if (limit == SysStepLimit.type.FLOAT_PARA1 ||
						 limit == SysStepLimit.type.FLOAT_PARA2 ||
						 limit == SysStepLimit.type.FLOAT_PARA3 ||
						 limit == SysStepLimit.type.FLOAT_PARA4 ||
						 limit == SysStepLimit.type.FLOAT_PARA5 ||
						 limit == SysStepLimit.type.HBTQ ||
						 limit == SysStepLimit.type.HBRQ ||
						 limit == SysStepLimit.type.HBCT)
				{
					cell.ReadOnly = true;
					cell.Style.BackColor = color;
				}
				else if ((limit > SysStepLimit.type.zBASE && limit < SysStepLimit.type.zBASE_H) ||
						(limit >= SysStepLimit.type.INPUT && limit < SysStepLimit.type.OUTPUT) ||
						(limit >= SysStepLimit.type.COLUMN_START && limit <= SysStepLimit.type.COLUMN_END))
				{
					// The range test works as in the other change methods, and the branch order
					// still decides the result for a type that is both named above and inside a
					// range.
					cell.ReadOnly = false;
					cell.Style.BackColor = color;
				}
				else
				{
					cell.ReadOnly = true;
					cell.Style.BackColor = _disableColor;
				}
			}
		}
		/// <summary>
		/// Styles a CR data-change row. It differs from the CP methods in two columns:
		/// SIGNAL_DISABLE is editable and EXPECTED_VALUE_L is locked grey, the reverse of the CP
		/// rules. DRDY_PORT stays editable, as in the CP data-change method.
		/// </summary>
		private void InitStepBackgroundColorCRDChg(DataGridViewRow row)
		{
			for (int i = 0; i < dataGridView1.Columns.Count; i++)
			{
				DataGridViewColumn column = dataGridView1.Columns[i];
				DataGridViewCell cell = row.Cells[i];
				SysStepLimit.type limit = SysStepLimit.TextToType(column.Name);

				// CR_DataChange gives the shade used for both the editable cells and the locked
				// coloured cells in this row.
				System.Drawing.Color color = GetBackColor(StepType.type.CR_DataChange);
				if (limit == SysStepLimit.type.NULL)
				{
					cell.ReadOnly = true;
					cell.Style.BackColor = _disableColor;
				}
				else if (limit == SysStepLimit.type.SEQNO)
				{
					// The same _rateMode switch decides which of SEQNO and RATEMODE can be edited.
					if (_rateMode)
					{
						cell.ReadOnly = true;
						cell.Style.BackColor = _disableColor;
					}
					else
					{
						cell.ReadOnly = false;
						cell.Style.BackColor = color;
					}
				}
				else if (limit == SysStepLimit.type.RATEMODE)
				{
					if (_rateMode)
					{
						cell.ReadOnly = false;
						cell.Style.BackColor = color;
					}
					else
					{
						cell.ReadOnly = true;
						cell.Style.BackColor = _disableColor;
					}
				}
				else if (limit == SysStepLimit.type.INCAP_VALUE ||
						 limit == SysStepLimit.type.INPUT_VOLTAGE ||
						 limit == SysStepLimit.type.INPUT_CURRENT ||
						 limit == SysStepLimit.type.EXPECTED_REG ||
						 limit == SysStepLimit.type.EXPECTED_VALUE ||
						 limit == SysStepLimit.type.EXPECTED_VALUE_H ||
						 limit == SysStepLimit.type.SIGNAL_DISABLE ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_REG ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_VALUE ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_VALUE_H ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_VALUE_L ||
						 limit == SysStepLimit.type.REG_OPTION ||
						 limit == SysStepLimit.type.FIFO_MODE ||
						 limit == SysStepLimit.type.DRDYCHK ||
						 limit == SysStepLimit.type.DRDY_DEVICE ||
						 limit == SysStepLimit.type.DRDY_PORT ||
						 limit == SysStepLimit.type.DRDY_DELAY ||
						 limit == SysStepLimit.type.OSR ||
						 limit == SysStepLimit.type.OVERSAMPLES ||
						 limit == SysStepLimit.type.PULSE_COUNT ||
						 limit == SysStepLimit.type.MAX_PULSE_COUNT)
				{
					// This editable list includes SIGNAL_DISABLE and DRDY_PORT but not
					// EXPECTED_VALUE_L.
					cell.ReadOnly = false;
					cell.Style.BackColor = color;
				}
				else if (limit == SysStepLimit.type.TYPE ||
						 limit == SysStepLimit.type.EXPECTED_VALUE_L ||
						 limit == SysStepLimit.type.ATTENU ||
						 limit == SysStepLimit.type.USEDEVICE ||
						 limit == SysStepLimit.type.DEVICE ||
						 limit == SysStepLimit.type.PORT ||
						 limit == SysStepLimit.type.FAIL_GOTO ||
						 limit == SysStepLimit.type.HOBBIT_INI ||
						 limit == SysStepLimit.type.BEEP_TYPE ||
						 limit == SysStepLimit.type.WAIT_MODE)
				{
					// EXPECTED_VALUE_L is locked and greyed here, together with the selector
					// columns.
					cell.ReadOnly = true;
					cell.Style.BackColor = _disableColor;
				}
				else if (limit == SysStepLimit.type.INT_PARA1 ||
						 limit == SysStepLimit.type.INT_PARA2 ||
						 limit == SysStepLimit.type.INT_PARA3 ||
						 limit == SysStepLimit.type.INT_PARA4 ||
						 limit == SysStepLimit.type.INT_PARA5)
				{
					// The integer parameters are read-only in the step colour.
					cell.ReadOnly = true;
					cell.Style.BackColor = color;
				}
				else if (limit == SysStepLimit.type.FLOAT_PARA1 ||
						 limit == SysStepLimit.type.FLOAT_PARA2 ||
						 limit == SysStepLimit.type.FLOAT_PARA3 ||
						 limit == SysStepLimit.type.FLOAT_PARA4 ||
						 limit == SysStepLimit.type.FLOAT_PARA5 ||
						 limit == SysStepLimit.type.HBTQ ||
						 limit == SysStepLimit.type.HBRQ ||
						 limit == SysStepLimit.type.HBCT)
				{
					// The float parameters and HBTQ, HBRQ and HBCT are read-only in the step
					// colour.
					cell.ReadOnly = true;
					cell.Style.BackColor = color;
				}
				else if ((limit > SysStepLimit.type.zBASE && limit < SysStepLimit.type.zBASE_H) ||
						(limit >= SysStepLimit.type.INPUT && limit < SysStepLimit.type.OUTPUT) ||
						(limit >= SysStepLimit.type.COLUMN_START && limit <= SysStepLimit.type.COLUMN_END))
				{
					// The enum range test and its inclusive and exclusive ends are the same as in
					// the CP methods.
					cell.ReadOnly = false;
					cell.Style.BackColor = color;
				}
				else
				{
					cell.ReadOnly = true;
					cell.Style.BackColor = _disableColor;
				}
			}
		}
		/// <summary>
		/// Styles a CR change row by combining the two earlier differences: SIGNAL_DISABLE is
		/// editable and EXPECTED_VALUE_L is locked, as for CR data-change, and DRDY_PORT is locked,
		/// as for CP change.
		/// </summary>
		private void InitStepBackgroundColorCRChg(DataGridViewRow row)
		{
			for (int i = 0; i < dataGridView1.Columns.Count; i++)
			{
				DataGridViewColumn column = dataGridView1.Columns[i];
				DataGridViewCell cell = row.Cells[i];
				SysStepLimit.type limit = SysStepLimit.TextToType(column.Name);

				// CR_Change supplies this step kind's shade.
				System.Drawing.Color color = GetBackColor(StepType.type.CR_Change);
				if (limit == SysStepLimit.type.NULL)
				{
					cell.ReadOnly = true;
					cell.Style.BackColor = _disableColor;
				}
				else if (limit == SysStepLimit.type.SEQNO)
				{
					// The same _rateMode switch applies: true locks SEQNO, false locks RATEMODE.
					if (_rateMode)
					{
						cell.ReadOnly = true;
						cell.Style.BackColor = _disableColor;
					}
					else
					{
						cell.ReadOnly = false;
						cell.Style.BackColor = color;
					}
				}
				else if (limit == SysStepLimit.type.RATEMODE)
				{
					if (_rateMode)
					{
						cell.ReadOnly = false;
						cell.Style.BackColor = color;
					}
					else
					{
						cell.ReadOnly = true;
						cell.Style.BackColor = _disableColor;
					}
				}
				else if (limit == SysStepLimit.type.INCAP_VALUE ||
						 limit == SysStepLimit.type.INPUT_VOLTAGE ||
						 limit == SysStepLimit.type.INPUT_CURRENT ||
						 limit == SysStepLimit.type.EXPECTED_REG ||
						 limit == SysStepLimit.type.EXPECTED_VALUE ||
						 limit == SysStepLimit.type.EXPECTED_VALUE_H ||
						 limit == SysStepLimit.type.SIGNAL_DISABLE ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_REG ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_VALUE ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_VALUE_H ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_VALUE_L ||
						 limit == SysStepLimit.type.REG_OPTION ||
						 limit == SysStepLimit.type.FIFO_MODE ||
						 limit == SysStepLimit.type.DRDYCHK ||
						 limit == SysStepLimit.type.DRDY_DEVICE ||
						 limit == SysStepLimit.type.DRDY_DELAY ||
						 limit == SysStepLimit.type.OSR ||
						 limit == SysStepLimit.type.OVERSAMPLES ||
						 limit == SysStepLimit.type.PULSE_COUNT ||
						 limit == SysStepLimit.type.MAX_PULSE_COUNT)
				{
					// This editable list has SIGNAL_DISABLE but neither DRDY_PORT nor
					// EXPECTED_VALUE_L.
					cell.ReadOnly = false;
					cell.Style.BackColor = color;
				}
				else if (limit == SysStepLimit.type.TYPE ||
						 limit == SysStepLimit.type.EXPECTED_VALUE_L ||
						 limit == SysStepLimit.type.ATTENU ||
						 limit == SysStepLimit.type.USEDEVICE ||
						 limit == SysStepLimit.type.DEVICE ||
						 limit == SysStepLimit.type.PORT ||
						 limit == SysStepLimit.type.FAIL_GOTO ||
						 limit == SysStepLimit.type.DRDY_PORT ||
						 limit == SysStepLimit.type.HOBBIT_INI ||
						 limit == SysStepLimit.type.BEEP_TYPE ||
						 limit == SysStepLimit.type.WAIT_MODE)
				{
					// Both EXPECTED_VALUE_L and DRDY_PORT end up here, locked and greyed.
					cell.ReadOnly = true;
					cell.Style.BackColor = _disableColor;
				}
				else if (limit == SysStepLimit.type.INT_PARA1 ||
						 limit == SysStepLimit.type.INT_PARA2 ||
						 limit == SysStepLimit.type.INT_PARA3 ||
						 limit == SysStepLimit.type.INT_PARA4 ||
						 limit == SysStepLimit.type.INT_PARA5)
				{
					// The integer parameters are read-only in the step colour.
					cell.ReadOnly = true;
					cell.Style.BackColor = color;
				}
				else if (limit == SysStepLimit.type.FLOAT_PARA1 ||
						 limit == SysStepLimit.type.FLOAT_PARA2 ||
						 limit == SysStepLimit.type.FLOAT_PARA3 ||
						 limit == SysStepLimit.type.FLOAT_PARA4 ||
						 limit == SysStepLimit.type.FLOAT_PARA5 ||
						 limit == SysStepLimit.type.HBTQ ||
						 limit == SysStepLimit.type.HBRQ ||
						 limit == SysStepLimit.type.HBCT)
				{
					cell.ReadOnly = true;
					cell.Style.BackColor = color;
				}
				else if ((limit > SysStepLimit.type.zBASE && limit < SysStepLimit.type.zBASE_H) ||
						(limit >= SysStepLimit.type.INPUT && limit < SysStepLimit.type.OUTPUT) ||
						(limit >= SysStepLimit.type.COLUMN_START && limit <= SysStepLimit.type.COLUMN_END))
				{
					// The range test gives the same result as in the other change methods.
					cell.ReadOnly = false;
					cell.Style.BackColor = color;
				}
				else
				{
					cell.ReadOnly = true;
					cell.Style.BackColor = _disableColor;
				}
			}
		}
		/// <summary>
		/// Styles a Pause row, which has the narrowest rules: only INCAP_VALUE and DRDY_DEVICE can
		/// be edited. There is no range test, so every other column is locked grey, including range
		/// columns, SEQNO, RATEMODE and the parameter columns, and _rateMode has no effect.
		/// </summary>
		private void InitStepBackgroundColorPause(DataGridViewRow row)
		{
			for (int i = 0; i < dataGridView1.Columns.Count; i++)
			{
				DataGridViewColumn column = dataGridView1.Columns[i];
				DataGridViewCell cell = row.Cells[i];
				SysStepLimit.type limit = SysStepLimit.TextToType(column.Name);

				// The Pause colour is only seen on the two editable columns.
				System.Drawing.Color color = GetBackColor(StepType.type.Pause);
				if (limit == SysStepLimit.type.NULL)
				{
					cell.ReadOnly = true;
					cell.Style.BackColor = _disableColor;
				}
				else if (limit == SysStepLimit.type.INCAP_VALUE ||
						 limit == SysStepLimit.type.DRDY_DEVICE)
				{
					// These are the only cells a user can change in a Pause row.
					cell.ReadOnly = false;
					cell.Style.BackColor = color;
				}
				else
				{
					// Unlike the change methods, no column here is shown read-only in the step
					// colour; every column except the two above ends up greyed.
					cell.ReadOnly = true;
					cell.Style.BackColor = _disableColor;
				}
			}
		}
		/// <summary>
		/// Styles a Pulse row, with the same outcome for every type as
		/// InitStepBackgroundColorSlope; only the listing order differs. _rateMode is never read,
		/// so SEQNO and RATEMODE are always locked grey. The editable cells are INCAP_VALUE,
		/// DRDY_DEVICE, OSR, OVERSAMPLES, PULSE_COUNT and MAX_PULSE_COUNT, plus any type caught by
		/// the range test.
		/// </summary>
		private void InitStepBackgroundColorPulse(DataGridViewRow row)
		{
			for (int i = 0; i < dataGridView1.Columns.Count; i++)
			{
				DataGridViewColumn column = dataGridView1.Columns[i];
				DataGridViewCell cell = row.Cells[i];
				SysStepLimit.type limit = SysStepLimit.TextToType(column.Name);

				// Pulse supplies the shade for the editable cells and the read-only coloured
				// cells.
				System.Drawing.Color color = GetBackColor(StepType.type.Pulse);
				if (limit == SysStepLimit.type.NULL)
				{
					cell.ReadOnly = true;
					cell.Style.BackColor = _disableColor;
				}
				else if (limit == SysStepLimit.type.INCAP_VALUE ||
						 limit == SysStepLimit.type.DRDY_DEVICE ||
						 limit == SysStepLimit.type.OSR ||
						 limit == SysStepLimit.type.OVERSAMPLES ||
						 limit == SysStepLimit.type.PULSE_COUNT ||
						 limit == SysStepLimit.type.MAX_PULSE_COUNT)
				{
					// These six columns are the only named ones a Pulse row lets the user edit.
					cell.ReadOnly = false;
					cell.Style.BackColor = color;
				}
				else if (limit == SysStepLimit.type.INPUT_VOLTAGE ||
						 limit == SysStepLimit.type.INPUT_CURRENT ||
						 limit == SysStepLimit.type.FLOAT_PARA5 ||
						 limit == SysStepLimit.type.HBTQ)
				{
					// INPUT_VOLTAGE and INPUT_CURRENT are editable in the change methods but only
					// shown read-only in the step colour here, together with FLOAT_PARA5 and HBTQ.
					cell.ReadOnly = true;
					cell.Style.BackColor = color;
				}
				else if (limit == SysStepLimit.type.EXPECTED_REG ||
						 limit == SysStepLimit.type.SEQNO ||
						 limit == SysStepLimit.type.RATEMODE ||
						 limit == SysStepLimit.type.EXPECTED_VALUE ||
						 limit == SysStepLimit.type.EXPECTED_VALUE_H ||
						 limit == SysStepLimit.type.TYPE ||
						 limit == SysStepLimit.type.EXPECTED_VALUE_L ||
						 limit == SysStepLimit.type.SIGNAL_DISABLE ||
						 limit == SysStepLimit.type.ATTENU ||
						 limit == SysStepLimit.type.USEDEVICE ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_REG ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_VALUE ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_VALUE_H ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_VALUE_L ||
						 limit == SysStepLimit.type.REG_OPTION ||
						 limit == SysStepLimit.type.DEVICE ||
						 limit == SysStepLimit.type.INT_PARA2 ||
						 limit == SysStepLimit.type.DRDY_PORT ||
						 limit == SysStepLimit.type.HOBBIT_INI ||
						 limit == SysStepLimit.type.DRDY_DELAY ||
						 limit == SysStepLimit.type.WAIT_MODE)
				{
					// SEQNO and RATEMODE are greyed here whatever _rateMode holds. INT_PARA2 is
					// the one integer parameter in this list, so it is greyed while INT_PARA1, 3,
					// 4 and 5 keep the step colour; for example, an INT_PARA2 column gets
					// _disableColor and an INT_PARA3 column gets the Pulse colour.
					cell.ReadOnly = true;
					cell.Style.BackColor = _disableColor;
				}
				else if (limit == SysStepLimit.type.FIFO_MODE ||
						 limit == SysStepLimit.type.DRDYCHK ||
						 limit == SysStepLimit.type.PORT ||
						 limit == SysStepLimit.type.FAIL_GOTO ||
						 limit == SysStepLimit.type.BEEP_TYPE)
				{
					// This second locked group gives the same outcome as the branch above.
					cell.ReadOnly = true;
					cell.Style.BackColor = _disableColor;
				}
				else if (limit == SysStepLimit.type.INT_PARA3 ||
						 limit == SysStepLimit.type.INT_PARA4 ||
						 limit == SysStepLimit.type.INT_PARA5 ||
						 limit == SysStepLimit.type.FLOAT_PARA1 ||
						 limit == SysStepLimit.type.FLOAT_PARA2 ||
						 limit == SysStepLimit.type.INT_PARA1 ||
						 limit == SysStepLimit.type.FLOAT_PARA3 ||
						 limit == SysStepLimit.type.FLOAT_PARA4 ||
						 limit == SysStepLimit.type.HBRQ ||
						 limit == SysStepLimit.type.HBCT)
				{
					// The remaining parameter columns and HBRQ and HBCT are read-only in the step
					// colour.
					cell.ReadOnly = true;
					cell.Style.BackColor = color;
				}
				else if ((limit > SysStepLimit.type.zBASE && limit < SysStepLimit.type.zBASE_H) ||
						(limit >= SysStepLimit.type.INPUT && limit < SysStepLimit.type.OUTPUT) ||
						(limit >= SysStepLimit.type.COLUMN_START && limit <= SysStepLimit.type.COLUMN_END))
				{
					// The range test uses the same bounds as the change methods.
					cell.ReadOnly = false;
					cell.Style.BackColor = color;
				}
				else
				{
					// Anything left over is locked and greyed.
					cell.ReadOnly = true;
					cell.Style.BackColor = _disableColor;
				}
			}
		}
		/// <summary>
		/// Styles a Slope row with the same outcome for every type as the Pulse rules, in Slope's
		/// colour. SEQNO and RATEMODE are always locked because _rateMode is not read.
		/// </summary>
		private void InitStepBackgroundColorSlope(DataGridViewRow row)
		{
			for (int i = 0; i < dataGridView1.Columns.Count; i++)
			{
				DataGridViewColumn column = dataGridView1.Columns[i];
				DataGridViewCell cell = row.Cells[i];
				SysStepLimit.type limit = SysStepLimit.TextToType(column.Name);

				// Slope supplies this step kind's shade.
				System.Drawing.Color color = GetBackColor(StepType.type.Slope);
				if (limit == SysStepLimit.type.NULL)
				{
					cell.ReadOnly = true;
					cell.Style.BackColor = _disableColor;
				}
				else if (limit == SysStepLimit.type.INCAP_VALUE ||
						 limit == SysStepLimit.type.DRDY_DEVICE ||
						 limit == SysStepLimit.type.OSR ||
						 limit == SysStepLimit.type.OVERSAMPLES ||
						 limit == SysStepLimit.type.PULSE_COUNT ||
						 limit == SysStepLimit.type.MAX_PULSE_COUNT)
				{
					// These are the same six editable columns as in the Pulse method.
					cell.ReadOnly = false;
					cell.Style.BackColor = color;
				}
				else if (limit == SysStepLimit.type.INPUT_VOLTAGE ||
						 limit == SysStepLimit.type.INPUT_CURRENT ||
						 limit == SysStepLimit.type.FLOAT_PARA5 ||
						 limit == SysStepLimit.type.HBTQ)
				{
					// Input voltage, input current, FLOAT_PARA5 and HBTQ are visible in the step
					// colour but locked.
					cell.ReadOnly = true;
					cell.Style.BackColor = color;
				}
				else if (limit == SysStepLimit.type.EXPECTED_REG ||
						 limit == SysStepLimit.type.SEQNO ||
						 limit == SysStepLimit.type.RATEMODE ||
						 limit == SysStepLimit.type.EXPECTED_VALUE ||
						 limit == SysStepLimit.type.EXPECTED_VALUE_H ||
						 limit == SysStepLimit.type.TYPE ||
						 limit == SysStepLimit.type.EXPECTED_VALUE_L ||
						 limit == SysStepLimit.type.SIGNAL_DISABLE ||
						 limit == SysStepLimit.type.ATTENU ||
						 limit == SysStepLimit.type.USEDEVICE ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_REG ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_VALUE ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_VALUE_H ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_VALUE_L ||
						 limit == SysStepLimit.type.REG_OPTION ||
						 limit == SysStepLimit.type.DEVICE ||
						 limit == SysStepLimit.type.INT_PARA2 ||
						 limit == SysStepLimit.type.DRDY_PORT ||
						 limit == SysStepLimit.type.HOBBIT_INI ||
						 limit == SysStepLimit.type.DRDY_DELAY ||
						 limit == SysStepLimit.type.WAIT_MODE)
				{
					// As for Pulse, this list includes SEQNO, RATEMODE and INT_PARA2, so those
					// cells are greyed whatever _rateMode holds.
					cell.ReadOnly = true;
					cell.Style.BackColor = _disableColor;
				}
				else if (limit == SysStepLimit.type.FIFO_MODE ||
						 limit == SysStepLimit.type.DRDYCHK ||
						 limit == SysStepLimit.type.PORT ||
						 limit == SysStepLimit.type.FAIL_GOTO ||
						 limit == SysStepLimit.type.BEEP_TYPE)
				{
					// This group has the same locked grey outcome as the branch above.
					cell.ReadOnly = true;
					cell.Style.BackColor = _disableColor;
				}
				else if (limit == SysStepLimit.type.INT_PARA3 ||
						 limit == SysStepLimit.type.INT_PARA4 ||
						 limit == SysStepLimit.type.INT_PARA5 ||
						 limit == SysStepLimit.type.FLOAT_PARA1 ||
						 limit == SysStepLimit.type.FLOAT_PARA2 ||
						 limit == SysStepLimit.type.INT_PARA1 ||
						 limit == SysStepLimit.type.FLOAT_PARA3 ||
						 limit == SysStepLimit.type.HBRQ ||
						 limit == SysStepLimit.type.FLOAT_PARA4 ||
						 limit == SysStepLimit.type.HBCT)
				{
					// The remaining integer and float parameters and HBRQ and HBCT are read-only
					// in the step colour.
					cell.ReadOnly = true;
					cell.Style.BackColor = color;
				}
				else if ((limit > SysStepLimit.type.zBASE && limit < SysStepLimit.type.zBASE_H) ||
						(limit >= SysStepLimit.type.INPUT && limit < SysStepLimit.type.OUTPUT) ||
						(limit >= SysStepLimit.type.COLUMN_START && limit <= SysStepLimit.type.COLUMN_END))
				{
					// Range columns stay editable.
					cell.ReadOnly = false;
					cell.Style.BackColor = color;
				}
				else
				{
					// Unmatched types are locked grey.
					cell.ReadOnly = true;
					cell.Style.BackColor = _disableColor;
				}
			}
		}
		/// <summary>
		/// Styles a Simulate row with the same six editable columns as Pulse and Slope. SEQNO,
		/// RATEMODE and HOBBIT_INI are read-only in the step colour instead of greyed. Every
		/// INT_PARA, FLOAT_PARA and HB column, INT_PARA2 included, is read-only in the step colour.
		/// _rateMode is not read.
		/// </summary>
		private void InitStepBackgroundColorSim(DataGridViewRow row)
		{
			for (int i = 0; i < dataGridView1.Columns.Count; i++)
			{
				DataGridViewColumn column = dataGridView1.Columns[i];
				DataGridViewCell cell = row.Cells[i];
				SysStepLimit.type limit = SysStepLimit.TextToType(column.Name);

				// Simulate supplies the shade for the editable cells and the read-only coloured
				// cells.
				System.Drawing.Color color = GetBackColor(StepType.type.Simulate);
				if (limit == SysStepLimit.type.NULL)
				{
					cell.ReadOnly = true;
					cell.Style.BackColor = _disableColor;
				}
				else if (limit == SysStepLimit.type.INCAP_VALUE ||
						 limit == SysStepLimit.type.DRDY_DEVICE ||
						 limit == SysStepLimit.type.OSR ||
						 limit == SysStepLimit.type.OVERSAMPLES ||
						 limit == SysStepLimit.type.PULSE_COUNT ||
						 limit == SysStepLimit.type.MAX_PULSE_COUNT)
				{
					// These six columns are the only named ones a Simulate row lets the user edit.
					cell.ReadOnly = false;
					cell.Style.BackColor = color;
				}
				else if (limit == SysStepLimit.type.INPUT_VOLTAGE ||
						 limit == SysStepLimit.type.INPUT_CURRENT ||
						 limit == SysStepLimit.type.SEQNO ||
						 limit == SysStepLimit.type.HOBBIT_INI ||
						 limit == SysStepLimit.type.RATEMODE)
				{
					// SEQNO, RATEMODE and HOBBIT_INI stay visible in the step colour but locked,
					// which differs from Pulse and Slope, where they are greyed.
					cell.ReadOnly = true;
					cell.Style.BackColor = color;
				}
				else if (limit == SysStepLimit.type.EXPECTED_REG ||
						 limit == SysStepLimit.type.EXPECTED_VALUE ||
						 limit == SysStepLimit.type.EXPECTED_VALUE_H ||
						 limit == SysStepLimit.type.TYPE ||
						 limit == SysStepLimit.type.EXPECTED_VALUE_L ||
						 limit == SysStepLimit.type.SIGNAL_DISABLE ||
						 limit == SysStepLimit.type.ATTENU ||
						 limit == SysStepLimit.type.USEDEVICE ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_REG ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_VALUE ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_VALUE_H ||
						 limit == SysStepLimit.type.EXPECTED_NEXT_VALUE_L ||
						 limit == SysStepLimit.type.REG_OPTION ||
						 limit == SysStepLimit.type.DEVICE ||
						 limit == SysStepLimit.type.FIFO_MODE ||
						 limit == SysStepLimit.type.DRDYCHK ||
						 limit == SysStepLimit.type.PORT ||
						 limit == SysStepLimit.type.FAIL_GOTO ||
						 limit == SysStepLimit.type.BEEP_TYPE ||
						 limit == SysStepLimit.type.DRDY_PORT ||
						 limit == SysStepLimit.type.DRDY_DELAY ||
						 limit == SysStepLimit.type.WAIT_MODE)
				{
					// The expected-value, register, device, port, DRDY and wait columns are locked
					// and greyed in a Simulate row.
					cell.ReadOnly = true;
					cell.Style.BackColor = _disableColor;
				}
				else if (limit == SysStepLimit.type.INT_PARA1 ||
						 limit == SysStepLimit.type.INT_PARA2 ||
						 limit == SysStepLimit.type.INT_PARA3 ||
						 limit == SysStepLimit.type.INT_PARA4 ||
						 limit == SysStepLimit.type.INT_PARA5 ||
						 limit == SysStepLimit.type.FLOAT_PARA1 ||
						 limit == SysStepLimit.type.FLOAT_PARA2 ||
						 limit == SysStepLimit.type.FLOAT_PARA3 ||
						 limit == SysStepLimit.type.FLOAT_PARA4 ||
						 limit == SysStepLimit.type.FLOAT_PARA5 ||
						 limit == SysStepLimit.type.HBTQ ||
						 limit == SysStepLimit.type.HBRQ ||
						 limit == SysStepLimit.type.HBCT)
				{
					// All the integer and float parameters and HBTQ, HBRQ and HBCT are read-only
					// in the step colour; INT_PARA2 is not singled out here.
					cell.ReadOnly = true;
					cell.Style.BackColor = color;
				}
				else if ((limit > SysStepLimit.type.zBASE && limit < SysStepLimit.type.zBASE_H) ||
						(limit >= SysStepLimit.type.INPUT && limit < SysStepLimit.type.OUTPUT) ||
						(limit >= SysStepLimit.type.COLUMN_START && limit <= SysStepLimit.type.COLUMN_END))
				{
					// Range columns stay editable, with the same bounds as in every method except
					// Pause.
					cell.ReadOnly = false;
					cell.Style.BackColor = color;
				}
				else
				{
					// Any type not matched above is locked and greyed.
					cell.ReadOnly = true;
					cell.Style.BackColor = _disableColor;
				}
			}
		}
		#endregion
	}
}
