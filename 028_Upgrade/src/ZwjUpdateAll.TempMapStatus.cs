/*
 * Runs the two stages that follow the upgrade file for each device in the progress grid, moving
 * the chamber mapping and the stored test steps from the old device type to the new one.
 * RunTempMap groups the database mappings by thermostat and floor and sends each group.
 * OnRespTempMap ticks groups off as replies arrive and, once none are left, hands over to
 * RunMoveTestData, whose replies OnRespMove counts down to Finish. Each stage starts a background
 * timeout thread for the row and aborts it when the last reply arrives. SetStatus is the one place
 * a row's stage, colour and tooltip change; Finish or Failed there moves on to the next device and
 * releases the row's upgrade client.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Common;
using CommonCtrl;
using Network;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Common.Resource;
using Newtonsoft.Json;
using System.Net.Sockets;

namespace Upgrade
{
    public partial class ZwjUpdateAll : Form
    {
        /// <summary>
        /// Reads the old device type's chamber mappings from the database, groups them by
        /// thermostat and floor, and sends each group to the device under the new type.
        /// </summary>
        private void RunTempMap(DataGridViewRow row, ushort sDevID)                 
        {
            // The device type cell holds the row's UpdateDevInfo, and its OldDevType is used both
            // for the query's device uid and for the channel lookup below.
            UpdateDevInfo info = UpdateInfo(row);

            // The uid is joined straight into the SQL text, and the ordering sorts rows only by
            // thermostat and then floor, so items inside one group follow the order in which the
            // database returns them.
            string strSql = string.Format("SELECT * FROM thermostat_map WHERE dev_uid = " +
                Common.ValueValidate.MakeDevUid((byte)info.OldDevType, sDevID) +
                " ORDER BY thermostat_id ASC," +
                "floor_id ASC ");
            DataView dv = MySqlHelper.Execute(_client.SvrIP, strSql);                  //升级期间，不会对设备进行其他操作。此处可以直接读取数据库，不影响原有数据

            // Both maps are rebuilt per device, so only one device may be in the temperature map
            // stage at a time; responses are matched against this device's groups only.
            _dicMap = new Dictionary<long, List<TempBoxMapItem>>();
            _dicFaildTempMap = new Dictionary<long, List<TempBoxMapItem>>();
            // An empty result gives an empty map, which takes the no-mapping branch below.
            for (int i = 0; i < dv.Count; i++)
            {
                int iThermostatID = Common.Sql.ParseInt32(dv, i, "thermostat_id");
                int iFloorID = Common.Sql.ParseInt32(dv, i, "floor_id");
                int iUnitID = Common.Sql.ParseInt32(dv, i, "unit_id");
                int iChlID = Common.Sql.ParseInt32(dv, i, "chl_id");
                
                // A mapping whose channel the client does not know is logged and skipped, so the
                // device receives mappings only for channels that resolve here.
                Channel chl = _client.LookForChl(info.OldDevType, sDevID, iUnitID, iChlID);
                if (chl == null)
                {
                    Common.LogFile.LogErr(string.Format("通道{0}不存在", sDevID + "-" + iUnitID + "-" + iChlID));
                    continue;
                }
                // Key packs the thermostat ID into the high 32 bits and the floor ID into the low
                // 32, so thermostat 3, floor 2 gives 0x0000000300000002 = 12884901890.
                // OnRespTempMap rebuilds the same key from the response, so both places must stay
                // in step.
                long iTktfID = ((long)iThermostatID << 32) + iFloorID;
                // A zero key means thermostat 0 and floor 0, which this code treats as an unmapped
                // row and never sends.
                if (iTktfID == 0)
                {
                    continue;
                }

                if (!_dicMap.ContainsKey(iTktfID))
                {
                    // A group list is created only just before its first item is added, so every
                    // list in _dicMap holds at least one item.
                    _dicMap[iTktfID] = new List<TempBoxMapItem>();
                }
                TempBoxMapItem item = new TempBoxMapItem();
                item.DevID = sDevID;
                item.UnitID = 0;
                // The device is addressed by its real channel ID plus one, with the unit forced to
                // 0, because the new device type numbers channels this way; RunSingleMoveTestData
                // applies the same offset.
                item.ChlID = chl.RealChlID + 1;         //协议兼容处理
                item.ThermostatID = iThermostatID;
                item.FloorID = iFloorID;

                _dicMap[iTktfID].Add(item);
            }

            // With no mappings the temperature map stage is skipped, and the device goes straight
            // to moving test data with no timeout thread started here.
            if (_dicMap.Count <= 0)
            {
                Common.LogFile.LogHit(string.Format("设备{0}无温箱映射", sDevID));

                SetStatus(row, UpdateZwjStatus.type.Move, "");
                RunMoveTestData(row, sDevID);

                return;
            }

            // One send per thermostat and floor group; each response removes its group from
            // _dicMap, and the stage ends when the map is empty.
            foreach (KeyValuePair<long, List<TempBoxMapItem>> pair in _dicMap)
            {
                // Groups are sent in dictionary order, but replies may arrive in any order because
                // each one is matched by its key, not by position.
                RunSendSingleTempMap(pair.Value);
            }

            // The timeout thread is started only after every group has been sent, and it gets the
            // row so it can mark this device on expiry.
            _threadTimeOut = new Thread(RunThreadTimeOut);
            // A background thread does not keep the process alive if the form closes while it
            // waits.
            _threadTimeOut.IsBackground = true;
            _threadTimeOut.Start(row);
        }

        private void RunSendSingleTempMap(List<TempBoxMapItem> listMap)
        {
            // Every item in a group carries the same DevID, set from sDevID in RunTempMap, so the
            // first item stands for the whole group; the ID is narrowed to a byte for the send.
            _client.SendTempMap((byte)_newDevType, (byte)listMap[0].DevID, listMap, TempBoxMap.Action.Send);
        }

        /// <summary>
        /// Responses are dropped unless an upgrade is running, not yet finished, the device row is
        /// checked and the row is still in the TempMap stage. This keeps late or duplicate replies
        /// from moving a device forward twice.
        /// </summary>
        private void OnRespTempMap(NetEvent e, bool bResult)
        {
            if (_isRunningUpdate == false)
            {
                return;
            }

            if (_isUpdateFinished)
            {
                return;
            }

            // The reply is tied to the first checked row with this device ID, whatever that row's
            // device type is.
            DataGridViewRow row = LookForRow(e.DevID, true);
            if (row == null)
            {
                return;
            }

            if (UpgradeStatus(row) != UpdateZwjStatus.type.TempMap)
            {
                return;
            }

            // Msg2 and Msg3 carry the thermostat and floor IDs, and the key is rebuilt with the
            // same shift-and-add as in RunTempMap; for example, Msg2 = 3 and Msg3 = 2 give
            // 12884901890.
            int iThermostatID = (int)e.Msg2;
            int iFloorID = (int)e.Msg3;
            long iTktfID = ((long)iThermostatID << 32) + iFloorID;
            if (!_dicMap.ContainsKey(iTktfID))
            {
                // A key already removed, such as a duplicate reply, is ignored here, so one group
                // is never counted twice.
                return;
            }

            // A failed group is kept for reporting but still removed from the pending map, so one
            // failure never stalls the stage.
            if (!bResult)
            {
                // Assigning by index means a repeated failure for the same key overwrites the
                // entry instead of throwing.
                _dicFaildTempMap[iTktfID] = _dicMap[iTktfID];
            }

            _dicMap.Remove(iTktfID);

            // The last response stops the timeout thread before the stage changes, so the timer
            // cannot fire against the Move stage it did not start for.
            if (_dicMap.Count <= 0)
            {
                if (_threadTimeOut != null && _threadTimeOut.IsAlive)
                {
                    // Abort ends the waiting timeout thread, so its expiry cannot fire against the
                    // Move stage set below.
                    _threadTimeOut.Abort();
                }

                SetStatus(row, UpdateZwjStatus.type.Move, "");

                // The status is set to Move before the sends go out, so OnRespMove's stage check
                // already passes for the earliest reply.
                RunMoveTestData(row, e.DevID);
            }
        }

        /// <summary>
        /// Sends every channel's test steps at once, keyed by send order; the index goes out with
        /// the request and comes back in Msg3 to match each reply.
        /// </summary>
        private void RunMoveTestData(DataGridViewRow row, ushort sDevID)
        {
            UpdateDevInfo info = UpdateInfo(row);
            // No channels to move finishes the device straight away.
            if (info.ListAllMoveChl.Count <= 0)
            {
                // SetStatus with Finish also runs CheckFinish, starts the next device and disposes
                // this row's upgrade client.
                SetStatus(row, UpdateZwjStatus.type.Finish, "");
                
                return;
            }

            int index = 0;
            foreach (Channel chl in info.ListAllMoveChl)
            {
                // Indexes run 0, 1, 2 and so on in list order; a channel is sent first and then
                // recorded under its index.
                RunSingleMoveTestData(chl, index);

                _dicMoveChl[index] = chl;
                index++;
                
            }

            // The timeout counter is reset because the temperature map stage may have used it.
            _runTimeOutCount = 0;
            // Starting this thread replaces the reference to the temperature map thread, which
            // OnRespTempMap has already aborted when that stage ended normally.
            _threadTimeOut = new Thread(RunThreadTimeOut);
            _threadTimeOut.IsBackground = true;
            _threadTimeOut.Start(row);
        }

        private void RunSingleMoveTestData(Channel chl, int index)
        {
            // The channel range is loaded first because the step conversion below reads
            // ChgCurrRange.
            Common.MySql.GetChlRange(_client.SvrIP, chl);
            // Steps and the step container are read for the channel's old address, meaning its own
            // DevType, DevID, UnitID and ChlID.
            List<SqlStep> listStep = Common.MySql.GetStepInfo(_client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, 0);
            Step ltStepChannel = Common.MySql.GetStepChlInfo(_client.SvrIP, (byte)chl.DevType, chl.DevID, chl.UnitID, chl.ChlID, 0, -1);
            // Converts the stored steps into ltStepChannel, which is what gets sent, so it must
            // run before SendUpgradeMove.
            Proto.ProtoStep.StepFromProto(listStep, chl.ChgCurrRange, chl.DevType, ltStepChannel, true);

            // The destination keeps the device ID but takes the new device type and the shifted
            // channel number; UnitID keeps the value a new Channel starts with.
            Channel chlDest = new Channel();
            chlDest.DevType = _newDevType;
            chlDest.DevID = chl.DevID;
            chlDest.ChlID = chl.RealChlID + 1;                    //兼容处理

            // The index given here is the one OnRespMove reads back from Msg3 to find the channel
            // in _dicMoveChl.
            _client.SendUpgradeMove(chl, chlDest, ltStepChannel, index);
        }

        /// <summary>
        /// Same guards as OnRespTempMap, applied to the Move stage.
        /// </summary>
        private void OnRespMove(NetEvent e, bool bSuccess)
        {
            if (_isRunningUpdate == false)
            {
                return;
            }

            if (_isUpdateFinished)
            {
                return;
            }

            DataGridViewRow row = LookForRow(e.DevID, true);
            if (row == null)
            {
                return;
            }

            if (UpgradeStatus(row) != UpdateZwjStatus.type.Move)
            {
                return;
            }

            // Msg3 carries the send index that RunSingleMoveTestData passed to SendUpgradeMove.
            int index = (int)e.Msg3;
            if (!_dicMoveChl.ContainsKey(index))
            {
                // An index already removed, such as a duplicate or late reply, is dropped without
                // effect.
                return;
            }

            // Failed channels are gathered and shown in the status tooltip; the device is still
            // marked Finish, not Failed.
            if (!bSuccess)
            {
                // The list gathers failed channels from the replies until the last one arrives,
                // and only then is it turned into the tooltip text.
                _listFailedMoveChl.Add(_dicMoveChl[index]);
            }

            _dicMoveChl.Remove(index);
            if (_dicMoveChl.Count <= 0)
            {
                if (_threadTimeOut != null && _threadTimeOut.IsAlive)
                {
                    _threadTimeOut.Abort();
                }

                string strFailedMessage = string.Empty;
                foreach (Channel chl in _listFailedMoveChl)
                {
                    // With two failed channels A and B this builds "A,B," and the TrimEnd below
                    // leaves "A,B".
                    strFailedMessage += chl.ToString() + ",";
                }

                // The prefix is added only when some channel failed, so a clean move leaves an
                // empty tooltip.
                if (!string.IsNullOrWhiteSpace(strFailedMessage))
                {
                    strFailedMessage = Resource.moveFailedChl + strFailedMessage.TrimEnd(new char[] { ',' });
                }

                SetStatus(row, UpdateZwjStatus.type.Finish, strFailedMessage);
            }
        }

        private List<DataGridViewRow> GetSelectRows()
        {
            List<DataGridViewRow> listRows = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in dataGridViewProgress.Rows)
            {
                // The check cell's value is unboxed straight to bool, so every row is expected to
                // hold a bool in that column.
                if ((bool)row.Cells[colCheck.Index].Value)
                {
                    listRows.Add(row);
                }
            }

            return listRows;
        }

        /// <summary>
        /// Matches on both type and ID, and skips rows whose device cell holds no Device.
        /// </summary>
        public DataGridViewRow LookForRow(byte btDevType, ushort sDevID)
        {
            foreach (DataGridViewRow row in dataGridViewProgress.Rows)
            {
                // Rows whose device cell holds anything other than a Device are skipped, which
                // keeps the cast below from yielding null.
                if (row.Cells[colDevID.Index].Value is Device == false)
                {
                    continue;
                }

                Device dev = row.Cells[colDevID.Index].Value as Device;
                // The row's DevType is narrowed to a byte to compare with the byte argument.
                if ((byte)dev.DevType == btDevType && dev.DevID == sDevID)
                {
                    return row;
                }
            }

            return null;
        }

        /// <summary>
        /// Matches on device ID only, so a response is tied to the first row with that ID whatever
        /// its type. With bChecked set, unchecked rows are skipped.
        /// </summary>
        private DataGridViewRow LookForRow(ushort sDevID, bool bChecked)
        {
            foreach (DataGridViewRow row in dataGridViewProgress.Rows)
            {
                if (bChecked)
                {
                    // Only checked rows are seen when bChecked is set, so a device the user has
                    // unchecked receives no replies even while it is mid-stage.
                    if ((bool)row.Cells[colCheck.Index].Value == false)
                    {
                        continue;
                    }
                }

                // "as" yields null for a cell that is not a Device, and the null test skips that
                // row.
                Device dev = row.Cells[colDevID.Index].Value as Device;
                if (dev != null && dev.DevID == sDevID)
                {
                    return row;
                }
            }

            return null;
        }

        /// <summary>
        /// In smooth, backup and recovery modes, any stage after RunMode and before Finish counts
        /// as upgrading; in other modes only rows sending the file count.
        /// </summary>
        private int GetUpgradingCount()
        {
            int count = 0;

            foreach (DataGridViewRow row in GetSelectRows())
            {
                // This check depends on the numeric order of UpdateZwjStatus.type values.
                if (_type == Type.UpgradeSmooth || _type == Type.BackupData || _type == Type.Recovery)
                {
                    // Both bounds are strict, so rows still at RunMode or already at Finish are
                    // not counted.
                    if (UpgradeStatus(row) > UpdateZwjStatus.type.RunMode && UpgradeStatus(row) < UpdateZwjStatus.type.Finish)
                    {
                        count++;
                    }
                }
                else
                {
                    // In the other modes only the SendFile stage counts, so rows in TempMap or
                    // Move are not included.
                    if (UpgradeStatus(row) == UpdateZwjStatus.type.SendFile)
                    {
                        count++;
                    }
                }
            }

            return count;
        }

        
        private delegate void DelegateChangeZwjFileFinish(DataGridViewRow row, ushort sDevID, bool bResult);

        private delegate void DelegateCheckFinish();

        private delegate void DelegateTimeOut(object obj);

        private delegate void DelegateUpdateCurve(object obj);

        /// <summary>
        /// Values from reserve up are kept apart from the upgrade modes; GetUpgradingCount handles
        /// only the first four.
        /// </summary>
        public enum Type
        {
            undefine = -1,
            UpgradeDirect = 0,
            UpgradeSmooth = 1,
            BackupData = 2,
            Recovery = 3,
            Smooth3X = 4,

            reserve = 5,
            reserveWait = 6,
            reserveRunning = 7,
            reserveFinish = 8,
            /// <summary>
            /// Normal, UPdate and the other aliases share their target's value, so they compare
            /// equal to it and two of them cannot both be used as case labels in one switch.
            /// </summary>
            Normal = UpgradeDirect,
            UPdate = UpgradeDirect,
            reserveZwj41toZwj41 = reserve,
            reserveOver = reserveWait,
            /// <summary>
            /// Zwj45 is negative like undefine, so it falls below both the upgrade mode values and
            /// the reserve values.
            /// </summary>
            Zwj45 = -2,
            // the reserved upgrade's states under the names the MiniCell window gives them
            预约升级 = reserveWait,
            正在升级 = reserveRunning,
            升级完成 = reserveFinish,
            UpdateZwj3X = Smooth3X,
        }

        /// <summary>
        /// 发送升级结果
        /// </summary>
        /// <param name="bSuccess"></param>
        private void SendUpgradeResult(bool bSuccess, string strErrCode = "")
        {
            // A failure is logged with its error code before any handler is told, and a success
            // logs nothing here.
            if (!bSuccess)
            {
                Common.LogFile.LogErr(strErrCode);
            }

            // With no subscriber the result is only logged; otherwise the handler runs on the
            // calling thread with the form's _fixID.
            if (OnUpgradeResult != null)
            {
                EventUpgradeResult eventUpgradeResult = new EventUpgradeResult();
                eventUpgradeResult.FixID = _fixID;
                eventUpgradeResult.Success = bSuccess;
                eventUpgradeResult.ErrCode = strErrCode;
                OnUpgradeResult(this, eventUpgradeResult);
            }
        }

        private UpdateZwjStatus.type UpgradeStatus(DataGridViewRow row)
        {
            // The status cell holds an UpdateZwjStatus object rather than text, and its Value is
            // the stage that the handlers compare against.
            return ((UpdateZwjStatus)row.Cells[colStatus.Index].Value).Value;
        }

        /// <summary>
        /// 设置设备状态信息
        /// </summary>
        /// <param name="row"></param>
        /// <param name="t"></param>
        private void SetStatus(DataGridViewRow row, UpdateZwjStatus.type t)
        {
            // A step with no detail: the row's tooltip is cleared.
            SetStatus(row, t, string.Empty);
        }

        private void SetStatus(DataGridViewRow row, UpdateZwjStatus.type t, string strToolTip)
        {
            // Any stage after RunMode is refused while no upgrade is running, so late callbacks
            // cannot change rows once stopped.
            if (t > UpdateZwjStatus.type.RunMode && _isRunningUpdate == false)
            {
                Common.LogFile.LogErr(string.Format("设备{0} 状态为{1}失败，当前未启动升级",
                    row.Cells[colDevID.Index].Value, 
                    row.Cells[colStatus.Index].Value));
                
                return;
            }

            // Logs only on a real change of state, so repeated calls with the same state do not
            // flood the log.
            bool bLog = false;
            // A change is detected by comparing the stored Value before it is overwritten below.
            if (((UpdateZwjStatus)row.Cells[colStatus.Index].Value).Value != t)
            {
                bLog = true;
            }

            ((UpdateZwjStatus)row.Cells[colStatus.Index].Value).Value = t;
            ((UpdateZwjStatus)row.Cells[colStatus.Index].Value).ToolTip = strToolTip;
            // The UpdateZwjStatus object is changed in place rather than replaced in the cell,
            // which is why the grid is repainted with Invalidate below.
            row.Cells[colStatus.Index].ToolTipText = strToolTip;
            // The two channel states are shown in red like Failed, while Finish is green and every
            // other stage takes the grid's default colours.
            if (t == UpdateZwjStatus.type.Failed || t == UpdateZwjStatus.type.ChlRunning || t == UpdateZwjStatus.type.ChlWorking)
            {
                row.Cells[colStatus.Index].Style.ForeColor = Color.Red;
                row.Cells[colStatus.Index].Style.SelectionForeColor = Color.Red;
            }
            else if (t == UpdateZwjStatus.type.Finish)
            {
                
                row.Cells[colStatus.Index].Style.ForeColor = Color.Green;
                row.Cells[colStatus.Index].Style.SelectionForeColor = Color.Green;
                // For Finish, CheckFinish runs here, before NextZwj and before the client is
                // disposed further down.
                CheckFinish();
            }
            else
            {
                row.Cells[colStatus.Index].Style.ForeColor = dataGridViewProgress.DefaultCellStyle.ForeColor;
                row.Cells[colStatus.Index].Style.SelectionForeColor = dataGridViewProgress.DefaultCellStyle.SelectionForeColor;
            }
            

            dataGridViewProgress.Invalidate();

            if (bLog)
            {
                Common.LogFile.LogHit(string.Format("设备{0} 设置状态为{1} {2}",
                  row.Cells[colDevID.Index].Value,
                  row.Cells[colStatus.Index].Value,strToolTip));
            }

            // Finish and Failed both start the next device and release this device's upgrade
            // client.
            if (t == UpdateZwjStatus.type.Finish || t == UpdateZwjStatus.type.Failed)
            {
                // The next device is started before this row's upgrade client is disposed.
                NextZwj();

                UpdateDevInfo dev = UpdateInfo(row);
                if (dev.ClientUpgrade != null)
                {
                    // The reference is cleared after Dispose, so a second Finish or Failed for the
                    // same row skips the disposal.
                    dev.ClientUpgrade.Dispose(); dev.ClientUpgrade = null;
                }
            }

            
            // Any single failed device marks the whole run as failed.
            if (t == UpdateZwjStatus.type.Failed)
            {
                _isFailed = true;
                // For Failed, CheckFinish runs only after NextZwj and the client disposal, and
                // only after _isFailed is set so that it sees the failure.
                CheckFinish();
            }
        }

        private UpdateDevInfo UpdateInfo(DataGridViewRow row)
        {
            // The device type column holds the row's UpdateDevInfo object, not display text, so
            // this cast depends on how rows are filled.
            return (UpdateDevInfo)row.Cells[colDevType.Index].Value;
        }

        /// <summary>
        /// The order in which the columns are added to the grid sets the Index values used as
        /// colCheck.Index, colDevID.Index, colDevType.Index and colStatus.Index throughout the
        /// form, and the handlers wired here tie its buttons, menu and combo box to the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZwjUpdateAll));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.lblUpgradeStyle = new System.Windows.Forms.Label();
            this.comboBoxUpgradeStyle = new System.Windows.Forms.ComboBox();
            this.panelTask = new System.Windows.Forms.Panel();
            this.dataGridViewProgress = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colDevType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colOldVer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNewVer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colProrress = new DevComponents.DotNetBar.Controls.DataGridViewProgressBarXColumn();
            this.colStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.StripMenuItemSelect = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemShowAllDev = new System.Windows.Forms.ToolStripMenuItem();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnSelZwjFile = new System.Windows.Forms.Button();
            this.lblFile = new System.Windows.Forms.Label();
            this.txtZwjFile = new System.Windows.Forms.TextBox();
            this.lblSvrStatus = new System.Windows.Forms.Label();
            this.lblSvrIP = new System.Windows.Forms.Label();
            this.txtSvrIP = new System.Windows.Forms.TextBox();
            this.panelEx1.SuspendLayout();
            this.panelTask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProgress)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.lblUpgradeStyle);
            this.panelEx1.Controls.Add(this.comboBoxUpgradeStyle);
            this.panelEx1.Controls.Add(this.panelTask);
            this.panelEx1.Controls.Add(this.btnUpdate);
            this.panelEx1.Controls.Add(this.btnSelZwjFile);
            this.panelEx1.Controls.Add(this.lblFile);
            this.panelEx1.Controls.Add(this.txtZwjFile);
            this.panelEx1.Controls.Add(this.lblSvrStatus);
            this.panelEx1.Controls.Add(this.lblSvrIP);
            this.panelEx1.Controls.Add(this.txtSvrIP);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(1076, 512);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelEx1.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // lblUpgradeStyle
            // 
            this.lblUpgradeStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblUpgradeStyle.AutoSize = true;
            this.lblUpgradeStyle.Location = new System.Drawing.Point(345, 460);
            this.lblUpgradeStyle.Name = "lblUpgradeStyle";
            this.lblUpgradeStyle.Size = new System.Drawing.Size(59, 12);
            this.lblUpgradeStyle.TabIndex = 11;
            this.lblUpgradeStyle.Text = "升级方式:";
            // 
            // comboBoxUpgradeStyle
            // 
            this.comboBoxUpgradeStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxUpgradeStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUpgradeStyle.FormattingEnabled = true;
            this.comboBoxUpgradeStyle.ItemHeight = 12;
            this.comboBoxUpgradeStyle.Location = new System.Drawing.Point(441, 455);
            this.comboBoxUpgradeStyle.Name = "comboBoxUpgradeStyle";
            this.comboBoxUpgradeStyle.Size = new System.Drawing.Size(127, 20);
            this.comboBoxUpgradeStyle.TabIndex = 10;
            this.comboBoxUpgradeStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxUpgradeStyle_SelectedIndexChanged);
            // 
            // panelTask
            // 
            this.panelTask.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTask.Controls.Add(this.dataGridViewProgress);
            this.panelTask.Location = new System.Drawing.Point(12, 12);
            this.panelTask.Name = "panelTask";
            this.panelTask.Size = new System.Drawing.Size(1052, 433);
            this.panelTask.TabIndex = 9;
            // 
            // dataGridViewProgress
            // 
            this.dataGridViewProgress.AllowUserToAddRows = false;
            this.dataGridViewProgress.AllowUserToResizeRows = false;
            this.dataGridViewProgress.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewProgress.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colCheck,
            this.colDevType,
            this.colDevID,
            this.colDevIP,
            this.colGuid,
            this.colOldVer,
            this.colNewVer,
            this.colProrress,
            this.colStatus});
            this.dataGridViewProgress.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewProgress.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewProgress.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewProgress.Name = "dataGridViewProgress";
            this.dataGridViewProgress.ReDrawHead = false;
            this.dataGridViewProgress.RowHeadersVisible = false;
            this.dataGridViewProgress.RowTemplate.Height = 23;
            this.dataGridViewProgress.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewProgress.Size = new System.Drawing.Size(1052, 433);
            this.dataGridViewProgress.TabIndex = 2;
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 50;
            // 
            // colCheck
            // 
            this.colCheck.HeaderText = "选择";
            this.colCheck.Name = "colCheck";
            this.colCheck.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCheck.Width = 50;
            // 
            // colDevType
            // 
            this.colDevType.HeaderText = "设备类型";
            this.colDevType.Name = "colDevType";
            this.colDevType.ReadOnly = true;
            this.colDevType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colDevID
            // 
            this.colDevID.HeaderText = "设备号";
            this.colDevID.Name = "colDevID";
            this.colDevID.ReadOnly = true;
            this.colDevID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDevID.Width = 50;
            // 
            // colDevIP
            // 
            this.colDevIP.HeaderText = "设备IP";
            this.colDevIP.Name = "colDevIP";
            this.colDevIP.ReadOnly = true;
            this.colDevIP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colGuid
            // 
            this.colGuid.HeaderText = "GUID";
            this.colGuid.Name = "colGuid";
            this.colGuid.ReadOnly = true;
            this.colGuid.Width = 120;
            // 
            // colOldVer
            // 
            this.colOldVer.HeaderText = "升级前版本";
            this.colOldVer.Name = "colOldVer";
            this.colOldVer.ReadOnly = true;
            this.colOldVer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colOldVer.Width = 170;
            // 
            // colNewVer
            // 
            this.colNewVer.HeaderText = "升级后版本";
            this.colNewVer.Name = "colNewVer";
            this.colNewVer.ReadOnly = true;
            this.colNewVer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNewVer.Width = 170;
            // 
            // colProrress
            // 
            this.colProrress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colProrress.HeaderText = "进度";
            this.colProrress.Name = "colProrress";
            this.colProrress.ReadOnly = true;
            this.colProrress.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colProrress.Text = null;
            // 
            // colStatus
            // 
            this.colStatus.HeaderText = "升级状态";
            this.colStatus.Name = "colStatus";
            this.colStatus.ReadOnly = true;
            this.colStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStatus.Width = 120;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuItemSelect,
            this.StripMenuItemCancel,
            this.StripMenuItemShowAllDev});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 70);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // StripMenuItemSelect
            // 
            this.StripMenuItemSelect.Name = "StripMenuItemSelect";
            this.StripMenuItemSelect.Size = new System.Drawing.Size(148, 22);
            this.StripMenuItemSelect.Text = "选择";
            this.StripMenuItemSelect.Click += new System.EventHandler(this.StripMenuItemSelect_Click);
            // 
            // StripMenuItemCancel
            // 
            this.StripMenuItemCancel.Name = "StripMenuItemCancel";
            this.StripMenuItemCancel.Size = new System.Drawing.Size(148, 22);
            this.StripMenuItemCancel.Text = "取消";
            this.StripMenuItemCancel.Click += new System.EventHandler(this.StripMenuItemCancel_Click);
            // 
            // StripMenuItemShowAllDev
            // 
            this.StripMenuItemShowAllDev.Name = "StripMenuItemShowAllDev";
            this.StripMenuItemShowAllDev.Size = new System.Drawing.Size(148, 22);
            this.StripMenuItemShowAllDev.Text = "显示所有设备";
            this.StripMenuItemShowAllDev.Click += new System.EventHandler(this.StripMenuItemShowAllDev_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Location = new System.Drawing.Point(990, 454);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(74, 49);
            this.btnUpdate.TabIndex = 8;
            this.btnUpdate.Text = "升级";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnSelZwjFile
            // 
            this.btnSelZwjFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelZwjFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelZwjFile.Location = new System.Drawing.Point(905, 481);
            this.btnSelZwjFile.Name = "btnSelZwjFile";
            this.btnSelZwjFile.Size = new System.Drawing.Size(28, 23);
            this.btnSelZwjFile.TabIndex = 7;
            this.btnSelZwjFile.Text = "...";
            this.btnSelZwjFile.Click += new System.EventHandler(this.btnSelZwjFile_Click);
            // 
            // lblFile
            // 
            this.lblFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFile.AutoSize = true;
            this.lblFile.Location = new System.Drawing.Point(13, 487);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(59, 12);
            this.lblFile.TabIndex = 6;
            this.lblFile.Text = "升级文件:";
            // 
            // txtZwjFile
            // 
            this.txtZwjFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtZwjFile.Location = new System.Drawing.Point(103, 482);
            this.txtZwjFile.Name = "txtZwjFile";
            this.txtZwjFile.ReadOnly = true;
            this.txtZwjFile.Size = new System.Drawing.Size(799, 21);
            this.txtZwjFile.TabIndex = 5;
            // 
            // lblSvrStatus
            // 
            this.lblSvrStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSvrStatus.AutoSize = true;
            this.lblSvrStatus.Location = new System.Drawing.Point(237, 460);
            this.lblSvrStatus.Name = "lblSvrStatus";
            this.lblSvrStatus.Size = new System.Drawing.Size(29, 12);
            this.lblSvrStatus.TabIndex = 4;
            this.lblSvrStatus.Text = "断开";
            // 
            // lblSvrIP
            // 
            this.lblSvrIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSvrIP.AutoSize = true;
            this.lblSvrIP.Location = new System.Drawing.Point(13, 460);
            this.lblSvrIP.Name = "lblSvrIP";
            this.lblSvrIP.Size = new System.Drawing.Size(59, 12);
            this.lblSvrIP.TabIndex = 1;
            this.lblSvrIP.Text = "服务器IP:";
            // 
            // txtSvrIP
            // 
            this.txtSvrIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSvrIP.Location = new System.Drawing.Point(103, 454);
            this.txtSvrIP.Name = "txtSvrIP";
            this.txtSvrIP.ReadOnly = true;
            this.txtSvrIP.Size = new System.Drawing.Size(126, 21);
            this.txtSvrIP.TabIndex = 0;
            // 
            // ZwjUpdateAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(1076, 512);
            this.Controls.Add(this.panelEx1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "ZwjUpdateAll";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "中位机升级";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ZwjUpdateAll_FormClosing);
            this.Load += new System.EventHandler(this.ZwjUpdate_Load);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            this.panelTask.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewProgress)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
