/*
 * Keeps the tree grid's column order, hover tooltip and right-click menu in step with the view
 * model and the saved display settings. When a column is dragged, the column list for the current
 * row level (cycle, step or record) is rebuilt in display order and written back to
 * `SysConfig.SysDA`, and the matching header menu item is moved to match. Mouse moves restart a
 * 500 ms timer whose elapsed handler switches to the UI thread and shows a per-row tooltip from
 * the view model; mouse leave stops the timer. The context-menu handlers read the shared column
 * lists and `_currRowType` to enable items, copy rows or columns, collapse to a parent row or
 * expand and fold ranges. `Init` must run before hover tooltips can appear, because it attaches
 * the timer handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BTSDALib;
using Common;
using static Common.Nda.Curve;
using WpfBTSDALib.View.DataView;
using WpfBTSDALib.ViewModel;
using WpfCommon;
using WpfCommon.Helpers;
using WpfCommon.Models;
using static WpfCommon.RuntimeData;
using WpfCommon.Views.Message;

namespace WpfBTSDALib.View.UserControls
{
    public partial class UcDAChildFrame : UserControl
    {
        private bool _isExpandCycle = true;

        /// <summary>
        /// One list per row level, in display order after a drag; `GetSelectedCol` and
        /// `OnMenuItemCopyRow` read them to find the visible and selected columns.
        /// </summary>
        private List<TreeGridColumnWpf> _cycleCols = new List<TreeGridColumnWpf>();
        private List<TreeGridColumnWpf> _stepCols = new List<TreeGridColumnWpf>();
        private List<TreeGridColumnWpf> _dataCols = new List<TreeGridColumnWpf>();

        /// <summary>
        /// `default(AxisType)` in this map and the key "undefine" in `_dicColStep` and
        /// `_dicColDetail` act as reference columns when a moved column's menu item is placed. The
        /// step and detail lookups need that "undefine" entry, or the dictionary indexer throws
        /// `KeyNotFoundException`.
        /// </summary>
        private Dictionary<AxisType, TreeGridColumnWpf> _dicColCycle = new Dictionary<AxisType, TreeGridColumnWpf>();
        private Dictionary<string, TreeGridColumnWpf> _dicColStep = new Dictionary<string, TreeGridColumnWpf>();
        private Dictionary<string, TreeGridColumnWpf> _dicColDetail = new Dictionary<string, TreeGridColumnWpf>();
        /// <summary>
        /// Map each column to its header context-menu item, so the item can be moved when the
        /// column is reordered.
        /// </summary>
        private Dictionary<AxisType, DataTitleRightMenuItem> _dicMenuHeadCycle = new Dictionary<AxisType, DataTitleRightMenuItem>();
        private Dictionary<string, DataTitleRightMenuItem> _dicMenuHeadStep = new Dictionary<string, DataTitleRightMenuItem>();
        private Dictionary<string, DataTitleRightMenuItem> _dicMenuHeadDetail = new Dictionary<string, DataTitleRightMenuItem>();

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so its handler must marshal
        /// to the dispatcher. Each mouse move stops and restarts it, so it only fires once the
        /// pointer has rested for 500 ms.
        /// </summary>
        private Timer _timerHover = new Timer(500);
        private System.Windows.Controls.ToolTip tip = new ToolTip();
        private object AppendCurveLock = new object();
        private bool isFirshOpen = true;
        private DateTime lastPressEnterTime = DateTime.MinValue;
        object CycleRangeLock = new object();

        public UcDAChildFrame()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs after a column is dragged. It reorders the active level's column list, saves the
        /// order and grouping into `SysConfig.SysDA`, and moves the dragged column's menu item to
        /// match. If `_currRowType` is none of the three levels, `cols` stays empty and only the
        /// redraw happens.
        /// </summary>
        private void OnColumnDisplayIndexChanged(DataGridColumnEventArgs e)
        {
            List<TreeGridColumnWpf> cols = new List<TreeGridColumnWpf>();
            if (_currRowType == DataType.Cycle)
            {
                cols = _cycleCols;
            }
            else if (_currRowType == DataType.Step)
            {
                cols = _stepCols;
            }
            else if (_currRowType == DataType.Record)
            {
                cols = _dataCols;
            }
            // Columns are grouped by their integer `Value`: 1–9999 are plain display items, 10002
            // is aux data, 100000–199999 DBC signals, 200000–299999 SMBus data, 300000–399999
            // custom variables and 400000–499998 DfParam9. Columns outside these ranges stay in
            // `x0` but are saved to no list. For example, Values 3, 10002 and 150000 at display
            // indexes 2, 1 and 3 give x1=[3], x2=[the 10002 column] and x3=[the 150000 column].
            var x0 = cols.OrderBy(table => table.DisplayIndex);
            var x1 = cols.Where(table => (int)table.Value < 10000 && (int)table.Value != 0).OrderBy(table => table.DisplayIndex).Select(table => table.Value);
            var x2 = cols.Where(table => (int)table.Value == 10002).OrderBy(table => table.DisplayIndex);
            var x3 = cols.Where(table => (int)table.Value <= 199999 && (int)table.Value >= 100000).OrderBy(table => table.DisplayIndex);
            var x4 = cols.Where(table => (int)table.Value <= 299999 && (int)table.Value >= 200000).OrderBy(table => table.DisplayIndex);
            var x5 = cols.Where(table => (int)table.Value <= 399999 && (int)table.Value >= 300000).OrderBy(table => table.DisplayIndex);
            var x6 = cols.Where(table => (int)table.Value <= 499998 && (int)table.Value >= 400000).OrderBy(table => table.DisplayIndex);
            // `sender` is null when the event column is not a `TreeGridColumnWpf`; then only the
            // lists are saved and no menu item moves.
            TreeGridColumnWpf sender = e.Column as TreeGridColumnWpf;
            if (_currRowType == DataType.Cycle)
            {
                _cycleCols = x0.ToList();
                SysConfig.SysDA.ListAllCycleDisplay = x1.ToList();
                // The menu item is removed and reinserted at DisplayIndex−1, or at DisplayIndex−2
                // when the column sits right of the reference column. For example, a column
                // dropped at display index 5 right of the reference goes to menu position 3.
                if (null != sender && _dicMenuHeadCycle.ContainsKey(sender.Value))
                {
                    ListCycelMenuItems.Remove(_dicMenuHeadCycle[sender.Value]);
                    if (_dicColCycle.ContainsKey(default(AxisType)) && sender.DisplayIndex > _dicColCycle[default(AxisType)].DisplayIndex)
                    {
                        ListCycelMenuItems.Insert(sender.DisplayIndex - 2, _dicMenuHeadCycle[sender.Value]);
                    }
                    else
                    {
                        ListCycelMenuItems.Insert(sender.DisplayIndex - 1, _dicMenuHeadCycle[sender.Value]);
                    }
                }
            }
            else if (_currRowType == DataType.Step)
            {
                _stepCols = x0.ToList();
                SysConfig.SysDA.ListAllStepDisplay = x1.ToList();
                // The list is cleared and then rebuilt in display order, so the saved aux-data
                // list follows the on-screen order and drops columns that are no longer shown.
                SysConfig.SysDA.ListAllStepAuxData.Clear();
                foreach (var item in x2)
                {
                    SysConfig.SysDA.ListAllStepAuxData.Add(new AuxDataTypeItem(item.AuxDataType, item.AuxKey));
                }
                if (null != sender)
                {
                    if (null != sender && _dicMenuHeadStep.ContainsKey(sender.Key()))
                    {
                        ListStepMenuItems.Remove(_dicMenuHeadStep[sender.Key()]);
                        // Step and record columns are looked up by `Key()` rather than by `Value`,
                        // because several columns can share one `Value` (such as 10002 for aux
                        // data).
                        if (sender.DisplayIndex > _dicColStep["undefine"].DisplayIndex)
                        {
                            ListStepMenuItems.Insert(sender.DisplayIndex - 2, _dicMenuHeadStep[sender.Key()]);
                        }
                        else
                        {
                            ListStepMenuItems.Insert(sender.DisplayIndex - 1, _dicMenuHeadStep[sender.Key()]);
                        }
                    }
                }
            }
            else if (_currRowType == DataType.Record)
            {
                // Record level saves the most lists: the plain display order plus one list for
                // each special column group, each rebuilt by clearing it and re-adding in display
                // order.
                _dataCols = x0.ToList();
                SysConfig.SysDA.ListAllDetailDisplay = x1.ToList();

                SysConfig.SysDA.ListAllAuxData.Clear();
                foreach (var item in x2)
                {
                    SysConfig.SysDA.ListAllAuxData.Add(new AuxDataTypeItem(item.AuxDataType, item.AuxKey));
                }
                SysConfig.SysDA.ListAllDbcSignal.Clear();
                foreach (var item in x3)
                {
                    // Each column contributes one array built from its `ListDataName`, so the
                    // saved entry keeps that column's name parts together.
                    SysConfig.SysDA.ListAllDbcSignal.Add(item.ListDataName.ToArray());
                }

                SysConfig.SysDA.ListAllSmbusData.Clear();
                foreach (var item in x4)
                {
                    SysConfig.SysDA.ListAllSmbusData.Add(item.ListDataName.ToArray());
                }

                SysConfig.SysDA.ListAllCustomVarData.Clear();
                foreach (var item in x5)
                {
                    SysConfig.SysDA.ListAllCustomVarData.Add(item.ListDataName.ToArray());
                }
                SysConfig.SysDA.ListAllDfParam9.Clear();
                foreach (var item in x6)
                {
                    SysConfig.SysDA.ListAllDfParam9.Add(item.ListDataName.ToArray());
                }
                if (null != sender)
                {
                    if (null != sender && _dicMenuHeadDetail.ContainsKey(sender.Key()))
                    {
                        ListRecordMenuItems.Remove(_dicMenuHeadDetail[sender.Key()]);
                        if (sender.DisplayIndex > _dicColDetail["undefine"].DisplayIndex)
                        {
                            ListRecordMenuItems.Insert(sender.DisplayIndex - 2, _dicMenuHeadDetail[sender.Key()]);
                        }
                        else
                        {
                            ListRecordMenuItems.Insert(sender.DisplayIndex - 1, _dicMenuHeadDetail[sender.Key()]);
                        }
                    }
                }
            }
            // Forces a redraw so the grid shows the new column order at once.
            dataGridView1.InvalidateVisual();
        }

        private void OnTreeMouseEnter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resets the stored pointer position, closes any open tooltip and stops the timer, so a
        /// pending hover cannot open a tooltip after the pointer has left.
        /// </summary>
        private void OnTreeMouseLeave(object sender, EventArgs e)
        {
            try
            {
                _treeMouse = new Point();
                if (dataGridView1.ToolTip != null && dataGridView1.ToolTip is ToolTip)
                {
                    (dataGridView1.ToolTip as ToolTip).IsOpen = false;
                }
                dataGridView1.ToolTip = null;
                _timerHover.Stop();
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"{ex}");
            }
        }

        private void OnTreeMouseMove(object sender, MouseEventArgs e)
        {
            // Only a real change of position closes the tooltip and restarts the countdown; a move
            // event at the same point keeps the timer running. The position is stored afterwards
            // for the next comparison.
            if (!_treeMouse.Equals(e.GetPosition(dataGridView1)))
            {
                ClosDataGridToolTip();

                _timerHover.Stop();
                _timerHover.Start();
            }
            _treeMouse = e.GetPosition(this.dataGridView1);
        }

        /// <summary>
        /// 关闭表格的tooltip
        /// </summary>
        public void ClosDataGridToolTip()
        {
            // Closes the tooltip attached to the grid and also `_dataGridToolTip`, covering the
            // instance created by `ShowTreeToolTip` even after it is detached.
            if (null != dataGridView1 && dataGridView1.ToolTip != null && dataGridView1.ToolTip is ToolTip)
            {
                (dataGridView1.ToolTip as ToolTip).IsOpen = false;
            }
            dataGridView1.ToolTip = null;
            if (_dataGridToolTip != null)
            {
                this._dataGridToolTip.IsOpen = false;
            }
        }

        /// <summary>
        /// Invoke runs the body synchronously on the UI thread; if `Application.Current` is null,
        /// nothing runs. The timer is stopped inside, so one pause shows one tooltip.
        /// </summary>
        private void _timerHover_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                Application.Current?.Dispatcher.Invoke(new Action(() =>
                {
                    ShowTreeToolTip();
                    _timerHover.Stop();
                }));
            }
            catch (ObjectDisposedException)
            {

            }
            catch (InvalidAsynchronousStateException)
            {
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"{ex}");
            }
        }

        private void ShowTreeToolTip()
        {
            try
            {
                // The pointer may have left during the 500 ms wait, so no tooltip is shown then.
                if (!this.IsMouseOver)
                {
                    return;
                }
                var p = Mouse.GetPosition(dataGridViewScrollViewer);
                var pView = Mouse.GetPosition(dataGridView1);
                // The row is found in grid coordinates. Only non-blank text from `GetToolTipInfo`
                // creates a new tooltip, which is kept in `_dataGridToolTip` so it can be closed
                // later.
                int row = dataGridView1.RowFromPoint(pView);
                var info = vm.BTSDataa.GetToolTipInfo(row);
                if (!String.IsNullOrWhiteSpace(info))
                {
                    _dataGridToolTip = new System.Windows.Controls.ToolTip();
                    _dataGridToolTip.Content = info;
                    dataGridView1.ToolTip = _dataGridToolTip;
                    (dataGridView1.ToolTip as ToolTip).IsOpen = true;
                }
            }
            catch (Exception e)
            {
                LogFile.LogErr($"{e}");
            }
        }

        /// <summary>
        /// Sets which context-menu items are enabled before the menu opens, based on the current
        /// row, the selection and the capacity-accumulation setting.
        /// </summary>
        private void OnRightTreeMenuOpening()
        {
            // Collapse-up is disabled for a Cycle row or when there is no current row. If the
            // index lies beyond `TreeGridRows`, `rowType` stays Null and the item stays enabled;
            // `OnMenuItemCollapseUp_Click` checks that case itself.
            if (dataGridView1.CurrentRowIndex >= 0)
            {
                DataType rowType = DataType.Null;
                if (vm.BTSDataa.TreeGridRows.Count > dataGridView1.CurrentRowIndex)
                {
                    rowType = vm.BTSDataa.TreeGridRows[dataGridView1.CurrentRowIndex].Type;
                }

                if (rowType == DataType.Cycle)
                {
                    MenuItemCollapseUp.IsEnabled = false;
                }
                else
                {
                    MenuItemCollapseUp.IsEnabled = true;
                }
            }
            else
            {
                MenuItemCollapseUp.IsEnabled = false;
            }

            if (dataGridView1.SelectRows.Count > 0)
            {
                MenuItemCopyRow.IsEnabled = true;
            }
            else
            {
                MenuItemCopyRow.IsEnabled = false;
            }

            if (GetSelectedCol().Count > 0)
            {
                MenuItemCopyCol.IsEnabled = true;
                MenuItemCopyColWithRest.IsEnabled = true;
                // Copy-by-cycle is only offered at the Record level.
                if (_currRowType == DataType.Record)
                {
                    MenuItemCopyColByCycle.IsEnabled = true;
                    MenuItemCopyColByCycleRest.IsEnabled = true;
                }
                else
                {
                    MenuItemCopyColByCycle.IsEnabled = false;
                    MenuItemCopyColByCycleRest.IsEnabled = false;
                }
            }
            else
            {
                MenuItemCopyCol.IsEnabled = false;
                MenuItemCopyColWithRest.IsEnabled = false;
                MenuItemCopyColByCycle.IsEnabled = false;
                MenuItemCopyColByCycleRest.IsEnabled = false;
            }

            // Only one of the two accumulation items is enabled, matching the current setting.
            if (SysConfig.SysDA.EnableCapAccumulation)
            {
                MenuItemEnableCapAccumulation.IsEnabled = false;
                MenuItemCancelCapAccumulation.IsEnabled = true;
            }
            else
            {
                MenuItemEnableCapAccumulation.IsEnabled = true;
                MenuItemCancelCapAccumulation.IsEnabled = false;
            }
        }

        /// <summary>
        /// Moves the current row up to a parent row and expands it, by walking backwards from the
        /// current row. Nothing happens for Cycle rows or for an index out of range.
        /// </summary>
        private void OnMenuItemCollapseUp_Click()
        {
            //折叠到上级
            if (dataGridView1.CurrentRowIndex < 0)
            {
                return;
            }
            if (dataGridView1.CurrentRowIndex >= vm.BTSDataa.TreeGridRows.Count)
            {
                return;
            }
            DataType rowType = vm.BTSDataa.TreeGridRows[dataGridView1.CurrentRowIndex].Type;
            if (rowType == DataType.Cycle)
            {
                return;
            }
            // `isSelectedLastRow` is true when the current row is the last row, or when the next
            // row has a different `Type`, meaning it ends its run of same-type rows.
            bool isSelectedLastRow = false;
            if (vm.BTSDataa.TreeGridRows.Count > dataGridView1.CurrentRowIndex)
            {
                if (vm.BTSDataa.TreeGridRows.Count == dataGridView1.CurrentRowIndex + 1)
                {
                    isSelectedLastRow = true; ;
                }
                else if (vm.BTSDataa.TreeGridRows.Count > dataGridView1.CurrentRowIndex + 1)
                {
                    if (vm.BTSDataa.TreeGridRows[dataGridView1.CurrentRowIndex + 1].Type != rowType)
                    {
                        isSelectedLastRow = true;
                    }
                }
            }
            // The first earlier row whose `Type` compares lower is chosen. Otherwise an expandable
            // row is used: a Record row when the current row is not last in its run, or the row
            // just before a change of type. For example, in rows [Cycle, Step, Step, Record] with
            // row 2 current and row 1 expandable, row 1 differs from row 0, so row 0 is expanded
            // and selected. If no row matches, nothing changes.
            for (int i = dataGridView1.CurrentRowIndex - 1; i >= 0; i--)
            {
                if (vm.BTSDataa.TreeGridRows[i].Type < rowType)
                {
                    OnExpanded(i);
                    SetCurrRow(i);
                    return;
                }
                else
                {
                    //只能往回找可展开的行，部分特殊行不能作为应该定位位置
                    if (vm.BTSDataa.TreeGridRows[i].IsEnableExpand)
                    {
                        if (!isSelectedLastRow && vm.BTSDataa.TreeGridRows[i].Type == DataType.Record)
                        {
                            OnExpanded(i);
                            SetCurrRow(i);
                            return;
                        }
                        if (i > 0 && vm.BTSDataa.TreeGridRows[i].Type != vm.BTSDataa.TreeGridRows[i - 1].Type)
                        {
                            OnExpanded(i - 1);
                            SetCurrRow(i - 1);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the range dialog, seeded with the last expand settings, the step data, the cycle
        /// count and the channel's current range. On OK it rebuilds the tree by expanding or
        /// folding a cycle or step range.
        /// </summary>
        private void OnMenuItemExpendRange(object sender, EventArgs e)
        {
            try
            {
                WinExpendRange dlg = new WinExpendRange();
                dlg.ExpandParamm = _expandParam;
                dlg.Step = vm.BTSDataa.GetStep();
                dlg.CycleCount = vm.BTSDataa.AllCycleList.Count;
                // With no ranges picked on the range bar, the bar's whole Min..Max span is passed
                // as one range.
                if (cycleRangeBar.ListRange.Count > 0)
                {
                    dlg.ListCycleRange.AddRange(cycleRangeBar.ListRange);
                }
                else
                {
                    dlg.ListCycleRange.Add(new System.Drawing.Point((int)cycleRangeBar.Min, (int)cycleRangeBar.Max));
                }
                dlg.SysUnit = SysConfig.SysUnit;

                Channel chl = vm.BTSDataa.GetChl();
                if (null != chl)
                {
                    dlg.CurrRange = chl.ChgParalRange;
                }

                if (dlg.ShowDialog() == true)
                {
                    _expandParam = dlg.GetExpandParam();
                    //根据上一个选中数据 定位到数据改变后其现在所在的行
                    UpdateSelectStatus(false);
                    // The rows are copied before `Clear`, because the expand and fold methods
                    // rebuild `TreeGridRows` from this snapshot.
                    List<TreeGridRow> last = new List<TreeGridRow>();
                    last.AddRange(vm.BTSDataa.TreeGridRows);
                    vm.BTSDataa.TreeGridRows.Clear();
                    if (dlg.IsExpand)
                    {
                        if (_expandParam.ActionTypee == ExpandParam.ActionType.CycleRange)
                        {
                            vm.BTSDataa.OnExpandCycleRange(last, _expandParam);
                        }
                        else
                        {
                            vm.BTSDataa.OnExpandStepRange(last, _expandParam);
                        }
                    }
                    else
                    {
                        if (_expandParam.ActionTypee == ExpandParam.ActionType.CycleRange)
                        {
                            vm.BTSDataa.OnFoldCycleRange(last, _expandParam);
                        }
                        else
                        {
                            vm.BTSDataa.OnFoldStepRange(last, _expandParam);
                        }
                    }
                    // The grid's row count is synced to the rebuilt list before the selection is
                    // restored.
                    ResetRowCount(vm.BTSDataa.TreeGridRows.Count);
                    UpdateSelectStatus(true);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"{ex}");
            }
        }

        /// <summary>
        /// Returns the visible, selected columns of the current level in list order. An unknown
        /// level returns an empty list.
        /// </summary>
        private List<TreeGridColumnWpf> GetSelectedCol()
        {
            List<TreeGridColumnWpf> dcList = null;
            List<TreeGridColumnWpf> lstSelectedCol = new List<TreeGridColumnWpf>();
            DataType rowType = _currRowType;
            switch (rowType)
            {
                case DataType.Cycle:
                    dcList = _cycleCols;
                    break;
                case DataType.Step:
                    dcList = _stepCols;
                    break;
                case DataType.Record:
                    dcList = _dataCols;
                    break;
                default:
                    return lstSelectedCol;
            }
            foreach (var _dc in dcList)
            {
                if (_dc.Visible && _dc.IsSelected)
                {
                    lstSelectedCol.Add(_dc);
                }
            }
            return lstSelectedCol;
        }

        private void OnMenuItemCopyCol(bool bByCycle,bool bIgnoreRest)
        {
            List<TreeGridColumnWpf> lstSelectedCol = GetSelectedCol();
            if (lstSelectedCol.Count <= 0)
            {
                return;
            }
            //排序
            foreach(var item in lstSelectedCol)
            {
                item.Param.Index = item.DisplayIndex;
            }
            var x = lstSelectedCol.Select(table => table.Param);
            vm.BTSDataa.CopySelectedCols(x.ToList(), _currRowType,bByCycle,bIgnoreRest);
        }

        /// <summary>
        /// Passes every visible column of all three levels, since the selected rows may be from
        /// different levels. `bRest` is passed through to `CopySelectedRows`.
        /// </summary>
        private void OnMenuItemCopyRow(bool bRest)
        {
            List<TreeGridColumnParam> selectedCycleColumn = new List<TreeGridColumnParam>();
            List<TreeGridColumnParam> selectedStepColumn = new List<TreeGridColumnParam>();
            List<TreeGridColumnParam> selectedRecordColumn = new List<TreeGridColumnParam>();
            foreach (var _dc in _cycleCols)
            {
                if (_dc.Visible)
                {
                    _dc.Param.Index = _dc.DisplayIndex;
                    selectedCycleColumn.Add(_dc.Param);
                }
            }
            foreach (var _dc in _stepCols)
            {
                if (_dc.Visible)
                {
                    _dc.Param.Index = _dc.DisplayIndex;
                    selectedStepColumn.Add(_dc.Param);
                }
            }
            foreach (var _dc in _dataCols)
            {
                if (_dc.Visible)
                {
                    _dc.Param.Index = _dc.DisplayIndex;
                    selectedRecordColumn.Add(_dc.Param);
                }
            }
            vm.BTSDataa.CopySelectedRows(dataGridView1.SelectRows, bRest, selectedCycleColumn, selectedStepColumn, selectedRecordColumn);
        }

        public void OnMenuItemCurveCompare()
        {
            vm.CurveCompareClicked();
        }

        public void OnMenuItemMultiChlExport()
        {
            try
            {
                vm.MultiChlExportClick();
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"btnToolExport_Click {ex.ToString()}");
            }
        }

        #region ---------------------公共方法--------------------

        private void Init()
        {
            try
            {
                // The handler is removed before it is added, so repeated `Init` calls leave
                // exactly one subscription and one tooltip per pause.
                this._timerHover.Elapsed -= new System.Timers.ElapsedEventHandler(_timerHover_Elapsed);
                this._timerHover.Elapsed += new System.Timers.ElapsedEventHandler(_timerHover_Elapsed);
                string logname = string.Format("UcDAChildFrame_Load");
                using (new FuncTime(logname, 1 * 1000, true))
                {
                    dataGridView1Heard.FontSize = SysConfig.SysDA.DisplayFont.Size;
                    dataGridView1Heard.FontFamily = new FontFamily(SysConfig.SysDA.DisplayFont.Name);
                    // Row height is line spacing × font size + 4, truncated; for example, 1.2 × 12
                    // + 4 = 18.4 gives 18. For the fold width, line spacing is truncated first, so
                    // 1.2 becomes 1, and 1 × 12 + 1 = 13.
                    dataGridView1.RowHeight = (int)(dataGridView1Heard.FontFamily.LineSpacing * SysConfig.SysDA.DisplayFont.Size + 4);
                    dataGridView1.FoldFontWidth = (int)(dataGridView1Heard.FontFamily.LineSpacing) * SysConfig.SysDA.DisplayFont.Size + 1;
                    dataGridView1.ScrollBarThickness = WpfControl.Helpers.ScrollViewerHelper.GetScrollBarThickness(dataGridViewScrollViewer);
                    // The row count is reset to zero before `RefreshSource` reapplies the
                    // selection.
                    dataGridView1.RowCount = 0;
                    RefreshSource();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"ChildFrame_Load {ex.ToString()}");
            }
        }

        private void Vm_RefreshDataGrid(object sender, EventArgs e)
        {
            try
            {
                // View-model events may arrive off the UI thread. The grid is updated before
                // `OnSelectRow`, so the selection applies to the rebuilt rows.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    this.UpdateTreeGridView();
                    this.OnSelectRow();
                }));
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"{ex}");
            }
        }

        private void Vm_InitMenuHead(object sender, EventArgs e)
        {
            try
            {
                // Rebuilds the header menus on the UI thread when the view model asks for it.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    this.InitMenuHead();
                }));
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"{ex}");
            }
        }

        #endregion

        #region ---------------------私有方法--------------------

        /// <summary>
        /// 新增或者移除通道时，需要刷新当前frame
        /// </summary>
        private void RefreshSource()
        {
            // Errors from `OnSelectRow` are logged here rather than passed on to the caller.
            try
            {
                OnSelectRow();
            }
            catch (Exception ex)
            {
                LogFile.LogErr($"{ex}");
            }
        }

        #endregion
    }
}
