/*
 * Chooses, by the current PLC's protocol type, which child editor fills the temperature-follow
 * panel and which fills the write panel, and hands that editor the current node.
 * SetTempFollowValue mounts a temperature-follow editor, sizes the grid from the current entry's
 * item list, selects its first row and passes that item on through SetCurrTempFollowItem.
 * SetPlcWriteValue does the same for the write panel through SetCurrPlcWrite, without a grid or
 * item. With no PLC selected, both panels show the custom-protocol editor. The reset methods clear
 * both editors of each pair, whichever one is mounted, and every try block logs exceptions without
 * rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Common;
using ePlcProtoType = Common.AdapterEnum.ProtoTypes;

namespace Steps
{
    public partial class AdapterPlcWnd : Form
    {
        #region 暫時開啟以下功能區塊
        /// <summary>
        /// Gives 0 when the list is null, which happens only if the current entry's
        /// ListTempFollowItem property is itself null.
        /// </summary>
        private int GetTempFollowRowCount()
        {
            List<AdapterTempFollowItem> listTempFollowItem = GetListTempFollowItem();
            if(listTempFollowItem != null)
            {
                return listTempFollowItem.Count;
            }
            return 0;
        }       

        /// <summary>
        /// Yields an empty list when there is no current entry or the lookup throws, but it hands
        /// back whatever ListTempFollowItem holds, which may be null.
        /// </summary>
        private List<AdapterTempFollowItem> GetListTempFollowItem()
        {
            try
            {
                List<AdapterTempFollowItem> listTempFollowItem = new List<AdapterTempFollowItem>();
                if(_currTempFollow != null)
                {
                    listTempFollowItem = _currTempFollow.ListTempFollowItem;
                }
                return listTempFollowItem;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return new List<AdapterTempFollowItem>();
            }
        }

        /// <summary>
        /// colIndex and colFill are skipped, so their ReadOnly state stays as it was; every other
        /// column becomes editable when bEnabled is true and read-only when it is false.
        /// </summary>
        private void SetTempFollowDataGridViewEnabled(bool bEnabled)
        {
            try
            {
                int count = dataGridViewAuxChlFollowTempInfo.ColumnCount;
                for (int i = 0; i < count; ++i)
                {
                    DataGridViewColumn dc = dataGridViewAuxChlFollowTempInfo.Columns[i];
                    if (dc == colIndex || dc == colFill)
                    {
                        continue;
                    }
                    dc.ReadOnly = !bEnabled;
                }
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }

        private void SetCurrTempFollowItem()
        {
            try
            {
                // The flag is raised only while the current item is handed to the
                // temperature-follow editor. finally clears it, also after the early returns.
                _isLoading = true;
                if(_currPlc == null)
                {
                    return;
                }
                // The Custom protocol goes to the custom editor and every other protocol type to
                // the other one; a missing editor ends the call without passing anything, and
                // _currTempFollowItem may be null.
                switch (_currPlc.ProtoType)
                {
                    case ePlcProtoType.Custom:
                        if(_tempFollowCustomWnd == null)
                        {
                            return;
                        }
                        _tempFollowCustomWnd.SetCurrInfo(_currNode, _currTempFollowItem);
                        break;

                    default:
                        if(_tempFollowSpcWnd == null)
                        {
                            return;
                        }
                        _tempFollowSpcWnd.SetCurrInfo(_currNode, _currTempFollowItem);
                        break;
                }
                _isLoading = false;
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
            finally { _isLoading = false; }
        }

        /// <summary>
        /// Call after _currPlc or _currTempFollow changes, so that the mounted editor, the grid
        /// rows and _currTempFollowItem match the new selection.
        /// </summary>
        private void SetTempFollowValue()
        {
            try
            {
                //------------------ pnl
                bool bContains = true;
                // With no PLC, the custom editor is shown empty: the grid loses its rows and a
                // null item is passed on.
                if(_currPlc == null)
                {
                    // The Contains check leaves the panel alone when the right editor is already
                    // mounted, so switching between two PLCs of the same kind does not clear and
                    // re-add the control.
                    bContains = panelFolTemp2.Controls.Contains(_tempFollowCustomWnd);
                    if (!bContains)
                    {
                        panelFolTemp2.Controls.Clear();
                        panelFolTemp2.Controls.Add(_tempFollowCustomWnd);
                    }
                    dataGridViewAuxChlFollowTempInfo.RowCount = 0;
                    _currTempFollowItem = null;
                    SetCurrTempFollowItem();
                    return;
                }
                // Clear removes whatever editor was shown before, so only the one that fits the
                // protocol stays in the panel.
                switch (_currPlc.ProtoType)
                {
                    case ePlcProtoType.Custom:  bContains = panelFolTemp2.Controls.Contains(_tempFollowCustomWnd);  break;
                    default:    bContains = panelFolTemp2.Controls.Contains(_tempFollowSpcWnd); break;
                }
                if (!bContains)
                {
                    panelFolTemp2.Controls.Clear();
                    switch (_currPlc.ProtoType)
                    {
                        case ePlcProtoType.Custom: panelFolTemp2.Controls.Add(_tempFollowCustomWnd); break;
                        default: panelFolTemp2.Controls.Add(_tempFollowSpcWnd); break;
                    }
                }

                //----------------------
                List<AdapterTempFollowItem> listTempFollowItem = GetListTempFollowItem();
                // Setting 0 first drops the old rows even when the count is unchanged; for
                // example, 3 old rows and 3 new items give 3 new rows instead of keeping the old
                // ones.
                dataGridViewAuxChlFollowTempInfo.RowCount = 0;
                dataGridViewAuxChlFollowTempInfo.RowCount = listTempFollowItem.Count;
                if(listTempFollowItem.Count > 0)
                {
                    // Putting the current cell on row 0 keeps the grid selection matched with
                    // _currTempFollowItem, which is set to the first item on the next line.
                    dataGridViewAuxChlFollowTempInfo.CurrentCell = dataGridViewAuxChlFollowTempInfo.Rows[0].Cells[0];
                    _currTempFollowItem = listTempFollowItem[0];
                }
                else
                {
                    _currTempFollowItem = null;
                }
                // Runs on both branches, so the editor is also told when the list is empty and the
                // item is null.
                SetCurrTempFollowItem();
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// Both editors are cleared and given the current node with a null item, whichever one is
        /// mounted, and the grid is emptied.
        /// </summary>
        public void ResetCtrolValueTempFollow()
        {
            try
            {
                dataGridViewAuxChlFollowTempInfo.RowCount = 0;
                if(_tempFollowCustomWnd != null)
                {
                    _tempFollowCustomWnd.ResetCtrolValue();
                    _tempFollowCustomWnd.SetCurrInfo(_currNode, null);
                }
                if (_tempFollowSpcWnd != null)
                {
                    _tempFollowSpcWnd.ResetCtrolValue();
                    _tempFollowSpcWnd.SetCurrInfo(_currNode, null);
                }

            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }
        #region proc event
        /// <summary>
        /// Forwards the call to each temperature-follow editor that exists, not only to the one on
        /// screen.
        /// </summary>
        public void RefreshDataGridViewCellAction()
        {
            if(_tempFollowCustomWnd != null)
            {
                _tempFollowCustomWnd.RefreshDataGridViewCellAction();
            }
            if(_tempFollowSpcWnd != null)
            {
                _tempFollowSpcWnd.RefreshDataGridViewCellAction();
            }
        }
        /// <summary>
        /// Reruns the whole write-panel setup, so the editor is chosen again from the current
        /// protocol type and given the current node.
        /// </summary>
        public void CustomChangeWrite()
        {
            SetPlcWriteValue();
        }
        /// <summary>
        /// Only the non-custom write editor is updated here: it gets the current node first, and
        /// then SetFunType runs.
        /// </summary>
        public void SetFunTypeWrite()
        {
            try
            {
                if(_writeSpcWnd != null)
                {
                    _writeSpcWnd.CurrNode = _currNode;
                    _writeSpcWnd.SetFunType();
                }
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }
        #endregion

        #region Data Processing   
        /// <summary>
        /// Same protocol dispatch as SetCurrTempFollowItem, but only the node is passed and no
        /// loading flag is raised; a missing editor ends the call silently.
        /// </summary>
        private void SetCurrPlcWrite()
        {
            try
            {
                if(_currPlc == null)
                {
                    return;
                }
                switch (_currPlc.ProtoType)
                {
                    case ePlcProtoType.Custom:
                        if(_writeCustomWnd == null)
                        {
                            return;
                        }
                        _writeCustomWnd.SetCurrInfo(_currNode);
                        break;

                    default:
                        if(_writeSpcWnd == null)
                        {
                            return;
                        }
                        _writeSpcWnd.SetCurrInfo(_currNode);
                        break;
                }
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }
        private void SetPlcWriteValue()
        {
            try
            {
                //------------------ pnl
                bool bContains = true;
                // With no PLC, the custom write editor is mounted and given the current node.
                if(_currPlc == null)
                {
                    bContains = panelWriteBody.Controls.Contains(_writeCustomWnd);
                    if(!bContains)
                    {
                        panelWriteBody.Controls.Clear();
                        panelWriteBody.Controls.Add(_writeCustomWnd);
                    }
                    SetCurrPlcWrite();
                    return;
                }
                // As in the temperature-follow panel, the Contains check avoids rebuilding the
                // panel when the right editor is already shown.
                switch (_currPlc.ProtoType)
                {
                    case ePlcProtoType.Custom: bContains = panelWriteBody.Controls.Contains(_writeCustomWnd); break;
                    default: bContains = panelWriteBody.Controls.Contains(_writeSpcWnd); break;
                }
                if (!bContains)
                {
                    panelWriteBody.Controls.Clear();
                    switch(_currPlc.ProtoType)
                    {
                        case ePlcProtoType.Custom: panelWriteBody.Controls.Add(_writeCustomWnd); break;
                        default: panelWriteBody.Controls.Add(_writeSpcWnd); break;
                    }
                }
                // The node is passed even when the panel was not rebuilt, so the shown editor
                // always gets the current node.
                SetCurrPlcWrite();
            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }
        /// <summary>
        /// Resets both write editors and gives each the current node again, whichever one is
        /// mounted.
        /// </summary>
        public void ResetCtrolValuePlcWrite()
        {
            try
            {
                if (_writeCustomWnd != null)
                {
                    _writeCustomWnd.ResetCtrolValue();
                    _writeCustomWnd.SetCurrInfo(_currNode);
                }
                if (_writeSpcWnd != null)
                {
                    _writeSpcWnd.ResetCtrolValue();
                    _writeSpcWnd.SetCurrInfo(_currNode);
                }

            }
            catch (Exception ex) { LogFile.LogErr(ex.ToString()); }
        }
        #endregion
        #endregion
    }
}
