/*
 * Reads a cycle range from a text box or a range bar and reloads the view model's data for it. It
 * also keeps a self-drawn grid in step with its scroll viewer and header, and turns header
 * context-menu clicks into column visibility and configuration changes. Typed or bar-generated
 * text goes through ApplyCycleRange. That method parses it into sorted, merged (start, end) pairs.
 * EqualsCycleRange compares them with vm.CycleRangeParam, and the method then writes them back and
 * calls vm.LoadData only when they differ. Menu clicks edit the shared lists in
 * RuntimeData.SysConfig.SysDA, and the change notice for those lists is sent once, when the header
 * menu closes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using WpfCommon;
using WpfControl.Controls;
using WpfBTSDALib.Controls;
using WpfBTSDALib.ViewModel;
using BTSDALib;
using WpfCommon.Models;
using Common;
using WpfBTSDALib.View.DataView;
using Common.Nda.BTS;
using static Common.Nda.Curve;
using System.Windows.Threading;
using System.Collections.ObjectModel;
using Point = System.Drawing.Point;

namespace WpfBTSDALib.View.UserControls
{
	/// <summary>
	/// UcDAChildFrame.xaml 的交互逻辑
	/// </summary>
	public partial class UcDAChildFrame : UserControl
	{
        /// <summary>
        /// 应用周次范围设定
        /// </summary>
        private void ApplyCycleRange()
        {
            // The whole parse-and-apply runs under CycleRangeLock, so two triggers (typing and the
            // range bar) cannot interleave their reads and writes of vm.CycleRangeParam. Accepted
            // syntax: single cycles and "a-b" ranges, separated by ';' or ','. Each value must lie
            // within vm.cycleFrom..vm.cycleTo. Any error shows the tooltip and leaves the current
            // parameters untouched.
            lock (CycleRangeLock)
            {
                // The tooltip is anchored to the right of the text box before any branch can open
                // it, so every message below appears beside the input.
                tip.PlacementTarget = txtbox_CycleRange;
                tip.Placement = System.Windows.Controls.Primitives.PlacementMode.Right;
                String strCycleRange = txtbox_CycleRange.Text.Trim();
                // Empty input is never applied: the last applied text is put back in the box and a
                // "cannot be empty" message is shown.
                if (String.IsNullOrWhiteSpace(strCycleRange))
                {
                    txtbox_CycleRange.Text = vm.CycleRangeStr;
                    tip.Content = string.Format(Common.Resource.Resource1.canNotEmpty, Common.Resource.Resource.cycleRange);
                    tip.IsOpen = true;
                    return;
                }
                // Both separators are accepted, so "1;3,5-7" yields the items "1", "3" and "5-7".
                string[] itemArr = strCycleRange.Split(new char[] { ';', ',' });
                // Guards against an empty split result and reports it the same way as other
                // invalid input.
                if (itemArr.Length < 1)
                {
                    tip.Content = string.Format(Common.Resource.Resource2.onlyInputUintCycleRange, vm.cycleFrom, vm.cycleTo);
                    tip.IsOpen = true;
                    txtbox_CycleRange.Text = vm.CycleRangeStr;
                    return;
                }
                // Each entry is a Point used as an inclusive (start, end) cycle pair; a single
                // cycle c is stored as (c, c).
                List<Point> listRange = new List<Point>();
                foreach (string item in itemArr)
                {
                    // Empty items from doubled or trailing separators, such as "1;;2;", are
                    // skipped rather than rejected.
                    if (string.IsNullOrWhiteSpace(item))
                    {
                        continue;
                    }
                    int cycle;
                    // A plain integer is a single cycle. Int32.TryParse with default styles allows
                    // surrounding spaces and a leading sign. Any text that is not one integer
                    // falls through to the "a-b" form.
                    if (Int32.TryParse(item, out cycle))
                    {
                        // An out-of-range single cycle aborts the whole input. Unlike the empty
                        // case, the typed text is left in the box so the user can correct it.
                        if (cycle >= vm.cycleFrom &&
                             cycle <= vm.cycleTo)
                        {
                            listRange.Add(new Point(cycle, cycle));
                        }
                        else
                        {
                            tip.Content = string.Format(Common.Resource.Resource2.onlyInputUintCycleRange, vm.cycleFrom, vm.cycleTo);
                            tip.IsOpen = true;
                            return;
                        }
                    }
                    else
                    {
                        // Only items that split into exactly two parts are treated as ranges. An
                        // item with no '-' or more than one (for example "x" or "1-2-3") adds
                        // nothing and raises no error here. It only counts toward the empty-result
                        // message at the end if nothing else was valid.
                        string[] cycleRArr = item.Split(new char[] { '-' });
                        if (cycleRArr.Length == 2)
                        {
                            String minStr = cycleRArr[0];
                            String maxStr = cycleRArr[1];

                            int minV;
                            int maxV;
                            // Both ends must parse. For "5-" the second part is empty, TryParse
                            // fails and the tooltip is shown.
                            if (!int.TryParse(minStr, out minV) ||
                                !Int32.TryParse(maxStr, out maxV))
                            {
                                tip.Content = string.Format(Common.Resource.Resource2.onlyInputUintCycleRange, vm.cycleFrom, vm.cycleTo);
                                tip.IsOpen = true;
                                return;
                            }
                            // Reversed ranges are accepted and normalised, so "9-4" is stored as
                            // (4, 9).
                            if (minV > maxV)
                            {
                                int temp = minV;
                                minV = maxV;
                                maxV = temp;
                            }
                            // Both ends must fall inside the view model's cycle bounds; for bounds
                            // 1..100, "90-120" is rejected as a whole rather than clipped.
                            if (minV >= vm.cycleFrom &&
                                minV <= vm.cycleTo
                                && maxV >= vm.cycleFrom &&
                                maxV <= vm.cycleTo
                                )
                            {
                                listRange.Add(new Point(minV, maxV));
                            }
                            else
                            {
                                tip.Content = string.Format(Common.Resource.Resource2.onlyInputUintCycleRange, vm.cycleFrom, vm.cycleTo);
                                tip.IsOpen = true;
                                return;
                            }
                        }
                    }
                }
                // Reaching this point with entries means every item was valid or skipped. With no
                // entries (for example input ";" or "abc"), control drops to the error message at
                // the end of the method.
                if (listRange.Count > 0)
                {
                    // Sorting by start is required by the merge loop below, which only ever
                    // compares an entry with the last merged segment.
                    listRange = listRange.OrderBy<Point, int>(table => { return table.X; }).ToList();
                    List<Point> newListRange = new List<Point>();

                    // Point is a struct, so right is a copy of the last merged segment. Every
                    // change to right must be written back into newListRange, as the branches
                    // below do.
                    Point right = listRange[0];
                    newListRange.Add(right);
                    // Merge trace for "3;1-4;10-8": the sorted list is (1,4),(3,3),(8,10). Then
                    // (3,3) has 3+1 == 4, so right stays (1,4). Then 8 > 4, so (8,10) is appended,
                    // giving (1,4),(8,10).
                    for (int i = 1; i < listRange.Count; i++)
                    {
                        // A start one below the current end overlaps the segment, so the end grows
                        // to the larger of the two; (1,5) followed by (4,8) becomes (1,8).
                        if (listRange[i].X + 1 == right.Y)
                        {
                            right.Y = Math.Max(right.Y, listRange[i].Y);
                            newListRange[newListRange.Count - 1] = right;

                        }
                        else if (listRange[i].X > right.Y)
                        {
                            newListRange.Add(listRange[i]);
                            right = newListRange[newListRange.Count - 1];
                        }
                        else if (listRange[i].X == right.Y)
                        {
                            if (listRange[i].X != listRange[i].Y)
                            {
                                newListRange.Add(listRange[i]);
                                right = newListRange[newListRange.Count - 1];
                            }
                        }
                        else if (listRange[i].Y > right.Y)
                        {
                            right.Y = listRange[i].Y;
                            newListRange[newListRange.Count - 1] = right;
                        }
                    }
                    listRange = newListRange;

                    // When the merged ranges equal what is already applied, nothing is reloaded.
                    // The text box and tooltip stay as they are.
                    if (EqualsCycleRange(listRange))
                    {
                        return;
                    }

                    // One segment is stored as Min/Max with an empty ListRange, which is the form
                    // EqualsCycleRange checks for a single range. Several segments replace
                    // ListRange as a whole.
                    if (listRange.Count == 1)
                    {
                        vm.CycleRangeParam.ListRange.Clear();
                        vm.CycleRangeParam.Min = (uint)listRange[0].X;
                        vm.CycleRangeParam.Max = (uint)listRange[0].Y;
                    }
                    else if (listRange.Count > 1)
                    {
                        vm.CycleRangeParam.ListRange = listRange;
                    }

                    // Data is reloaded only after CycleRangeParam holds the new ranges. The stored
                    // string is the trimmed user text, not the merged list.
                    vm.LoadData(false, false);
                    vm.CycleRangeStr = strCycleRange;
                    //newListRange中的值，会被程序自动安排展现顺序，所以暂不修改CycleRangeStr
                    tip.IsOpen = false;
                    return;
                }

                // Only reached when no item produced a range; the message is shown and the last
                // applied text restored.
                tip.Content = string.Format(Common.Resource.Resource2.onlyInputUintCycleRange, vm.cycleFrom, vm.cycleTo);
                tip.IsOpen = true;
                txtbox_CycleRange.Text = vm.CycleRangeStr;
            }
        }

        /// <summary>
        /// Reports whether the merged ranges already match vm.CycleRangeParam, so ApplyCycleRange
        /// can skip a reload. A null parameter, null list or any exception counts as "different",
        /// which forces a reload rather than blocking one.
        /// </summary>
        private bool EqualsCycleRange(List<Point> listRange)
        {
            try
            {
                if (vm.CycleRangeParam == null ||
                vm.CycleRangeParam.ListRange == null ||
                listRange == null)
                {
                    return false;
                }
                // A single merged range matches only the Min/Max form. If the current parameters
                // hold a ListRange, the stored form differs and the result is false, even if the
                // cycles covered are the same.
                if (listRange.Count == 1)
                {
                    if (vm.CycleRangeParam.ListRange.Count > 0)
                    {
                        return false;
                    }
                    else
                    {
                        // Min and Max are uint and X/Y are int; C# compares them as long, so a
                        // negative X can never match.
                        if (vm.CycleRangeParam.Min == listRange[0].X &&
                            vm.CycleRangeParam.Max == listRange[0].Y)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    // Several ranges match only when counts agree and each Point is equal at the
                    // same index. Both lists are sorted and merged the same way before being
                    // stored, so a matching range set gives equal entries by position.
                    if (vm.CycleRangeParam.ListRange.Count != listRange.Count)
                    {
                        return false;
                    }
                    for (int currCount = listRange.Count,
                        loopIndex = 0; loopIndex < currCount; loopIndex++)
                    {
                        if (!listRange[loopIndex].Equals(vm.CycleRangeParam.ListRange[loopIndex]))
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Fires when the range bar's value changes. Its ranges are rendered into the text box and
        /// then applied, so bar and typed input share one parsing and reload path.
        /// </summary>
        private void cycleRangeBar_ValueChanged(object sender, EventArgs e)
        {
            string rangeStr = GetCycleRangeStrFromBar();
            txtbox_CycleRange.Text = rangeStr;
            this.ApplyCycleRange();
        }

        /// <summary>
        /// During a drag the text box is only updated to preview the range. No data is reloaded
        /// until the bar raises ValueChanged.
        /// </summary>
        private void cycleRangeBar_BarDragMoving(object sender, EventArgs e)
        {
            string rangeStr = GetCycleRangeStrFromBar();
            txtbox_CycleRange.Text = rangeStr;
        }

        /// <summary>
        /// Builds the text form that ApplyCycleRange parses. Bar ranges (1,1) and (3,5) become
        /// "1;3-5". With no list, Min 2 and Max 7 give "2-7", and equal Min and Max give just the
        /// number.
        /// </summary>
        private string GetCycleRangeStrFromBar()
        {
            if (cycleRangeBar.ListRange.Count > 0)
            {
                StringBuilder strBuilder = new StringBuilder();
                foreach (var range in cycleRangeBar.ListRange)
                {
                    if (range.X == range.Y)
                    {
                        strBuilder.Append(String.Format("{0};", range.X));
                    }
                    else
                    {
                        strBuilder.Append(String.Format("{0}-{1};", range.X, range.Y));
                    }
                }
                // Each entry adds a trailing ';', so the last one is trimmed to avoid an empty
                // final item.
                return strBuilder.ToString().TrimEnd(new char[] { ';' });
            }
            else
            {
                String rangeStr = string.Format("{0}-{1}", cycleRangeBar.Min, cycleRangeBar.Max);
                if (cycleRangeBar.Min == cycleRangeBar.Max) rangeStr = cycleRangeBar.Min.ToString();
                return rangeStr;
            }
        }

        #region 滚动条、双滚动条
        /// <summary>
        /// The grid draws only what is visible, so any scroll or resize of its viewer must pass the
        /// new viewport to it.
        /// </summary>
        private void dataGridViewScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            RefreshScrollViewerParam();
        }

        private void dataGridViewScrollViewer_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            RefreshScrollViewerParam();
        }

        /// <summary>
        /// Copies the viewer's offsets and size into dataGridView1, which uses them to decide which
        /// part to draw. It then scrolls the separate header viewer to the same horizontal offset
        /// so the column titles stay aligned over the body. InvalidateVisual is needed because
        /// these properties alone do not repaint the grid.
        /// </summary>
        private void RefreshScrollViewerParam()
        {
            this.dataGridView1.VerticalOffset = dataGridViewScrollViewer.VerticalOffset;
            this.dataGridView1.HorizontalOffset = dataGridViewScrollViewer.HorizontalOffset;
            this.dataGridView1.DisplayHeight = dataGridViewScrollViewer.ActualHeight;
            this.dataGridView1.DisplayWidth = dataGridViewScrollViewer.ActualWidth;
            this.dataGridView1HeardViewer.ScrollToHorizontalOffset(this.dataGridViewScrollViewer.HorizontalOffset);
            this.dataGridView1.InvalidateVisual();
        }
        #endregion

        #region 滚动条、双滚动条

        /// <summary>
        /// Caps the header menu at the grid viewer's height and recomputes the grid size after any
        /// layout change; errors are logged, not thrown.
        /// </summary>
        private void Grid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            try
            {
                this.DataGridHeaderMenu.MaxHeight = this.dataGridViewScrollViewer.ActualHeight;
                this.dataGridView1.ResetSize();
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// While the left button is held over the header, the grid is resized and redrawn on every
        /// mouse move, so the body follows header changes live.
        /// </summary>
        private void dataGridView1HeardViewer_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.LeftButton == MouseButtonState.Pressed)
                {
                    this.dataGridView1.ResetSize();
                    this.dataGridView1.InvalidateVisual();
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Sizes the grid and its header to the viewport. When the grid is taller than the viewer,
        /// a vertical scroll bar takes ScrollBarThickness. Example: visible columns totalling 300,
        /// thickness 17 and a 500-wide viewer give a grid width of max(317, 483) = 483 and a header
        /// width of 500. Without overflow, both simply take the viewer's width.
        /// </summary>
        private void RefreshSize()
        {
            try
            {
                if (this.dataGridView1.Height > this.dataGridViewScrollViewer.ActualHeight)
                {
                    double sumColWidth = 0;
                    foreach (TreeGridColumnWpf col in this.dataGridView1.Columns)
                    {
                        if (col.Visible)
                        {
                            sumColWidth += col.ActualWidth;
                        }
                    }
                    this.dataGridView1.Width = Math.Max(sumColWidth + this.dataGridView1.ScrollBarThickness,
                        this.dataGridViewScrollViewer.ActualWidth - this.dataGridView1.ScrollBarThickness);
                    this.dataGridView1Heard.Width = this.dataGridView1.Width + this.dataGridView1.ScrollBarThickness;

                }
                else
                {
                    this.dataGridView1.Width = this.dataGridViewScrollViewer.ActualWidth;
                    this.dataGridView1Heard.Width = this.dataGridView1.Width;
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }
        #endregion

        #region 右键菜单
        /// <summary>
        /// A right click fills vm.ListMenuItem with the menu items for the row type shown, cycle,
        /// step or record. The menu then lists the columns for that view. A new
        /// ObservableCollection is built on each click, so the bound menu receives a fresh
        /// collection every time. Left clicks are passed to the column-header handler.
        /// </summary>
        private void dataGridView1HeardViewer_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (vm == null)
                {
                    return;
                }
                if (e.ChangedButton == MouseButton.Right)
                {
                    if (_currRowType == DataType.CYCLE)
                    {
                        vm.ListMenuItem = new ObservableCollection<DataTitleRightMenuItem>(ListCycelMenuItems);
                    }
                    else if (_currRowType == DataType.STEP)
                    {
                        vm.ListMenuItem = new ObservableCollection<DataTitleRightMenuItem>(ListStepMenuItems);
                    }
                    else if (_currRowType == DataType.RECORD)
                    {
                        vm.ListMenuItem = new ObservableCollection<DataTitleRightMenuItem>(ListRecordMenuItems);
                    }
                }
                else if (e.ChangedButton == MouseButton.Left)
                {
                    this.OnColumnHeadMouseDown(sender, e);
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Decides per click whether the header menu stays open. A press within 45 units of the
        /// menu's left edge keeps it open so several items can be toggled in a row. A press further
        /// right closes it after the click.
        /// </summary>
        private void MenuItem_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                MenuItem item = sender as MenuItem;
                if (item == null)
                {
                    return;
                }

                if (e.GetPosition(DataGridHeaderMenu).X > 45)
                {
                    item.StaysOpenOnClick = false;
                }
                else
                {
                    item.StaysOpenOnClick = true;
                }
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(String.Format("ChildFrame.MenuItem_PreviewMouseDown {0}", err.ToString()));
            }
        }

        /// <summary>
        /// Applies a header-menu toggle: menu.Checked is read as the wanted state. It updates the
        /// matching display or hide list in RuntimeData.SysConfig.SysDA and the column's Visible
        /// flag, then resizes and redraws the grid. Clicks are ignored while _isInitMenuHead is
        /// set.
        /// </summary>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (this._isInitMenuHead)
                {
                    return;
                }

                MenuItem item = sender as MenuItem;
                if (item == null)
                {
                    return;
                }

                DataTitleRightMenuItem menu = item.DataContext as DataTitleRightMenuItem;
                if (menu == null)
                {
                    return;
                }

                // Cycle columns are looked up by axis type alone. CY_NONE is never added to the
                // display list, and the Contains check keeps that list free of duplicates.
                if (_currRowType == DataType.CYCLE)
                {
                    if (menu.Checked)
                    {
                        if (menu.T != AxisType.CY_NONE &&
                            !RuntimeData.SysConfig.SysDA.ListCycleDisplay.Contains(menu.T))
                        {
                            RuntimeData.SysConfig.SysDA.ListCycleDisplay.Add(menu.T);
                        }
                        if (_dicColCycle.ContainsKey(menu.T))
                        {
                            _dicColCycle[menu.T].Visible = true;
                        }
                    }
                    else
                    {
                        RuntimeData.SysConfig.SysDA.ListCycleDisplay.Remove(menu.T);
                        if (_dicColCycle.ContainsKey(menu.T))
                        {
                            _dicColCycle[menu.T].Visible = false;
                        }
                    }
                }
                else if (_currRowType == DataType.STEP)
                {
                    // Step columns use menu.Key(), not menu.T, because several aux columns share
                    // the RecordAux type. Their visibility is kept in the hide list
                    // ListHideStepAuxData, while other step columns use ListStepDisplay.
                    if (menu.Checked)
                    {
                        if (menu.T == AxisType.RecordAux)
                        {
                            if (SystemDA.Contains(RuntimeData.SysConfig.SysDA.ListHideStepAuxData, 
                                new AuxDataTypeItem(menu.AuxDataType,
                                                    menu.AuxKey,
                                                    menu.MapAuxID)))
                            {
                                // For the Uint aux category an entry is matched on data type, map
                                // id and key. Other categories match on data type and map id only,
                                // so one click unhides every key of that aux channel.
                                if (menu.AuxType == (byte)TestControl.AuxiliariesDataCategory.Uint)
                                {
                                    // Matches are copied with ToList before removing, so the list
                                    // is not changed while the Where query still enumerates it.
                                    // Every match is removed, including duplicates left by
                                    // repeated Add calls when unchecking.
                                    foreach (var hideAuxData in RuntimeData.SysConfig.SysDA.ListHideStepAuxData.Where(
                                        (table) =>
                                        {
                                            return table.AuxDataType == menu.AuxDataType && table.MapAuxID == menu.MapAuxID && table.AuxKey == menu.AuxKey;
                                        }).ToList())
                                    {
                                        RuntimeData.SysConfig.SysDA.ListHideStepAuxData.Remove(hideAuxData);
                                    }
                                }
                                else
                                {
                                    foreach (var hideAuxData in RuntimeData.SysConfig.SysDA.ListHideStepAuxData.Where(
                                        (table) =>
                                        {
                                            return table.AuxDataType == menu.AuxDataType && table.MapAuxID == menu.MapAuxID;
                                        }).ToList())
                                    {
                                        RuntimeData.SysConfig.SysDA.ListHideStepAuxData.Remove(hideAuxData);
                                    }
                                }
                            }
                        }
                        else if (menu.T != AxisType.CY_NONE &&
                            !RuntimeData.SysConfig.SysDA.ListStepDisplay.Contains(menu.T))
                        {
                            RuntimeData.SysConfig.SysDA.ListStepDisplay.Add(menu.T);
                        }
                        if (_dicColStep.ContainsKey(menu.Key()))
                        {
                            _dicColStep[menu.Key()].Visible = true;
                        }
                    }
                    else
                    {
                        // Unchecking an aux column adds a hide entry without checking for an
                        // existing one. The removal loops above remove every matching entry, so
                        // duplicates are cleared on the next check.
                        if (menu.T == AxisType.RecordAux)
                        {
                            RuntimeData.SysConfig.SysDA.ListHideStepAuxData.Add(new AuxDataTypeItem(menu.AuxDataType,
                                                                                        menu.AuxKey,
                                                                                        menu.MapAuxID));
                        }
                        else if (menu.T != AxisType.CY_NONE)
                        {
                            RuntimeData.SysConfig.SysDA.ListStepDisplay.Remove(menu.T);
                        }
                        if (_dicColStep.ContainsKey(menu.Key()))
                        {
                            _dicColStep[menu.Key()].Visible = false;
                        }
                    }
                }
                else if (_currRowType == DataType.RECORD)
                {
                    // Record columns have the most cases. Aux data, DBC signals, SMBus data,
                    // custom variables and DFParam9 values are each kept in their own hide list.
                    // Plain axis types use the display list ListDetailDisplay. The else-if order
                    // matters: a type inside one of the ranges never reaches the ListDetailDisplay
                    // branch.
                    if (menu.Checked)
                    {
                        if (menu.T == AxisType.RecordAux)
                        {
                            if (SystemDA.Contains(RuntimeData.SysConfig.SysDA.ListHideAuxData, 
                                new AuxDataTypeItem(menu.AuxDataType,
                                                    menu.AuxKey,
                                                    menu.MapAuxID)))
                            {

                                if (menu.AuxType == (byte)TestControl.AuxiliariesDataCategory.Uint)
                                {
                                    foreach (var hideAuxData in RuntimeData.SysConfig.SysDA.ListHideAuxData.Where(
                                        (table) =>
                                        {
                                            return table.AuxDataType == menu.AuxDataType && table.MapAuxID == menu.MapAuxID && table.AuxKey == menu.AuxKey;
                                        }).ToList())
                                    {
                                        RuntimeData.SysConfig.SysDA.ListHideAuxData.Remove(hideAuxData);
                                    }
                                }
                                else
                                {
                                    foreach (var hideAuxData in RuntimeData.SysConfig.SysDA.ListHideAuxData.Where(
                                        (table) =>
                                        {
                                            return table.AuxDataType == menu.AuxDataType && table.MapAuxID == menu.MapAuxID;
                                        }).ToList())
                                    {
                                        RuntimeData.SysConfig.SysDA.ListHideAuxData.Remove(hideAuxData);
                                    }
                                }
                            }
                        }
                        else if (menu.T >= AxisType.DbcSignal_Min &&
                            menu.T <= AxisType.DbcSignal_Max)
                        {
                            // Hidden DBC signals are stored as name arrays. An entry matches when
                            // its first ListDataName.Count names equal the menu item's names
                            // position by position.
                            if (SystemDA.Contains(RuntimeData.SysConfig.SysDA.ListHideDbcSignal, (menu.ListDataName.ToArray())))
                            {
                                var hideDbcSignals = RuntimeData.SysConfig.SysDA.ListHideDbcSignal.Where(
                                                            (canHid) =>
                                                            {
                                                                for (int index = 0;
                                                                    index < menu.ListDataName.Count;
                                                                    index++)
                                                                {
                                                                    if (canHid[index] != menu.ListDataName[index])
                                                                    {
                                                                        return false;
                                                                    }
                                                                }
                                                                return true;
                                                            }).ToList();

                                foreach (var hideData in hideDbcSignals)
                                {
                                    RuntimeData.SysConfig.SysDA.ListHideDbcSignal.Remove(hideData);
                                }
                            }
                        }
                        else if (menu.T >= AxisType.SmbusData_Min &&
                            menu.T <= AxisType.SmbusData_Max)
                        {
                            // Same name-array matching as for DBC signals, applied to the SMBus
                            // hide list.
                            if (SystemDA.Contains(RuntimeData.SysConfig.SysDA.ListHideSmbusData, (menu.ListDataName.ToArray())))
                            {
                                var hideSmbusDatas = RuntimeData.SysConfig.SysDA.ListHideSmbusData.Where(
                                                            (canHid) =>
                                                            {
                                                                for (int index = 0;
                                                                    index < menu.ListDataName.Count;
                                                                    index++)
                                                                {
                                                                    if (canHid[index] != menu.ListDataName[index])
                                                                    {
                                                                        return false;
                                                                    }
                                                                }
                                                                return true;
                                                            }).ToList();

                                foreach (var hideData in hideSmbusDatas)
                                {
                                    RuntimeData.SysConfig.SysDA.ListHideSmbusData.Remove(hideData);
                                }
                            }
                        }
                        else if (menu.T >= AxisType.CustomVar_Min &&
                           menu.T <= AxisType.CustomVar_Max)
                        {
                            // Same name-array matching, applied to the custom variable hide list.
                            if (SystemDA.Contains(RuntimeData.SysConfig.SysDA.ListHideCustomVarData, (menu.ListDataName.ToArray())))
                            {
                                var hideVarDatas = RuntimeData.SysConfig.SysDA.ListHideCustomVarData.Where(
                                                            (canHid) =>
                                                            {
                                                                for (int index = 0;
                                                                    index < menu.ListDataName.Count;
                                                                    index++)
                                                                {
                                                                    if (canHid[index] != menu.ListDataName[index])
                                                                    {
                                                                        return false;
                                                                    }
                                                                }
                                                                return true;
                                                            }).ToList();

                                foreach (var hideData in hideVarDatas)
                                {
                                    RuntimeData.SysConfig.SysDA.ListHideCustomVarData.Remove(hideData);
                                }
                            }
                        }
                        else if (menu.T >= AxisType.DFParam9_Min &&
                            menu.T <= AxisType.DFParam9_Max)
                        {
                            // Same name-array matching, applied to the DFParam9 hide list.
                            if (SystemDA.Contains(RuntimeData.SysConfig.SysDA.ListHideDfParam9, (menu.ListDataName.ToArray())))
                            {
                                var hideParam9Datas = RuntimeData.SysConfig.SysDA.ListHideDfParam9.Where(
                                                            (canHid) =>
                                                            {
                                                                for (int index = 0;
                                                                    index < menu.ListDataName.Count;
                                                                    index++)
                                                                {
                                                                    if (canHid[index] != menu.ListDataName[index])
                                                                    {
                                                                        return false;
                                                                    }
                                                                }
                                                                return true;
                                                            }).ToList();

                                foreach (var hideData in hideParam9Datas)
                                {
                                    RuntimeData.SysConfig.SysDA.ListHideDfParam9.Remove(hideData);
                                }
                            }
                        }
                        else if (menu.T != AxisType.CY_NONE &&
                            !RuntimeData.SysConfig.SysDA.ListDetailDisplay.Contains(menu.T))
                        {
                            RuntimeData.SysConfig.SysDA.ListDetailDisplay.Add(menu.T);
                        }
                        if (_dicColDetail.ContainsKey(menu.Key()))
                        {
                            _dicColDetail[menu.Key()].Visible = true;
                        }
                    }
                    else
                    {
                        // Unchecking mirrors the checked branch. Range types store a snapshot
                        // array of ListDataName, so later changes to the menu item's list do not
                        // alter the stored entry.
                        if (menu.T == AxisType.RecordAux)
                        {
                            RuntimeData.SysConfig.SysDA.ListHideAuxData.Add(new AuxDataTypeItem(menu.AuxDataType,
                                                                                    menu.AuxKey,
                                                                                    menu.MapAuxID));
                        }
                        else if (menu.T >= AxisType.DbcSignal_Min &&
                            menu.T <= AxisType.DbcSignal_Max)
                        {
                            RuntimeData.SysConfig.SysDA.ListHideDbcSignal.Add(menu.ListDataName.ToArray());
                        }
                        else if (menu.T >= AxisType.SmbusData_Min &&
                            menu.T <= AxisType.SmbusData_Max)
                        {
                            RuntimeData.SysConfig.SysDA.ListHideSmbusData.Add(menu.ListDataName.ToArray());
                        }
                        else if (menu.T >= AxisType.CustomVar_Min &&
                            menu.T <= AxisType.CustomVar_Max)
                        {
                            RuntimeData.SysConfig.SysDA.ListHideCustomVarData.Add(menu.ListDataName.ToArray());
                        }
                        else if (menu.T >= AxisType.DFParam9_Min &&
                            menu.T <= AxisType.DFParam9_Max)
                        {
                            RuntimeData.SysConfig.SysDA.ListHideDfParam9.Add(menu.ListDataName.ToArray());
                        }
                        else if (menu.T != AxisType.CY_NONE)
                        {
                            RuntimeData.SysConfig.SysDA.ListDetailDisplay.Remove(menu.T);
                        }
                        if (_dicColDetail.ContainsKey(menu.Key()))
                        {
                            _dicColDetail[menu.Key()].Visible = false;
                        }
                    }
                }

                // Column visibility changes the total width, so the grid is resized before it is
                // redrawn.
                this.dataGridView1.ResetSize();
                this.dataGridView1.InvalidateVisual();
            }
            catch (Exception err)
            {
                Common.LogFile.LogErr(String.Format("ChildFrame.Item_CheckedChanged {0}", err.ToString()));
            }
        }

        /// <summary>
        /// Configuration changes from MenuItem_Click are announced once, when the menu closes,
        /// rather than after every toggle.
        /// </summary>
        private void DataGridHeaderMenu_ContextMenuClosing(object sender, ContextMenuEventArgs e)
        {
            SysconfigInit.NoticeRefreshConfigDA();
        }
        #endregion

        /// <summary>
        /// HavePreCurve is true only when the selected tab index is valid for vm.ListCurveDisplay,
        /// its curve has a DateTime X axis and at least one Y line is of type StepAux. Any other
        /// case, including no selection (index -1), sets it to false.
        /// </summary>
        private void CurveTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int currTab = this.CurveTabControl.SelectedIndex;
            if (currTab >= 0 &&
                currTab < vm.ListCurveDisplay.Count)
            {
                CurveDisplay display = vm.ListCurveDisplay[currTab];
                if (display.CurveParam.XType == AxisType.DateTime)
                {
                    if (display.CurveParam.ListYLine.Count((y)=> { return y.AxisType == AxisType.StepAux; }) > 0)
                    {
                        vm.HavePreCurve = true;
                        return;
                    }
                }
            }
            vm.HavePreCurve = false;
        }

        /// <summary>
        /// The log-light state is refreshed each time the splitter's menu opens, and changes made
        /// in it are saved when it closes.
        /// </summary>
        private void GridSplitter_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            vm.RefreshLogLight();
        }

        private void GridSplitter_ContextMenuClosing(object sender, ContextMenuEventArgs e)
        {
            vm.SaveLogLightChanged();
        }
    }
}
