/*
 * Builds the column sets and rows for a tree-shaped grid of cycle, step and data rows over the
 * data set in vm.BTSDataa, and keeps the grid in step as rows are expanded, collapsed and
 * selected. Three column lists pair with the three row types, and the grid shows only one of them
 * at a time. That set is swapped by OnSelectRowChange when the user clicks a row of another type.
 * The rows live in vm.BTSDataa.TreeGridRows: the view-model inserts and removes child rows, and
 * the methods here then resize the grid with ResetRowCount. Selection survives these changes
 * because UpdateSelectStatus(false) copies it onto the rows before the change and
 * UpdateSelectStatus(true) rebuilds it afterwards. Cells are filled on demand by CellValueNeed,
 * which takes its geometry from GetCellLeft and GetCellWidth.
 */
using Common;
using static Common.Nda.Curve;
using System;
using System.Collections.Generic;
using System.Ext;
using System.IO;
using System.IO.Ext;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ext;
using System.Windows.Ext;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Ext;
using System.Windows.Threading;
using WpfBTSDALib.View.DataView;
using WpfBTSDALib.ViewModel;
using WpfCommon;
using DrawingPoint = System.Drawing.Point;
using Point = System.Windows.Point;
using Rectangle = System.Windows.Shapes.Rectangle;
using UserControl = System.Windows.Controls.UserControl;

namespace WpfBTSDALib.View.UserControls
{
    public partial class UcDAChildFrame : UserControl, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
    {
        /// <summary>
        /// Rebuilds the data-row column list and its key dictionary from scratch. Columns go in
        /// this order: the fixed first column, detail axes, aux data, DBC signals, SMBus registers,
        /// custom variables, then DfParam9 items. Every column except the first is also stored in
        /// _dicColDetail under Key(). The indexer assignment means a repeated key keeps the later
        /// column instead of throwing.
        /// </summary>
        private void InitDataColumns()
        {
            _dataCols.Clear();
            _dicColDetail.Clear();

            // One counter names every column, so the suffixes never repeat, even across the two
            // name prefixes used below. It advances even for detail axes that are later skipped,
            // so names can have gaps: if the first detail axis is skipped, the kept columns are
            // numbered 0, 2, 3 and so on.
            int num = 0;

            TreeGridColumnWpf col0 = TreeGridColumnWpf.NewColumn(
                this.vm.BTSDataa,
                string.Format("TreeGridColumnWpf{0}", num++),
                (AxisType)10001,
                DataType.DataRow);
            // This column sits at index 0, the only one whose cells can show the expand/collapse
            // glyph (see CellValueNeed and the mouse-down hit test). That is why it gets a minimum
            // width.
            col0.MinWidth = 70.0;
            this._dataCols.Add(col0);
            foreach (AxisType item in SystemDA.GetAllAxis(RuntimeData.SysConfig.SysDA.ListAllDetailDisplay, Common.Nda.Curve.AllDetailAxis))
            {
                TreeGridColumnWpf col = TreeGridColumnWpf.NewColumn(
                    this.vm.BTSDataa,
                    string.Format("TreeGridColumnWpf{0}", num++),
                    item,
                    DataType.DataRow);
                // An axis in ListDetailDisplay is created only when a file is loaded and the file
                // holds that detail type; otherwise it is skipped entirely. An axis not in that
                // list is always created but hidden, so UpdateTreeGridUnit can show it later by
                // changing visibility alone.
                if (RuntimeData.SysConfig.SysDA.ListDetailDisplay.Contains(item))
                {
                    if (this.vm.BTSDataa.File == null || !this.vm.BTSDataa.File.DetailExistsType(item))
                    {
                        continue;
                    }
                }
                else
                {
                    col.Visible = false;
                }

                this._dataCols.Add(col);
                this._dicColDetail[col.Key()] = col;
            }

            // Every column group below needs an open file. Without one, _dataCols holds only the
            // first column plus the hidden detail columns.
            if (vm.BTSDataa.File != null)
            {
                foreach (AuxDataTypeItem item2 in SystemDA.GetAuxDataType(RuntimeData.SysConfig.SysDA.ListAllAuxData, AuxDataType.GetAllAuxDataType(vm.BTSDataa.File)))
                {
                    TreeGridColumnWpf col4;
                    // DFParam aux items get their own factory and the shorter name prefix. All
                    // other aux types become columns with axis 10002, which UpdateTreeGridUnit
                    // recognises when it re-applies the aux hide list by type and key.
                    if (item2.AuxDataTypee == AuxDataType.type.DFParam)
                    {
                        col4 = TreeGridColumnWpf.NewNdfAuxCol(string.Format("TreeGridColumn{0}", num++), item2);
                    }
                    else
                    {
                        col4 = TreeGridColumnWpf.NewColumn(
                            this.vm.BTSDataa,
                            string.Format("TreeGridColumnWpf{0}", num++),
                            (AxisType)10002,
                            DataType.DataRow,
                            item2.AuxKey, item2.AuxDataTypee, item2.MapAuxID);
                    }

                    // Hidden aux columns are still added to both collections, so showing them
                    // later needs no rebuild.
                    if (SystemDA.Contains(RuntimeData.SysConfig.SysDA.ListHideAuxData, item2))
                    {
                        col4.Visible = false;
                    }

                    this._dataCols.Add(col4);
                    this._dicColDetail[col4.Key()] = col4;
                }

                // The DBC, SMBus and custom-variable groups are considered only when Ndc exists
                // and reports at least one aux DBC entry. Each group is then added only if it has
                // something to read (DBC and SMBus read counts above zero, or at least one custom
                // group).
                if (this.vm.BTSDataa.Ndc != null && this.vm.BTSDataa.Ndc.GetAuxDBCCount() > 0)
                {
                    bool showTechDBC = false;
                    bool showTechSmbus = false;
                    bool showTechCusVar = false;
                    if (Grouping.GetAllDbcReadCount(this.vm.BTSDataa.Ndc.ListDbc) > 0)
                    {
                        showTechDBC = true;
                    }

                    if (this.vm.BTSDataa.Ndc.Smbus != null && this.vm.BTSDataa.Ndc.Smbus.GetReadCount() > 0)
                    {
                        showTechSmbus = true;
                    }

                    if (this.vm.BTSDataa.Ndc.CusVarGroup != null && this.vm.BTSDataa.Ndc.CusVarGroup.ListCusGroup.Count > 0)
                    {
                        showTechCusVar = true;
                    }

                    if (showTechDBC)
                    {
                        // Each tuple carries the axis, the name parts and the signal. The column
                        // key comes from the signal's AuxID through GetDBCKey, and the SMBus and
                        // custom-variable loops below build their keys the same way.
                        List<Tuple<AxisType, string[], DBCSignal>> listDBC = this.GetAllDbcColumn();
                        foreach (Tuple<AxisType, string[], DBCSignal> item3 in listDBC)
                        {
                            TreeGridColumnWpf col5 = TreeGridColumnWpf.NewColumn(
                                this.vm.BTSDataa,
                                string.Format("TreeGridColumnWpf{0}", num++),
                                item3.Item1,
                                DataType.DataRow,
                                Common.Ndc.AuxKey.GetDBCKey((int)item3.Item3.AuxID),
                                AuxDataType.type.UnKnown,
                                0);

                            col5.DbcInfo = item3.Item3;
                            col5.ListDataName = item3.Item2.ToList();
                            // The hide list is checked against the whole name array from Item2,
                            // not a single name.
                            if (SystemDA.Contains(RuntimeData.SysConfig.SysDA.ListHideDbcSignal, item3.Item2))
                            {
                                col5.Visible = false;
                            }

                            this._dataCols.Add(col5);
                            this._dicColDetail[col5.Key()] = col5;
                        }
                    }

                    if (showTechSmbus)
                    {
                        List<Tuple<AxisType, string[], BitRegister>> listBus = this.GetAllSmbusColumn();
                        foreach (Tuple<AxisType, string[], BitRegister> item4 in listBus)
                        {
                            TreeGridColumnWpf col9 = TreeGridColumnWpf.NewColumn(
                                this.vm.BTSDataa,
                                string.Format("TreeGridColumnWpf{0}", num++),
                                item4.Item1,
                                DataType.DataRow,
                                Common.Ndc.AuxKey.GetDBCKey((int)item4.Item3.AuxID),
                                AuxDataType.type.UnKnown,
                                0);
                            col9.SmbusColumn = item4.Item3;
                            col9.ListDataName = item4.Item2.ToList();
                            if (SystemDA.Contains(RuntimeData.SysConfig.SysDA.ListHideSmbusData, item4.Item2))
                            {
                                col9.Visible = false;
                            }

                            this._dataCols.Add(col9);
                            this._dicColDetail[col9.Key()] = col9;
                        }
                    }

                    if (showTechCusVar)
                    {
                        List<Tuple<AxisType, string[], CustomVar>> listCusVar = this.GetAllCustomVarColumn();
                        foreach (var item in listCusVar)
                        {
                            TreeGridColumnWpf col9 = TreeGridColumnWpf.NewColumn(
                                this.vm.BTSDataa,
                                string.Format("TreeGridColumnWpf{0}", num++),
                                item.Item1,
                                DataType.DataRow,
                                Common.Ndc.AuxKey.GetDBCKey((int)item.Item3.AuxID),
                                AuxDataType.type.UnKnown,
                                0);
                            col9.ColCustomVar = item.Item3;
                            col9.ListDataName = item.Item2.ToList();
                            if (SystemDA.Contains(RuntimeData.SysConfig.SysDA.ListHideCustomVarData, item.Item2))
                            {
                                col9.Visible = false;
                            }

                            this._dataCols.Add(col9);
                            this._dicColDetail[col9.Key()] = col9;
                        }
                    }
                }

                // DfParam9 columns are added whenever a file is open, whether or not Ndc exists.
                // They use aux key 0 and the shorter name prefix.
                List<Tuple<AxisType, string[], DfParam>> listDfParam9 = this.GetAllDfParam9Column();
                foreach (Tuple<AxisType, string[], DfParam> item5 in listDfParam9)
                {
                    TreeGridColumnWpf col10 = TreeGridColumnWpf.NewColumn(
                        this.vm.BTSDataa,
                        string.Format("TreeGridColumn{0}", num++),
                        item5.Item1,
                        DataType.DataRow,
                        0L, AuxDataType.type.UnKnown,
                        0);
                    col10.DfParam9 = item5.Item3;
                    col10.ListDataName = item5.Item2.ToList();
                    if (SystemDA.Contains(RuntimeData.SysConfig.SysDA.ListHideDfParam9, item5.Item2))
                    {
                        col10.Visible = false;
                    }

                    this._dataCols.Add(col10);
                    this._dicColDetail[col10.Key()] = col10;
                }
            }

            // Titles are rendered once every column exists, using the current unit settings, the
            // display font and the grid's brush and fold width.
            foreach (TreeGridColumnWpf col11 in this._dataCols)
            {
                col11.RefreshTitle(RuntimeData.SysConfig.SysUnit, RuntimeData.SysConfig.SysDA.DisplayFont.Name, RuntimeData.SysConfig.SysDA.DisplayFont.Height, RuntimeData.SysConfig.SysDA.DisplayFont.Size, this.dataGridView1.FontSolidColorBrush, this.dataGridView1.FoldFontWidth);
            }
        }

        /// <summary>
        /// Rebuilds the top level of the tree: one collapsed, expandable cycle row per entry in
        /// CycleList, with Index pointing at that entry. For example, three cycles give rows with
        /// Index 0, 1 and 2.
        /// </summary>
        private void InitRows()
        {
            this.vm.BTSDataa.TreeGridRows.Clear();
            for (int index = 0; index < this.vm.BTSDataa.CycleList.Count; ++index)
            {
                BTSDALib.TreeGridRow row = new();
                row.Index = index;
                row.Type = DataType.CycleRow;
                row.IsEnableExpand = true;
                row.IsExpand = false;
                this.vm.BTSDataa.TreeGridRows.Add(row);
            }

            // This runs OnCollapseAllStepNode, which has the view-model collapse steps, resizes
            // the grid and round-trips the selection. The two calls after it resize the grid again
            // and rebuild the selection for the rows built here.
            this.OnExpandAllCycleNode(false);
            this.ResetRowCount(this.vm.BTSDataa.TreeGridRows.Count);
            this.UpdateSelectStatus(true);
        }

        /// <summary>
        /// Gets DBC signal tuples from Ndc and, when there are any, runs them through
        /// SystemDA.GetDbcDataType together with the configured full signal list. On an exception
        /// it logs and returns whatever listDBC held at that point. That is the empty starting list
        /// if the fetch failed, or the unprocessed fetched list if the SystemDA step failed.
        /// </summary>
        public List<Tuple<AxisType, string[], DBCSignal>> GetAllDbcColumn()
        {
            List<Tuple<AxisType, string[], DBCSignal>> listDBC = new();
            try
            {
                listDBC = this.vm.BTSDataa.Ndc.GetAllDbc();
                if (listDBC.Count > 0)
                {
                    listDBC = SystemDA.GetDbcDataType(RuntimeData.SysConfig.SysDA.ListAllDbcSignal, listDBC);
                }

                return listDBC;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listDBC;
            }
        }

        /// <summary>
        /// Same pattern as GetAllDbcColumn for SMBus registers, processed with ListAllSmbusData. A
        /// failure in the SystemDA step returns the unprocessed fetched list.
        /// </summary>
        public List<Tuple<AxisType, string[], BitRegister>> GetAllSmbusColumn()
        {
            List<Tuple<AxisType, string[], BitRegister>> listDBC = new();
            try
            {
                listDBC = this.vm.BTSDataa.Ndc.GetAllSmbus();
                if (listDBC.Count > 0)
                {
                    listDBC = SystemDA.GetSmbusDataType(RuntimeData.SysConfig.SysDA.ListAllSmbusData, listDBC);
                }

                return listDBC;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listDBC;
            }
        }

        /// <summary>
        /// Same pattern as GetAllDbcColumn for custom variables, processed with
        /// ListAllCustomVarData.
        /// </summary>
        public List<Tuple<AxisType, string[], CustomVar>> GetAllCustomVarColumn()
        {
            List<Tuple<AxisType, string[], CustomVar>> listDBC = new();
            try
            {
                listDBC = this.vm.BTSDataa.Ndc.GetAllCustomVar();
                if (listDBC.Count > 0)
                {
                    listDBC = SystemDA.GetCustomVarDataType(RuntimeData.SysConfig.SysDA.ListAllCustomVarData, listDBC);
                }

                return listDBC;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listDBC;
            }
        }

        /// <summary>
        /// Same pattern as GetAllDbcColumn, but the source is File rather than Ndc. If File is
        /// null, the resulting exception is caught and the empty starting list is returned.
        /// </summary>
        public List<Tuple<AxisType, string[], DfParam>> GetAllDfParam9Column()
        {
            List<Tuple<AxisType, string[], DfParam>> listDfParam9 = new();
            try
            {
                listDfParam9 = this.vm.BTSDataa.File.GetDfParam9s();
                if (listDfParam9.Count > 0)
                {
                    listDfParam9 = SystemDA.GetDfParamDataType(RuntimeData.SysConfig.SysDA.ListAllDfParam9, listDfParam9);
                }

                return listDfParam9;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return listDfParam9;
            }
        }

        /// <summary>
        /// Fills the cell description the grid asks for when drawing. The column comes from the
        /// list that matches the row's type. A row index outside TreeGridRows returns a value with
        /// only Row and Col set. If filling the cell changed the number of rows, the grid is
        /// resized to the new count and null is returned instead of a value with stale geometry.
        /// </summary>
        private BTSDALib.TreeCellValue CellValueNeed(int rowIndex, int colIndex)
        {
            BTSDALib.TreeCellValue cv = new();
            cv.Row = rowIndex;
            cv.Col = colIndex;
            if (rowIndex >= 0 && rowIndex < this.vm.BTSDataa.TreeGridRows.Count)
            {
                TreeGridColumnWpf col = null;
                if (this.vm.BTSDataa.TreeGridRows[rowIndex].Type == DataType.CycleRow)
                {
                    if (colIndex < this._cycleCols.Count)
                    {
                        col = this._cycleCols[colIndex];
                        cv.IsColumnSelected = this._cycleCols[colIndex].IsSelected;
                    }
                }
                else if (this.vm.BTSDataa.TreeGridRows[rowIndex].Type == DataType.StepRow)
                {
                    if (colIndex < this._stepCols.Count)
                    {
                        col = this._stepCols[colIndex];
                        cv.IsColumnSelected = this._stepCols[colIndex].IsSelected;
                    }
                }
                else if (this.vm.BTSDataa.TreeGridRows[rowIndex].Type == DataType.DataRow && colIndex < this._dataCols.Count)
                {
                    col = this._dataCols[colIndex];
                    cv.IsColumnSelected = this._dataCols[colIndex].IsSelected;
                }

                // The count is taken before the call because the static filler receives the whole
                // data set and TreeGridRows may have a different count afterwards.
                int rowCount = this.vm.BTSDataa.TreeGridRows.Count;
                BTSDALib.TreeCellValue.CellValueNeed(cv, rowIndex, this.vm.BTSDataa, RuntimeData.SysConfig, col.Param);
                if (rowCount != this.vm.BTSDataa.TreeGridRows.Count)
                {
                    this.ResetRowCount(this.vm.BTSDataa.TreeGridRows.Count);
                    return null;
                }

                // Only column 0 can show the expander, so cells in every other column are marked
                // not expandable whatever the row says.
                if (colIndex != 0)
                {
                    cv.IsEnableExpand = false;
                }
                else
                {
                    cv.IsEnableExpand = this.vm.BTSDataa.TreeGridRows[rowIndex].IsEnableExpand;
                }

                cv.IsExpanded = this.vm.BTSDataa.TreeGridRows[rowIndex].IsExpand;
                // Left and width are computed as doubles and truncated to int, so 170.6 becomes
                // 170.
                cv.Left = (int)GetCellLeft(rowIndex, colIndex);
                cv.Width = (int)GetCellWidth(rowIndex, colIndex);
            }

            return cv;
        }

        /// <summary>
        /// Returns the ActualWidth of the column in the list for the row's type. Past the last
        /// column it returns the space left to the grid's right edge. For example, with visible
        /// widths 70 and 100 and a grid Width of 500, colIndex 2 gives 500 − 170 = 330. An
        /// out-of-range row or an unknown row type gives 0.
        /// </summary>
        private double GetCellWidth(int rowIndex, int colIndex)
        {
            if (rowIndex >= 0 && rowIndex < this.vm.BTSDataa.TreeGridRows.Count)
            {
                List<TreeGridColumnWpf> list = null;
                if (this.vm.BTSDataa.TreeGridRows[rowIndex].Type == DataType.CycleRow)
                {
                    list = this._cycleCols;
                }
                else if (this.vm.BTSDataa.TreeGridRows[rowIndex].Type == DataType.StepRow)
                {
                    list = this._stepCols;
                }
                else if (this.vm.BTSDataa.TreeGridRows[rowIndex].Type == DataType.DataRow)
                {
                    list = this._dataCols;
                }

                if (list != null)
                {
                    double result = 0.0;
                    if (colIndex < list.Count)
                    {
                        result = list[colIndex].ActualWidth;
                    }
                    else
                    {
                        result = this.dataGridView1.Width - GetCellLeft(rowIndex, colIndex);
                    }

                    return result;
                }
            }

            return 0.0;
        }

        /// <summary>
        /// Sums the ActualWidth of the visible columns before colIndex, stopping at the end of the
        /// list; hidden columns add nothing. For example, with widths 70 (visible), 80 (hidden) and
        /// 90 (visible), colIndex 3 gives 160, and colIndex 0 always gives 0.
        /// </summary>
        private double GetCellLeft(int rowIndex, int colIndex)
        {
            if (rowIndex >= 0 && rowIndex < this.vm.BTSDataa.TreeGridRows.Count)
            {
                List<TreeGridColumnWpf> list = null;
                if (this.vm.BTSDataa.TreeGridRows[rowIndex].Type == DataType.CycleRow)
                {
                    list = this._cycleCols;
                }
                else if (this.vm.BTSDataa.TreeGridRows[rowIndex].Type == DataType.StepRow)
                {
                    list = this._stepCols;
                }
                else if (this.vm.BTSDataa.TreeGridRows[rowIndex].Type == DataType.DataRow)
                {
                    list = this._dataCols;
                }

                if (list != null)
                {
                    double result = 0.0;
                    for (int i = 0; i < colIndex; i++)
                    {
                        if (i >= list.Count)
                        {
                            break;
                        }

                        if (list[i].Visible)
                        {
                            result += list[i].ActualWidth;
                        }
                    }

                    return result;
                }
            }

            return 0.0;
        }

        /// <summary>
        /// Swaps the grid's column set only when the clicked row's type differs from _currRowType.
        /// Clicking another row of the same type returns early, so the column selection made at
        /// that level is kept. Exceptions are logged, not rethrown.
        /// </summary>
        private void OnSelectRowChange(int iRowIndex)
        {
            try
            {
                if (iRowIndex < 0 || iRowIndex >= this.vm.BTSDataa.TreeGridRows.Count)
                {
                    return;
                }

                if (this.vm.BTSDataa.TreeGridRows[iRowIndex].Type == this._currRowType)
                {
                    return;
                }

                // The horizontal offset is read before the columns are swapped and the grid
                // resized, then written back, so the view returns to the same horizontal position.
                double offset = this.dataGridViewScrollViewer.HorizontalOffset;
                this._currRowType = this.vm.BTSDataa.TreeGridRows[iRowIndex].Type;
                this.OnSelectRow();
                this.dataGridView1.ResetSize();
                this.dataGridViewScrollViewer.ScrollToHorizontalOffset(offset);
                // Column selection is cleared in all three lists, so no column stays marked
                // selected after the set changes.
                foreach (TreeGridColumnWpf col in this._cycleCols)
                {
                    col.IsSelected = false;
                }

                foreach (TreeGridColumnWpf col2 in this._stepCols)
                {
                    col2.IsSelected = false;
                }

                foreach (TreeGridColumnWpf item in this._dataCols)
                {
                    item.IsSelected = false;
                }

                this.dataGridView1.InvalidateVisual();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Depends on _currRowType having been set first. A type other than the three row types
        /// leaves the columns as they are.
        /// </summary>
        private void OnSelectRow()
        {
            if (this._currRowType == DataType.CycleRow)
            {
                this.OnSelectCycleRow();
            }
            else if (this._currRowType == DataType.StepRow)
            {
                this.OnSelectStepRow();
            }
            else if (this._currRowType == DataType.DataRow)
            {
                this.OnSelectDataRow();
            }

            this.ResetColBackupColor();
        }

        private void ResetColBackupColor()
        {
        }

        /// <summary>
        /// The body grid and the header grid receive the same column objects, so a change to a
        /// column is seen by both. The header height is matched to the body's row height.
        /// </summary>
        private void OnSelectCycleRow()
        {
            this.dataGridView1.Columns.Clear();
            this.dataGridView1Heard.Columns.Clear();
            foreach (TreeGridColumnWpf col in this._cycleCols)
            {
                this.dataGridView1.Columns.Add(col);
                this.dataGridView1Heard.Columns.Add(col);
            }

            this.dataGridView1Heard.ColumnHeaderHeight = this.dataGridView1.RowHeight;
        }

        /// <summary>
        /// Same as OnSelectCycleRow, using the step columns.
        /// </summary>
        private void OnSelectStepRow()
        {
            this.dataGridView1.Columns.Clear();
            this.dataGridView1Heard.Columns.Clear();
            foreach (TreeGridColumnWpf col in this._stepCols)
            {
                this.dataGridView1.Columns.Add(col);
                this.dataGridView1Heard.Columns.Add(col);
            }

            this.dataGridView1Heard.ColumnHeaderHeight = this.dataGridView1.RowHeight;
        }

        /// <summary>
        /// Same as OnSelectCycleRow, using the data columns.
        /// </summary>
        private void OnSelectDataRow()
        {
            this.dataGridView1.Columns.Clear();
            this.dataGridView1Heard.Columns.Clear();
            foreach (TreeGridColumnWpf col in this._dataCols)
            {
                this.dataGridView1.Columns.Add(col);
                this.dataGridView1Heard.Columns.Add(col);
            }

            this.dataGridView1Heard.ColumnHeaderHeight = this.dataGridView1.RowHeight;
        }

        /// <summary>
        /// Re-applies the rate type, titles and visibility to all three column sets from the
        /// current configuration. The rate type is Crate when no file is loaded; otherwise it comes
        /// from the step returned by GetStep. Null entries in the lists are skipped, and the grid
        /// is repainted at the end.
        /// </summary>
        private void UpdateTreeGridUnit()
        {
            Common.Step.RateType type = Common.Step.RateType.Crate;
            if (this.vm.BTSDataa.File != null)
            {
                Common.Step step = this.vm.BTSDataa.GetStep();
                type = vm.BTSDataa.GetRateType(step);
            }

            foreach (TreeGridColumnWpf col in this._cycleCols)
            {
                if (col == null)
                {
                    continue;
                }

                col.RateType = type;
                col.RefreshTitle(RuntimeData.SysConfig.SysUnit, RuntimeData.SysConfig.SysDA.DisplayFont.Name, RuntimeData.SysConfig.SysDA.DisplayFont.Height, RuntimeData.SysConfig.SysDA.DisplayFont.Size, this.dataGridView1.FontSolidColorBrush, this.dataGridView1.FoldFontWidth);
                // Only columns whose Value is non-zero and at most 10000 follow ListCycleDisplay.
                // Any other column keeps its current visibility, as the step and data loops below
                // do for their lists.
                if (col.Value != 0 && (int)col.Value <= 10000)
                {
                    if (RuntimeData.SysConfig.SysDA.ListCycleDisplay.Contains(col.Value))
                    {
                        col.Visible = true;
                    }
                    else
                    {
                        col.Visible = false;
                    }
                }
            }

            foreach (TreeGridColumnWpf col2 in this._stepCols)
            {
                if (col2 == null)
                {
                    continue;
                }

                col2.RateType = type;
                col2.RefreshTitle(RuntimeData.SysConfig.SysUnit, RuntimeData.SysConfig.SysDA.DisplayFont.Name, RuntimeData.SysConfig.SysDA.DisplayFont.Height, RuntimeData.SysConfig.SysDA.DisplayFont.Size, this.dataGridView1.FontSolidColorBrush, this.dataGridView1.FoldFontWidth);
                if (col2.Value != 0 && (int)col2.Value <= 10000)
                {
                    if (RuntimeData.SysConfig.SysDA.ListStepDisplay.Contains(col2.Value))
                    {
                        col2.Visible = true;
                    }
                    else
                    {
                        col2.Visible = false;
                    }
                }
            }

            foreach (TreeGridColumnWpf col4 in this._dataCols)
            {
                if (col4 != null)
                {
                    col4.RateType = type;
                    col4.RefreshTitle(RuntimeData.SysConfig.SysUnit, RuntimeData.SysConfig.SysDA.DisplayFont.Name, RuntimeData.SysConfig.SysDA.DisplayFont.Height, RuntimeData.SysConfig.SysDA.DisplayFont.Size, this.dataGridView1.FontSolidColorBrush, this.dataGridView1.FoldFontWidth);
                    // Aux columns, created with 10002 in InitDataColumns, are shown unless a
                    // ListHideAuxData entry matches both their AuxDataType and their AuxKey. A
                    // match on only one of the two does not hide the column.
                    if ((int)col4.Value == 10002)
                    {
                        bool hide = false;
                        foreach (AuxDataTypeItem item in RuntimeData.SysConfig.SysDA.ListHideAuxData)
                        {
                            if (item.AuxDataTypee == col4.AuxDataType && item.AuxKey == col4.AuxKey)
                            {
                                hide = true;
                                break;
                            }
                        }

                        if (hide)
                        {
                            col4.Visible = false;
                        }
                        else
                        {
                            col4.Visible = true;
                        }
                    }
                    else if (col4.Value != 0 && (int)col4.Value <= 10000)
                    {
                        // Detail axes follow ListDetailDisplay here. A detail column created
                        // hidden in InitDataColumns can therefore be shown, but one skipped there
                        // because the file lacked it is not in _dataCols and stays absent.
                        if (RuntimeData.SysConfig.SysDA.ListDetailDisplay.Contains(col4.Value))
                        {
                            col4.Visible = true;
                        }
                        else
                        {
                            col4.Visible = false;
                        }
                    }
                }
            }

            this.dataGridView1.InvalidateVisual();
        }

        /// <summary>
        /// Handles a left-button press on a real row. It first swaps the column set if needed, then
        /// hit-tests the right edge of cell 0. A click whose X lies between
        /// Left+Width−FoldFontWidth−1 and Left+Width toggles the row. For example, Left 0, Width 70
        /// and FoldFontWidth 12 accept X from 57 to 70.
        /// </summary>
        private void dataGridView1RowMouseDown(object sender, RowMouseDownEventAgrs e)
        {
            if (e.Button == System.Windows.Input.MouseButton.Left && e.RowIndex >= 0)
            {
                this.OnSelectRowChange(e.RowIndex);
                BTSDALib.TreeCellValue cv = this.CellValueNeed(e.RowIndex, 0);

                if (e.Location.X >= cv.Left + cv.Width - this.dataGridView1.FoldFontWidth - 1.0 && e.Location.X <= cv.Left + cv.Width)
                {
                    // The grid is flagged before the toggle runs, marking this press as an
                    // expand/collapse hit rather than a plain click.
                    this.dataGridView1.InExpandCollapseMouseCapture = true;
                    this.OnExpanded(e.RowIndex);
                }
            }
        }

        /// <summary>
        /// Toggles the row at index by calling the view-model routine for its type. The row's
        /// IsExpand flag is set only after that call, and the grid is then resized because child
        /// rows were inserted or removed. The step and data collapse helpers also round-trip the
        /// selection and resize by default, so those paths resize twice. Expanding, and collapsing
        /// a cycle, go through no selection round-trip here.
        /// </summary>
        private void OnExpanded(int index)
        {
            if (this.vm.BTSDataa.TreeGridRows[index].IsExpand)
            {
                if (this.vm.BTSDataa.TreeGridRows[index].Type == DataType.CycleRow)
                {
                    this.OnCollapseCycleNode(index);
                }
                else if (this.vm.BTSDataa.TreeGridRows[index].Type == DataType.StepRow)
                {
                    this.OnCollapseStepNode(index);
                }
                else if (this.vm.BTSDataa.TreeGridRows[index].Type == DataType.DataRow)
                {
                    this.OnCollapseDataNode(index);
                }

                this.vm.BTSDataa.TreeGridRows[index].IsExpand = false;
            }
            else
            {
                if (this.vm.BTSDataa.TreeGridRows[index].Type == DataType.CycleRow)
                {
                    this.OnExpandCycleNode(index);
                }
                else if (this.vm.BTSDataa.TreeGridRows[index].Type == DataType.StepRow)
                {
                    this.OnExpandStepNode(index);
                }
                else if (this.vm.BTSDataa.TreeGridRows[index].Type == DataType.DataRow)
                {
                    this.OnExpandDataNode(index);
                }

                this.vm.BTSDataa.TreeGridRows[index].IsExpand = true;
            }

            this.ResetRowCount(this.vm.BTSDataa.TreeGridRows.Count);
        }

        private void OnExpandCycleNode(int index)
        {
            this.vm.BTSDataa.OnExpandCycleNode(index);
        }

        private void OnCollapseCycleNode(int index)
        {
            this.vm.BTSDataa.OnCollapseCycleNode(index);
        }

        private void OnExpandStepNode(int index)
        {
            this.vm.BTSDataa.OnExpandStepNode(index);
        }

        /// <summary>
        /// With isResetRowCount true, the collapse is wrapped in a selection save and restore plus
        /// a grid resize; with false, the caller must do both. The save comes first so the
        /// selection flags stay on their rows while indexes shift.
        /// </summary>
        private void OnCollapseStepNode(int index, bool isResetRowCount = true)
        {
            if (isResetRowCount)
            {
                this.UpdateSelectStatus(false);
            }

            this.vm.BTSDataa.OnCollapseStepNode(index);
            if (isResetRowCount)
            {
                this.ResetRowCount(this.vm.BTSDataa.TreeGridRows.Count);
                this.UpdateSelectStatus(true);
            }
       }

        private void OnExpandDataNode(int index)
        {
            this.vm.BTSDataa.OnExpandDataNode(index);
        }

        /// <summary>
        /// Same contract as OnCollapseStepNode, for data rows.
        /// </summary>
        private void OnCollapseDataNode(int index, bool isResetRowCount = true)
        {
            if (isResetRowCount)
            {
                this.UpdateSelectStatus(false);
            }

            this.vm.BTSDataa.OnCollapseDataNode(index);
            if (isResetRowCount)
            {
                this.ResetRowCount(this.vm.BTSDataa.TreeGridRows.Count);
                this.UpdateSelectStatus(true);
            }
        }

        /// <summary>
        /// Runs the full collapse-all-steps sequence from OnCollapseAllStepNode.
        /// </summary>
        private void OnExpandAllCycleNode(bool isResetRowCount = true)
        {
            this.OnCollapseAllStepNode();
        }

        /// <summary>
        /// Whole-tree operations follow one order: flag the selection on the rows, let the
        /// view-model change the rows, resize the grid, then rebuild the selection from the flags.
        /// </summary>
        private void OnCollapseAllCycleNode()
        {
            this.UpdateSelectStatus(false);
            this.vm.BTSDataa.OnCollapseAllCycleNode();
            this.ResetRowCount(this.vm.BTSDataa.TreeGridRows.Count);
            this.UpdateSelectStatus(true);
        }

        private void OnExpandAllStepNode()
        {
            // Same order as the other whole-tree operations, inside a FuncTime scope named after
            // the method. The using block disposes the scope when the block exits, including on an
            // exception.
            using (new FuncTime("OnExpandAllStepNode", 10, false))
            {
                this.UpdateSelectStatus(false);
                this.vm.BTSDataa.OnExpandAllStepNode();
                this.ResetRowCount(this.vm.BTSDataa.TreeGridRows.Count);
                this.UpdateSelectStatus(true);
            }
        }

        private void OnCollapseAllStepNode()
        {
            this.UpdateSelectStatus(false);
            this.vm.BTSDataa.OnCollapseAllStepNode();
            this.ResetRowCount(this.vm.BTSDataa.TreeGridRows.Count);
            this.UpdateSelectStatus(true);
        }

        private void OnExpandAllDataNode()
        {
            this.UpdateSelectStatus(false);
            this.vm.BTSDataa.OnExpandAllDataNode();
            this.ResetRowCount(this.vm.BTSDataa.TreeGridRows.Count);
            this.UpdateSelectStatus(true);
        }

        private void OnCollapseAllDataNode()
        {
            this.UpdateSelectStatus(false);
            this.vm.BTSDataa.OnCollapseAllDataNode();
            this.ResetRowCount(this.vm.BTSDataa.TreeGridRows.Count);
            this.UpdateSelectStatus(true);
        }

        /// <summary>
        /// Moves the selection between the grid and the rows in two phases. With false, each
        /// selected grid index flags its row; indexes at or beyond the row count are ignored. With
        /// true, the grid selection is cleared and rebuilt from the flagged rows, and each flag is
        /// cleared as it is read, so one false call must come before each true call. For example, a
        /// selected row at index 4 that moves to index 2 after a collapse is reselected at index 2.
        /// </summary>
        public void UpdateSelectStatus(bool bUpdate)
        {
            try
            {
                if (bUpdate)
                {
                    this.dataGridView1.SelectRows.Clear();
                    for (int i = 0; i < this.vm.BTSDataa.TreeGridRows.Count; i++)
                    {
                        if (this.vm.BTSDataa.TreeGridRows[i].IsSelected)
                        {
                            this.dataGridView1.SelectRows.Add(i);
                            this.vm.BTSDataa.TreeGridRows[i].IsSelected = false;
                        }
                    }
                }
                else
                {
                    foreach (int index in this.dataGridView1.SelectRows)
                    {
                        if (index < this.vm.BTSDataa.TreeGridRows.Count)
                        {
                            this.vm.BTSDataa.TreeGridRows[index].IsSelected = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Sets the grid's row count, then finds the row that should carry the remembered
        /// double-click mark. Rows are searched in order and the first hit wins: a row with the
        /// same type and index; for a remembered step, a collapsed cycle that contains it; for a
        /// remembered data row, a collapsed cycle or step whose sequence range covers it, or a
        /// collapsed data row it sits under. A hit returns early without the repaint at the end,
        /// which runs only when nothing is remembered or nothing matched.
        /// </summary>
        private void ResetRowCount(int rowCount)
        {
            this.dataGridView1.RowCount = rowCount;
            if (this._currDoubleClickRow != null)
            {

                for (int i = 0; i < this.vm.BTSDataa.TreeGridRows.Count; i++)
                {
                    BTSDALib.TreeGridRow row = this.vm.BTSDataa.TreeGridRows[i];
                    if (row.Type == this._currDoubleClickRow.Type && row.Index == this._currDoubleClickRow.Index)
                    {
                        this.dataGridView1.SetCurrDoubleClickRow(i);
                        return;
                    }

                    if (this._currDoubleClickRow.Type == DataType.StepRow)
                    {
                        // A step hidden inside a collapsed cycle is shown on that cycle row. The
                        // containment test looks the step up in StepList by the remembered Index.
                        if (row.Type == DataType.CycleRow && !row.IsExpand && this.vm.BTSDataa.CycleList[row.Index].ListStep.Contains(this.vm.BTSDataa.StepList[this._currDoubleClickRow.Index]))
                        {
                            this.dataGridView1.SetCurrDoubleClickRow(i);
                            return;
                        }
                    }
                    if (this._currDoubleClickRow.Type == DataType.DataRow)
                    {
                        switch (row.Type)
                        {
                            case DataType.CycleRow:
                                // The range is inclusive at both ends. For example, a collapsed
                                // cycle with StartSeqID 100 and EndSeqID 199 takes the mark for a
                                // remembered data Index of 150, or of 100 or 199.
                                if (!row.IsExpand && vm.BTSDataa.CycleList[row.Index].StartSeqID <= this._currDoubleClickRow.Index && vm.BTSDataa.CycleList[row.Index].EndSeqID >= this._currDoubleClickRow.Index)
                                {
                                    this.dataGridView1.SetCurrDoubleClickRow(i);
                                    return;
                                }

                                break;
                            case DataType.StepRow:
                                if (!row.IsExpand && vm.BTSDataa.StepList[row.Index].StartSeqID <= this._currDoubleClickRow.Index && vm.BTSDataa.StepList[row.Index].EndSeqID >= this._currDoubleClickRow.Index)
                                {
                                    this.dataGridView1.SetCurrDoubleClickRow(i);
                                    return;
                                }
                                break;
                            case DataType.DataRow:
                                // A collapsed, expandable data row with a smaller index takes the
                                // mark when the next row is a data row with a larger index than
                                // the remembered one. For example, row Index 10 followed by Index
                                // 20 takes a remembered 15. When this is the last row there is no
                                // next row to compare, so it cannot match.
                                if (this._currDoubleClickRow.Index > row.Index && row.IsEnableExpand && !row.IsExpand)
                                {
                                    if (i >= this.vm.BTSDataa.TreeGridRows.Count - 1)
                                    {
                                        break;
                                    }

                                    var rowNext = this.vm.BTSDataa.TreeGridRows[i + 1];
                                    if (rowNext.Type == DataType.DataRow && rowNext.Index > this._currDoubleClickRow.Index)
                                    {
                                        this.dataGridView1.SetCurrDoubleClickRow(i);
                                        return;
                                    }
                                }

                                break;
                        }
                    }
                }
            }

            this.dataGridView1.InvalidateVisual();
        }
    }
}
