/*
 * Applies bulk edits from the row menu to the OtherValue held in each grid row's _colOther cell:
 * clearing one part of every row, or pasting patterns (ListStepPrt), end conditions (ListIf) or
 * Atl blocks from a source step into chosen rows. The target rows are those of the same type,
 * those passing StepType.IsDisCharge or StepType.IsCharge, all steps, or a numbered range. Every
 * paste handler walks dataGridView1.Rows in order, skips Start and End rows, leaves out the row
 * whose StepID equals e.StepID, and creates an OtherValue for rows that have none. Changed values
 * go through SetOtherValueDisplay, and the grid is invalidated once after the loop. Each handler
 * catches and logs its own exceptions through LogFile.LogErr, and CurrRowChanged separately
 * reports the current row's StepID to subscribers of CurrentRowChanged.
 */
using System;
using System.Windows.Forms;

using Common;
using CommonCtrl;

namespace Steps
{
	public partial class StepListPanel : Panel
	{
		// 現在選択状態のStepIDを投げる
		private void CurrRowChanged()
		{
			// An exception from GetStepID or from any subscriber is caught below, so it never
			// leaves this method.
			try
			{
				// Nothing is built when no handler is attached.
				if (this.CurrentRowChanged != null)
				{
					// A new args object is built on every call, so a subscriber never sees a
					// StepID left over from an earlier row.
					CurrentRowChangedEventArgs args = new CurrentRowChangedEventArgs();
					// With no current cell the event still fires, carrying the default StepID of a
					// new args object.
					if ( dataGridView1.CurrentCell != null )
					{
						// The second argument of GetStepID is the same one the paste handlers use
						// to match StepIDs, so the ID sent here can be compared with theirs.
						args.StepID = this.GetStepID( dataGridView1.CurrentCell.RowIndex , true );
					}
					// Subscribers run synchronously, one after another, before this method
					// returns.
					this.CurrentRowChanged(this, args);
				}
			}
			catch (Exception e)
			{
				LogFile.LogErr(e.ToString());
			}
		}

		#region 編集
		// Pttern全削除
		private void Wnd_DeleteAllAtlPrt(object sender, EventArgs e)
		{
			try
			{
				// Every row is visited, Start and End included. The paste handlers below skip
				// those two types, but these delete handlers apply no type filter.
				foreach (DataGridViewRow row in dataGridView1.Rows)
				{
					// Cells holding anything other than an OtherValue are passed over, including
					// empty ones.
					OtherValue val = row.Cells[_colOther.Index].Value as OtherValue;
					if (val != null)
					{
						// A fresh StepAtlPrtItem replaces the whole Atl set, so every block is
						// reset at once.
						val.AtlPrt = new StepAtlPrtItem();
						// The tooltip is rebuilt by hand because this path changes the value in
						// place without going through SetOtherValueDisplay.
						row.Cells[_colOther.Index].ToolTipText = val.Text();
					}
				}
				// The grid does not know that the cell objects changed, so it is repainted
				// explicitly.
				dataGridView1.Invalidate();
			}
			catch (Exception e2)
			{
				LogFile.LogErr(e2.ToString());
			}
		}
		/// <summary>
		/// Empties the end-condition list of every row that already holds an OtherValue. Unlike the
		/// paste handlers, no new OtherValue is created for rows that lack one, so such rows stay
		/// empty.
		/// </summary>
		private void Wnd_DeleteAllIf(object sender, EventArgs e)
		{
			try
			{
				foreach (DataGridViewRow row in dataGridView1.Rows)
				{
					OtherValue val = row.Cells[_colOther.Index].Value as OtherValue;
					if (val != null)
					{
						// Only the end conditions are emptied. Patterns and Atl settings stay as
						// they were.
						val.ListIf.Clear();
						// The tooltip is refreshed from val.Text(), so hovering shows the emptied
						// condition list at once.
						row.Cells[_colOther.Index].ToolTipText = val.Text();
					}
				}
				dataGridView1.Invalidate();
			}
			catch (Exception e2)
			{
				LogFile.LogErr(e2.ToString());
			}
		}
		/// <summary>
		/// Same loop as Wnd_DeleteAllIf, applied to the pattern list instead of the end conditions.
		/// </summary>
		private void Wnd_DeleteAllPrt(object sender, EventArgs e)
		{
			try
			{
				foreach (DataGridViewRow row in dataGridView1.Rows)
				{
					OtherValue val = row.Cells[_colOther.Index].Value as OtherValue;
					if (val != null)
					{
						// Only the patterns are emptied. End conditions and Atl settings stay as
						// they were.
						val.ListStepPrt.Clear();
						row.Cells[_colOther.Index].ToolTipText = val.Text();
					}
				}
				dataGridView1.Invalidate();
			}
			catch (Exception e2)
			{
				LogFile.LogErr(e2.ToString());
			}
		}
		
		#region Pattern
		// Patternを同じステップに貼り付け
		private void Wnd_ApplyPrtToSameStepType(object sender, MenuEvent e)
		{
			try
			{
				// A row is a target when its type equals e.StepType and its StepID differs from
				// e.StepID, so the source step never receives its own pattern list.
				foreach (DataGridViewRow row in dataGridView1.Rows)
				{
					StepType.type type = GetStepType(row.Index);

					// Start and End rows are never targets, even when e.StepType names one of
					// them.
					switch (type)
					{
						case StepType.type.Start:
						case StepType.type.End:
							continue;
					}

					// 同じステップ種類
					if (type == e.StepType)
					{
						// 選択ステップは除く
						if (GetStepID(row.Index, true) != e.StepID)
						{
							if (e.StepType == type)
							{
								OtherValue val = row.Cells[_colOther.Index].Value as OtherValue;
								if (val == null)
								{
									// A row without an OtherValue gets a fresh one built from the
									// current config and range, so the paste still lands on it.
									val = new OtherValue(_sysConfig, _currRange);
								}

								// 先頭に貼り付け
								if (e.ApplyAll)
								{
									// With ApplyAll the target ends with exactly the source's
									// patterns. For example, a target with 2 patterns and a source
									// with 3 ends with those 3. Without ApplyAll the 2 stay, and
									// AddPrt is called 3 times on top of them.
									val.ListStepPrt.Clear();
								}
								// Patterns are added in the order of e.ListStepPrt. An empty
								// source list together with ApplyAll leaves the target with no
								// patterns.
								foreach (StepPrtParam param in e.ListStepPrt)
								{
									val.AddPrt(param);
								}

								// The value goes back through SetOtherValueDisplay so the cell and
								// its tooltip match the new content.
								this.SetOtherValueDisplay(row.Cells[_colOther.Index], val);
							}
						}
					}
				}

				// 再表示
				dataGridView1.Invalidate();
			}
			catch (Exception e2)
			{
				// An exception stops the loop, and rows already updated stay updated. The error is
				// only logged, never shown to the user.
				LogFile.LogErr(e2.ToString());
			}
		}
		// Patternを放電ステップに貼り付け
		private void Wnd_ApplyPrtToAllDChgStep(object sender, MenuEvent e)
		{
			try
			{
				// The targets here are picked by StepType.IsDisCharge alone. e.StepType is not
				// consulted, so the source step's own type does not limit which rows are changed.
				foreach (DataGridViewRow row in dataGridView1.Rows)
				{
					StepType.type type = GetStepType(row.Index);

					switch (type)
					{
						case StepType.type.Start:
						case StepType.type.End:
							continue;
					}

					// 放電ステップ
					if (StepType.IsDisCharge(type))
					{
						// 選択ステップは除く
						if (GetStepID(row.Index, true) != e.StepID)
						{
							if (StepType.IsDisCharge(type))
							{
								OtherValue val = row.Cells[_colOther.Index].Value as OtherValue;
								if (val == null)
								{
									val = new OtherValue(_sysConfig, _currRange);
								}

								// 先頭に貼り付け
								if (e.ApplyAll)
								{
									// The ApplyAll rule is the same as for the same-type paste:
									// clear first, then add every source pattern.
									val.ListStepPrt.Clear();
								}
								foreach (StepPrtParam param in e.ListStepPrt)
								{
									val.AddPrt(param);
								}

								this.SetOtherValueDisplay(row.Cells[_colOther.Index], val);
							}
						}
					}
				}

				// 再表示
				dataGridView1.Invalidate();
			}
			catch (Exception e2)
			{
				LogFile.LogErr(e2.ToString());
			}
		}
		// Patternを充電ステップに貼り付け
		private void Wnd_ApplyPrtToAllChgStep(object sender, MenuEvent e)
		{
			try
			{
				// The targets are the rows for which StepType.IsCharge is true, apart from Start,
				// End and the source row.
				foreach (DataGridViewRow row in dataGridView1.Rows)
				{
					StepType.type type = GetStepType(row.Index);

					switch (type)
					{
						case StepType.type.Start:
						case StepType.type.End:
							continue;
					}

					// 充電ステップ
					if (StepType.IsCharge(type))
					{
						// 選択ステップは除く
						if (GetStepID(row.Index, true) != e.StepID)
						{
							if (StepType.IsCharge(type))
							{
								OtherValue val = row.Cells[_colOther.Index].Value as OtherValue;
								if (val == null)
								{
									val = new OtherValue(_sysConfig, _currRange);
								}

								// 先頭に貼り付け
								if (e.ApplyAll)
								{
									// Clearing happens only on matched rows. Rows that fail
									// IsCharge keep their patterns whatever ApplyAll says.
									val.ListStepPrt.Clear();
								}
								foreach (StepPrtParam param in e.ListStepPrt)
								{
									val.AddPrt(param);
								}
									
								this.SetOtherValueDisplay(row.Cells[_colOther.Index], val);
							}
						}
					}
				}

				// 再表示
				dataGridView1.Invalidate();
			}
			catch (Exception e2)
			{
				LogFile.LogErr(e2.ToString());
			}
		}
		// Patternを全ステップに貼り付け
		private void Wnd_ApplyPrtToAllStep(object sender, MenuEvent e)
		{
			try
			{
				foreach (DataGridViewRow row in dataGridView1.Rows)
				{
					// Ctrl, Jump, TrueChk and FalseChk rows are skipped as well as Start and End.
					// Every other step type is a target.
					StepType.type type = GetStepType(row.Index);

					switch (type)
					{
						case StepType.type.Start:
						case StepType.type.End:
							continue;

						case StepType.type.Ctrl:
						case StepType.type.Jump:
						case StepType.type.TrueChk:
						case StepType.type.FalseChk:
							continue;
					}

					// 選択ステップは除く
					if (GetStepID(row.Index, true) != e.StepID)
					{
						// Without a type filter, any row of another allowed type takes the pattern
						// list too, so one paste can reach steps of mixed types.
						OtherValue val = row.Cells[_colOther.Index].Value as OtherValue;
						if (val == null)
						{
							val = new OtherValue(_sysConfig, _currRange);
						}

						// 先頭に貼り付け
						if (e.ApplyAll)
						{
							val.ListStepPrt.Clear();
						}
						foreach (StepPrtParam param in e.ListStepPrt)
						{
							val.AddPrt(param);

						}

						this.SetOtherValueDisplay(row.Cells[_colOther.Index], val);
					}
				}

				// 再表示
				dataGridView1.Invalidate();
			}
			catch (Exception e2)
			{
				LogFile.LogErr(e2.ToString());
			}
		}
		// Patternを指定ステップに貼り付け
		private void Wnd_ApplyPrtToDesignatedStep(object sender, MenuEvent e)
		{
			try
			{
				// cnt tracks the step number the user sees. A row that does not advance it has the
				// same number as the row before it.
				int cnt = 0;
				// Rows are numbered in grid order, so cnt at any row depends on every row above it
				// and on HideCtrlStepID.
				foreach (DataGridViewRow row in dataGridView1.Rows)
				{
					StepType.type type = GetStepType(row.Index);

					switch (type)
					{
						case StepType.type.Start:
						case StepType.type.End:
							continue;

						case StepType.type.RpVlChk:
							// RpVlChk is numbered only when control step IDs are shown, the same
							// rule as the types from DChg on.
							if (!_sysConfig.sysSet.HideCtrlStepID)
							{
								cnt++;
							}
							break;

						default:
							// Types below DChg are always numbered. DChg and later types get a
							// number only when HideCtrlStepID is off. For example, with rows A
							// (below DChg) and B (later type), B is step 2 when the flag is off
							// but shares step 1 with A when it is on.
							if (type < StepType.type.DChg)
							{
								cnt++;
							}
							else
							{
								if (!_sysConfig.sysSet.HideCtrlStepID)
								{
									cnt++;
								}
							}
							break;
					}

					// Only rows that can hold patterns get this far. Start and End were already
					// skipped above without advancing cnt.
					switch (type)
					{
						case StepType.type.Start:
						case StepType.type.End:
						case StepType.type.Ctrl:
						case StepType.type.Jump:
						case StepType.type.TrueChk:
						case StepType.type.FalseChk:
							// This skip comes after the counting switch. Ctrl, Jump, TrueChk and
							// FalseChk rows therefore still use up a step number when the rule
							// above counts them. Moving the skip earlier would shift the number of
							// every later row away from what the user sees.
							continue;
					}

					// 選択ステップは除く
					if (GetStepID(row.Index, true) != e.StepID
						&& cnt >= e.FromStep && cnt <= e.ToStep)
					{
						// Reached only when cnt lies within FromStep to ToStep, both ends
						// included. With FromStep 2, ToStep 4 and rows counted 1 to 5, the rows
						// numbered 2, 3 and 4 are changed, except the source row. If FromStep is
						// above ToStep, no row matches. With HideCtrlStepID on, several rows can
						// share one number, so one number in range can cover more than one row.
						OtherValue val = row.Cells[_colOther.Index].Value as OtherValue;
						if (val == null)
						{
							val = new OtherValue(_sysConfig, _currRange);
						}

						// 先頭に貼り付け
						if (e.ApplyAll)
						{
							// The ApplyAll clearing happens only inside the range, so patterns of
							// rows outside it are untouched.
							val.ListStepPrt.Clear();
						}
						foreach (StepPrtParam param in e.ListStepPrt)
						{
							val.AddPrt(param);

						}

						this.SetOtherValueDisplay(row.Cells[_colOther.Index], val);
					}
				}

				// 再表示
				dataGridView1.Invalidate();
			}
			catch (Exception e2)
			{
				LogFile.LogErr(e2.ToString());
			}
		}
		#endregion

		#region 終止電圧、終止電流
		// 終止電圧、終止電流を同じステップに貼り付け
		private void Wnd_ApplyIfToSameStepType(object sender, MenuEvent e)
		{
			try
			{
				// Same row selection as Wnd_ApplyPrtToSameStepType, but the end-condition list is
				// pasted instead of the patterns.
				foreach (DataGridViewRow row in dataGridView1.Rows)
				{
					StepType.type type = GetStepType(row.Index);

					switch (type)
					{
						case StepType.type.Start:
						case StepType.type.End:
							continue;
					}

					// 同じステップ種類
					if (type == e.StepType)
					{
						// 選択ステップは除く
						if (GetStepID(row.Index, true) != e.StepID)
						{
							if (e.StepType == type)
							{
								OtherValue val = row.Cells[_colOther.Index].Value as OtherValue;
								if (val == null)
								{
									val = new OtherValue(_sysConfig, _currRange);
								}

								// 先頭に貼り付け
								if (e.ApplyAll)
								{
									// With ApplyAll the target ends with exactly the source's end
									// conditions. Otherwise each ConditionStep goes through AddIf
									// alongside the conditions the target already has.
									val.ListIf.Clear();
								}
								// Conditions are added in the order of e.ListIf. The patterns and
								// Atl settings of the target are not touched.
								foreach (ConditionStep param in e.ListIf)
								{
									val.AddIf(param);
								}

								this.SetOtherValueDisplay(row.Cells[_colOther.Index], val);
							}
						}
					}
				}

				// 再表示
				dataGridView1.Invalidate();
			}
			catch (Exception e2)
			{
				LogFile.LogErr(e2.ToString());
			}
		}
		// 終止電圧、終止電流を放電ステップに貼り付け
		private void Wnd_ApplyIfToAllDChgStep(object sender, MenuEvent e)
		{
			try
			{
				// The targets are chosen by StepType.IsDisCharge, as in the pattern paste for the
				// same group.
				foreach (DataGridViewRow row in dataGridView1.Rows)
				{
					StepType.type type = GetStepType(row.Index);

					switch (type)
					{
						case StepType.type.Start:
						case StepType.type.End:
							continue;
					}

					// 放電ステップ
					if (StepType.IsDisCharge(type))
					{
						// 選択ステップは除く
						if (GetStepID(row.Index, true) != e.StepID)
						{
							if (StepType.IsDisCharge(type))
							{
								OtherValue val = row.Cells[_colOther.Index].Value as OtherValue;
								if (val == null)
								{
									val = new OtherValue(_sysConfig, _currRange);
								}

								// 先頭に貼り付け
								if (e.ApplyAll)
								{
									val.ListIf.Clear();
								}
								foreach (ConditionStep param in e.ListIf)
								{
									val.AddIf(param);
								}

								this.SetOtherValueDisplay(row.Cells[_colOther.Index], val);
							}
						}
					}
				}

				// 再表示
				dataGridView1.Invalidate();
			}
			catch (Exception e2)
			{
				LogFile.LogErr(e2.ToString());
			}
		}
		// 終止電圧、終止電流を充電ステップに貼り付け
		private void Wnd_ApplyIfToAllChgStep(object sender, MenuEvent e)
		{
			try
			{
				// The targets are chosen by StepType.IsCharge. The source row is still left out by
				// StepID.
				foreach (DataGridViewRow row in dataGridView1.Rows)
				{
					StepType.type type = GetStepType(row.Index);

					switch (type)
					{
						case StepType.type.Start:
						case StepType.type.End:
							continue;
					}

					// 充電ステップ
					if (StepType.IsCharge(type))
					{
						// 選択ステップは除く
						if (GetStepID(row.Index, true) != e.StepID)
						{
							if (StepType.IsCharge(type))
							{
								OtherValue val = row.Cells[_colOther.Index].Value as OtherValue;
								if (val == null)
								{
									val = new OtherValue(_sysConfig, _currRange);
								}

								// 先頭に貼り付け
								if (e.ApplyAll)
								{
									val.ListIf.Clear();
								}
								foreach (ConditionStep param in e.ListIf)
								{
									val.AddIf(param);
								}

								this.SetOtherValueDisplay(row.Cells[_colOther.Index], val);
							}
						}
					}
				}

				// 再表示
				dataGridView1.Invalidate();
			}
			catch (Exception e2)
			{
				LogFile.LogErr(e2.ToString());
			}
		}
		// 終止電圧、終止電流を全ステップに貼り付け
		private void Wnd_ApplyIfToAllStep(object sender, MenuEvent e)
		{
			try
			{
				// The same excluded kinds as the all-step pattern paste: Start, End, Ctrl, Jump,
				// TrueChk and FalseChk.
				foreach (DataGridViewRow row in dataGridView1.Rows)
				{
					StepType.type type = GetStepType(row.Index);

					switch (type)
					{
						case StepType.type.Start:
						case StepType.type.End:
							continue;
						case StepType.type.Ctrl:
						case StepType.type.Jump:
						case StepType.type.TrueChk:
						case StepType.type.FalseChk:
							continue;
					}

					// 選択ステップは除く
					if (GetStepID(row.Index, true) != e.StepID)
					{
						OtherValue val = row.Cells[_colOther.Index].Value as OtherValue;
						if (val == null)
						{
							val = new OtherValue(_sysConfig, _currRange);
						}

						// 先頭に貼り付け
						if (e.ApplyAll)
						{
							val.ListIf.Clear();
						}
						foreach (ConditionStep param in e.ListIf)
						{
							val.AddIf(param);
						}

						this.SetOtherValueDisplay(row.Cells[_colOther.Index], val);
					}
				}

				// 再表示
				dataGridView1.Invalidate();
			}
			catch (Exception e2)
			{
				LogFile.LogErr(e2.ToString());
			}
		}
		// 終止電圧、終止電流を指定ステップに貼り付け
		private void Wnd_ApplyIfToDesignatedStep(object sender, MenuEvent e)
		{
			try
			{
				int cnt = 0;
				// The step numbering here must stay the same as in Wnd_ApplyPrtToDesignatedStep,
				// so that one FromStep to ToStep range selects the same rows for patterns and for
				// end conditions.
				foreach (DataGridViewRow row in dataGridView1.Rows)
				{
					StepType.type type = GetStepType(row.Index);

					switch (type)
					{
						case StepType.type.Start:
						case StepType.type.End:
							continue;

						case StepType.type.RpVlChk:
							if (!_sysConfig.sysSet.HideCtrlStepID)
							{
								cnt++;
							}
							break;

						default:
							if (type < StepType.type.DChg)
							{
								cnt++;
							}
							else
							{
								if (!_sysConfig.sysSet.HideCtrlStepID)
								{
									cnt++;
								}
							}
							break;
					}

					switch (type)
					{
						case StepType.type.Start:
						case StepType.type.End:
						case StepType.type.Ctrl:
						case StepType.type.Jump:
						case StepType.type.TrueChk:
						case StepType.type.FalseChk:
							// Excluded rows have already advanced cnt above when counted, so later
							// rows keep their visible numbers.
							continue;
					}

					// 選択ステップは除く
					if (GetStepID(row.Index, true) != e.StepID
						&& cnt >= e.FromStep && cnt <= e.ToStep)
					{
						// Reached only for rows numbered from FromStep to ToStep inclusive, apart
						// from the source row.
						OtherValue val = row.Cells[_colOther.Index].Value as OtherValue;
						if (val == null)
						{
							val = new OtherValue(_sysConfig, _currRange);
						}

						// 先頭に貼り付け
						if (e.ApplyAll)
						{
							val.ListIf.Clear();
						}
						foreach (ConditionStep param in e.ListIf)
						{
							val.AddIf(param);
						}

						this.SetOtherValueDisplay(row.Cells[_colOther.Index], val);
					}
				}

				// 再表示
				dataGridView1.Invalidate();
			}
			catch (Exception e2)
			{
				LogFile.LogErr(e2.ToString());
			}
		}
		#endregion
	
		#region Atl
		// Atlを同じステップに貼り付け
		private void Wnd_ApplyAtlToSameStepType(object sender, MenuEvent e)
		{
			try
			{
				// The rows are matched on e.StepType as in the other same-type pastes. The values
				// copied come from e.AtlPrt.Atl.
				foreach (DataGridViewRow row in dataGridView1.Rows)
				{
					StepType.type type = GetStepType(row.Index);

					switch (type)
					{
						case StepType.type.Start:
						case StepType.type.End:
							continue;
					}

					// 同じステップ種類
					if (type == e.StepType)
					{
						// 選択ステップは除く
						if (GetStepID(row.Index, true) != e.StepID)
						{
							if (e.StepType == type)
							{
								// A row with no OtherValue gets a fresh one, whose Atl blocks
								// other than those overwritten below keep whatever the new object
								// starts with.
								OtherValue val = row.Cells[_colOther.Index].Value as OtherValue;
								if (val == null)
								{
									val = new OtherValue(_sysConfig, _currRange);
								}

								// Atl 貼り付け
								if (type == StepType.type.CCCV)
								{
									// Each block is cloned so that the target does not share an
									// object with the source. A later edit to one step then cannot
									// change another.
									val.AtlPrt.CCCVChg = e.AtlPrt.Atl.CCCVChg.Clone();
								}
								else if (type == StepType.type.CC)
								{
									// Only the block that belongs to the target's own type is
									// copied. A CC target takes CCChg and keeps its CCCVChg, CVChg
									// and CCDChg as they were.
									val.AtlPrt.CCChg = e.AtlPrt.Atl.CCChg.Clone();
								}
								else if (type == StepType.type.CV)
								{
									val.AtlPrt.CVChg = e.AtlPrt.Atl.CVChg.Clone();
								}
								else if (type == StepType.type.CCD)
								{
									val.AtlPrt.CCDChg = e.AtlPrt.Atl.CCDChg.Clone();
								}
								else if (type == StepType.type.Rest
									|| type == StepType.type.Log
									|| type > StepType.type.DChg)
								{
									// Rest, Log and every type after DChg share the Rest block.
									// The test is a strict greater-than, and a type that matches
									// no branch here receives only the common blocks below.
									val.AtlPrt.Rest = e.AtlPrt.Atl.Rest.Clone();
								}

                                                                // These five blocks apply to every step type, so
                                                                // they are copied whatever the branch above chose.
                                                                val.AtlPrt.Whole = e.AtlPrt.Atl.Whole.Clone();
                                                                val.AtlPrt.Record = e.AtlPrt.Atl.Record.Clone();
                                                                val.AtlPrt.Safe = e.AtlPrt.Atl.Safe.Clone();
                                                                val.AtlPrt.Lead = e.AtlPrt.Atl.Lead.Clone();
                                                                val.AtlPrt.Other = e.AtlPrt.Atl.Other.Clone();

                                                                this.SetOtherValueDisplay(row.Cells[_colOther.Index], val);
							}
						}
					}
				}

				// 再表示
				dataGridView1.Invalidate();
			}
			catch (Exception e2)
			{
				LogFile.LogErr(e2.ToString());
			}
		}
		// Atlを放電ステップに貼り付け
		private void Wnd_ApplyAtlToAllDChgStep(object sender, MenuEvent e)
		{
			try
			{
				// The targets are those passing IsDisCharge. Which type-specific block each
				// receives still depends on its own type through the chain below.
				foreach (DataGridViewRow row in dataGridView1.Rows)
				{
					StepType.type type = GetStepType(row.Index);

					switch (type)
					{
						case StepType.type.Start:
						case StepType.type.End:
							continue;
					}

					// 放電ステップ
					if (StepType.IsDisCharge(type))
					{
						// 選択ステップは除く
						if (GetStepID(row.Index, true) != e.StepID)
						{
							if (StepType.IsDisCharge(type))
							{
								OtherValue val = row.Cells[_colOther.Index].Value as OtherValue;
								if (val == null)
								{
									val = new OtherValue(_sysConfig, _currRange);
								}

								// Atl 貼り付け
								if (type == StepType.type.CCCV)
								{
									// The same branch chain as in the same-type Atl paste. Each
									// row gets the block for its own type from the source's Atl
									// set.
									val.AtlPrt.CCCVChg = e.AtlPrt.Atl.CCCVChg.Clone();
								}
								else if (type == StepType.type.CC)
								{
									val.AtlPrt.CCChg = e.AtlPrt.Atl.CCChg.Clone();
								}
								else if (type == StepType.type.CV)
								{
									val.AtlPrt.CVChg = e.AtlPrt.Atl.CVChg.Clone();
								}
								else if (type == StepType.type.CCD)
								{
									val.AtlPrt.CCDChg = e.AtlPrt.Atl.CCDChg.Clone();
								}
								else if (type == StepType.type.Rest
									|| type == StepType.type.Log
									|| type > StepType.type.DChg)
								{
									val.AtlPrt.Rest = e.AtlPrt.Atl.Rest.Clone();
								}

                                                                // Whole, Record, Safe, Lead and Other are
                                                                // overwritten on every matched row, and whatever the
                                                                // target held in them is replaced.
                                                                val.AtlPrt.Whole = e.AtlPrt.Atl.Whole.Clone();
                                                                val.AtlPrt.Record = e.AtlPrt.Atl.Record.Clone();
                                                                val.AtlPrt.Safe = e.AtlPrt.Atl.Safe.Clone();
                                                                val.AtlPrt.Lead = e.AtlPrt.Atl.Lead.Clone();
                                                                val.AtlPrt.Other = e.AtlPrt.Atl.Other.Clone();

                                                                this.SetOtherValueDisplay(row.Cells[_colOther.Index], val);
							}
						}
					}
				}

				// 再表示
				dataGridView1.Invalidate();
			}
			catch (Exception e2)
			{
				LogFile.LogErr(e2.ToString());
			}
		}
		// Atlを充電ステップに貼り付け
		private void Wnd_ApplyAtlToAllChgStep(object sender, MenuEvent e)
		{
			try
			{
				// The targets are those passing IsCharge. The per-type block copied to each is
				// again chosen from its own type.
				foreach (DataGridViewRow row in dataGridView1.Rows)
				{
					StepType.type type = GetStepType(row.Index);

					switch (type)
					{
						case StepType.type.Start:
						case StepType.type.End:
							continue;
					}

					// 充電ステップ
					if (StepType.IsCharge(type))
					{
						// 選択ステップは除く
						if (GetStepID(row.Index, true) != e.StepID)
						{
							if (StepType.IsCharge(type))
							{
								OtherValue val = row.Cells[_colOther.Index].Value as OtherValue;
								if (val == null)
								{
									val = new OtherValue(_sysConfig, _currRange);
								}

								// Atl 貼り付け
								if (type == StepType.type.CCCV)
								{
									val.AtlPrt.CCCVChg = e.AtlPrt.Atl.CCCVChg.Clone();
								}
								else if (type == StepType.type.CC)
								{
									val.AtlPrt.CCChg = e.AtlPrt.Atl.CCChg.Clone();
								}
								else if (type == StepType.type.CV)
								{
									val.AtlPrt.CVChg = e.AtlPrt.Atl.CVChg.Clone();
								}
								else if (type == StepType.type.CCD)
								{
									val.AtlPrt.CCDChg = e.AtlPrt.Atl.CCDChg.Clone();
								}
								else if (type == StepType.type.Rest || type == StepType.type.Log)
								{
									// Rest and Log take the Rest block here.
									val.AtlPrt.Rest = e.AtlPrt.Atl.Rest.Clone();
								}
								else if (type > StepType.type.DChg)
								{
									// Types after DChg also take the Rest block, through a
									// separate branch with the same effect as the combined test in
									// the other Atl handlers.
									val.AtlPrt.Rest = e.AtlPrt.Atl.Rest.Clone();
								}

                                                                // The common blocks are overwritten for every
                                                                // matched step, even when no type-specific branch
                                                                // ran.
                                                                val.AtlPrt.Whole = e.AtlPrt.Atl.Whole.Clone();
                                                                val.AtlPrt.Record = e.AtlPrt.Atl.Record.Clone();
                                                                val.AtlPrt.Safe = e.AtlPrt.Atl.Safe.Clone();
                                                                val.AtlPrt.Lead = e.AtlPrt.Atl.Lead.Clone();
                                                                val.AtlPrt.Other = e.AtlPrt.Atl.Other.Clone();

                                                                this.SetOtherValueDisplay(row.Cells[_colOther.Index], val);
							}
						}
					}
				}

				// 再表示
				dataGridView1.Invalidate();
			}
			catch (Exception e2)
			{
				LogFile.LogErr(e2.ToString());
			}
		}
		// Atlを全ステップに貼り付け
		private void Wnd_ApplyAtlToAllStep(object sender, MenuEvent e)
		{
			try
			{
				// Every allowed type is a target, so each row receives its own type-specific block
				// plus all the common blocks.
				foreach (DataGridViewRow row in dataGridView1.Rows)
				{
					StepType.type type = GetStepType(row.Index);

					switch (type)
					{
						case StepType.type.Start:
						case StepType.type.End:
							continue;

						case StepType.type.Ctrl:
						case StepType.type.Jump:
						case StepType.type.TrueChk:
						case StepType.type.FalseChk:
							continue;
					}

					// 選択ステップは除く
					if (GetStepID(row.Index, true) != e.StepID)
					{
						// A row created here starts from a new OtherValue and then receives the
						// source's blocks for its type.
						OtherValue val = row.Cells[_colOther.Index].Value as OtherValue;
						if (val == null)
						{
							val = new OtherValue(_sysConfig, _currRange);
						}

						// Atl 貼り付け
						if (type == StepType.type.CCCV)
						{
							val.AtlPrt.CCCVChg = e.AtlPrt.Atl.CCCVChg.Clone();
						}
						else if (type == StepType.type.CC)
						{
							val.AtlPrt.CCChg = e.AtlPrt.Atl.CCChg.Clone();
						}
						else if (type == StepType.type.CV)
						{
							val.AtlPrt.CVChg = e.AtlPrt.Atl.CVChg.Clone();
						}
						else if (type == StepType.type.CCD)
						{
							val.AtlPrt.CCDChg = e.AtlPrt.Atl.CCDChg.Clone();
						}
						else if (type == StepType.type.Rest
							|| type == StepType.type.Log
							|| type > StepType.type.DChg)
						{
							val.AtlPrt.Rest = e.AtlPrt.Atl.Rest.Clone();
						}

                                                // Overwritten for every target regardless of its
                                                // type. This is the widest-reaching Atl paste, since
                                                // it covers all rows except the excluded kinds and
                                                // the source.
                                                val.AtlPrt.Whole = e.AtlPrt.Atl.Whole.Clone();
                                                val.AtlPrt.Record = e.AtlPrt.Atl.Record.Clone();
                                                val.AtlPrt.Safe = e.AtlPrt.Atl.Safe.Clone();
                                                val.AtlPrt.Lead = e.AtlPrt.Atl.Lead.Clone();
                                                val.AtlPrt.Other = e.AtlPrt.Atl.Other.Clone();

                                                this.SetOtherValueDisplay(row.Cells[_colOther.Index], val);
					}
				}

				// 再表示
				dataGridView1.Invalidate();
			}
			catch (Exception e2)
			{
				// When this path is taken, the Invalidate call after the loop does not run.
				LogFile.LogErr(e2.ToString());
			}
		}
		#endregion
		#endregion

	}
}
