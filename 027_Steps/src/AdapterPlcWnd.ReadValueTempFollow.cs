/*
 * This code backs two parts of the adapter window: the PLC read-message editor and a table of
 * temperature-follow items. SetPlcReadValue fills the message grid from the current PLC and picks
 * the first message into _currCustomMsg (Userdefine protocol) or _currSpecifyMsg (any other
 * protocol). SetCurrPlcReadMsgValue then copies that message into the controls, and
 * GetCurrPlcReadMsgValue copies edits back into it. The temperature-follow half edits the item
 * list of _currPlc.TempFollow through a context menu and a virtual grid. After a change it raises
 * ValueChangedEvent and shows _currTempFollowItem through SetCurrTempFollowItem, with
 * _listCopyTempFollowItem holding copied rows between copy and paste.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Resource;

namespace Steps
{
	public partial class AdapterPlcWnd : Form
	{
		/// <summary>
		/// Shows the custom panel when there is no PLC or its protocol is Userdefine. Otherwise it
		/// shows the specify panel in the custom panel's place, puts the signal grid 8 pixels below
		/// it and stretches the grid to 6 pixels above panelRead2's bottom.
		/// </summary>
		private void SetReadProtoTypeDisplay()
		{
			try
			{
				if (_currPlc == null)
				{
					this.panelCustom.Visible = true;
					this.panelSpecify.Visible = false;
					this.RefreshPlcReadCustomMsgSpecial();
				}
				else
				{
					if (_currPlc.ProtoType == AdapterEnum.ProtoTypes.Userdefine)
					{
						this.panelCustom.Visible = true;
						this.panelSpecify.Visible = false;
						this.RefreshPlcReadCustomMsgSpecial();
					}
					else
					{
						this.panelCustom.Visible = false;
						this.panelSpecify.Visible = true;
						this.dataGridViewSignal.Visible = true;
						this.dataGridViewFiexdSingle.Visible = false;
                        
						this.panelSpecify.Location = this.panelCustom.Location;
                        this.dataGridViewSignal.Location = new Point(this.dataGridViewSignal.Location.X, this.panelSpecify.Bottom + 8);

                        // For example, if panelRead2.Bottom is 500 and the grid's top is 200, the
                        // height is 500 - 6 - 200 = 294.
                        int nHeight = this.panelRead2.Bottom - 6 - this.dataGridViewSignal.Location.Y;
                        this.dataGridViewSignal.Size = new Size(this.dataGridViewSignal.Width, nHeight);
                    }
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// Returns 0 when no PLC is selected; otherwise the count comes from the PLC object.
		/// </summary>
		public int GetPlcReadMsgCount()
		{
			int nCount = 0;
			if (_currPlc != null)
			{
				nCount = _currPlc.GetPlcReadMsgCount();
			}

			return nCount;
		}

		/// <summary>
		/// Picks the signal list of the message that matches the protocol: the custom message for
		/// Userdefine, the specify message otherwise. No current message gives an empty list, and
		/// any exception (for example a null _currPlc) is logged and also gives an empty list.
		/// </summary>
		private List<AdapterSignal> GetListAdapterSingle()
		{
			try
			{
				List<AdapterSignal> listSignal = new List<AdapterSignal>();

				if (_currPlc.ProtoType == AdapterEnum.ProtoTypes.Userdefine)
				{
					if (_currCustomMsg == null)
					{
						return listSignal;
					}

					listSignal = _currCustomMsg.ListSignal;
				}
				else
				{
					if (_currSpecifyMsg == null)
					{
						return listSignal;
					}

					listSignal = _currSpecifyMsg.ListSignal;
				}

				return listSignal;
			}
			catch (Exception ex)
			{
                LogFile.LogErr(ex.ToString());
				return new List<AdapterSignal>();
			}
		}

		/// <summary>
		/// Only a Userdefine custom message has special-package base signals, so other protocols
		/// and a missing message yield an empty list. Exceptions are logged and give an empty list
		/// too.
		/// </summary>
		private List<AdapterSignalBase> GetListAdapterSingleBase()
		{
			try
			{
				List<AdapterSignalBase> listSignal = new List<AdapterSignalBase>();

                if (_currPlc.ProtoType != AdapterEnum.ProtoTypes.Userdefine)
                {
                    return listSignal;
                }

                if (_currCustomMsg == null)
                {
                    return listSignal;
                }

                listSignal = _currCustomMsg.SpecialPackage.ListSignalBase;

				return listSignal;
			}
			catch (Exception ex)
			{
                LogFile.LogErr(ex.ToString());
				return new List<AdapterSignalBase>();
			}
		}

		/// <summary>
		/// Same rule as the base-signal getter, but it returns the special package's
		/// string-validation entries.
		/// </summary>
		private List<AdapterSpecialPackage.SpecialStrValidate> GetListSpecialStrValidate()
		{
			try
			{
                List<AdapterSpecialPackage.SpecialStrValidate> listSignal = new List<AdapterSpecialPackage.SpecialStrValidate>();

                if (_currPlc.ProtoType != AdapterEnum.ProtoTypes.Userdefine)
                {
                    return listSignal;
                }

                if (_currCustomMsg == null)
                {
                    return listSignal;
                }

                listSignal = _currCustomMsg.SpecialPackage.ListSpecialStrValidate;

				return listSignal;
			}
			catch (Exception ex)
			{
                LogFile.LogErr(ex.ToString());
                return new List<AdapterSpecialPackage.SpecialStrValidate>();
			}
		}

		/// <summary>
		/// Copies the selected read message into the controls. For Userdefine it fills the format,
		/// input type, mode and request/response fields. UserDefine content then adds the jump
		/// settings and the two special grids; other content types get a fresh empty SpecialPackage
		/// and the signal grid. Other protocols fill the function type, register fields and signal
		/// grid.
		/// </summary>
		private void SetCurrPlcReadMsgValue()
		{
			try
			{
				// While _isLoading is true, CellValueChanged raises no ValueChangedEvent, so
				// filling the controls is not reported as a user edit. The flag is cleared in
				// finally, also after the early returns and exceptions below.
				_isLoading = true;

				if (_currPlc.ProtoType == AdapterEnum.ProtoTypes.Userdefine)
				{
                    if (_currCustomMsg == null)
                    {
                        return;
                    }

					comboBoxDataContentFormat.Text = AdapterEnum.Text(_currCustomMsg.DataContentType);
					// For String content the input type is forced to String and locked. Other
					// content types show the stored InputType.
					if (_currCustomMsg.DataContentType == AdapterEnum.DataContentTypes.String)
					{
						// String content always shows the String input type in a disabled combo.
						// Otherwise the combo is editable only when _enableEdit is set.
						comboBoxStringInput.Text = AdapterEnum.Text(AdapterEnum.InputTypes.String);
						comboBoxStringInput.Enabled = false;
					}
					else
					{
						comboBoxStringInput.Enabled = _enableEdit;
						comboBoxStringInput.Text = AdapterEnum.Text(_currCustomMsg.InputType);
					}

					comboBoxCommTxRxMode.Text = AdapterEnum.Text(_currCustomMsg.TRMode);

					SetReqRespText();
                    this.txtReqData.Text = _currCustomMsg.ReqData;
					this.txtResHead.Text = _currCustomMsg.RespHeadData;
					this.txtResTail.Text = _currCustomMsg.RespTailData;
					this.txtResLen.Text = _currCustomMsg.RespLen;

					// Both special grids are emptied first, so a message without UserDefine
					// content shows no rows left over from the previous message.
					dataGridViewFixedStrValidate.RowCount = 0;
					dataGridViewFiexdSingle.RowCount = 0;
					if (_currCustomMsg.DataContentType == AdapterEnum.DataContentTypes.UserDefine)
					{
						this.txtContentFormatBuf.Text = _currCustomMsg.SpecialPackage.ContentFormat;
						this.txtContentFormatBuf.Text = _currCustomMsg.SpecialPackage.ContentFormat;
						comboBoxJumpType.Text = AdapterEnum.Text(_currCustomMsg.SpecialPackage.JumpHead.JumpType);
						SetJumpTypeCtrolVisible();

						// Only the text box that belongs to the jump type is filled; the other
						// keeps whatever text it already had.
						if (_currCustomMsg.SpecialPackage.JumpHead.JumpType == AdapterEnum.HeadJumpTypes.JumpByLen)
						{
							this.txtJumpLen.Text = _currCustomMsg.SpecialPackage.JumpHead.JumpLen;
						}
						else if (_currCustomMsg.SpecialPackage.JumpHead.JumpType == AdapterEnum.HeadJumpTypes.JumpByStr)
						{
							this.txtJumpCharStr.Text = _currCustomMsg.SpecialPackage.JumpHead.JumpCharStr;
						}

						// Dropping RowCount to 0 before setting the real count makes the virtual
						// grid rebuild its rows even when the count is unchanged.
						dataGridViewFixedStrValidate.RowCount = 0;
						dataGridViewFixedStrValidate.RowCount = _currCustomMsg.SpecialPackage.ListSpecialStrValidate.Count;

						dataGridViewFiexdSingle.RowCount = 0;
						dataGridViewFiexdSingle.RowCount = _currCustomMsg.SpecialPackage.ListSignalBase.Count;
					}
					else
					{
						// Any other content type replaces the special package with an empty one on
						// load, so its jump and fixed-signal settings are dropped.
						_currCustomMsg.SpecialPackage = new AdapterSpecialPackage();
						dataGridViewSignal.RowCount = 0;
						dataGridViewSignal.RowCount = _currCustomMsg.ListSignal.Count;
					}
				}
				else
				{
                    if (_currSpecifyMsg == null)
                    {
                        return;
                    }

					// The function type is shown as tip text. GetCurrPlcReadMsgValue maps that
					// text back with GetFunTypesFromTipText and the PLC's protocol.
					this.comboBoxFunType.Text = AdapterEnum.TipText(_currSpecifyMsg.FunType);
					this.txtRegAddr.Text = _currSpecifyMsg.RegAddr;
					this.txtRegBitAddr.Text = _currSpecifyMsg.RegBitAddr;
					this.txtRegCount.Text = _currSpecifyMsg.RegCount;

					dataGridViewSignal.RowCount = 0;
					dataGridViewSignal.RowCount = _currSpecifyMsg.ListSignal.Count;
				}

				_isLoading = false;
			}
			catch (Exception ex)
			{
                LogFile.LogErr(ex.ToString());
			}
			finally
			{
				_isLoading = false;
			}
		}

		/// <summary>
		/// Writes the controls back into the current message. The content type is read first
		/// because the regex limits on the three data boxes and the label texts are chosen from it.
		/// </summary>
		private void GetCurrPlcReadMsgValue()
		{
			try
			{
				if (_currPlc.ProtoType == AdapterEnum.ProtoTypes.Userdefine)
				{
                    if (_currCustomMsg == null)
                    {
                        return;
                    }

					_currCustomMsg.DataContentType = AdapterEnum.GetDataContentTypes(comboBoxDataContentFormat.Text);

					SetLimitTextBoxRegexValue(txtReqData, _currCustomMsg.DataContentType);
					SetLimitTextBoxRegexValue(txtResHead, _currCustomMsg.DataContentType);
					SetLimitTextBoxRegexValue(txtResTail, _currCustomMsg.DataContentType);

					SetDataContentTypeLblText(_currCustomMsg.DataContentType, _currCustomMsg.TRMode);
					
					_currCustomMsg.InputType = AdapterEnum.GetInputTypes(comboBoxStringInput.Text);
					_currCustomMsg.TRMode = AdapterEnum.GetTxRxModes(comboBoxCommTxRxMode.Text);
					// Request data and response head and tail are trimmed, but RespLen is stored
					// exactly as typed.
					_currCustomMsg.ReqData = this.txtReqData.Text.Trim();
					_currCustomMsg.RespHeadData = this.txtResHead.Text.Trim();
					_currCustomMsg.RespTailData = this.txtResTail.Text.Trim();
					_currCustomMsg.RespLen = this.txtResLen.Text;

					if (_currCustomMsg.DataContentType == AdapterEnum.DataContentTypes.UserDefine)
					{
						// EndEdit commits any cell still in edit mode, so its value reaches the
						// message before the rest is read.
						this.dataGridViewFiexdSingle.EndEdit();
						this.dataGridViewFixedStrValidate.EndEdit();
						_currCustomMsg.SpecialPackage.ContentFormat = this.txtContentFormatBuf.Text;
						_currCustomMsg.SpecialPackage.JumpHead.JumpType = AdapterEnum.GetHeadJumpTypes(comboBoxJumpType.Text);
                        
						// JumpByLen keeps only the length and JumpByStr keeps only the char
						// string, each clearing the other field. Any other jump type leaves both
						// fields as they were.
						if (_currCustomMsg.SpecialPackage.JumpHead.JumpType == AdapterEnum.HeadJumpTypes.JumpByLen)
						{
							_currCustomMsg.SpecialPackage.JumpHead.JumpLen = this.txtJumpLen.Text;
							_currCustomMsg.SpecialPackage.JumpHead.JumpCharStr = string.Empty;
						}
						else if (_currCustomMsg.SpecialPackage.JumpHead.JumpType == AdapterEnum.HeadJumpTypes.JumpByStr)
						{
							_currCustomMsg.SpecialPackage.JumpHead.JumpLen = string.Empty;
							_currCustomMsg.SpecialPackage.JumpHead.JumpCharStr = this.txtJumpCharStr.Text;
						}
					}
					else
					{
						// Non-UserDefine content commits the signal grid and discards the special
						// package, matching what SetCurrPlcReadMsgValue does on load.
						dataGridViewSignal.EndEdit();
						_currCustomMsg.SpecialPackage = new AdapterSpecialPackage();
					}
				}
				else
				{
                    if (_currSpecifyMsg == null)
                    {
                        return;
                    }

					// Commits pending signal-grid edits before the register fields are stored.
					this.dataGridViewSignal.EndEdit();
					_currSpecifyMsg.FunType = AdapterEnum.GetFunTypesFromTipText(comboBoxFunType.Text, _currPlc.ProtoType);
					_currSpecifyMsg.RegAddr = this.txtRegAddr.Text;
					_currSpecifyMsg.RegBitAddr = this.txtRegBitAddr.Text;
					_currSpecifyMsg.RegCount = this.txtRegCount.Text;
				}
			}
			catch (Exception ex)
			{
                LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// Clears all four grids, then reloads them from the current PLC. With no PLC it clears the
		/// custom message and panelRead2's controls and reapplies the panel layout.
		/// </summary>
		private void SetPlcReadValue()
		{
			try
			{
				dataGridViewMsg.RowCount = 0;
				dataGridViewSignal.RowCount = 0;
				dataGridViewFiexdSingle.RowCount = 0;
				dataGridViewFixedStrValidate.RowCount = 0;

				if (_currPlc == null)
				{
					_currCustomMsg = null;
                    ExternalAdapterWnd.ClearControlValue(this.panelRead2);

					SetReadProtoTypeDisplay();
					return;
				}

				if (_currPlc.ProtoType == AdapterEnum.ProtoTypes.Userdefine)
				{
					// The message grid is virtual, so its row count is the list length. With at
					// least one message, row 0 becomes the current cell and list item 0 the
					// current message, keeping the grid and the field in step.
					dataGridViewMsg.RowCount = _currPlc.PlcRead.ListCustomMsg.Count;
					if (dataGridViewMsg.RowCount > 0)
					{
						dataGridViewMsg.CurrentCell = dataGridViewMsg.Rows[0].Cells[0];
						_currCustomMsg = _currPlc.PlcRead.ListCustomMsg[0];
					}
					else
					{
						// An empty list leaves no current message and clears the detail controls.
						_currCustomMsg = null;
						dataGridViewSignal.RowCount = 0;
						dataGridViewFiexdSingle.RowCount = 0;
						dataGridViewFixedStrValidate.RowCount = 0;

                        ExternalAdapterWnd.ClearControlValue(this.panelRead2);
					}
				}
				else
				{
					dataGridViewMsg.RowCount = _currPlc.PlcRead.ListSpecifyMsg.Count;
					if (dataGridViewMsg.RowCount > 0)
					{
						dataGridViewMsg.CurrentCell = dataGridViewMsg.Rows[0].Cells[0];
						_currSpecifyMsg = _currPlc.PlcRead.ListSpecifyMsg[0];
					}
					else
					{
						_currSpecifyMsg = null;
						dataGridViewSignal.RowCount = 0;
						dataGridViewFiexdSingle.RowCount = 0;
						dataGridViewFixedStrValidate.RowCount = 0;
                        ExternalAdapterWnd.ClearControlValue(this.panelRead2);
					}
				}

				// Runs in both cases. When the list was empty the current message is null, so it
				// returns early without touching the controls.
				SetCurrPlcReadMsgValue();
			}
			catch (Exception ex)
			{
                LogFile.LogErr(ex.ToString());
			}
		}

		private void GetPlcReadValue()
		{
			try
			{
				// No PLC means there is no message to write into.
				if (_currPlc == null)
				{
					return;
				}

				GetCurrPlcReadMsgValue();
			}
			catch (Exception ex)
			{
                LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// Clears panelRead2's controls and empties every read grid without touching the PLC data.
		/// </summary>
		public void ResetCtrolValuePlcRead()
		{
			try
			{
                ExternalAdapterWnd.ClearControlValue(this.panelRead2);
				dataGridViewMsg.RowCount = 0;
				dataGridViewSignal.RowCount = 0;
				dataGridViewFiexdSingle.RowCount = 0;
				dataGridViewFixedStrValidate.RowCount = 0;
			}
			catch (Exception ex)
			{
                LogFile.LogErr(ex.ToString());
			}
		}
		/// <summary>
		/// Labels depend on the content type and the mode. String content in any mode other than Tx
		/// gets "(Hex)" appended to all three labels; non-String content uses a second set of
		/// resource texts.
		/// </summary>
		private void SetDataContentTypeLblText(AdapterEnum.DataContentTypes t, AdapterEnum.TxRxModes tR)
		{
			if (t == AdapterEnum.DataContentTypes.String)
			{
				if (tR == AdapterEnum.TxRxModes.Tx)
				{
					lblReqData.Text = Resource.RequestFrameData;
					lblResHead.Text = Resource.ResponseHeader;
					lblResTail.Text = Resource.ResponseEndOfFrame;
				}
				else
				{
					lblReqData.Text = Resource.RespData + "(Hex)";
					lblResHead.Text = Resource.RevDataHead + "(Hex)";
					lblResTail.Text = Resource.RevDataTail + "(Hex)";
				}
			}
			else
			{
				if (tR == AdapterEnum.TxRxModes.Tx)
				{
					lblReqData.Text = Resource.ReqFrameData;
					lblResHead.Text = Resource.ResHeader;
					lblResTail.Text = Resource.ResEnd;
				}
				else
				{
					lblReqData.Text = Resource.RespData;
					lblResHead.Text = Resource.RevDataHead;
					lblResTail.Text = Resource.RevDataTail;
				}
			}
		}

		#region 温度跟随
		/// <summary>
		/// Resolved from _currPlc on every access, so it follows a PLC change and is null while no
		/// PLC is selected.
		/// </summary>
		private AdapterTempFollow _currTempFollow
		{
			get
			{
				if (_currPlc == null)
				{
					return null;
				}

				return _currPlc.TempFollow;
			}
		}

		/// <summary>
		/// Cancels the menu when editing is off, there is no temperature-follow data, or the click
		/// was in the header band. Delete and Clear need at least one row. Paste and NextLine need
		/// copied items, and Paste is further gated by Rs485Edit.GetPasteEnabled.
		/// </summary>
		private void MenuStripTempFollow_Opening(object sender, CancelEventArgs e)
		{
			try
			{
				if (_enableEdit == false || _currTempFollow == null)
				{
					e.Cancel = true;
					return;
				}

				//用点击的位置判断表格标题区域数据被点击  
				Point pt = this.dataGridViewAuxChlFollowTempInfo.PointToClient(Control.MousePosition);
				if (pt.Y < this.dataGridViewAuxChlFollowTempInfo.ColumnHeadersHeight)
				{
					e.Cancel = true;
					return;
				}

				if (GetTempFollowRowCount() == 0)
				{
					TempFollowMenuItemDelete.Enabled = false;
					TempFollowMenuItemClear.Enabled = false;
				}
				else
				{
					TempFollowMenuItemDelete.Enabled = true;
					TempFollowMenuItemClear.Enabled = true;
				}
                if (_listCopyTempFollowItem != null && _listCopyTempFollowItem.Count > 0)
				{
					TempFollowMenuItemPaste.Enabled = Rs485Edit.GetPasteEnabled(this.dataGridViewAuxChlFollowTempInfo); 
					TempFollowMenuItemNextLine.Enabled = true;
				}
				else
				{
					TempFollowMenuItemPaste.Enabled = false;
					TempFollowMenuItemNextLine.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
            }
		}

		/// <summary>
		/// Inserts an empty item just below the current row, or at 0 when the list is empty. For
		/// example, with current row 2 of 5 the item goes in at 3, and row 3 becomes current. With
		/// rows but no current cell it goes in after row 0.
		/// </summary>
		private void TempFollowMenuItemInsertDown_Click(object sender, EventArgs e)
		{
			try
			{
				int selectRow = 0;
				if (dataGridViewAuxChlFollowTempInfo != null && dataGridViewAuxChlFollowTempInfo.CurrentCell != null)
				{
					selectRow = dataGridViewAuxChlFollowTempInfo.CurrentCell.RowIndex;
				}

				List<AdapterTempFollowItem> listItem = GetListTempFollowItem();

				if (listItem.Count == 0)
				{
					selectRow = 0;
				}
				else
				{
					selectRow = selectRow + 1;
				}

				listItem.Insert(selectRow, new AdapterTempFollowItem());
                // The new item becomes the current item before the grid is resized, so
                // SetCurrTempFollowItem at the end shows it.
                _currTempFollowItem = listItem[selectRow];
				this.dataGridViewAuxChlFollowTempInfo.RowCount = GetTempFollowRowCount();
				this.dataGridViewAuxChlFollowTempInfo.CurrentCell = this.dataGridViewAuxChlFollowTempInfo.Rows[selectRow].Cells[0];

				ValueChangedEvent?.Invoke();

				SetCurrTempFollowItem();
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// Inserts an empty item at the current row's index, pushing the current item down one
		/// place. The count check accepts any index from 0 up to Count, so an empty list takes the
		/// item at 0.
		/// </summary>
		private void TempFollowMenuItemInsertUp_Click(object sender, EventArgs e)
		{
			try
			{
				int selectRow = 0;
				if (dataGridViewAuxChlFollowTempInfo != null && dataGridViewAuxChlFollowTempInfo.CurrentCell != null)
				{
					selectRow = dataGridViewAuxChlFollowTempInfo.CurrentCell.RowIndex;
				}

				List<AdapterTempFollowItem> listItem = GetListTempFollowItem();

				if (listItem.Count >= selectRow)
				{
					listItem.Insert(selectRow, new AdapterTempFollowItem());
                    _currTempFollowItem = listItem[selectRow];
					this.dataGridViewAuxChlFollowTempInfo.RowCount = GetTempFollowRowCount();
					this.dataGridViewAuxChlFollowTempInfo.CurrentCell = this.dataGridViewAuxChlFollowTempInfo.Rows[selectRow].Cells[0];

					ValueChangedEvent?.Invoke();

					SetCurrTempFollowItem();
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// After confirmation, removes the selected rows from the list and the grid. The item at
		/// the grid's current row then becomes current, or none when that index is past the end.
		/// ValueChangedEvent fires only if rows were selected, and an emptied grid resets the
		/// detail controls.
		/// </summary>
		private void TempFollowMenuItemDelete_Click(object sender, EventArgs e)
		{
			try
			{
				List<AdapterTempFollowItem> listItem = GetListTempFollowItem();

				if (listItem.Count <= 0)
				{
					return;
				}

				DialogResult rs = MessageBox.Show(Resource.makeSureDelete, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (rs != DialogResult.Yes)
				{
					return;
				}

				Dictionary<int, DataGridViewRow> selectRows = NetCommWnd.GetSelectRow(dataGridViewAuxChlFollowTempInfo, false);

				foreach (var item in selectRows)
				{
					// Each selected key is used as an index into both the list and the grid, so
					// the two stay aligned row for row.
					listItem.RemoveAt(item.Key);
					this.dataGridViewAuxChlFollowTempInfo.Rows.RemoveAt(item.Key);
				}

				int selectRow = 0;
				if (dataGridViewAuxChlFollowTempInfo != null && dataGridViewAuxChlFollowTempInfo.CurrentCell != null)
				{
					selectRow = dataGridViewAuxChlFollowTempInfo.CurrentCell.RowIndex;
				}

				if (listItem.Count > selectRow)
				{
                    _currTempFollowItem = listItem[selectRow];
				}
				else
				{
                    _currTempFollowItem = null;
				}

				this.dataGridViewAuxChlFollowTempInfo.RowCount = GetTempFollowRowCount();

				if (selectRows.Count > 0)
				{
					ValueChangedEvent?.Invoke();
				}

				if (this.dataGridViewAuxChlFollowTempInfo.RowCount == 0)
				{
					ResetCtrolValueTempFollow();
				}

				SetCurrTempFollowItem();
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// Replaces the copy buffer with Clone() of each selected item. It returns first, keeping
		/// the old buffer, when the list or the selection is empty.
		/// </summary>
		private void TempFollowMenuItemCopy_Click(object sender, EventArgs e)
		{
			try
			{
				List<AdapterTempFollowItem> listItem = GetListTempFollowItem();

				if (listItem.Count <= 0)
				{
					return;
				}

				List<int> selectRows = NetCommWnd.GetSelectRow(dataGridViewAuxChlFollowTempInfo, true).Keys.ToList<int>();

				if (selectRows.Count <= 0)
				{
					return;
				}

				_listCopyTempFollowItem = new List<AdapterTempFollowItem>();
				foreach (var index in selectRows)
				{
					_listCopyTempFollowItem.Add(listItem[index].Clone());
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// Pastes the copy buffer over the list, starting at the first selected row (bCurrent) or
		/// just after the last one (NextLine), or at 0 with no selection. Existing rows are
		/// overwritten and rows past the end are appended. For example, with 4 items, 3 copied and
		/// start 2, rows 2 and 3 are replaced and one item is added, so the list has 5 and end is
		/// 4.
		/// </summary>
		public void PasteTempFollowItem(DataGridView dataGridView, bool bCurrent = true)
		{
			try
			{
				List<int> selectRows = NetCommWnd.GetSelectRow(dataGridView, true).Keys.ToList<int>();

				if (_listCopyTempFollowItem == null || _listCopyTempFollowItem.Count <= 0)
				{
					return;
				}

				List<AdapterTempFollowItem> listTempFollowItem = GetListTempFollowItem();

				int start = 0;
				if (selectRows.Count > 0)
				{
					if (bCurrent)
					{
						start = selectRows.First();
					}
					else
					{
						start = selectRows.Last() + 1;
					}
				}

				int len = _listCopyTempFollowItem.Count;
				int end = start + len - 1;

				int j = 0;
				for (int i = start; i <= end; i++)
				{
					if (listTempFollowItem.Count > i)
					{
						// Each paste stores fresh clones, so the same buffer can be pasted again
						// and again.
						listTempFollowItem[i] = _listCopyTempFollowItem[j].Clone();
					}
					else
					{
						listTempFollowItem.Add(_listCopyTempFollowItem[j].Clone());
					}

					j++;
				}

				// The first pasted item becomes the current item; the grid selection covers the
				// whole pasted range, with the last pasted row as the current cell.
				_currTempFollowItem = listTempFollowItem[start];

				dataGridView.RowCount = GetTempFollowRowCount();

				//选择当前行  
				dataGridView.CurrentCell = dataGridView.Rows[end].Cells[0];
				for (int row = start; row <= end; row++)
				{
					dataGridView.Rows[row].Selected = true;
				}

				ValueChangedEvent?.Invoke();

				SetCurrTempFollowItem();
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		private void TempFollowMenuItemPaste_Click(object sender, EventArgs e)
		{
			try
			{
				PasteTempFollowItem(dataGridViewAuxChlFollowTempInfo);
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		private void TempFollowMenuItemNextLine_Click(object sender, EventArgs e)
		{
			try
			{
				PasteTempFollowItem(dataGridViewAuxChlFollowTempInfo, false);
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// Empties the item list and also the copy buffer, then resets the detail view.
		/// ValueChangedEvent fires only if there were items to remove.
		/// </summary>
		private void TempFollowMenuItemClear_Click(object sender, EventArgs e)
		{
			try
			{
				List<AdapterTempFollowItem> listItem = GetListTempFollowItem();

				if (listItem.Count > 0)
				{
					ValueChangedEvent?.Invoke();
				}

				listItem.Clear();
                _listCopyTempFollowItem?.Clear();
				_currTempFollowItem = null;
				ResetCtrolValueTempFollow();

				SetCurrTempFollowItem();
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// Header cells (index -1) and rows past the list are ignored. The detail view refreshes
		/// only when a different item than the current one is clicked.
		/// </summary>
		private void dataGridViewAuxChlFollowTempInfo_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (e.RowIndex < 0 || e.ColumnIndex < 0)
				{
					return;
				}

				if (_currPlc == null)
				{
					return;
				}

				List<AdapterTempFollowItem> listItem = GetListTempFollowItem();
				if (e.RowIndex >= listItem.Count)
				{
					return;
				}

				if (listItem[e.RowIndex] != _currTempFollowItem)
				{
					_currTempFollowItem = listItem[e.RowIndex];
					SetCurrTempFollowItem();
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		private void dataGridViewAuxChlFollowTempInfo_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
		}

		/// <summary>
		/// Supplies virtual-grid values from the item list. The index column shows the 1-based row
		/// number (row 0 shows "1"), and the fill column gets no value.
		/// </summary>
		private void dataGridViewAuxChlFollowTempInfo_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			try
			{
				if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex == this.colFolTempFill.Index)
				{
					return;
				}

				if (_currTempFollow == null)
				{
					return;
				}

				List<AdapterTempFollowItem> listItem = GetListTempFollowItem();
				int rowCnt = listItem.Count;

				if (e.RowIndex >= rowCnt)
				{
					return;
				}

				AdapterTempFollowItem signalItem = listItem[e.RowIndex];
				if (e.ColumnIndex == this.colFolTempIndex.Index)
				{

					e.Value = (e.RowIndex + 1).ToString();
				}
				else if (e.ColumnIndex == this.colFolTempZwj.Index)
				{
					e.Value = signalItem.ZwjIp;
				}
				else if (e.ColumnIndex == this.colFolTempChlID.Index)
				{
					e.Value = signalItem.MainChl;
				}
				else if (e.ColumnIndex == this.colFolTempAuxID.Index)
				{
					e.Value = signalItem.AuxChl;
				}
				else if (e.ColumnIndex == this.colFolTempLevel.Index)
				{
					e.Value = signalItem.LevelIndex;
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// Writes an edited cell back into its item. Index and fill columns are not stored, and a
		/// null value is saved as an empty string.
		/// </summary>
		private void dataGridViewAuxChlFollowTempInfo_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
		{
			try
			{
				if (e.RowIndex < 0 || e.ColumnIndex < 0)
				{
					return;
				}

				if (e.ColumnIndex == this.colFolTempIndex.Index || e.ColumnIndex == this.colFolTempFill.Index)
				{
					return;
				}

				if (_currTempFollow == null)
				{
					return;
				}

				List<AdapterTempFollowItem> listItem = GetListTempFollowItem();
				int rowCnt = listItem.Count;

				if (e.RowIndex >= rowCnt)
				{
					return;
				}

				string buff = string.Empty;
				if (e.Value != null)
				{
					buff = e.Value.ToString();
				}

				AdapterTempFollowItem specItem = listItem[e.RowIndex];
				if (e.ColumnIndex == this.colFolTempZwj.Index)
				{
					specItem.ZwjIp = buff;
				}
				else if (e.ColumnIndex == this.colFolTempChlID.Index)
				{
					specItem.MainChl = buff;
				}
				else if (e.ColumnIndex == this.colFolTempAuxID.Index)
				{
					specItem.AuxChl = buff;
				}
				else if (e.ColumnIndex == this.colFolTempLevel.Index)
				{
					specItem.LevelIndex = buff;
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		/// <summary>
		/// Edits made while _isLoading is set are not reported; every other committed cell change
		/// raises ValueChangedEvent.
		/// </summary>
		private void dataGridViewAuxChlFollowTempInfo_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				if (_isLoading == true)
				{
					return;
				}

				ValueChangedEvent?.Invoke();
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}

		private void dataGridViewAuxChlFollowTempInfo_Validating(object sender, CancelEventArgs e)
		{
		}

		private void dataGridViewAuxChlFollowTempInfo_Scroll(object sender, ScrollEventArgs e)
		{
		}

		private void dataGridViewAuxChlFollowTempInfo_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{

		}

		/// <summary>
		/// When a temperature-follow spec window exists, it gets the current node before being
		/// asked to refresh its function type.
		/// </summary>
		public void SetFunTypeTempFollow()
		{
			try
			{
				if (_tempFollowSpcWnd != null)
				{
					_tempFollowSpcWnd.CurrNode = _currNode;
					_tempFollowSpcWnd.SetFunType();
				}
			}
			catch (Exception ex)
			{
				LogFile.LogErr(ex.ToString());
			}
		}
		#endregion
	}
}
