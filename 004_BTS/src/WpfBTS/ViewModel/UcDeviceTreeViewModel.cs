/*
 * Backs the device tree panel by holding the server and device nodes, offering one command per
 * context-menu action, and refreshing device status on a timer. Each command reads SelectedNode,
 * finds the matching network Client in RuntimeData by server IP and port, and then sends a request
 * or opens a dialog. When the selection changes, every command property is raised again, so
 * bindings fetch a fresh command and ask again whether it can run. TimerRefresh toggles a blink
 * phase and posts a pass to the UI thread. That pass reorders each online server's children and
 * works out each online device's status from its channels. Zwj upgrades receive StartUpTFTP as a
 * callback, which starts one TFTP server on port 69 that serves files from the upgrade temp
 * directory.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using System.Resources;

using Infrastructure.Core;
using static WpfControl.Controls.LimitTextBox;

using Network;
using Common;
using WpfControl;
using WpfControl.Utils;
using System.IO;
using WpfBTS.View;
using System.Collections.Concurrent;
using System.Windows.Controls;
using WpfCommon;
using WpfCommon.Models;
using Infrastructure.Utils;
using WpfBTS.ViewModel;
using Upgrade;

namespace WpfBTS.ViewModel
{
    /// <summary>
    /// Implements INotifyPropertyChanged directly. Every notification goes through
    /// RaisePropertyChanged, which takes the property name from a lambda, so renaming a property
    /// keeps its notifications in step.
    /// </summary>
    public class UcDeviceTreeViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised after SelectedNode has changed and all its notifications have gone out. It
        /// carries the new node, which may be null.
        /// </summary>
        public event Action<DeviceTreeNode> SelectedNodeChanged;
        /// <summary>
        /// Raised by AddServerCmd with the new server's SvrIP string after it has been added to the
        /// configuration and before the configuration is saved.
        /// </summary>
        public event Action<string> AddSvrAction;
        public UcDeviceTreeViewModel()
        {
        }
        /// <summary>
        /// Top-level server nodes; each device node sits in a server node's Children. Commands find
        /// a server node by matching both SvrIP and Port.
        /// </summary>
        public ThreadSafeObservableCollection<DeviceTreeNode> TreeNodes
        {
            get
            {
                return _treeNodes;
            }

            set
            {
                // Compares the collection object itself, so adding or removing items inside the
                // same collection never passes through this setter.
                if (Equals(TreeNodes, value))
                {
                    return;
                }

                _treeNodes = value;
                // Command properties build a new RelayCommand on every get. Raising their names
                // makes bindings take a fresh command whose CanExecute sees the new collection;
                // for example, DeleteServerCmd depends on TreeNodes.Count.
                this.RaisePropertyChanged(() => this.DeleteServerCmd);
                this.RaisePropertyChanged(() => this.AlterServerRemarkCmd);
                this.RaisePropertyChanged(() => this.DeleteNodeCmd);
                this.RaisePropertyChanged(() => this.DelAllOfflineDevCmd);
                this.RaisePropertyChanged(() => this.AlterDevRemarkCmd);
                this.RaisePropertyChanged(() => this.TreeNodes);
            }
        }

        /// <summary>
        /// Node currently selected in the tree, or null when nothing is selected. Most commands
        /// check for null before reading it.
        /// </summary>
        public DeviceTreeNode SelectedNode
        {
            get
            {
                return this._selectedNode;
            }

            set
            {
                if (Equals(this._selectedNode, value))
                {
                    return;
                }

                this._selectedNode = value;
                // Every command that depends on the selection is raised here so menu items are
                // checked against the new node. A command added later that reads SelectedNode
                // needs its own line in this list to refresh.
                this.RaisePropertyChanged(() => this.AddServerCmd);
                this.RaisePropertyChanged(() => this.DeleteServerCmd);
                this.RaisePropertyChanged(() => this.AlterServerRemarkCmd);
                this.RaisePropertyChanged(() => this.DeleteNodeCmd);
                this.RaisePropertyChanged(() => this.DelAllOfflineDevCmd);
                this.RaisePropertyChanged(() => this.AlterDevRemarkCmd);
                this.RaisePropertyChanged(() => this.UpgradeZwjCmd);
                this.RaisePropertyChanged(() => this.UpgradeZwj8XCmd);
                this.RaisePropertyChanged(() => this.RebootZwjCmd);
                this.RaisePropertyChanged(() => this.UpgradeXwjCmd);
                this.RaisePropertyChanged(() => this.SetZwjAndXwjCmd);
                this.RaisePropertyChanged(() => this.FreeAlarmCmd);
                this.RaisePropertyChanged(() => this.VersionInfoCmd);
                this.RaisePropertyChanged(() => this.DevRepairCmd);
                this.RaisePropertyChanged(() => this.ContextMenuOpenCmd);
                this.RaisePropertyChanged(() => this.SelectedNode);
                SelectedNodeChanged?.Invoke(value);//通知窗口树控件更改选中状态
            }
        }
        /// <summary>
        /// Blink phase for devices whose upgrade failed. RefreshDevNodeStatus flips it on every
        /// tick, so such nodes flicker on alternate ticks.
        /// </summary>
        private bool IsRefreshBeep
        {
            get
            {
                return this.isRefreshBeep;
            }

            set
            {
                if (this.isRefreshBeep == value)
                {
                    return;
                }

                this.isRefreshBeep = value;
                this.RaisePropertyChanged(() => this.IsRefreshBeep);
            }
        }
        private bool isMenuUpgradeZwj8xVisible;
        /// <summary>
        /// Controls whether the upgrade-to-8X menu item is visible. Only ContextMenuOpenCmd sets
        /// it, each time the menu opens.
        /// </summary>
        public bool IsMenuUpgradeZwj8xVisible
        {
            get
            {
                return this.isMenuUpgradeZwj8xVisible;
            }

            set
            {
                if (this.isMenuUpgradeZwj8xVisible == value)
                {
                    return;
                }

                this.isMenuUpgradeZwj8xVisible = value;
                this.RaisePropertyChanged(() => this.IsMenuUpgradeZwj8xVisible);
            }
        }
        private DeviceTreeNode _selectedNode;
        /// <summary>
        /// Starts as an empty collection, so TreeNodes is non-null unless a caller assigns null.
        /// </summary>
        private ThreadSafeObservableCollection<DeviceTreeNode> _treeNodes = new ThreadSafeObservableCollection<DeviceTreeNode>();
        private bool isRefreshBeep;
        /// <summary>
        /// Add-server dialog. The dialog receives the configured server list. On OK, the entry is
        /// refused with a warning when a client in RuntimeData.Clients already has the same IP and
        /// port. Otherwise the server string goes into AllSvrList and its remark into DicSvrRemark,
        /// AddSvrAction is raised, and the configuration is saved.
        /// </summary>
        public ICommand AddServerCmd => new RelayCommand(
        () =>
         {
             WinAddServer win = new WinAddServer();
             win.ListSvr = RuntimeData.SysConfig.AllSvrList;
             var r = win.ShowDialog();
             // ShowDialog returns a nullable bool; only an explicit true, meaning OK, continues.
             if (r.HasValue && r.Value)
             {
                 if (RuntimeData.Clients.Count(item => item.SvrIP == win.IP && item.Port == win.Port) > 0)
                 {
                     MessageBoxEx.ShowWarning(string.Format(Common.Resource.Resource1.exist ?? "", Common.Resource.Resource.service + win.IP), Common.Resource.Resource.warning, null);
                     return;
                 }
                 RuntimeData.SysConfig.AllSvrList.Add(win.SvrIP);
                 RuntimeData.SysConfig.DicSvrRemark[win.SvrIP] = win.Remarks;
                 this.AddSvrAction?.Invoke(win.SvrIP);//通知add客户端连接服务器
                 WpfCommon.SysconfigInit.SaveConfig();
             }
         },
         () =>
         {
             // Enabled only while a server node is selected, although the dialog itself does not
             // read the selection.
             if (this.SelectedNode == null || this.SelectedNode.NodeType != DeviceTreeNodeType.Server)
             {
                 return false;
             }

             return true;
         });

        /// <summary>
        /// Removes the selected server from configuration, tree and live connections, then logs and
        /// saves. Configuration entries are keyed by SvrIPPort, while the client dictionaries are
        /// keyed by SvrIP alone.
        /// </summary>
        public ICommand DeleteServerCmd => new RelayCommand(
         () =>
         {
             if (this.SelectedNode != null && this.SelectedNode.NodeType == DeviceTreeNodeType.Server)
             {
                 // Held in a local so every removal step acts on the node that was selected when
                 // the command ran.
                 DeviceTreeNode node = this.SelectedNode;
                 //刷新配置文件
                 if (RuntimeData.SysConfig.AllSvrList != null && RuntimeData.SysConfig.AllSvrList.Contains(node.SvrIPPort))
                 {
                     RuntimeData.SysConfig.AllSvrList.Remove(node.SvrIPPort);
                 }
                 if (RuntimeData.SysConfig.DicSvrRemark != null && RuntimeData.SysConfig.DicSvrRemark.ContainsKey(node.SvrIPPort))
                 {
                     RuntimeData.SysConfig.DicSvrRemark.Remove(node.SvrIPPort);
                 }
                 // 树中移除该服务器
                 if (this.TreeNodes.Contains(node))
                 {
                     this.TreeNodes.Remove(node);
                 }
                 //客户端集合移除
                 if (node.Is9s)
                 {
                     // 9s servers live in Clients9 and ClientsDic9, all others in Clients and
                     // ClientsDic; the node's Is9s flag picks which pair is cleaned up.
                     if (RuntimeData.Clients9 != null && RuntimeData.Clients9.Count > 0)
                     {
                         var deleteClient = RuntimeData.Clients9.Where(p => p.SvrIP.Equals(node.SvrIP) && p.Port.Equals(node.Port)).FirstOrDefault();
                         if (deleteClient != null)
                         {
                             RuntimeData.Clients9.Remove(deleteClient);
                             // Only the first client matching both IP and port is removed from the
                             // collection, and it is then disposed.
                             deleteClient.Dispose();
                         }
                     }
                     RuntimeData.ClientsDic9.Remove(node.SvrIP);
                 }
                 else
                 {
                     if (RuntimeData.Clients != null && RuntimeData.Clients.Count > 0)
                     {
                         var deleteClient = RuntimeData.Clients.Where(p => p.SvrIP.Equals(node.SvrIP) && p.Port.Equals(node.Port)).FirstOrDefault();
                         if (deleteClient != null)
                         {
                             RuntimeData.Clients.Remove(deleteClient);
                             deleteClient.Dispose();
                         }
                     }
                     RuntimeData.ClientsDic.Remove(node.SvrIP);
                 }

                 //日志
                 string strUserName = "";
                 // The user name for the log comes from the current client and stays empty when
                 // CurrClient is not a Client.
                 Client user = RuntimeData.CurrClient as Client;
                 if (user != null)
                 {
                     strUserName = user.UserInfo.UserStr;
                 }
                 LogAction.WriteLine(LogAction.LogType.REMOVE_SERVER, strUserName, node.SvrIPPort);
                 WpfCommon.SysconfigInit.SaveConfig();
             }
         },
         () =>
         {
             if (this.SelectedNode == null || this.SelectedNode.NodeType != DeviceTreeNodeType.Server)
             {
                 return false;
             }

             // With one server left, deletion is disabled. For example, a TreeNodes.Count of 2
             // allows deletion and a count of 1 does not.
             if (this.TreeNodes.Count > 1)//保留最后一个
             {
                 return true;
             }

             return false;
         });

        /// <summary>
        /// Edits the selected server's remark in a text dialog. The new text is written to the tree
        /// node and to DicSvrRemark under SvrIPPort. No CanExecute delegate is passed, so enabling
        /// is left to RelayCommand.
        /// </summary>
        public ICommand AlterServerRemarkCmd => new RelayCommand(
            () =>
            {
                if (SelectedNode.NodeType != DeviceTreeNodeType.Server)
                {
                    return;
                }

                // IP and port are captured before the dialog opens, and the node is looked up
                // again afterwards by those values.
                string svrIp = SelectedNode.SvrIP;
                string port = SelectedNode.Port;

                BTSBusinessControls.Views.WinTextEdit win = new BTSBusinessControls.Views.WinTextEdit(Common.Resource.Resource.modifyRemark, Common.Resource.Resource.remark);
                win.Value = SelectedNode.RemarkName;
                win.SetLimit(InputType.All, true, double.MaxValue, double.MinValue, 100, "");
                var r = win.ShowDialog();
                if (r.HasValue && r.Value)
                {
                    //修改服务器备注
                    string remark = win.Value;
                    DeviceTreeNode node = this.TreeNodes.Where(n => n.SvrIP == svrIp && n.Port == port).FirstOrDefault();
                    if (node != null)
                    {
                        node.RemarkName = remark;
                        RuntimeData.SysConfig.DicSvrRemark[node.SvrIPPort] = remark;
                    }
                }

            },
            null);

        /// <summary>
        /// Delegates to the two named methods near the end of the class, which act on SelectedNode.
        /// </summary>
        public ICommand DeleteNodeCmd => new RelayCommand<DeviceTreeNode>(UcDeviceTreeViewModel_DeleteNodeCmd, UcDeviceTreeViewModel_DeleteNodeCmdIsEnabled);

        /// <summary>
        /// Deletes every offline device under the selected device's server. A child counts as
        /// offline when IsOnline is false or its status is Offline. Each such child is reported to
        /// the server with SendDelOfflineDev and removed from the tree.
        /// </summary>
        public ICommand DelAllOfflineDevCmd => new RelayCommand(
        () =>
        {
            if (this.SelectedNode == null || this.SelectedNode.NodeType != DeviceTreeNodeType.DevType)
            {
                return;
            }

            // Only RuntimeData.Clients is searched, which fits CanExecute excluding 9S device
            // types.
            Client client = RuntimeData.Clients.Where(c => c.SvrIP == SelectedNode.SvrIP && c.Port == SelectedNode.Port).FirstOrDefault();
            if (client == null)
            {
                return;
            }

            string svrIp = SelectedNode.SvrIP;
            string svrPort = SelectedNode.Port;
            ushort devId = SelectedNode.DevID;
            DevType.type devType = SelectedNode.DevType;
            //刷新树
            DeviceTreeNode node = this.TreeNodes.Where(n => n.SvrIP == svrIp && n.Port == svrPort).FirstOrDefault();
            if (node != null)
            {
                // Offline children are gathered first and removed in a second loop, because
                // removing from Children while enumerating it would throw.
                List<DeviceTreeNode> listRemove = new List<DeviceTreeNode>();
                foreach (var nodeDev in node.Children)
                {
                    if (!nodeDev.IsOnline || nodeDev.StatusType == DeviceTreeNodeStatusType.Offline)
                    {
                        listRemove.Add(nodeDev);
                        continue;
                    }
                }

                //删除前台树节点信息
                foreach (var item in listRemove)
                {
                    client.SendDelOfflineDev(item.DevType, item.DevID);
                    node.Children.Remove(item);

                }
            }
        },
        () =>
        {
            // Enabled only for a device node of known type that is not 9S. The selected device's
            // own online state does not matter here.
            if (this.SelectedNode == null || this.SelectedNode.NodeType != DeviceTreeNodeType.DevType)
            {
                return false;
            }

            if (SelectedNode.DevType == DevType.type.UNKNOWN)
            {
                return false;
            }

            if (DevType.Is9S(SelectedNode.DevType))
            {
                return false;
            }

            return true;
        });

        /// <summary>
        /// Edits a device's remark. The dialog starts from the node's current remark. On OK, the
        /// device node under its server is updated and the remark dictionary entry is created or
        /// overwritten.
        /// </summary>
        public ICommand AlterDevRemarkCmd => new RelayCommand(
            () =>
            {
                if (this.SelectedNode.NodeType != DeviceTreeNodeType.DevType)
                {
                    return;
                }

                string svrIp = SelectedNode.SvrIP;
                string svrPort = SelectedNode.Port;
                ushort devId = SelectedNode.DevID;
                DevType.type devType = SelectedNode.DevType;
                //备注字典key
                string key = string.Format("{0}_{1}_{2}", svrIp, devType, devId);
                BTSBusinessControls.Views.WinTextEdit win = new BTSBusinessControls.Views.WinTextEdit(Common.Resource.Resource.modifyRemark, Common.Resource.Resource.remark);
                win.Value = SelectedNode.RemarkName;
                var r = win.ShowDialog();
                if (r.HasValue && r.Value)
                {
                    string remark = win.Value;

                    //刷新树
                    DeviceTreeNode node = this.TreeNodes.Where(n => n.SvrIP == svrIp && n.Port == svrPort).FirstOrDefault();
                    if (node != null)
                    {
                        // The device is matched within its server node's children by SvrIP, DevID
                        // and DevType. If no node matches, only the stored remark changes.
                        DeviceTreeNode nodeDev = node.Children.Where(n => n.SvrIP == svrIp && n.DevID == devId && n.DevType == devType).FirstOrDefault();
                        if (nodeDev != null)
                        {
                            nodeDev.RemarkName = remark;
                        }
                    }

                    //刷新配置文件
                    RuntimeData.SysConfig.DicDevRemark[key] = remark;
                }

            },
            () =>
            {
                if (this.SelectedNode == null || this.SelectedNode.NodeType != DeviceTreeNodeType.DevType)
                {
                    return false;
                }

                return true;
            });

        /// <summary>
        /// Opens the Zwj upgrade dialog for one online device. The view model gets the client, the
        /// device type and a one-element ID list, then the server IP, the TFTP start callback and
        /// the user name. Init runs after these are set and before the view model becomes the
        /// window's DataContext.
        /// </summary>
        public ICommand UpgradeZwjCmd => new RelayCommand(
            () =>
            {
                if (this.SelectedNode == null || this.SelectedNode.NodeType != DeviceTreeNodeType.DevType || !this.SelectedNode.IsOnline)
                {
                    return;
                }

                Client client = RuntimeData.Clients.Where(c => c.SvrIP == SelectedNode.SvrIP && c.Port == SelectedNode.Port).FirstOrDefault();
                if (client == null)
                {
                    return;
                }

                string svrIp = SelectedNode.SvrIP;
                ushort devId = SelectedNode.DevID;
                DevType.type devType = SelectedNode.DevType;
                string strUserName = client.UserInfo.UserStr;
                WinZwjUpdate win = new WinZwjUpdate();
                WinZwjUpdateViewModel vm = new WinZwjUpdateViewModel(client, devType, new List<ushort>() { devId });
                vm.Upgrade.SvrIP = svrIp;
                // Passes the method group rather than calling it, which leaves starting the TFTP
                // server to the upgrade code.
                vm.Upgrade._StartUpFTP = this.StartUpTFTP;
                vm.Upgrade.User = strUserName;
                vm.Init();
                win.DataContext = vm;
                win.ShowDialog();
            },
            () =>
            {
                // Disabled for unknown, offline or 9S devices.
                if (this.SelectedNode == null || this.SelectedNode.NodeType != DeviceTreeNodeType.DevType || SelectedNode.DevType == DevType.type.UNKNOWN)
                {
                    return false;
                }

                if (!this.SelectedNode.IsOnline)
                {
                    return false;
                }

                if (DevType.Is9S(SelectedNode.DevType))
                {
                    return false;
                }

                return true;
            });

        /// <summary>
        /// Same dialog flow as UpgradeZwjCmd, but the upgrade is marked as type _8X with BTS8000 as
        /// the new device type.
        /// </summary>
        public ICommand UpgradeZwj8XCmd => new RelayCommand(
            () =>
            {
                if (this.SelectedNode == null || this.SelectedNode.NodeType != DeviceTreeNodeType.DevType || !this.SelectedNode.IsOnline)
                {
                    return;
                }

                Client client = RuntimeData.Clients.Where(c => c.SvrIP == SelectedNode.SvrIP && c.Port == SelectedNode.Port).FirstOrDefault();
                if (client == null)
                {
                    return;
                }
                string strUserName = client.UserInfo.UserStr;
                // Outside the debug mode reported by TestSimuIni, CurrUserName is used instead of
                // UserInfo.UserStr.
                if (!TestSimuIni.IsBTSClientDebug())
                {
                    strUserName = client.CurrUserName;
                }
                string svrIp = SelectedNode.SvrIP;
                ushort devId = SelectedNode.DevID;
                DevType.type devType = SelectedNode.DevType;

                WinZwjUpdate win = new WinZwjUpdate();
                WinZwjUpdateViewModel vm = new WinZwjUpdateViewModel(client, devType, new List<ushort>() { devId });
                vm.Upgrade.SvrIP = svrIp;
                vm.Upgrade._StartUpFTP = this.StartUpTFTP;
                vm.Upgrade.User = strUserName;
                vm.Upgrade.Typee = ZwjUpgrade.Type._8X;
                vm.Upgrade.NewDevType = DevType.type.BTS8000;
                vm.Init();
                win.DataContext = vm;
                win.ShowDialog();
            },
            () =>
            {
                if (this.SelectedNode == null || this.SelectedNode.NodeType != DeviceTreeNodeType.DevType || SelectedNode.DevType == DevType.type.UNKNOWN)
                {
                    return false;
                }

                if (!this.SelectedNode.IsOnline)
                {
                    return false;
                }

                if (DevType.Is9S(SelectedNode.DevType))
                {
                    return false;
                }

                // && binds tighter than ||, so this reads as (PLUS4000 and ZwjVer starts with
                // "4S_2") or PLUS4000_4S or PLUS4000_8S. IndexOf(...) == 0 acts as a starts-with
                // test: "4S_2.1" passes, while "V4S_2" does not.
                if (SelectedNode.DevType == DevType.type.PLUS4000 && SelectedNode.ZwjVer.IndexOf("4S_2") == 0 || SelectedNode.DevType == DevType.type.PLUS4000_4S || SelectedNode.DevType == DevType.type.PLUS4000_8S)
                {
                    // Even for a qualifying model, both the TestSimuIni switch and the owning
                    // client's AllowUpgrade8X flag must allow it. A missing client disables the
                    // command.
                    if (TestSimuIni.EnableUpgradeTo8X())
                    {
                        Client client = RuntimeData.Clients.Where(c => c.SvrIP == SelectedNode.SvrIP && c.Port == SelectedNode.Port).FirstOrDefault();
                        if (client == null)
                        {
                            return false;
                        }

                        if (client.AllowUpgrade8X)
                        {
                            return true;
                        }
                        return false;
                    }

                    return false;
                }

                return false;
            });

        /// <summary>
        /// Sends a Zwj restart request for the selected device through the owning server's client;
        /// nothing is shown locally.
        /// </summary>
        public ICommand RebootZwjCmd => new RelayCommand(
            () =>
            {
                if (this.SelectedNode == null || this.SelectedNode.NodeType != DeviceTreeNodeType.DevType)
                {
                    return;
                }

                Client client = RuntimeData.Clients.Where(c => c.SvrIP == SelectedNode.SvrIP && c.Port == SelectedNode.Port).FirstOrDefault();
                if (client == null)
                {
                    return;
                }

                string svrIp = SelectedNode.SvrIP;
                ushort devId = SelectedNode.DevID;
                DevType.type devType = SelectedNode.DevType;
                client.SendRestartZwj(devType, devId);
            },
            () =>
            {
                // Requires an online, non-9S device node; unlike the upgrade commands, UNKNOWN
                // type is not excluded here.
                if (this.SelectedNode == null || this.SelectedNode.NodeType != DeviceTreeNodeType.DevType)
                {
                    return false;
                }

                if (!this.SelectedNode.IsOnline)
                {
                    return false;
                }

                if (DevType.Is9S(SelectedNode.DevType))
                {
                    return false;
                }

                return true;
            });

        /// <summary>
        /// Opens the Xwj upgrade dialog for the selected device. The server IP and user name are
        /// passed to its view model before it becomes the DataContext.
        /// </summary>
        public ICommand UpgradeXwjCmd => new RelayCommand(
            () =>
            {
                if (this.SelectedNode == null || this.SelectedNode.NodeType != DeviceTreeNodeType.DevType || !this.SelectedNode.IsOnline)
                {
                    return;
                }

                Client client = RuntimeData.Clients.Where(c => c.SvrIP == SelectedNode.SvrIP && c.Port == SelectedNode.Port).FirstOrDefault();
                if (client == null)
                {
                    return;
                }

                string svrIp = SelectedNode.SvrIP;
                ushort devId = SelectedNode.DevID;
                DevType.type devType = SelectedNode.DevType;
                string strUserName = client.UserInfo.UserStr;
                WinXwjUpdate win = new WinXwjUpdate();
                WinXwjUpdateViewModel vm = new WinXwjUpdateViewModel(client, devType, new List<ushort>() { devId });
                vm.ServerIP = svrIp;
                vm.Upgrade.User = strUserName;
                win.DataContext = vm;
                win.ShowDialog();
            },
            () =>
            {
                if (this.SelectedNode == null || this.SelectedNode.NodeType != DeviceTreeNodeType.DevType)
                {
                    return false;
                }

                if (!this.SelectedNode.IsOnline)
                {
                    return false;
                }

                if (DevType.Is9S(SelectedNode.DevType))
                {
                    return false;
                }

                return true;
            });

        /// <summary>
        /// Opens WinSetShowZwjXwj for the selected device's type and ID together with its owning
        /// client.
        /// </summary>
        public ICommand SetZwjAndXwjCmd => new RelayCommand(
            () =>
            {
                if (this.SelectedNode == null || this.SelectedNode.NodeType != DeviceTreeNodeType.DevType)
                {
                    return;
                }

                Client client = RuntimeData.Clients.Where(c => c.SvrIP == SelectedNode.SvrIP && c.Port == SelectedNode.Port).FirstOrDefault();
                if (client == null)
                {
                    return;
                }

                string svrIp = SelectedNode.SvrIP;
                ushort devId = SelectedNode.DevID;
                WinSetShowZwjXwj win = new WinSetShowZwjXwj(SelectedNode.DevType, devId, client);
                win.ShowDialog();
            },
            () =>
            {
                if (this.SelectedNode == null || this.SelectedNode.NodeType != DeviceTreeNodeType.DevType)
                {
                    return false;
                }

                if (SelectedNode.DevType == DevType.type.UNKNOWN)
                {
                    return false;
                }

                if (!this.SelectedNode.IsOnline)
                {
                    return false;
                }

                if (DevType.Is9S(SelectedNode.DevType))
                {
                    return false;
                }

                return true;
            });

        /// <summary>
        /// Clears a device's alarm. The client is looked up first in Clients and then in Clients9,
        /// so unlike most commands this one also serves 9S devices, and its CanExecute does not
        /// exclude them.
        /// </summary>
        public ICommand FreeAlarmCmd => new RelayCommand(
            () =>
            {
                //解除报警
                if (this.SelectedNode == null || this.SelectedNode.NodeType != DeviceTreeNodeType.DevType)
                {
                    return;
                }

                IClient client = RuntimeData.Clients.Where(c => c.SvrIP == SelectedNode.SvrIP && c.Port == SelectedNode.Port).FirstOrDefault();
                if (client == null)
                {
                    client = RuntimeData.Clients9.Where(c => c.SvrIP == SelectedNode.SvrIP && c.Port == SelectedNode.Port).FirstOrDefault();
                }

                if (client == null)
                {
                    return;
                }

                string svrIp = SelectedNode.SvrIP;
                ushort devId = SelectedNode.DevID;
                DevType.type devType = SelectedNode.DevType;
                // Plus devices get SendSetAlarmPlus with the device's channel list, called through
                // the Client type. All other types send SendGetAlarm with enable set to true and
                // an empty channel list.
                List<Channel> list = client.LookForChls(devType, devId);
                if (DevType.IsPlus(devType))
                {
                    (client as Client).SendSetAlarmPlus(list);
                }
                else if (DevType.Is9S(devType))
                {
                    client.SendGetAlarm(devType, devId, enable: true, new List<Channel>());
                }
                else
                {
                    client.SendGetAlarm(devType, devId, enable: true, new List<Channel>());
                }
            },
            () =>
            {
                if (this.SelectedNode == null || this.SelectedNode.NodeType != DeviceTreeNodeType.DevType)
                {
                    return false;
                }

                if (!this.SelectedNode.IsOnline)//离线不支持
                {
                    return false;
                }

                return true;
            });

        /// <summary>
        /// Shows the version window for the device's channels, as returned by LookForChls on the
        /// owning client.
        /// </summary>
        public ICommand VersionInfoCmd => new RelayCommand(
            () =>
            {
                //查看版本信息
                if (this.SelectedNode == null || this.SelectedNode.NodeType != DeviceTreeNodeType.DevType)
                {
                    return;
                }

                Client client = RuntimeData.Clients.Where(c => c.SvrIP == SelectedNode.SvrIP && c.Port == SelectedNode.Port).FirstOrDefault();
                if (client == null)
                {
                    return;
                }

                ushort devId = SelectedNode.DevID;
                DevType.type devType = SelectedNode.DevType;
                List<Channel> listChls = client.LookForChls(devType, devId);
                WinZwjXwjVersions win = new WinZwjXwjVersions(client, listChls);
                win.ShowDialog();
            },
            () =>
            {
                if (this.SelectedNode == null || this.SelectedNode.NodeType != DeviceTreeNodeType.DevType)
                {
                    return false;
                }

                if (!this.SelectedNode.IsOnline)
                {
                    return false;
                }

                if (DevType.Is9S(SelectedNode.DevType))
                {
                    return false;
                }

                return true;
            });

        /// <summary>
        /// Collects each Xwj's number and GUID for the selected device and opens the repair window
        /// with them. The device is looked up on RuntimeData.CurrClient rather than through the
        /// node's server.
        /// </summary>
        public ICommand DevRepairCmd => new RelayCommand(
            () =>
            {
                //探针信息修复
                if (this.SelectedNode == null || this.SelectedNode.NodeType != DeviceTreeNodeType.DevType)
                {
                    return;
                }
                var dev = RuntimeData.CurrClient.LookForDev(SelectedNode.DevType, SelectedNode.DevID);
                if (dev != null)
                {
                    List<WpfBTS.Models.XwjRepairModel> listXwjInfo = new List<WpfBTS.Models.XwjRepairModel>();

                    // 必须取xwj的最新信息，以最新的guid为准
                    if (dev.DevType >= DevType.type.BTS8000)
                    {
                        // Types at or after BTS8000 in the DevType.type enum take the Xwj list
                        // from DevInfoPlus. If DevInfoPlus is not a TRespGetDeviceInfo, the list
                        // stays empty.
                        BTSPLUS.TRespGetDeviceInfo devInfo = dev.DevInfoPlus as BTSPLUS.TRespGetDeviceInfo;
                        if (devInfo != null)
                        {
                            foreach (BTSPLUS.TProtoXwjInfo xwjInfo in devInfo.DeviceInfo.XwjInfoList)
                            {
                                // GuidNo bytes are turned into a string by StrChg.BufToStr16, and
                                // entries whose result is empty are skipped.
                                string guid = StrChg.BufToStr16(xwjInfo.GuidNo.ToArray(), false);
                                if (!string.IsNullOrEmpty(guid))
                                {
                                    listXwjInfo.Add(new WpfBTS.Models.XwjRepairModel { XwjID = (int)xwjInfo.XwjNo, GUID = guid });
                                }
                            }
                        }
                    }
                    else
                    {
                        // Earlier types read the cached DicXwjInfo, keyed by Xwj number, and skip
                        // entries without a Guid.
                        foreach (var item in dev.DicXwjInfo)
                        {
                            if (!string.IsNullOrEmpty(item.Value.Guid))
                            {
                                listXwjInfo.Add(new WpfBTS.Models.XwjRepairModel { XwjID = item.Key, GUID = item.Value.Guid });
                            }
                        }
                    }
                    // The window opens even when no Xwj had a GUID, in which case it gets an empty
                    // list.
                    WinRepair win = new WinRepair(listXwjInfo);
                    win.ShowDialog();
                }
            },
            () =>
            {
                if (this.SelectedNode == null || this.SelectedNode.NodeType != DeviceTreeNodeType.DevType)
                {
                    return false;
                }

                if (DevType.Is9S(SelectedNode.DevType))
                {
                    return false;
                }

                return true;
            });

        /// <summary>
        /// Opens a web page in the default browser through Process.Start; it has no CanExecute
        /// delegate.
        /// </summary>
        public ICommand AppCmd => new RelayCommand(
            () =>
            {
                //打开app社区页面
                System.Diagnostics.Process.Start("https://www.vendor.example/Smart-APP");
            },
            null);

        /// <summary>
        /// Runs when the context menu opens and sets IsMenuUpgradeZwj8xVisible. It uses the same
        /// model test and TestSimuIni switch as UpgradeZwj8XCmd's CanExecute, but not the
        /// per-client AllowUpgrade8X check, so the item can be visible while the command is
        /// disabled.
        /// </summary>
        public ICommand ContextMenuOpenCmd => new RelayCommand(
            () =>
            {
                // Requires a selected, online, known-type, non-9s device node; any other selection
                // hides the item.
                if (SelectedNode != null && SelectedNode.NodeType == DeviceTreeNodeType.DevType && SelectedNode.DevType != DevType.type.UNKNOWN && !SelectedNode.Is9s && SelectedNode.IsOnline)
                {
                    if (SelectedNode.DevType == DevType.type.PLUS4000 && SelectedNode.ZwjVer.IndexOf("4S_2") == 0 || SelectedNode.DevType == DevType.type.PLUS4000_4S || SelectedNode.DevType == DevType.type.PLUS4000_8S)
                    {
                        if (TestSimuIni.EnableUpgradeTo8X())
                        {
                            IsMenuUpgradeZwj8xVisible = true;
                        }
                        else
                        {
                            IsMenuUpgradeZwj8xVisible = false;
                        }
                    }
                    else
                    {
                        IsMenuUpgradeZwj8xVisible = false;
                    }
                }
                else
                {
                    IsMenuUpgradeZwj8xVisible = false;
                }

            },
            null);

        #region  tftp相关
        //新内核主控在升级时使用
        private Tftp.Net.TftpServer _TftpServer;
        /// <summary>
        /// Static, so every instance shares the directory last set by StartUpTFTP; both request
        /// handlers resolve file names against it.
        /// </summary>
        static string TFTPServerDirectory;
        /// <summary>
        /// A firewall exception for this executable is attempted on every call, and a failure there
        /// is only logged. The server is created only while _TftpServer is null, so later calls
        /// return right after the firewall step. Errors while starting are logged and not rethrown.
        /// </summary>
        public void StartUpTFTP()
        {
            //添加防火墙例外
            try
            {
                FireWall.FireWall.AuthFireWall(Process.GetCurrentProcess().ProcessName,
                                                Process.GetCurrentProcess().MainModule.FileName, 0, 2);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("添加防火墙例外异常;" + ex.ToString());
            }

            try
            {
                if (_TftpServer != null)
                {
                    return;
                }
                TFTPServerDirectory = Common.BTS.ZwjUpgradeTempDir();

                LogFile.LogHit(string.Format("启动TFTP,端口号:{0},路径:{1}", 69, TFTPServerDirectory));
                // Port 69 is the standard TFTP port. Handlers are attached before Start so an
                // early request is not missed.
                _TftpServer = new Tftp.Net.TftpServer(69);
                _TftpServer.OnReadRequest += new Tftp.Net.TftpServerEventHandler(server_OnReadRequest);
                _TftpServer.OnWriteRequest += new Tftp.Net.TftpServerEventHandler(server_OnWriteRequest);
                _TftpServer.Start();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("启动TFTP异常;" + ex.ToString());
            }
        }

        /// <summary>
        /// Accepts an uploaded file into the TFTP directory. The combined path is normalised by
        /// GetFullPath and must still begin with the directory, so a name such as ..\x is cancelled
        /// with AccessViolation. An existing file is refused rather than overwritten.
        /// </summary>
        private void server_OnWriteRequest(Tftp.Net.ITftpTransfer transfer, System.Net.EndPoint client)
        {
            string path = Path.Combine(TFTPServerDirectory, transfer.Filename);

            // 确保写入的文件不在TFTPServerDirectory之外
            if (!Path.GetFullPath(path).StartsWith(TFTPServerDirectory, StringComparison.InvariantCultureIgnoreCase))
            {
                CancelTransfer(transfer, Tftp.Net.TftpErrorPacket.AccessViolation);
                return;
            }

            if (File.Exists(path))
            {
                CancelTransfer(transfer, Tftp.Net.TftpErrorPacket.FileAlreadyExists);
                return;
            }

            OutputTransferStatus(transfer, "接受来自的写请求 " + client);
            // The new stream is handed to the transfer; transfer_OnFinished or transfer_OnError
            // closes it.
            StartTransfer(transfer, new FileStream(path, FileMode.CreateNew));
        }

        /// <summary>
        /// Serves a file from the TFTP directory. The name is resolved to an absolute
        /// FileInfo.FullName, which must stay under the directory and must exist; otherwise the
        /// transfer is cancelled with the matching TFTP error. Exceptions are logged and not
        /// rethrown.
        /// </summary>
        private void server_OnReadRequest(Tftp.Net.ITftpTransfer transfer, System.Net.EndPoint client)
        {
            try
            {
                FileInfo file = new FileInfo(Path.Combine(TFTPServerDirectory, transfer.Filename));
                // 确保该请求的请求不被移动到TFTPServerDirectory父目录之上
                if (!file.FullName.StartsWith(TFTPServerDirectory, StringComparison.InvariantCultureIgnoreCase))
                {
                    CancelTransfer(transfer, Tftp.Net.TftpErrorPacket.AccessViolation);
                    return;
                }

                if (!file.Exists)
                {
                    CancelTransfer(transfer, Tftp.Net.TftpErrorPacket.FileNotFound);
                    return;
                }

                OutputTransferStatus(transfer, "接受来自的请求 " + client);
                // FileShare.ReadWrite lets other handles keep writing the file while it is being
                // served.
                StartTransfer(transfer, new FileStream(file.FullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
            }
            catch (Exception ex)
            {
                LogFile.LogErr("接收TFTP消息异常;" + ex.ToString());
            }
        }

        /// <summary>
        /// Attaches the progress, error and finish handlers before starting the transfer on the
        /// given stream; from then on, those handlers are responsible for closing the stream.
        /// </summary>
        private void StartTransfer(Tftp.Net.ITftpTransfer transfer, Stream stream)
        {
            try
            {
                transfer.OnProgress += new Tftp.Net.TftpProgressHandler(transfer_OnProgress);
                transfer.OnError += new Tftp.Net.TftpErrorHandler(transfer_OnError);
                transfer.OnFinished += new Tftp.Net.TftpEventHandler(transfer_OnFinished);
                transfer.Start(stream);
            }
            catch (Exception ex)
            {
                LogFile.LogErr("添加TFTP消息响应异常;" + ex.ToString());
            }
        }

        /// <summary>
        /// Logs the reason text before cancelling, so the log shows why each refused request ended.
        /// </summary>
        private void CancelTransfer(Tftp.Net.ITftpTransfer transfer, Tftp.Net.TftpErrorPacket reason)
        {
            OutputTransferStatus(transfer, "取消传递： " + reason.ErrorMessage);
            transfer.Cancel(reason);
        }

        /// <summary>
        /// Closes the transfer stream on error so the file handle is released; a failure while
        /// closing is logged.
        /// </summary>
        private void transfer_OnError(Tftp.Net.ITftpTransfer transfer, Tftp.Net.TftpTransferError error)
        {
            try
            {
                OutputTransferStatus(transfer, "错误: " + error);
                transfer.InputOutputStream.Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("传递错误处理异常;" + ex.ToString());
            }
        }

        /// <summary>
        /// Closing the stream here flushes and releases an uploaded file once the transfer
        /// completes.
        /// </summary>
        private void transfer_OnFinished(Tftp.Net.ITftpTransfer transfer)
        {
            try
            {
                OutputTransferStatus(transfer, "完成");
                transfer.InputOutputStream.Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("传递完成处理异常;" + ex.ToString());
            }
        }

        private void transfer_OnProgress(Tftp.Net.ITftpTransfer transfer, Tftp.Net.TftpTransferProgress progress)
        {

        }

        /// <summary>
        /// Every TFTP event is written to the hit log with the requested file name in brackets.
        /// </summary>
        private void OutputTransferStatus(Tftp.Net.ITftpTransfer transfer, string message)
        {
            LogFile.LogHit(string.Format("TFTP日志：[{0}] {1}", transfer.Filename, message));

        }
        #endregion

        #region 刷新设备情况（定时器回调函数调用）
        /// <summary>
        /// Entry point for the periodic timer; each call runs one status pass.
        /// </summary>
        public void TimerRefresh()
        {
            RefreshDevNodeStatus();
        }

        /// <summary>
        /// Flips the blink phase on the calling thread, then posts the tree work to the UI
        /// dispatcher with BeginInvoke, because Children are collections bound to the view. When
        /// there is no current Application, nothing is posted.
        /// </summary>
        private void RefreshDevNodeStatus()
        {
            IsRefreshBeep = !IsRefreshBeep;
            // UI线程
            Application.Current?.Dispatcher.BeginInvoke((Action)(() =>
            {
                foreach (Client client in RuntimeData.Clients)
                {
                    // Servers without a tree node, or whose node is offline, are skipped.
                    DeviceTreeNode nodeSvr = this.TreeNodes.FirstOrDefault(item => { return item.SvrIP == client.SvrIP && item.Port == client.Port; });
                    if (nodeSvr == null)
                    {
                        continue;
                    }

                    if (!nodeSvr.IsOnline)
                    {
                        continue;
                    }

                    // Target order is online devices first, then ascending DevID. Children are
                    // moved in place so existing node instances survive. For example, [A off 1, B
                    // on 3, C on 2] sorts to [C, B, A]. At i=0, C moves from 2 to 0, giving [C, A,
                    // B]. At i=1, B moves from 2 to 1, giving [C, B, A], and at i=2 the item
                    // already matches.
                    List<DeviceTreeNode> listNode = nodeSvr.Children.OrderByDescending(item => item.IsOnline)
                                                                      .ThenBy(item2 => item2.DevID)
                                                                      .ToList();
                    for (int i = 0; i < listNode.Count; i++)//调整顺序
                    {
                        if (listNode[i] != nodeSvr.Children[i])
                        {
                            nodeSvr.Children.Move(nodeSvr.Children.IndexOf(listNode[i]), i);
                        }
                    }

                    foreach (DeviceTreeNode nodeDev in nodeSvr.Children)//状态更新
                    {
                        // Offline devices keep their current status and flicker flag.
                        bool flicker = false;
                        if (!nodeDev.IsOnline)
                        {
                            continue;
                        }

                        List<Channel> listChls = client.LookForChls(nodeDev.DevType, nodeDev.DevID);
                        bool isUpgrading = false;//升级中
                        bool isUpgradeFail = false;//升级失败
                        bool isRunning = false;//正常
                        bool isAlarmShow = false;//报警
                        bool isAllUnUse = false;//全部停用
                        bool isOnline = true;
                        // A device with no channels keeps all flags false and ends up Online.
                        if (listChls.Count > 0)
                        {
                            isAllUnUse = true;
                            // Each online channel counts only toward the first matching state, in
                            // the order upgrade failed, upgrading, running, alarm. A channel in
                            // any of these clears isAllUnUse. Offline channels only clear
                            // isOnline.
                            foreach (var chl in listChls)
                            {
                                if (!chl.IsOnline)
                                {
                                    isOnline = false;
                                    continue;
                                }

                                if (chl.WorkTypee == WorkType.type.UPGRADED_FAIL)
                                {
                                    isUpgradeFail = true;
                                    isAllUnUse = false;
                                    continue;
                                }

                                if (chl.WorkTypee == WorkType.type.UPGRADE || chl.WorkTypee == WorkType.type.NEW_UPGRADE)
                                {
                                    isUpgrading = true;
                                    isAllUnUse = false;
                                    continue;
                                }

                                if (chl.IsRunning)
                                {
                                    isRunning = true;
                                    isAllUnUse = false;
                                    continue;
                                }

                                if (chl.WorkTypee == WorkType.type.ALARM)
                                {
                                    isAlarmShow = true;
                                    isAllUnUse = false;
                                    continue;
                                }
                            }
                        }

                        //升级失败同样按升级中闪烁显示
                        if (isUpgradeFail)
                        {
                            // Upgrade failure outranks every other state. It is shown as Upgrading
                            // and flickers only on ticks where the blink phase is true.
                            if (IsRefreshBeep)
                            {
                                flicker = true;
                            }

                            nodeDev.StatusType = DeviceTreeNodeStatusType.Upgrading;
                        }
                        else if (isUpgrading)
                        {
                            nodeDev.StatusType = DeviceTreeNodeStatusType.Upgrading;
                        }
                        else if (isRunning)
                        {
                            nodeDev.StatusType = DeviceTreeNodeStatusType.Running;
                        }
                        else if (isAlarmShow)
                        {
                            nodeDev.StatusType = DeviceTreeNodeStatusType.Alarm;
                        }
                        else if (isAllUnUse && !isOnline)
                        {
                            // Dead needs every online channel to be in none of the four states and
                            // at least one channel to be offline, e.g. channels [offline, online
                            // idle]. If every channel is online and idle, the device is Online.
                            nodeDev.StatusType = DeviceTreeNodeStatusType.Dead;
                        }
                        else
                        {
                            nodeDev.StatusType = DeviceTreeNodeStatusType.Online;
                        }

                        // Flickering is written on every pass, so it turns off on the next tick or
                        // once the failure clears.
                        nodeDev.Flickering = flicker;
                    }
                } // end client foreach
            }));
        }
        #endregion

        /// <summary>
        /// Deletes the selected device through RuntimeData.CurrClient. A node of UNKNOWN type is
        /// handled as a pseudo device: after confirmation, its comb mappings are read for the log
        /// and SendDelCombMap is sent, with no tree change here. A known-type node is handled only
        /// when offline: SendDelOfflineDev is sent and logged, and the node is removed from its
        /// server's children. Any exception is swallowed.
        /// </summary>
        private void UcDeviceTreeViewModel_DeleteNodeCmd(DeviceTreeNode node)
        {
            if (this.SelectedNode == null || this.SelectedNode.NodeType != DeviceTreeNodeType.DevType)
            {
                return;
            }

            Client client = RuntimeData.CurrClient as Client;
            if (client == null)
            {
                return;
            }

            #region 探针、盒子剩余的处理(伪设备，移除操作)
            try
            {
                if (SelectedNode.DevType == DevType.type.UNKNOWN)
                {
                    MessageBoxResult r = MessageBoxEx.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, null, MessageBoxButton.YesNo);
                    if (r != MessageBoxResult.Yes)
                    {
                        return;
                    }

                    List<BTSCS.CombMap> listComb = client.LookForCombMap(SelectedNode.DevID);
                    List<Channel> listRltChl = new List<Channel>();
                    foreach (var item in listComb)
                    {
                        // Each map entry becomes a Channel for the log only. The real device, unit
                        // and channel go into DevType, DevID, UnitID and ChlID, while the comb
                        // channel number goes into Barcode and the comb unit into RealChlID.
                        Channel chl = new Channel
                        {
                            DevType = (DevType.type)item.DevType,
                            DevID = (ushort)item.RealDevID,
                            UnitID = item.RealUnitID,
                            ChlID = (int)item.RealChlID,
                            Barcode = item.CombChlID.ToString(),
                            RealChlID = (int)item.CombUnitID,
                        };
                        listRltChl.Add(chl);
                    }

                    client.SendDelCombMap(SelectedNode.DevID);

                    LogAction.WriteLine(LogAction.LogType.DELETE_CB_MAP, client.UserInfo.UserStr, SelectedNode.DevID.ToString(), listRltChl);
                    return;
                }
                else
                {
                    // Online devices of known type are left alone; CanExecute already disables
                    // this case.
                    if (SelectedNode.IsOnline)
                    {
                        return;
                    }

                    client.SendDelOfflineDev(SelectedNode.DevType, SelectedNode.DevID);
                    LogAction.WriteLine(LogAction.LogType.DELOFFLINEDEV, client.UserInfo.UserStr, SelectedNode.DevType.ToString(), new List<Channel>(), SelectedNode.DevID.ToString());

                    string svrIp = SelectedNode.SvrIP;
                    string svrPort = SelectedNode.Port;
                    //刷新树
                    DeviceTreeNode node1 = this.TreeNodes.Where(p => p.SvrIP.Equals(svrIp) && p.Port.Equals(svrPort)).FirstOrDefault();
                    if (node1 != null && node1.Children.Contains(SelectedNode))
                    {
                        node1.Children.Remove(SelectedNode);
                    }
                }
            }
            catch
            {

            }
            #endregion
        }

        /// <summary>
        /// Enabled for device nodes that are offline or of UNKNOWN type; an UNKNOWN node is allowed
        /// even while online. 9S types are always disabled.
        /// </summary>
        private bool UcDeviceTreeViewModel_DeleteNodeCmdIsEnabled()
        {
            if (this.SelectedNode == null || this.SelectedNode.NodeType != DeviceTreeNodeType.DevType)
            {
                return false;
            }

            if (SelectedNode.IsOnline && SelectedNode.DevType != DevType.type.UNKNOWN)
            {
                return false;
            }

            if (DevType.Is9S(SelectedNode.DevType))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the property name from a lambda such as () =&gt; this.TreeNodes. If the body is
        /// not a plain member access, for example a cast or a method call, no event is raised.
        /// </summary>
        private void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            MemberExpression member = propertyExpression.Body as MemberExpression;
            if (member != null)
            {
                OnPropertyChanged(new PropertyChangedEventArgs(member.Member.Name));
            }
        }

        /// <summary>
        /// Raises PropertyChanged on the calling thread; with no subscribers nothing happens.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
