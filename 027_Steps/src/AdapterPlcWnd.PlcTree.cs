/*
 * Edits the adapter's PLC list through a tree: advTree1 holds one PlcNodeEx per entry in
 * _allPlc.ListPlc, and _currNode marks the entry whose settings the panels show. Load builds the
 * embedded child editor windows and then fills the tree. Whenever a different node becomes
 * current, SetFunType runs if the protocol type changed, then SetCurrNode reloads every panel. The
 * context menu edits ListPlc directly, keeps a cloned copy buffer in _copyPlc, rebuilds or patches
 * the tree, and raises ValueChangedEvent, PlcChangedEvent or DeleteElementEvent. _isLoading is the
 * shared flag that mutes change notifications while code, not the user, is filling controls.
 */
using System;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Common;
using CommonCtrl;

namespace Steps
{
    public partial class AdapterPlcWnd : Form
    {
        #region 窗口事件
        private void AdapterPlcWnd_Load(object sender, EventArgs e)
        {
            try
            {
                // The child windows must exist before the tree is filled, because selecting the
                // first node reloads panels that include them.
                InitWnd();

                RefreshPlcNode();
                // _isLoading is cleared only after the first fill, so the relays and
                // Control_TextChanged forward edits from then on and not for the initial load.
                _isLoading = false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void AdapterPlcWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void AdapterPlcWnd_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Each child window gets the same handlers that InitWnd subscribed, so after
                // closing none of them still holds delegates that point back to this form.
                if (_writeCustomWnd != null)
                {
                    _writeCustomWnd.ValueChangedEvent -= ValueChanged;
                    _writeCustomWnd.ElementChangedEvent -= ElementValueChanged;
                    _writeCustomWnd.DeleteElementEvent -= DeleteElement;
                }

                if (_writeSpcWnd != null)
                {
                    _writeSpcWnd.ValueChangedEvent -= ValueChanged;
                    _writeSpcWnd.ElementChangedEvent -= ElementValueChanged;
                    _writeSpcWnd.DeleteElementEvent -= DeleteElement;
                }

                if (_ledCustomWnd != null)
                {
                    _ledCustomWnd.ValueChangedEvent -= ValueChanged;
                }

                if (_ledSpcWnd != null)
                {
                    _ledSpcWnd.ValueChangedEvent -= ValueChanged;
                }

                if (_tempFollowCustomWnd != null)
                {
                    _tempFollowCustomWnd.ValueChangedEvent -= ValueChanged;
                }

                if (_tempFollowSpcWnd != null)
                {
                    _tempFollowSpcWnd.ValueChangedEvent -= ValueChanged;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Replaces the whole data set, then rebuilds the tree and reloads the panels for the new
        /// current entry.
        /// </summary>
        public void SetValue(AdapterInfo allPlc)
        {
            try
            {
                _allPlc = allPlc;


                // Both temperature-follow editors keep their own AllPlc reference, so they must be
                // given the new object or they would keep reading the previous list.
                _tempFollowCustomWnd.AllPlc = _allPlc;
                _tempFollowSpcWnd.AllPlc = _allPlc;
                RefreshPlcNode();
                SetCurrNode();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Fills every panel from the current entry, section by section: read protocol display,
        /// read values, write, LED and temperature follow.
        /// </summary>
        public void SetCurrNode()
        {
            try
            {
                //重置
                _isLoading = true;
                // The control changes made while filling would otherwise reach ValueChanged,
                // ElementValueChanged or Control_TextChanged and be reported as user edits.
                SetReadProtoTypeDisplay();
                SetPlcReadValue();
                SetPlcWriteValue();
                SetLedValue();
                SetTempFollowValue();
                _isLoading = false;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        //获取控件信息到list变量中
        public void GetValue()
        {
            try
            {
                //结束编辑，使编辑中的值更新到变量
                dataGridViewMsg.EndEdit();
                // EndEdit commits a cell still being edited into the grid's value, so a value
                // typed but not yet confirmed is not lost when the settings are read.
                dataGridViewTriColorLightInfo.EndEdit();
                dataGridViewAuxChlFollowTempInfo.EndEdit();

                // Every embedded editor is asked to commit its pending edits too, even though the
                // read step below is the only collection step called here.
                if (_writeCustomWnd != null)
                {
                    _writeCustomWnd.EndEdit();
                }

                if (_writeSpcWnd != null)
                {
                    _writeSpcWnd.EndEdit();
                }

                if (_ledCustomWnd != null)
                {
                    _ledCustomWnd.EndEdit();
                }

                if (_ledSpcWnd != null)
                {
                    _ledSpcWnd.EndEdit();
                }

                if (_tempFollowCustomWnd != null)
                {
                    _tempFollowCustomWnd.EndEdit();
                }

                if (_tempFollowSpcWnd != null)
                {
                    _tempFollowSpcWnd.EndEdit();
                }

                //读取设置
                GetPlcReadValue();

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Points the existing tree node at index nIndex to a new AdapterPlc without rebuilding the
        /// tree, so the other nodes and the selection are kept.
        /// </summary>
        private void SetPlcNodeValue(int nIndex,AdapterPlc plc)
        {
            try
            {
                // An index beyond the node count, or a node that is not a PlcNodeEx, is ignored
                // silently rather than raising an error.
                if (advTree1 == null || advTree1.Nodes == null ||
                    advTree1.Nodes.Count <= nIndex)
                {
                    return;
                }
                PlcNodeEx pNode = advTree1.Nodes[nIndex] as PlcNodeEx;
                if (pNode == null)
                {
                    return;
                }

                pNode.Plc = plc;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        //刷新PLC结点内容
        private void RefreshPlcNode()
        {
            try
            {
                // Each refresh creates new node objects, so a _currNode kept from before never
                // equals any of them, and the next selection always counts as a change.
                advTree1.Nodes.Clear();

                int nPlcCount = _allPlc.ListPlc.Count;
                for (int i = 0; i < nPlcCount; i++)
                {
                    PlcNodeEx node = new PlcNodeEx();
                    node.Plc = _allPlc.ListPlc[i];

                    // The label comes from the entry and its list position, so labels are rebuilt
                    // here whenever entries are inserted or removed.
                    node.Text = node.Plc.GetTextName(i);
                    node.ImageIndex = 0;
                    advTree1.Nodes.Add(node);
                }

                // The read panel follows the edit mode only while at least one entry exists; with
                // an empty list it is always disabled.
                if (nPlcCount > 0)
                {
                    ExternalAdapterWnd.SetControlEnable(panelRead, _enableEdit);
                }
                else
                {
                    ExternalAdapterWnd.SetControlEnable(panelRead, false);
                }

                if (nPlcCount > 0)
                {
                    // Selecting index 0 is how the first entry reaches the selection handler,
                    // which sets _currNode and reloads the panels.
                    advTree1.SelectedIndex = 0;
                }
                else
                {
                    //此时没有选中的下位机了
                    _currNode = null;
                    // With no entries left, subscribers get a null node so they can drop whatever
                    // they were showing for the old selection.
                    if (PlcChangedEvent != null)
                    {
                        PlcChangedEvent(null);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        //初始化窗口
        private void InitWnd()
        {
            try
            {
                //写数据窗口
                this._writeCustomWnd = new WriteCustomMsgWnd();
                // A Form must have TopLevel set to false before it can be added to another
                // control's Controls collection; WinForms rejects a top-level form as a child.
                this._writeCustomWnd.TopLevel = false;
                _writeCustomWnd.EnableEdit = _enableEdit;
                this._writeCustomWnd.Show();
                this._writeCustomWnd.Dock = DockStyle.Fill;
                this._writeCustomWnd.ValueChangedEvent += this.ValueChanged;
                this._writeCustomWnd.ElementChangedEvent += this.ElementValueChanged;
                this._writeCustomWnd.DeleteElementEvent += DeleteElement;
                this.panelWriteBody.Controls.Add(_writeCustomWnd);

                // The specify variants are created, shown and subscribed like the custom ones but
                // are not placed into a panel here.
                this._writeSpcWnd = new WriteSpecifyMsgWnd();
                this._writeSpcWnd.TopLevel = false;
                _writeSpcWnd.EnableEdit = _enableEdit;
                this._writeSpcWnd.Show();
                this._writeSpcWnd.Dock = DockStyle.Fill;
                this._writeSpcWnd.ValueChangedEvent += this.ValueChanged;
                this._writeSpcWnd.ElementChangedEvent += this.ElementValueChanged;
                this._writeSpcWnd.DeleteElementEvent += DeleteElement;

                this._ledCustomWnd = new LedCustomInfoWnd();
                this._ledCustomWnd.TopLevel = false;
                _ledCustomWnd.EnableEdit = _enableEdit;
                this._ledCustomWnd.Show();
                this._ledCustomWnd.Dock = DockStyle.Fill;
                this._ledCustomWnd.ValueChangedEvent += this.ValueChanged;
                this.panelTriColor2.Controls.Add(_ledCustomWnd);

                this._ledSpcWnd = new LedSpecifyInfoWnd();
                this._ledSpcWnd.TopLevel = false;
                _ledSpcWnd.EnableEdit = _enableEdit;
                this._ledSpcWnd.Show();
                this._ledSpcWnd.Dock = DockStyle.Fill;
                this._ledSpcWnd.ValueChangedEvent += this.ValueChanged;

                this._tempFollowCustomWnd = new TempFollowCustomInfoWnd();
                this._tempFollowCustomWnd.TopLevel = false;
                _tempFollowCustomWnd.EnableEdit = _enableEdit;
                // The temperature-follow editors get the whole adapter data set and not just one
                // entry, and SetValue later refreshes that reference.
                this._tempFollowCustomWnd.AllPlc = _allPlc;
                this._tempFollowCustomWnd.Show();
                this._tempFollowCustomWnd.Dock = DockStyle.Fill;
                this._tempFollowCustomWnd.ValueChangedEvent += this.ValueChanged;
                this.panelFolTemp2.Controls.Add(_tempFollowCustomWnd);

                this._tempFollowSpcWnd = new TempFollowSpecifyInfoWnd();
                this._tempFollowSpcWnd.TopLevel = false;
                _tempFollowSpcWnd.EnableEdit = _enableEdit;
                this._tempFollowSpcWnd.AllPlc = _allPlc;
                this._tempFollowSpcWnd.Show();
                this._tempFollowSpcWnd.Dock = DockStyle.Fill;
                this._tempFollowSpcWnd.ValueChangedEvent += this.ValueChanged;

                // Grids start editable, so they only need changing when editing is turned off.
                if (!_enableEdit)
                {
                    SetDataGridViewEnabled(_enableEdit);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        #endregion

        #region PLC列表菜单事件
        //下位机列表菜单显示
        private void MenuStripPlc_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // With editing off or no data loaded, the menu is cancelled and does not open at
                // all.
                if (!_enableEdit || _allPlc == null)
                {
                    e.Cancel = true;
                    return;
                }
                if (_allPlc.ListPlc.Count == 0)
                {
                    PlcMenuItemDelete.Enabled = false;
                    PlcMenuItemClear.Enabled = false;
                }
                else
                {
                    PlcMenuItemDelete.Enabled = true;
                    PlcMenuItemClear.Enabled = true;
                }

                if (_copyPlc == null)
                {
                    PlcMenuItemPaste.Enabled = false;
                    PlcMenuItemNextLine.Enabled = false;
                }
                else
                {
                    // Paste overwrites the current entry, so it needs a selected node;
                    // replace-next can work with none selected because it then targets index 0.
                    PlcMenuItemPaste.Enabled = _currNode == null ? false : true;
                    PlcMenuItemNextLine.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        //添加
        private void PlcMenuItemAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // With no current entry the index is -1, so the new entry is inserted at position
                // 0; with the third entry (index 2) current it goes in at index 3.
                int nCurrIndex = -1;
                if (_currNode != null)
                {
                    nCurrIndex = _currNode.Index;
                }

                AddAdapterPlcWnd addWnd = new AddAdapterPlcWnd();
                if (addWnd.ShowDialog() == DialogResult.OK)
                {
                    _allPlc.ListPlc.Insert(nCurrIndex + 1, addWnd.Plc);
                    // The rebuild first selects index 0, and then the new entry is selected, which
                    // makes it the current one.
                    RefreshPlcNode();
                    advTree1.SelectedIndex = nCurrIndex + 1;

                    if (ValueChangedEvent != null)
                    {
                        ValueChangedEvent();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        //删除
        private void PlcMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (_currNode == null)
                {
                    return;
                }

                // The current entry is removed by its position in the tree, which matches its
                // position in ListPlc because RefreshPlcNode builds nodes in list order.
                _allPlc.ListPlc.RemoveAt(_currNode.Index);
                RefreshPlcNode();
                advTree1.SelectedIndex = 0;

                if (ValueChangedEvent != null)
                {
                    ValueChangedEvent();
                }
                if (DeleteElementEvent != null)
                {
                    DeleteElementEvent();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        //复制
        private void PlcMenuItemCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (_currNode == null)
                {
                    return;
                }

                // The host window gathers its adapter info before the clone is taken, so whatever
                // that step writes into the current entry is part of the copy.
                if (this.ParentForm != null && this.ParentForm is ExternalAdapterWnd)
                {
                    ExternalAdapterWnd pWnd = this.ParentForm as ExternalAdapterWnd;
                    if (pWnd != null)
                    {
                        pWnd.GetAdapterInfo();
                    }
                }
                // The copy buffer holds a clone, so later edits to the source entry do not change
                // what will be pasted.
                _copyPlc = _currNode.Plc.Clone();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        //粘贴
        private void PlcMenuItemPaste_Click(object sender, EventArgs e)
        {
            try
            {
                if (_currNode == null || _copyPlc == null)
                {
                    return;
                }

                // The old entry is kept only to compare protocol types after it has been replaced.
                AdapterPlc plcOld = _currNode.Plc;

                // Each paste stores a fresh clone, so pasting twice never leaves two list slots
                // sharing one object with the buffer.
                _allPlc.ListPlc[_currNode.Index] = _copyPlc.Clone();

                bool bProtoChg = false;
                if (plcOld.ProtoType != _copyPlc.ProtoType)
                {
                    bProtoChg = true;
                }

                // The node is pointed at the new list object; otherwise it would still reference
                // the entry that was just replaced.
                _currNode.Plc = _allPlc.ListPlc[_currNode.Index];

                // The function-type setup depends on the protocol type, so it is only rerun when
                // the pasted entry's protocol differs from the one it replaced.
                if(bProtoChg)
                {
                    //设置功能类型
                    SetFunType();
                }
                
                // SetCurrNode runs even when the current node did not change, because its data
                // did.
                SetCurrNode();
                
                if (PlcChangedEvent != null)
                {
                    PlcChangedEvent(_currNode);
                }

                if (ValueChangedEvent != null)
                {
                    ValueChangedEvent();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        //替换下一项
        private void PlcMenuItemNextLine_Click(object sender, EventArgs e)
        {
            try
            {
                if (_copyPlc == null)
                {
                    return;
                }
                // The target is the slot after the current entry, or index 0 when nothing is
                // selected; since the current index is at most Count - 1, nIndex never goes beyond
                // Count.
                int nIndex = 0;
                if (_currNode!=null)
                {
                    nIndex = _currNode.Index + 1;
                }

                // An existing slot is overwritten and only that node's entry is swapped; with 3
                // entries and index 0 current, index 1 is replaced.
                if (_allPlc.ListPlc.Count > nIndex)
                {
                    _allPlc.ListPlc[nIndex] = _copyPlc.Clone();
                    SetPlcNodeValue(nIndex, _allPlc.ListPlc[nIndex]);
                    advTree1.SelectedIndex = nIndex;

                    if (ValueChangedEvent != null)
                    {
                        ValueChangedEvent();
                    }
                }
                else
                {
                    // When the target is one past the end it is appended; with 3 entries and index
                    // 2 current, the clone is inserted at index 3 and the tree is rebuilt to add
                    // its node.
                    _allPlc.ListPlc.Insert(nIndex, _copyPlc.Clone());
                    RefreshPlcNode();
                    advTree1.SelectedIndex = nIndex;

                    if (ValueChangedEvent != null)
                    {
                        ValueChangedEvent();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        //清除
        private void PlcMenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                if (_allPlc.ListPlc.Count <= 0)
                {
                    return;
                }

                // Subscribers are notified before the list is cleared, so at that moment the list
                // still holds the old entries.
                if (ValueChangedEvent != null)
                {
                    ValueChangedEvent();
                }
                _allPlc.ListPlc.Clear();
                advTree1.Nodes.Clear();
                _currNode = null;
                // The copy buffer is dropped along with the list, so after a clear both Paste and
                // replace-next are disabled until something is copied again.
                _copyPlc = null;

                if (PlcChangedEvent != null)
                {
                    PlcChangedEvent(null);
                }
                // The read panel is disabled here directly because the tree is cleared without
                // going through RefreshPlcNode.
                ExternalAdapterWnd.SetControlEnable(panelRead, false);
                if (DeleteElementEvent != null)
                {
                    DeleteElementEvent();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The three relays forward child-window events to this form's subscribers, except while
        /// _isLoading is set during a programmatic fill.
        /// </summary>
        private void ValueChanged()
        {
            if (!_isLoading && ValueChangedEvent != null)
            {
                ValueChangedEvent();
            }
        }
        private void ElementValueChanged()
        {
            if (!_isLoading && ElementChangedEvent != null)
            {
                ElementChangedEvent();
            }
        }
        private void DeleteElement()
        {
            if (!_isLoading && DeleteElementEvent != null)
            {
                DeleteElementEvent();
            }
        }
        #endregion

        /// <summary>
        /// Shared text-change handler for the edit controls; it only reports a change when the text
        /// came from the user rather than from SetCurrNode.
        /// </summary>
        private void Control_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (_isLoading)
                {
                    return;
                }

                if (ValueChangedEvent != null)
                {
                    ValueChangedEvent();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        #region PLC树形菜单事件
        private void advTree1_NodeClick(object sender, TreeNodeMouseEventArgs e)
        {
            try
            {
                // Nodes that are not PlcNodeEx or carry no entry are ignored.
                PlcNodeEx node = e.Node as PlcNodeEx;
                if (node == null || node.Plc == null)
                {
                    return;
                }

                // Clicking the already current node does nothing, so panel contents are not
                // reloaded over pending edits.
                if (_currNode != node)
                {
                    // The host window gathers its data before _currNode moves, so anything it
                    // collects lands in the entry that is being left.
                    if (this.Parent != null && this.Parent is ExternalAdapterWnd)
                    {
                        ExternalAdapterWnd pWnd = this.Parent as ExternalAdapterWnd;
                        if (pWnd != null)
                        {
                            pWnd.GetAdapterInfo();
                        }
                    }

                    //判断是否功能类型改变
                    bool bProtoChg = false;
                    // With no previous entry, the protocol is treated as changed, so the
                    // function-type setup always runs for the first selection.
                    if(_currNode==null || _currNode.Plc.ProtoType != node.Plc.ProtoType)
                    {
                        bProtoChg = true;
                    }

                    _currNode = node;

                    // SetFunType runs before SetCurrNode, so the function-type setup for the new
                    // protocol is in place before that entry's values are loaded.
                    if(bProtoChg)
                    {
                        //设置功能类型
                        SetFunType();
                    }

                    SetCurrNode();


                    if (PlcChangedEvent != null)
                    {
                        PlcChangedEvent(node);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Runs the same switch as a node click, but for selection changes made in code as well,
        /// such as those from RefreshPlcNode, Add and replace-next.
        /// </summary>
        private void advTree1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                PlcNodeEx node = advTree1.SelectedNode as PlcNodeEx;
                if (node == null || node.Plc == null)
                {
                    return;
                }

                if (_currNode != node)
                {
                    // This handler looks up the host through ParentForm, while the click handler
                    // uses Parent.
                    if (this.ParentForm != null && this.ParentForm is ExternalAdapterWnd)
                    {
                        ExternalAdapterWnd pWnd = this.ParentForm as ExternalAdapterWnd;
                        if (pWnd != null)
                        {
                            pWnd.GetAdapterInfo();
                        }
                    }

                    //判断是否功能类型改变
                    bool bProtoChg = false;
                    if (_currNode == null || _currNode.Plc.ProtoType != node.Plc.ProtoType)
                    {
                        bProtoChg = true;
                    }

                    _currNode = node;

                    if (bProtoChg)
                    {
                        //设置功能类型
                        SetFunType();
                    }

                    SetCurrNode();


                    if (PlcChangedEvent != null)
                    {
                        PlcChangedEvent(_currNode);
                    }
                }
                
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The tooltip text is built from the entry each time the pointer enters the node, so it
        /// always reflects the entry's current values.
        /// </summary>
        private void advTree1_NodeMouseEnter(object sender, TreeNodeMouseEventArgs e)
        {
            try
            {
                PlcNodeEx node = e.Node as PlcNodeEx;
                if (node == null )
                {
                    return;
                }
                if (node.Plc!=null)
                {
                    node.Tooltip = node.Plc.GetToolTipText();
                }
                else
                {
                    node.Tooltip = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // Errors here go through LogHit instead of LogErr.
                LogFile.LogHit(ex.ToString());
            }
        }
        #endregion

        private void superTabControl_SelectedTabChanged(object sender, DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs e)
        {
            
        }

        //改变控件大小动态调整字段相对于程号/帧头的控件
        private void splitContainer2_SizeChanged(object sender, EventArgs e)
        {
            try
            {
                //保证dataGridViewMsg视觉上为两列
                splitContainer2.SplitterDistance = splitContainer2.Width / 2;

                //修改列间控件大小保持一致
                this.txtRegAddr.Width = this.txtRegBitAddr.Width;
                this.txtRegCount.Width = this.txtRegBitAddr.Width;

                // The combo box is only marked for repaint after the resize; nothing else about it
                // changes here.
                comboBoxFunType.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogHit(ex.ToString());
            }
        }

        /// <summary>
        /// Passes a custom-mode change to both the read and the write section, read first.
        /// </summary>
        public void CustomChange()
        {
            CustomChangeRead();
            CustomChangeWrite();
        }

        /// <summary>
        /// Resets the controls of all four sections, in the same order SetCurrNode fills them.
        /// </summary>
        public void ResetCtrolValue()
        {
            ResetCtrolValuePlcRead();
            ResetCtrolValuePlcWrite();
            ResetCtrolValueLed();
            ResetCtrolValueTempFollow();
        }

        /// <summary>
        /// Switches every grid column between read-only and editable, except the index and fill
        /// columns (and the tri-color Zwj column), whose state is left as it is.
        /// </summary>
        private void SetDataGridViewEnabled(bool bEnabled)
        {
            try
            {
                int nColumnCount = this.dataGridViewMsg.ColumnCount;
                for (int i = 0; i < nColumnCount; i++)
                {
                    DataGridViewColumn column = this.dataGridViewMsg.Columns[i];
                    // Columns are compared by reference with the designer fields, so a column
                    // added later is toggled unless it is added to this check.
                    if (column != this.colMsgIndex && column != this.colMsgFill)
                    {
                        column.ReadOnly = !bEnabled;
                    }
                }

                nColumnCount = this.dataGridViewFixedStrValidate.ColumnCount;
                for (int i = 0; i < nColumnCount; i++)
                {
                    DataGridViewColumn column = this.dataGridViewFixedStrValidate.Columns[i];
                    if (column != this.colValidateIndex && column != this.colValidateFill)
                    {
                        column.ReadOnly = !bEnabled;
                    }
                }

                nColumnCount = this.dataGridViewFiexdSingle.ColumnCount;
                for (int i = 0; i < nColumnCount; i++)
                {
                    DataGridViewColumn column = this.dataGridViewFiexdSingle.Columns[i];
                    if (column != this.colSpcSigIndex && column != this.colSpcSigFill)
                    {
                        column.ReadOnly = !bEnabled;
                    }
                }

                nColumnCount = this.dataGridViewSignal.ColumnCount;
                for (int i = 0; i < nColumnCount; i++)
                {
                    DataGridViewColumn column = this.dataGridViewSignal.Columns[i];
                    if (column != this.colIndex && column != this.colFill)
                    {
                        column.ReadOnly = !bEnabled;
                    }
                }

                nColumnCount = this.dataGridViewTriColorLightInfo.ColumnCount;
                for (int i = 0; i < nColumnCount; i++)
                {
                    DataGridViewColumn column = this.dataGridViewTriColorLightInfo.Columns[i];
                    if (column != this.colTriColorIndex && column != this.colTriColorZwj && column != this.colTriColorFill)
                    {
                        column.ReadOnly = !bEnabled;
                    }
                }

                nColumnCount = this.dataGridViewAuxChlFollowTempInfo.ColumnCount;
                for (int i = 0; i < nColumnCount; i++)
                {
                    DataGridViewColumn column = this.dataGridViewAuxChlFollowTempInfo.Columns[i];
                    if (column != this.colFolTempIndex && column != this.colFolTempFill)
                    {
                        column.ReadOnly = !bEnabled;
                    }
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before the base Form cleans up the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
