/*
 * Runs the device-tree context-menu actions against the server connection behind `_currentClient`:
 * deleting offline devices, launching Zwj/Xwj upgrade dialogs, restoring or restarting a Zwj,
 * viewing Zwj/Xwj data, clearing alarms and showing versions. Each handler first checks
 * `_currNode`, the selected tree node, and returns unless it is the right node type and online.
 * Most handlers then re-prompt for the password with a required popedom unless
 * `TestSimuIni.IsBTSClientDebug()` is set. The handlers that read the user name back from that
 * dialog pass it on to the upgrade form or the action log instead of the logged-in user.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonCtrl;
using DevComponents.AdvTree;
using Common.Resource;
using Network;
using Common;
using System.Diagnostics;
using MySql.Data.MySqlClient;
using System.Linq;
using BTS.ChlView;
using static Common.Version;
using BTS.DevTree;

namespace BTS
{
    partial class MainFrame
    {
        /// <summary>
        /// Removes offline device nodes from the selected device's server branch and asks the
        /// server to delete each one. The scan covers two levels: the server's direct children and
        /// their children.
        /// </summary>
        private void OnDelAllOfflineDev_Click()
        {
            
            // Accepts both normal and abnormal device nodes as the starting point, but needs a
            // live connection because each removal is sent to the server.
            if (_currNode == null || _currentClient == null || !_currentClient.Connected || (_currNode.NodeType != NodeEx.type.device && _currNode.NodeType != NodeEx.type.AbnormalDev))
                return;

            NodeEx svr = LookForSvr(_currNode.SvrIP);
            if (svr != null)
            {
                // Offline nodes are gathered first and removed only after both loops finish, so
                // the node collections being enumerated are not changed while the loops walk them.
                List<NodeEx> devList = new List<NodeEx>();
                foreach (NodeEx dev in svr.Nodes)
                {
                    if (dev.NodeType == NodeEx.type.device || dev.NodeType == NodeEx.type.AbnormalDev)
                    {
                        if (!dev.IsOnline)
                        {
                            devList.Add(dev);
                        }
                    }

                    // Runs for every child of the server, whatever its type, so offline devices
                    // nested under any first-level node are also found.
                    foreach (NodeEx hosttrolDev in dev.Nodes)
                    {
                        if (hosttrolDev.NodeType == NodeEx.type.device || hosttrolDev.NodeType == NodeEx.type.AbnormalDev)
                        {
                            if (!hosttrolDev.IsOnline)
                            {
                                devList.Add(hosttrolDev);
                            }
                        }
                    }
                }
                foreach (NodeEx d in devList)
                {
                    // The delete request is sent before the node leaves the tree, and `d.Parent`
                    // is used so nested nodes are detached from their own parent rather than from
                    // the server node.
                    _currentClient.SendDelOfflineDev(d.DeviceType, d.DevID);
                    d.Parent.Nodes.Remove(d);
                }
            }

            // The action is logged once per click under the connection's user, with no device list
            // attached.
            LogAction.WriteLine(LogAction.LogType.DEL_ALL_OFFLINE_DEV, _currentClient.UserInfo.UserStr," ");
        }
        
        
        /// <summary>
        /// Opens the Zwj upgrade form for the single selected online device in its `UpdateZwj3X`
        /// mode; apart from `Typee`, it is set up the same way as `OnUpdateZwjAll_Click`.
        /// </summary>
        private void OnUpdateZwj3X_Click()
        {
            if (_currNode == null || _currNode.NodeType != NodeEx.type.device || !_currNode.IsOnline)
                return;

            // Defaults to the logged-in user; when the password prompt runs, the name entered
            // there replaces it for the upgrade record.
            string user = _currentClient.UserInfo.UserStr;
            if (!Common.TestSimuIni.IsBTSClientDebug())
            {
                // The prompt rechecks the current user's password and requires the `UpdateZwj`
                // popedom; cancelling aborts the upgrade.
                UserLogin dlg = new UserLogin(_currentClient, Common.StrChg.ByteToStr(_currentClient.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);
                dlg.PopedomTypeList.Add(UserManager.type.UpdateZwj);
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                user = dlg.UserName;
            }

            new Upgrade.ZwjUpdateAll(_currentClient, _currNode.DeviceType, new List<ushort>() { _currNode.DevID })
            {   
                TftpPort = _sysConfig.sysSet.TftpPort,
                StartMode = _sysConfig.sysSet.StartModee,
                SvrIP = _currNode.SvrIP,
                IsTftp4S_2 = _sysConfig.sysSet.NotTftp == false,
                _StartUpFTP = StartUpTFTP,
                User = user,
                Typee = Upgrade.ZwjUpdateAll.Type.UpdateZwj3X,
            }.ShowDialog();

        }

        /// <summary>
        /// Opens the same upgrade form as the 3X handler for the one selected device, leaving
        /// `Typee` at the form's default.
        /// </summary>
        private void OnUpdateZwjAll_Click()
        {
            if (_currNode == null || _currNode.NodeType != NodeEx.type.device || !_currNode.IsOnline)
                return;

            string user = _currentClient.UserInfo.UserStr;
            if (!Common.TestSimuIni.IsBTSClientDebug())
            {
                UserLogin dlg = new UserLogin(_currentClient, Common.StrChg.ByteToStr(_currentClient.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);
                dlg.PopedomTypeList.Add(UserManager.type.UpdateZwj);
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                user = dlg.UserName;
            }

            new Upgrade.ZwjUpdateAll(_currentClient, _currNode.DeviceType, new List<ushort>() { _currNode.DevID })
            {
                TftpPort = _sysConfig.sysSet.TftpPort,
                StartMode = _sysConfig.sysSet.StartModee,
                SvrIP = _currNode.SvrIP,
                IsTftp4S_2 = _sysConfig.sysSet.NotTftp == false,
                _StartUpFTP = StartUpTFTP,
                User = user
            }.ShowDialog();
        }

        /// <summary>
        /// Opens the extended Zwj upgrade form, which accepts either a server-list node or a single
        /// device node; any other node type returns after the password prompt without opening
        /// anything.
        /// </summary>
        private void OnUpdateZwjEx_Click()
        {
            if (_currNode == null || !_currNode.IsOnline)
                return;

            string user = _currentClient.UserInfo.UserStr;
            if (!Common.TestSimuIni.IsBTSClientDebug())
            {
                UserLogin dlg = new UserLogin(_currentClient, Common.StrChg.ByteToStr(_currentClient.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);
                dlg.PopedomTypeList.Add(UserManager.type.UpdateZwj);
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                user = dlg.UserName;
            }

            Upgrade.ZwjUpdateAllEx frmUpEx = null;
            if (_currNode.NodeType == NodeEx.type.svrList)
            {
                // A null device is passed for a server-list node, so the form is not tied to one
                // device.
                frmUpEx = new Upgrade.ZwjUpdateAllEx(_currentClient, null);
            }
            else if (_currNode.NodeType == NodeEx.type.device)
            {
                // The device object comes from the client's own device table, looked up by type
                // and ID from the tree node.
                Common.Device dev = _currentClient.LookForDev(_currNode.DeviceType, _currNode.DevID);
                frmUpEx = new Upgrade.ZwjUpdateAllEx(_currentClient, dev);
            }
            else
            {
                return;
            }

            frmUpEx.TftpPort = (int)_sysConfig.sysSet.TftpPort;
            frmUpEx.SvrIP = _currNode.SvrIP;
            frmUpEx.IsTftp4S_2 = _sysConfig.sysSet.NotTftp == false;
            frmUpEx.StartUpFTP = StartUpTFTP;
            frmUpEx.User = user;
            frmUpEx.ShowDialog();
        }

        /// <summary>
        /// Starts the external RestoreStatus.exe for the selected device, but only when none of its
        /// channels is running a step.
        /// </summary>
        private void OnRestoreZwjStatus_Click()
        {
            if (_currNode == null || _currNode.NodeType != NodeEx.type.device || !_currNode.IsOnline)
                return;

            // Unlike the upgrade handlers, the default user here is decoded from the raw `User`
            // bytes rather than taken from `UserStr`.
            string user = Common.StrChg.ByteToStr(_currentClient.UserInfo.User, true);

            if (!Common.TestSimuIni.IsBTSClientDebug())
            {
                UserLogin dlg = new UserLogin(_currentClient, StrChg.ByteToStr(_currentClient.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);
                dlg.PopedomTypeList.Add(UserManager.type.RestoreZwjStatus);
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                user = dlg.UserName;
            }

            List<Common.Channel> lstChls = _currentClient.LookForChls(_currNode.DeviceType, _currNode.DevID);

            // Any channel whose `WorkTypee` is not `IDLE` blocks the restore and shows a message.
            // For example, one running channel among eight is enough to cancel it.
            if (lstChls.Where(table => (Common.StepType.type)table.WorkTypee != Common.StepType.type.IDLE).Count() > 0)
            {
                MessageBox.Show(Resource.canNotRestoreZwjWhenNotFinish);
                return;
            }

            string _exePath = Application.StartupPath + @"\RestoreStatus.exe";
            // If the helper program is not next to the application, the click does nothing and
            // nothing is logged.
            if (!System.IO.File.Exists(_exePath))
                return;

            // Arguments are appended one after another: the server IP, a `-RestoreOnce` switch,
            // the numeric device type, the device ID and then the channel list.
            string CmdStr = string.Format("-IP=");
            CmdStr += _currentClient.SvrIP;
            CmdStr += "-RestoreOnce";
            CmdStr += string.Format("-DevType={0}", (byte)_currNode.DeviceType);
            CmdStr += string.Format("-DevID={0}", _currNode.DevID);

            CmdStr += "-RestoreChl=";

            foreach (Common.Channel chl in lstChls)
            {
                // Each channel is written as "unit.channel" followed by a space; for example,
                // units and channels (1,2) and (1,3) give "1.2 1.3 ".
                CmdStr += string.Format("{0}.{1} ", chl.UnitID, chl.ChlID);
            }

            System.Diagnostics.Process.Start(_exePath, CmdStr);

            // The log entry is written only after the process has been started, and records the
            // device as "type-ID".
            LogAction.WriteLine(LogAction.LogType.RESTORE_ZWJ_STATUS, user, _currNode.DeviceType.ToString() + "-" + _currNode.DevID.ToString());
        }


        /// <summary>
        /// Sends a Zwj restart command for the selected online device after the `RestartZwj`
        /// password check; no user name is kept and nothing is logged.
        /// </summary>
        private void OnRestartZwj_Click()
        {
            if (_currNode == null || _currNode.NodeType != NodeEx.type.device || !_currNode.IsOnline)
                return;

            if (!Common.TestSimuIni.IsBTSClientDebug())
            {
                UserLogin dlg = new UserLogin(_currentClient, StrChg.ByteToStr(_currentClient.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);
                dlg.PopedomTypeList.Add(UserManager.type.RestartZwj);
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
            }

            _currentClient.SendRestartZwj(_currNode.DeviceType, _currNode.DevID);
        }

        /// <summary>
        /// Opens the Xwj upgrade form for the single selected online device, gated by the
        /// `UpDateXwj` popedom.
        /// </summary>
        private void OnUpdateXwjAll_Click()
        {
            if (_currNode == null || _currNode.NodeType != NodeEx.type.device || !_currNode.IsOnline)
                return;

            string user = _currentClient.UserInfo.UserStr;
            if (!Common.TestSimuIni.IsBTSClientDebug())
            {
                UserLogin dlg = new UserLogin(_currentClient, Common.StrChg.ByteToStr(_currentClient.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);
                dlg.PopedomTypeList.Add(UserManager.type.UpDateXwj);
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                user = dlg.UserName;
            }

            Upgrade.XwjUpdateAll frmUp = new Upgrade.XwjUpdateAll(_currentClient, _currNode.DeviceType, new List<ushort>() { _currNode.DevID });
            frmUp.StartMode = _sysConfig.sysSet.StartModee;
            frmUp.SvrIP = _currNode.SvrIP;
            frmUp.User = user;
            frmUp.ShowDialog();
        }


        /// <summary>
        /// The Xwj counterpart of `OnUpdateZwjEx_Click`: a server-list node upgrades by device type
        /// with no ID filter, and a device node limits the form to that one ID.
        /// </summary>
        private void OnUpdateXwjEx_Click()
        {
            if (_currNode == null || !_currNode.IsOnline)
                return;

            string user = _currentClient.UserInfo.UserStr;
            if (!Common.TestSimuIni.IsBTSClientDebug())
            {
                UserLogin dlg = new UserLogin(_currentClient, Common.StrChg.ByteToStr(_currentClient.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);
                dlg.PopedomTypeList.Add(UserManager.type.UpDateXwj);
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                user = dlg.UserName;
            }

            Upgrade.XwjUpdateAllEx frmUpX = null;
            if (_currNode.NodeType == NodeEx.type.svrList)
            {
                //如果是选择了分类,那么升级当前分类下的所有X架,不要通过BT是否离线过滤
                frmUpX = new Upgrade.XwjUpdateAllEx(_currentClient, _currNode.DeviceType, null);
            }
            else if (_currNode.NodeType == NodeEx.type.device)
            {
                Common.Device dev = _currentClient.LookForDev(_currNode.DeviceType, _currNode.DevID);
                frmUpX = new Upgrade.XwjUpdateAllEx(_currentClient, dev.DevType, new List<ushort>() { dev.DevID });

                //如果选择了具体的设备,那么通过指定的ID来过滤
            }
            else
            {
                return;
            }

            frmUpX.SvrIP = _currNode.SvrIP;
            frmUpX.User = user;
            frmUpX.ShowDialog();
        }

        private void OnViewZwjXwj_Click()
        {
            if (_currNode == null || _currNode.NodeType != NodeEx.type.device || !_currNode.IsOnline)
                return;

            // The password prompt is skipped both in debug mode and when the start mode is
            // `EM_m3conveyor`.
            if (!Common.TestSimuIni.IsBTSClientDebug() && _sysConfig.sysSet.StartModee != Common.SystemSet.StartMode.EM_m3conveyor)
            {
                UserLogin dlg = new UserLogin(_currentClient, Common.StrChg.ByteToStr(_currentClient.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);
                dlg.PopedomTypeList.Add(UserManager.type.SetZwjXwj);
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
            }


            string TipMsg;
            DevTree.ViewZwjXwj frm = new DevTree.ViewZwjXwj(_currNode.DeviceType, _currNode.DevID, _currentClient);
            // The form opens read-only while `IsMiniCellFixRunning` reports activity on this
            // device; the tip text it returns is not shown.
            frm.IsEnable = !IsMiniCellFixRunning(_currNode.DeviceType, _currNode.DevID, out TipMsg);
            frm.ShowDialog();
        }

        /// <summary>
        /// Clears alarms on the selected online device, sending one of two server requests
        /// depending on how the device type compares with `CHLTYPE`.
        /// </summary>
        private void OnClearAlarm_Click()
        {
            if (_currNode == null || _currNode.NodeType != NodeEx.type.device || !_currNode.IsOnline)
                return;

            // A `UUT_SERVER` node can hold channels from several devices, so its channels are
            // grouped by their own `DevID` and each group is cleared separately.
            if(_currNode.DeviceType == Common.DevType.type.UUT_SERVER)
            {
                foreach (var kvp in _currNode.ListChl.GroupBy(table => table.DevID).Select(newTable => newTable))
                {
                    List<Common.Channel> lstChl = kvp.ToList();

                    // The first channel's type decides the whole group. For example, channels with
                    // `DevID` 3, 3 and 5 make two groups, and each group is sent as `SetAlarmPlus`
                    // or `GetAlarm` according to its own first channel.
                    if(lstChl[0].DevType >= Common.DevType.type.CHLTYPE)
                    {
                        _currentClient.SendSetAlarmPlus(lstChl);
                    }
                    else
                    {
                        _currentClient.SendGetAlarm(lstChl[0].DevType, lstChl[0].DevID, false, lstChl);
                    }
                }

                // The UUT branch logs the channel list under `RESET_CHL_ALARM` and returns early,
                // so the device-level `RESET_ALARM` entry below is not also written.
                LogAction.WriteLine(LogAction.LogType.RESET_CHL_ALARM, _currentClient.UserInfo.UserStr, " ",_currNode.ListChl);

                return;
            }
            else if(_currNode.DeviceType >= Common.DevType.type.CHLTYPE)
            {
                _currentClient.SendSetAlarmPlus(_currNode.ListChl);
            }
            else
            {
                // For a device below `CHLTYPE`, the request carries the flag `true` and an empty
                // channel list, unlike the per-group call above, which passes `false` and the
                // group's channels.
                _currentClient.SendGetAlarm(_currNode.DeviceType, _currNode.DevID, true, new List<Common.Channel>());
            }

           LogAction.WriteLine(LogAction.LogType.RESET_ALARM, _currentClient.UserInfo.UserStr, _currNode.DeviceType + "-" + _currNode.DevID);
        }

		private void OnVersion_Click()
		{
            if (_currNode == null || _currNode.NodeType != NodeEx.type.device || !_currNode.IsOnline)
                return;

            ViewVersion frmView = new ViewVersion(_currentClient);
            // The version form is given every channel the client holds for the selected device,
            // fetched just before it opens.
            frmView.ListChl = _currentClient.LookForChls(_currNode.DeviceType, _currNode.DevID);
            frmView.ShowDialog();
        }
    }
}
