/*
 * Runs the child frame's context-menu actions and applies axis scale settings to the curve chosen
 * in CurveTabCombbox. The axis code looks up the selected CurveDisplay in vm.ListCurveDisplay by
 * combo index, writes dialog parameters into it and redraws its graph control. Most menu handlers
 * wrap their work in try/catch and log failures through LogFile, so a failing action does not
 * escape the WPF event. The cycle-statistics and battery-mass dialogs each edit one half of the
 * per-file XmlNdaxConfig, fill the other half from current values, save it through vm.BTSDataa,
 * refresh the rate type and units, and reload data only when the effective cycle mode changed.
 */
using Common;
using Config_Platform;
using Curve;
using Curve.ScaleSetWnd;
using Microsoft.WindowsAPICodePack.Dialogs;
using ExtendMethod;
using ExtendMethod.BaseOp;
using Infrastructure;
using NdaxConvert;
using Newtonsoft.Json;
using PubFunc;
using Step.Config;
using Step.Processes;
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using WpfBTSDALib.View.DataView;
using WpfBTSDALib.View.DialogForm;
using WpfBTSDALib.ViewModel;
using WpfCommon;
using WpfCommon.BaseClass;
using WpfCommon.Enum;
using WpfControl;
using WpfControl.Global;
using BTSDALib;
using WpfControl.Dialog;
using static Common.Unit;
using System.Windows.Controls;
using BTSBusinessControls.Views;
using ValmeDex;
using System.Windows.Forms;
using Common.AdamModule;
using DatDataMg;
using DatBasic;
using NdaControl;

namespace WpfBTSDALib.View.UserControls
{
    /// <summary>
    /// UcChildFrame.xaml 的交互逻辑
    /// </summary>
    public partial class UcDAChildFrame : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector
    {
        /// <summary>
        /// Returns without change if the sender is not a WinAxisSacleSet or no curve tab is
        /// selected. Otherwise it passes the dialog's AxisPramm to the curve, then refreshes,
        /// signals the axis change, resizes the pane and refreshes again so the new axis range is
        /// drawn.
        /// </summary>
        private void WinSacleSet_OnApply(object sender, EventArgs e)
        {
            var axisV = sender as WinAxisSacleSet;

            if (axisV == null)
            {
                return;
            }

            var curvehold = GetCurrCurveDisplay();
            if (curvehold == null)
            {
                return;
            }

            //设置参数
            curvehold.Curve.SetAxisParam(axisV.AxisPramm);

            ((DemoBase)curvehold.Curve).BTSGraphControl.Refresh();

            ((DemoBase)curvehold.Curve).BTSGraphControl.AxisChange(); //最大小值轴属性变化后，需要通知重绘，部分绘图效果只能通过BTSPaint的SetData来重绘，如Axis，

            ((DemoBase)curvehold.Curve).BTSGraphControl.ResizeMasterPane();
            ((DemoBase)curvehold.Curve).BTSGraphControl.Refresh();
        }



        /// <summary>
        /// Builds a ScaleParam for one axis. Each step, min and max value is divided by
        /// curve.GetUnitMag(strAxisName) and converted to base units with the title's UnitIndex.
        /// For example, a Scale.Max of 5000 with a GetUnitMag of 1000 hands 5 to ToBaseValue.
        /// </summary>
        private ScaleParam GetScaleParam(Axis axis, string strAxisName, Curve.MultiYDemo curve)
        {
            var param = new ScaleParam();
            // Only the axis named exactly "X" takes its color from axis.Color. Every other name
            // takes the scale's font color.
            if (strAxisName == "X")
            {
                param.CurveColor = axis.Color;
            }
            else
            {
                param.CurveColor = (axis as Axis).Scale.FontSpec.FontColor;
            }
            param.CurveTitle = axis.Title.TextCustom;
            param.MajorSizeAuto = SystemUnit.ToBaseValue(axis.Scale.MajorStep / curve.GetUnitMag(strAxisName), (Common.Unit.UnitIndex)axis.Title.UnitIndex); //将绘图单位值转化为系统基本单位
            // MajorSize is set only when the major step is manual. MajorSizeAuto always carries
            // the converted current step, so the dialog can tell an automatic step from a fixed
            // one.
            if (!(axis as Axis).Scale.MajorStepAuto)
            {
                param.MajorSize = param.MajorSizeAuto.ToString();
            }
            param.MinorSizeAuto = SystemUnit.ToBaseValue(axis.Scale.MinorStep / curve.GetUnitMag(strAxisName), (Common.Unit.UnitIndex)axis.Title.UnitIndex);
            // MinorSize follows the same rule: it is filled only for a manual minor step.
            if (!(axis as Axis).Scale.MinorStepAuto)
            {
                param.MinorSize = param.MinorSizeAuto.ToString();
            }
            param.AxisStr = strAxisName;
            param.UnitIndex = (Common.Unit.UnitIndex)axis.Title.UnitIndex; //获取单位名称
            // Min and Max go through the same magnitude and unit conversion as the steps, but are
            // stored as strings.
            param.MinValue = SystemUnit.ToBaseValue(axis.Scale.Min / curve.GetUnitMag(strAxisName), (Common.Unit.UnitIndex)axis.Title.UnitIndex).ToString();
            param.MaxValue = SystemUnit.ToBaseValue(axis.Scale.Max / curve.GetUnitMag(strAxisName), (Common.Unit.UnitIndex)axis.Title.UnitIndex).ToString();
            return param;
        }

        /// <summary>
        /// Returns the CurveDisplay at the combo's selected index. It returns null when nothing is
        /// selected (SelectedIndex is -1) or when the index is past the end of vm.ListCurveDisplay.
        /// This relies on the combo items and the list being in the same order.
        /// </summary>
        private CurveDisplay GetCurrCurveDisplay()
        {
            int index = CurveTabCombbox.SelectedIndex;
            if (index < 0 || index > vm.ListCurveDisplay.Count - 1)
            {
                return null;
            }
            return vm.ListCurveDisplay[index];
        }

        /// <summary>
        /// Uses the same bounds check as GetCurrCurveDisplay, but returns the graph control. For
        /// that, the selected entry's Curve must be a DemoBase.
        /// </summary>
        private BTSGraphControl GetCurrentBTSGraphControl()
        {
            int index = CurveTabCombbox.SelectedIndex;
            if (index < 0 || index > vm.ListCurveDisplay.Count - 1)
            {
                return null;
            }

            return ((DemoBase)vm.ListCurveDisplay[index].Curve).BTSGraphControl;
        }

        /// <summary>
        /// 鼠标右键弹出菜单
        /// </summary>
        private void ContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            // The logic that fills the menu runs inside try/catch. An exception is written to the
            // log and the menu still opens.
            try
            {
                this.OnRightTreeMenuOpening();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 右键菜单收缩和层级全收缩
        /// </summary>
        private void CollapseUp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.OnMenuItemCollapseUp_Click();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 自定义层级展开折叠
        /// </summary>
        private void CustomExpandColapse_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.OnMenuItemExpendRange(sender, e);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 数据表格复制Row增加Col
        /// </summary>
        private void CopyRow_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.OnMenuItemCopyRow(true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 一键添加支数
        /// </summary>
        private void CopyColByCycle_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The four add-column handlers differ only in the flags passed to
                // OnMenuItemCopyCol. The first flag is true for the one-click variants and the
                // second is true for the redo variants, matching their summaries.
                OnMenuItemCopyCol(true, false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 自定义添加支数
        /// </summary>
        private void CopyCol_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                OnMenuItemCopyCol(false, false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }



        /// <summary>
        /// 重做添加支数
        /// </summary>
        private void CopyColWithRest_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                OnMenuItemCopyCol(false, true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// 重做一键添加支数
        /// </summary>
        private void CopyColByCycleRest_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                OnMenuItemCopyCol(true, true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void UnitSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //单位综合设置
                WinConfigPlatform.Instance.Owner = System.Windows.Application.Current.MainWindow;
                // Sets the shared config window to full opacity, owned by the main window and
                // limited to the DA settings view, then shows it modally. UpdateTreeGridUnit runs
                // after it closes, whatever the dialog result, so the tree grid shows any unit
                // change.
                WinConfigPlatform.Instance.Opacity = 1;
                WinConfigPlatform.Instance.LoadType(WinConfigPlatform.ConfigDisplayType.OnlyDA);
                WinConfigPlatform.Instance.ShowDialog();
                UpdateTreeGridUnit();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 启用容量混编
        /// </summary>
        private void EnableCapAccumulation_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The global flag changes only when it is currently off, so curves are recomputed
                // only on a real change. vm?. skips the redraw if the view model is null.
                if (!RuntimeData.SysConfig.SysDA.EnableCapAccumulation)
                {
                    RuntimeData.SysConfig.SysDA.EnableCapAccumulation = true;
                    vm?.UpdateCurve();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 取消容量累计
        /// </summary>
        private void CancelCapAccumulation_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Mirrors the enable handler: it clears the flag and redraws only when
                // accumulation is currently on.
                if (RuntimeData.SysConfig.SysDA.EnableCapAccumulation)
                {
                    RuntimeData.SysConfig.SysDA.EnableCapAccumulation = false;
                    vm?.UpdateCurve();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 循环统计弹出菜单
        /// </summary>
        private void CycleStatisttics_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Seeds the dialog from the file's own NdaxConfig when one exists, and falls back
                // to the system-wide DA cycle mode and AttCycleID otherwise.
                WinCycleStatisttics winCycle = new WinCycleStatisttics();
                winCycle.SysConfig = RuntimeData.SysConfig;
                var xmlNdaxConfig = vm.BTSDataa.GetNdaxConfig();
                if (xmlNdaxConfig != null)
                {
                    winCycle.CycleMode = xmlNdaxConfig.CycleMode;
                    winCycle.AttCycleID = xmlNdaxConfig.AttCycleID;
                }
                else
                {
                    winCycle.CycleMode = winCycle.SysConfig.SysDA.CycleMode.CycleMode;
                    winCycle.AttCycleID = winCycle.SysConfig.SysDA.AttCycleID;
                }
                // Records the SimAsDC setting and the effective cycle mode before the dialog
                // opens, so they can be compared with the values after it closes.
                var old2 = winCycle.SysConfig.SysDA.IsSimAsDC;
                winCycle.IsSimAdDC = old2;
                var old = RuntimeData.SysConfig.SysDA.GetCycleMode(vm.BTSDataa.GetChl(), vm.BTSDataa.GetNdaxConfig());
                if (winCycle.ShowDialog() == true)
                {
                    //循环统计显示
                    XmlNdaxConfig ndaxConfig = WpfControl.Global.Extension.DeepCopy<XmlNdaxConfig>(vm.BTSDataa.GetNdaxConfig());
                    if (ndaxConfig == null)
                    {
                        ndaxConfig = new XmlNdaxConfig();
                        GetCurrentNdaxConfigBatteryMass(ndaxConfig);
                    }
                    ndaxConfig.CycleMode = winCycle.CycleMode;
                    ndaxConfig.AttCycleID = winCycle.AttCycleID;
                    // A reset in the dialog replaces the edited config with null before saving.
                    if (winCycle.IsReseted)
                    {
                        ndaxConfig = null;
                    }
                    vm.BTSDataa.SaveNdaxConfig(ndaxConfig);
                    // After saving, the grid is redrawn, the rate type is recomputed from the
                    // current step and the unit config is updated, so displayed values match the
                    // new settings.
                    this.dataGridView1.InvalidateVisual();
                    var rateType = vm.BTSDataa.GetRateType(vm.BTSDataa.GetStep());
                    vm.SetRateType(rateType);
                    vm.UpdataUnitConfig();

                    //修改了循环统计方式则重新加载数据
                    var newChlConfig = RuntimeData.SysConfig.SysDA.GetCycleMode(vm.BTSDataa.GetChl(), vm.BTSDataa.GetNdaxConfig());
                    // Reloads data only when the effective cycle mode or the SimAsDC setting
                    // differs from before the dialog. Other edits need only the refresh above.
                    if (!old.Equal(newChlConfig) || old2 != winCycle.SysConfig.SysDA.IsSimAsDC)
                    {
                        vm.LoadData(true, false);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 电极质量弹出菜单
        /// </summary>
        private void BatteryMassSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Opens the battery mass and capacity dialog, seeded from the per-file config and
                // the current step.
                WinBatteryMassSet winBM = new WinBatteryMassSet();
                winBM.SysConfig = RuntimeData.SysConfig;
                winBM.NdaxConfig = vm.BTSDataa.GetNdaxConfig();
                var step = vm.BTSDataa.GetStep();
                // Without a current step there is nothing to show, so no dialog opens.
                if (step == null)
                {
                    return;
                }
                if (vm.BTSDataa.Nda != null)
                {
                    // Overwrites the step's BatteryMass with the data file's mass, converted from
                    // grams to base units. This changes the step object itself, not just the
                    // dialog.
                    step.BatteryMass = SystemUnit.ToBaseValue(vm.BTSDataa.Nda.BatteryMass, UnitIndex.Weight_g).ToString();
                }
                winBM.BatteryMass = step.BatteryMass;
                winBM.RateType = step.RateTypee;
                // The parallel range stays 0 when there is no channel, and that 0 goes into the
                // capacity display conversions below.
                float capParallelRange = 0;
                var chl = vm.BTSDataa.GetChl();
                if (chl != null)
                {
                    capParallelRange = chl.ChgParalRange;
                }
                if (Common.Step.IsSpecificCap(step.RateTypee))
                {
                    if (!string.IsNullOrWhiteSpace(step.SpecificCap))
                    {
                        // Rate types above 105 show SpecificCap as stored. Lower specific-capacity
                        // types convert it to base units and then to a display string with the
                        // channel's parallel range.
                        if ((int)step.RateTypee > 105)
                        {
                            winBM.CapMult = step.SpecificCap;
                        }
                        else
                        {
                            winBM.CapMult = RuntimeData.SysConfig.SysUnit.ToDisplayValueStr(SystemUnit.ToBaseValue(step.SpecificCap, UnitIndex.SpecificCapacity), Unit.type.Cap, capParallelRange);
                        }
                    }
                }
                else
                {
                    // Types that are not specific-capacity show MultCap through ToDisplayCapStr,
                    // if it is not blank.
                    if (!string.IsNullOrWhiteSpace(step.MultCap))
                    {
                        winBM.CapMult = RuntimeData.SysConfig.SysUnit.ToDisplayCapStr(step.MultCap, capParallelRange);
                    }
                }
                // Takes the effective cycle mode before the dialog so the reload check below can
                // compare against it.
                var old = RuntimeData.SysConfig.SysDA.GetCycleMode(vm.BTSDataa.GetChl(), vm.BTSDataa.GetNdaxConfig());
                if (winBM.ShowDialog() == true)
                {
                    // Same copy-then-save pattern as the cycle dialog. A missing config is filled
                    // with the current cycle mode, so saving mass settings keeps the cycle
                    // statistics as they were.
                    XmlNdaxConfig ndaxConfig = WpfControl.Global.Extension.DeepCopy<XmlNdaxConfig>(vm.BTSDataa.GetNdaxConfig());
                    if (ndaxConfig == null)
                    {
                        ndaxConfig = new XmlNdaxConfig();
                        GetCurrentNdaxConfigCycleMode(ndaxConfig);
                    }
                    ndaxConfig.BatteryMass = winBM.BatteryMass;
                    ndaxConfig.SpecificCap = winBM.SpecificCap;
                    ndaxConfig.RateType = winBM.RateType;
                    ndaxConfig.MultCap = winBM.CapMult;
                    // A reset discards the edits and passes null to SaveNdaxConfig.
                    if (winBM.IsReseted)
                    {
                        ndaxConfig = null;
                    }
                    vm.BTSDataa.SaveNdaxConfig(ndaxConfig);
                    this.dataGridView1.InvalidateVisual();
                    var rateType = vm.BTSDataa.GetRateType(vm.BTSDataa.GetStep());
                    vm.SetRateType(rateType);
                    vm.UpdataUnitConfig();

                    //修改了循环统计方式则重新加载数据
                    var newChlConfig = RuntimeData.SysConfig.SysDA.GetCycleMode(vm.BTSDataa.GetChl(), vm.BTSDataa.GetNdaxConfig());
                    // Only the cycle mode is compared here. SimAsDC cannot change in this dialog,
                    // so it is not checked.
                    if (!old.Equal(newChlConfig))
                    {
                        vm.LoadData(true, false);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 取当前的循环统计方式
        /// </summary>
        private void GetCurrentNdaxConfigCycleMode(XmlNdaxConfig ndaxConfig)
        {
            // Called only when no per-file config exists, so in that path the system-wide defaults
            // are used. The per-file branch keeps the method usable either way.
            var ndaxConfigChl = vm.BTSDataa.GetNdaxConfig();
            if (ndaxConfigChl != null)
            {
                // Copies CycleMode and AttCycleID together so the two always come from the same
                // source.
                ndaxConfig.CycleMode = ndaxConfigChl.CycleMode;
                ndaxConfig.AttCycleID = ndaxConfigChl.AttCycleID;
            }
            else
            {
                // Falls back to the global DA settings, the same fallback the cycle statistics
                // dialog uses.
                ndaxConfig.CycleMode = RuntimeData.SysConfig.SysDA.CycleMode.CycleMode;
                ndaxConfig.AttCycleID = RuntimeData.SysConfig.SysDA.AttCycleID;
            }
        }

        /// <summary>
        /// 取当前工步的电极质量及容量设置
        /// </summary>
        private void GetCurrentNdaxConfigBatteryMass(XmlNdaxConfig ndaxConfig)
        {
            // Leaves ndaxConfig untouched when there is no current step, so its battery fields
            // keep their defaults.
            var step = vm.BTSDataa.GetStep();
            if (step == null)
            {
                return;
            }
            if (vm.BTSDataa.Nda != null)
            {
                // Like the battery mass dialog, this overwrites the step's BatteryMass with the
                // file's mass converted from grams before copying it.
                step.BatteryMass = SystemUnit.ToBaseValue(vm.BTSDataa.Nda.BatteryMass, UnitIndex.Weight_g).ToString();
            }
            // Copies the mass, rate type, specific capacity and capacity multiplier as they are,
            // with no display-unit conversion.
            ndaxConfig.BatteryMass = step.BatteryMass;
            ndaxConfig.RateType = step.RateTypee;
            ndaxConfig.SpecificCap = step.SpecificCap;
            ndaxConfig.MultCap = step.MultCap;
        }

        /// <summary>
        /// 超级电容器设置弹出菜单
        /// </summary>
        private void SupCap_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Shows the supercapacitor settings dialog modally.
                WinSupCap winSupCap = new WinSupCap();
                var result = winSupCap.ShowDialog();

                if (result == true)
                {
                    // DA config consumers are notified only when the dialog returns true. A cancel
                    // changes nothing.
                    SysconfigInit.NoticeRefreshConfigDA();
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 电压平台设置弹出菜单
        /// </summary>
        private void PlatVolt_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The voltage platform dialog follows the supercapacitor pattern: it is shown
                // modally and the DA config is refreshed only on OK.
                WinPlatVolt win = new WinPlatVolt();
                var result = win.ShowDialog();

                if (result == true)
                {
                    // Sends the same DA config refresh notice as the supercapacitor handler.
                    SysconfigInit.NoticeRefreshConfigDA();
                }

            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// DCIR分析弹出菜单
        /// </summary>
        private void DCIR_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// GITT分析弹出菜单
        /// </summary>
        private void GITT_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
