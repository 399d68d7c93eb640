/*
 * Connects the data-analysis child frame to its view model and to process-wide runtime events,
 * hosts each WinForms curve panel as a tab in CurveTabControl, and routes grid, keyboard,
 * context-menu and axis-scale actions. Most members read vm, which ApplyVM sets before it attaches
 * view-model handlers and registers the static RuntimeData handlers that UnregisterGlobalEvents
 * removes. AppendCurveControl fills CurveTabControl and CurveTabCombbox in step, so combo index i
 * names tab i, and one extra last entry stands for curve setup. The winSacleSet field holds at
 * most one open scale window, which OnSetScale creates and WinSacleSet_Closed applies to the
 * current curve.
 */
using BTSBusinessControls.Models;
using BTSBusinessControls.ViewModels;
using BTSBusinessControls.Views;
using BTSDALib.BTS.ViewModel.UcData;
using ValmeDex;
using Common;
using Common.Resource;
using Curve;
using Curve.ScaleSetWnd;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using System.Windows.Media;
using WpfBTSDALib.View.DataView;
using WpfBTSDALib.ViewModel;
using WpfCommon;
using WpfControl.Controls;
using WpfControl.Helpers;
using WpfControl.Global;
using WpfControl.Utils;
using WpfBTSDALib.Controls;

namespace WpfBTSDALib.View.UserControls
{
    /// <summary>
    /// UcDAChildFrame.xaml 的交互逻辑
    /// </summary>
    public partial class UcDAChildFrame : UserControl
    {
        /// <summary>
        /// 绑定viewmodel
        /// </summary>
        public void ApplyVM()
        {
            // DataContext must already be a UcDAChildFrameViewModel: the as-cast yields null
            // otherwise, and the first subscription below then throws NullReferenceException.
            this.vm = this.DataContext as UcDAChildFrameViewModel;
            // Each handler is removed before it is added so calling ApplyVM more than once leaves
            // one subscription for each event.
            vm.RefreshDataGridEvent -= Vm_RefreshDataGrid;
            vm.RefreshDataGridEvent += Vm_RefreshDataGrid;
            vm.InitMenuHeadEvent -= Vm_InitMenuHead;
            vm.InitMenuHeadEvent += Vm_InitMenuHead;
            vm.TimeUnitChangedEvent -= Vm_TimeUnitChanged;
            vm.TimeUnitChangedEvent += Vm_TimeUnitChanged;
            vm.RefreshLogLightEvent -= Vm_RefreshLogLightEvent;
            vm.RefreshLogLightEvent += Vm_RefreshLogLightEvent;
            vm.OpenFileFinishedEvent -= OnOpenFileFinished;
            vm.OpenFileFinishedEvent += OnOpenFileFinished;

            Init();

            RefreshLogLight();

            //注册全局消息
            RegisterGlobalEvents();
        }

        private void RegisterGlobalEvents()
        {
            // Removing first keeps registration idempotent: C# ignores -= for a handler that is
            // not attached, so a second ApplyVM call still leaves one handler per static event
            // instead of two that would both fire.
            UnregisterGlobalEvents();
            RuntimeData.SkinChangedEvent += OnGlobalSkinChanged;
            RuntimeData.SysConfigChangedEvent += OnGlobalSysConfigChanged; // 变化要调用的方法
            RuntimeData.LanguageChangedEvent += OnGlobalLanguageChanged;
            RuntimeData.SysUnitChangedEvent += OnGlobalSysUnitChanged;
        }

        /// <summary>
        /// Called when the tab is closed, so the static events no longer hold the control.
        /// </summary>
        public void UnregisterGlobalEvents()
        {
            RuntimeData.SkinChangedEvent -= OnGlobalSkinChanged;
            RuntimeData.SysConfigChangedEvent -= OnGlobalSysConfigChanged;
            RuntimeData.LanguageChangedEvent -= OnGlobalLanguageChanged;
            RuntimeData.SysUnitChangedEvent -= OnGlobalSysUnitChanged;
        }

        /// <summary>
        /// A skin change touches graph colors through RefreshCurveColor, both WPF context menus and
        /// the grid's brushes, after which InvalidateVisual makes WPF re-render the grid with the
        /// new brushes.
        /// </summary>
        private void OnGlobalSkinChanged()
        {
            RefreshCurveColor();
            RefreshContextMenu();
            dataGridView1.RefreshSolidColorBrush();
            dataGridView1.InvalidateVisual();
        }

        /// <summary>
        /// Fonts and row heights are recomputed first, then the menu header and column visibility
        /// are rebuilt.
        /// </summary>
        private void OnGlobalSysConfigChanged()
        {
            RefteshFont();
            InitMenuHead();
            UpdateColumnsVisible();
        }

        private void OnGlobalLanguageChanged()
        {
            RefreshLanuguage();
            InitMenuHead();
        }

        /// <summary>
        /// The tree-grid header is updated before the view model takes the new display time unit
        /// from RuntimeData.SysConfig, and UpdataUnitConfig then applies the unit configuration
        /// inside the view model.
        /// </summary>
        private void OnGlobalSysUnitChanged(SystemUnit oldUnit)
        {
            //changed treeGrid Header
            UpdateTreeGridUnit();
            //current ViewModel changed
            vm.TimeUnit = RuntimeData.SysConfig.SysUnit.DisplayTime;
            vm.UpdataUnitConfig();
        }

        /// <summary>
        /// Curve tabs are created once the template is applied; if vm is not set yet, or has no
        /// curves, AppendCurveControl returns without adding anything.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            AppendCurveControl();
        }
        protected override void OnMouseRightButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseRightButtonDown(e);
        }
        /// <summary>
        /// Each CurveDisplay gets a WindowsFormsHost wrapping its WinForms panel, appended to
        /// CurveTabControl, plus a label at the same index in CurveTabCombbox. Items are appended
        /// and never cleared here, so a rebuild must clear both controls first, as AddCurveEdit
        /// does; otherwise tabs and labels would be duplicated.
        /// </summary>
        void AppendCurveControl()
        {
            if (vm == null)
            {
                return;
            }
            if (vm.ListCurveDisplay == null || vm.ListCurveDisplay.Count == 0)
            {
                return;
            }
            // AppendCurveLock is also taken by RefreshLanuguage, so building the tabs and
            // relabeling the combo box cannot interleave across threads.
            lock (AppendCurveLock)
            {
                try
                {
                    foreach (var curveChild in vm.ListCurveDisplay)
                    {
                        WindowsFormsHost host = new WindowsFormsHost();
                        host.Background = Background;

                        // The panel takes the configured DA font family at a fixed 9-point size,
                        // and the X-axis title uses the same family name; RefteshFont repeats both
                        // assignments when the configuration changes.
                        curveChild.Panel.Font = new System.Drawing.Font(RuntimeData.SysConfig.SysDA.DisplayFont.FontFamily, 9f);
                        curveChild.Curve.GraphPane.XAxis.Title.FontSpec.Family = RuntimeData.SysConfig.SysDA.DisplayFont.FontFamily.Name;
                        curveChild.Curve.GraphPane.Margin.Top = 15;

                        curveChild.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
                        host.Child = ((System.Windows.Forms.Control)curveChild.Panel);

                        // Only the first BTSGraphControl child of the panel gets the mouse-down
                        // handler; break ends the search there.
                        foreach (System.Windows.Forms.Control tempcontrol in curveChild.Panel.Controls)
                        {
                            if (tempcontrol is BTSGraphControl)
                            {
                                (tempcontrol as BTSGraphControl).MouseDownEvent += Grp_MouseDownEvent;
                                break;
                            }
                        }


                        // The graph's own click mode and scale-window flag are turned off and its
                        // WinForms ContextMenuStrip is removed, leaving right-click to
                        // Grp_MouseDownEvent, which opens the WPF CurveContextMenu, and
                        // double-click to BTSGraphControl_MouseDoubleClick, which opens this
                        // control's scale window or sets the marker.
                        curveChild.Curve.ClickMode = MultiYDemo.enumClickMode.None;
                        curveChild.Curve.IsShowAxisScaleSetWnd = false;
                        curveChild.Curve.BTSGraphControl.MouseDoubleClick += BTSGraphControl_MouseDoubleClick;
                        curveChild.Curve.BTSGraphControl.ContextMenuStrip = null;

                        // Tab and label are added together, which keeps index i of CurveTabCombbox
                        // pointing at tab i of CurveTabControl.
                        CurveTabControl.Items.Add(host);
                        CurveTabCombbox.Items.Add(curveChild.CurveParam.ToString());
                    }
                    // Colors are applied once after all panels exist, since RefreshCurveColor
                    // walks the whole vm.ListCurveDisplay and redraws each curve.
                    RefreshCurveColor();

                    // This trailing entry has no tab; ComboBox_SelectionChanged recognises it by
                    // being last and by its text. For two curves the items are [curve A, curve B,
                    // <CurveSet>], with the setup entry at index 2.
                    CurveTabCombbox.Items.Add($"<{Resource.CurveSet}>");
                    // The check always passes because the setup entry was just added; index 0 is
                    // the first curve, since the method returned earlier when there were none.
                    if (CurveTabCombbox.Items.Count > 0)
                    {
                        CurveTabCombbox.SelectedIndex = 0;
                    }

                }
                catch (Exception ex)
                {
                    // An exception stops the loop and is only logged; tabs and labels added before
                    // the failure remain in both controls.
                    LogFile.LogErr(ex.ToString());
                }
            }
        }

        /// <summary>
        /// Reads four skin colors, each with white as fallback, and pushes them into every curve's
        /// graph before redrawing it with CurveDrawing. The tooltip background comes from the
        /// GraphBorder entry, and axis text, axis title and axis line all share the GraphScale
        /// color. The X axis gets both major and minor grid colors, while the Y and Y2 axes get
        /// only the major grid.
        /// </summary>
        void RefreshCurveColor()
        {
            if (vm == null)
            {
                return;
            }


            System.Drawing.Color backGroundColor = ResourcesEnums.GetSystemSetColor(ResourcesEnums.Type.GraphBackground, System.Drawing.Color.White);
            System.Drawing.Color toolTipBackgroundColor = ResourcesEnums.GetSystemSetColor(ResourcesEnums.Type.GraphBorder, System.Drawing.Color.White);
            System.Drawing.Color fontColor = ResourcesEnums.GetSystemSetColor(ResourcesEnums.Type.GraphScale, System.Drawing.Color.White);
            System.Drawing.Color gridColor = ResourcesEnums.GetSystemSetColor(ResourcesEnums.Type.GraphGird, System.Drawing.Color.White);
            System.Drawing.Color scaleColor = fontColor;
            //背景颜色
            foreach (var item in vm.ListCurveDisplay)
            {
                item.Curve.BTSGraphControl.BackColor = backGroundColor;
                item.Curve.GraphPane.Chart.Fill = new ValmeDex.Fill(backGroundColor);
                item.Curve.BTSGraphControl.ToolTipForeColor = fontColor;
                item.Curve.BTSGraphControl.ToolTipBackColor = toolTipBackgroundColor;
                item.Curve.GraphPane.XAxis.Scale.FontSpec.FontColor = scaleColor;
                item.Curve.GraphPane.XAxis.Title.FontSpec.FontColor = scaleColor;
                item.Curve.GraphPane.XAxis.Color = scaleColor;
                item.Curve.GraphPane.XAxis.MajorGrid.Color = gridColor;
                item.Curve.GraphPane.XAxis.MinorGrid.Color = gridColor;
                item.Curve.GraphPane.YAxis.MajorGrid.Color = gridColor;
                item.Curve.GraphPane.Y2Axis.MajorGrid.Color = gridColor;
                item.CurveDrawing();
            }
        }
        /// <summary>
        /// 右键菜单更新
        /// </summary>
        void RefreshContextMenu()
        {
            // Both context menus get the same skin brushes, shadow color and hover background,
            // with white as fallback. Separators are found by walking each menu's visual children;
            // ToList snapshots that walk before any brush is changed. Only TreeGridViewMenu has
            // its MultiPathIcon glyphs filled with the foreground brush.
            SolidColorBrush BackgroundBrush = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.GraphBackground, System.Drawing.Color.White);
            SolidColorBrush ForegroundBrush = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.GraphScale, System.Drawing.Color.White);
            SolidColorBrush BorderBrush = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.ControlBorder, System.Drawing.Color.White);
            System.Windows.Media.Color ShadowColor = ResourcesEnums.GetSystemSetColor(ResourcesEnums.Type.ShadowColor, System.Windows.Media.Color.FromRgb(255, 255, 255));
            SolidColorBrush HoverBackgroundBrush = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.ControlHoverRectBrush, System.Drawing.Color.White);

            CurveContextMenu.Background = BackgroundBrush;
            CurveContextMenu.Foreground = ForegroundBrush;
            CurveContextMenu.BorderBrush = BorderBrush;
            CurveContextMenu.SetValue(ContextMenuHelper.ShadowColorProperty, ShadowColor);
            CurveContextMenu.SetValue(ContextMenuHelper.HoverBackgroundProperty, HoverBackgroundBrush);
            foreach (var sepa in CurveContextMenu.FindVisualChildren<System.Windows.Controls.Separator>().ToList())
            {
                sepa.BorderBrush = BorderBrush;
            }


            TreeGridViewMenu.Background = BackgroundBrush;
            TreeGridViewMenu.Foreground = ForegroundBrush;
            TreeGridViewMenu.BorderBrush = BorderBrush;
            TreeGridViewMenu.SetValue(ContextMenuHelper.ShadowColorProperty, ShadowColor);
            TreeGridViewMenu.SetValue(ContextMenuHelper.HoverBackgroundProperty, HoverBackgroundBrush);
            foreach (var sepa in TreeGridViewMenu.FindVisualChildren<System.Windows.Controls.Separator>().ToList())
            {
                sepa.BorderBrush = BorderBrush;
            }
            foreach (var child in TreeGridViewMenu.FindVisualChildren<MultiPathIcon>().ToList())
            {
                child.FillBrush1 = ForegroundBrush;
            }

        }

        /// <summary>
        /// 更改字体
        /// </summary>
        void RefteshFont()
        {
            // The header font comes from the configured DA display font. The cast applies to
            // LineSpacing alone, so it is truncated before multiplying: with LineSpacing 1.2 and
            // size 12 the row height is 1 × 12 + 4 = 16 and FoldFontWidth is 1 × 12 + 1 = 13.
            dataGridView1Heard.FontSize = RuntimeData.SysConfig.SysDA.DisplayFont.Size;
            dataGridView1Heard.FontFamily = new System.Windows.Media.FontFamily(RuntimeData.SysConfig.SysDA.DisplayFont.Name);
            dataGridView1.RowHeight = (int)dataGridView1Heard.FontFamily.LineSpacing * RuntimeData.SysConfig.SysDA.DisplayFont.Size + 4;

            dataGridView1.FoldFontWidth = (int)dataGridView1Heard.FontFamily.LineSpacing * RuntimeData.SysConfig.SysDA.DisplayFont.Size + 1;
            // vm is read here without a null check, so this must only run after ApplyVM has set
            // it; each curve panel gets the same 9-point family update as in AppendCurveControl.
            foreach (var item in vm.ListCurveDisplay)
            {
                item.Panel.Font = new System.Drawing.Font(RuntimeData.SysConfig.SysDA.DisplayFont.FontFamily, 9f);
                item.Curve.GraphPane.XAxis.Title.FontSpec.Family = RuntimeData.SysConfig.SysDA.DisplayFont.FontFamily.Name;
            }
            // Set last because it copies dataGridView1.RowHeight computed above, keeping the
            // header row as tall as the data rows.
            dataGridView1Heard.ColumnHeaderHeight = dataGridView1.RowHeight;
        }

        /// <summary>
        /// 刷新语言
        /// </summary>
        void RefreshLanuguage()
        {
            if (vm == null)
            {
                return;
            }
            // The view model refreshes its texts, then the grid is redrawn through the same
            // handler that RefreshDataGridEvent uses, with a null sender.
            vm.RefreshLanguage();
            Vm_RefreshDataGrid(null, new EventArgs());
            lock (AppendCurveLock)
            {
                // Labels are rebuilt on the control's dispatcher under AppendCurveLock. Clearing
                // the items resets the selection, so the earlier index is restored when it still
                // fits: with three curves there are four items, and a saved index of 3 reselects
                // the setup entry; otherwise index 0 is chosen.
                this.Dispatcher.Invoke(() =>
                {
                    int selectIndex = CurveTabCombbox.SelectedIndex;
                    CurveTabCombbox.Items.Clear();
                    foreach (var curveChild in vm.ListCurveDisplay)
                    {
                        CurveTabCombbox.Items.Add(curveChild.CurveParam.ToString());
                    }
                    CurveTabCombbox.Items.Add($"<{Resource.CurveSet}>");
                    if (selectIndex >= 0 && selectIndex < CurveTabCombbox.Items.Count)
                    {
                        CurveTabCombbox.SelectedIndex = selectIndex;
                        return;
                    }
                    if (CurveTabCombbox.Items.Count > 0)
                    {
                        CurveTabCombbox.SelectedIndex = 0;
                    }
                });
            }
        }

        /// <summary>
        /// Runs on the control's dispatcher because the update touches WPF controls. The bar's
        /// cycle count is refreshed on every call. The first call seeds the range from the
        /// configuration and clears isFirshOpen; later calls copy the view model's CycleRangeParam
        /// and rebuild the text from the bar itself.
        /// </summary>
        public void OnOpenFileFinished(object sender, EventArgs e)
        {
            //范围变化
            this.Dispatcher.Invoke(() =>
            {
                //任何时刻循环次数都变了
                cycleRangeBar.Count = (uint)vm.BTSDataa.AllCycleList.Count;
                if (isFirshOpen)
                {
                    //显示设置文本
                    txtbox_CycleRange.Text = vm.CycleRangeStr;
                    // DisplayCycleCount decides how much of vm.cycleFrom..vm.cycleTo is shown at
                    // first; zero keeps the whole span.
                    if(RuntimeData.SysConfig.SysDA.DisplayCycleCount == 0) // all cycle
                    {
                        cycleRangeBar.Min = vm.cycleFrom;
                        cycleRangeBar.Max = vm.cycleTo;
                    }
                    else if((vm.cycleTo- vm.cycleFrom+1) >= RuntimeData.SysConfig.SysDA.DisplayCycleCount)
                    {
                        // When the span holds at least DisplayCycleCount cycles the bar shows the
                        // last that many: cycles 1..100 with a count of 20 give Min 81 and Max
                        // 100. The branch condition keeps Min at or above cycleFrom, so the
                        // subtraction never goes below it.
                        cycleRangeBar.Max = vm.cycleTo;
                        cycleRangeBar.Min = vm.cycleTo - (uint)RuntimeData.SysConfig.SysDA.DisplayCycleCount + 1;
                    }
                    else
                    {
                        // A span shorter than the configured count is shown whole.
                        cycleRangeBar.Min = vm.cycleFrom;
                        cycleRangeBar.Max = vm.cycleTo;
                    }
                    
                    // Later calls skip this block and follow the range the view model holds.
                    isFirshOpen = false;
                    return;
                }

                // Zero or one range is shown as plain Min and Max with any earlier segments
                // cleared; two or more ranges are handed to the bar as a list. ResetRange runs in
                // both cases before the text is read back from the bar, so the text matches what
                // the bar holds.
                if (vm.CycleRangeParam.ListRange.Count <= 1)
                {
                    cycleRangeBar.ListRange.Clear();
                    cycleRangeBar.Min = vm.CycleRangeParam.Min;
                    cycleRangeBar.Max = vm.CycleRangeParam.Max;
                }
                else if (vm.CycleRangeParam.ListRange.Count > 1)
                {
                    cycleRangeBar.ListRange = vm.CycleRangeParam.ListRange;
                }
                cycleRangeBar.ResetRange();
                //显示设置文本
               txtbox_CycleRange.Text = GetCycleRangeStrFromBar();
            });


        }

        #region Event
        void Vm_RefreshLogLightEvent(object sender, EventArgs e)
        {
            RefreshLogLight();
        }

        void Vm_TimeUnitChanged(object sender, EventArgs e)
        {
            UpdateTreeGridUnit();
        }
        /// <summary>
        /// 鼠标双击数据视图行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_RowMouseDoubleClick(object sender, RowMouseDownEventAgrs e)
        {
            // Each grid handler here forwards to its worker method and catches every exception,
            // logging it so a failure in drawing or mouse handling does not escape the WPF event.
            try
            {
                dataGridView1RowMouseDoubleClick(sender, e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 当前双击行改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_CurrDoubleClickRowChanged(object sender, RowEventAgrs e)
        {
            try
            {
                RefreshCurrDoubleClickRow();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 绘制完成事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_AfterPaint(object sender, EventArgs e)
        {
            try
            {
                // Runs after each paint of the grid, refreshing the log highlight and then the
                // double-clicked row.
                RefreshLogLight();
                RefreshCurrDoubleClickRow();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridView1_RowMouseDown(object sender, RowMouseDownEventAgrs e)
        {
            try
            {
                dataGridView1RowMouseDown(sender, e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 绘制行事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1_RowRender(object sender, RowRenderEventArgs e)
        {
            try
            {
                dataGridView1RowRender(sender, e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridView1_MouseEnter(object sender, MouseEventArgs e)
        {
            try
            { 
                OnTreeMouseEnter(sender, e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("dataGridView1_MouseEnter" + ex.ToString());
            }
        }

        private void dataGridView1_MouseLeave(object sender, MouseEventArgs e)
        {
            try
            { 
                OnTreeMouseLeave(sender, e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("dataGridView1_MouseLeave" + ex.ToString());
            }
        }

        private void dataGridView1_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                OnTreeMouseMove(sender, e);
                // While the left button is held, every mouse move repaints the grid, so the grid
                // is redrawn throughout a drag.
                if (Mouse.LeftButton == MouseButtonState.Pressed)
                {
                    dataGridView1.InvalidateVisual();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("dataGridView1_MouseMove" + ex.ToString());
            }
        }

        /// <summary>
        /// Home and End jump to the ends; PageUp and PageDown move by one viewport height, the
        /// scroll viewer's ActualHeight. PageUp at offset 250 with a 300-unit viewport goes home,
        /// since 250 is not above 300. PageDown compares against the grid's full Height: offset
        /// 900, viewport 300 and height 1000 give 1200, not below 1000, so it scrolls to the end.
        /// Other keys are ignored, and e.Handled is left unset.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.Home)
                {
                    dataGridViewScrollViewer.ScrollToHome();
                }
                else if (e.Key == Key.End)
                {
                    dataGridViewScrollViewer.ScrollToEnd();
                }
                else if (e.Key == Key.PageUp)
                {
                    if (dataGridViewScrollViewer.VerticalOffset > dataGridViewScrollViewer.ActualHeight)
                    {
                        dataGridViewScrollViewer.ScrollToVerticalOffset(dataGridViewScrollViewer.VerticalOffset - dataGridViewScrollViewer.ActualHeight);
                    }
                    else
                    {
                        dataGridViewScrollViewer.ScrollToHome();
                    }
                }
                else if (e.Key == Key.PageDown)
                {
                    if (dataGridViewScrollViewer.VerticalOffset + dataGridViewScrollViewer.ActualHeight < dataGridView1.Height)
                    {
                        dataGridViewScrollViewer.ScrollToVerticalOffset(dataGridViewScrollViewer.VerticalOffset + dataGridViewScrollViewer.ActualHeight);
                    }
                    else
                    {
                        dataGridViewScrollViewer.ScrollToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr("dataGridView1_KeyDown" + ex.ToString());
            }
        }

        /// <summary>
        /// 列显示顺序变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridView1Heard_ColumnDisplayIndexChanged(object sender, System.Windows.Controls.DataGridColumnEventArgs e)
        {
            try
            {
                OnColumnDisplayIndexChanged(e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the curve editor modally over entries built from item.Clone() of the global DA
        /// curve list, plus one blank, preselected curve, so the dialog starts on a new entry.
        /// Nothing changes unless ShowDialog returns true. On OK, every entry left in the dialog's
        /// list becomes the curve list, is saved through CurveListConfig, and the view model
        /// rebuilds its curves and reloads the data. Tabs and combo are then cleared and rebuilt,
        /// and the earlier tab index is restored when it still exists.
        /// </summary>
        private void AddCurveEdit()
        {
            try
            {
                var config = WpfCommon.RuntimeData.SysConfig;
                WinAddCurveViewModel vm2 = new WinAddCurveViewModel(vm.BTSDataa.File, WpfCommon.WinStartType.Data);
                vm2.IsShowPredictionCurve = true;
                vm2.InitXAxis();

                ObservableCollection<ExportCustomCurveModel> curveList = new ObservableCollection<ExportCustomCurveModel>();
                foreach (Common.CurveParam item in RuntimeData.DACurveList)
                {
                    curveList.Add(new ExportCustomCurveModel(item.Clone()));
                }
                ExportCustomCurveModel temp = new ExportCustomCurveModel(new CurveParam()) { IsSelect = true };
                curveList.Add(temp);

                vm2.CurveSetList = curveList;
                vm2.SelectAdvCurve = temp;
                var ret = new WinAddCurve() { DataContext = vm2 }.ShowDialog();
                // ShowDialog returns bool?; a null or false result leaves the global list, the
                // file data and the tabs untouched.
                if (ret.HasValue && (bool)ret)
                {
                    ObservableCollection<ExportCustomCurveModel> newList = vm2.CurveSetList;
                    List<CurveParam> dargetList = new List<CurveParam>();
                    foreach (var item in newList)
                    {
                        dargetList.Add(item.CurveParam);
                    }

                    // The global setting and the open file's data receive the same list instance.
                    RuntimeData.DACurveList = dargetList;
                    vm.BTSDataa.ListCurve = dargetList;

                    CurveListConfig.SaveCurveDAParamToIni();

                    vm.InitCurve();
                    vm.LoadData(false, false);

                    //记录点击位置    
                    var index = CurveTabControl.SelectedIndex;
                    // The index was read just before clearing. With three curves and tab 2
                    // selected, the rebuilt combo has four items, 4 - 1 >= 2 holds and index 2 is
                    // reselected; with only one curve left there are two items, the check fails
                    // and AppendCurveControl's index 0 stays.
                    CurveTabControl.Items.Clear();
                    CurveTabCombbox.Items.Clear();
                    AppendCurveControl();
                    if (CurveTabCombbox.Items.Count - 1 >= index)
                    {
                        CurveTabCombbox.SelectedIndex = index;
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        #region 右键菜单

        /// <summary>
        /// Index and text are captured first because the handler itself may change the selection. A
        /// curve entry selects the matching tab. The setup entry, or no selection, lies past the
        /// tabs, so the combo is set back to the current tab, which raises this handler again with
        /// a curve index. Then, if the original choice was the last item and its text matches the
        /// setup label, the curve editor opens. With items [A, B, &lt;CurveSet&gt;] and tab 0
        /// showing, choosing index 2 snaps the combo back to A and then opens the editor.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            ComboBox box = sender as ComboBox;
            if (box != null)
            {
                int selectIndex = box.SelectedIndex;
                string selectStr = box.SelectedItem?.ToString();
                //设置显示状态 最后一项 设置选项
                if (selectIndex >= 0 && selectIndex <= CurveTabControl.Items.Count - 1)
                {
                    CurveTabControl.SelectedIndex = selectIndex;
                    SetDataGridHeader();
                }
                else if (CurveTabControl.SelectedIndex >= 0 && CurveTabControl.SelectedIndex <= box.Items.Count - 1)
                {
                    box.SelectedIndex = CurveTabControl.SelectedIndex;
                }

                //选择曲线设置
                if (selectIndex == box.Items.Count - 1 && selectStr == $"<{Resource.CurveSet}>")
                {
                    AddCurveEdit();
                }
            }
        }

        private void CurveMenuCurveEdit_Click(object sender, RoutedEventArgs e)
        {
            AddCurveEdit();
        }
        /// <summary>
        /// 复制数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurveMenuCopyData_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Does nothing when GetCurrCurveDisplay finds no curve; otherwise the curve
                // display copies its data using the loaded file data and the system configuration.
                BTSDALib.CurveDisplay curveDisplay = GetCurrCurveDisplay();
                if (curveDisplay == null)
                {
                    return;
                }
                curveDisplay.CopyDataToClipboard(vm.BTSDataa, RuntimeData.SysConfig);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// 将图片复制到剪贴板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurveMenuCopyImage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Image copy and save-as act on the graph control of the current tab and return
                // quietly when there is none.
                BTSGraphControl control = GetCurrentBTSGraphControl();
                if (control == null)
                {
                    return;
                }
                control.Copy();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        private void CurveMenuSaveAs_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                BTSGraphControl control = GetCurrentBTSGraphControl();
                if (control == null)
                {
                    return;
                }
                control.SaveAsBitmap();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 刻度设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CurveMenuScaleSet_Click(object sender, RoutedEventArgs e)
        {
            // From the menu the window always opens on Y1; a double-click on an axis picks the
            // axis under the pointer instead.
            BTSDALib.CurveDisplay curveDisplay = GetCurrCurveDisplay();
            if (curveDisplay == null)
            {
                return;
            }
            OnSetScale(curveDisplay.Curve.GraphPane.YAxis, "Y1");
        }


        #endregion

        #region 判断曲线区域

        /// <summary>
        /// 显示设置刻度的窗体
        /// </summary>
        /// <param name="point"></param>
        private void OnShowSetScaleWin(System.Drawing.Point point)
        {
            // The pointer is tested against the axis areas in the order Y1, Y2, Y3, Y4, X, and the
            // first hit wins; a hit on a hidden axis does nothing. Y3 and Y4 are the second
            // entries of YAxisList and Y2AxisList, so they need at least two axes in the list. A
            // double-click inside the chart area places the vertical marker on a data point
            // instead.
            BTSDALib.CurveDisplay curveDisplay = GetCurrCurveDisplay();
            if (curveDisplay == null)
            {
                return;
            }

            if (curveDisplay.Curve.BTSGraphControl.IsMouseInY1AxisRect)
            {
                if (curveDisplay.Curve.GraphPane.YAxis.IsVisible)
                {
                    OnSetScale(curveDisplay.Curve.GraphPane.YAxis, "Y1");
                }
            }
            else if (curveDisplay.Curve.BTSGraphControl.IsMouseInY2AxisRect)
            {
                if (curveDisplay.Curve.GraphPane.Y2Axis.IsVisible)
                {
                    OnSetScale(curveDisplay.Curve.GraphPane.Y2Axis, "Y2");
                }
            }
            else if (curveDisplay.Curve.BTSGraphControl.IsMouseInY3AxisRect)
            {
                if (curveDisplay.Curve.GraphPane.YAxisList.Count > 1 && curveDisplay.Curve.GraphPane.YAxisList[1].IsVisible)
                {
                    OnSetScale(curveDisplay.Curve.GraphPane.YAxisList[1], "Y3");
                }
            }
            else if (curveDisplay.Curve.BTSGraphControl.IsMouseInY4AxisRect)
            {
                if (curveDisplay.Curve.GraphPane.Y2AxisList.Count > 1 && curveDisplay.Curve.GraphPane.Y2AxisList[1].IsVisible)
                {
                    OnSetScale(curveDisplay.Curve.GraphPane.Y2AxisList[1], "Y4");
                }
            }
            else if (curveDisplay.Curve.BTSGraphControl.IsMouseInX1AxisRect)
            {
                if (curveDisplay.Curve.GraphPane.XAxis.IsVisible)
                {
                    OnSetScale(curveDisplay.Curve.GraphPane.XAxis, "X");
                }
            }
            else if (curveDisplay.Curve.BTSGraphControl.GraphPane.Chart.Rect.Contains(point))
            {
                CurveItem out_curve;
                int out_i;
                // FindNearestX fills the curve and point index used below; if out_curve is not a
                // LineItem, including when it is null, the marker stays where it was.
                curveDisplay.Curve.BTSGraphControl.GraphPane.FindNearestX(point, out out_curve, out out_i);
                LineItem li = out_curve as LineItem;
                if (li != null)
                {
                    li.GetXAxis(curveDisplay.Curve.BTSGraphControl.GraphPane);
                    // When the line draws every point, out_i indexes Points; otherwise it is used
                    // as an index into AllPointX.
                    if (li.IsDrawAllPoints)
                    {
                        curveDisplay.Curve.BTSGraphControl.VerticalMark = li.Points[out_i].X;
                    }
                    else
                    {
                        curveDisplay.Curve.BTSGraphControl.VerticalMark = li.AllPointX[out_i];
                    }
                    // The marker is redrawn before its X value and the X-axis title are pushed to
                    // the list view through CurverPointToListView.
                    curveDisplay.Curve.BTSGraphControl.Refresh();

                    //选中值更新显示
                    CurverPointToListView(li.GetXAxis(curveDisplay.Curve.BTSGraphControl.GraphPane).Title.Text, curveDisplay.Curve.BTSGraphControl.VerticalMark);
                }
            }
        }

        void BTSGraphControl_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            OnShowSetScaleWin(e.Location);
        }

        /// <summary>
        /// Opens the WPF curve menu on a right-button press and returns true; every other button
        /// returns false.
        /// </summary>
        bool Grp_MouseDownEvent(BTSGraphControl sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)//右键菜单
            {
                CurveContextMenu.IsOpen = true;
                return true;
            }
            return false;
        }

        #endregion

        #region 刻度设置

        void InitDataArea()
        {
        }

        /// <summary>
        /// 设置标题行
        /// </summary>
        void SetDataGridHeader()
        {
        }

        #endregion
        #region Window_SetScale事件

        /// <summary>
        /// Only a window closed with CloseOK true changes anything. The curve is looked up again
        /// here, so the parameters go to whichever curve is current when the window closes.
        /// AxisChange and ResizeMasterPane run between two Refresh calls, in that order.
        /// </summary>
        private void WinSacleSet_Closed(object sender, EventArgs e)
        {
            WinAxisSacleSet winSacleSet = sender as WinAxisSacleSet;
            if (winSacleSet == null)
            {
                return;
            }
            BTSDALib.CurveDisplay curveDisplay = GetCurrCurveDisplay();
            if (curveDisplay == null)
            {
                return;
            }

            if (winSacleSet.CloseOK == true)
            {
                curveDisplay.Curve.SetAxisParam(winSacleSet.AxisPramm);
                curveDisplay.Curve.BTSGraphControl.Refresh();
                curveDisplay.Curve.BTSGraphControl.AxisChange();
                curveDisplay.Curve.BTSGraphControl.ResizeMasterPane();
                curveDisplay.Curve.BTSGraphControl.Refresh();
            }
        }

        /// <summary>
        /// 设置Scale 刻度  
        /// </summary>
        /// <param name="axis">坐标轴</param>
        /// <param name="strAxis">坐标轴名称</param>
        private void OnSetScale(ValmeDex.Axis axis, string strAxis)
        {
            // Only one scale window exists at a time: while winSacleSet is open it is brought to
            // the front and this call returns without switching to the requested axis.
            if (winSacleSet != null && winSacleSet.IsClosed == false)
            {
                winSacleSet.Activate();
                return;
            }

            BTSDALib.CurveDisplay curveDisplay = GetCurrCurveDisplay();
            if (curveDisplay == null)
            {
                return;
            }


            GraphPane gp = curveDisplay.Curve.GraphPane;
            BTSGraphControl grapControl = curveDisplay.Curve.BTSGraphControl;

            // AxisParam keys use the same names as strAxis (X, Y1 to Y4), which CurrentAxis is
            // given below; X is always included, the others only when their axis is visible.
            AxisParam ap = new AxisParam();
            //X1
            ap.DicScaleParams["X"] = GetScaleParam(gp.XAxis, "X", curveDisplay.Curve);
            //Y1
            if (gp.YAxis.IsVisible == true)
            {
                ap.DicScaleParams["Y1"] = GetScaleParam(gp.YAxis, "Y1", curveDisplay.Curve);
            }
            //Y2
            if (gp.Y2Axis.IsVisible == true)
            {
                ap.DicScaleParams["Y2"] = GetScaleParam(gp.Y2Axis, "Y2", curveDisplay.Curve);
            }
            //Y3
            if (gp.YAxisList.Count > 1 && gp.YAxisList[1].IsVisible == true)
            {
                ap.DicScaleParams["Y3"] = GetScaleParam(gp.YAxisList[1], "Y3", curveDisplay.Curve);
            }
            //Y4
            if (gp.Y2AxisList.Count > 1 && gp.Y2AxisList[1].IsVisible == true)
            {
                ap.DicScaleParams["Y4"] = GetScaleParam(gp.Y2AxisList[1], "Y4", curveDisplay.Curve);
            }
            ap.TitleInAxis = grapControl.IsDrawYTitleInScale;
            ap.BackupColor = gp.Chart.Fill.Color;
            // A zero AxisWidth or AxisLength leaves the AxisParam default in place, and nonzero
            // values are passed as strings. AxisWidthAuto is always "1", while MajorAxisLengthAuto
            // mirrors the pane setting.
            if (gp.AxisWidth != 0)
            {
                ap.AxisWidth = gp.AxisWidth.ToString();
            }
            if (gp.AxisLength != 0)
            {
                ap.MajorAxisLength = gp.AxisLength.ToString();
            }
            ap.AxisWidthAuto = "1";
            ap.MajorAxisLengthAuto = gp.AxisLengthAuto.ToString();

            // The window is modeless (Show, not ShowDialog), so results arrive through the OnApply
            // and Closed handlers; the field keeps the reference for the open-window check above.
            winSacleSet = new WinAxisSacleSet(ap);
            winSacleSet.CurrentAxis = strAxis;
            winSacleSet.OnApply += WinSacleSet_OnApply;
            winSacleSet.Closed += WinSacleSet_Closed;
            winSacleSet.Show();
        }

        #endregion

    }
}
