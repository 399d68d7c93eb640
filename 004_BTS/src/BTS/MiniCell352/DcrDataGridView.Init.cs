/*
 * Builds the grids, their columns and the data slices. Init runs the steps in a fixed order. It
 * loads the saved column list, then InitSplitContainer chooses between one grid and two side by
 * side and sets the channel count. It then splits an empty data list, builds the grids, collects
 * their column dictionaries and finally builds the header menu from them. Each grid is named
 * dataGridView1, dataGridView2 and so on, and that number is the key into dicDcrType that the
 * event handlers recover through GetDataGridViewIndex.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AutoLine;
using Common;
using CommonCtrl;

namespace BTS.MiniCell352
{
    public partial class DcrDataGridView
    {
        public void Init()
        {
            try
            {
                // LoadDcirMenuDisplay must come before InitDataGridViewHeadMenu, which treats an
                // empty list as show-all. InitSplitContainer must come before the later steps,
                // because dgvNum and iChlCount decide how the data is split and how many rows each
                // grid has.
                LoadDcirMenuDisplay();
                InitSplitContainer();
                // Splitting an empty list creates every grid key with no records, so
                // CellValueNeeded finds a key but no data.
                ResetDcrType(new List<DcrType>());

                ResetDataGridView();
                // Column dictionaries are read after the grids' columns are built, and the header
                // menu is built from them.
                GetDicDataGridViewCol();
                InitDataGridViewHeadMenu();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("Init() Exception:{0},", ex.ToString()));
            }
        }

        public void InitSplitContainer()
        {
            try
            {
                // In SystemSet.StartMode.风电 the channel count is fixed at 36, split over two
                // grids. Otherwise the count comes from the AutoLine configuration, so AutoLinee
                // must be set by then. bSplitDgvShow is only ever set to true here.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.风电)
                {
                    iChlCount = 36;
                    bSplitDgvShow = true;
                }
                else
                {
                    iChlCount = AutoLineConfig.FloorCountEachFix * AutoLineConfig.FloorChlCount;
                }

                int iSplitterWidth = 1;
                int iPanel2MinSize = 0;
                // With one grid, the splitter sits at the full width and Panel2 may shrink to 0,
                // so Panel2 is hidden and the fixed 1-pixel splitter cannot be dragged.
                int iSplitterDistance = splitContainer1.Width;
                if (bSplitDgvShow)
                {
                    // With two grids there is a 10-pixel movable splitter at half the width, for
                    // example 646 for a container 1293 wide, and Panel2 gets the same minimum size
                    // as Panel1.
                    iSplitterWidth = 10;
                    iPanel2MinSize = splitContainer1.Panel1MinSize;
                    iSplitterDistance = splitContainer1.Width / 2;
                }
                splitContainer1.IsSplitterFixed = !bSplitDgvShow;
                splitContainer1.SplitterWidth = iSplitterWidth;
                splitContainer1.Panel2MinSize = iPanel2MinSize;
                splitContainer1.SplitterDistance = iSplitterDistance;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("InitSplitContainer() Exception:{0},", ex.ToString()));
            }
        }

        public void GetDicDataGridViewCol()
        {
            try
            {
                // The list is rebuilt from scratch so that position i matches listDgv[i]; position
                // 0 is the dictionary the header menu is built from.
                _listDicDataGridViewCol.Clear();
                foreach (DataGridViewNF dgv in listDgv)
                {
                    Dictionary<string, DataGridViewColumn> dic = new Dictionary<string, DataGridViewColumn>();
                    //获取所有状态列
                    dic = Steps.NetCommWnd.GetDataGridViewCol(dgv);
                    _listDicDataGridViewCol.Add(dic);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("InitDicDataGridViewCol() Exception:" + ex.ToString());
            }
        }
        public bool ResetDcrType(List<DcrType> listDcir)
        {
            try
            {
                dicDcrType.Clear();
                // Ceiling division spreads the records over dgvNum grids in order. For example, 36
                // records over 2 grids give 18 each (0–17 and 18–35); 5 records give 3 per grid,
                // so grid 1 gets 0–2 and grid 2 gets 3–4. dgvNum is 1 or 2, so it is never zero.
                int iCount = listDcir.Count / dgvNum;
                if (listDcir.Count % dgvNum != 0)
                {
                    iCount = iCount + 1;
                }
                for (int i = 0; i < dgvNum; i++)
                {
                    List<DcrType> listSub = new List<DcrType>();
                    // Math.Min stops the last slice at the end of the list. A slice that starts
                    // past the end stays empty; for example, 1 record over 2 grids leaves grid 2
                    // with nothing.
                    for (int j = (iCount * i); j < Math.Min(((i + 1) * iCount), listDcir.Count); j++)
                    {
                        listSub.Add(listDcir[j]);
                    }
                    // Keys start at 1 to match the number in each grid's name.
                    dicDcrType[i + 1] = listSub;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ResetDcrType() Exception:" + ex.ToString());
                return false;
            }
        }


        public void ResetDataGridView()
        {
            try
            {
                listDgv.Clear();
                for (int i = 0; i < dgvNum; ++i)
                {
                    // The designer grid is reused as grid 1 and stays in Panel1; the second grid
                    // is a clone that is added to Panel2.
                    DataGridViewNF dgvRoot = i == 0 ? dataGridViewDcr1 : dataGridViewDcr1.Clone();
                    // The name must be set here, because the shared handlers find this grid's data
                    // key from it.
                    dgvRoot.Name = strDataGridViewName + (i + 1).ToString();
                    ResetSingleDataGridView(dgvRoot, DcrType.WxJtDcirStatus);
                    if (i == 1)
                    {
                        splitContainer1.Panel2.Controls.Add(dgvRoot);
                    }
                    SetDgvEvent(dgvRoot);
                    SetRowCount(dgvRoot);
                    listDgv.Add(dgvRoot);
                }

                // When split, this clears any selection in grid 2, so only grid 1 can start with a
                // selection.
                CellClickClearSelect(1);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ResetDataGridView() Exception:" + ex.ToString());
            }
        }

        public void RefreshDataGridView()
        {
            foreach (DataGridViewNF dgvRoot in listDgv)
            {
                // Invalidating makes the virtual-mode grids ask for their visible cells again
                // through CellValueNeeded.
                dgvRoot.Invalidate();
            }
        }
        public int GetDataGridViewIndex(string strName)
        {
            int nIndex = 0;
            if (strName.IndexOf(strDataGridViewName) != -1)
            {
                // The prefix length is removed from the front, so dataGridView2 gives 2. A name
                // without the prefix, or with a non-numeric rest such as the designer name
                // dataGridViewDcr1 (which leaves Dcr1), returns 0.
                int.TryParse(strName.Remove(0, strDataGridViewName.Length), out nIndex);
            }
            return nIndex;
        }

        public void SetAnchorAndDock(DataGridViewNF dgv, int nIndex)
        {
            try
            {
                // With several grids, the first is anchored to the left edge, the last to the
                // right edge, and any middle grid to neither side. A single grid fills the
                // control.
                if (dgvNum > 1)
                {
                    if (nIndex == 0)
                    {
                        dgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
                        dgv.Dock = DockStyle.None;
                    }
                    else if (dgvNum - 1 == nIndex)
                    {
                        dgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
                        dgv.Dock = DockStyle.None;
                    }
                    else
                    {
                        dgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
                        dgv.Dock = DockStyle.None;
                    }
                }
                else
                {
                    dgv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    dgv.Dock = DockStyle.Fill;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SetAnchorAndDock() Exception:" + ex.ToString());
            }
        }
        public void SetLocationAndRange(DataGridViewNF dgv, int nIndex)
        {
            try
            {
                if (dgvNum == 2)
                {
                    // Two grids share the width minus a 20-pixel gap. At width 1293 each grid is
                    // (1293 - 20) / 2 = 636 wide, placed at x 0 and x 656.
                    int iBlank = 20;
                    int iBlankTotal = (dgvNum - 1) * iBlank;
                    int dgvWidth = (this.Width - iBlankTotal) / dgvNum;
                    dgv.Location = new Point(nIndex * (dgvWidth + iBlank), 0);
                    dgv.Width = dgvWidth;
                    dgv.Height = Height;
                }
                else
                {
                    dgv.Location = new Point(0, 0);
                    dgv.Width = Width;
                    dgv.Height = Height;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SetDgvLocationAndWidth() Exception:" + ex.ToString());
            }
        }
        public void SetRowCount(DataGridViewNF dgv)
        {
            try
            {
                // Rows are the channel count divided by the number of grids, rounded up as in
                // ResetDcrType; for example, 36 channels over 2 grids give 18 rows each, and 25
                // give 13.
                if (dgvNum > 1)
                {
                    if (iChlCount % dgvNum != 0)
                    {
                        dgv.RowCount = iChlCount / dgvNum + 1;
                    }
                    else
                    {
                        dgv.RowCount = iChlCount / dgvNum;
                    }
                }
                else
                {
                    dgv.RowCount = iChlCount;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("SetRowCount() Exception:" + ex.ToString());
            }
        }

        public void ResetSingleDataGridView(DataGridViewNF dgvDcir, DcrType.Type[] status)
        {
            try
            {
                DataGridViewCellStyle dgvLeft = new DataGridViewCellStyle();
                dgvLeft.Alignment = DataGridViewContentAlignment.MiddleCenter;
                DataGridViewCellStyle dgvRight = new DataGridViewCellStyle();
                dgvRight.Alignment = DataGridViewContentAlignment.MiddleRight;

                // Clearing the columns also removes the rows, so the row count is saved here and
                // restored at the end.
                int iRowCount = dgvDcir.RowCount;
                dgvDcir.Columns.Clear();
                foreach (DcrType.Type item in status)
                {
                    DataGridViewCellStyle dgvStyle = dgvLeft;
                    // Types strictly between 端口 and Res are right-aligned; all others use the
                    // middle-centre style held in dgvLeft.
                    if (item > DcrType.Type.端口 && item < DcrType.Type.Res)
                    {
                        dgvStyle = dgvRight;
                    }
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    col.DefaultCellStyle = dgvStyle;
                    // CellValueNeeded passes this Name, not the header text, back to
                    // DcrType.StrToType.
                    col.Name = DcrType.ColText(item);
                    col.HeaderText = DcrType.ColTextUnit(item);
                    col.ReadOnly = true;
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                    col.Width = DcrType.ColWidth(item);
                    // 顺序 and 端口 stay frozen on the left while the other columns scroll.
                    if (item == DcrType.Type.顺序 || item == DcrType.Type.端口)
                    {
                        col.Frozen = true;
                    }
                    dgvDcir.Columns.Add(col);
                }
                //---------------------一个空白----------------------
                DataGridViewTextBoxColumn colFill = new DataGridViewTextBoxColumn();
                // A trailing Fill column takes up the leftover width, so the real columns keep
                // their set widths.
                colFill.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                colFill.HeaderText = "";
                colFill.Name = "colFill";
                colFill.ReadOnly = true;
                colFill.SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvDcir.Columns.Add(colFill);
                //--------------------------------------------------
                dgvDcir.RowCount = iRowCount;
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ResetSingleDataGridView() Exception:" + ex.ToString());
            }
        }
        public void SetDgvEvent(DataGridViewNF dgv)
        {
            try
            {
                // Every grid shares the same handlers, which tell the grids apart by the sender's
                // name.
                dgv.CellValueNeeded += new DataGridViewCellValueEventHandler(dataGridViewDcr_CellValueNeeded);
                dgv.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(dataGridViewDcr_ColumnHeaderMouseClick);
                dgv.CellMouseDown += new DataGridViewCellMouseEventHandler(dataGridViewDcr_CellMouseDown);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("ResetSingleDataGridView() Exception:" + ex.ToString());
            }
        }
    }
}
