/*
 * Shows the channels of the device-tree node selected in RuntimeData, both as a cell grid drawn by
 * panelView and as the devList data grid. Events from UcChannelPanelViewModel are marshalled onto
 * the UI thread and routed by message type to handlers that scroll, reset or rebuild panelView.
 * UpdateChlView is the shared rebuild path: it takes channels from the view model, filters them by
 * tag, replaces the cells and picks the temperature-box map. The column order of devList is stored
 * as a dash-separated list of ListParam values under "ListParamOrder81", read on load and written
 * back when a column moves. Keyboard shortcuts, Ctrl+wheel zoom, header double-click sorting and
 * the module-info dialog are also handled here.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using WpfBTSDALib.ViewModel;
using BTSDALib;
using WpfBTSDALib.View;
using Common;
using Network;
using WpfCommon;
using WpfCommon.Utils;
using WpfCommon.Models;
using WpfControl.Utils;
using System.Windows.Media;
using WpfBTS.ViewModel;
using WpfBTS.ChlView;
using DataGridColumn = System.Windows.Controls.DataGridColumn;
using DataGridColumnHeader = System.Windows.Controls.Primitives.DataGridColumnHeader;

namespace WpfBTS.View
{
    /// <summary>
    /// UcChannelPanelView.xaml 的交互逻辑
    /// </summary>
    public partial class UcChannelPanelView : UserControl
    {
        /// <summary>
        /// Wires everything that does not need the DataContext; handlers that need the view model
        /// are attached later in the Loaded handler, because the DataContext may not be set yet
        /// here.
        /// </summary>
        public UcChannelPanelView()
        {
            InitializeComponent();

            // Header text comes from runtime resources, so it is only filled in a running
            // application.
            if (!RuntimeData.InDesignMode)
            {
                RefreshListHeader();
            }

            Loaded += UcChannelPanelView_Loaded;


            // A language or unit change only relabels the headers; column order and the drawn
            // cells stay untouched here.
            RuntimeData.LanguageChangedEvent += () => { RefreshListHeader(); };
            RuntimeData.SysUnitChangedEvent += (SystemUnit oldUnit) => { RefreshListHeader(); };
        }

        private void UcChannelPanelView_Loaded(object sender, RoutedEventArgs e)
        {
            // Nothing here assumes a view model: without one, the font metrics, panel init and
            // event wiring are skipped, but the column order is still restored and the panel is
            // still rebuilt.
            UcChannelPanelViewModel vm = DataContext as UcChannelPanelViewModel;
            if (vm != null)
            {
                // Derives the pixel height of one value line from the configured cell font. For
                // example, a line spacing of 1.2 and a size of 12 give 1.2 * 12 + 1 = 15.4, which
                // is truncated to 15.
                System.Windows.Media.FontFamily fontFamily = new System.Windows.Media.FontFamily(RuntimeData.SysConfig.CellFont.Name);
                RuntimeData.SysConfig.CellValueHeight = (int)(fontFamily.LineSpacing * RuntimeData.SysConfig.CellFont.Size + 1);

                panelView.Init();

                // WPF can raise Loaded more than once, for example when the control is
                // re-parented. Removing each handler before adding it keeps exactly one
                // subscription, so an event is not handled twice.
                vm.OnChlViewPanelEvent -= Vm_OnChlViewPanelEvent;
                vm.OnChlViewPanelEvent += Vm_OnChlViewPanelEvent;
                vm.Func_LookForCurrNodeSelectedChl -= LookForCurrNodeSelectedChl;
                vm.Func_LookForCurrNodeSelectedChl += LookForCurrNodeSelectedChl;
                vm.Func_LookForCurrNodeMouseInChl -= LookForCurrNodeMouseInChl;
                vm.Func_LookForCurrNodeMouseInChl += LookForCurrNodeMouseInChl;
            }

            // Restores the saved column order before the first rebuild so the grid opens in the
            // user's layout.
            InitSortDataGridColumn();

            // A null event works here because OnDevChanged ignores its argument. This gives the
            // same full rebuild as a device change, with scroll reset and selection cleared.
            OnDevChanged(null);

        }

        /// <summary>
        /// Entry point for view-model notifications, which may arrive on a worker thread. Null
        /// events, non-ChlViewPanelEvent arguments and NONE messages are dropped before any UI work
        /// is queued.
        /// </summary>
        private void Vm_OnChlViewPanelEvent(object sender, EventArgs e)
        {
            try
            {
                if (e == null)
                {
                    return;
                }

                ChlViewPanelEvent EventItem = e as ChlViewPanelEvent;
                if (EventItem == null || EventItem.MsgType == ChlViewPanelEvent.type.NONE)
                {
                    return;
                }



                // Dispatcher.Invoke is synchronous: the raising thread waits until the panel has
                // handled the event at Render priority. This keeps event handling in the order the
                // events were raised.
                Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, new System.Action(() =>
                {
                    InvokeChlViewPanelEvent(EventItem);
                }));


            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 通道通知类事件
        /// </summary>
        /// <param name="EventItem"></param>
        public void InvokeChlViewPanelEvent(ChlViewPanelEvent EventItem)
        {
            try
            {
                // Falls back to the enum default when there is no view model, so the NONE check
                // below decides from that default.
                DisplayItemType displayType = default(DisplayItemType);
                UcChannelPanelViewModel vm = DataContext as UcChannelPanelViewModel;
                if (vm != null)
                {
                    displayType = vm.ChlDisplayType;
                }

                // When no display type is chosen, the panel is emptied, selection included. No
                // message is handled, so a rebuild only happens again through a later event once a
                // type is set.
                if (displayType == DisplayItemType.NONE)
                {
                    panelView.ClearCells(true);
                    return;
                }

                // Init runs before every dispatched message, so each handler can rely on the panel
                // being initialised even if Loaded has not reached it.
                panelView.Init();

                // Message types not listed here are ignored without logging.
                switch (EventItem.MsgType)
                {
                    case ChlViewPanelEvent.type.INITVIEW:
                        OnInitView(EventItem);
                        break;
                    case ChlViewPanelEvent.type.TIMERREFRESH:
                        OnTimerRefresh(EventItem);
                        break;
                    case ChlViewPanelEvent.type.DISPLAYTYPECHANGED:
                        OnDisplayTypeChanged(EventItem);
                        break;
                    case ChlViewPanelEvent.type.CHLDISPLAYSETTING:
                        OnChlDisplaySetting(EventItem);
                        break;
                    case ChlViewPanelEvent.type.DEVCHANGED:
                        OnDevChanged(EventItem);
                        break;
                    case ChlViewPanelEvent.type.UPDATECHLMAP:
                        OnUpdateChlMap(EventItem);
                        break;
                    case ChlViewPanelEvent.type.UPDATEPARALL:
                        OnUpdateParall(EventItem);
                        break;
                    case ChlViewPanelEvent.type.UPDATETEMPBOXMAP:
                        OnUpdateTempBoxMap(EventItem);
                        break;
                    case ChlViewPanelEvent.type.SPECIALCONTINUE:
                        OnSpecialContinue(EventItem);
                        break;
                    case ChlViewPanelEvent.type.STARTTESTID:
                        OnStartTestID(EventItem);
                        break;
                    case ChlViewPanelEvent.type.REFRESHSKIN:
                        OnRefreshSkin(EventItem);
                        break;
                    case ChlViewPanelEvent.type.RESETSTEPRESULT:
                        OnResetStepResult(EventItem);
                        break;

                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Resets the view to the top-left, clears the pending mouse-down state and rebuilds with
        /// the selection cleared. OnDevChanged does the same steps.
        /// </summary>
        private void OnInitView(ChlViewPanelEvent EventObj)
        {
            try
            {
                ChlViewScrollViewer.ScrollToHome();
                ChlViewScrollViewer.ScrollToLeftEnd();

                panelView.InitMouseDown();

                UpdateChlView(true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// A boxed Int32 in SrcObj is passed through as the refresh cycle. Any other payload, or
        /// none, uses the panel's parameterless refresh.
        /// </summary>
        private void OnTimerRefresh(ChlViewPanelEvent EventObj)
        {
            try
            {
                if (EventObj != null && EventObj.SrcObj != null && EventObj.SrcObj is Int32)
                {
                    int nCyle = (Int32)EventObj.SrcObj;
                    panelView.TimerRefreshAllCells(nCyle);
                }
                else
                {
                    panelView.TimerRefreshAllCells();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void OnDisplayTypeChanged(ChlViewPanelEvent EventObj)
        {
            try
            {
                // Brushes are refreshed first so the rebuilt cells pick up the colours for the new
                // display type. The rebuild passes false, so the current selection is kept.
                panelView.RefreshSolidColorBrush();

                UpdateChlView(false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// A display-setting change keeps the same channels and only re-lays them out. The counts
        /// are recomputed before the cell rectangles are reset, so the new sizes use the new
        /// counts, and aux lock state and text are rebuilt before the repaint.
        /// </summary>
        private void OnChlDisplaySetting(ChlViewPanelEvent EventObj)
        {
            try
            {
                panelView.RefreshMainDisplayCount();
                panelView.HideAllAux();
                panelView.ResetAllCellRect();
                panelView.ResetAllCellAuxLock();
                panelView.RefreshAuxLockFormattedText();
                panelView.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }



        /// <summary>
        /// Also called from the Loaded handler with null as the argument.
        /// </summary>
        private void OnDevChanged(ChlViewPanelEvent EventObj)
        {
            try
            {
                ChlViewScrollViewer.ScrollToHome();
                ChlViewScrollViewer.ScrollToLeftEnd();

                panelView.InitMouseDown();

                UpdateChlView(true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Unlike OnDevChanged, this does not reset the mouse-down state; it only scrolls home and
        /// rebuilds with the selection cleared.
        /// </summary>
        private void OnUpdateChlMap(ChlViewPanelEvent EventObj)
        {
            try
            {
                ChlViewScrollViewer.ScrollToHome();
                ChlViewScrollViewer.ScrollToLeftEnd();



                UpdateChlView(true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void OnUpdateParall(ChlViewPanelEvent EventObj)
        {
            try
            {
                // Cached temperature info is cleared before the rectangles are recomputed, so the
                // repaint does not reuse values from the old parallel layout.
                panelView.ClearAllCellTempInfo();
                panelView.ResetAllCellRect();
                panelView.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void OnUpdateTempBoxMap(ChlViewPanelEvent EventObj)
        {
            try
            {
                // Keeps the selection. The rebuild also reassigns panelView.TempBox from the
                // current device.
                UpdateChlView(false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Resets the tooltip and check height of the channels named in a NetEvent. A missing or
        /// non-NetEvent payload is ignored.
        /// </summary>
        private void OnSpecialContinue(ChlViewPanelEvent EventObj)
        {
            try
            {
                if (EventObj == null || EventObj.SrcObj == null)
                {
                    return;
                }
                NetEvent EventItem = EventObj.SrcObj as NetEvent;
                if (EventItem == null)
                {
                    return;
                }

                // How Msg2 is read depends on the device type. For Plus devices it is a single
                // channel number; otherwise it is a 64-bit mask of channels.
                ulong chlID = (ulong)EventItem.Msg2;
                if (DevType.IsPlus(EventItem.DevTypee))
                {
                    BatteryBase item = panelView.LookForBatteryBase(EventItem.Client.SvrIP, EventItem.DevTypee,
                            EventItem.DevID, EventItem.UnitID, (int)chlID);
                    if (item != null)
                    {
                        panelView.ResetChlToolTip(item);
                        item.RestCheckHeight();
                    }
                }
                else
                {
                    // Bit i of the mask stands for channel i + 1. For example, Msg2 = 5 (binary
                    // 101) sets bits 0 and 2, so channels 1 and 3 are reset. Channels with no cell
                    // on the panel are skipped.
                    ulong flag = 1ul;
                    for (int i = 0; i < 64; ++i)
                    {
                        if ((chlID & (flag << i)) != 0)
                        {
                            BatteryBase item = panelView.LookForBatteryBase(EventItem.Client.SvrIP, EventItem.DevTypee,
                            EventItem.DevID, EventItem.UnitID, i + 1);
                            if (item != null)
                            {
                                panelView.ResetChlToolTip(item);
                                item.RestCheckHeight();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void OnStartTestID(ChlViewPanelEvent EventObj)
        {
            try
            {
                // The rate type is reset before the payload check, so it runs even when the event
                // has no usable NetEvent.
                panelView.ResetRateType();

                if (EventObj == null || EventObj.SrcObj == null)
                {
                    return;
                }
                NetEvent EventItem = EventObj.SrcObj as NetEvent;
                if (EventItem == null)
                {
                    return;
                }
                // Msg1 is passed through as the fourth value after the server, device type, device
                // and unit that identify the target.
                panelView.OnStartTestID(EventItem.SvrIP, EventItem.DevType, EventItem.DevID, EventItem.UnitID, EventItem.Msg1);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void OnRefreshSkin(ChlViewPanelEvent EventObj)
        {
            try
            {
                // Only colours and aux lock text depend on the skin, so no rebuild is needed;
                // cells keep their layout.
                panelView.RefreshSolidColorBrush();
                panelView.RefreshAuxLockFormattedText();
                panelView.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void OnResetStepResult(ChlViewPanelEvent EventObj)
        {
            try
            {
                // As in OnStartTestID, the rate type is reset even when the payload is missing or
                // of the wrong type.
                panelView.ResetRateType();

                if (EventObj == null || EventObj.SrcObj == null)
                {
                    return;
                }
                NetEventResetStep EventItem = EventObj.SrcObj as NetEventResetStep;
                if (EventItem == null)
                {
                    return;
                }
                // A reset affects one channel, identified by ChlID in the payload. When that
                // channel has no cell, only the repaint below happens.
                BatteryBase item = panelView.LookForBatteryBase(EventItem.SvrIP, EventItem.DevTypee,
                            EventItem.DevID, EventItem.UnitID, EventItem.ChlID);
                if (item != null)
                {
                    item.RestCheckHeight();
                }

                panelView.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Gathers channels for the current tree node and never returns null. A channel node gives
        /// its device's channels. A device-type node gives every device of that type only when
        /// ShowAllChls is on. A server node gives all BTS channels when ShowAllChls is on or the
        /// start mode is STARTLOCATION. Any other case gives an empty list.
        /// </summary>
        private List<Channel> LookForCurrNodeAllChl()
        {
            List<Channel> ChannelList = new List<Channel>();
            if (RuntimeData.CurrClient == null ||
                RuntimeData.CurrNode == null)
            {
                return ChannelList;
            }
            if (RuntimeData.CurrNode.NodeType == DeviceTreeNodeType.CHL)
            {
                ChannelList = RuntimeData.CurrClient.LookForChls(RuntimeData.CurrNode.DevType, RuntimeData.CurrNode.DevID);
            }
            else if (RuntimeData.CurrNode.NodeType == DeviceTreeNodeType.DEVTYPE)
            {
                if (RuntimeData.SysConfig.sysSet.ShowAllChls)
                {
                    ChannelList = GetDevTypeChl(RuntimeData.CurrNode.DevType);
                }
            }
            else if (RuntimeData.CurrNode.NodeType == DeviceTreeNodeType.SERVER)
            {
                if (RuntimeData.SysConfig.sysSet.ShowAllChls || RuntimeData.SysConfig.sysSet.StartModee == SystemSet.StartMode.STARTLOCATION)
                {
                    ChannelList = GetDevTypeChl(DevType.BTS);
                }
            }
            return ChannelList;
        }

        /// <summary>
        /// Concatenates the channels of every device of the given type, in the order LookForAllDev
        /// returns the devices. It needs RuntimeData.CurrClient to be set, which the caller checks.
        /// </summary>
        private List<Channel> GetDevTypeChl(DevType.type devType)
        {
            List<Channel> lsChls = new List<Channel>();
            foreach (Device item in RuntimeData.CurrClient.LookForAllDev(devType))
            {
                lsChls.AddRange(RuntimeData.CurrClient.LookForChls(item.DevType, item.DevID));
            }

            return lsChls;
        }

        /// <summary>
        /// Rebuilds the panel cells for the current node. bClearSelect decides whether the previous
        /// selection survives: true after device or map changes, false after display-type or
        /// temp-box changes.
        /// </summary>
        private void UpdateChlView(bool bClearSelect)
        {
            if (RuntimeData.CurrClient == null || RuntimeData.CurrNode == null)
            {
                return;
            }
            IClient client = RuntimeData.CurrClient;
            if (client == null)
            {
                return;
            }

            DisplayItemType displayType = default(DisplayItemType);
            UcChannelPanelViewModel vm = DataContext as UcChannelPanelViewModel;
            if (vm != null)
            {
                displayType = vm.ChlDisplayType;
            }

            // The channel list used here comes from the view model's LookForCurrNodeAllChl, not
            // from the private method of the same name in this class.
            List<Channel> ChannelList = vm.LookForCurrNodeAllChl();

            // Tags are refreshed from the full list before filtering, so CheckCurrTag below tests
            // each channel against tags that include every channel of the node.
            vm.RefreshCurrChannelTags(ChannelList);

            List<Channel> lsNewChannel = new List<Channel>();
            foreach (Channel chl in ChannelList)
            {
                if (BatteryBase.CheckCurrTag(chl))
                {
                    lsNewChannel.Add(chl);
                }
            }

            // The cells are cleared first. The display-type block after it recalculates counts,
            // aux lock text and unit widths only when the type really changed, so cells added next
            // are sized for the new type.
            panelView.ClearCells(bClearSelect);
            if (panelView.ChlDisplayType != displayType)
            {
                panelView.ChlDisplayType = displayType;

                panelView.RefreshMainDisplayCount();
                panelView.RefreshAuxLockFormattedText();
                panelView.RefreshValueUnitWidth();
            }
            panelView.AddCellRange(lsNewChannel, bClearSelect, RuntimeData.CurrNode, client);


            // Only a single-device node has one temperature map. For other node types, and for a
            // device that is not found, the panel gets an empty TempBoxMap, never null.
            if (RuntimeData.CurrNode.NodeType == DeviceTreeNodeType.CHL)
            {
                Device dev = RuntimeData.CurrClient.LookForDev(RuntimeData.CurrNode.DevType, RuntimeData.CurrNode.DevID);
                if (dev != null)
                {
                    panelView.TempBox = dev.TempMap;
                }
                else
                {
                    panelView.TempBox = new TempBoxMap();
                }
            }
            else
            {
                panelView.TempBox = new TempBoxMap();
            }

            panelView.Invalidate();
        }

        private void UserControl_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            OnHandleShortcutsKey(e);
        }

        /// <summary>
        /// Runs the right-click menu item bound to the pressed key combination. Both the key and
        /// the exact modifier set must match, so a Ctrl+Shift shortcut does not fire on Ctrl alone.
        /// </summary>
        private void OnHandleShortcutsKey(System.Windows.Input.KeyEventArgs e)
        {
            UcChannelPanelViewModel viewModel = DataContext as UcChannelPanelViewModel;
            if (viewModel == null)
            {
                return;
            }
            // The stored shortcut key is a Windows Forms key code, so the WPF key is converted to
            // a virtual-key code before the comparison.
            var pairs = RuntimeData.SysConfig.sysSet.DicRightMenuShortKey.Where(item =>
                         (int)item.Value.Key == System.Windows.Input.KeyInterop.VirtualKeyFromKey(e.Key) &&
                        e.KeyboardDevice.Modifiers == KeyToModifier(item.Value.ModifierKeys)).ToList();
            if (pairs?.Count == 0)
            {
                return;
            }

            // If several shortcuts match, the first entry of the dictionary wins. Its key is the
            // menu type, which selects the menu item to run; if the view model has no item of that
            // type, the key press does nothing.
            var rightMenuType = pairs.First().Key;
            var rightMenu = viewModel.MenuItems.Where(item => item.Type == rightMenuType)
                .FirstOrDefault();
            if (rightMenu != null)
            {
                viewModel.OnRightMenuItemRun(rightMenu);
            }
        }

        /// <summary>
        /// Converts the modifier flags of a Windows Forms Keys value into WPF ModifierKeys, so a
        /// stored shortcut can be compared with KeyboardDevice.Modifiers. Keys with no modifier
        /// flag give ModifierKeys.None.
        /// </summary>
        private System.Windows.Input.ModifierKeys KeyToModifier(System.Windows.Forms.Keys key)
        {
            System.Windows.Input.ModifierKeys modifer = System.Windows.Input.ModifierKeys.None;
            if (key.HasFlag(System.Windows.Forms.Keys.Alt))
            {
                modifer |= System.Windows.Input.ModifierKeys.Alt;
            }
            if (key.HasFlag(System.Windows.Forms.Keys.Control))
            {
                modifer |= System.Windows.Input.ModifierKeys.Control;
            }
            if (key.HasFlag(System.Windows.Forms.Keys.Shift))
            {
                modifer |= System.Windows.Input.ModifierKeys.Shift;
            }
            if (key.HasFlag(System.Windows.Forms.Keys.LWin) || key.HasFlag(System.Windows.Forms.Keys.RWin))
            {
                modifer |= System.Windows.Input.ModifierKeys.Windows;
            }

            return modifer;
        }

        /// <summary>
        /// Builds the full column order: first the saved order, then every type from
        /// AllCollegeParams that is not in it yet. For example, a saved "7-3" gives 7, 3 and then
        /// the rest in their default order. An empty or unparsable value gives the default order.
        /// </summary>
        private List<ListParam.type> GetAllParamOrder()
        {
            ListParam.type[] types = ListParam.AllCollegeParams;
            List<ListParam.type> allParams = new List<ListParam.type>();
            string param = BTSAuto81.Read("ListParamOrder81", "", 1024);
            // Parts that are not integers are skipped, as is the NO value, so a damaged entry only
            // loses its own position.
            string[] orders = param.Split('-');
            foreach (var item in orders)
            {
                int obj;
                if (Int32.TryParse(item, out obj))
                {
                    if (obj != (int)ListParam.type.NO)
                    {
                        allParams.Add((ListParam.type)obj);
                    }
                }
            }
            foreach (var item in types)
            {
                if (!allParams.Contains(item))
                {
                    allParams.Add(item);
                }
            }
            return allParams;
        }

        /// <summary>
        /// Applies the saved order to devList by giving each known column the DisplayIndex of its
        /// position in the order list. Positions beyond the column count are ignored, and types
        /// with no matching column here leave their slot to the grid.
        /// </summary>
        private void InitSortDataGridColumn()
        {
            List<ListParam.type> allParams = GetAllParamOrder();
            if (allParams.Count > 0)
            {
                for (int i = 0; i < allParams.Count; i++)
                {
                    // Guards against giving any column an index past the last column. WPF rejects
                    // an out-of-range DisplayIndex.
                    if (i <= devList.Columns.Count - 1)
                    {
                        if (allParams[i] == ListParam.type.BARCODE)
                        {
                            clmBarcode.DisplayIndex = i;
                        }
                        else if (allParams[i] == ListParam.type.TESTNAME)
                        {
                            clmTestName.DisplayIndex = i;
                        }
                        else if (allParams[i] == ListParam.type.CHLPROGNAME)
                        {
                            clmStepFileName.DisplayIndex = i;
                        }
                        else if (allParams[i] == ListParam.type.BATTERYMASS)
                        {
                            clmBatteryMass.DisplayIndex = i;
                        }
                        else if (allParams[i] == ListParam.type.REMARK)
                        {
                            clmRemark.DisplayIndex = i;
                        }
                        else if (allParams[i] == ListParam.type.CYCLEID)
                        {
                            clmCycleID.DisplayIndex = i;
                        }
                        else if (allParams[i] == ListParam.type.STEPID)
                        {
                            clmStepID.DisplayIndex = i;
                        }
                        else if (allParams[i] == ListParam.type.WORKTYPE)
                        {
                            clmWorkType.DisplayIndex = i;
                        }
                        else if (allParams[i] == ListParam.type.TOTALTIME)
                        {
                            clmTime.DisplayIndex = i;
                        }
                        else if (allParams[i] == ListParam.type.STARTTOTOALTIME)
                        {
                            clmTotalTime.DisplayIndex = i;
                        }
                        else if (allParams[i] == ListParam.type.VOLT)
                        {
                            clmVolt.DisplayIndex = i;
                        }
                        else if (allParams[i] == ListParam.type.CURR)
                        {
                            clmCurr.DisplayIndex = i;
                        }
                        else if (allParams[i] == ListParam.type.CCAP)
                        {
                            clmCCap.DisplayIndex = i;
                        }
                        else if (allParams[i] == ListParam.type.DCAP)
                        {
                            clmDCap.DisplayIndex = i;
                        }
                        else if (allParams[i] == ListParam.type.CAP)
                        {
                            clmCap.DisplayIndex = i;
                        }
                        else if (allParams[i] == ListParam.type.CAPRATE)
                        {
                            clmCapRate.DisplayIndex = i;
                        }
                        else if (allParams[i] == ListParam.type.CENG)
                        {
                            clmCEng.DisplayIndex = i;
                        }
                        else if (allParams[i] == ListParam.type.DENG)
                        {
                            clmDEng.DisplayIndex = i;
                        }
                        else if (allParams[i] == ListParam.type.ENG)
                        {
                            clmEng.DisplayIndex = i;
                        }
                        else if (allParams[i] == ListParam.type.CURRPOW)
                        {
                            clmPow.DisplayIndex = i;
                        }
                        else if (allParams[i] == ListParam.type.OPENVOLT)
                        {
                            clmOpenVolt.DisplayIndex = i;
                        }
                        else if (allParams[i] == ListParam.type.AUXVOLT)
                        {
                            clmAuxVolt.DisplayIndex = i;
                        }
                        else if (allParams[i] == ListParam.type.AUXTEMP)
                        {
                            clmAuxTemp.DisplayIndex = i;
                        }
                        else if (allParams[i] == ListParam.type.STEPSTART)
                        {
                            clmStartTime.DisplayIndex = i;
                        }
                        else if (allParams[i] == ListParam.type.STEPSTOP)
                        {
                            clmEndTime.DisplayIndex = i;
                        }
                        else if (allParams[i] == ListParam.type.LEFTTIME)
                        {
                            clmFreeTime.DisplayIndex = i;
                        }
                        else if (allParams[i] == ListParam.type.CURRSTEPRANGE)
                        {
                            clmCurrStepRange.DisplayIndex = i;
                        }
                    }

                }
                // The serial-number and channel-ID columns are pinned to the first two places
                // after the loop, whatever the saved order says. Setting them last lets WPF shift
                // the other columns right to make room.
                clmIndex.DisplayIndex = 0;
                clmChlID.DisplayIndex = 1;
            }

        }

        /// <summary>
        /// Saves the current column arrangement. The loaded order supplies a position for every
        /// type, each visible column overwrites its entry with its current DisplayIndex, and
        /// sorting by that value gives the order to store.
        /// </summary>
        private void SaveSortDataGridColumn()
        {
            List<ListParam.type> allParams = GetAllParamOrder();
            // Each type's starting value is its index in the loaded list. Types with no column
            // here therefore keep a position close to where they were.
            Dictionary<ListParam.type, int> infos = allParams.ToDictionary(item => item, item => allParams.IndexOf(item));

            infos[ListParam.type.CHLID] = clmChlID.DisplayIndex;
            infos[ListParam.type.BARCODE] = clmBarcode.DisplayIndex;
            infos[ListParam.type.TESTNAME] = clmTestName.DisplayIndex;
            infos[ListParam.type.CHLPROGNAME] = clmStepFileName.DisplayIndex;
            infos[ListParam.type.BATTERYMASS] = clmBatteryMass.DisplayIndex;
            infos[ListParam.type.REMARK] = clmRemark.DisplayIndex;
            infos[ListParam.type.CYCLEID] = clmCycleID.DisplayIndex;
            infos[ListParam.type.STEPID] = clmStepID.DisplayIndex;
            infos[ListParam.type.WORKTYPE] = clmWorkType.DisplayIndex;
            infos[ListParam.type.TOTALTIME] = clmTime.DisplayIndex;
            infos[ListParam.type.STARTTOTOALTIME] = clmTotalTime.DisplayIndex;
            infos[ListParam.type.VOLT] = clmVolt.DisplayIndex;
            infos[ListParam.type.CURR] = clmCurr.DisplayIndex;
            infos[ListParam.type.CCAP] = clmCCap.DisplayIndex;
            infos[ListParam.type.DCAP] = clmDCap.DisplayIndex;
            infos[ListParam.type.CAP] = clmCap.DisplayIndex;
            infos[ListParam.type.CAPRATE] = clmCapRate.DisplayIndex;
            infos[ListParam.type.CENG] = clmCEng.DisplayIndex;
            infos[ListParam.type.DENG] = clmDEng.DisplayIndex;
            infos[ListParam.type.ENG] = clmEng.DisplayIndex;
            infos[ListParam.type.CURRPOW] = clmPow.DisplayIndex;
            infos[ListParam.type.OPENVOLT] = clmOpenVolt.DisplayIndex;
            infos[ListParam.type.AUXVOLT] = clmAuxVolt.DisplayIndex;
            infos[ListParam.type.AUXTEMP] = clmAuxTemp.DisplayIndex;
            infos[ListParam.type.STEPSTART] = clmStartTime.DisplayIndex;
            infos[ListParam.type.STEPSTOP] = clmEndTime.DisplayIndex;
            infos[ListParam.type.LEFTTIME] = clmFreeTime.DisplayIndex;
            infos[ListParam.type.CURRSTEPRANGE] = clmCurrStepRange.DisplayIndex;
            infos[ListParam.type.SERIALNUM] = clmIndex.DisplayIndex;

            // Sorting by value turns positions back into a list of types. For example, CHLID at 1,
            // SERIALNUM at 0 and VOLT at 2 gives SERIALNUM, CHLID, VOLT.
            List<ListParam.type> lstSave = infos.OrderBy(item => item.Value).Select(item => item.Key).ToList();
            string orders = string.Empty;
            foreach (var item in lstSave)
            {
                // The types are written as integers joined by dashes. The trailing dash is removed
                // below, so the stored text has the form GetAllParamOrder expects, such as
                // "5-2-9".
                orders = orders + ((int)item).ToString() + "-";
            }



            BTSAuto81.Write("ListParamOrder81", orders.TrimEnd('-'));
        }

        /// <summary>
        /// Sets every column header from the view model's text for its ListParam type. BeginInvoke
        /// queues the work asynchronously, so headers change after the caller returns, also when
        /// called from the constructor or a RuntimeData event.
        /// </summary>
        private void RefreshListHeader()
        {
            Dispatcher.BeginInvoke(new System.Action(() =>
            {
                clmIndex.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.SERIALNUM);
                clmChlID.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.CHLID);
                clmBarcode.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.BARCODE);
                clmTestName.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.TESTNAME);
                clmStepFileName.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.CHLPROGNAME);
                clmCycleID.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.CYCLEID);
                clmStepID.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.STEPID);
                clmWorkType.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.WORKTYPE);
                clmTime.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.TOTALTIME);
                clmTotalTime.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.STARTTOTOALTIME);
                clmVolt.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.VOLT);
                clmCurr.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.CURR);
                clmCCap.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.CCAP);
                clmDCap.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.DCAP);
                clmCap.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.CAP);
                clmCapRate.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.CAPRATE);
                clmCEng.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.CENG);
                clmDEng.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.DENG);
                clmEng.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.ENG);
                clmPow.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.CURRPOW);
                clmOpenVolt.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.OPENVOLT);
                clmAuxVolt.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.AUXVOLT);
                clmAuxTemp.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.AUXTEMP);
                clmStartTime.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.STEPSTART);
                clmEndTime.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.STEPSTOP);
                clmFreeTime.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.LEFTTIME);
                clmBatteryMass.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.BATTERYMASS);
                clmRemark.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.REMARK);
                clmCurrStepRange.Header = UcChannelPanelViewModel.GetHeaderStrByType(ListParam.type.CURRSTEPRANGE);
            }));
        }

        private void devList_PreviewMouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
        }

        /// <summary>
        /// Copies the grid selection into the models. All IsSelected flags are cleared first and
        /// then set for each selected row, so the flags always match the current selection,
        /// including an empty one.
        /// </summary>
        private void devList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UcChannelPanelViewModel vm = DataContext as UcChannelPanelViewModel;
            if (vm == null)
            {
                return;
            }
            foreach (MainChannelModel item in vm.DevChannels)
            {
                item.IsSelected = false;
            }
            foreach (var item in devList.SelectedItems)
            {
                if (item != null && item is MainChannelModel)
                {
                    (item as MainChannelModel).IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Every column move rewrites the saved order right away, so the layout is kept without a
        /// separate save step.
        /// </summary>
        private void devList_ColumnDisplayIndexChanged(object sender, DataGridColumnEventArgs e)
        {
            SaveSortDataGridColumn();
        }

        /// <summary>
        /// The panel is repainted on every scroll change, so the drawn cells follow the visible
        /// area.
        /// </summary>
        private void ChlViewScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            panelView.Invalidate();
        }

        /// <summary>
        /// Double-clicking a header sorts the view-model list by that header's text. Sorting a new
        /// column starts ascending, and each further double-click on the same column reverses the
        /// direction.
        /// </summary>
        private void DataGridColumnHeader_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            DataGridColumnHeader header = ElementTreeUtil.FindVisualParent<DataGridColumnHeader>(e.OriginalSource as DependencyObject, "");
            if (header != null)
            {
                UcChannelPanelViewModel vm = DataContext as UcChannelPanelViewModel;
                if (vm == null)
                {
                    return;
                }
                // Moving to another column forces Descending here, so the toggle below produces
                // Ascending for the first sort of that column.
                if (header.DisplayIndex != _currSortIndex)
                {
                    _currSortIndex = header.DisplayIndex;
                    _currSort = ListSortDirection.Descending;
                }
                bool isAscending = true;
                if (_currSort == ListSortDirection.Descending)
                {
                    isAscending = true;
                    _currSort = ListSortDirection.Ascending;
                }
                else
                {
                    isAscending = false;
                    _currSort = ListSortDirection.Descending;
                }

                // The header's displayed text is what the view model sorts by, so the sort key
                // follows the current language of the header.
                string sortHeader = header.Content.ToString();
                vm.ChlListSort(sortHeader, isAscending);
            }
        }

        /// <summary>
        /// Starts at Ascending, the enum default. With _currSortIndex at 0, the first double-click
        /// on the column shown first therefore sorts descending instead of ascending.
        /// </summary>
        private ListSortDirection _currSort;

        /// <summary>
        /// Display position, not column identity, of the header sorted last. If columns are
        /// rearranged, another column at the same position continues the old toggle.
        /// </summary>
        private int _currSortIndex;

        /// <summary>
        /// 查找当前选中的通道
        /// </summary>
        /// <returns></returns>
        private List<Channel> LookForCurrNodeSelectedChl()
        {
            // Starts as an empty list, so an exception in the query still returns a non-null,
            // empty result.
            List<Channel> chlList = new List<Channel>();
            try
            {
                // DIVISION cells are excluded, so only real channels count as selected even when a
                // divider cell has its select flag set.
                chlList = panelView.Cells.Where(table => table.ChlItem.IsSelect && table.ChlItem.ChlType != ChlType.DIVISION).Select(table => table.ChlItem)?.ToList();
            }
            catch (System.InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("LookForCurrNodeSelectedChl:{0}", ex.ToString()));
            }
            return chlList;
        }

        /// <summary>
        /// 查找当前鼠标移动到的通道
        /// </summary>
        /// <returns></returns>
        private Channel LookForCurrNodeMouseInChl()
        {
            // Returns the first non-DIVISION cell under the mouse, in cell order, or null when
            // there is none or the query throws.
            try
            {
                var chlList = panelView.Cells.Where(table => table.ChlItem.IsMouseIn && table.ChlItem.ChlType != ChlType.DIVISION).Select(table => table.ChlItem)?.ToList();
                if (chlList.Count > 0)
                {
                    return chlList[0];
                }
            }
            catch (System.InvalidOperationException)
            {
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("LookForCurrNodeMouseInChl:{0}", ex.ToString()));
            }
            return null;
        }

        /// <summary>
        /// 鼠标移动，直接刷新整个通道图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChlViewScrollViewer_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // The redraw only happens during a left-button drag. Plain mouse movement does not
            // repaint the whole panel.
            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
            {
                if (System.Windows.Input.Mouse.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
                {
                    panelView.Invalidate();
                }
            }));
        }

        /// <summary>
        /// 滚动条移动，直接刷新整个通道图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChlViewScrollViewer_MouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // Send is the highest dispatcher priority. Called from the UI thread, Invoke runs the
            // repaint request right away.
            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
            {
                panelView.Invalidate();
            }));
        }

        /// <summary>
        /// 鼠标按下，直接刷新整个通道图
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Send, new Action(() =>
            {
                panelView.Invalidate();
            }));
        }

        /// <summary>
        /// Ctrl+鼠标滚动，修改图标大小
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_PreviewMouseWheel(object sender, System.Windows.Input.MouseWheelEventArgs e)
        {
            // Ctrl+wheel resizes the cells when a display type is chosen. Without Ctrl, or with
            // display type NONE, the event is left unhandled and scrolls as usual.
            try
            {
                int currentSize;
                if (System.Windows.Input.Keyboard.Modifiers == System.Windows.Input.ModifierKeys.Control)
                {
                    DisplayItemType displayType = default(DisplayItemType);
                    UcChannelPanelViewModel vm = DataContext as UcChannelPanelViewModel;
                    if (vm != null)
                    {
                        displayType = vm.ChlDisplayType;
                    }
                    if (displayType == DisplayItemType.NONE)
                    {
                        return;
                    }



                    // The old size is kept so the layout is only reset when the clamp below
                    // actually changed the value.
                    currentSize = RuntimeData.SysConfig.BatterySize;
                    if (e.Delta > 0)
                    {
                        // The size changes by 5 per wheel notch and stays between 50 and 400. For
                        // example, 398 becomes 400, and a further notch up leaves 400, so the size
                        // comparison below skips the relayout.
                        RuntimeData.SysConfig.BatterySize = Math.Min(RuntimeData.SysConfig.BatterySize + 5, 400);
                    }
                    else
                    {
                        RuntimeData.SysConfig.BatterySize = Math.Max(RuntimeData.SysConfig.BatterySize - 5, 50);
                    }


                    Application.Current.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Render, new System.Action(() =>
                    {
                        if (currentSize != RuntimeData.SysConfig.BatterySize)
                        {
                            panelView.ResetAllCellRect();

                            panelView.Invalidate();
                        }
                    }));

                    // Marking the event handled stops the wheel from also scrolling the viewer
                    // while zooming.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Opens the module-info dialog for the channel passed as sender. The view model is filled
        /// with known versions, the device requests are sent, and then the dialog is shown modally.
        /// </summary>
        private void panelView_ShowXwjInfo(object sender, System.EventArgs e)
        {
            Channel CurrentObj = sender as Channel;
            if (CurrentObj == null)
            {
                return;
            }
            WinZwjXwjInfo win = new WinZwjXwjInfo();
            WinZwjXwjInfoViewModel vm = new WinZwjXwjInfoViewModel();
            Device dev = RuntimeData.CurrClient?.LookForDev(CurrentObj.DevType, CurrentObj.DevID);
            if (dev != null)
            {
                vm.ZwjVer = dev.ZwjVer;
                vm.DicAuxXwjVer.Clear();
                // Entries in DicXwjInfo are keyed one higher than the XwjID values on channels.
                // For example, a channel with XwjID 0 reads key 1.
                if (dev.DicXwjInfo.ContainsKey(CurrentObj.XwjID + 1))
                {
                    vm.MainXwjVer = dev.DicXwjInfo[CurrentObj.XwjID + 1].Ver;
                    vm.DicAuxXwjVer[CurrentObj.XwjID + 1] = vm.MainXwjVer;
                }
                // The version of the first aux channel's module is shown on its own. The loop then
                // adds every aux module's version to DicAuxXwjVer, where the main module was
                // entered first under its own key.
                if (CurrentObj.ListAuxChl.Count > 0)
                {
                    var xwjId = CurrentObj.ListAuxChl[0].XwjID;
                    if (dev.DicXwjInfo.ContainsKey(xwjId + 1))
                    {
                        vm.AuxXwjVer = dev.DicXwjInfo[xwjId + 1].Ver;
                    }
                    foreach (AuxChl item in CurrentObj.ListAuxChl)
                    {
                        if (dev.DicXwjInfo.ContainsKey(item.XwjID + 1))
                        {
                            vm.DicAuxXwjVer[item.XwjID + 1] = dev.DicXwjInfo[item.XwjID + 1].Ver;
                        }


                    }
                }
            }

            vm.Title = Common.Resource.Resource.xwjInfo;

            // Only the version request gets the test ID looked up for the channel. The two
            // serial-number requests pass 0 in that position.
            uint testId = Common.MySql.GetCurrTestID(CurrentObj);

            var client = RuntimeData.CurrClient as Client;
            // The requests are only sent when the current client is a Client. With another
            // IClient, the dialog still opens with just the versions copied above.
            client?.SendGetZwjSnEx(CurrentObj.DevType, CurrentObj.DevID, CurrentObj.UnitID, CurrentObj.ChlID, 0, vm);
            client?.SendGetXwjSn(CurrentObj.DevType, CurrentObj.DevID, CurrentObj.UnitID, CurrentObj.ChlID, 0, vm);
            client?.SendGetVersionInfo(CurrentObj.DevType, CurrentObj.DevID, CurrentObj.UnitID, CurrentObj.ChlID, testId, vm);
            vm.OnlyShowMainXwj = true;

            vm.StartType = WinStartType.DbView;

            vm.Channel = CurrentObj;

            vm.Init();

            win.DataContext = vm;

            win.MinWidth = 1000;
            win.MinHeight = 252;
            win.Width = 1000;
            win.Height = 252;
            // ShowDialog blocks until the window closes, so the view model is disposed only after
            // the user is done with it.
            win.ShowDialog();
            vm.Dispose();
        }


    }
}
