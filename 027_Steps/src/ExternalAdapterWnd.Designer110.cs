/*
 * Backs a virtual-mode grid of upload rows held in _allPlc.ListUploadInfo, and the PLC settings
 * panel that sits beside it. The grid pulls each cell from the list through CellValueNeeded and
 * writes edits back through CellValuePushed. The PLC and level columns are edited through
 * ComboBoxes that are built when editing starts and disposed when it ends. Paste copies clones
 * from the _listCopyUpload buffer into the list, and clear empties both lists. The error-judge
 * logic type chooses which parameter panels are shown and which text boxes carry stored values or
 * defaults. Static helpers walk control trees to clear or enable leaf controls, and check
 * clipboard text against a column's input rules before a paste.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Steps
{
    partial class ExternalAdapterWnd
    {
      

        #region 上下级界面所有DataGridView都会用
        /// <summary>
        /// Overwrites or appends the buffered rows, starting at the current row when bCurrent is
        /// true or just after the last selected row otherwise. The grid's RowCount is then grown to
        /// the list length, and the pasted rows are selected with the caret on the last one. For
        /// example, with selection keys {2,3}, a buffer of 3 and a list of 4 rows: bCurrent=true
        /// gives rows 2..4, so 2 and 3 are overwritten and 4 is appended.
        /// </summary>
        public void PasteAdapterUploadInfo(System.Windows.Forms.DataGridView dataGridView,bool bCurrent=true)
        {
            try
            {
                // Only the keys of the returned map are used, as row indices. Which index counts
                // as "first" or "last" follows the key order that GetSelectRow returns.
                List<int> listRow = NetCommWnd.GetSelectRow(dataGridView,true).Keys.ToList();
                // An empty or null buffer makes the paste a no-op, so nothing in the grid changes.
                if (_listCopyUpload == null || _listCopyUpload.Count <= 0)
                    return;
                List<Common.AdapterUploadInfo> listUploadInfo = _allPlc.ListUploadInfo;
                // With no selected rows the paste begins at row 0, whatever bCurrent is.
                int nFirstRow = 0;//vs用索引
                if (listRow.Count > 0)
                {
                    if (bCurrent)
                        nFirstRow = listRow.First();//第一行就是当前行
                    else
                        nFirstRow = listRow.Last() + 1;//最后一行的下一行
                }
                // nEnd is inclusive, so a buffer of n items fills rows nFirstRow..nFirstRow+n-1.
                int nCount = _listCopyUpload.Count;
                int nEnd = nFirstRow + nCount-1;
                int index = nFirstRow;
                int indexCopy = 0;
                while (index <= nEnd)
                {
                    // Indices inside the list are replaced in place. Past the end, Add appends to
                    // the tail of the list, so the list only grows when the paste runs beyond its
                    // current length.
                    if (listUploadInfo.Count > index)
                        listUploadInfo[index] = _listCopyUpload[indexCopy].Clone();
                    else
                        listUploadInfo.Add(_listCopyUpload[indexCopy].Clone());
                    index = index + 1;
                    indexCopy = indexCopy + 1;
                }
                // In virtual mode RowCount must match the list, or CellValueNeeded is never asked
                // for the new rows.
                dataGridView.RowCount = listUploadInfo.Count;
           
                // Setting CurrentCell before selecting makes the last pasted row the active one.
                // The loop below then adds the whole pasted range to the selection.
                dataGridView.CurrentCell = dataGridView.Rows[nEnd].Cells[0];
                for (int i = nFirstRow; i <= nEnd; i++)
                {
                    dataGridView.Rows[i].Selected = true;
                }
                // Runs the form's text-changed handler so the paste is treated like any other
                // edit.
                txt_TextChanged(dataGridView, new EventArgs());
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Empties the upload list and the copy buffer together, so a later paste returns at once
        /// until something is copied again.
        /// </summary>
        private void MenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                _allPlc.ListUploadInfo.Clear();
                _listCopyUpload.Clear();
                // RowCount 0 drops every virtual row. Without it the grid would keep asking for
                // cells the list no longer holds.
                dataGridViewThirdSysInfo.RowCount =0;
                txt_TextChanged(sender, e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        
        /// <summary>
        /// Virtual-mode supplier: reads the row's AdapterUploadInfo and formats one column of it.
        /// The fill column and any row past the list end are left with no value.
        /// </summary>
        private void dataGridViewThirdSysInfo_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.ColumnIndex == colFill.Index)
                    return;
                if (_allPlc == null)
                    return;
                List<Common.AdapterUploadInfo> listUploadInfo = _allPlc.ListUploadInfo;
                if (e.RowIndex >= listUploadInfo.Count)
                    return;
                Common.AdapterUploadInfo t = listUploadInfo[e.RowIndex];
                if (e.ColumnIndex == colIndex.Index)
                        e.Value = (e.RowIndex+1).ToString();
                else if (e.ColumnIndex == colPlcIndex.Index)
                        e.Value = t.GetPlcString();
                else if (e.ColumnIndex == colLevelNum.Index)
                        e.Value = t.LevelIndex;
                else if (e.ColumnIndex == colExtDevType.Index)
                        e.Value = Common.AdapterEnum.Text(t.ExtDevType);
                else if (e.ColumnIndex == colRunStatus.Index)
                        e.Value = t.RunStatusNum;
                else if (e.ColumnIndex == colRunCode.Index)
                        e.Value = t.RunCode;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Virtual-mode writer: stores an edited cell into the matching AdapterUploadInfo. The
        /// number and fill columns are skipped because they hold no stored data.
        /// </summary>
        private void dataGridViewThirdSysInfo_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                    return;
               
                if (e.ColumnIndex == colIndex.Index || e.ColumnIndex == colFill.Index)
                    return;
                if (_allPlc == null)
                    return;
                List<Common.AdapterUploadInfo> listUploadInfo = _allPlc.ListUploadInfo;
                if (e.RowIndex >= listUploadInfo.Count)
                    return;
                // A null cell value is stored as an empty string, never as null.
                string strValue = string.Empty;
                if (e.Value != null)
                    strValue = e.Value.ToString();
                Common.AdapterUploadInfo t = listUploadInfo[e.RowIndex];
                if (e.ColumnIndex == colPlcIndex.Index)
                    t.SetPlcIndex(strValue);
                else if (e.ColumnIndex == colLevelNum.Index)
                    t.LevelIndex = strValue;
                else if (e.ColumnIndex == colExtDevType.Index)
                    t.ExtDevType =Common.AdapterEnum.GetExternalDevTypes(strValue);
                else if (e.ColumnIndex == colRunStatus.Index)
                    t.RunStatusNum = strValue;
                else if (e.ColumnIndex == colRunCode.Index)
                    t.RunCode = strValue;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

     
        //gridview初始化编辑框
        private void dataGridViewThirdSysInfo_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                DataGridView d = sender as DataGridView;
                // The guard checks _currPlc, but the list that is read below comes from _allPlc.
                if (d == null || _currPlc == null)
                    return;
                DataGridViewCell currCell = d.CurrentCell;
                if (currCell == null)
                    return;
                int nRow = currCell.RowIndex;
                // Rows past the end of the upload list have no item, so they get no custom editor.
                if (nRow >= _allPlc.ListUploadInfo.Count)
                    return;
                int nCol = currCell.ColumnIndex;
                if (nCol != colLevelNum.Index && nCol != colPlcIndex.Index)
                    return;
                if (nCol == colPlcIndex.Index)
                {
                    // Builds "PLC1".."PLCn" from the count of _allPlc.ListPlc. With 3 PLCs the
                    // drop-down holds "", "PLC1", "PLC2", "PLC3".
                    List<string> listPlc = new List<string>();
                    int nPlcCount = _allPlc.ListPlc.Count;
                    for (int i = 0; i < nPlcCount; i++)
                    {
                        listPlc.Add(string.Format("PLC{0}", i + 1));
                    }
                    string strValue = string.Empty;
                    if (currCell.Value != null)
                        strValue = currCell.Value.ToString();
                    _cellPlcComboBox = new ComboBox();
                    _cellPlcComboBox.DropDownStyle = ComboBoxStyle.DropDownList;//不允许自定义输入，只允许选择
                    _cellPlcComboBox.FlatStyle = FlatStyle.Flat;
                    _cellPlcComboBox.Dock = DockStyle.Fill;
                    // The handler is removed before it is added, so it is attached exactly once.
                    _cellPlcComboBox.TextChanged -= cellComboBox_TextChanged;
                    _cellPlcComboBox.TextChanged += cellComboBox_TextChanged;
                    _cellPlcComboBox.SelectedIndexChanged -= cellComboBox_SelectedIndexChanged;
                    _cellPlcComboBox.SelectedIndexChanged += cellComboBox_SelectedIndexChanged;
                    _cellPlcComboBox.Items.Clear();
                    // An empty first entry lets the user clear the PLC choice.
                    _cellPlcComboBox.Items.Add(string.Empty);
                    for (int i = 0; i < nPlcCount; i++)
                    {
                        _cellPlcComboBox.Items.Add(listPlc[i]);
                    }
                    _cellEdit = currCell;
                    // A cell value that matches none of the generated names shows as empty instead
                    // of a stale PLC.
                    if (listPlc.Contains(strValue))
                        _cellPlcComboBox.Text =strValue;
                    else
                        _cellPlcComboBox.Text = string.Empty;
                    // Clearing the panel first leaves only the new ComboBox in the editing area.
                    d.EditingPanel.Controls.Clear();
                    d.EditingPanel.Controls.Add(_cellPlcComboBox);
                }
                else if (nCol == colLevelNum.Index)
                {
                    string strValue = string.Empty;
                    if (currCell.Value != null)
                        strValue = currCell.Value.ToString();
                    Common.AdapterUploadInfo t = _allPlc.ListUploadInfo[nRow];
                    // The level choices depend on the PLC already stored in this row, so the PLC
                    // should be set before a level is picked.
                    List<string> listPlc = _allPlc.LookLevelIndex(t.PlcIndex);
                   
                    _cellLevelComboBox = new ComboBox();
                    _cellLevelComboBox.DropDownStyle = ComboBoxStyle.DropDownList;//不允许自定义输入，只允许选择
                    _cellLevelComboBox.FlatStyle = FlatStyle.Flat;
                    _cellLevelComboBox.Dock = DockStyle.Fill;
                    _cellLevelComboBox.TextChanged -= cellComboBox_TextChanged;
                    _cellLevelComboBox.TextChanged += cellComboBox_TextChanged;
                    _cellLevelComboBox.SelectedIndexChanged -= cellComboBox_SelectedIndexChanged;
                    _cellLevelComboBox.SelectedIndexChanged += cellComboBox_SelectedIndexChanged;
                    _cellLevelComboBox.Items.Clear();
                    int nPlcCount = listPlc.Count;
                    _cellLevelComboBox.Items.Add(string.Empty);
                    for (int i = 0; i < nPlcCount; i++)
                    {
                        _cellLevelComboBox.Items.Add(listPlc[i]);
                    }
                    _cellEdit = currCell;
                    // Unlike the PLC branch, the text is set without first checking it against the
                    // item list.
                    _cellLevelComboBox.Text = strValue;
                    d.EditingPanel.Controls.Clear();
                    d.EditingPanel.Controls.Add(_cellLevelComboBox);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        //gridview编辑框设置
        private void dataGridViewThirdSysInfo_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridView d = sender as DataGridView;
                if (d == null)
                    return;
                if (_cellPlcComboBox != null)
                {
                    // Handlers are detached before Dispose so the disposed ComboBox can raise no
                    // more text or selection events.
                    _cellPlcComboBox.TextChanged -= cellComboBox_TextChanged;
                    _cellPlcComboBox.SelectedIndexChanged -= cellComboBox_SelectedIndexChanged;
                    _cellPlcComboBox.Dispose();
                    _cellPlcComboBox = null;
                    _cellEdit = null;
                    if (d.EditingPanel != null)
                        d.EditingPanel.Controls.Clear();
                }
                if (_cellLevelComboBox != null)
                {
                    _cellLevelComboBox.TextChanged -= cellComboBox_TextChanged;
                    _cellLevelComboBox.SelectedIndexChanged -= cellComboBox_SelectedIndexChanged;
                    _cellLevelComboBox.Dispose();
                    _cellLevelComboBox = null;
                    _cellEdit = null;
                    if (d.EditingPanel != null)
                        d.EditingPanel.Controls.Clear();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Any handler on this event, even an empty one, keeps the grid from showing its default
        /// error dialog, so data errors are silently dropped.
        /// </summary>
        private void dataGridViewThirdSysInfo_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            
        }
     

        private void dataGridViewThirdSysInfo_Scroll(object sender, ScrollEventArgs e)
        {
            
        }
        /// <summary>
        /// Any committed cell change is sent on to txt_TextChanged, the same as a text box edit.
        /// </summary>
        private void dataGridViewThirdSysInfo_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            txt_TextChanged(sender, new EventArgs());
        }
      
       

        /// <summary>
        /// Keeps the logic-type flow panel and each parameter row panel as wide as panelPlcBase
        /// whenever it is resized.
        /// </summary>
        private void panelPlcBase_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                flowLayoutPanelCommErrJudgeLogic.Width = panelPlcBase.Width;
                panelErrMax.Width = panelPlcBase.Width;
                panelStopComTime.Width = panelPlcBase.Width;
                panelStopComErrMax.Width = panelPlcBase.Width;
                panelContinueErrCnt.Width = panelPlcBase.Width;
                panelOfflineTime.Width = panelPlcBase.Width;
                panelNormalTimeLen.Width = panelPlcBase.Width;
                panelOfflineCntInNormalTime.Width = panelPlcBase.Width;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        #region
        /// <summary>
        /// Parses the chosen logic type and shows its parameter panels. When a PLC node is
        /// selected, it writes the type into that PLC's ErrJudgeLogic and reloads the text boxes
        /// from it. It then refreshes the tooltips for the type.
        /// </summary>
        private void comboBoxLogicType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Common.AdapterEnum.LogicTypes t = Common.AdapterEnum.GetLogicTypes(comboBoxLogicType.Text);
                SetLogicTypeControlVisible(t);
                //根据当前是哪个设备赋值
                if (_currPlcNode != null && _currPlcNode.Plc != null && _currPlcNode.Plc.ErrJudgeLogic != null)
                {
                    // The type is stored before SetLogicTypeControlValue runs, because that method
                    // picks which fields to load by item.LogicType.
                    _currPlcNode.Plc.ErrJudgeLogic.LogicType = t;
                    SetLogicTypeControlValue(_currPlcNode.Plc.ErrJudgeLogic);
                }
                 SetToolTip(Common.AdapterEnum.TipText(t));
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Puts the same tip text on the group label, the type label and the combo, so hovering any
        /// of them explains the chosen logic type.
        /// </summary>
        private void SetToolTip(string strTip)
        {
            toolTip1.SetToolTip(lblErrJudge, strTip);
            toolTip1.SetToolTip(lblLogicType, strTip);
            toolTip1.SetToolTip(comboBoxLogicType, strTip);
        }
        /// <summary>
        /// 根据容错逻辑类型设置参数控件的显示
        /// </summary>
        /// <param name="t"></param>
        private void SetLogicTypeControlVisible(Common.AdapterEnum.LogicTypes t)
        {
            if (t == Common.AdapterEnum.LogicTypes.None)
            {
                panelErrMax.Visible = false;
                panelStopComTime.Visible = false;
                panelStopComErrMax.Visible = false;
                panelContinueErrCnt.Visible = false;
                panelOfflineTime.Visible = false;
                panelNormalTimeLen.Visible = false;
                panelOfflineCntInNormalTime.Visible = false;
            }
            else if (t == Common.AdapterEnum.LogicTypes.ContinuousErr)
            {
                panelErrMax.Visible = true;
                panelStopComTime.Visible = false;
                panelStopComErrMax.Visible = false;
                panelContinueErrCnt.Visible = false;
                panelOfflineTime.Visible = false;
                panelNormalTimeLen.Visible = false;
                panelOfflineCntInNormalTime.Visible = false;
            }
            else if (t == Common.AdapterEnum.LogicTypes.PauseComm)
            {
                panelErrMax.Visible =false;
                panelStopComTime.Visible = true;
                panelStopComErrMax.Visible = true;
                panelContinueErrCnt.Visible = false;
                panelOfflineTime.Visible = false;
                panelNormalTimeLen.Visible = false;
                panelOfflineCntInNormalTime.Visible = false;
            }
            else if (t == Common.AdapterEnum.LogicTypes.OfflineTimeout)
            {
                panelErrMax.Visible = false;
                panelStopComTime.Visible = false;
                panelStopComErrMax.Visible = false;
                panelContinueErrCnt.Visible = true;
                panelOfflineTime.Visible = true;
                panelNormalTimeLen.Visible = true;
                panelOfflineCntInNormalTime.Visible = true;
            }
        }
        /// <summary>
        /// Loads the text boxes for the item's logic type from its matching sub-object. Every other
        /// box is reset to its fixed default (10, 200, 3, 4, 10, 20, 3, in field order), so hidden
        /// panels never keep a value left from a different PLC.
        /// </summary>
        private void SetLogicTypeControlValue(Common.CommErrJudgeLogic item)
        {
            try
            {

                Common.AdapterEnum.LogicTypes t = item.LogicType;
                if (t == Common.AdapterEnum.LogicTypes.None)
                {
                    txtErrMax.Text = "10";
                    txtStopComTime.Text = "200";
                    txtStopComErrMax.Text = "3";
                    txtContinueErrCnt.Text = "4";
                    txtOfflineTime.Text = "10";
                    txtNormalTimeLen.Text = "20";
                    txtOfflineCntInNormalTime.Text = "3";
                }
                else if (t == Common.AdapterEnum.LogicTypes.ContinuousErr)
                {
                    // The value is read from item.ContinuousErr, so that sub-object must be
                    // non-null when this type is chosen. Otherwise the exception is caught and
                    // logged, and the remaining boxes keep their old text.
                    txtErrMax.Text = item.ContinuousErr.CommErrMax;
                    txtStopComTime.Text = "200";
                    txtStopComErrMax.Text = "3";
                    txtContinueErrCnt.Text = "4";
                    txtOfflineTime.Text = "10";
                    txtNormalTimeLen.Text = "20";
                    txtOfflineCntInNormalTime.Text = "3";
                }
                else if (t == Common.AdapterEnum.LogicTypes.PauseComm)
                {
                    txtErrMax.Text = "10";
                    txtStopComTime.Text = item.PauseComm.PauseCommTime;
                    txtStopComErrMax.Text = item.PauseComm.PauseCommErrNumMax;
                    txtContinueErrCnt.Text = "4";
                    txtOfflineTime.Text = "10";
                    txtNormalTimeLen.Text = "20";
                    txtOfflineCntInNormalTime.Text = "3";
                }
               
                else if (t == Common.AdapterEnum.LogicTypes.OfflineTimeout)
                {
                    txtErrMax.Text = "10";
                    txtStopComTime.Text = "200";
                    txtStopComErrMax.Text = "3";
                    txtContinueErrCnt.Text = item.OfflineTimeout.ContinueErrCnt;
                    txtOfflineTime.Text = item.OfflineTimeout.OfflineTime;
                    txtNormalTimeLen.Text = item.OfflineTimeout.NormalTimeLen;
                    txtOfflineCntInNormalTime.Text = item.OfflineTimeout.OfflineCntInNormalTime;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// The reverse of SetLogicTypeControlValue: it copies the visible boxes of the active type
        /// into the item's sub-object and resets the other boxes to the same defaults. For None
        /// nothing is written to the item, and every box is reset.
        /// </summary>
        private void GetLogicTypeControlValue(Common.CommErrJudgeLogic item)
        {
            try
            {

                Common.AdapterEnum.LogicTypes t = item.LogicType;
                if (t == Common.AdapterEnum.LogicTypes.None)
                {
                    txtErrMax.Text = "10";
                    txtStopComTime.Text = "200";
                    txtStopComErrMax.Text = "3";
                    txtContinueErrCnt.Text = "4";
                    txtOfflineTime.Text = "10";
                    txtNormalTimeLen.Text = "20";
                    txtOfflineCntInNormalTime.Text = "3";
                }
                else if (t == Common.AdapterEnum.LogicTypes.ContinuousErr)
                {
                    // Values are stored as raw text. No parsing or range check is done here.
                    item.ContinuousErr.CommErrMax = txtErrMax.Text;
                    txtStopComTime.Text = "200";
                    txtStopComErrMax.Text = "3";
                    txtContinueErrCnt.Text = "4";
                    txtOfflineTime.Text = "10";
                    txtNormalTimeLen.Text = "20";
                    txtOfflineCntInNormalTime.Text = "3";
                }
                else if (t == Common.AdapterEnum.LogicTypes.PauseComm)
                {
                    txtErrMax.Text = "10";
                    item.PauseComm.PauseCommTime = txtStopComTime.Text;
                    item.PauseComm.PauseCommErrNumMax = txtStopComErrMax.Text;
                    txtContinueErrCnt.Text = "4";
                    txtOfflineTime.Text = "10";
                    txtNormalTimeLen.Text = "20";
                    txtOfflineCntInNormalTime.Text = "3";
                }
                else if (t == Common.AdapterEnum.LogicTypes.OfflineTimeout)
                {
                    txtErrMax.Text = "10";
                    txtStopComTime.Text = "200";
                    txtStopComErrMax.Text = "3";
                    item.OfflineTimeout.ContinueErrCnt = txtContinueErrCnt.Text;
                    item.OfflineTimeout.OfflineTime = txtOfflineTime.Text;
                    item.OfflineTimeout.NormalTimeLen = txtNormalTimeLen.Text ;
                    item.OfflineTimeout.OfflineCntInNormalTime = txtOfflineCntInNormalTime.Text ;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
       
        /// <summary>
        /// Recursively blanks leaf controls: ComboBox and TextBox text is set to empty, and a
        /// DataGridView gets zero rows. Any control that has children is descended into and is not
        /// cleared itself. Other leaf types are left as they are.
        /// </summary>
        public static void ClearControlValue(Control controlItem)
        {
            try
            {
                //可以把文本控件全部找到，进行赋值
                if (controlItem.Controls != null && controlItem.Controls.Count > 0)
                {
                    foreach (Control c in controlItem.Controls)
                    {
                        if (c.Controls != null && c.Controls.Count > 0)
                        {
                            ClearControlValue(c);
                        }
                        else
                        {
                            if (c is ComboBox)
                            {
                                c.Text = string.Empty;
                            }
                            else if (c is TextBox)
                            {
                                c.Text =string.Empty;
                            }
                            else if (c is DataGridView)
                            {
                                (c as DataGridView).RowCount = 0;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Recursively sets Enabled on leaf controls only. Containers are descended into and keep
        /// their own state. Check boxes, labels (standard and DotNetBar) and grids are skipped, so
        /// they stay usable or readable whatever bEnabled is.
        /// </summary>
        public static void SetControlEnable(Control controlItem,bool bEnabled)
        {
            try
            {
                //可以把文本控件全部找到，进行赋值
                if (controlItem.Controls != null && controlItem.Controls.Count > 0)
                {
                    foreach (Control c in controlItem.Controls)
                    {
                        if (c.Controls != null && c.Controls.Count > 0)
                        {
                            SetControlEnable(c, bEnabled);
                        }
                        else
                        {
                            if (!(c is CheckBox) && !(c is DevComponents.DotNetBar.Controls.CheckBoxX) && !(c is Label) && !(c is DevComponents.DotNetBar.LabelX) && !(c is DataGridView))
                                c.Enabled = bEnabled;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Checks one string against a LimitTextBox input type. Numeric types also get a final
        /// dMin..dMax range test, while String, IP, RegEx and the character-set types skip it. Any
        /// exception, such as a null val, is logged and counted as invalid.
        /// </summary>
        public static bool IsValid(string val, CommonCtrl.LimitTextBox.InputType textInputType, string regexValue, double dMin, double dMax)
        {
            try
            {
                // ForbidChar: regexValue is a set of banned characters. One hit rejects, so "a-b"
                // fails against "-".
                if (textInputType == CommonCtrl.LimitTextBox.InputType.ForbidChar)
                {
                    for (int i = 0; i < regexValue.Length; i++)
                    {
                        if (val.IndexOf(regexValue.Substring(i, 1)) >= 0)
                             return false;
                    }
                    return true;
                }
                // LimitChar: every character of val must appear in regexValue. An empty val passes
                // because the loop never runs.
                if (textInputType == CommonCtrl.LimitTextBox.InputType.LimitChar)
                {
                    for (int i = 0; i < val.Length; i++)
                    {
                        if (regexValue.IndexOf(val.Substring(i,1)) < 0)
                            return false;
                    }
                    return true;
                }
                string strRegex = string.Empty;
                switch (textInputType)
                {
                    case CommonCtrl.LimitTextBox.InputType.String:
                        return true;
                    case CommonCtrl.LimitTextBox.InputType.SignDecimal:
                        double dValue1 = 0;
                        // A lone "-" is accepted as a partial negative entry and counts as 0.
                        if (val != "-")
                        {
                            if (!double.TryParse(val, out dValue1))
                                return false;
                        }
                        break;
                    case CommonCtrl.LimitTextBox.InputType.Decimal:
                        double dValue2 = 0;
                        if (!double.TryParse(val, out dValue2))
                            return false;
                        // Decimal rejects negatives, so "-0.5" fails even when dMin would allow
                        // it.
                        if (dValue2 < 0)
                            return false;
                        break;
                    case CommonCtrl.LimitTextBox.InputType.SignInteger:
                        double dValue3 = 0;
                        if (val != "-")
                        {
                            if (!double.TryParse(val, out dValue3))
                                return false;
                        }
                        // The double range check comes before long.TryParse. "1.5" passes the
                        // double parse but is then rejected because it is not an integer.
                        if (dValue3 > System.Int64.MaxValue)
                            return false;
                        if (dValue3 < System.Int64.MinValue)
                            return false;
                        long lValue;
                        if (val != "-")
                        {
                            if (!long.TryParse(val, out lValue))
                                return false;
                        }

                        break;
                    case CommonCtrl.LimitTextBox.InputType.Integer:
                        double dValue4 = 0;
                        if (!double.TryParse(val, out dValue4))
                            return false;
                        if (dValue4 > System.Int64.MaxValue)
                            return false;
                        if (dValue4 < System.Int64.MinValue)
                            return false;
                        ulong ulValue;
                        // Parsing as ulong rejects any minus sign, so "-3" fails here even though
                        // it is inside the Int64 range.
                        if (!ulong.TryParse(val, out ulValue))
                            return false;
                        break;

                    case CommonCtrl.LimitTextBox.InputType.NonzeroAndNegativeInteger:
                        double dValue5 = 0;
                        if (!double.TryParse(val, out dValue5))
                            return false;
                        if (dValue5 > System.Int64.MaxValue)
                            return false;
                        if (dValue5 < System.Int64.MinValue)
                            return false;
                        ulong dValue=0;
                        if (!ulong.TryParse(val, out dValue))
                            return false;
                        // Like Integer, but 0 is also rejected, so only positive whole numbers
                        // pass.
                        if (dValue == 0)
                            return false;
                        break;
                    case CommonCtrl.LimitTextBox.InputType.IP:
                        // At most four dot-separated parts, each blank or 0..255. Blank parts are
                        // skipped, so partial input such as "192.168." passes, while "1.2.3.4.5"
                        // and "300" fail.
                        string[] listData = val.Split('.');
                        if (listData.Count() > 4)
                            return false;
                        uint itemValue = 0;
                        foreach (string strValue in listData)
                        {
                            if (string.IsNullOrWhiteSpace(strValue))
                                continue;
                            if (!uint.TryParse(strValue, out itemValue))
                                return false;
                            if (itemValue > 255)
                                return false;
                        }
                        break;
                    case CommonCtrl.LimitTextBox.InputType.RegEx:
                        strRegex = regexValue;
                        // IsMatch is not anchored unless the pattern itself is, so a match on any
                        // substring is enough.
                        if (!System.Text.RegularExpressions.Regex.IsMatch(val, strRegex))
                            return false;
                        break;

                }
                // Shared range test for the numeric types. For example, val "15" with dMin 0 and
                // dMax 10 returns false. "-" is tested as 0, so it fails when dMin is above 0.
                if (textInputType == CommonCtrl.LimitTextBox.InputType.SignDecimal || textInputType == CommonCtrl.LimitTextBox.InputType.Decimal ||
                    textInputType == CommonCtrl.LimitTextBox.InputType.SignInteger || textInputType == CommonCtrl.LimitTextBox.InputType.Integer || textInputType == CommonCtrl.LimitTextBox.InputType.NonzeroAndNegativeInteger)
                {
                    double dValue = 0;
                    if (val != "-")
                    {
                        if (!double.TryParse(val, out dValue))
                            return false;
                    }
                   
                    if (dValue > dMax)
                        return false;
                    if (dValue < dMin)
                        return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// 判断粘贴板文本能否粘贴到配置列
        /// </summary>
        /// <param name="colDst"></param>
        /// <returns></returns>
        public static bool IsAllowColPaste(DataGridViewColumn colDst)
        {
            try
            {
                string strCopy = Clipboard.GetText();
                if (string.IsNullOrWhiteSpace(strCopy))
                    return false;
                // Each line is checked as one whole value, so a line holding tabs from a
                // multi-column copy is tested as a single string.
                List<string> listRow = strCopy.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList ();
                if (colDst is CommonCtrl.DataGridViewLimitTextBoxColumn)
                {
                    CommonCtrl.DataGridViewLimitTextBoxColumn col = colDst as CommonCtrl.DataGridViewLimitTextBoxColumn;
                    CommonCtrl.LimitTextBox.InputType t = col.TextInputType;
                    string strRegexValue = col.RegexValue;
                    double dMin= col.Min;
                    double dMax = col.Max;
                    foreach (string strRowDataItem in listRow)
                    {
                        if (!IsValid(strRowDataItem, t, strRegexValue, dMin, dMax))
                        {
                            return false;
                        }
                    }
                }
                else if (colDst is DataGridViewComboBoxColumn)
                {
                    DataGridViewComboBoxColumn dCmb = colDst as DataGridViewComboBoxColumn;
                    List<string> listItem = new List<string>();
                    foreach (object objItem in dCmb.Items)
                    {
                        listItem.Add(objItem.ToString());
                    }
                    foreach (string strRowDataItem in listRow)
                    {
                        // Lines must equal an item's ToString() exactly, with case and spaces
                        // significant.
                        if (!listItem.Contains(strRowDataItem))
                            return false;
                    }
                }
                else if (colDst is DataGridViewCheckBoxColumn)
                {
                    List<string> listItem = new List<string>();
                    listItem.Add("true");
                    listItem.Add("false");
                    foreach (string strRowDataItem in listRow)
                    {
                        // Only true/false are accepted, in any letter case, because of ToLower.
                        // For example "TRUE" passes and "1" fails.
                        if (!listItem.Contains(strRowDataItem.ToLower()))
                            return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Puts the settings panel into its new-PLC state: the default protocol, network, client,
        /// device address 1 and ContinuousErr with its limit box at 10. The panels and tooltip are
        /// synced to that type, and then _wnd resets its own controls if it exists.
        /// </summary>
        private void SetPlcBaseDefaultCtrolValue()
        {
            try {
                comboBoxProtoType.Text = Common.AdapterEnum.Text(Common.AdapterEnum.ProtocolTypes.NO);
                comboBoxComType.Text = Common.AdapterEnum.Text(Common.AdapterEnum.CommTypes.Network);
                comboBoxCSType.Text = Common.AdapterEnum.Text(Common.AdapterEnum.Types.Client);
                txtDevAddr.Text = "1";
                // Visibility and tooltip are set directly here because assigning Text alone leaves
                // them to whatever the combo's change handler does.
                Common.AdapterEnum.LogicTypes t = Common.AdapterEnum.LogicTypes.ContinuousErr;
                comboBoxLogicType.Text = Common.AdapterEnum.Text(t);
                SetToolTip(Common.AdapterEnum.TipText(t));
                SetLogicTypeControlVisible(t);
                txtErrMax.Text = "10";
                if (_wnd != null)
                    _wnd.ResetCtrolValue();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 通信设置：通信类型、通信方式、容错处理、容错参数
        /// PLC基础：协议、通信方式、状态采集
        /// </summary>
        private void SetPlcBaseValue()
        {
          
            // Fills the settings panel from the selected PLC node, or blanks it and applies the
            // defaults when no PLC is selected.
            try
            {
                if (_currPlcNode == null || _currPlcNode.Plc == null)
                {
                    // The panel is cleared before the defaults are set. In the other order the
                    // recursive clear would wipe the defaults again.
                    ClearControlValue(panel1);
                    SetPlcBaseDefaultCtrolValue();
                    return;
                }
                comboBoxProtoType.Text = Common.AdapterEnum.Text(_currPlcNode.Plc.ProtoType);
                comboBoxComType.Text = Common.AdapterEnum.Text(_currPlcNode.Plc.CommType);
                comboBoxCSType.Text = Common.AdapterEnum.Text(_currPlcNode.Plc.Type);
                txtIP.Text = _currPlcNode.Plc.Ip;
                txtPort.Text = _currPlcNode.Plc.Port;
                txtDevAddr.Text = _currPlcNode.Plc.DevAddr;
                txtFrameCommInterval.Text = _currPlcNode.Plc.FrameCommInterval;
                txtCommTimeout.Text = _currPlcNode.Plc.CommTimeout;
                txtRepeactReadNum.Text = _currPlcNode.Plc.RepeatReadNum;
                // Remark and the ErrJudgeLogic null check read this._currPlc, while the other
                // values come from _currPlcNode.Plc.
                txtPlcRemark.Text = this._currPlc.Remark;
                
                Common.AdapterEnum.LogicTypes t = Common.AdapterEnum.LogicTypes.ContinuousErr;
                if (this._currPlc.ErrJudgeLogic != null)
                {
                    t = _currPlcNode.Plc.ErrJudgeLogic.LogicType;
                    comboBoxLogicType.Text = Common.AdapterEnum.Text(t);
                    SetToolTip(Common.AdapterEnum.TipText(t) );
                    SetLogicTypeControlVisible(t);
                    this.SetLogicTypeControlValue(_currPlcNode.Plc.ErrJudgeLogic);
                }
                else
                {
                    comboBoxLogicType.Text = Common.AdapterEnum.Text(t);
                    SetToolTip(Common.AdapterEnum.TipText(t));
                    SetLogicTypeControlVisible(t);
                    txtErrMax.Text = "10";
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        
        #endregion
    }
}
