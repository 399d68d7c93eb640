/*
 * Shows a set of comparison curves, each a WinForms graph panel placed in a WindowsFormsHost tab,
 * and lets the user pick the tab through CurveTabCombbox, whose last entry "<CurveSet>" opens the
 * curve editor dialog. The same index i in the combo box and the tab control maps to the i-th
 * entry of the view model's ListCurveDisplay, and the lookups here depend on that. Host-side
 * events from RuntimeData (skin, font, language, unit) update the hosted graphs and the WPF
 * context menu. Double-clicking an axis opens one non-modal WinAxisSacleSet window, and its
 * results are applied to whichever curve is current when they arrive. Clicking a line selects the
 * matching row in the parameter grid, and the file and parameter grid menus forward their actions
 * to the view model. ApplyVM must run after DataContext is set, because AppendCurveControl and
 * RefreshCurveColor do nothing while the view model field is still null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.ObjectModel;
using WpfBTSDALib.ViewModel;
using WpfBTSDALib.Models;
using Common.Resource;
using WpfControl.Global;
using System.Windows.Forms.Integration;
using BTSBusinessControls;
using BTSBusinessControls.ViewModels;
using BTSBusinessControls.Models;
using WpfCommon;
using WpfControl.Helpers;
using WpfControl.Utils;

namespace WpfBTSDALib.View.UserControls
{
    /// <summary>
    /// UcDACurveCompare.xaml 的交互逻辑
    /// </summary>
    public partial class UcDACurveCompare : UserControl
    {
        /// <summary>
        /// Assigned only in ApplyVM from DataContext. Until then it is null, and the tab building
        /// and recoloring methods return early.
        /// </summary>
        private UcDACurveCompareViewModel vm;
        /// <summary>
        /// Used by AppendCurveControl and RefreshLanuguage so that clearing and refilling
        /// CurveTabCombbox items is not interleaved between them.
        /// </summary>
        private readonly object AppendCurveLock = new object();
        /// <summary>
        /// Holds the single axis scale window. While its IsClosed is false, OnSetScale brings it to
        /// the front instead of opening a second one.
        /// </summary>
        private WinAxisSacleSet winSacleSet;
        public UcDACurveCompare()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Must be called after DataContext is set to a UcDACurveCompareViewModel; vm is
        /// dereferenced here and in most handlers without a null check. Each handler is removed
        /// before it is added, so a repeated call leaves one subscription.
        /// </summary>
        public void ApplyVM()
        {
            vm = this.DataContext as UcDACurveCompareViewModel;
            //更新参数序号事件
            vm.RefreshParamIndexEvent -= new EventHandler(this.Vm_RefreshParamIndexEvent);
            vm.RefreshParamIndexEvent += new EventHandler(this.Vm_RefreshParamIndexEvent);
            UnregisterGlobalEvents();
            // These are static events, so the delegates keep this control reachable until
            // UnregisterGlobalEvents removes them.
            WpfCommon.RuntimeData.SkinChangedEvent += OnGlobalSkinChanged;
            // A font change rebuilds the WinForms panel fonts, a language change rebuilds the
            // combo labels, and a unit change is passed to the view model's UpdateCurveUnit.
            WpfCommon.RuntimeData.SysConfigChangedEvent += RefteshFont;
            WpfCommon.RuntimeData.LanguageChangedEvent += RefreshLanuguage;
            WpfCommon.RuntimeData.SysUnitChangedEvent += OnGlobalSysUnitChanged;
        }

        /// <summary>
        /// Called when the tab is closed, so the static events no longer hold the control.
        /// </summary>
        public void UnregisterGlobalEvents()
        {
            // Removing a handler that was never added has no effect, so ApplyVM can call this
            // before subscribing, whether or not earlier subscriptions exist.
            WpfCommon.RuntimeData.SkinChangedEvent -= OnGlobalSkinChanged;
            WpfCommon.RuntimeData.SysConfigChangedEvent -= RefteshFont;
            WpfCommon.RuntimeData.LanguageChangedEvent -= RefreshLanuguage;
            WpfCommon.RuntimeData.SysUnitChangedEvent -= OnGlobalSysUnitChanged;
        }

        /// <summary>
        /// The hosted WinForms graphs take System.Drawing colors and the WPF menu takes brushes, so
        /// both are refreshed separately from the same skin settings.
        /// </summary>
        private void OnGlobalSkinChanged()
        {
            this.RefreshCurveColor();
            this.RefreshContextMenu();
        }

        /// <summary>
        /// The previous unit is not used; the view model recomputes from the unit that is now
        /// current.
        /// </summary>
        private void OnGlobalSysUnitChanged(Common.SystemUnit oldUnit)
        {
            vm.UpdateCurveUnit();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Builds the curve tabs when the template is applied. If ApplyVM has not run yet, the
            // vm null check in AppendCurveControl makes this a no-op.
            AppendCurveControl();
        }

        /// <summary>
        /// 加载曲线表
        /// </summary>
        private void AppendCurveControl()
        {
            if (vm == null)
            {
                return;
            }

            if (vm.ListCurveDisplay == null)
            {
                return;
            }

            // Every tab, combo item and handler for the current ListCurveDisplay is added inside
            // the lock, so RefreshLanuguage never sees a half-filled combo box.
            lock (AppendCurveLock)
            {
                try
                {
                    // Each CurveDisplay gets its own host tab and combo entry in list order, which
                    // keeps tab index, combo index and list index the same.
                    foreach (BTSDALib.CurveDisplay curve in vm.ListCurveDisplay)
                    {
                        WindowsFormsHost host = new WindowsFormsHost();
                        // Copies the control's background onto the host so the area around the
                        // WinForms panel matches the WPF side.
                        host.Background = this.Background;
                        //解决曲线内出现显示不正常 
                        curve.Panel.Font = new System.Drawing.Font(WpfCommon.RuntimeData.SysConfig.SysDA.DisplayFont.FontFamily, 9);
                        // The axis title takes the family name of the configured display font,
                        // which keeps it consistent with the panel font set on the line above.
                        // RefteshFont repeats both assignments when the font setting changes.
                        curve.Curve.GraphPane.XAxis.Title.FontSpec.Family = WpfCommon.RuntimeData.SysConfig.SysDA.DisplayFont.FontFamily.Name;
                        // Sets the top margin of the graph pane to a fixed 15.
                        curve.Curve.GraphPane.Margin.Top = 15f;
                        // Dock Fill makes the WinForms panel resize along with its host tab.
                        curve.Panel.Dock = System.Windows.Forms.DockStyle.Fill;                        
                        host.Child = curve.Panel;

                        // Only the first BTSGraphControl among the panel's direct children is
                        // hooked, and the break keeps the handler from being attached again. Its
                        // right-click opens the WPF CurveContextMenu.
                        foreach (var item in curve.Panel.Controls)
                        {
                            if (item is ValmeDex.BTSGraphControl)
                            {
                                (item as ValmeDex.BTSGraphControl).MouseDownEvent
                                    += Grp_MouseDownEvent;
                                break;
                            }
                        }
                        curve.Curve.ClickMode = Curve.MultiYDemo.enumClickMode.FLOATREMIND;
                        // The graph's own scale window is turned off. Double-click goes to
                        // BTSGraphControl_MouseDoubleClick, which opens WinAxisSacleSet instead.
                        curve.Curve.IsShowAxisScaleSetWnd = false;
                        curve.Curve.BTSGraphControl.MouseDoubleClick += BTSGraphControl_MouseDoubleClick;
                        // Removing the WinForms ContextMenuStrip leaves CurveContextMenu, opened
                        // from Grp_MouseDownEvent, as the only right-click menu.
                        curve.Curve.BTSGraphControl.ContextMenuStrip = null;
                        curve.Curve.TipMode = Curve.MultiYDemo.enumTipMode.NORMALTIP;
                        curve.Curve.IsSelectLineAuto = true;                        
                        curve.Curve.IsCheckModule = true;
                        // A line click is passed to Curve_OnLineClick, which selects the matching
                        // row in dataGirdParam.
                        curve.Curve.OnLineClick += Curve_OnLineClick;

                        CurveTabControl.Items.Add(host);
                        CurveTabCombbox.Items.Add(curve.CurveParam.ToString());
                    }
                    // Colors are applied once all curves are hosted. RefreshCurveColor also
                    // redraws each curve through CurveDrawing.
                    RefreshCurveColor();

                    // The "<CurveSet>" entry is always last, one index past the last tab. For
                    // example, with 3 curves, items 0 to 2 are curves and item 3 is "<CurveSet>",
                    // which has no tab, so ComboBox_SelectionChanged reverts away from it and
                    // ComboBoxItem_PreviewMouseUp opens the editor.
                    CurveTabCombbox.Items.Add("<" + Resource.CurveSet + ">");

                    // Count is at least 1 here because of the entry just added. With no curves,
                    // index 0 is the "<CurveSet>" item itself, and ComboBox_SelectionChanged then
                    // leaves the empty tab control alone.
                    if (CurveTabCombbox.Items.Count > 0)
                    {
                        CurveTabCombbox.SelectedIndex = 0;
                    }
                }
                catch (Exception e)
                {
                    // Errors are logged and not rethrown, so any tabs added before the failure
                    // stay in place.
                    Common.LogFile.LogErr(e.ToString());
                }
            }
        }

        /// <summary>
        /// 曲线按钮-设置界面
        /// </summary>
        private void AddCurveEdit()
        {
            try
            {
                var cfg = WpfCommon.RuntimeData.SysConfig;

                // The dialog view model is given null and the view model's StartType, and its X
                // axis choices are set up before the list is assigned.
                WinAddCurveViewModel addCurveVM = new WinAddCurveViewModel(null, vm.StartType);
                addCurveVM.InitXAxis();

                //加载自定义曲线数据.
                List<ExportCustomCurveModel> listCustomCurve = new List<ExportCustomCurveModel>();
                // Each saved compare curve is passed through Clone and then wrapped.
                // RuntimeData.CompareCurveList itself is replaced only after the dialog returns
                // true.
                foreach (var item in WpfCommon.RuntimeData.CompareCurveList)
                {
                    listCustomCurve.Add(new ExportCustomCurveModel(item.Clone()));
                }
                // A blank CurveParam is appended and preselected, so the dialog opens on a new
                // entry next to the existing ones.
                ExportCustomCurveModel newCurve = new ExportCustomCurveModel(new Common.CurveParam());
                newCurve.IsSelect = true;
                listCustomCurve.Add(newCurve);
                addCurveVM.CurveSetList = new ObservableCollection<ExportCustomCurveModel>(listCustomCurve);
                addCurveVM.SelectAdvCurve = newCurve;
                BTSBusinessControls.Views.WinAddCurve winAddCurve = new BTSBusinessControls.Views.WinAddCurve();
                winAddCurve.DataContext = addCurveVM;

                // ShowDialog returns true only when the dialog is accepted; false or null discards
                // every edit.
                bool? isDialog = winAddCurve.ShowDialog();
                if (isDialog != null && isDialog == true)
                {
                    //更新数据            
                    var coll = addCurveVM.CurveSetList;
                    List<Common.CurveParam> tmpCurveList = new List<Common.CurveParam>();
                    foreach (var item in coll)
                    {
                        tmpCurveList.Add(item.CurveParam);
                    }
                    // The dialog's whole list, in its order, becomes the global compare list and
                    // is written to the ini before the view model rebuilds its curves.
                    RuntimeData.CompareCurveList = tmpCurveList;
                    CurveListConfig.SaveCurveCompareParamToIni();
                    // InitCurve runs before the tabs are rebuilt, so AppendCurveControl reads
                    // ListCurveDisplay as it stands after the edit.
                    vm.InitCurve();

                    // Saves the tab that was showing so the same position can be selected again
                    // after the rebuild.
                    int curveIndex = CurveTabControl.SelectedIndex;

                    // Both collections are emptied first, because AppendCurveControl only appends
                    // and would otherwise duplicate tabs and labels.
                    CurveTabControl.Items.Clear();
                    CurveTabCombbox.Items.Clear();

                    this.AppendCurveControl();

                    // The saved index is restored only if it is still within the combo items. For
                    // example, if tab 4 was showing and 3 curves remain (4 items), 3 >= 4 fails
                    // and index 0 stays selected. If tab 2 was showing, 3 >= 2 holds and item 2 is
                    // selected.
                    if (CurveTabCombbox.Items.Count - 1 >= curveIndex)
                    {
                        CurveTabCombbox.SelectedIndex = curveIndex;
                    }

                    // Units are refreshed for the new curves first, then the view model's
                    // post-edit update runs.
                    vm.UpdateCurveUnit();
                    vm.UpdateAfterCurveEdit();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Resolves the curve from the combo index, not the tab index. It returns null when nothing
        /// is selected or when "&lt;CurveSet&gt;" is selected, for example index 3 with 3 curves.
        /// </summary>
        private BTSDALib.CurveDisplay GetCurrCurveDisplay()
        {
            int idx = this.CurveTabCombbox.SelectedIndex;
            if (idx < 0 || idx > vm.ListCurveDisplay.Count - 1)
            {
                return null;
            }
            return vm.ListCurveDisplay[idx];

        }

        #region 界面相关
        /// <summary>
        /// Reads four skin colors from the system settings, each falling back to white, and applies
        /// them to every curve's control, chart fill, tooltip, X axis and grids, then redraws that
        /// curve.
        /// </summary>
        private void RefreshCurveColor()
        {
            if (vm == null)
                return;
            System.Drawing.Color graphColor = ResourcesEnums.GetSystemSetColor(ResourcesEnums.Type.CurveBackgroudColor, System.Drawing.Color.White);
            System.Drawing.Color clrLineBackground = ResourcesEnums.GetSystemSetColor(ResourcesEnums.Type.CurveLineBackgroudColor, System.Drawing.Color.White);
            System.Drawing.Color labelForecolor = ResourcesEnums.GetSystemSetColor(ResourcesEnums.Type.CurveFontColor, System.Drawing.Color.White);
            System.Drawing.Color gridColor = ResourcesEnums.GetSystemSetColor(ResourcesEnums.Type.CurveGrid, System.Drawing.Color.White);
            // Axis lines and tick labels use the same color as the curve font.
            System.Drawing.Color axisColor = labelForecolor;
            foreach (var item in vm.ListCurveDisplay)
            {
                item.Curve.BTSGraphControl.BackColor = graphColor;
                item.Curve.GraphPane.Chart.Fill = new ValmeDex.Fill(graphColor);
                item.Curve.BTSGraphControl.ToolTipForeColor = labelForecolor;
                item.Curve.BTSGraphControl.ToolTipBackColor = clrLineBackground;
                item.Curve.GraphPane.XAxis.Scale.FontSpec.FontColor = axisColor;
                item.Curve.GraphPane.XAxis.Title.FontSpec.FontColor = axisColor;
                item.Curve.GraphPane.XAxis.Color = axisColor;
                (item.Curve.GraphPane.XAxis.MajorGrid).Color = gridColor;
                item.Curve.GraphPane.XAxis.MinorGrid.Color = gridColor;
                (item.Curve.GraphPane.YAxis.MajorGrid).Color = gridColor;
                (item.Curve.GraphPane.Y2Axis.MajorGrid).Color = gridColor;
                item.CurveDrawing();
            }
        }

        /// <summary>
        /// Brushes for background, text, border, shadow and hover come from the skin settings with
        /// white fallbacks. The shadow and hover values are attached properties read by
        /// ContextMenuHelper.
        /// </summary>
        private void RefreshContextMenu()
        {
            SolidColorBrush background = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.CurveBackgroudColor, System.Drawing.Color.White);
            SolidColorBrush foreground = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.CurveFontColor, System.Drawing.Color.White);
            SolidColorBrush borderColor = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.CurveAxis, System.Drawing.Color.White);
            Color shadowColor = ResourcesEnums.GetSystemSetColor(ResourcesEnums.Type.ContextMenuShadowColor, System.Windows.Media.Color.FromRgb(255, 255, 255));
            SolidColorBrush hoverColor = ResourcesEnums.GetSolidColorBrush(ResourcesEnums.Type.CurveTooltipBackColor, System.Drawing.Color.White);
            this.CurveContextMenu.Background = background;
            this.CurveContextMenu.Foreground = foreground;
            this.CurveContextMenu.BorderBrush = borderColor;
            this.CurveContextMenu.SetValue(ContextMenuHelper.ShadowColorProperty, shadowColor);
            this.CurveContextMenu.SetValue(ContextMenuHelper.HoverBackgroundProperty, hoverColor);
            // The separators are looked up in the menu's visual tree and given the axis-colored
            // border one by one.
            List<Separator> separators = this.CurveContextMenu.FindVisualChildren<Separator>().ToList();
            foreach (var item in separators)
            {
                item.BorderBrush = borderColor;
            }
        }
        /// <summary>
        /// Repeats the font setup from AppendCurveControl for panels that are already hosted,
        /// always at size 9, using the current display font.
        /// </summary>
        private void RefteshFont()
        {
            foreach (var item in vm.ListCurveDisplay)
            {
                item.Panel.Font = new System.Drawing.Font(WpfCommon.RuntimeData.SysConfig.SysDA.DisplayFont.FontFamily, 9);
                item.Curve.GraphPane.XAxis.Title.FontSpec.Family = WpfCommon.RuntimeData.SysConfig.SysDA.DisplayFont.FontFamily.Name;
            }
        }
        private void RefreshLanuguage()
        {
            if (vm == null)
            {
                return;
            }

            // The view model's language refresh runs before the labels are rebuilt, so each
            // CurveParam.ToString is read after it.
            vm.RefreshLanguage();

            lock (AppendCurveLock)
            {
                // Clearing Items resets SelectedIndex, so the old index is saved first. Only the
                // combo labels are rebuilt; tabs are kept, so indices still line up with
                // ListCurveDisplay.
                int idx = CurveTabCombbox.SelectedIndex;
                CurveTabCombbox.Items.Clear();
                foreach (BTSDALib.CurveDisplay curve in vm.ListCurveDisplay)
                {
                    CurveTabCombbox.Items.Add(curve.CurveParam.ToString());
                }

                CurveTabCombbox.Items.Add("<" + Resource.CurveSet + ">");

                // The saved index is reused if it fits the new item count, otherwise the first
                // item is selected. For example, idx 2 with 4 items is restored as is.
                if (idx >= 0 && idx < CurveTabCombbox.Items.Count)
                {
                    CurveTabCombbox.SelectedIndex = idx;
                }
                else
                {
                    if (CurveTabCombbox.Items.Count > 0)
                    {
                        CurveTabCombbox.SelectedIndex = 0;
                    }
                }
            }

        }
        #endregion

        #region 事件
        //左键点击曲线,曲线的右键菜单
        private bool Grp_MouseDownEvent(ValmeDex.BTSGraphControl sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The bool result goes back to BTSGraphControl's MouseDownEvent. True is returned only
            // when the right button has opened CurveContextMenu; other buttons return false.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                CurveContextMenu.IsOpen = true;
                return true;
            }
            return false;
        }

        #region   双击菜单坐标轴弹窗口属性设置
        private void BTSGraphControl_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Hit areas are tested in this order: Y1, Y2, Y3, Y4, X, then the plot area. The first
            // match wins, and an axis opens the scale window only if it is visible.
            BTSDALib.CurveDisplay curveDisp = GetCurrCurveDisplay();
            if (curveDisp == null)
            {
                return;
            }

            if (curveDisp.Curve.BTSGraphControl.IsMouseInY1AxisRect)
            {
                if (curveDisp.Curve.GraphPane.YAxis.IsVisible)
                {
                    this.OnSetScale(curveDisp.Curve.GraphPane.YAxis, "Y1");
                }
            }
            else if (curveDisp.Curve.BTSGraphControl.IsMouseInY2AxisRect)
            {
                if (curveDisp.Curve.GraphPane.Y2Axis.IsVisible)
                {
                    this.OnSetScale(curveDisp.Curve.GraphPane.Y2Axis, "Y2");
                }

            }
            else if (curveDisp.Curve.BTSGraphControl.IsMouseInY3AxisRect)
            {
                // Y3 is the second entry of YAxisList. The Count check prevents indexing past a
                // list that holds only the main Y axis.
                if ((curveDisp.Curve.GraphPane.YAxisList.Count > 1)
                 && (curveDisp.Curve.GraphPane.YAxisList[1].IsVisible))
                {
                    this.OnSetScale(curveDisp.Curve.GraphPane.YAxisList[1], "Y3");
                }
            }
            else if (curveDisp.Curve.BTSGraphControl.IsMouseInY4AxisRect)
            {
                // Y4 is the second entry of Y2AxisList, guarded the same way as Y3.
                if ((curveDisp.Curve.GraphPane.Y2AxisList.Count > 1)
                 && (curveDisp.Curve.GraphPane.Y2AxisList[1].IsVisible))
                {
                    this.OnSetScale(curveDisp.Curve.GraphPane.Y2AxisList[1], "Y4");
                }
            }
            else if (curveDisp.Curve.BTSGraphControl.IsMouseInX1AxisRect)
            {
                if (curveDisp.Curve.GraphPane.XAxis.IsVisible)
                {
                    this.OnSetScale(curveDisp.Curve.GraphPane.XAxis, "X");
                }
            }
            else if (curveDisp.Curve.BTSGraphControl.GraphPane.Chart.Rect.Contains(e.Location))
            {
                // A double-click inside the plot area moves the vertical marker to the X value of
                // the nearest point. Nothing happens if the nearest item is not a LineItem.
                ValmeDex.CurveItem curve = null;
                int pt;
                curveDisp.Curve.BTSGraphControl.GraphPane.FindNearestX(e.Location, out curve, out pt);
                ValmeDex.LineItem line = curve as ValmeDex.LineItem;
                if (line != null)
                {
                    line.GetXAxis(curveDisp.Curve.BTSGraphControl.GraphPane);
                    // The point index from FindNearestX is read from Points when IsDrawAllPoints
                    // is set and from AllPointX otherwise, so the flag decides which array it
                    // indexes.
                    if (line.IsDrawAllPoints)
                    {
                        curveDisp.Curve.BTSGraphControl.VerticalMark = line.Points[pt].X;
                    }
                    else
                    {
                        curveDisp.Curve.BTSGraphControl.VerticalMark = line.AllPointX[pt];
                    }
                    // Repaints the graph control so the moved marker appears.
                    curveDisp.Curve.BTSGraphControl.Refresh();
                }
            }
        }
        #endregion

        #region   点击曲线后 控制右边参数表跳转到制定参数
        private void Curve_OnLineClick(Curve.MultiYDemo curve, ValmeDex.LineItem line)
        {
            try
            {
                // Finds the first CurverLineItem in YName whose YAxisType matches the clicked
                // line. If none matches, nothing is selected.
                Curve.CurverLineItem curver = null;
                foreach (Curve.CurverLineItem l in curve.CurverItemm.YName)
                {
                    if (l.YAxisType == line.YAxisType)
                    {
                        curver = l;
                        break;
                    }
                }

                if (curver == null)
                {
                    return;
                }
                //找到对应行
                foreach (var item in this.dataGirdParam.Items)
                {
                    var param = item as CurveCompareDisplayParamModel;
                    if (param != null)
                    {
                        //数据类型，变量值/循环/工步
                        string varName = string.Empty;
                        // Builds the variable name the view model matches against. A cycle row
                        // with CycleIndex 0 yields the item text plus "_1", a step row uses
                        // StepIndex + 1 the same way, and any other type uses the bare text.
                        if (param.DataType == Common.Nda.Curve.DataType.CYCLE)
                        {
                            varName = param.CurveItem.Text() + "_" + (param.CycleIndex + 1).ToString();
                        }
                        else if (param.DataType == Common.Nda.Curve.DataType.STEP)
                        {
                            varName = param.CurveItem.Text() + "_" + (param.StepIndex + 1).ToString();
                        }
                        else
                        {
                            varName = param.CurveItem.Text();
                        }


                        // The first row whose LookForCurver result contains the clicked line is
                        // selected and scrolled into view. The selection change then reaches
                        // dataGirdParam_SelectionChanged and the view model's
                        // OnParamSelectChanged.
                        if (vm.LookForCurver(curve.CurverItemm.GetText(), curver, varName).Contains(line))
                        {
                            this.dataGirdParam.SelectedItem = item;
                            this.dataGirdParam.ScrollIntoView(item);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and the grid selection stays as it was.
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// 标签页选择改变时，调整列表框选中索引
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (cb != null)
            {
                int idx = cb.SelectedIndex;
                string str = cb.SelectedItem?.ToString();
                // A combo index that has a matching tab switches the tab. The "<CurveSet>" index
                // or -1 puts the combo back on the current tab. For example, with 3 tabs on tab 1,
                // choosing item 3 sets the combo back to 1, which re-enters this handler with a
                // valid index.
                if ((idx >= 0) && (idx <= this.CurveTabControl.Items.Count - 1))
                {
                    CurveTabControl.SelectedIndex = idx;
                }
                else
                {
                    //调回上次合法值
                    if ((CurveTabControl.SelectedIndex >= 0) &&
                        (CurveTabControl.SelectedIndex <= cb.Items.Count - 1))
                    {
                        cb.SelectedIndex = CurveTabControl.SelectedIndex;
                    }
                }
            }
        }

        /// <summary>
        /// 自定义曲线添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComboBoxItem_PreviewMouseUp(object sender, MouseButtonEventArgs e)
        {
            ComboBoxItem item = sender as ComboBoxItem;
            if (item != null)
            {
                // Matches by text built the same way as in AppendCurveControl and
                // RefreshLanuguage. Mouse-up opens the editor even though SelectionChanged moves
                // the combo off this item again.
                if (item.Content.ToString() == "<" + Resource.CurveSet + ">")
                {
                    AddCurveEdit();
                }
            }
        }
        #region  左边文件操作相关
        //添加文件
        private void MenuItemFileAdd_Click(object sender, RoutedEventArgs e)
        {
            vm.AddFile();
        }
        //删除文件
        private void MenuItemFileDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Only CurveCompareFileModel rows are collected. An empty list is still passed to
                // DeleteFile.
                List<CurveCompareFileModel> listSelect = new List<CurveCompareFileModel>();
                foreach (var item in dataGirdFile.SelectedItems)
                {
                    if (item is CurveCompareFileModel)
                    {
                        listSelect.Add(item as CurveCompareFileModel);
                    }
                }

                vm.DeleteFile(listSelect);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("CurveComper.MenuItemDelete_Click:{0}", ex.ToString()));
            }
        }

        #region  文件右键菜单逻辑控制
        /// <summary>
        /// 文件右键菜单打开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ContextMenuFile_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            // With no file row selected, Delete is disabled and its tooltip says so; otherwise the
            // tooltip is cleared.
            if (dataGirdFile.SelectedItems.Count == 0)
            {
                FileDeleteMenuItem.IsEnabled = false;
                FileDeleteMenuItem.ToolTip = Resource.selectNoFile;
            }
            else
            {
                FileDeleteMenuItem.IsEnabled = true;
                FileDeleteMenuItem.ToolTip = null;
            }
        }
        #endregion
        #endregion

        #region  右边参数表右键相关功能
        //隐藏相同工步号
        private void MenuItemParamHideSameStepID(object sender, RoutedEventArgs e)
        {
            try
            {
                // Uses the StepID of the selected parameter row; with no row selected, or a row of
                // another type, nothing happens.
                if (dataGirdParam.SelectedItem == null)
                {
                    return;
                }
                CurveCompareDisplayParamModel model = dataGirdParam.SelectedItem as CurveCompareDisplayParamModel;
                if (model == null)
                {
                    return;
                }
                vm.OnParamHideSameStepID(model.StepID);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("MenuItemParamHideSameStepID:{0}", ex.ToString()));
            }
        }
        //隐藏相同工步类型
        private void MenuItemParamHideSameStepType(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same guards as the step ID variant, but passes the row's StepType.
                if (dataGirdParam.SelectedItem == null)
                {
                    return;
                }
                CurveCompareDisplayParamModel model = dataGirdParam.SelectedItem as CurveCompareDisplayParamModel;
                if (model == null)
                {
                    return;
                }
                vm.OnParamHideSameStepType(model.StepType);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("MenuItemParamHideSameStepType:{0}", ex.ToString()));
            }
        }

        //显示自定义循环号
        private void MenuItemParamDisplayCystomCycleID(object sender, RoutedEventArgs e)
        {
            try
            {
                // IsCycle is set to true here, and only the dialog's CycleID is used after it is
                // accepted.
                WinCurveComperCustomID win = new WinCurveComperCustomID();
                win.StartType = vm.StartType;
                win.IsCycle = true;
                bool? isDialog = win.ShowDialog();
                if (isDialog != null && isDialog == true)
                {
                    vm.OnParamDisplayCystomCycleID(win.CycleID);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        //显示自定义工步号
        private void MenuItemParamDisplayCystomStepID(object sender, RoutedEventArgs e)
        {
            try
            {
                // IsCycle is left unset here, and both CycleID and StepID are read from the dialog
                // after it is accepted.
                WinCurveComperCustomID win = new WinCurveComperCustomID();
                win.StartType = vm.StartType;
                bool? isDialog = win.ShowDialog();
                if (isDialog != null && isDialog == true)
                {
                    vm.OnParamDisplayCystomStepID(win.CycleID, win.StepID);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        //右边弹出右键菜单
        private void ContextMenuParam_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
        }

        //选中右边参数表单行
        private void dataGirdParam_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (dataGirdParam.SelectedItem == null)
                {
                    return;
                }
                CurveCompareDisplayParamModel model = dataGirdParam.SelectedItem as CurveCompareDisplayParamModel;
                if (model == null)
                {
                    return;
                }
                // Passes the selected parameter row to the view model. Rows selected from
                // Curve_OnLineClick arrive here as well.
                vm.OnParamSelectChanged(model);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("dataGirdParam_SelectionChanged:{0}", ex.ToString()));
            }
        }
        #endregion
        //右边-点击显示循环/全部/工步
        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            // UpdateLayout makes sure the DataGrid template is built before its first visual
            // child, expected to be a Decorator around the ScrollViewer, is looked up. The grid
            // scrolls to the top before the view model switches the data type.
            dataGirdParam.UpdateLayout();
            var decorator = VisualTreeHelper.GetChild(dataGirdParam, 0) as Decorator;
            if (decorator != null)
            {
                (decorator.Child as ScrollViewer).ScrollToTop();
            }
            vm.SelectDataTypeChanged();
        }

        private void Vm_RefreshParamIndexEvent(object sender, EventArgs e)
        {
            // Dispatcher.Invoke runs the scroll on the UI thread and blocks the caller until it
            // finishes, so the event may be raised from another thread.
            this.Dispatcher.Invoke(new Action(() =>
            {
                dataGirdParam.UpdateLayout();
                var decorator = VisualTreeHelper.GetChild(dataGirdParam, 0) as Decorator;
                if (decorator != null)
                {
                    (decorator.Child as ScrollViewer).ScrollToTop();
                }
            }));
        }

        #region 图形界面相关按钮

        //曲线编辑界面
        private void CurveMenuCurveEdit_Click(object sender, RoutedEventArgs e)
        {
            // Opens the same editor as the "<CurveSet>" combo entry.
            AddCurveEdit();
        }
        //复制数据
        private void CurveMenuCopyData_Click(object sender, RoutedEventArgs e)
        {

        }
        //复制图片
        private void CurveMenuCopyImage_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Acts on the graph of the selected combo entry. It is null while "<CurveSet>" is
                // selected, so nothing is copied.
                ValmeDex.BTSGraphControl bTSGraphControl = GetCurrentBTSGraphControl();
                if (bTSGraphControl == null)
                {
                    return;
                }

                bTSGraphControl.Copy();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        //保存为
        private void CurveMenuSaveAs_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Saves the graph of the selected combo entry, or does nothing when no curve tab
                // is selected.
                ValmeDex.BTSGraphControl bTSGraphControl = GetCurrentBTSGraphControl();
                if (bTSGraphControl == null)
                {
                    return;
                }

                bTSGraphControl.SaveAsBitmap();
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        //坐标轴设置
        private void CurveMenuScaleSet_Click(object sender, RoutedEventArgs e)
        {
            BTSDALib.CurveDisplay curveDisp = GetCurrCurveDisplay();

            if (curveDisp == null)
            {
                return;
            }

            // The menu entry always opens the window on the Y1 axis.
            this.OnSetScale(curveDisp.Curve.GraphPane.YAxis, "Y1");
        }
        // 鼠标右键 坐标轴设置对话框
        private void OnSetScale(ValmeDex.Axis axis, string strAxis)
        {
            // When the window is already open it is only activated, and the axis requested by this
            // call is ignored.
            if (winSacleSet != null && winSacleSet.IsClosed == false)
            {
                winSacleSet.Activate();
                return;
            }

            BTSDALib.CurveDisplay curveDisp = GetCurrCurveDisplay();
            if (curveDisp == null)
            {
                return;
            }

            ValmeDex.GraphPane pane = curveDisp.Curve.GraphPane;
            ValmeDex.BTSGraphControl bTSGraph = curveDisp.Curve.BTSGraphControl;
            //设置对话框和坐标轴之间的转换
            Curve.ScaleSetWnd.AxisParam tmpAxisParam = new Curve.ScaleSetWnd.AxisParam();
            // X is always included. Y1 to Y4 are added under their names only when visible, and
            // those names match the strAxis values passed to CurrentAxis.
            tmpAxisParam.DicScaleParams["X"] = this.GetScaleParam(pane.XAxis, "X", curveDisp.Curve);

            if (pane.YAxis.IsVisible)
                tmpAxisParam.DicScaleParams["Y1"] = this.GetScaleParam(pane.YAxis, "Y1", curveDisp.Curve);

            if (pane.Y2Axis.IsVisible)
                tmpAxisParam.DicScaleParams["Y2"] = this.GetScaleParam(pane.Y2Axis, "Y2", curveDisp.Curve);

            if ((pane.YAxisList.Count > 1) && (pane.YAxisList[1].IsVisible))
            {
                tmpAxisParam.DicScaleParams["Y3"] = this.GetScaleParam(pane.YAxisList[1], "Y3", curveDisp.Curve);
            }

            if ((pane.Y2AxisList.Count > 1) && (pane.Y2AxisList[1].IsVisible))
            {
                tmpAxisParam.DicScaleParams["Y4"] = this.GetScaleParam(pane.Y2AxisList[1], "Y4", curveDisp.Curve);
            }
            tmpAxisParam.TitleInAxis = bTSGraph.IsDrawYTitleInScale;
            tmpAxisParam.BackupColor = pane.Chart.Fill.Color;
            // Axis width and length are passed only when non-zero, leaving the window's own values
            // otherwise. AxisWidthAuto is always "1".
            if (pane.AxisWidth != 0)
                tmpAxisParam.AxisWidth = Convert.ToString(pane.AxisWidth);
            if (pane.AxisLength != 0)
                tmpAxisParam.MajorAxisLength = Convert.ToString(pane.AxisLength);
            tmpAxisParam.AxisWidthAuto = "1";
            tmpAxisParam.MajorAxisLengthAuto = Convert.ToString(pane.AxisLengthAuto);
            winSacleSet = new WinAxisSacleSet(tmpAxisParam);
            winSacleSet.CurrentAxis = strAxis;
            winSacleSet.OnApply += WinSacleSet_OnApply;
            winSacleSet.Closed += WinSacleSet_Closed;
            // Show is non-modal, so OnApply and Closed apply the settings to whichever curve is
            // current when they fire, not necessarily the one that opened the window.
            winSacleSet.Show();
        }
        private void WinSacleSet_Closed(object sender, EventArgs e)
        {
            var win = sender as WinAxisSacleSet;
            if (win == null)
            {
                return;
            }

            var currCurve = GetCurrCurveDisplay();
            if (currCurve == null)
            {
                return;
            }

            //从设置窗口过来参数
            if (win.CloseOK)
            {
                currCurve.Curve.SetAxisParam(win.AxisPramm);
                currCurve.Curve.BTSGraphControl.Refresh();
                currCurve.Curve.BTSGraphControl.AxisChange();
                currCurve.Curve.BTSGraphControl.ResizeMasterPane();
                currCurve.Curve.BTSGraphControl.Refresh();
            }
        }

        /// <summary>
        /// 确定回调
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WinSacleSet_OnApply(object sender, EventArgs e)
        {
            var win = sender as WinAxisSacleSet;
            if (win == null)
            {
                return;
            }

            var currCurve = GetCurrCurveDisplay();
            if (currCurve == null)
            {
                return;
            }

            // Apply can be pressed several times while the window stays open. Each press pushes
            // the current AxisPramm to the current curve.
            currCurve.Curve.SetAxisParam(win.AxisPramm);
            //控件刷新
            currCurve.Curve.BTSGraphControl.Refresh();
            currCurve.Curve.BTSGraphControl.AxisChange();
            currCurve.Curve.BTSGraphControl.ResizeMasterPane();
            currCurve.Curve.BTSGraphControl.Refresh();
        }

        /// <summary>
        /// 构建单轴对话框参数
        /// </summary>
        /// <param name="axis"></param>
        /// <param name="strAxisName"></param>
        /// <param name="curve"></param>
        /// <returns></returns>
        private Curve.ScaleSetWnd.ScaleParam GetScaleParam(ValmeDex.Axis axis, String strAxisName, Curve.MultiYDemo curve)
        {
            Curve.ScaleSetWnd.ScaleParam tmpScaleParam = new Curve.ScaleSetWnd.ScaleParam();
            // For X the color is taken from the axis line; for Y axes it is taken from the tick
            // label font.
            if ("X" == strAxisName)
            {
                tmpScaleParam.CurveColor = axis.Color;//大轴刻度颜色等于轴线颜色
            }
            else
            {
                tmpScaleParam.CurveColor = axis.Scale.FontSpec.FontColor;
            }
            //电压 电流
            tmpScaleParam.CurveTitle = axis.Title.TextCustom;

            // Each scale value is divided by the curve's unit factor for that axis, then converted
            // with SystemUnit.ToBaseValue using the axis title's unit index. For example, if
            // GetUnitMag returned 1000 for a step of 500, 0.5 would be passed on for conversion.
            tmpScaleParam.MajorSizeAuto = Convert.ToDouble(Common.SystemUnit.ToBaseValue(axis.Scale.MajorStep / curve.GetUnitMag(strAxisName), (Common.Unit.UnitIndex)axis.Title.UnitIndex));
            // MajorSizeAuto is always filled. MajorSize is set only when the step is manual, which
            // tells the window which mode is active; the minor step follows the same rule.
            if (!axis.Scale.MajorStepAuto)
            {
                tmpScaleParam.MajorSize = Convert.ToString(tmpScaleParam.MajorSizeAuto);
            }

            tmpScaleParam.MinorSizeAuto = Convert.ToDouble(Common.SystemUnit.ToBaseValue(axis.Scale.MinorStep / curve.GetUnitMag(strAxisName), (Common.Unit.UnitIndex)axis.Title.UnitIndex));
            if (!axis.Scale.MinorStepAuto)
            {
                tmpScaleParam.MinorSize = Convert.ToString(tmpScaleParam.MinorSizeAuto);
            }

            tmpScaleParam.AxisStr = strAxisName;

            //界面上设置的单位
            tmpScaleParam.UnitIndex = (Common.Unit.UnitIndex)axis.Title.UnitIndex;
            // Min and Max go through the same unit conversion as the steps and are passed as
            // strings.
            tmpScaleParam.MinValue = Common.SystemUnit.ToBaseValue(axis.Scale.Min / curve.GetUnitMag(strAxisName), (Common.Unit.UnitIndex)axis.Title.UnitIndex).ToString();
            tmpScaleParam.MaxValue = Common.SystemUnit.ToBaseValue(axis.Scale.Max / curve.GetUnitMag(strAxisName), (Common.Unit.UnitIndex)axis.Title.UnitIndex).ToString();

            return tmpScaleParam;
        }
        #endregion

        
        private ValmeDex.BTSGraphControl GetCurrentBTSGraphControl()
        {
            int idx = this.CurveTabCombbox.SelectedIndex;
            // Same index rule as GetCurrCurveDisplay: the "<CurveSet>" entry or no selection
            // returns null.
            if (idx < 0 || idx > vm.ListCurveDisplay.Count - 1)
            {
                return null;
            }
            return vm.ListCurveDisplay[idx].Curve.BTSGraphControl;

        }

        private void mainGrid_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            try
            {
                // With two columns, caps the first column so the second can always keep its
                // MinWidth. For example, a width of 1000 and a MinWidth of 300 give a MaxWidth of
                // 700.
                if (mainGrid.ColumnDefinitions.Count == 2)
                {
                    double edit1max = e.NewSize.Width - mainGrid.ColumnDefinitions[1].MinWidth;
                    mainGrid.ColumnDefinitions[0].MaxWidth = edit1max;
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
