/*
 * Handles the main window's responses to the device tree, the view switcher, the channel colour
 * legend and the settings dialogs, and declares a few serializable data shapes. Selecting a tree
 * node picks the network client for that node's server, tells it which devices to select, and then
 * redraws the channel view. RefreshDevType rebuilds each connected server's subtree from that
 * client's device lists, carries abnormal-device nodes across and restores the selection. View
 * changes go through RefreshView, which swaps the visible panel and toolbar buttons. The settings
 * and flow dialogs write into the shared _sysConfig, save it, and then re-run the refresh steps
 * that depend on the changed values.
 */
using BTSCS;
using Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AutoLine;
using BTS.ChlView;
using AutoLineLogistics.Static;

namespace BTS
{
    public partial class MainFrame : CommonCtrl.NotifyIconForm
    {
        /// <summary>
        /// The field is static, so every MainFrame object shares this one instance.
        /// </summary>
        private static MainFramWndProc _wndProc = new MainFramWndProc();
        private static string _title = string.Format("BTS Client {0}(R3)", "2021.07.02");
        /// <summary>
        /// The path is resolved from the application's base directory rather than the working
        /// directory, so it always points into the Updater folder beside the running program.
        /// </summary>
        public static readonly string UpdateExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Updater", "BTSUpdater.exe");

        /// <summary>
        /// Its signature matches RefreshView, so RefreshView can hand itself to Invoke when it is
        /// called off the UI thread.
        /// </summary>
        public delegate void DelegateRefreshView();

        /// <summary>
        /// Selecting the node that is already current does nothing. Otherwise the current and
        /// history view is refreshed, the client for the node's server becomes _currentClient, the
        /// server is told which devices to select, and the channel view is redrawn.
        /// </summary>
        private void OnAdvTreeSelectedChange()
        {
            NodeEx node = advTree1.SelectedNode as NodeEx;
            // Null when nothing is selected or the selected node is not a NodeEx.
            if (node == null)
            {
                return;
            }
            // Returning here keeps repeated clicks on the same node from resending
            // device-selection commands to the server.
            if (node == _currNode)
            {
                return;
            }
            _currNode = node;
            RefreshCurrOrHistory();
            // Every node carries its server IP, so the owning server node is found from it;
            // without that node the selection cannot be tied to a client.
            NodeEx svrNode = LookForSvr(node.SvrIP);
            if (svrNode == null)
            {
                return;
            }
            // The client and the status bar change only when the selection moves to another
            // server; moving within one server keeps the same client.
            if (_currentClient == null || _currentClient.SvrIP != svrNode.SvrIP)
            {
                if (_dicClient.ContainsKey(svrNode.SvrIP))
                {
                    _currentClient = _dicClient[svrNode.SvrIP];
                }
                else
                {
                    // A server with no entry in _dicClient leaves no current client, so no
                    // selection commands are sent below, but the channel view is still updated.
                    _currentClient = null;
                }
                RefreshStatusBar();
            }
            if (_currentClient != null)
            {
                if (node.NodeType == NodeEx.type.device)
                {
                    // A Comb node draws channels from several real devices. Its map rows are
                    // grouped by RealDevID so that each real device is selected once. For example,
                    // rows with RealDevID 1, 1 and 2 give two SendSelectDev calls, one for ID 1
                    // and one for ID 2, both with the node's RealDevType.
                    if (node.DeviceType == Common.DevType.type.Comb)
                    {
                        IEnumerable<IGrouping<byte, CombMap>> groups = _currentClient.LookForCombMap(node.DevID)
                            .GroupBy(table => table.RealDevID)
                            .Select(newTable => newTable);
                        // The previous selection is cleared first, so the server is left holding
                        // only the devices of the new node.
                        _currentClient.SendDelSelectDev();
                        foreach (IGrouping<byte, CombMap> group in groups)
                        {
                            _currentClient.SendSelectDev(node.RealDevType, (ushort)group.Key);
                        }
                    }
                    else
                    {
                        _currentClient.SendDelSelectDev();
                        _currentClient.SendSelectDev(_currNode.DeviceType, _currNode.DevID);
                        _currentClient.LookForChls(_currNode.DeviceType, _currNode.DevID);
                    }
                }
                else if (_sysConfig.sysSet.ShowAllChls)
                {
                    if (node.NodeType == NodeEx.type.deviceType)
                    {
                        _currentClient.SendDelSelectDev();
                        foreach (Common.Device dev in _currentClient.LookForAllDev(node.DeviceType))
                        {
                            _currentClient.SendSelectDev(dev.DevType, dev.DevID);
                        }
                    }
                    else if (node.NodeType == NodeEx.type.server && _miniCellWnd == null)
                    {
                        _currentClient.SendDelSelectDev();
                        foreach (Common.Device dev in _currentClient.LookForAllDev(Common.DevType.type.All))
                        {
                            _currentClient.SendSelectDev(dev.DevType, dev.DevID);
                        }
                    }
                }
            }
            // This runs whether or not a client was found, so the view always follows the newly
            // selected node.
            UpdateChlView(true);
            if (_backupWnd != null)
            {
                // The backup window's enabled state is taken again from Allow for the Backup right
                // on every selection change.
                _backupWnd.EnableBackup = Allow(UserManager.type.Backup);
            }
        }

        /// <summary>
        /// Saves each connected server's abnormal-device nodes, clears the subtree, and re-adds
        /// Comb devices and real devices from the client with fresh online state and channel lists.
        /// It then puts the saved abnormal nodes back and sorts the children. Finally the previous
        /// selection is looked up again in the rebuilt tree.
        /// </summary>
        private void RefreshDevType()
        {
            // The selection is captured before the rebuild because clearing the child nodes
            // removes it from the tree. Afterwards only its server IP, type, IDs and socket ID are
            // used to find the matching new node.
            NodeEx selNode = _currNode;
            foreach (NodeEx svrNode in advTree1.Nodes)
            {
                // Servers without a client keep their existing subtree unchanged.
                if (!_dicClient.ContainsKey(svrNode.SvrIP))
                {
                    continue;
                }
                // Abnormal nodes are collected at two depths, directly under the server and one
                // level below it, because with ShowDevType they sit under a device-type node.
                // Nodes any deeper are not collected.
                List<NodeEx> abnormalNodes = new List<NodeEx>();
                foreach (NodeEx child in svrNode.Nodes)
                {
                    if (child.NodeType == NodeEx.type.AbnormalDev)
                    {
                        abnormalNodes.Add(child);
                    }
                    foreach (NodeEx subChild in child.Nodes)
                    {
                        if (subChild.NodeType == NodeEx.type.AbnormalDev)
                        {
                            abnormalNodes.Add(subChild);
                        }
                    }
                }
                svrNode.Nodes.Clear();
                // The Comb type group is created only when ShowDevType is on and no _miniCellWnd
                // exists.
                if (_miniCellWnd == null && _sysConfig.sysSet.ShowDevType)
                {
                    AddDevType(svrNode, Common.DevType.type.Comb);
                }
                foreach (int devId in _dicClient[svrNode.SvrIP].LookForAllDevID(Common.DevType.type.Comb))
                {
                    // AddDevice can return null; such a device gets no online flag or channel
                    // list.
                    NodeEx devNode = AddDevice(svrNode.SvrIP, Common.DevType.type.Comb, (byte)devId);
                    if (devNode != null)
                    {
                        // Comb nodes are always marked online, while real devices copy
                        // dev.IsOnline below.
                        devNode.IsOnline = true;
                        devNode.ListChl = _dicClient[svrNode.SvrIP].LookForChls(Common.DevType.type.Comb, (byte)devId);
                        // A Comb node's real device type comes from its first channel. With no
                        // channels, the type is left as AddDevice set it.
                        if (devNode.ListChl.Count > 0)
                        {
                            devNode.RealDevType = devNode.ListChl[0].DevType;
                        }
                        devNode.Refresh();
                    }
                }
                // With HideRealDevID on, no real device nodes are added, so only Comb and abnormal
                // nodes appear under the server.
                if (!_sysConfig.sysSet.HideRealDevID)
                {
                    foreach (Common.Device dev in _dicClient[svrNode.SvrIP].LookForAllDev(Common.DevType.type.All))
                    {
                        NodeEx devNode = AddDevice(svrNode.SvrIP, dev.DevType, dev.DevID);
                        if (devNode != null)
                        {
                            devNode.IsOnline = dev.IsOnline;
                            devNode.ListChl = _dicClient[svrNode.SvrIP].LookForChls(dev.DevType, dev.DevID);
                            devNode.Refresh();
                        }
                    }
                }
                foreach (NodeEx abnNode in abnormalNodes)
                {
                    // With ShowDevType on, each abnormal node goes back under its device-type
                    // group, using the node that AddDevType returns as the parent.
                    if (_sysConfig.sysSet.ShowDevType)
                    {
                        AddDevType(svrNode, abnNode.DeviceType).Nodes.Add(abnNode);
                    }
                    else
                    {
                        svrNode.Nodes.Add(abnNode);
                    }
                }
                // The whole child list is sorted with NodeExComparer, so the insertion order above
                // does not decide the display order.
                svrNode.Nodes.Sort(0, svrNode.Nodes.Count, NodeExComparer.Default);
            }
            // A device or abnormal node is found again by its identity. If it no longer exists, or
            // the old selection was any other kind of node, the first tree row is selected
            // instead.
            if (selNode != null && selNode.NodeType == NodeEx.type.device)
            {
                NodeEx devNode = LookForDev(selNode.SvrIP, selNode.DeviceType, selNode.DevID);
                if (devNode != null)
                {
                    advTree1.SelectedNode = devNode;
                    return;
                }
                advTree1.SelectedIndex = 0;
                return;
            }
            if (selNode != null && selNode.NodeType == NodeEx.type.AbnormalDev)
            {
                NodeEx abnNode = LookForAbnDev(selNode.SvrIP, selNode.DeviceType, selNode.DevID, selNode.SocketID, false);
                if (abnNode != null)
                {
                    advTree1.SelectedNode = abnNode;
                    return;
                }
                advTree1.SelectedIndex = 0;
                return;
            }
            advTree1.SelectedIndex = 0;
        }

        /// <summary>
        /// In AutoLine start mode with a fixture panel, shows the tray SN and model labels just
        /// right of the last visible colour legend box. In any other mode or node type both labels
        /// are hidden. If the AutoLine objects are missing, the labels keep whatever state they
        /// had.
        /// </summary>
        private void UpdataKbSnModel(PanelChlView panel)
        {
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.AutoLine && panel.GetNodeType == NodeEx.type.fixture)
            {
                if (_miniCellWnd != null && _miniCellWnd.AutoLinee != null && _miniCellWnd.AutoLinee.KBObjectconent != null)
                {
                    // Each label is shown only when its text is non-blank. A blank value leaves
                    // that label in its previous visibility and text, although it is still
                    // repositioned below.
                    if (!string.IsNullOrWhiteSpace(_miniCellWnd.AutoLinee.KBObjectconent.GetSNcl))
                    {
                        lblTraySN.Text = "TraySN: " + _miniCellWnd.AutoLinee.KBObjectconent.GetSNcl;
                        lblTraySN.Visible = true;
                    }
                    if (!string.IsNullOrWhiteSpace(_miniCellWnd.AutoLinee.KBObjectconent.GetModecl))
                    {
                        lblModel.Text = "Model: " + _miniCellWnd.AutoLinee.KBObjectconent.GetModecl;
                        lblModel.Visible = true;
                    }
                    // left ends as the X of the last shown legend box, using the same pitch as
                    // InitColorPanel: box width plus 15. Example: box at X 10, width 60, three
                    // shown colours gives left = 10 + 2 × 75 = 160, so the SN label goes at 160 +
                    // 60 + 80 = 300. With no shown colours left stays 0.
                    int shown = 0;
                    int left = 0;
                    foreach (KeyValuePair<ChlColor.type, ChlColor.ChlColorItem> item in _sysConfig.sysSet.ChlColorInfo.DicChlColor)
                    {
                        if (item.Value.Show)
                        {
                            left = panelColorChg.Location.X + shown * (panelColorChg.Size.Width + 15);
                            shown++;
                        }
                    }
                    lblTraySN.Location = new System.Drawing.Point(left + panelColorChg.Size.Width + 80, lblTraySN.Location.Y);
                    // The model label is placed from the SN label's X plus one box width plus 60,
                    // so its position does not depend on the length of the SN text.
                    lblModel.Location = new System.Drawing.Point(lblTraySN.Location.X + panelColorChg.Size.Width + 60, lblModel.Location.Y);
                }
            }
            else
            {
                lblTraySN.Visible = false;
                lblModel.Visible = false;
            }
        }

        /// <summary>
        /// Applies _sysConfig.ViewType. The view button image, the toolbar buttons and the legend
        /// visibility are updated on every call. The docked panel is swapped, and the channels and
        /// status bar refreshed, only when the chosen panel differs from _currView.
        /// </summary>
        private void RefreshView()
        {
            if (IsDisposed)
            {
                return;
            }
            // Calls from other threads re-enter on the UI thread through Invoke. The handle check
            // avoids calling Invoke before the window handle exists, which Windows Forms rejects.
            if (InvokeRequired && !IsDisposed && IsHandleCreated)
            {
                Invoke(new DelegateRefreshView(RefreshView));
                return;
            }
            string tip = SysConfigParam.Text(_sysConfig.ViewType);
            btnView.Image = imageListView.Images[SysConfigParam.ViewTypeImage(_sysConfig.ViewType)];
            Panel view = null;
            // A ViewType not listed in the switch leaves view null, so the toolbar states still
            // update but the shown panel stays as it is.
            switch (_sysConfig.ViewType)
            {
                case SysConfigParam.View_Type.Middle:
                    view = panelViewMiddle;
                    break;
                case SysConfigParam.View_Type.Small:
                    view = panelViewSmall;
                    break;
                case SysConfigParam.View_Type.List:
                    view = panelViewList;
                    break;
                case SysConfigParam.View_Type.Grad:
                    view = panelViewGrad;
                    break;
                case SysConfigParam.View_Type.Team:
                    view = panelViewTeam;
                    break;
            }
            // Display and zoom apply only to the cell-based Middle and Small views, the same two
            // views that OnPanelMouseWheel zooms.
            if (_sysConfig.ViewType == SysConfigParam.View_Type.Middle || _sysConfig.ViewType == SysConfigParam.View_Type.Small)
            {
                btnDisplay.Visible = true;
                btnZoom.Visible = true;
            }
            else
            {
                btnDisplay.Visible = false;
                btnZoom.Visible = false;
            }
            // Export is offered only in Quavilor start modes, and then only for the Middle, Small
            // or List view.
            if (Common.SystemSet.IsQuavilor(_sysConfig.sysSet.StartModee))
            {
                if (_sysConfig.ViewType == SysConfigParam.View_Type.Middle || _sysConfig.ViewType == SysConfigParam.View_Type.Small || _sysConfig.ViewType == SysConfigParam.View_Type.List)
                {
                    btnExport.Visible = true;
                }
                else
                {
                    btnExport.Visible = false;
                }
            }
            else
            {
                btnExport.Visible = false;
            }
            // The colour legend boxes are shown only for the Middle, Small and List views.
            if (_sysConfig.ViewType == SysConfigParam.View_Type.Middle || _sysConfig.ViewType == SysConfigParam.View_Type.Small || _sysConfig.ViewType == SysConfigParam.View_Type.List)
            {
                foreach (KeyValuePair<ChlColor.type, DevComponents.DotNetBar.PanelEx> item in _dicColorPanel)
                {
                    item.Value.Visible = true;
                }
            }
            else
            {
                foreach (KeyValuePair<ChlColor.type, DevComponents.DotNetBar.PanelEx> item in _dicColorPanel)
                {
                    item.Value.Visible = false;
                }
            }
            barStatusCurrent.Refresh();
            if (view == null || view == _currView)
            {
                return;
            }
            view.Dock = DockStyle.Fill;
            view.Visible = true;
            if (_currView != null)
            {
                _currView.Visible = false;
                // The outgoing channel view has its hovered cell cleared, so no stale hover state
                // remains when it is shown again.
                if (_currView is PanelChlView chlView)
                {
                    chlView.SetMouseInCell(null);
                }
            }
            btnView.Tooltip = tip;
            _currView = view;
            _currView.Focus();
            UpdateChlView(false);
            RefreshStatusBar();
        }

        /// <summary>
        /// Ctrl+wheel zooms the Middle and Small views by one step per wheel event, whatever the
        /// size of the delta, and keeps BatterySize within 0 to 400. At 400, scrolling up leaves it
        /// at 400, and the button then reads "400%".
        /// </summary>
        private void OnPanelMouseWheel(MouseEventArgs e)
        {
            if (Control.ModifierKeys != Keys.Control)
            {
                return;
            }
            if (_sysConfig.ViewType == SysConfigParam.View_Type.Middle || _sysConfig.ViewType == SysConfigParam.View_Type.Small)
            {
                if (e.Delta > 0)
                {
                    if (_sysConfig.BatterySize < 400)
                    {
                        _sysConfig.BatterySize++;
                    }
                }
                else if (_sysConfig.BatterySize > 0)
                {
                    _sysConfig.BatterySize--;
                }
                btnZoom.Text = _sysConfig.BatterySize.ToString() + "%";
                RefreshChlView();
            }
        }

        /// <summary>
        /// Cycles to the next view in the configured ListViewType list. With three entries and the
        /// current view at index 2, the index becomes 3 and wraps to 0. If the current view is not
        /// in the list, IndexOf gives -1, so the first entry is chosen.
        /// </summary>
        private void OnBtnViewClick()
        {
            if (_sysConfig.sysSet.ListViewType.Count <= 0)
            {
                return;
            }
            int index = _sysConfig.sysSet.ListViewType.IndexOf(_sysConfig.ViewType) + 1;
            if (index >= _sysConfig.sysSet.ListViewType.Count)
            {
                index = 0;
            }
            _sysConfig.ViewType = _sysConfig.sysSet.ListViewType[index];
            RefreshView();
        }

        /// <summary>
        /// Jumps straight to the chosen view, bypassing the configured cycle order.
        /// </summary>
        private void OnSubBtnViewClick(SysConfigParam.View_Type t)
        {
            _sysConfig.ViewType = t;
            RefreshView();
        }

        /// <summary>
        /// Rebuilds the legend boxes. The old panels are removed from panelChlColor, then one
        /// PanelEx is added for each colour item with Show set, laid out left to right from
        /// panelColorChg's position with a pitch of its width plus 15. index counts only shown
        /// items, so hidden ones leave no gap. _dicColorPanel is keyed by colour type, which
        /// RefreshChlColor and OnChlColorUndo look up.
        /// </summary>
        private void InitColorPanel()
        {
            foreach (KeyValuePair<ChlColor.type, DevComponents.DotNetBar.PanelEx> item in _dicColorPanel)
            {
                panelChlColor.Controls.Remove(item.Value);
            }
            _dicColorPanel.Clear();
            int index = 0;
            foreach (KeyValuePair<ChlColor.type, ChlColor.ChlColorItem> item in _sysConfig.sysSet.ChlColorInfo.DicChlColor)
            {
                if (!item.Value.Show)
                {
                    continue;
                }
                DevComponents.DotNetBar.PanelEx panel = new DevComponents.DotNetBar.PanelEx();
                panel.CanvasColor = System.Drawing.SystemColors.Control;
                panel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
                panel.ContextMenuStrip = contextMenuStripChlColor;
                panel.DisabledBackColor = System.Drawing.Color.Empty;
                panel.Location = new System.Drawing.Point(panelColorChg.Location.X + index * (panelColorChg.Size.Width + 15), panelColorChg.Location.Y);
                panel.Name = string.Format("panelChlColor_{0}", item.Key);
                panel.Size = panelColorChg.Size;
                panel.Style.Alignment = System.Drawing.StringAlignment.Center;
                panel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                panel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
                // Only the second gradient colour is set here; RefreshChlColor later sets both
                // ends and the text colour.
                panel.Style.BackColor2.Color = item.Value.BlackColor;
                panel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                panel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                panel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                panel.Style.GradientAngle = 90;
                panel.TabIndex = 49;
                // The panel text is the colour type's display text. OnChlColorUndo turns it back
                // into a type with TextToType, so the two conversions must agree.
                panel.Text = ChlColor.Text(item.Key);
                panel.MouseDown += new MouseEventHandler(ChlColorPanel_MouseDown);
                panelChlColor.Controls.Add(panel);
                _dicColorPanel[item.Key] = panel;
                index++;
            }
        }

        /// <summary>
        /// Only the left button opens the colour dialog. color is written, and true returned, only
        /// when the dialog ends with OK, so on cancel the caller's colour is untouched.
        /// </summary>
        private bool GetChlColor(MouseEventArgs e, ref System.Drawing.Color color)
        {
            if (e.Button != MouseButtons.Left)
            {
                return false;
            }
            ColorDialog dialog = new ColorDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                color = dialog.Color;
                return true;
            }
            return false;
        }

        /// <summary>
        /// An empty BlackColor marks a cleared user colour and is shown as the default colour with
        /// black text. Otherwise the stored colour and ForeColor are used. Both gradient ends get
        /// the same colour, so each box appears as one solid colour.
        /// </summary>
        private void RefreshChlColor()
        {
            foreach (KeyValuePair<ChlColor.type, DevComponents.DotNetBar.PanelEx> item in _dicColorPanel)
            {
                ChlColor.ChlColorItem colorItem = _sysConfig.sysSet.ChlColorInfo.DicChlColor[item.Key];
                if (colorItem.BlackColor.IsEmpty)
                {
                    item.Value.Style.BackColor1.Color = ChlColor.ChlColorItem.DefaultBlackColor;
                    item.Value.Style.BackColor2.Color = ChlColor.ChlColorItem.DefaultBlackColor;
                    item.Value.Style.ForeColor.Color = System.Drawing.Color.Black;
                }
                else
                {
                    item.Value.Style.BackColor1.Color = colorItem.BlackColor;
                    item.Value.Style.BackColor2.Color = colorItem.BlackColor;
                    item.Value.Style.ForeColor.Color = colorItem.ForeColor;
                }
            }
        }

        /// <summary>
        /// Resets one legend colour from its context menu. The clicked box is identified through
        /// the menu's SourceControl and its text. Its stored colour is set to Empty so that
        /// RefreshChlColor falls back to the default, and the config is saved.
        /// </summary>
        private void OnChlColorUndo()
        {
            DevComponents.DotNetBar.PanelEx panel = contextMenuStripChlColor.SourceControl as DevComponents.DotNetBar.PanelEx;
            if (panel == null)
            {
                return;
            }
            ChlColor.type colorType = ChlColor.TextToType(panel.Text);
            if (!_dicColorPanel.ContainsKey(colorType))
            {
                return;
            }
            _sysConfig.sysSet.ChlColorInfo.DicChlColor[colorType].BlackColor = System.Drawing.Color.Empty;
            RefreshChlColor();
            SaveConfig();
        }

        /// <summary>
        /// Opens the parameter dialog only when the current client exists, is connected and has a
        /// logged-in user. After the dialog closes, only ApplyToAllDev is read back, and the config
        /// is saved whatever button closed the dialog.
        /// </summary>
        private void OnPrtSetClick()
        {
            if (_currentClient == null || !_currentClient.Connected || !_currentClient.IsUserLogin)
            {
                return;
            }
            AtlPrtWnd prtWnd = new AtlPrtWnd(_currentClient, _sysConfig);
            prtWnd.PwdWhenSave = _sysConfig.sysSet.IsNeedPwdCheckWhenSavePrt;
            if (_currNode != null)
            {
                // DevID is the text of the unique ID that MakeDevUid builds from the device type
                // and device ID.
                prtWnd.DevID = Common.ValueValidate.MakeDevUid((byte)_currNode.DeviceType, (int)_currNode.DevID).ToString();
            }
            prtWnd.ApplyToAllDev = _sysConfig.AtlPrtApplyToAll;
            prtWnd.ListFormFlows.AddRange(_sysConfig.ListFormFlow);
            prtWnd.ListCapFlows.AddRange(_sysConfig.ListCapFlow);
            prtWnd.StartMode = _sysConfig.sysSet.StartModee;
            // In AutoLine modes the MiniCell window's config is used if that window exists, and
            // otherwise the Plus config if the Plus window exists; with neither window, no config
            // is assigned. Other modes get a new default AutoLineSysConfig.
            if (Common.SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee))
            {
                if (_miniCellWnd != null)
                {
                    prtWnd.autoLineConfig = _miniCellWnd.AutoLineConfig;
                }
                else if (_MiniCellPlusWnd != null)
                {
                    prtWnd.autolineConfigPlus = ConfigVariable.Instance.ConfigPlus;
                }
            }
            else
            {
                prtWnd.autoLineConfig = new AutoLineSysConfig();
            }
            prtWnd.ShowDialog();
            _sysConfig.AtlPrtApplyToAll = prtWnd.ApplyToAllDev;
            SaveConfig();
        }

        /// <summary>
        /// The dialog works on copies of the four flow lists. Only OK replaces each _sysConfig
        /// list, by clearing it and adding the edited items, and saves; cancel leaves the config as
        /// it was.
        /// </summary>
        private void OnFlowSetClick()
        {
            AtlFlowSet flowSet = new AtlFlowSet(_sysConfig.sysSet.StartModee);
            flowSet.ListFormFlow.AddRange(_sysConfig.ListFormFlow);
            flowSet.ListCapFlow.AddRange(_sysConfig.ListCapFlow);
            flowSet.ListFormNewFlow.AddRange(_sysConfig.ListFormNewFlow);
            flowSet.ListCapNewFlow.AddRange(_sysConfig.ListCapNewFlow);
            if (flowSet.ShowDialog() == DialogResult.OK)
            {
                _sysConfig.ListFormFlow.Clear();
                _sysConfig.ListFormFlow.AddRange(flowSet.ListFormFlow);
                _sysConfig.ListCapFlow.Clear();
                _sysConfig.ListCapFlow.AddRange(flowSet.ListCapFlow);
                _sysConfig.ListFormNewFlow.Clear();
                _sysConfig.ListFormNewFlow.AddRange(flowSet.ListFormNewFlow);
                _sysConfig.ListCapNewFlow.Clear();
                _sysConfig.ListCapNewFlow.AddRange(flowSet.ListCapNewFlow);
                SaveConfig();
            }
        }

        /// <summary>
        /// The settings are cloned before the dialog opens. After OK the clone is compared with the
        /// edited settings to build the change list that is logged below.
        /// </summary>
        private void OnSystemSetting()
        {
            Common.SystemSet oldSet = Common.Serializer.CloneObject<Common.SystemSet>(_sysConfig.sysSet);
            ConfigWnd configWnd = new ConfigWnd(_currentClient, _sysConfig);
            configWnd.BtsRegedit = _btsRegedit;
            // These three values are kept so that, after OK, Restart can detect a start-mode
            // change and the tree is rebuilt only when its layout options changed.
            Common.SystemSet.StartMode oldStartMode = _sysConfig.sysSet.StartModee;
            bool oldShowDevType = _sysConfig.sysSet.ShowDevType;
            bool oldHideRealDevID = _sysConfig.sysSet.HideRealDevID;
            // Cancel returns before anything is saved, logged or refreshed.
            if (configWnd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            if (_exportLgWnd != null)
            {
                _exportLgWnd.RefreshRootDir();
            }
            SaveConfig();
            Common.SysSet.SysSetChangeInfo changeInfo = new Common.SysSet.SysSetChangeInfo();
            List<Common.SysSet.SysChangeInfo> listChange = new List<Common.SysSet.SysChangeInfo>();
            // FindDifference fills listChange. The list is serialized to JSON and written to the
            // settings log together with the dialog's user.
            oldSet.FindDifference(_sysConfig.sysSet, ref listChange);
            changeInfo.listSysChangeInfo = listChange;
            string json = JsonConvert.SerializeObject(changeInfo);
            Common.LogAction.WriteLine(Common.LogAction.LogType.SystemSetting, configWnd.User, json);
            // If the start mode changed and the user agrees, Restart calls Close; the refresh
            // steps below still run in this same call.
            Restart(oldStartMode);
            if (oldShowDevType != _sysConfig.sysSet.ShowDevType || oldHideRealDevID != _sysConfig.sysSet.HideRealDevID)
            {
                RefreshDevType();
            }
            ShowInTaskBarWhenMin = _sysConfig.sysSet.ShowInTaskBarWhenMin;
            InitColorPanel();
            RefreshChlColor();
            UpdateChlView(false);
            InitViewBtn();
            InitRightMenu();
            panelViewMiddle.RefreshBrush();
            panelViewSmall.RefreshBrush();
            if (_listViewWnd != null)
            {
                _listViewWnd.InitRightMenu();
            }
            // Each connected client gets the new curve time as an int.
            foreach (KeyValuePair<string, Network.Client> item in _dicClient)
            {
                item.Value.RtCurveTime = (int)_sysConfig.sysSet.CurveTime;
            }
            // With the update timer enabled, AutoUpdateTime is parsed as a TimeSpan, for example
            // "02:30" gives 2 h 30 min, and the version check is scheduled. Otherwise any existing
            // check timer is disposed.
            if (_sysConfig.sysSet.UpdateTimerEnable)
            {
                TimeSpan updateTime = TimeSpan.Parse(_sysConfig.sysSet.AutoUpdateTime);
                CheckVersionAtFixedTime(updateTime);
                return;
            }
            _checkTimer?.Dispose();
        }

        /// <summary>
        /// Acts only when the start mode really changed and the user confirms. An active MiniCell
        /// or MiniCell Plus window can refuse through AllowDispose; otherwise its upgrade state is
        /// cleared. Then the pipe listener thread is stopped, the pipe servers are closed,
        /// _isRestart is set and the main form closes.
        /// </summary>
        private void Restart(Common.SystemSet.StartMode startMode)
        {
            if (startMode == _sysConfig.sysSet.StartModee)
            {
                return;
            }
            if (MessageBox.Show(Common.Resource.Resource.startModeChanged, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            if (_miniCellWnd != null)
            {
                if (!_miniCellWnd.AllowDispose())
                {
                    return;
                }
                _miniCellWnd.ClearUpgrade();
            }
            else if (_MiniCellPlusWnd != null)
            {
                if (!_MiniCellPlusWnd.AllowDispose())
                {
                    return;
                }
                _MiniCellPlusWnd.ClearUpgrade();
            }
            // The listener thread is stopped before the pipe servers are closed, and the short
            // sleep gives the closes time to finish before the form shuts down.
            if (_threadPipeListen != null && _threadPipeListen.IsAlive)
            {
                _threadPipeListen.Abort();
                _threadPipeListen = null;
            }
            foreach (NamedPipeServerStream pipeServer in _listPiepServer)
            {
                pipeServer.Close();
            }
            Thread.Sleep(100);
            _isRestart = true;
            Common.LogFile.LogHit("启动模式更改，自动重启客户端");
            Close();
        }

        private AutoLine.AutoLine GetAutoLine()
        {
            return _miniCellWnd.AutoLinee;
        }

        /// <summary>
        /// Three string-keyed maps holding a flag, a time and an unsigned number. The class is
        /// marked Serializable so the whole object can be serialized.
        /// </summary>
        [Serializable]
        public class ChlHisStatus
        {
            public Dictionary<string, bool> DicChlCount = new Dictionary<string, bool>();
            public Dictionary<string, DateTime> DicChlUpTime = new Dictionary<string, DateTime>();
            public Dictionary<string, uint> DicSeek = new Dictionary<string, uint>();
        }

        /// <summary>
        /// A toolbar button that carries the View_Type it switches to.
        /// </summary>
        private class ViewButtonItem : DevComponents.DotNetBar.ButtonItem
        {
            private SysConfigParam.View_Type _viewType;

            public SysConfigParam.View_Type ViewType
            {
                get { return _viewType; }
                set { _viewType = value; }
            }
        }

        /// <summary>
        /// All fields are public, so Json.NET serializes them under exactly these names and letter
        /// cases.
        /// </summary>
        [Serializable]
        public struct BeginTest
        {
            public string USER;
            public string WINCC;
            public List<chlInfo> parameters;
        }

        /// <summary>
        /// A plain string record whose public fields serialize under these names.
        /// </summary>
        [Serializable]
        public struct ChannnlStatus
        {
            public string DevID;
            public string UnitID;
            public string ChlID;
            public string Status;
            public string DataTime;
            public string LogCode;
            public string detail;
        }

        /// <summary>
        /// A string-only record; every field is public so it serializes under these exact names.
        /// </summary>
        [Serializable]
        public struct ChlStatus
        {
            public string equiptCode;
            public string channelCode;
            public string status;
            public string statusDesc;
            public string model;
            public string equiptName;
            public string manufacture;
            public string supplier;
        }

        /// <summary>
        /// A string-only record with upper-case field names that Json.NET writes out unchanged.
        /// </summary>
        [Serializable]
        public struct DevStatus
        {
            public string NO;
            public string WINCC;
            public string UNIT;
            public string CHANNEL;
            public string STATE;
            public string ETIME;
        }
    }
}
