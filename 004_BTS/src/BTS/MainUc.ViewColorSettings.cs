/*
 * Switches the main control between its channel views, rebuilds the device tree, manages the
 * channel colour legend panels and runs the print, flow and system settings dialogs. RefreshView
 * shows the panel that matches _sysConfig.ViewType and hides the previous one; OnBtnViewClick,
 * OnSubBtnViewClick and the settings dialog all change ViewType and then call it. InitColorPanel
 * fills _dicColorPanel, and RefreshChlColor and OnChlColorUndo later look up colour settings by
 * the same keys. On OK, OnSystemSetting saves and logs the changes, may prepare a restart, and
 * then rebuilds the tree, colours, view buttons and menus in turn. MainUcWndProc passes window
 * messages on to MainUc.OnWndProc.
 */
using System;
using System.IO;
using System.Text;
using System.Timers;
using System.Threading;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using Common;
using BTS;
using DevComponents.DotNetBar;
using DevComponents.AdvTree;
using System.IO.Pipes;
using MySql.Data.MySqlClient;
using BTSDALib;
using Bramedor.BTS.Service.NewExceptionService;
using Bramedor.BTS.Service;
using AutoLineProject;
using Log4netLibrary;
using ZwjList;
using ZwjList.Model;
using ZwjList.DAO.DBUtility;
using ZwjList.DAO;
using ZwjList.clsCommons.winformAppSet;
using ZwjList.DAO.Utility;
using ZwjList.clsCommons;
using BTS.ChlView;

namespace BTS
{
    public partial class MainUc : UserControl
    {
        /// <summary>
        /// One instance shared by every MainUc; the messages it receives reach whichever MainUc is
        /// assigned to its Parent property.
        /// </summary>
        private static MainUcWndProc _wndProc = new MainUcWndProc();
        public delegate void UpdateTxt(string msg);
        private delegate void ShowFromDelegate();
        public delegate void DelegateRefreshView();
        private static string _title = string.Format("BTS Client {0}(R3)", "2021.07.02");
        /// <summary>
        /// Toolbar button item that also carries a view type.
        /// </summary>
        private class ViewButtonItem : ButtonItem
        {
            private SysConfigParam.View_Type _viewType;
            public SysConfigParam.View_Type ViewType
            {
                get { return _viewType; }
                set { _viewType = value; }
            }
        }

        /// <summary>
        /// Rebuilds the children of each server node from that server's client in _dicClient and
        /// skips servers with no entry there. Abnormal-device nodes are not rebuilt from the
        /// client, so they are collected before the clear and added back afterwards. Finally it
        /// restores the previous selection by looking the node up again by server, type and id, and
        /// falls back to index 0.
        /// </summary>
        private void RefreshDevType()
        {
            // Captured before any clear, because the old node objects are dropped and the
            // selection has to be found again by its keys.
            NodeEx currNode = _currNode;
            //生成设备列表
            foreach (NodeEx node in advTree1.Nodes)
            {
                var address = node.SvrIP;
                if (_dicClient.ContainsKey(address) == false)
                {
                    continue;
                }

                List<NodeEx> listNodeEx = new List<NodeEx>();
                // Only two levels are scanned: direct children (no type grouping) and
                // grandchildren (nodes under a device-type group node).
                foreach (NodeEx item in node.Nodes)
                {
                    if (item.NodeType == NodeEx.type.AbnormalDev)
                    {
                        listNodeEx.Add(item);
                    }
                    foreach (NodeEx child in item.Nodes)
                    {
                        if (child.NodeType == NodeEx.type.AbnormalDev)
                        {
                            listNodeEx.Add(child);
                        }
                    }
                }
                node.Nodes.Clear();
                // The mixed-type group node is added only when no mini-cell window exists and
                // device types are shown.
                if (_miniCellWnd == null && _sysConfig.sysSet.ShowDevType)
                {
                    AddDevType(node, DevType.type.DEVTYPE_MIX);
                }

                // The node key and the channel lookup both use the id narrowed to byte, so the two
                // stay keyed the same.
                foreach (var devID in _dicClient[address].LookForAllDevID(DevType.type.DEVTYPE_MIX))
                {
                    NodeEx nodeDev = AddDevice(node.SvrIP, DevType.type.DEVTYPE_MIX, (byte)devID);
                    if (nodeDev != null)
                    {
                        nodeDev.IsOnline = true;
                        nodeDev.ListChl = _dicClient[address].LookForChls(DevType.type.DEVTYPE_MIX, (ushort)(byte)devID);
                        // RealDevType comes from the first channel; a device with no channels
                        // keeps whatever value the node already had.
                        if (nodeDev.ListChl.Count > 0)
                        {
                            nodeDev.RealDevType = nodeDev.ListChl[0].DevType;
                        }
                        nodeDev.Refresh();
                    }
                }
                // Real devices are listed only when their ids are not hidden; otherwise the server
                // shows only mixed devices and abnormal ones.
                if (_sysConfig.sysSet.HideRealDevID == false)
                {
                    foreach (Device dev in _dicClient[address].LookForAllDev())
                    {
                        NodeEx nodeDev = AddDevice(node.SvrIP, dev.DevType, dev.DevID);
                        if (nodeDev != null)
                        {
                            nodeDev.IsOnline = dev.IsOnline;
                            nodeDev.ListChl = _dicClient[address].LookForChls(dev.DevType, dev.DevID);
                            nodeDev.Refresh();
                        }
                    }
                }
                // Each saved abnormal node goes under the node that AddDevType returns for its
                // type when grouping is on, or directly under the server otherwise.
                foreach (var item in listNodeEx)
                {
                    if (_sysConfig.sysSet.ShowDevType)
                    {
                        NodeEx nex = AddDevType(node, item.DeviceType);
                        nex.Nodes.Add(item);
                    }
                    else
                    {
                        node.Nodes.Add(item);
                    }
                }
                node.Nodes.Sort(0, node.Nodes.Count, NodeExComparer.Default);
            }
            // A device is found again by server, type and id, and an abnormal device also by
            // socket id; if it is gone, the first row is selected.
            if (currNode != null && currNode.NodeType == NodeEx.type.device)
            {
                NodeEx node = LookForDev(currNode.SvrIP, currNode.DeviceType, currNode.DevID);
                if (node != null)
                {
                    advTree1.SelectedNode = node;
                }
                else
                {
                    advTree1.SelectedIndex = 0;
                }
            }
            else if (currNode != null && currNode.NodeType == NodeEx.type.AbnormalDev)
            {
                NodeEx node = LookForAbnDev(currNode.SvrIP, currNode.DeviceType, currNode.DevID, currNode.SocketID, false);
                if (node != null)
                {
                    advTree1.SelectedNode = node;
                }
                else
                {
                    advTree1.SelectedIndex = 0;
                }
            }
            else
            {
                advTree1.SelectedIndex = 0;
            }
        }

        private void UpdataKbSnModel(BTS.ChlView.PanelChlView panel)
        {
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.KBHeatingAutoline && panel.GetNodeType == NodeEx.type.fixture)
            {
                if (this._miniCellWnd != null)
                {
                    if (this._miniCellWnd.AutoLinee != null)
                    {
                        var KBObjectconent = this._miniCellWnd.AutoLinee.KBObjectconent;
                    }
                }
            }
        }

        /// <summary>
        /// May be called from a worker thread; Invoke re-enters this method on the UI thread and
        /// the outer call returns at once.
        /// </summary>
        private void RefreshView()
        {
            if (this.IsDisposed)
            {
                return;
            }
            if (this.InvokeRequired && this.IsDisposed == false && this.IsHandleCreated)
            {
                this.Invoke(new DelegateRefreshView(RefreshView));
                return;
            }
            SysConfigParam.Text(_sysConfig.ViewType);
            System.Windows.Forms.Panel newView = null;
            // A view type with no case here leaves newView null, so the colour panels are still
            // toggled but the current view stays as it is.
            switch (_sysConfig.ViewType)
            {
                case SysConfigParam.View_Type.VIEWMIDDLE:
                    newView = panelViewMiddle;
                    break;
                case SysConfigParam.View_Type.VIEWSMALL:
                    newView = panelViewSmall;
                    break;
                case SysConfigParam.View_Type.VIEWLIST:
                    newView = panelViewList;
                    break;
                case SysConfigParam.View_Type.VIEW_GRADING:
                    newView = panelViewGrad;
                    break;
                case SysConfigParam.View_Type.VIEW_TEAM:
                    newView = panelViewTeam;
                    break;
            }
            // The colour legend makes sense only for the cell and list views, so it is hidden for
            // the grading and team views.
            if (_sysConfig.ViewType == SysConfigParam.View_Type.VIEWMIDDLE ||
                _sysConfig.ViewType == SysConfigParam.View_Type.VIEWSMALL ||
                _sysConfig.ViewType == SysConfigParam.View_Type.VIEWLIST)
            {
                foreach (var item in _dicColorPanel)
                {
                    item.Value.Visible = true;
                }
            }
            else
            {
                foreach (var item in _dicColorPanel)
                {
                    item.Value.Visible = false;
                }
            }
            if (newView != null)
            {
                // Choosing the view already shown does nothing, so UpdateChlView and the status
                // bar are not refreshed again.
                if (newView != _currView)
                {
                    newView.Dock = System.Windows.Forms.DockStyle.Fill;
                    newView.Visible = true;
                    if (_currView != null)
                    {
                        _currView.Visible = false;
                        // Clears the hover cell of the view being hidden so it does not keep a
                        // highlighted cell while invisible.
                        if (_currView is PanelChlView)
                        {
                            (_currView as PanelChlView).SetMouseInCell(null);
                        }
                    }
                    _currView = newView;
                    _currView.Focus();
                    UpdateChlView(false);
                    RefreshStatusBar();
                }
            }
        }
        /// <summary>
        /// Ctrl plus the mouse wheel zooms the battery cells in the middle and small views. The
        /// modifier test is an equality, so Ctrl+Shift does nothing. Each wheel event changes
        /// BatterySize by exactly one, whatever the size of Delta, and the value stays within 0 to
        /// 400.
        /// </summary>
        private void OnPanelMouseWheel(MouseEventArgs e)
        {
            if (System.Windows.Forms.Control.ModifierKeys != Keys.Control)
            {
                return;
            }
            if (_sysConfig.ViewType == SysConfigParam.View_Type.VIEWMIDDLE ||
                _sysConfig.ViewType == SysConfigParam.View_Type.VIEWSMALL)
            {
                if (e.Delta > 0)
                {
                    if (_sysConfig.BatterySize < 400)
                    {
                        _sysConfig.BatterySize++;
                    }
                }
                else
                {
                    if (_sysConfig.BatterySize > 0)
                    {
                        _sysConfig.BatterySize--;
                    }
                }
                RefreshChlView();
            }
        }
        /// <summary>
        /// Moves to the next view in the configured list and wraps around. For example, with
        /// [Middle, Small, List] and List current, the index 2+1=3 wraps to 0, giving Middle. If
        /// the current view is not in the list, IndexOf gives -1, so the first entry is chosen.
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
        private void OnSubBtnViewClick(SysConfigParam.View_Type t)
        {
            _sysConfig.ViewType = t;
            RefreshView();
        }
        /// <summary>
        /// 颜色面板
        /// </summary>
        private void InitColorPanel()
        {
            // Rebuilt from scratch on every call; entries with Show false get no panel and no key,
            // so RefreshChlColor and OnChlColorUndo act only on visible colour types.
            _dicColorPanel.Clear();

            int tabIndex = 0;
            foreach (var item in _sysConfig.sysSet.ChlColorInfo.DicChlColor)
            {
                if (item.Value.Show == false)
                {
                    continue;
                }

                PanelEx panelex = new PanelEx();
                panelex.CanvasColor = System.Drawing.SystemColors.Control;
                panelex.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
                // One shared context menu; OnChlColorUndo reads its SourceControl to find out
                // which panel was right-clicked.
                panelex.ContextMenuStrip = contextMenuStripChlColor;
                panelex.DisabledBackColor = System.Drawing.Color.Empty;
                panelex.Style.Alignment = System.Drawing.StringAlignment.Center;
                panelex.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                panelex.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBackground2;
                // Only the initial gradient end colour; RefreshChlColor sets the final colours of
                // both ends and of the text.
                panelex.Style.BackColor2.Color = item.Value.BlackColor;
                panelex.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                panelex.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
                panelex.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.MenuBarText;
                panelex.Style.GradientAngle = 90;
                panelex.TabIndex = 49;
                // The display text doubles as the key: OnChlColorUndo maps it back with
                // ChlColor.TextToType, so Text and TextToType must stay inverse.
                panelex.Text = ChlColor.Text(item.Key);
                panelex.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ChlColorPanel_MouseDown);
                _dicColorPanel[item.Key] = panelex;
                tabIndex++;
            }
        }

        /// <summary>
        /// Returns true and writes color only when the left button opened the dialog and the user
        /// pressed OK; in any other case color is left unchanged.
        /// </summary>
        private bool GetChlColor(MouseEventArgs e, ref System.Drawing.Color color)
        {
            if (e.Button != MouseButtons.Left)
            {
                return false;
            }
            ColorDialog dlg = new ColorDialog();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                color = dlg.Color;
                return true;
            }
            return false;
        }

        /// <summary>
        /// An Empty BlackColor means no custom colour: the default background and black text are
        /// used, and any stored ForeColor is ignored. Each panel key was taken from DicChlColor in
        /// InitColorPanel, so the indexer finds it as long as that dictionary has not lost the key
        /// since then.
        /// </summary>
        private void RefreshChlColor()
        {
            foreach (var item in _dicColorPanel)
            {
                if (_sysConfig.sysSet.ChlColorInfo.DicChlColor[item.Key].BlackColor.IsEmpty)
                {
                    item.Value.Style.BackColor1.Color = ChlColor.ChlColorItem.DefaultBlackColor;
                    item.Value.Style.BackColor2.Color = ChlColor.ChlColorItem.DefaultBlackColor;
                    item.Value.Style.ForeColor.Color = System.Drawing.Color.Black;
                }
                else
                {
                    item.Value.Style.BackColor1.Color = _sysConfig.sysSet.ChlColorInfo.DicChlColor[item.Key].BlackColor;
                    item.Value.Style.BackColor2.Color = _sysConfig.sysSet.ChlColorInfo.DicChlColor[item.Key].BlackColor;
                    item.Value.Style.ForeColor.Color = _sysConfig.sysSet.ChlColorInfo.DicChlColor[item.Key].ForeColor;
                }
            }
        }
        /// <summary>
        /// Resets only the background of the colour type whose panel was right-clicked and leaves
        /// ForeColor as it is. RefreshChlColor then draws the defaults, and the change is saved.
        /// </summary>
        private void OnChlColorUndo()
        {

            PanelEx sourcePanel = contextMenuStripChlColor.SourceControl as PanelEx;
            if (sourcePanel == null)
            {
                return;
            }
            ChlColor.type t = ChlColor.TextToType(sourcePanel.Text);

            // Guards against text that maps to a type with no panel, such as a type that is now
            // hidden.
            if (!_dicColorPanel.ContainsKey(t))
            {
                return;
            }

            _sysConfig.sysSet.ChlColorInfo.DicChlColor[t].BlackColor = System.Drawing.Color.Empty;
            RefreshChlColor();
            SaveConfig();
        }
        /// <summary>
        /// Runs only with a connected client that has a logged-in user. ApplyToAllDev is read back
        /// and saved whatever result the dialog returns.
        /// </summary>
        private void OnPrtSetClick()
        {
            if (_currentClient == null || _currentClient.Connected == false || _currentClient.IsUserLogin == false)
            {
                return;
            }
            AtlPrtWnd wnd = new AtlPrtWnd(_currentClient, _sysConfig);
            wnd.PwdWhenSave = _sysConfig.sysSet.IsNeedPwdCheckWhenSavePrt;
            if (_currNode != null)//选择了树控件 树控件存在
            {
                // The dialog receives the selected node's combined device uid (type and id) as a
                // string.
                wnd.DevID = ValueValidate.MakeDevUid((Byte)_currNode.DeviceType, _currNode.DevID).ToString();
            }
            wnd.ApplyToAllDev = _sysConfig.AtlPrtApplyToAll;
            wnd.ListFormFlows.AddRange(_sysConfig.ListFormFlow);
            wnd.ListCapFlows.AddRange(_sysConfig.ListCapFlow);
            wnd.StartMode = _sysConfig.sysSet.StartModee;
            // In auto-line modes the config comes from whichever mini-cell window exists, and
            // neither is set when there is none; in other modes a fresh default auto-line config
            // is passed.
            if (SystemSet.IsAutoLineStartMode(_sysConfig.sysSet.StartModee))
            {
                if (_miniCellWnd != null)
                {
                    wnd.autoLineConfig = _miniCellWnd.AutoLineConfig;
                }
                else if (_MiniCellPlusWnd != null)
                {
                    wnd.autolineConfigPlus = AutoLineLogistics.Static.ConfigVariable.Instance.ConfigPlus;
                }
            }
            else
            {
                wnd.autoLineConfig = new AutoLine.AutoLineSysConfig();
            }
            wnd.ShowDialog();
            _sysConfig.AtlPrtApplyToAll = wnd.ApplyToAllDev;
            SaveConfig();
        }
        /// <summary>
        /// The dialog works on its own lists filled from the config; the four config lists are
        /// replaced only on OK, so Cancel leaves them untouched.
        /// </summary>
        private void OnFlowSetClick()
        {
            AtlFlowSet wnd = new AtlFlowSet(_sysConfig.sysSet.StartModee);
            wnd.ListFormFlow.AddRange(_sysConfig.ListFormFlow);
            wnd.ListCapFlow.AddRange(_sysConfig.ListCapFlow);
            wnd.ListFormNewFlow.AddRange(_sysConfig.ListFormNewFlow);
            wnd.ListCapNewFlow.AddRange(_sysConfig.ListCapNewFlow);
            if (wnd.ShowDialog() == DialogResult.OK)
            {
                _sysConfig.ListFormFlow.Clear();
                _sysConfig.ListFormFlow.AddRange(wnd.ListFormFlow);
                _sysConfig.ListCapFlow.Clear();
                _sysConfig.ListCapFlow.AddRange(wnd.ListCapFlow);
                _sysConfig.ListFormNewFlow.Clear();
                _sysConfig.ListFormNewFlow.AddRange(wnd.ListFormNewFlow);
                _sysConfig.ListCapNewFlow.Clear();
                _sysConfig.ListCapNewFlow.AddRange(wnd.ListCapNewFlow);
                SaveConfig();
            }
        }
        /// <summary>
        /// 展示系统设置界面
        /// </summary>
        private void OnSystemSetting()
        {
            // 1、克隆一份系统设置，用于判断改变了那些项目
            SystemSet curSysSetTemp = Common.Serializer.CloneObject<SystemSet>(_sysConfig.sysSet); //克隆当前对象

            // _.0、创建系统设置窗口
            ConfigWnd wnd = new ConfigWnd(_currentClient, _sysConfig);
            // The registry object is handed to the dialog before it is shown.
            wnd.BtsRegedit = _btsRegedit;

            //_.1、保存一份被修改选项
            SystemSet.StartMode oldStartMode = _sysConfig.sysSet.StartModee;
            // The tree is rebuilt afterwards only if one of these two flags differs.
            bool ShowDevType = _sysConfig.sysSet.ShowDevType;
            bool HideRealDevID = _sysConfig.sysSet.HideRealDevID;
            string fileName = Common.BTS.ConfigDir() + "\\SysConfigParam.iconf";
            string oldConfig = string.Empty;
            if (File.Exists(fileName))
            {
                oldConfig = File.ReadAllText(fileName, System.Text.Encoding.Default);
            }
            // Modal; all refresh work below runs only when the result is OK.
            var result = wnd.ShowDialog();
            if (result == DialogResult.OK)
            {
                if (_exportLgWnd != null)
                {
                    _exportLgWnd.RefreshRootDir();
                }
                // Saved first, so the difference logged below matches what was written.
                SaveConfig();

                //2、系统配置方法改变后，保存改变了的配置项目
                SysSet.SysSetChangeInfo changeInfo = new SysSet.SysSetChangeInfo();
                List<SysSet.SysChangeInfo> listSysChangeInfo = new List<SysSet.SysChangeInfo>();
                // The snapshot taken before the dialog is compared with the live settings. The
                // resulting change list is serialised to JSON and logged under the dialog's user.
                curSysSetTemp.FindDifference(_sysConfig.sysSet, ref listSysChangeInfo);
                changeInfo.listSysChangeInfo = listSysChangeInfo;
                string content = Newtonsoft.Json.JsonConvert.SerializeObject(changeInfo);
                Common.LogAction.WriteLine(LogAction.LogType.SYS_CONFIG_CHANGED, wnd.User, content);

                // Must run after SaveConfig: it compares the start mode from before the dialog
                // with the new one.
                Restart(oldStartMode);
                if (ShowDevType != _sysConfig.sysSet.ShowDevType ||
                    HideRealDevID != _sysConfig.sysSet.HideRealDevID)
                {
                    RefreshDevType();
                }
                // Colour panels are recreated before they are recoloured, because the set of
                // visible colour types may have changed.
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

                // Every connected client gets the new curve time, narrowed to int.
                foreach (var item in _dicClient)
                {
                    item.Value.RtCurveTime = (int)_sysConfig.sysSet.CurveTime;
                }

            }
        }
        /// <summary>
        /// Does nothing if the start mode is unchanged, the user declines, or an open mini-cell
        /// window refuses disposal. Otherwise it clears upgrades, stops the pipe listener thread,
        /// closes every pipe server and sets _isRestart. Nothing here restarts the process itself.
        /// </summary>
        private void Restart(SystemSet.StartMode startMode)
        {
            if (startMode == _sysConfig.sysSet.StartModee)
            {
                return;
            }
            if (MessageBox.Show(Common.Resource.Resource.startModeChanged, Common.Resource.Resource.ask,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            if (_miniCellWnd != null)
            {
                if (_miniCellWnd.AllowDispose() == false)
                {
                    return;
                }
                _miniCellWnd.ClearUpgrade();
            }
            else if (_MiniCellPlusWnd != null)
            {
                if (_MiniCellPlusWnd.AllowDispose() == false)
                {
                    return;
                }
                _MiniCellPlusWnd.ClearUpgrade();
            }

            if (_threadPipeListen != null && _threadPipeListen.IsAlive)
            {
                _threadPipeListen.Abort();
                _threadPipeListen = null;
            }
            // Each server stream is closed, but the list itself is not cleared here.
            foreach (NamedPipeServerStream item in _listPiepServer)
            {
                item.Close();
            }
            Thread.Sleep(100);
            _isRestart = true;
            LogFile.LogHit("启动模式更改，自动重启客户端");
        }
        AutoLine.AutoLine gi() { return  _miniCellWnd.AutoLinee; }
    }

    /// <summary>
    /// A form whose DefWndProc hands each message to Parent.OnWndProc before the default
    /// processing. Exceptions from either step are logged and not rethrown, so they do not leave
    /// the message loop.
    /// </summary>
    public class MainUcWndProc : Form
    {
        public MainUc Parent { get; set; }
        protected override void DefWndProc(ref Message m)
        {
            try
            {
                if (Parent != null)
                {
                    // Parent sees the message first and gets it by ref, so any change it makes to
                    // m reaches base.DefWndProc.
                    Parent.OnWndProc(ref m);
                }
                base.DefWndProc(ref m);
            }
            catch (Exception e)
            {
                LogFile.LogErr(e.ToString());
            }
        }
    }
}
