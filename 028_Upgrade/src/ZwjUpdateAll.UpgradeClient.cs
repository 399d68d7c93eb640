/*
 * Runs the per-device firmware upgrade, backup and recovery workflow on a form, where each
 * selected device is a grid row whose status value moves forward through ordered stages. Network
 * events from the main client (IP, version, serial, packet progress, TFTP replies) fill row cells
 * and advance status. NextZwj fills free slots by creating a per-row upgrade connection, and that
 * connection's ONLINE event starts the row's work: sending the file buffer, setting a TFTP path or
 * sending device info, chosen by mode and update type. Replies on the connection are dispatched by
 * command byte to response handlers. Several handlers call CheckFinish, which, once every selected
 * row reaches WaitExit or later, shows a tip once and arms a two-minute timer that calls Release.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.IO;

using Common;
using static Common.Version;
using Network;
using CommonCtrl;
using UPGRADE_ZWJ;
using BTSPLUS;

namespace Upgrade
{
    public partial class ZwjUpdateAll : Form
    {
        #region 进度|结束

        /// <summary>
        /// Decides whether the whole run has ended and, on the first such call, performs the
        /// one-time finish actions. It may be reached from network callbacks on other threads, so
        /// it re-enters itself on the UI thread before touching any form state.
        /// </summary>
        private void CheckFinish()
        {
            if (IsDisposed)
            {
                return;
            }

            // BeginInvoke posts the call to the UI thread without blocking the caller. The return
            // stops the rest of the method from running on the wrong thread.
            if (InvokeRequired)
            {
                BeginInvoke(new DelegateCheckFinish(CheckFinish));
                return;
            }

            if (IsFinish())
            {
                // Relies on the enum order: every reserve-mode value at or above
                // reserveZwj41toZwj41 collapses to reserveFinish. NextZwj uses the same test when
                // it sets reserveRunning.
                if (this.Typee >= Type.reserveZwj41toZwj41)
                {
                    this.Typee = Type.reserveFinish;
                }

                // _isUpdateFinished latches, so the timer and the tip are created only once. Later
                // calls that find IsFinish true again do nothing here.
                if (!_isUpdateFinished)
                {
                    _isUpdateFinished = true;
                    // Two minutes after finishing, Timer_Elapsed calls Release. It only does so
                    // while _isUpdateFinished is still set at that moment.
                    _timerVer = new System.Timers.Timer(2 * 60 * 1000);//120000
                    _timerVer.Elapsed += Timer_Elapsed;
                    _timerVer.Enabled = true;

                    if (!NoMessageBox)
                    {
                        // If a tip is already showing, the method returns at this point, so no
                        // second tip opens and the finish log line is not written again.
                        if (_tip != null)
                        {
                            return;
                        }

                        _tip = new Tip();
                        if(_type == Type.BackupData)
                        {
                            _tip.Text = Common.Resource.Resource.backupData;
                            _tip.TipMsg = Common.Resource.Resource.BackupDataFinish;
                        }
                        else if (_type == Type.Recovery)
                        {
                            _tip.Text = Common.Resource.Resource.recoveryData;
                            _tip.TipMsg = Common.Resource.Resource.RecoveryFinish;
                        }
                        else
                        {
                            _tip.Text = Common.Resource.Resource.upgradeZwj;
                            _tip.TipMsg = Common.Resource.Resource.upgradeFinish;
                        }                        
                        // Keeps the tip open for 24 hours (24*60*60*1000 = 86,400,000 ms) unless
                        // the user closes it.
                        _tip.Timer = 24 * 60 * 60 * 1000;
                        _tip.Show();
                        LogFile.LogHit(Common.Resource.Resource.upgradeFinish);
                    }
                    else
                    {
                        LogFile.LogHit(Common.Resource.Resource.upgradeFinish);
                    }
                }                
            }            
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread. The handler therefore
        /// marshals itself synchronously onto the UI thread with Invoke before calling Release or
        /// stopping the timer.
        /// </summary>
        private void Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                if (InvokeRequired)
                {
                    this.Invoke(new System.Timers.ElapsedEventHandler(Timer_Elapsed), new object[] { sender, e });
                }
                else
                {
                    // Release runs only if the finished flag is still set when the timer fires.
                    if (_isUpdateFinished)
                    {
                        Release();
                    }
                    // The timer is stopped after its first tick, so Release is attempted only once
                    // per finish.
                    _timerVer.Stop();
                }
            }
            catch (Exception ex)
            {
                // Any exception from Invoke or Release is only logged, because an exception thrown
                // on a timer thread would otherwise go unobserved.
                LogFile.LogErr(ex.ToString());
            }
        }

        private bool IsFinish()
        {
            // Returns true only when every selected row's status is WaitExit or later in the
            // UpdateZwjStatus.type order. An empty selection therefore counts as finished.
            List<DataGridViewRow> rows = GetSelectRows();
            bool bFinish = true;
            foreach (DataGridViewRow row in rows)
            {
                // A single row below WaitExit makes the result false. The loop has no break but
                // keeps scanning, which does not change the answer.
                if (UpgradeStatus(row) < UpdateZwjStatus.type.WaitExit)
                {
                    bFinish = false;
                }
            }
            return bFinish;
        }
        #endregion

        #region 升级端处理通道上线下线消息

        /// <summary>
        /// 获取ZWJIP
        /// </summary>
        /// <param name="e"></param>
        private void OnGetZwjIP(NetEvent e)
        {
            // Shows the device IP in its row. Msg1 carries a boxed UInt32 that StrChg turns into
            // text. Events for devices that have no row are ignored.
            DataGridViewRow row = LookForRow(e.DevType, e.DevID);
            if (row != null)
            {
                UInt32 ip = (UInt32)e.Msg1;
                row.Cells[colDevIP.Index].Value = StrChg.GetIpFromUint32(ip);
            }
        }

        /// <summary>
        /// 获取ZWJVer
        /// </summary>
        /// <param name="e"></param>
        private void OnGetZwjVer(NetEvent e)
        {
            // Msg2 tells which form asked for the version. A reply addressed to another form is
            // dropped, while a null form is accepted by every form.
            byte[] ver = e.Msg1 as byte[];
            Form form = e.Msg2 as Form;
            if (form != null && form != this)
            {
                return;
            }

            if (ver != null)
            {
                // Before the run starts, the reply fills the old version and GUID columns and
                // flags rows whose channels are busy. During the run, the reply is read as the
                // version after the upgrade instead.
                if (!_isRunningUpdate)
                {
                    DataGridViewRow row = LookForRow(e.DevType, e.DevID);
                    if (row != null)
                    {
                        string s = StrChg.ByteToStr(ver);
                        row.Cells[colOldVer.Index].Value = s;

                        //获取GUID
                        Device dev = _client.LookForDev((DevType.type)e.DevType, e.DevID);
                        if (dev != null)
                        {
                            row.Cells[colGuid.Index].Value = dev.ZwjGuid;
                        }

                        if (this._type == Type.Normal)
                        {
                            // In Normal mode, a device whose old version is 4S 1X is checked by
                            // channel work type through WorkType.AllowUpdate. Any other version is
                            // checked by whether a channel is running. Each busy channel sets the
                            // row status again with the same value.
                            ZWjVersion ZwjType = GetZwjOldVerType(row);
                            List<Channel> chls = _client.LookForChls((DevType.type)e.DevType, e.DevID);
                            foreach (Channel chl in chls)
                            {
                                if (ZwjType == ZWjVersion.ZWJ_4S_1X)
                                {
                                    if (!WorkType.AllowUpdate(chl.WorkTypee))
                                    {
                                        SetStatus(row, UpdateZwjStatus.type.ChlRunning, "");
                                    }
                                }
                                else
                                {
                                    if (chl.IsRunning)
                                    {
                                        SetStatus(row, UpdateZwjStatus.type.ChlWorking, "");
                                    }
                                }
                            }
                        }
                        else if (_type == Type.UpgradeSmooth || _type == Type.Recovery || _type == Type.BackupData || _type == Type.Smooth3X)
                        {
                            // The smooth, recovery, backup and Smooth3X modes block a row only
                            // when one of its channels is running.
                            List<Channel> chls = _client.LookForChls((DevType.type)e.DevType, e.DevID);
                            foreach (Channel chl in chls)
                            {
                                if (chl.IsRunning)
                                {
                                    SetStatus(row, UpdateZwjStatus.type.ChlWorking, "");
                                }
                            }
                        }
                    }
                }
                else
                {
                    // During the run, the row is found by device ID alone through the two-argument
                    // overload, because the device may report back under a changed type.
                    DataGridViewRow row = LookForRow(e.DevID, true);
                    if (row != null)
                    {
                        // A version reply that arrives before the row reaches SendUpdatePacket is
                        // only logged and does not overwrite the new-version cell.
                        if (UpgradeStatus(row) < UpdateZwjStatus.type.SendUpdatePacket)
                        {
                            LogFile.LogErr(string.Format("设备{0}当前状态为{1}", e.DevID, UpgradeStatus(row)));
                        }
                        else
                        {
                            string s = StrChg.ByteToStr(ver);
                            row.Cells[colNewVer.Index].Value = s;

                            //升级完后，组id改变，键值重复，2秒后重新读取版本号解决
                            if(row.Cells[colNewVer.Index].EditedFormattedValue.ToString() == row.Cells[colOldVer.Index].EditedFormattedValue.ToString())
                            {
                                // Runs GetZwjVer on a thread-pool thread so its two-second sleep
                                // does not block the UI. Passing false keeps the retry count, so
                                // equal versions cause at most 10 extra requests per device.
                                new Action<ushort,bool>(GetZwjVer).BeginInvoke((ushort)e.DevID,false,null,null);
                            }
                        }
                    }

                    // The row may be null here, since the lookup above can fail, so the GUID is
                    // copied only when both the device and the row exist.
                    Device dev = _client.LookForDev((DevType.type)e.DevType, e.DevID);
                    if (dev != null && row != null)
                    {
                        row.Cells[colGuid.Index].Value = dev.ZwjGuid;
                    }

                    // A new version can be the last step a row was waiting for, so completion is
                    // checked again.
                    CheckFinish();
                }
            }            
        }

        /// <summary>
        /// Waits two seconds and then re-requests the version, counting attempts per device in
        /// dicDevGetZWJcount. When bZero is true, the count is reset first. For example, a count of
        /// 9 sends one more request and stores 10, and every later call with a count of 10 sends
        /// nothing and stores 10 again.
        /// </summary>
        private void GetZwjVer(ushort sDevID, bool bZero = false)
        {
            if (bZero)
            {
                dicDevGetZWJcount[sDevID] = 0;
            }

            int nGetZWJcount = 0;
            if (dicDevGetZWJcount.ContainsKey(sDevID))
            {
                nGetZWJcount = dicDevGetZWJcount[sDevID];
            }

            if (nGetZWJcount < 10)
            {
                Thread.Sleep(2000);
                _client.SendGetZwjVer(_newDevType, sDevID, this);
                LogFile.LogHit(string.Format("设备{0},获取zwj版本,次数{1}", sDevID, nGetZWJcount + 1));
                nGetZWJcount++;
            }
            dicDevGetZWJcount[sDevID] = nGetZWJcount;
        }

        private void ONUpdateZwjVerPlus(NetEvent e)
        {
            // Device types ordered below DR1808 in DevType.type are not handled by this path.
            if (e.DevType < (byte)DevType.type.DR1808)
            {
                return;
            }

            DataGridViewRow row = LookForRow(e.DevType, e.DevID);
            if (row == null)
            {
                return;
            }
            // Only a row that is in a running update and has reached SendUpdatePacket takes its
            // new version from the cached device record.
            if (_isRunningUpdate && UpgradeStatus(row) >= UpdateZwjStatus.type.SendUpdatePacket)
            {
                Device dev = row.Cells[colDevID.Index].Value as Device;
                if (dev != null)
                {
                    // For a P2P target, the device is looked up under its old type. Otherwise the
                    // same ID is looked up under _newDevType, and the row is left unchanged if no
                    // such device is known yet.
                    if (_newDevType == DevType.type.P2P)
                    {
                        Device devNew = _client.LookForDev(dev.DevType, dev.DevID);
                        if( devNew != null)
                        {
                            row.Cells[colNewVer.Index].Value = devNew.ZwjVer;
                        }
                    }
                    else
                    {

                        Device devNew = _client.LookForDev(_newDevType, dev.DevID);
                        if (devNew != null)
                        {
                            row.Cells[colNewVer.Index].Value = devNew.ZwjVer;
                        }
                    }
                }
            }
        }       

        private void OnZwjSn(NetEvent e)
        {
            // Copies the cached GUID into the row when a serial event arrives. Both the device
            // record and the row must exist, or nothing happens.
            Device dev = _client.LookForDev((DevType.type)e.DevType, e.DevID);
            if (dev == null)
            {
                return;
            }

            DataGridViewRow row = LookForRow(e.DevType, e.DevID);
            if (row == null)
            {
                return;
            }

            row.Cells[colGuid.Index].Value = dev.ZwjGuid;            
        }
        #endregion

        #region 升级数据
        /// <summary>
        /// 升级文件处理回应
        /// </summary>
        /// <param name="e"></param>
        private void OnSendUpdateZwj(NetEvent e)
        {            
            // Msg1 is the result code, where any nonzero value fails the row. Msg2 and Msg3 are
            // the amount sent so far and the total, which drive the progress percentage and the
            // end-of-send test.
            byte result = (byte)e.Msg1;
            int data = (int)e.Msg2;
            int count = (int)e.Msg3;
            bool bUpdate = false;
            DataGridViewRow row = LookForRow(e.DevType, e.DevID);
            if (row != null)
            {
                if (result != 0)
                {
                    SendUpgradeResult(false, string.Format("设备类型:{0},设备号:{1},当前状态{2},发送升级包中位机返回失败:{3}，升级失败", UpdateInfo(row), row.Cells[this.colDevID.Name].Value, UpgradeStatus(row), result));
                    SetStatus(row, UpdateZwjStatus.type.Failed, Common.Resource.Resource.sendUpgradePackageFailed);
                    bUpdate = true;
                }
                else
                {
                    // Integer percentage. For example, data 50 of count 200 gives 50*100/200 = 25.
                    int prog = data * 100 / count;
                    uint uDevUid = ValueValidate.MakeDevUid(e.DevType, e.DevID);
                    // Repaints only when the percentage for this device changes. Progress is
                    // remembered per device in _dicProgress, keyed by MakeDevUid of type and ID.
                    if (!_dicProgress.ContainsKey(uDevUid) || _dicProgress[uDevUid] != prog)
                    {
                        UpdateProgress(row, data * 100 / count);
                        bUpdate = true;
                    }
                    _dicProgress[uDevUid] = prog;

                    // Sending counts as complete only once data passes count + 1, for example at
                    // least 202 when count is 200, and only while the row is in SendFile. The row
                    // then moves to WaitRestart.
                    if (data > count + 1 && UpgradeStatus(row) == UpdateZwjStatus.type.SendFile)
                    {
                        SetStatus(row, UpdateZwjStatus.type.WaitRestart, "");
                        // In Normal mode and in the reserve modes, finishing a send frees a slot,
                        // so NextZwj starts the next waiting row at once.
                        if (_type == Type.Normal || _type >= Type.reserveZwj41toZwj41)
                        {
                            NextZwj();
                        }
                        bUpdate = true;
                    }
                }
            }
            // Repaints the grid only when the form is visible and something changed, because
            // progress replies can be frequent.
            if (this.Visible && bUpdate)
            {
                dataGridViewProgress.Invalidate();
            }

            if (bUpdate)
            {
                CheckFinish();
            }
        }

        /// <summary>
        /// 设置TFTP回应
        /// </summary>
        /// <param name="e"></param>
        private void OnSetTftp(NetEvent e)
        {
            // Msg1 is a boxed uint result, where nonzero fails the row. On success, the next step
            // depends on the row's update type, and only while the row is still in SetTftp.
            uint result = (uint)e.Msg1;
            DataGridViewRow row = LookForRow(e.DevType, e.DevID);
            if (row != null)
            {
                if (result != 0)
                {
                    SendUpgradeResult(false, string.Format("设备类型:{0},设备号:{1},当前状态{2},发送升级包中位机返回失败:{3}，升级失败", UpdateInfo(row), row.Cells[this.colDevID.Name].Value, UpgradeStatus(row), result));
                    SetStatus(row, UpdateZwjStatus.type.Failed, Common.Resource.Resource.sendUpgradePackageFailed);
                }
                else
                {
                    UpdateProgress(row, 100);
                    if (UpgradeStatus(row) == UpdateZwjStatus.type.SetTftp)
                    {
                        if (UpdateInfo(row).UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_1X_To_2X)
                        {
                            // For 1X to 2X, the boot buffer is sent over the main client after the
                            // TFTP path is set. The row then waits for progress replies in
                            // SendFile.
                            Device dev = row.Cells[colDevID.Index].Value as Device;
                            if (dev != null)
                            {
                                _client.SendUpdateZwj((byte)dev.DevType, dev.DevID, _bootBuf);
                                SetStatus(row, UpdateZwjStatus.type.SendFile, "");
                            }
                            else
                            {
                                SetStatus(row, UpdateZwjStatus.type.Failed, Common.Resource.Resource.devNull);
                            }
                        }
                        else if (UpdateInfo(row).UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_2X_To_3X)
                        {
                            // For 2X to 3X, the device is expected to restart twice, so the row
                            // enters the matching wait status instead of WaitRestart.
                            SetStatus(row, UpdateZwjStatus.type.WaitZwjSecondRestart, "");
                        }
                        else
                        {
                            SetStatus(row, UpdateZwjStatus.type.WaitRestart, "");
                        }
                    }
                }
            }
            // The repaint and the finish check run even when no row matched.
            dataGridViewProgress.Invalidate();
            CheckFinish();
        }

        /// <summary>
        /// Clamps the progress to at most 100, so a value of 150 is stored as 100.
        /// </summary>
        private void UpdateProgress(DataGridViewRow row, int nProgress)
        {
            if (nProgress > 100)
            {
                nProgress = 100;
            }
            row.Cells[this.colProrress.Index].Value = nProgress;
        }

        private void OnSendUpdataZwjTimeOut(NetEvent e)
        {
            // A reply timeout fails the row and reports the failure through SendUpgradeResult,
            // using the same message format as the other failures.
            DataGridViewRow row = LookForRow(e.DevType, e.DevID);
            if (row != null)
            {
                SendUpgradeResult(false, string.Format("设备类型:{0},设备号:{1},当前状态{2},发送升级数据包回应超时，升级失败", UpdateInfo(row), row.Cells[this.colDevID.Name].Value, UpgradeStatus(row)));
                SetStatus(row, UpdateZwjStatus.type.Failed, Common.Resource.Resource.sendUpgradePackageTimeout);
            }
        }
        #endregion

        #region 功能函数

        /// <summary>
        /// Reads the whole file into memory and rejects it if it is 28 bytes or shorter. It then
        /// requires each of the bytes at offsets 3, 7, 11, 15, 19 and 27 to be 0xEA or 0xE5, with
        /// offset 23 skipped. Any other value throws the invalid-file exception.
        /// </summary>
        private byte[] LoadZwjFile(string strUpgradeFilePath)
        {
            using (FileStream fs = new FileStream(strUpgradeFilePath, FileMode.Open, FileAccess.Read))
            using (BinaryReader br = new BinaryReader(fs))
            {
                long length = fs.Length;
                if (length <= 28)
                {
                    throw new Exception(Common.Resource.Resource.upgradeFileEmpty);
                }

                byte[] fileBuf = br.ReadBytes((int)length);
                for (int i = 3; i < 28; i += 4)
                {
                    if (i != 23 && fileBuf[i] != 0xEA && fileBuf[i] != 0xE5)
                    {
                        throw new Exception(Common.Resource.Resource.upgradeFileInvalid);
                    }
                }

                return fileBuf;
            }
        }

        /// <summary>
        /// Starts as many waiting rows as free slots allow and can be called from a non-UI thread,
        /// which is why UI changes go through Invoke. Each started row only gets a new upgrade
        /// connection here, and its real work begins in OnUpgradeClientOnLine.
        /// </summary>
        public void NextZwj()
        {
            if (!IsDisposed && IsHandleCreated)
            {
                Invoke(new Action(() =>
                {
                    comboBoxUpgradeStyle.Enabled = false;
                }));
            }

            // Marks the run as active, which switches OnGetZwjVer and the offline handler into
            // their during-run behaviour.
            _isRunningUpdate = true;
            if (Typee >= Type.reserveZwj41toZwj41)
            {
                Typee = Type.reserveRunning;
            }
            List<DataGridViewRow> rows = GetSelectRows();

            // Counts rows already upgrading, so no more than _count run at once. For example, with
            // _count 3, one row upgrading and five waiting, two rows start.
            int nCount = GetUpgradingCount();
            foreach (DataGridViewRow row in rows)
            {
                if (nCount >= _count)
                {
                    break;
                }

                if (UpgradeStatus(row) == UpdateZwjStatus.type.Wait)
                {
                    nCount++;
                    LogFile.LogHit(string.Format("设备{0} 启动升级", row.Cells[this.colDevID.Name].Value));
                    InitUpgradeClient(row);

                    // Pauses 200 ms between connection creations, blocking the calling thread.
                    Thread.Sleep(200);
                }
            }

            if (!IsDisposed && IsHandleCreated)
            {
                Invoke(new Action(() =>
                {
                    dataGridViewProgress.Invalidate();
                }));
            }

            CheckFinish();
        }

        /// <summary>
        /// Performs a row's first step once its upgrade connection is online. The step is chosen by
        /// mode and, in Normal mode, by the row's update type. Status is set before each send so
        /// that reply handlers find the row in the stage they check for.
        /// </summary>
        private void RunNextZwj(DataGridViewRow row)
        {
            try
            {
                Device dev = row.Cells[colDevID.Index].Value as Device;
                if (dev == null)
                {
                    SetStatus(row, UpdateZwjStatus.type.Failed, Common.Resource.Resource.devNull);
                    return;
                }

                // Backup and smooth modes start by sending the old device info. Recovery starts
                // from the server file version instead.
                if (Typee == Type.BackupData || Typee == Type.UpgradeSmooth || Typee == Type.Smooth3X)
                {
                    RunSetDevInfo(row, dev.DevType, dev.DevID, false);
                }
                else if (Typee == Type.Recovery)
                {
                    RunSetCurSvrFileVersion(row);
                }
                else
                {
                    List<Channel> chls = _client.LookForChls(dev.DevType, dev.DevID);
                    // When the 4S version of the upgrade file is unknown, the device's channel
                    // status is reset before sending.
                    if (UpgradeFile4SVer == ZWjVersion.UnKnow)
                    {
                        _client.SendResetChlStatus(chls, true);
                    }

                    UpdateDevInfo udi = UpdateInfo(row);
                    if (udi.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_1X_To_1X)
                    {
                        // Copies the shared file buffer so that a GUID written for one device
                        // never changes _zwjBuf for the others.
                        byte[] newBuf = new byte[_zwjBuf.Count()];
                        Array.Copy(_zwjBuf, newBuf, _zwjBuf.Count());

                        BinGuid bestGuid = new BinGuid();
                        if (bestGuid.EnableGuid(newBuf))
                        {
                            BinGuid.stBtsGuid GUId = bestGuid.GetGuid();
                            byte[] bGuid = StructChange.StructToBytes(GUId);
                            // Overwrites 27 bytes at offset 4096 of the copy with the start of the
                            // generated GUID struct bytes. This happens only when EnableGuid
                            // accepts the buffer.
                            Array.Copy(bGuid, 0, newBuf, 4096, 27);

                            LogFile.LogHit(string.Format("设备{0}-{1}自动生成GUID:{2}", dev.DevType, dev.DevID, StrChg.BufToStr16(GUId.btGuid)));
                        }

                        // SendFile must be set before the send, because OnSendUpdateZwj moves a
                        // row to WaitRestart only from SendFile.
                        SetStatus(row, UpdateZwjStatus.type.SendFile, string.Empty);
                        _client.SendUpdateZwj((byte)dev.DevType, dev.DevID, newBuf);
                    }
                    else if (udi.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_1X_To_2X)
                    {
                        SetStatus(row, UpdateZwjStatus.type.SetTftp, string.Empty);
                        _client.SendSetTftp(dev.DevType, dev.DevID, FtpUpgradeType.UpgradeType.update_client, _tftpPath, _tftpPort);
                        LogFile.LogHit(string.Format("设备{0} 发送TFTP路径：{1}", row.Cells[this.colDevID.Name].Value, _tftpPath));
                    }
                    else if (udi.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_2X_To_2X)
                    {
                        // A 2X device with sub-version 11 or higher takes the device-info path.
                        // Lower sub-versions use TFTP or a direct file send, depending on
                        // _isTftp4S_2.
                        if (GetZwjOldSubVer(row) >= 11)
                        {
                            RunSetDevInfo(row, dev.DevType, dev.DevID, false);
                        }
                        else
                        {
                            if (_isTftp4S_2)
                            {
                                SetStatus(row, UpdateZwjStatus.type.SetTftp, string.Empty);
                                _client.SendSetTftp(dev.DevType, dev.DevID, FtpUpgradeType.UpgradeType.update_client, _tftpPath, _tftpPort);
                                LogFile.LogHit(string.Format("设备{0} 发送TFTP路径：{1}", row.Cells[this.colDevID.Name].Value, _tftpPath));
                            }
                            else
                            {
                                SetStatus(row, UpdateZwjStatus.type.SendFile, string.Empty);
                                _client.SendUpdateZwj((byte)dev.DevType, dev.DevID, _zwjBuf);
                            }
                        }                    
                    }
                    else if (udi.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_N_To_N)
                    {
                        RunSetDevInfo(row, dev.DevType, dev.DevID, false);
                    }
                    else if (udi.UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_3X_To_3X)
                    {
                        RunSetDevInfo(row, dev.DevType, dev.DevID, false);
                    }
                    else
                    {
                        // Any other update type fails the row without sending anything.
                        SetStatus(row, UpdateZwjStatus.type.Failed, Common.Resource.Resource.unableUpdateToNewVersion);
                    }
                }

                //升级新设备记录一下
                UpdateInfo(row).NewDevType = _newDevType;                

                // Records the operation with the device type and ID, an empty channel list and the
                // upgrade file's name.
                LogAction.WriteLine(LogAction.LogType.UPGRADE_ZWJ, _user, string.Format("{0}-{1}", dev.DevType, dev.DevID), new List<Common.Channel>(), Path.GetFileName(txtZwjFile.Text));
            }
            catch (Exception e)
            {
                // Exceptions are only logged, so a row whose step threw keeps whatever status it
                // had been given.
                LogFile.LogErr(string.Format("RunNextZwj {0}", e.ToString()));
            }
        }

        private void DecompressionUpgradeFile(string strZWjAcceptCatalog, string strUpgradeFilePath)
        {
            // The target folder is the upgrade temp directory joined with the given catalog name.
            // The log line shows only the catalog, not the full target path.
            string strTargetFilePath = string.Format(@"{0}\{1}", Common.BTS.ZwjUpgradeTempDir(), strZWjAcceptCatalog);
            LogFile.LogHit(string.Format("解压升级文件{0}到{1}", strUpgradeFilePath, strZWjAcceptCatalog));
            using (var extractor = new BTSZip.SevenZipExtractor(strUpgradeFilePath))
            {
                for (int nCount = extractor.ArchiveFileData.Count, i = 0; i < nCount; i++)
                {
                    // Extracts each archive entry by its index into the same target folder.
                    extractor.ExtractFiles(strTargetFilePath, extractor.ArchiveFileData[i].Index);
                }
            }
        }

        private void InitUpgradeClient(DataGridViewRow row)
        {
            // Disposes any earlier connection for the row, so each row holds at most one live
            // upgrade connection.
            UpdateDevInfo udi = UpdateInfo(row);
            if (udi.ClientUpgrade != null)
            {
                udi.ClientUpgrade.Dispose();
                udi.ClientUpgrade = null;
            }

            // Every mode uses the 4S 2X upgrade protocol value except Recovery. The value is
            // passed to the connection as a UInt16.
            UpdateZwjVersion ver = UpdateZwjVersion.Upgrade_ZWJ_4S_2X;
            if (_type == Type.Recovery)
            {
                ver = UpdateZwjVersion.Recovery;
            }
            LogFile.LogHit(string.Format("设备{0} 创建升级连接，版本:{1}", row.Cells[colDevID.Name].Value, ver));
            udi.ClientUpgrade = new UpgradeZwjClient(txtSvrIP.Text, this, (UInt16)ver);
            // The connection's events drive the row from here on, starting with ONLINE.
            udi.ClientUpgrade.OnLineMsg += _clientUpgrade_OnLineMsg;
        }

        #endregion

        #region 升级端状态处理
        /// <summary>
        /// Receives events from every row's upgrade connection, possibly on network threads. It
        /// re-invokes itself synchronously on the UI thread, skipping the call when the handle is
        /// not created or the form is disposed, and then dispatches by message type.
        /// </summary>
        private void _clientUpgrade_OnLineMsg(NetEvent e)
        {
            try
            {
                if (IsDisposed)
                {
                    return;
                }

                if (InvokeRequired)
                {
                    if (!IsDisposed && IsHandleCreated)//判断窗口是否dispose
                    {
                        Invoke(new NetMsg(_clientUpgrade_OnLineMsg), e);
                    }
                    return;
                }

                switch (e.MsgType)
                {
                    case NetEvent.type.ONLINE:
                        OnUpgradeClientOnLine(e);
                        break;
                    case NetEvent.type.OFFLINE:
                        OnUpdateClientOffline(e);
                        break;
                    case NetEvent.type.RESP:
                        OnUpgradeClientResp(e);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ef)
            {
                LogFile.LogErr(ef.ToString());
            }
        }

        /// <summary>
        /// 升级连接掉线
        /// </summary>
        /// <param name="e"></param>
        private void OnUpdateClientOffline(NetEvent e)
        {

            // The status label shows the connection as lost for any row's connection, whether or
            // not it is mid-upgrade.
            lblSvrStatus.Text = Common.Resource.Resource.disconnect;
            // A row fails on disconnect only during an unfinished run and only in a stage from
            // SetUpgradeMode up to, but not including, WaitExit. Rows outside that range,
            // including those at WaitExit, are left as they are.
            if (_isRunningUpdate && !_isUpdateFinished)
            {
                DataGridViewRow row = LookForRow(e.Client);
                if (row != null
                    &&  (UpgradeStatus(row) >= UpdateZwjStatus.type.SetUpgradeMode && UpgradeStatus(row) < UpdateZwjStatus.type.WaitExit))
                {
                    string info = string.Format("设备类型:{0},设备{1},当前状态{2},升级连接掉线，升级失败", UpdateInfo(row), row.Cells[this.colDevID.Name].Value, UpgradeStatus(row));
                    SendUpgradeResult(false, info);
                    LogFile.LogErr(info);
                    SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Common.Resource.Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row)) + " - " + Common.Resource.Resource.svrOffline));
                }
            }
        }

        /// <summary>
        /// 升级连接上线，发送升级请求
        /// </summary>
        /// <param name="e"></param>
        private void OnUpgradeClientOnLine(NetEvent e)
        {
            // Recovery proceeds only when exactly one row is selected. Otherwise the online event
            // is ignored and the row does not move.
            DataGridViewRow row = LookForRow(e.Client);
            if (row != null)
            {
                if (_type == Type.Recovery)
                {
                    List<DataGridViewRow> rows = GetSelectRows();
                    if (rows.Count != 1)
                    {
                        return;
                    }

                    Device dev = row.Cells[this.colDevID.Index].Value as Device;
                    RunSetDevInfo(row, dev.DevType, dev.DevID, false);
                }
                else
                {
                    // In every other mode, the row's first step is chosen by RunNextZwj.
                    RunNextZwj(row);
                }
            }
            else
            {
                LogFile.LogErr("OnUpgradeClientOnLine failed");
            }
        }

        private DataGridViewRow LookForRow(Network.OnLine client)
        {
            // Matches by reference against every row's connection, not only the selected rows, and
            // logs when none matches.
            foreach (DataGridViewRow row in dataGridViewProgress.Rows)
            {
                if (UpdateInfo(row).ClientUpgrade == client)
                {
                    return row;
                }
            }
            LogFile.LogErr("LookForRow By Client null");
            return null;
        }

        private void OnUpgradeClientResp(NetEvent e)
        {
            // Every reply must be an UPGRADE_ZWJ.PacketResp. Its Cmd byte selects the handler, and
            // each handler receives the row's device ID.
            UPGRADE_ZWJ.PacketResp resp = e.Msg1 as UPGRADE_ZWJ.PacketResp;
            if (resp == null)
            {
                if (e.Msg1 != null)
                {
                    LogFile.LogErr(string.Format("OnUpgradeClientResp e.Msg1 is not Packet:{0}", e.Msg1.ToString()));
                }
                else
                {
                    LogFile.LogErr("OnUpgradeClientResp e.Msg1 is not Packet");
                }
                return;
            }

            DataGridViewRow row = LookForRow(e.Client);
            if (row == null)
            {
                LogFile.LogErr("OnUpgradeClientResp failed");
                return;
            }

            // Uses a direct cast, so a row whose device cell is not a Device throws here. The
            // exception is caught in _clientUpgrade_OnLineMsg.
            Device dev = (Device)row.Cells[this.colDevID.Index].Value;
            switch (resp.Cmd)
            {
                case (byte)CmdZwjUpgrade.Cmd.SetDevInfo:
                    OnRespSetDevInfo(e, dev.DevID);
                    break;

                case (byte)CmdZwjUpgrade.Cmd.GetZwjSn:
                    OnRespGetZwjSn(e, dev.DevID);
                    break;

                case (byte)CmdZwjUpgrade.Cmd.GetBackupFileName:
                    OnRespGetBackupFileName(e, dev.DevID);
                    break;

                case (byte)CmdZwjUpgrade.Cmd.GetZwjBackupFile:
                    OnRespGetZwjBackupFile(e, dev.DevID);
                    break;

                case (byte)CmdZwjUpgrade.Cmd.SetUpgradeFile:
                    OnRespSetUpgradeFile(e, dev.DevID);
                    break;

                case (byte)CmdZwjUpgrade.Cmd.GetSvrBackupFile:
                    OnRespGetSvrBaclupFile(e, dev.DevID);
                    break;

                case (byte)CmdZwjUpgrade.Cmd.SetZwjBackupFile:
                    OnRespSetZwjBackupFile(e, dev.DevID);
                    break;
                case (byte)CmdZwjUpgrade.Cmd.SyncTestID:
                    OnRespSyncTestID(e, dev.DevID);
                    break;
                case (byte)CmdZwjUpgrade.Cmd.GetSvrFileVersion:
                    OnRespGetSvrFileVersion(e, dev.DevID);
                    break;
                case (byte)CmdZwjUpgrade.Cmd.SetCurSvrFileVersion:
                    OnRespSetCurSvrFileVersion(e, dev.DevID);
                    break;
                case (byte)CmdZwjUpgrade.Cmd.GetSvrBackupFileName:
                    OnRespGetSvrBackupFileName(e, dev.DevID);
                    break;
                case (byte)CmdZwjUpgrade.Cmd.SetRemarkInfo:
                    OnRespSetRemarkInfo(e, dev.DevID);
                    break;
                case (byte)CmdZwjUpgrade.Cmd.SetChlMove:
                    OnRespSetChlMove(e, dev.DevID);
                    break;
                default:
                    // An unknown command is logged in hex and otherwise ignored.
                    LogFile.LogErr(string.Format("不识别命令：0x{0:x}", resp.Cmd));
                    break;
            }
        }

        private void RunSetDevInfo(DataGridViewRow row, DevType.type devType, UInt16 sDevID, bool bNewDev)
        {
            // Without a connection, nothing is sent and the row's status is left unchanged.
            if (UpdateInfo(row).ClientUpgrade == null)
            {
                LogFile.LogErr(string.Format("ClientUpgrade == null"));
                return;
            }
            // The status set here is what OnRespSetDevInfo checks for and branches on, so it must
            // be set before the command is sent.
            if (bNewDev)
            {
                SetStatus(row, UpdateZwjStatus.type.NewZwjInfo, "");
            }
            else
            {
                SetStatus(row, UpdateZwjStatus.type.OldZwjInfo, "");
            }

            LogFile.LogHit(string.Format("设备{0}平滑升级发送设置{1}设备信息", sDevID, bNewDev ? "新" : "旧"));

            PacketSetDevInfo set = new PacketSetDevInfo((byte)devType);
            set.DevID = sDevID;
            set.IsNewDev = bNewDev;

            UpdateInfo(row).ClientUpgrade.SendCmd(set);
        }

        /// <summary>
        /// 设备信息回应
        /// </summary>
        /// <param name="e"></param>
        private void OnRespSetDevInfo(NetEvent e, UInt16 sDevID)
        {
            // Outside Recovery, or once the run is active, a reply is accepted only while the row
            // is in OldZwjInfo or NewZwjInfo. Before the run in Recovery mode, this check is
            // skipped.
            DataGridViewRow row = LookForRow(e.Client);
            if (row == null)
            {
                LogFile.LogErr(string.Format("OnRespSetDevInfo failed 设备{0}", sDevID));
                return;
            }
            if (_isRunningUpdate || _type != Type.Recovery)
            {
                if (UpgradeStatus(row) != UpdateZwjStatus.type.OldZwjInfo && UpgradeStatus(row) != UpdateZwjStatus.type.NewZwjInfo)
                {
                    LogFile.LogErr(string.Format("OnRespSetDevInfo 设备{0} 当前状态为:{1}", sDevID, UpgradeStatus(row)));
                    return;
                }
            }

            PacketSetDevInfoResp resp = e.Msg1 as PacketSetDevInfoResp;
            if (resp == null)
            {
                if (e.Msg1 != null)
                {
                    LogFile.LogErr(string.Format("OnRespSetDevInfo e.Msg1 is not Packet:{0}", e.Msg1.ToString()));
                }
                else
                {
                    LogFile.LogErr("OnRespSetDevInfo e.Msg1 is not Packet");
                }
                // A reply that is not a PacketSetDevInfoResp fails the row in its current stage.
                SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Common.Resource.Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }

            // Any nonzero result fails the row, and the failure text names the stage it was in.
            if (resp.Result > 0)
            {
                LogFile.LogHit(string.Format("设备{0}平滑升级设置设备信息回应:{1}", sDevID, resp.Result));
                SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Common.Resource.Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                return;
            }

            LogFile.LogHit(string.Format("设备{0}平滑升级设置设备信息回应,最大测试ID:{1}", sDevID, resp.MaxTestID));
            // The reply to the old device info stores MaxTestID as OldTestID and goes on to set
            // the remark.
            if (UpgradeStatus(row) == UpdateZwjStatus.type.OldZwjInfo)
            {
                UpdateInfo(row).OldTestID = resp.MaxTestID;
                RunSetRemarkInfo(row, sDevID);//设置备注
            }
            else
            {
                // The reply to the new device info stores the next free ID, so a MaxTestID of 41
                // gives a NewTestID of 42.
                UpdateInfo(row).NewTestID = resp.MaxTestID + 1;
                // For an old version of 4S 3X, the serial number comes from the cached device
                // record instead of a request to the device.
                if (UpdateInfo(row).OldZwjVer == ZWjVersion.ZWJ_4S_3X)
                {
                    Device dev = _client.LookForDev((DevType.type)e.DevType, e.DevID);
                    if (dev == null)
                    {
                        LogFile.LogHit(string.Format("查找设备{0}失败", sDevID));
                        SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Common.Resource.Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row))));
                        return;
                    }
                    // When the status check above applies, the only status left here is
                    // NewZwjInfo. Remark can therefore appear only when that check was skipped,
                    // which happens in Recovery mode before the run.
                    if(UpgradeStatus(row) == UpdateZwjStatus.type.Remark)// 设置备注
                    {
                        SetStatus(row, UpdateZwjStatus.type.OldZwjPN, "");
                    }
                    else
                    {
                        SetStatus(row, UpdateZwjStatus.type.NewZwjPN, "");
                    }
                    // Casts the cached DevInfoPlus to TRespGetDeviceInfo and passes its SN as
                    // UTF-8 text.
                    OnAfterGetSn(row, sDevID, ((TRespGetDeviceInfo)dev.DevInfoPlus).DeviceInfo.SN.ToStringUtf8());
                }
                else
                {
                    // For other old versions, the serial number is requested from the device over
                    // the upgrade connection.
                    RunGetZwjSn(row, sDevID);
                }
            }
        }
        #endregion
    }
}
