/*
 * Draws each row of a tree-style grid whose rows are cycles, steps or data records, and keeps that
 * grid and a curve pointer in step with each other. The row-render handler picks a column set by
 * row type and draws a background, right-aligned cell text, expand icons and a selection border,
 * using the text and icon helpers below. A double-clicked row moves the current curve's pointer to
 * a matching X value. A pointer position selects a row: a binary search over record sequence ids,
 * done by moving the shared `vm.BTSDataa.File` position, finds the record, and its cycle and step
 * nodes are then expanded so the row can be selected. The file position that the search leaves
 * behind is what the row-selection step reads next, so the order of these calls matters.
 * Log-marker and double-click-marker positions are recomputed from row indexes into Y offsets on
 * `panelLight`.
 */
using Common;
using Common.Nda;
using static Common.Nda.Curve;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using WpfBTSDALib.Base;
using WpfBTSDALib.Controls;
using WpfBTSDALib.ViewModel;
using WpfBTSDALib.Extentions;
using WpfUtilityLib.Wpf;
using WpfBTSDALib.View.DataView;
using System.Windows.Input;
using WpfCommon.Helpers;
using WpfControl.Global;
using BTSDALib;
using WpfBTSDALib.View.UserControls.ChildFrame;
using WpfBTSDALib.View.UserControls.barChartModule;
using WpfBTSDALib.View.UserControls.scatterChartModule;
using WpfGraphLib.Curve.UserControls;
using WpfGraphLib.Controls;
using System.Windows.Controls;
using Microsoft.Win32;
using WpfGraphLib.Controls.Dialogs.PowerError;
using WpfGraphLib.Controls.Dialogs;
using WpfGraphLib.Controls.Dialogs.BigCompute;
using BTSGraphLib.Curve;
using WpfBTSDALib.View.Dialogs;
using WpfBTSDALib.View.Dialogs.OCVGraph;
using System.Windows.Media.Effects;
using WpfBTSDALib.View.Dialogs.ChooseFile;

namespace WpfBTSDALib.View.UserControls
{
    /// <summary>
    /// UcDAChildFrame.xaml 的交互逻辑
    /// </summary>
    public partial class UcDAChildFrame : UserControl
    {
        /// <summary>
        /// 数据视图渲染一行时的事件函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1RowRender(object sender, RowRenderEventArgs e)
        {
            // Any exception while drawing is logged and swallowed, so it never propagates out of
            // the render event.
            try
            {
                // 绘制背景
                Rect rect = dataGridView1.GetVisibleRect();
                // The background is clamped to the visible area and inset by one unit top and
                // bottom. For example, a row at Top 40 with Height 24 gets a rectangle from y 41
                // with height 22, leaving a gap between neighbouring rows.
                Rect rectShow = new Rect(Math.Max(e.RowBounds.Left, rect.Left), e.RowBounds.Top + 1, rect.Width, e.RowBounds.Height - 2);

                Brush bgrBrush = dataGridView1.CellBackgroundBrush;
                // Cycle rows get the theme background brush, with white as the fallback; every
                // other row type keeps the grid's cell brush.
                if (vm.BTSDataa.TreeGridRows[e.RowIndex].Type == DataType.Cycle)
                {
                    bgrBrush = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.BACKGROUND_THEME, System.Drawing.Color.White);
                }
                e.Drawing.DrawRectangle(bgrBrush, null, rectShow);

                // 图例略缩绘制
                List<TreeGridColumnWpf> listCols = new List<TreeGridColumnWpf>();
                // The column set follows the row's type. A type matching none of the three leaves
                // the list empty, so only the background and the selection border are drawn.
                if (vm.BTSDataa.TreeGridRows[e.RowIndex].Type == DataType.Cycle)
                {
                    listCols = _cycleCols;
                }
                else if (vm.BTSDataa.TreeGridRows[e.RowIndex].Type == DataType.Step)
                {
                    listCols = _stepCols;
                }
                else if (vm.BTSDataa.TreeGridRows[e.RowIndex].Type == DataType.Data)
                {
                    listCols = _dataCols;
                }
                for (int i = 0; i < listCols.Count; ++i)
                {
                    if (!listCols[i].Visible)
                    {
                        continue;
                    }
                    // A cell is skipped when it starts at or past the row's right edge, ends at or
                    // before 0, or lies wholly outside the visible horizontal span.
                    double dLeft = GetCellLeft(e.RowIndex, i);
                    double dWidth = GetCellWidth(e.RowIndex, i);
                    // 当前单元格不可见
                    if (dLeft >= e.RowBounds.Right || dLeft + dWidth <= 0 || dLeft > rect.Right || dLeft + dWidth < rect.Left)
                    {
                        continue;
                    }
                    // 单元格的在可视区域的那部分内容值
                    TreeCellValue value = CellValueNeed(e.RowIndex, i);
                    // A null value means the cell has nothing to draw, so its text and icon are
                    // both skipped.
                    if (value == null)
                    {
                        continue;
                    }
                    // The text rectangle comes from the value's own Left and Width, not from the
                    // dLeft and dWidth used for the visibility test.
                    Rect item = new Rect(value.Left, e.RowBounds.Top + 1, value.Width, e.RowBounds.Height - 2);
                    if (value.IsColumnSelected)
                    {
                        // 被选中列，绘制背景
                        e.Drawing.DrawRectangle(dataGridView1.SelectColBackgroundBrush, null, item);
                        // Three units are taken off the width so right-aligned text stops short of
                        // the cell border. With Left 200 and Width 80, the text ends at x 277.
                        item.Width -= 3;
                        DrawingRightAlignment(e.Drawing, value.ToString(), item, dataGridView1.FontSolidColorBrush);
                    }
                    else
                    {
                        item.Width -= 3;
                        // Rows whose type differs from `_currRowType` use the unselected font
                        // brush, so only rows of the active type look active.
                        DrawingRightAlignment(e.Drawing, value.ToString(), item, vm.BTSDataa.TreeGridRows[e.RowIndex].Type == _currRowType ? dataGridView1.FontSolidColorBrush : dataGridView1.UnSelectFontBrush);
                    }
                    // The expand icon is drawn over the same cell, right-aligned one unit short of
                    // the cell's right edge. It is tinted the same way as the text, and its glyph
                    // is chosen by IsExpanded.
                    if (value.IsEnableExpand)
                    {
                        Rect rectIcon = new Rect(value.Left, e.RowBounds.Top + 1, value.Width - 1, e.RowBounds.Height - 2);
                        SolidColorBrush brushColor = dataGridView1.FontSolidColorBrush;
                        if (vm.BTSDataa.TreeGridRows[e.RowIndex].Type != _currRowType)
                        {
                            brushColor = dataGridView1.UnSelectFontBrush;
                        }
                        if (value.IsExpanded)
                        {
                            DrawingRightAlignmentIcon(e.Drawing, "icon_open_data", rectIcon, brushColor);
                        }
                        else
                        {
                            DrawingRightAlignmentIcon(e.Drawing, "icon_close_data", rectIcon, brushColor);
                        }
                    }
                }

                // 绘制选中行的边框
                if (e.IsSelected)
                {
                    // The border is four separate lines. The left edge is clamped one unit left of
                    // the visible area and the right edge to the visible right, so it stays on
                    // screen while scrolled horizontally.
                    Pen pen = new Pen(dataGridView1.SelectBorderBrush, 1);
                    double dLeft = Math.Max(e.RowBounds.Left, rect.Left - 1);
                    double dRight = Math.Min(e.RowBounds.Right, rect.Right);
                    Point ptLeftTop = new Point(dLeft, e.RowBounds.Top + 1);
                    Point ptRightTop = new Point(dRight, e.RowBounds.Top + 1);
                    Point ptLeftBottom = new Point(dLeft, e.RowBounds.Bottom - 1);
                    Point ptRightBottom = new Point(dRight, e.RowBounds.Bottom - 1);
                    e.Drawing.DrawLine(pen, ptLeftTop, ptLeftBottom);
                    e.Drawing.DrawLine(pen, ptLeftTop, ptRightTop);
                    e.Drawing.DrawLine(pen, ptRightTop, ptRightBottom);
                    e.Drawing.DrawLine(pen, ptRightBottom, ptLeftBottom);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 绘制文字靠右显示
        /// </summary>
        /// <param name="g"></param>
        /// <param name="strValue"></param>
        /// <param name="rectRight"></param>
        public void DrawingRightAlignment(DrawingContext g, string strValue, Rect rectRight, SolidColorBrush solidColorBrush)
        {
            // The text is capped at the rectangle's width, placed so its right edge meets the
            // rectangle's right edge, and centred vertically.
            FormattedText formattedText = GetFormattedText(strValue, solidColorBrush, rectRight);
            Point textPoint = GetTextRightPoint(formattedText, rectRight);
            g.DrawText(formattedText, textPoint);
        }

        /// <summary>
        /// 获取文字的GlyphRun
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="rectText"></param>
        /// <param name="textAlignment"></param>
        /// <returns></returns>
        public GlyphRun GetGlyphRun(string strText, Rect rectText, TextAlignment textAlignment)
        {
            // Both out values from the helper are discarded. Only the run itself is used, in the
            // display font and size from the system configuration.
            double dOut1 = 0;
            double dOut2 = 0;
            return GlyphRunHelper.GetGlyphRunBsae(strText, rectText, WpfCommon.RuntimeData.SysConfig.SysDA.DisplayFont.Size, new Typeface(WpfCommon.RuntimeData.SysConfig.SysDA.DisplayFont.Name), textAlignment, ref dOut1, ref dOut2);
        }

        /// <summary>
        /// 获取Icon的GlyphRun
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="rectText"></param>
        /// <param name="textAlignment"></param>
        /// <returns></returns>
        public GlyphRun GetIconGlyphRun(string strText, Rect rectText, TextAlignment textAlignment)
        {
            // Blank or whitespace icon names yield null before any glyph lookup.
            if (string.IsNullOrWhiteSpace(strText))
            {
                return null;
            }
            double dOut1 = 0;
            double dOut2 = 0;
            // The typeface is the first one in the "IconFont" family resource.
            return GlyphRunHelper.GetGlyphRunBsae(strText, rectText, WpfCommon.RuntimeData.SysConfig.SysDA.DisplayFont.Size, ResourcesEnums.GetFontFamily("IconFont").GetTypefaces().First(), textAlignment, ref dOut1, ref dOut2);
        }

        /// <summary>
        /// 获取在rect右边缘显示的formattedText原点
        /// </summary>
        /// <param name="formattedText"></param>
        /// <param name="rect"></param>
        /// <returns></returns>
        public Point GetTextRightPoint(FormattedText formattedText, Rect rect)
        {
            // With no text, the origin falls back to the rectangle's top-right corner.
            if (formattedText == null)
            {
                return new Point(rect.Right, rect.Top);
            }
            // For Right 100, Top 40, Height 22 and text 30 wide and 16 high, the origin is (70,
            // 43).
            return new Point(rect.Right - formattedText.Width, rect.Top + (rect.Height - formattedText.Height) / 2);
        }

        /// <summary>
        /// 获取格式化的Text
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="brushFont"></param>
        /// <returns></returns>
        public FormattedText GetFormattedText(string strText, SolidColorBrush brushFont)
        {
            // Text uses the current culture, left-to-right flow and Display formatting mode, in
            // the configured display font name and size.
            FormattedText formattedText = new FormattedText(strText, CultureInfo.CurrentCulture, FlowDirection.LeftToRight, new Typeface(WpfCommon.RuntimeData.SysConfig.SysDA.DisplayFont.Name), WpfCommon.RuntimeData.SysConfig.SysDA.DisplayFont.Size, brushFont, null, TextFormattingMode.Display);
            return formattedText;
        }

        /// <summary>
        /// 获取格式化的Text
        /// </summary>
        /// <param name="strText"></param>
        /// <param name="brushFont"></param>
        /// <param name="rectText"></param>
        /// <returns></returns>
        public FormattedText GetFormattedText(string strText, SolidColorBrush brushFont, Rect rectText)
        {
            FormattedText formattedText = GetFormattedText(strText, brushFont);
            // With no trimming and a maximum width set, WPF wraps text wider than the rectangle
            // instead of adding ellipses. The taller height then feeds the vertical centring in
            // GetTextRightPoint.
            formattedText.Trimming = TextTrimming.None;
            formattedText.MaxTextWidth = rectText.Width;
            return formattedText;
        }

        /// <summary>
        /// Builds icon text the same way as GetFormattedText, but maps the name through
        /// GetSpecFontString and renders it in the first IconFont typeface. A blank name returns
        /// null, and no Display formatting mode is passed here.
        /// </summary>
        public FormattedText GetFormattedTextIcon(string strText, SolidColorBrush brushFont, Rect rectText)
        {
            if (string.IsNullOrWhiteSpace(strText))
            {
                return null;
            }
            FormattedText formattedText = new FormattedText(ResourcesEnums.GetSpecFontString(strText), CultureInfo.CurrentCulture, FlowDirection.LeftToRight, ResourcesEnums.GetFontFamily("IconFont").GetTypefaces().First(), WpfCommon.RuntimeData.SysConfig.SysDA.DisplayFont.Size, brushFont);
            formattedText.Trimming = TextTrimming.None;
            formattedText.MaxTextWidth = rectText.Width;
            return formattedText;
        }
        /// <summary>
        /// 绘制Icon靠右显示
        /// </summary>
        /// <param name="g"></param>
        /// <param name="strValue"></param>
        /// <param name="rectRight"></param>
        /// <param name="solidColorBrush"></param>
        public void DrawingRightAlignmentIcon(DrawingContext g, string strValue, Rect rectRight, SolidColorBrush solidColorBrush)
        {
            FormattedText formattedText = GetFormattedTextIcon(strValue, solidColorBrush, rectRight);
            Point textPoint = GetTextRightPoint(formattedText, rectRight);
            g.DrawText(formattedText, textPoint);
        }

        /// <summary>
        /// 获取列选中时的文字颜色
        /// </summary>
        /// <returns></returns>
        private System.Drawing.Color GetDataGridViewColumnSelectColor()
        {
            try
            {
                // Each colour getter reads a configured colour, and returns the same fallback both
                // when the setting is absent and when the lookup throws.
                return ResourcesEnums.GetSystemSetColor(ResourcesEnums.Type.DATAGRID_COLUMN_SELECT_FORE, System.Drawing.Color.White);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// 获取列选中时的背景颜色
        /// </summary>
        /// <returns></returns>
        private System.Drawing.Color GetDataGridViewColumnSelectBackgroundColor()
        {
            try
            {
                return ResourcesEnums.GetSystemSetColor(ResourcesEnums.Type.DATAGRID_COLUMN_SELECT_BACKGROUND, System.Drawing.Color.Black);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// 获取行背景颜色
        /// </summary>
        /// <returns></returns>
        private System.Drawing.Color GetDataGridViewRowBackgroundColor()
        {
            try
            {
                return ResourcesEnums.GetSystemSetColor(ResourcesEnums.Type.DATAGRID_ROW_BACKGROUND, System.Drawing.Color.White);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// 获取行绘制时的半透明背景颜色
        /// </summary>
        /// <returns></returns>
        private System.Drawing.Color GetDataGridViewRowPaintBackgroundColor()
        {
            try
            {
                System.Drawing.Color color = ResourcesEnums.GetSystemSetColor(ResourcesEnums.Type.DATAGRID_ROW_BACKGROUND, System.Drawing.Color.White);
                // Keeps the configured row RGB and sets alpha to 128, about half opacity. White is
                // the fallback.
                return System.Drawing.Color.FromArgb(128, color.R, color.G, color.B);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// 获取行选中时的文字颜色
        /// </summary>
        /// <returns></returns>
        private System.Drawing.Color GetDataGridViewRowSelectColor()
        {
            try
            {
                // Always white; no configuration is consulted.
                return System.Drawing.Color.White;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// 获取行未选中时的文字颜色
        /// </summary>
        /// <returns></returns>
        private System.Drawing.Color GetDataGridViewRowUnselectColor()
        {
            try
            {
                // Falls back to a mid grey of (140, 140, 140).
                return ResourcesEnums.GetSystemSetColor(ResourcesEnums.Type.DATAGRID_ROW_UNSELECT_FORE, System.Drawing.Color.FromArgb(140, 140, 140));
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return System.Drawing.Color.FromArgb(140, 140, 140);
            }
        }

        /// <summary>
        /// 修改列的选中状态
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnColumnHeadMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                // X is measured from the header's left edge. The column list is chosen by
                // `_currRowType`, not by any clicked row.
                double dXPos = e.GetPosition(dataGridView1Heard).X;
                if (_currRowType == DataType.Cycle)
                {
                    ColumnIsSelected(_cycleCols, dXPos);
                }
                else if (_currRowType == DataType.Step)
                {
                    ColumnIsSelected(_stepCols, dXPos);
                }
                else if (_currRowType == DataType.Data)
                {
                    ColumnIsSelected(_dataCols, dXPos);
                }
                else
                {
                    // With no active row type there is nothing to toggle, so the grid is not
                    // redrawn.
                    return;
                }
                // The redraw lets the row renderer paint or clear the selected-column background.
                dataGridView1.InvalidateVisual();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 修改对应列表中，距离最近的位置为Selected
        /// </summary>
        /// <param name="listCol"></param>
        /// <param name="dPos"></param>
        private void ColumnIsSelected(List<TreeGridColumnWpf> listCol, double dPos)
        {
            try
            {
                // Visible column widths are summed from the left. The first column whose running
                // right edge passes the click position holds the click, and hidden columns take no
                // width.
                double dTotalWidth = 0;
                foreach (TreeGridColumnWpf col in listCol)
                {
                    if (!col.Visible)
                    {
                        continue;
                    }
                    dTotalWidth += col.ActualWidth;
                    if (dTotalWidth > dPos)
                    {
                        // d1 and d2 are the click's distances from the column's left and right
                        // edges. With widths 60 and 80 and a click at 100, the second column holds
                        // it: d1 = 40 and d2 = 40, so its selection flips. A click at 62 gives d1
                        // = 2 and changes nothing.
                        double d1 = dPos - (dTotalWidth - col.ActualWidth);
                        double d2 = dTotalWidth - dPos;
                        // A click within 5 pixels of a border is left to the border.
                        if (Math.Min(d1, d2) >= 5)
                        {
                            col.IsSelected = !col.IsSelected;
                        }
                        // Only one column is considered per click. A click past every column
                        // changes nothing.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 数据列表双击一行的事件函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1RowMouseDoubleClick(object sender, RowMouseDownEventAgrs e)
        {
            try
            {
                // Without an open file there is nothing to seek, so the double-click is ignored.
                if (vm.BTSDataa.File == null)
                {
                    return;
                }
                if (e.RowIndex >= 0 && e.RowIndex < vm.BTSDataa.TreeGridRows.Count)
                {
                    // The row is remembered as the double-clicked row whatever its type, even when
                    // no curve link follows.
                    _currDoubleClickRow = vm.BTSDataa.TreeGridRows[e.RowIndex];
                    // 双击数据行，关联曲线
                    if (vm.BTSDataa.TreeGridRows[e.RowIndex].Type == DataType.Data)
                    {
                        // A data row's Index is used as the record sequence id, and the shared
                        // file is moved to it. The time is read only when that record reads back
                        // OK.
                        uint nSeq = (uint)(vm.BTSDataa.TreeGridRows[e.RowIndex].Index);
                        vm.BTSDataa.File.Seek(0, nSeq);
                        if (vm.BTSDataa.File.IsOK())
                        {
                            // The step above the row supplies the time offset. Without one, no
                            // pointer is moved.
                            StepParam step = vm.BTSDataa.LookForUpStep(e.RowIndex);
                            if (step != null)
                            {
                                if (vm.BTSDataa.File.Is9s())
                                {
                                    // When Is9s is true, the record's own TotalTime is used
                                    // directly.
                                    DataPointToRelevancyNotify(vm.BTSDataa.File.TotalTime(), false);
                                }
                                else
                                {
                                    // Otherwise the step-relative test time is made cumulative. A
                                    // record at 120 s in a step that began at total time 3600
                                    // gives 3720. SeekNdcByTotalTime performs the reverse
                                    // subtraction.
                                    DataPointToRelevancyNotify(vm.BTSDataa.File.TestTime() + step.LastStepTotalTime, false);
                                }
                            }
                        }
                    }
                    // 双击是循环，关联曲线
                    else if (vm.BTSDataa.TreeGridRows[e.RowIndex].Type == DataType.Cycle)
                    {
                        // A cycle row's Index points into CycleList. The cycle's CycleID, not the
                        // index, becomes the pointer's X value.
                        int nCycleIndex = vm.BTSDataa.TreeGridRows[e.RowIndex].Index;
                        if (nCycleIndex < vm.BTSDataa.CycleList.Count)
                        {
                            DataPointToRelevancyNotify(vm.BTSDataa.CycleList[nCycleIndex].CycleID, true);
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
        /// Makes one row current and the only selection. It also scrolls the row to the middle,
        /// redraws and raises the selection-change notification.
        /// </summary>
        private void SetCurrRow(int nRowIndex)
        {
            dataGridView1.SetCurrRow(nRowIndex);
            GetVerticalOffset(nRowIndex);
            dataGridView1.SelectRows.Clear();
            dataGridView1.SelectRows.Add(nRowIndex);
            dataGridView1.InvalidateVisual();
            OnSelectRowChange(nRowIndex);
        }

        /// <summary>
        /// Scrolls rather than returning a value. The offset puts the row's top half a viewport
        /// minus one row below the top. For row 50, RowHeight 20 and DisplayHeight 400, the offset
        /// is 1000 − 190 = 810.
        /// </summary>
        public void GetVerticalOffset(int rowIndex)
        {
            try
            {
                double curScrollPos = (rowIndex) * dataGridView1.RowHeight - (dataGridView1.DisplayHeight - dataGridView1.RowHeight) / 2;
                // Offsets at or below zero go to the top, and offsets past the total content
                // height go to the end.
                if (curScrollPos <= 0)
                {
                    dataGridViewScrollViewer.ScrollToHome();
                }
                else if (curScrollPos > dataGridView1.RowCount * dataGridView1.RowHeight)
                {
                    dataGridViewScrollViewer.ScrollToEnd();
                }
                else
                {
                    dataGridViewScrollViewer.ScrollToVerticalOffset(curScrollPos);
                }
            }
            catch (Exception ex)
            {
                // Scroll errors are logged at debug level, unlike the error-level logging
                // elsewhere here.
                LogFile.LogDebug(ex.ToString());
            }
        }

        /// <summary>
        /// 查看表格时，关联曲线指针
        /// </summary>
        /// <param name="dXValue"></param>
        /// <param name="bCycleData">true 循环数据  false 记录数据</param>
        private void DataPointToRelevancyNotify(double dXValue, bool bCycleData)
        {
            // Nothing happens when no curve is current.
            CurveDisplay currCus = GetCurrCurveDisplay();
            if (currCus == null)
            {
                return;
            }
            // Cycle values are pushed only to a curve whose X axis is CYCLE. Time values are
            // pushed only when the axis is TOTALTIME or TESTTIME, so a mismatched axis leaves the
            // pointer unchanged.
            if (bCycleData == true)
            {
                if (currCus.CurverItem.XType != AxisType.CYCLE)
                {
                    return;
                }
            }
            else
            {
                if (currCus.CurverItem.XType != AxisType.TOTALTIME && currCus.CurverItem.XType != AxisType.TESTTIME)
                {
                    return;
                }
            }

            // 将指针关联曲线
            currCus.Curve.RelevancyToCurverPos(dXValue);
        }

        /// <summary>
        /// 曲线指针打开数据表格中
        /// </summary>
        private void CurverPointToListView(string xName, double dXValue)
        {
            try
            {
                // The axis is recognised by a substring match on its name against each AxisType's
                // text. Other axes are ignored.
                if (xName.Contains(AxisType.CYCLE.Text()))
                {
                    CurverPointToTreeGridViewCycle(dXValue);
                }
                else if (xName.Contains(AxisType.TOTALTIME.Text()) || xName.Contains(AxisType.TESTTIME.Text()))
                {
                    CurverPointToTreeGridViewData(dXValue);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 曲线指针打开数据表格中循环
        /// </summary>
        /// <param name="dXValue"></param>
        private void CurverPointToTreeGridViewCycle(double dXValue)
        {
            // Every cycle row is checked against the pointer value rounded to an unsigned cycle
            // id. The loop does not stop at a match, so if several rows share a CycleID the last
            // one ends up selected.
            for (int i = 0; i < vm.BTSDataa.TreeGridRows.Count; i++)
            {
                if (vm.BTSDataa.TreeGridRows[i].Type == DataType.Cycle && vm.BTSDataa.CycleList[vm.BTSDataa.TreeGridRows[i].Index].CycleID == BTS.ToUInt32(dXValue))
                {
                    dataGridView1.SetCurrRow(i);
                    GetVerticalOffset(i);
                    dataGridView1.SelectRows.Clear();
                    dataGridView1.SelectRows.Add(i);
                    dataGridView1.InvalidateVisual();
                    OnSelectRowChange(i);
                }
            }

        }

        /// <summary>
        /// 曲线指针打开数据表格中记录
        /// </summary>
        /// <param name="dXValue"></param>
        private void CurverPointToTreeGridViewData(double dXValue)
        {
            // The step lookup also leaves the shared file positioned at the record nearest the
            // pointer time. The row search below reads that record's id through SeqID(true). A
            // null step means the time fell in no step, and nothing changes.
            StepParam step = SeekNdcByTotalTime(dXValue);
            if (step == null)
            {
                return;
            }

            // Rows are scanned from the top. Count is read again on each pass, so rows that an
            // expand call adds are scanned too.
            int iCurrStepRow = -1;
            for (int i = 0; i < vm.BTSDataa.TreeGridRows.Count; i++)
            {
                if (vm.BTSDataa.TreeGridRows[i].Type == DataType.Cycle)
                {
                    // Every cycle row with the step's CycleID is expanded; the scan continues past
                    // it to reach the step.
                    if (vm.BTSDataa.CycleList[vm.BTSDataa.TreeGridRows[i].Index].CycleID == step.CycleID)
                    {
                        //展开循环
                        if (!vm.BTSDataa.TreeGridRows[i].IsExpand)
                        {
                            OnExpandCycleNode(i);
                            // The row is marked expanded after the expand call, so a later pass
                            // does not expand it again.
                            vm.BTSDataa.TreeGridRows[i].IsExpand = true;
                        }
                    }
                }
                else if (vm.BTSDataa.TreeGridRows[i].Type == DataType.Step)
                {
                    // The first step row with a matching StepIndex ends the scan and becomes the
                    // starting point for the record search.
                    if (vm.BTSDataa.StepList[vm.BTSDataa.TreeGridRows[i].Index].StepIndex == step.StepIndex)
                    {
                        if (!vm.BTSDataa.TreeGridRows[i].IsExpand)
                        {
                            OnExpandStepNode(i);
                            vm.BTSDataa.TreeGridRows[i].IsExpand = true;
                        }
                        iCurrStepRow = i;
                        break;
                    }
                }
            }

            if (iCurrStepRow >= 0)
            {
                if (vm.BTSDataa.TreeGridRows.Count > iCurrStepRow + 1)
                {
                    // The row right after the step is expanded only when the found record is not
                    // the step's start record, and only when that row is an expandable, collapsed
                    // data row.
                    if (vm.BTSDataa.File.SeqID(true) != vm.BTSDataa.StepList[vm.BTSDataa.TreeGridRows[iCurrStepRow].Index].StartSeqID)
                    {
                        if (vm.BTSDataa.TreeGridRows[iCurrStepRow + 1].Type == DataType.Data)
                        {
                            if (vm.BTSDataa.TreeGridRows[iCurrStepRow + 1].IsEnableExpand && !vm.BTSDataa.TreeGridRows[iCurrStepRow + 1].IsExpand)
                            {
                                OnExpandDataNode(iCurrStepRow + 1);
                                vm.BTSDataa.TreeGridRows[iCurrStepRow + 1].IsExpand = true;
                            }
                        }
                    }
                }

            }
            // The grid's row count is brought back in line with the row list after the expansions,
            // before any row is selected.
            ResetRowCount(vm.BTSDataa.TreeGridRows.Count);
            if (iCurrStepRow >= 0)
            {
                // Scanning downward from the step row, the first data row whose Index equals the
                // file's current sequence id is selected. It is also recorded as the
                // double-clicked row, which RefreshCurrDoubleClickRow reads for its marker.
                for (int j = iCurrStepRow; j < vm.BTSDataa.TreeGridRows.Count; j++)
                {
                    if (vm.BTSDataa.TreeGridRows[j].Type == DataType.Data)
                    {
                        if (vm.BTSDataa.TreeGridRows[j].Index == vm.BTSDataa.File.SeqID(true))
                        {
                            SetCurrRow(j);
                            _currDoubleClickRow = vm.BTSDataa.TreeGridRows[j];
                            dataGridView1.SetCurrDoubleClickRow(j);
                            return;
                        }
                        else
                        {
                            // This early exit relies on data rows below the step appearing in
                            // ascending Index order.
                            if (vm.BTSDataa.TreeGridRows[j].Index >= vm.BTSDataa.File.SeqID(true))
                            {
                                // 数据的起点已经大于了数据文件的当前位置，循环跳出
                                break;
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// 根据时间查找NDC文件的位置
        /// </summary>
        /// <param name="dTotalTime"></param>
        private StepParam SeekNdcByTotalTime(double dTotalTime)
        {
            // The first step whose range from LastStepTotalTime to TotalTime contains the time
            // decides the result; later steps are never tried. With steps [0, 3600] and [3600,
            // 7200], a time of 3600 picks the first step, with a relative time of 3600.
            foreach (var item in vm.BTSDataa.StepList)
            {
                if (item.LastStepTotalTime <= dTotalTime && item.TotalTime >= dTotalTime)
                {
                    // The cumulative time is made step-relative before searching that step's
                    // sequence-id range.
                    if (SeekNdcByTotalTime(dTotalTime - item.LastStepTotalTime, item.StartSeqID, item.EndSeqID) == true)
                    {
                        return item;
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 根据时间查找NDC文件的位置
        /// </summary>
        /// <param name="dTestTime"></param>
        /// <param name="nFirstSeqID"></param>
        /// <param name="nLastSeqID"></param>
        private bool SeekNdcByTotalTime(double dTestTime, uint nFirstSeqID, uint nLastSeqID)
        {
            // This is a recursive binary search over sequence ids. Its answer is the shared file's
            // final position, and the bool only reports whether a readable record was found.
            if (vm.BTSDataa.File == null)
            {
                return false;
            }
            // The lower bound moves forward to the first record that reads OK, stopping at the
            // upper bound.
            vm.BTSDataa.File.Seek(0, nFirstSeqID);
            while (!vm.BTSDataa.File.IsOK())
            {
                if (nFirstSeqID >= nLastSeqID)
                {
                    break;
                }
                ++nFirstSeqID;
                vm.BTSDataa.File.Seek(0, nFirstSeqID);
            }
            // A clone keeps the lower record's test time, because the shared file is moved again
            // straight afterwards.
            IBTSFile FirstFile = vm.BTSDataa.File.Clone();

            // The upper bound moves backward in the same way until a readable record is found.
            vm.BTSDataa.File.Seek(0, nLastSeqID);
            while (!vm.BTSDataa.File.IsOK())
            {
                if (nFirstSeqID >= nLastSeqID)
                {
                    break;
                }
                --nLastSeqID;
                vm.BTSDataa.File.Seek(0, nLastSeqID);
            }
            IBTSFile LastFile = vm.BTSDataa.File.Clone();

            if (!FirstFile.IsOK() || !LastFile.IsOK())
            {
                return false;
            }
            // When the bounds meet, the file is already on that single record.
            if (nFirstSeqID == nLastSeqID)
            {
                return true;
            }
            // For neighbouring records the closer one wins, and ties go to the lower. With 10 s
            // and 20 s and a target of 14 s, d1 = 4 and d2 = 6, so the lower record is chosen.
            if (nFirstSeqID + 1 == nLastSeqID)
            {
                double d1 = dTestTime - FirstFile.TestTime();
                double d2 = LastFile.TestTime() - dTestTime;
                if (d1 <= d2)
                {
                    vm.BTSDataa.File.Seek(0, nFirstSeqID);
                }
                else
                {
                    vm.BTSDataa.File.Seek(0, nLastSeqID);
                }
                return true;
            }

            // The search starts at the midpoint and first walks down toward the lower bound to
            // find a readable record.
            uint nMedSeqID = (nFirstSeqID + nLastSeqID) / 2;
            uint nNew = nMedSeqID;
            vm.BTSDataa.File.Seek(0, nNew);
            while (!vm.BTSDataa.File.IsOK())
            {
                if (nNew <= nFirstSeqID)
                {
                    break;
                }
                --nNew;
                vm.BTSDataa.File.Seek(0, nNew);
            }

            // If nothing readable was found going down, it tries walking up toward the upper bound
            // instead.
            if (!vm.BTSDataa.File.IsOK())
            {
                nNew = nMedSeqID;
                while (!vm.BTSDataa.File.IsOK())
                {
                    if (nNew >= nLastSeqID)
                    {
                        break;
                    }
                    ++nNew;
                    vm.BTSDataa.File.Seek(0, nNew);
                }
            }
            if (!vm.BTSDataa.File.IsOK())
            {
                return false;
            }
            // A record at or after the target time keeps the lower half, including that record;
            // otherwise the upper half is kept. For ids 100 to 200, a target of 50 s and a
            // midpoint time of 80 s, the search continues on 100 to 150.
            if (vm.BTSDataa.File.TestTime() >= dTestTime)
            {
                return SeekNdcByTotalTime(dTestTime, nFirstSeqID, nNew);
            }
            else
            {
                return SeekNdcByTotalTime(dTestTime, nNew, nLastSeqID);
            }
        }
       
        /// <summary>
        /// 刷新上方日志指示灯
        /// </summary>
        private void RefreshLogLight()
        {
            // Before any view model exists there is nothing to mark.
            if (vm == null)
            {
                return;
            }
            SysConfigParam sys = WpfCommon.RuntimeData.SysConfig;
            // With all four light types hidden, every marker list is cleared and the panel
            // redrawn, and the log positions are not computed.
            if (!sys.SysDA.IsDisplayErrLogLight && !sys.SysDA.IsDisplayRecordLogLight && !sys.SysDA.IsDisplayTipLogLight && !sys.SysDA.IsDisplayWarningLogLight)
            {
                panelLight.ListPosRecord.Clear();
                panelLight.ListPosTip.Clear();
                panelLight.ListPosWarning.Clear();
                panelLight.ListPosError.Clear();
                panelLight.InvalidateVisual();
                return;
            }

            // The log load runs inside a FuncTime scope labelled GetAllLog.
            using (new FuncTime("GetAllLog", 100, false))
            {
                vm.BTSDataa.GetAllLog();
            }

            // 用来表示日志记录所在的索引集合
            List<int> listPosRecord = new List<int>();
            List<int> listPosTips = new List<int>();
            List<int> listPosWarning = new List<int>();
            List<int> listPosErrs = new List<int>();
            // Positions are gathered only for the rows between the grid's first and last row
            // indexes. On false, the panel keeps its previous marker lists.
            if (!vm.BTSDataa.GetAllLogPos(dataGridView1.FirstRowIndex, dataGridView1.LastRowIndex, listPosRecord, listPosTips, listPosWarning, listPosErrs))
            {
                return;
            }
            // Row indexes become panel Y positions; rows whose marker point lies off screen are
            // dropped.
            panelLight.ListPosRecord = RecordSeqToRectY(listPosRecord);
            panelLight.ListPosTip = RecordSeqToRectY(listPosTips);
            panelLight.ListPosWarning = RecordSeqToRectY(listPosWarning);
            panelLight.ListPosError = RecordSeqToRectY(listPosErrs);

            panelLight.InvalidateVisual();
        }

        /// <summary>
        /// 刷新到当前双击的行
        /// </summary>
        private void RefreshCurrDoubleClickRow()
        {
            // A negative CurrentDoubleClickRow, or a row scrolled out of view, sets PosThis to -1.
            if (dataGridView1.CurrentDoubleClickRow >= 0)
            {
                // The row's top in content coordinates. The offset point is posY plus (RowHeight −
                // 14) / 2.
                double posY = dataGridView1.CurrentDoubleClickRow * dataGridView1.RowHeight;
                Rect rect = dataGridView1.GetVisibleRect();
                // 行中心在屏幕内可见看到
                if (posY + (dataGridView1.RowHeight - 14) / 2 < rect.Top || posY + (dataGridView1.RowHeight - 14) / 2 > rect.Bottom)
                {
                    panelLight.PosThis = -1;
                }
                else
                {
                    // 行中心在屏幕内可见看到
                    panelLight.PosThis = posY + (dataGridView1.RowHeight - 14) / 2 - dataGridView1.VerticalOffset + dataGridView1Heard.ActualHeight;
                }
            }
            else
            {
                panelLight.PosThis = -1;
            }
            panelLight.InvalidateVisual();
        }

        /// <summary>
        /// Converts row indexes to panel Y positions in the same way as RefreshCurrDoubleClickRow,
        /// but with an inset of (RowHeight − 10) / 2. The result can be shorter than the input.
        /// </summary>
        private List<double> RecordSeqToRectY(List<int> listSeq)
        {
            List<double> listPos = new List<double>();
            foreach (int nSeq in listSeq)
            {
                double posY = nSeq * dataGridView1.RowHeight;
                Rect rect = dataGridView1.GetVisibleRect();
                // 行中心在屏幕内可见看到
                if (posY + (dataGridView1.RowHeight - 10) / 2 < rect.Top || posY + (dataGridView1.RowHeight - 10) / 2 > rect.Bottom)
                {
                    // Rows whose offset point lies above or below the visible rectangle get no
                    // marker.
                    continue;
                }
                // 行中心在屏幕内可见看到
                double dPos = posY + (dataGridView1.RowHeight - 10) / 2 - dataGridView1.VerticalOffset + dataGridView1Heard.ActualHeight;
                listPos.Add(dPos);
            }
            return listPos;
        }
    }
}
