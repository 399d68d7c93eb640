/*
 * Moves adapter settings between the _allPlc model and this form's grids and fields, and tracks
 * whether the form holds unsaved edits. SetAdapterInfo pushes the model into the controls with
 * _isLoading raised, so change handlers don't mark the form modified. GetAdapterInfo commits
 * pending grid edits and reads the current PLC's base fields back into _currPlcNode.Plc. User
 * edits reach ValueChanged or txt_TextChanged, which set _isChanged and add an asterisk to the
 * title through RefreshTitle. Grids here are sized only through RowCount, and after an element
 * deletion the detail grids are resized and their selected row restored.
 */
using CommonCtrl;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Common.Resource;
using Common;
using Network;
using System.IO;

namespace Steps
{
    /// <summary>
    /// 外部采集适配器
    /// </summary>
    public partial class ExternalAdapterWnd : FormEx
    {
        #region 通讯配置
        /// <summary>
        /// 获取用户填写plc基础信息
        /// </summary>
        void GetPlcBaseValue()
        {
            try
            {
                if (_currPlc == null) return;
                // Each combo box text is mapped back to its enum value through AdapterEnum, and
                // the protocol lookup result is cast to ProtoTypes before it is stored.
                _currPlcNode.Plc.ProtoType = (AdapterEnum.ProtoTypes)AdapterEnum.GetProtocolTypes(comboBoxProtoType.Text);
                _currPlcNode.Plc.CommType = AdapterEnum.GetCommTypes(comboBoxComType.Text);
                _currPlcNode.Plc.Type = AdapterEnum.GetTypes(comboBoxCSType.Text);
                _currPlcNode.Plc.Ip = txtIP.Text;
                _currPlcNode.Plc.Port = txtPort.Text;
                _currPlcNode.Plc.DevAddr = txtDevAddr.Text;
                _currPlcNode.Plc.FrameCommInterval = txtFrameCommInterval.Text;
                _currPlcNode.Plc.CommTimeout = txtCommTimeout.Text;
                _currPlcNode.Plc.RepeatReadNum = txtRepeactReadNum.Text;
                _currPlcNode.Plc.Remark = txtPlcRemark.Text;

                GetLogicTypeControlValue(_currPlcNode.Plc.ErrJudgeLogic);
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed. Fields assigned before the failing line
                // keep their new values, so the PLC can be left partly updated.
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 通讯协议发生变化
        /// </summary>
        private void comboBoxProtoType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // With no PLC node selected there is no stored protocol to compare against, so the
                // new selection is left as it is.
                if (_currPlcNode == null) return;

                AdapterEnum.ProtoTypes protoType = (AdapterEnum.ProtoTypes)AdapterEnum.GetProtocolTypes(comboBoxProtoType.Text);

                // Only a real protocol change prompts the user. Selecting the same protocol again
                // falls through with no prompt, and so does the combo being set back after a
                // refusal below.
                if (protoType != _currPlcNode.Plc.ProtoType)
                {
                    if (MessageBox.Show(Resource.AdapterPlcProtocolChangeClearList, Resource.tip, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                       == DialogResult.Yes)
                    {
                        // IsCustomChange chooses between two reset paths. In both, ProtoType is
                        // assigned before the PLC's change call and the matching _wnd refresh.
                        if (_currPlcNode.Plc.IsCustomChange(protoType))
                        {
                            _currPlcNode.Plc.ProtoType = protoType;
                            _currPlcNode.Plc.CustomChange(protoType);
                            _wnd.CustomChange();
                        }
                        else
                        {
                            _currPlcNode.Plc.ProtoType = protoType;
                            _currPlcNode.Plc.FunTypeChange(protoType);
                            _wnd.SetFunType();
                        }
                        // Both paths end by calling _wnd.SetCurrNode and ValueChanged.
                        // ValueChanged marks the form modified unless a load is in progress.
                        _wnd.SetCurrNode();
                        ValueChanged();
                    }
                    else
                    {
                        // On refusal the combo text is restored from the stored protocol. Any
                        // nested SelectedIndexChanged this raises finds no difference and exits
                        // without prompting.
                        comboBoxProtoType.Text = AdapterEnum.Text(_currPlcNode.Plc.ProtoType);
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void txtPlcRemark_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (_currPlcNode == null) return;

                // A blank or whitespace-only remark falls back to the name GetTextName builds from
                // the node index. Any other remark becomes the node's Text directly.
                if (string.IsNullOrWhiteSpace(txtPlcRemark.Text))
                {
                    _currPlcNode.Text = _currPlcNode.Plc.GetTextName(_currPlcNode.Index);
                }
                else
                {
                    _currPlcNode.Text = txtPlcRemark.Text;
                }
                // The handler then goes through the ordinary text-changed path, so a remark edit
                // also marks the form modified.
                txt_TextChanged(sender, e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion
        /// <summary>
        /// 数据发生变化
        /// </summary>
        void ValueChanged()
        {
            // _isLoading keeps SetAdapterInfo's changes to the controls from counting as user
            // edits. While it is set, neither the flag nor the title changes.
            if (!_isLoading)
            {
                _isChanged = true;
                RefreshTitle();
            }
        }

        /// <summary>
        /// 元素信息发生变化
        /// </summary>
        void ElementValueChanged()
        {
            if (!_isLoading)
            {
                // Only repaints the three detail grids. Row counts are not touched, so existing
                // rows are redrawn from the current data.
                dataGridViewFunReadCollection.Invalidate();
                dataGridViewFunWriteCollection.Invalidate();
                dataGridViewDataExportSignal.Invalidate();
            }
        }

        /// <summary>
        /// 删除元素后事件
        /// </summary>
        private void AdapterPlcWnd_DeleteElementEvent()
        {
            try
            {
                if (!_isLoading)
                {
                    // _allPlc refreshes its element information before any row count below is read
                    // from its lists.
                    _allPlc.GetAndRefreshElementInfo();

                    #region 数据包取值

                    // The read, write and export sections share one pattern. Each remembers the
                    // selected detail row, resets RowCount to 0, sizes it from the selected item's
                    // list, then reselects the remembered row if it still exists. A section is
                    // skipped when its master grid has no rows.
                    if (dataGridViewFunRead.RowCount > 0)
                    {
                        int iCurrRow = 0;
                        if (dataGridViewFunReadCollection.CurrentCell != null)
                        {
                            iCurrRow = dataGridViewFunReadCollection.CurrentCell.RowIndex;
                        }

                        // A cached _currReadFunItem supplies the list. Otherwise the master grid's
                        // current row picks the item from ReadFuns, and the detail stays empty if
                        // ReadFuns is null or the index is out of range.
                        if (_currReadFunItem != null)
                        {
                            // Setting 0 first drops all rows, so the grid is rebuilt even when the
                            // new count equals the old one.
                            dataGridViewFunReadCollection.RowCount = 0;
                            dataGridViewFunReadCollection.RowCount = _currReadFunItem.ListReadItem.Count;
                        }
                        else
                        {
                            dataGridViewFunReadCollection.RowCount = 0;
                            int iCurIndex = 0;
                            if (dataGridViewFunRead.CurrentCell != null)
                            {
                                iCurIndex = dataGridViewFunRead.CurrentCell.RowIndex;
                            }
                            if (_allPlc.ReadFuns != null && _allPlc.ReadFuns.ListReadFunItem.Count > iCurIndex)
                            {
                                dataGridViewFunReadCollection.RowCount = _allPlc.ReadFuns.ListReadFunItem[iCurIndex].ListReadItem.Count;
                            }
                        }
                        // Example: row 5 was selected and 5 items remain. RowCount 5 is not
                        // greater than 5, so no row is reselected by this code.
                        if (dataGridViewFunReadCollection.RowCount > iCurrRow)
                        {
                            dataGridViewFunReadCollection.CurrentCell = dataGridViewFunReadCollection.Rows[iCurrRow].Cells[0];
                        }
                    }

                    #endregion

                    #region 数据写入

                    if (dataGridViewFunWrite.RowCount > 0)
                    {
                        int iCurrRow = 0;
                        if (dataGridViewFunWriteCollection.CurrentCell != null)
                        {
                            iCurrRow = dataGridViewFunWriteCollection.CurrentCell.RowIndex;
                        }

                        // Same steps as the read section, with _currWriteItem as the cached item
                        // and WriteFuns as the fallback source.
                        if (_currWriteItem != null)
                        {
                            dataGridViewFunWriteCollection.RowCount = 0;
                            dataGridViewFunWriteCollection.RowCount = _currWriteItem.ListWriteItem.Count;
                        }
                        else
                        {
                            dataGridViewFunWriteCollection.RowCount = 0;
                            int iCurIndex = 0;
                            if (dataGridViewFunWrite.CurrentCell != null)
                            {
                                iCurIndex = dataGridViewFunWrite.CurrentCell.RowIndex;
                            }
                            if (_allPlc.WriteFuns != null && _allPlc.WriteFuns.ListWriteFunItem.Count > iCurIndex)
                            {
                                dataGridViewFunWriteCollection.RowCount = _allPlc.WriteFuns.ListWriteFunItem[iCurIndex].ListWriteItem.Count;
                            }
                        }
                        if (dataGridViewFunWriteCollection.RowCount > iCurrRow)
                        {
                            dataGridViewFunWriteCollection.CurrentCell = dataGridViewFunWriteCollection.Rows[iCurrRow].Cells[0];
                        }
                    }

                    #endregion

                    #region 数据导出

                    // Here the statistic-variable grid is the master and the signal grid is the
                    // detail, fed from _currVar or ExportParam.ListAdapterVar.
                    if (dataGridViewDataExportStatVar.RowCount > 0)
                    {
                        int iCurrRow = 0;
                        if (dataGridViewDataExportSignal.CurrentCell != null)
                        {
                            iCurrRow = dataGridViewDataExportSignal.CurrentCell.RowIndex;
                        }

                        if (_currVar != null)
                        {
                            dataGridViewDataExportSignal.RowCount = 0;
                            dataGridViewDataExportSignal.RowCount = _currVar.ListReadItem.Count;
                        }
                        else
                        {
                            dataGridViewDataExportSignal.RowCount = 0;
                            int iCurIndex = 0;
                            if (dataGridViewDataExportStatVar.CurrentCell != null)
                            {
                                iCurIndex = dataGridViewDataExportStatVar.CurrentCell.RowIndex;
                            }
                            if ( _allPlc.ExportParam != null && _allPlc.ExportParam.ListAdapterVar.Count > iCurIndex)
                            {
                                dataGridViewDataExportSignal.RowCount = _allPlc.ExportParam.ListAdapterVar[iCurIndex].ListReadItem.Count;
                            }
                        }
                        if (dataGridViewDataExportSignal.RowCount > iCurrRow)
                        {
                            dataGridViewDataExportSignal.CurrentCell = dataGridViewDataExportSignal.Rows[iCurrRow].Cells[0];
                        }
                    }
                    #endregion

                    // The protects grid is only repainted, because its row count does not depend
                    // on the deleted element. _wnd then refreshes its cell actions.
                    dataGridViewProtects.Invalidate();
                    _wnd.RefreshDataGridViewCellAction();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 输入框文本发生变化
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            // Applies the same dirty-marking rule as ValueChanged, but with an event-handler
            // signature, so txtPlcRemark_TextChanged can call it.
            if (!_isLoading)
            {
                _isChanged = true;
                RefreshTitle();
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // The button is disabled to block a second click while checks and dialogs run.
                // Every exit path, the catch included, enables it again.
                btnOK.Enabled = false;

                // The sync timeout is copied into the model first, so both the save path and the
                // validation path see the text box value.
                _allPlc.LevSyncTimeout = txtLevSyncTimeout.Text;

                // A modified form goes through OnSave(false), and a false result stops here. An
                // unmodified form is only validated.
                if (_isChanged)
                {
                    if (!OnSave(false)) { btnOK.Enabled = true; return; }
                }
                else
                {
                    List<AdapterErr> ErrorInfoList = new List<AdapterErr>();
                    // A false result from CheckingParam goes to the exception-message branch. A
                    // true result with entries in ErrorInfoList shows those entries and stops.
                    if (_allPlc.CheckingParam(ErrorInfoList))
                    {
                        if (ErrorInfoList.Count > 0)
                        {
                            bool bInit = false;
                            // The error window is reused while it is still open. bInit tells
                            // ShowErr whether the window was just created.
                            if (_adapterErrWnd == null || _adapterErrWnd.IsDisposed)
                            {
                                _adapterErrWnd = new AdapterErrWnd();
                                bInit = true;
                            }
                            _adapterErrWnd.ShowErr(ErrorInfoList, this, bInit);
                            btnOK.Enabled = true;
                            return;
                        }
                        else
                        {
                            // When validation finds nothing, an error window left open from an
                            // earlier attempt is closed.
                            if (_adapterErrWnd != null && !_adapterErrWnd.IsDisposed)
                            {
                                _adapterErrWnd.Close();
                            }
                        }
                    }
                    else
                    {
                        ErrorInfoList.Add(new AdapterErr(Resource.CheckParamException));
                        AdapterErrWnd aew = new AdapterErrWnd(  );
                        aew.ShowDialog();
                        btnOK.Enabled = true;
                        return;
                    }
                }
                // Element data is gathered into the model before Clone is called. The send dialog
                // then works on the cloned object, with the default PLC communication list taken
                // from _allPlc.
                this._allPlc.GetElement();
                AdapterSendSetWnd dlg = new AdapterSendSetWnd()
                {
                    AllPlc = _allPlc.Clone(),
                    EnableEdit = true,
                    DicClient = _dicClient,
                    ListDefaultPlcComm = _allPlc.GetAdapterPlcComm()
                };
                // Cancelling the send dialog keeps this form open and the button usable.
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                   
                    btnOK.Enabled = true;
                    return;
                }
                #region 记住本次打开文件位置
                // The path is stored under LastAdapterFile only when it names a file that exists.
                if (!string.IsNullOrWhiteSpace(this._filePath) && File.Exists(this._filePath))
                {
                    BTSAuto.Write("LastAdapterFile", this._filePath);
                }
                #endregion
                Close();
                this.DialogResult = DialogResult.OK;
                btnOK.Enabled = true;
            }
            catch (Exception ex)
            {
                LogFile.LogHit(ex.ToString());
                btnOK.Enabled = true;
            }
        }

        #region 显示
        /// <summary>
        /// 刷新标题
        /// </summary>
        void RefreshTitle()
        {
            try
            {
                // The asterisk marks unsaved changes. Example: with title X, path a.cfg and the
                // form modified, the result is "X a.cfg*". With an empty path and the form
                // modified, the result is "X *".
                string title = Resource.ExternalAdapter;
                if (_isChanged)
                {
                    this.Text = title + " " + _filePath + "*";
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(_filePath))
                    {
                        this.Text = title + " " + _filePath;
                    }
                    else
                    {
                        this.Text = title;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        void RefreshBarRightText()
        {
            // Shows the selected PLC node's caption, or the NotAdd text when no node is selected.
            // The same text is copied onto the dock panel and its item.
            if (_currPlcNode == null)
            {
                barRight.Text = string.Format(Resource1.CurrPlc, Resource.NotAdd);
            }
            else
            {
                barRight.Text = string.Format(Resource1.CurrPlc, _currPlcNode.Text);
            }
            panelDockContainerPlcInfo.Text = barRight.Text;
            dockContainerItemPlcInfo.Text = barRight.Text;
        }

        /// <summary>
        /// 设置适配器信息到界面
        /// </summary>
        void SetAdapterInfo()
        {
            // The previous _isLoading value is kept and restored at the end, so a nested call
            // leaves an outer load still flagged.
            bool isLoading = _isLoading;
            _isLoading = true;

            try
            {
                // Freshly loaded data starts out unmodified, which keeps the title free of an
                // asterisk.
                _isChanged = false;

                txtLevSyncTimeout.Text = _allPlc.LevSyncTimeout;
                dataGridViewProtects.RowCount = 0;
                dataGridViewProtects.RowCount = _allPlc.ListProtectItem.Count;
                dataGridViewThirdSysInfo.RowCount = 0;
                dataGridViewThirdSysInfo.RowCount = _allPlc.ListUploadInfo.Count;

                //数据采集
                dataGridViewFunReadCollection.RowCount = 0;
                // The detail grid is emptied before its master, so no stale item rows remain while
                // the current item is picked again.
                dataGridViewFunRead.RowCount = 0;
                dataGridViewFunRead.RowCount = _allPlc.ReadFuns.ListReadFunItem.Count;
                // The selected function comes from the master grid's current cell, but only if
                // that row is within the list. Otherwise it is null and RefreshFunRead leaves the
                // detail grid empty.
                if (dataGridViewFunRead.CurrentCell != null && _allPlc.ReadFuns.ListReadFunItem.Count > dataGridViewFunRead.CurrentCell.RowIndex)
                {
                    _currReadFunItem = _allPlc.ReadFuns.ListReadFunItem[dataGridViewFunRead.CurrentCell.RowIndex];
                }
                else
                {
                    _currReadFunItem = null;
                }
                RefreshFunRead();

                //数据写入
                dataGridViewFunWriteCollection.RowCount = 0;
                dataGridViewFunWrite.RowCount = 0;
                dataGridViewFunWrite.RowCount = _allPlc.WriteFuns.ListWriteFunItem.Count;
                // Same selection rule for write functions: _currWriteItem is kept only if the
                // current row index is smaller than the list count.
                if (dataGridViewFunWrite.CurrentCell != null && _allPlc.WriteFuns.ListWriteFunItem.Count > dataGridViewFunWrite.CurrentCell.RowIndex)
                {
                    _currWriteItem = _allPlc.WriteFuns.ListWriteFunItem[dataGridViewFunWrite.CurrentCell.RowIndex];
                }
                else
                {
                    _currWriteItem = null;
                }
                RefreshFunWrite();

                //数据导出
                dataGridViewDataExportSignal.RowCount = 0;
                dataGridViewDataExportStatVar.RowCount = 0;
                dataGridViewDataExportStatVar.RowCount = _allPlc.ExportParam.ListAdapterVar.Count;
                // Same rule for export variables, which decides what RefreshExportStatVar shows.
                if (dataGridViewDataExportStatVar.CurrentCell != null && _allPlc.ExportParam.ListAdapterVar.Count > dataGridViewDataExportStatVar.CurrentCell.RowIndex)
                {
                    _currVar = _allPlc.ExportParam.ListAdapterVar[dataGridViewDataExportStatVar.CurrentCell.RowIndex];
                }
                else
                {
                    _currVar = null;
                }
                RefreshExportStatVar();

                // _wnd receives the whole model first. The PLC base fields and the status bar text
                // are filled afterwards.
                _wnd.SetValue(_allPlc);
                
                SetValueToControl();
                _isLoading = isLoading;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 获取适配器信息
        /// </summary>
        public void GetAdapterInfo()
        {
            try
            {
                // EndEdit commits any cell still being edited before values are gathered, so an
                // edit in progress is not lost.
                dataGridViewThirdSysInfo.EndEdit();
                dataGridViewFunRead.EndEdit();
                dataGridViewFunWrite.EndEdit();
                dataGridViewDataExportStatVar.EndEdit();
                dataGridViewProtects.EndEdit();

                // The base PLC fields are read from the controls first, then _wnd gathers its own
                // values.
                GetPlcBaseValue();
                _wnd.GetValue(); 
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 填充界面的控件
        /// </summary>
        void SetValueToControl()
        {
            try
            {
                // Resetting each count to 0 and then to the list count rebuilds the protects and
                // third-system grids from _allPlc.
                dataGridViewProtects.RowCount = 0;
                dataGridViewProtects.RowCount = _allPlc.ListProtectItem.Count;
                dataGridViewThirdSysInfo.RowCount = 0;
                dataGridViewThirdSysInfo.RowCount = _allPlc.ListUploadInfo.Count;
                SetPlcBaseValue();
                RefreshBarRightText();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        void RefreshFunRead()
        {
            // Sizes the read-item grid from _currReadFunItem. When it is null the grid stays at
            // zero rows.
            dataGridViewFunReadCollection.RowCount = 0;
            if (_currReadFunItem != null)
            {
                dataGridViewFunReadCollection.RowCount = _currReadFunItem.ListReadItem.Count;
            }
        }
        void RefreshFunWrite()
        {
            // Sizes the write-item grid from _currWriteItem. When it is null the grid stays at
            // zero rows.
            dataGridViewFunWriteCollection.RowCount = 0;
            if (_currWriteItem != null)
            {
                dataGridViewFunWriteCollection.RowCount = _currWriteItem.ListWriteItem.Count;
            }
        }
        void RefreshExportStatVar()
        {
            // Sizes the signal grid from _currVar's read items. When it is null the grid stays at
            // zero rows.
            dataGridViewDataExportSignal.RowCount = 0;
            if (_currVar != null)
            {
                dataGridViewDataExportSignal.RowCount = _currVar.ListReadItem.Count;
            }
        }
        /// <summary>
        /// 设置DataGridView状态
        /// </summary>
        /// <param name="bEnabled"></param>
        void SetDataGridViewEnabled(bool bEnabled)
        {
            try
            {
                // Every protects column other than the index, fill and extra-action columns
                // follows bEnabled: true makes them editable, false makes them read-only.
                int iColCnt = dataGridViewProtects.ColumnCount;
                for (int i = 0; i < iColCnt; i++)
                {
                    DataGridViewColumn col = dataGridViewProtects.Columns[i];
                    if (col != colProtectsIndex && col != colProtectsFill && col != colProtectsExtraAction && col != colProtectsFill)
                    {
                        col.ReadOnly = !bEnabled;
                    }
                }
                iColCnt = dataGridViewThirdSysInfo.ColumnCount;
                for (int i = 0; i < iColCnt; i++)
                {
                    DataGridViewColumn col = dataGridViewThirdSysInfo.Columns[i];
                    // In the third-system grid only the index and fill columns keep their own
                    // ReadOnly setting.
                    if (col != colIndex && col != colFill)
                    {
                        col.ReadOnly = !bEnabled;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// 释放资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on explicit disposal. The base form then releases its
            // own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
