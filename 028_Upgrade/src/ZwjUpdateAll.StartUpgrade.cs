/*
 * Handles the start of a batch upgrade for the devices ticked in the progress grid, and the
 * network events that arrive while it runs. StartUpgrade checks the connection, the selection and
 * the package file, then loads the file on a background thread. OnFinishLoad then passes control
 * back to OnFinishLoadUpgradeFile on the UI thread. That handler checks channel activity and
 * target devices, and runs CompareUpgradeVersionTypes on every row to choose each row's upgrade
 * path and spot a downgrade. It then either hands the work off as a reserved task or calls
 * NextZwj. Network messages enter through _client_OnLineMsg, which re-posts itself to the UI
 * thread and dispatches to handlers that move each row's status toward Finish or Failed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using Common;
using Network;
using BTSCS;
using System.Security.Cryptography;
using CommonCtrl;
using CommonMySql;


namespace Upgrade
{
    /// <summary>
    /// ZWJ升级管理
    /// </summary>
    public partial class ZwjUpdateAll : Form
    { 
       #region ************ 2018/9/21 新增 ************

        /// <summary>
        /// Checks one selected row against the chosen package and records the upgrade path in the
        /// row's UpdateDevInfo. Any mismatch throws, and in the caller that aborts the whole batch.
        /// bVerBack is only ever set to true here, never cleared, so across several rows it ends up
        /// true if any row would move to an older version.
        /// </summary>
        void CompareUpgradeVersionTypes(DataGridViewRow row, ref bool bVerBack)
        {
            var dev = ((Device)row.Cells[colDevID.Index].Value);
            var devInfo = UpdateInfo(row);

            string strOldVer = row.Cells[colOldVer.Index].Value.ToString();
            string[] arrOldVer = strOldVer.Split('.');
            // The package file name without its extension serves as the package's version string.
            // For example "4S_2.12.bin" gives "4S_2.12", which later yields family 4S_2 and sub
            // version 12.
            string strBinOldName = Path.GetFileNameWithoutExtension(txtZwjFile.Text);

            // A ZIP package is accepted only when its base name equals _Zwj4SBinVer. A blank
            // _Zwj4SBinVer rejects every ZIP.
            if (Path.GetExtension(txtZwjFile.Text).ToUpper() == ".ZIP")
            {
                if (string.IsNullOrWhiteSpace(_Zwj4SBinVer))
                {
                    throw new Exception(string.Format(Common.Resource.Resource.unableUpgradeFile));
                }

                if (strBinOldName != _Zwj4SBinVer)
                {
                    throw new Exception(string.Format(Common.Resource.Resource.unableUpgradeFile));
                }
            }

            //中位机升级包的类型
            var binVer = GetZwjVer(strOldVer);
            var binBinVer = GetZwjVer(strBinOldName);

            var binOldVer = GetBinSubVer(strOldVer);
            var binSubVer = GetBinSubVer(strBinOldName);

            // Downgrade test: families are compared by the numeric order of their enum values, and
            // the sub versions decide only when the families are equal. Example: device
            // "4S_2.15.3" with package "4S_2.12" gives equal families and 12 < 15, so bVerBack
            // becomes true.
            if ((UInt16)binBinVer < (UInt16)binVer)
            {
                bVerBack = true;
            }
            else if (binBinVer == binVer)
            {
                if (binSubVer < binOldVer)
                {
                    bVerBack = true;
                }
            }

            // The device's current family is stored on its UpdateDevInfo before the family checks
            // below, so it is set even when one of those checks then throws.
            var dt = GetZwjVer(strOldVer);
            devInfo.OldZwjVer = dt;

            //中位机旧包类型4S_1 ||  老的模块中位机，没有中位机包，那么只能升级到2.10版本的中位机
            if (UpgradeFile4SVer == ZWjVersion.ZWJ_4S_1X)
            {
                if (dt != ZWjVersion.ZWJ_4S_1X)
                {
                    throw new Exception(string.Format(Common.Resource.Resource2.UpgradePackageTypeInconsistent, dev.DevType, dev.DevID));
                }

                if (_type == Type.UpgradeSmooth && (UInt16)_newDevType < (UInt16)dev.DevType)
                {
                    throw new Exception(string.Format(Common.Resource.ResourceN.ZwjUpgradeSmoothEnable, dev.DevType, dev.DevID, dev.DevType, _newDevType));
                }

                devInfo.UpdateTypee = UpdateDevInfo.UpdateType.ZWJ_4S_1X_To_1X;
            }
            else if (UpgradeFile4SVer == ZWjVersion.ZWJ_4S_2X)
            {
                // A 4S_2 package requires the target device type to equal the current one, and the
                // package's sub version must be 11 or higher; "4S_2.10" is rejected.
                if (dev.DevType != _newDevType)
                {
                    throw new Exception(string.Format(Common.Resource.ResourceN.ZwjUpgradeSmoothEnable, dev.DevType, dev.DevID, dev.DevType, _newDevType));
                }

                if (binSubVer < 11)
                {
                    throw new Exception(string.Format(Common.Resource.Resource1.unableUpgradeFile, strBinOldName));
                }

                if (dt == ZWjVersion.ZWJ_4S_1X)
                {
                    //升级支持的设备类型 && 4S 第一代
                    if (arrOldVer.Count() < 3)
                    {
                        throw new Exception(string.Format(Common.Resource.ResourceN.ZwjUpgradeEnable, dev.DevType, dev.DevID, "4S_1", "4S_2"));
                    }

                    if (arrOldVer[0].ToUpper() != "4S_1" || arrOldVer[1] != "2" || arrOldVer[2] != "26")
                    {
                        throw new Exception(string.Format(Common.Resource.ResourceN.ZwjUpgradeEnable, dev.DevType, dev.DevID, arrOldVer[0] + "." + arrOldVer[1] + "." + arrOldVer[2], "4S_2"));
                    }

                    if (string.IsNullOrWhiteSpace(_Zwj4SBinVer))
                    {
                        throw new Exception(string.Format(Common.Resource.ResourceN.ZwjUpgradeEnable, dev.DevType, dev.DevID, "4S_1", strBinOldName));
                    }

                    devInfo.UpdateTypee = UpdateDevInfo.UpdateType.ZWJ_4S_1X_To_2X;
                }
                else if (dt == ZWjVersion.ZWJ_4S_2X)
                {
                    // A device already on 4S_2 must itself be at sub version 11 or above to stay
                    // within the family.
                    if (binOldVer < 11)
                    {
                        throw new Exception(string.Format(Common.Resource.ResourceN.unableUpgradeVer, dev.DevType, dev.DevID, strOldVer));
                    }

                    devInfo.UpdateTypee = UpdateDevInfo.UpdateType.ZWJ_4S_2X_To_2X;
                }
                else
                {
                    // Reached for devices on 4S_3 or 4S_N, which cannot take a 4S_2 package.
                    throw new Exception(string.Format(Common.Resource.ResourceN.ZwjUpgradeEnable, dev.DevType, dev.DevID, arrOldVer[0], "4S_2"));
                }
            }
            else if (UpgradeFile4SVer == ZWjVersion.ZWJ_4S_3X)
            {
                // 4S_3 and 4S_N packages only upgrade devices within their own family; there is no
                // cross-family path for them here.
                if (dt != ZWjVersion.ZWJ_4S_3X)
                {
                    throw new Exception(string.Format(Common.Resource.ResourceN.ZwjUpgradeEnable, dev.DevType, dev.DevID, arrOldVer[0], "4S_3"));
                }

                devInfo.UpdateTypee = UpdateDevInfo.UpdateType.ZWJ_4S_3X_To_3X;
            }
            else if (UpgradeFile4SVer == ZWjVersion.ZWJ_4S_N)
            {
                if (dt != ZWjVersion.ZWJ_4S_N)
                {
                    throw new Exception(string.Format(Common.Resource.ResourceN.ZwjUpgradeEnable, dev.DevType, dev.DevID, arrOldVer[0], "4S_N"));
                }

                devInfo.UpdateTypee = UpdateDevInfo.UpdateType.ZWJ_4S_N_To_N;
            }
            else
            {
                // Any UpgradeFile4SVer value outside the four handled families ends in an
                // invalid-version error.
                throw new Exception(Common.Resource.Resource.invalidFileVersion);
            }
        }

        /// <summary>
        /// Reads the row's current version text. The cell value must be non-null, or ToString
        /// throws.
        /// </summary>
        ZWjVersion GetZwjOldVerType(DataGridViewRow row)
        {
            string strOldVer = row.Cells[colOldVer.Index].Value.ToString();
            return GetZwjVer(strOldVer);
        }

        /// <summary>
        /// Classifies a version string or file name by its first four characters, ignoring case and
        /// any directory part. A blank string counts as 4S_1, and so does any prefix other than
        /// 4S_2, 4S_3 or 4S_N. A non-blank name shorter than four characters makes Substring throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        ZWjVersion GetZwjVer (string strVer)
        {
            if (string.IsNullOrWhiteSpace(strVer))
            {
                return ZWjVersion.ZWJ_4S_1X;
            }

            string strTop = Path.GetFileName(strVer).Substring(0, 4);
            if (strTop.ToUpper() == "4S_2")
            {
                return ZWjVersion.ZWJ_4S_2X;
            }
            else if (strTop.ToUpper() == "4S_3")
            {
                return ZWjVersion.ZWJ_4S_3X;
            }
            else if (strTop.ToUpper() == "4S_N")
            {
                return ZWjVersion.ZWJ_4S_N;
            }
            else
            {
                return ZWjVersion.ZWJ_4S_1X;
            }
        }

        /// <summary>
        /// Same cell read as GetZwjOldVerType, but returns the sub version instead of the family.
        /// </summary>
        int GetZwjOldSubVer (DataGridViewRow row)
        {
            string strOldVer = row.Cells[colOldVer.Index].Value.ToString();
            return GetBinSubVer(strOldVer);
        }

        /// <summary>
        /// Returns the second dot-separated field as an integer, so "4S_2.12.3" gives 12. A string
        /// without a dot, or a second field that is not a number such as "4S_2.x", gives 0.
        /// GetZwjVer runs first, so its four-character rule applies here as well.
        /// </summary>
        int GetBinSubVer (string strVer)
        {
            ZWjVersion t = GetZwjVer(strVer);
            string[] arrVer = strVer.Split('.');
            if (arrVer.Count() < 2)
            {
                return 0;
            }

            if (t == ZWjVersion.ZWJ_4S_1X || t == ZWjVersion.ZWJ_4S_2X || t == ZWjVersion.ZWJ_4S_3X || t == ZWjVersion.ZWJ_4S_N)
            {
                int nSub = 0;
                int.TryParse(arrVer[1], out nSub);
                return nSub;
            }

            return 0;
        }

        #endregion
        /// <summary>
        /// Entry point for an upgrade run. A run already in progress makes it return silently. A
        /// missing connection, an empty selection, or a blank or missing file path throws for the
        /// caller to show. The controls are disabled before loading starts; on failure,
        /// OnFinishLoadUpgradeFile re-enables them. With bLoadUpgradeFile false, loading is skipped
        /// and the follow-up checks run at once on the calling thread.
        /// </summary>
        public void StartUpgrade(bool bLoadUpgradeFile = true)
        {
            if (_isRunningUpdate)
            {
                return;
            }

            if (!_client.Connected)
            {
                throw new Exception(Common.Resource.Resource.noConnectSvr);
            }

            if (GetSelectRows().Count <= 0)
            {
                throw new Exception(Common.Resource.Resource.notSelectZwj);
            }

            if (string.IsNullOrWhiteSpace(txtZwjFile.Text))
            {
                throw new Exception(Common.Resource.Resource.upgradeFilePathEmpty);
            }

            if (!File.Exists(txtZwjFile.Text))
            {
                throw new Exception(Common.Resource.Resource.upgradeFileNotExist);
            }

            SetEnable(false);

            if (bLoadUpgradeFile)
            {
                // The load runs on a background thread so the form stays responsive, and as a
                // background thread it does not keep the process alive. It receives
                // UpgradeFilePath as its argument.
                Thread thread = new Thread(RunLoadUpgradeFileThread);
                thread.IsBackground = true;
                thread.Start(UpgradeFilePath);
            }
            else
            {
                OnFinishLoadUpgradeFile(null);
            }
        }

        /// <summary>
        /// Worker-thread body. Success passes null to OnFinishLoad and failure passes the exception
        /// message, so the UI handler tells them apart with a null check. Because OnFinishLoad
        /// blocks until the UI handler returns, the full exception is logged only afterwards.
        /// </summary>
        void RunLoadUpgradeFileThread(object objUpgradeFilePath)
        {
            try
            {
                Load_UpgradeFile((string)objUpgradeFilePath);
                OnFinishLoad(null);
            }
            catch (Exception err)
            {
                OnFinishLoad(err.Message);
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Marshals the load result onto the UI thread with Invoke, which blocks this worker until
        /// OnFinishLoadUpgradeFile returns. If the form is disposed or has no handle yet, the
        /// result is dropped. Errors from the invoke are logged only.
        /// </summary>
        void OnFinishLoad(string strErr)
        {
            try
            {
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    DelegateUpdateCurve fun = new DelegateUpdateCurve(OnFinishLoadUpgradeFile);
                    this.Invoke(fun, strErr);
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            } 
        }

        /// <summary>
        /// Second stage of StartUpgrade. A non-null argument is the load error text; it is rethrown
        /// so the single catch block reports it, clears the buffers and re-enables the controls.
        /// </summary>
        void OnFinishLoadUpgradeFile(object obj)
        {
            try
            {
                if (obj != null)
                {
                    throw new Exception((string)obj);
                }

                List<DataGridViewRow> rows = GetSelectRows();

                #region ************ 2016/1/21 系统修改 ************

                // In UPdate mode, each selected row must have no running or working channels. When
                // the device type changes, no online device may already hold the target type with
                // the same ID. The first violation aborts the whole batch.
                if (Typee == Type.UPdate)
                {
                    foreach (var row in rows)
                    {
                        if (UpgradeStatus(row) == UpdateZwjStatus.type.ChlRunning || UpgradeStatus(row) == UpdateZwjStatus.type.ChlWorking)
                        {
                            throw new Exception(Common.Resource.Resource.chlNotFinishWhenUpgradeZwj);
                        }

                        var srcDev = ((Device)row.Cells[colDevID.Index].Value);
                        if (srcDev.DevType != _newDevType)
                        {
                            var destDev = ((Client)_client).LookForDev(_newDevType, srcDev.DevID);
                            if (destDev != null && destDev.IsOnline)
                            {
                                throw new Exception(string.Format(Common.Resource.ResourceN.devExist, srcDev.DevType, srcDev.DevID, _newDevType, srcDev.DevID));
                            }
                        }
                    }
                }

                else if (Typee == Type.UpgradeSmooth)
                {
                    // Smooth upgrade rejects a package whose _ZwjBinVer is 100. It then applies
                    // the same per-row checks, plus a rule that the target type may not be
                    // numerically lower than the current one.
                    if (_ZwjBinVer == 100)
                    {
                        throw new Exception(Common.Resource.Resource.binFileCanNotUpgrade);
                    }

                    foreach (var row in rows)
                    {
                        if (UpgradeStatus(row) == UpdateZwjStatus.type.ChlRunning || UpgradeStatus(row) == UpdateZwjStatus.type.ChlWorking)
                        {
                            throw new Exception(Common.Resource.Resource.chlWorkingWhenUpgradeSmooth);
                        }

                        var srcDev = ((Device)row.Cells[colDevID.Index].Value);
                        if ((int)_newDevType < (int)srcDev.DevType)
                        {
                            throw new Exception(string.Format(Common.Resource.Resource2.UpgradeUnable, srcDev.DevType, _newDevType));
                        }

                        if (srcDev.DevType != _newDevType)
                        {
                            var destDev = ((Client)_client).LookForDev(_newDevType, srcDev.DevID);
                            if (destDev != null && destDev.IsOnline)
                            {
                                throw new Exception(string.Format(Common.Resource.ResourceN.devExist, srcDev.DevType, srcDev.DevID, _newDevType, srcDev.DevID));
                            }
                        }
                    }

                    //备注输入
                    {
                        // The run continues only if the remark dialog returns OK.
                        RemarkSet rs = new RemarkSet();
                        if (rs.ShowDialog() != DialogResult.OK)
                        {
                            // Cancelling the remark dialog returns here before the catch block.
                            // The buffers are dropped and the controls are enabled again.
                            _zwjBuf = null;
                            _bootBuf = null;
                            SetEnable(true);
                            return;
                        }

                        _remarkSmooth = rs.Remark;
                    }
                }
                #endregion

                // Every row is checked before any row status changes, so one incompatible row
                // throws and stops the batch. bVerBack gathers a downgrade from any row into one
                // flag.
                bool bVerBack = false;
                foreach (var row in rows)
                {
                    CompareUpgradeVersionTypes(row, ref bVerBack);
                }

                // In a reserved task, a downgrade is only logged and the run goes ahead.
                // Interactively, the user must confirm, and the default button is No.
                if (bVerBack)
                {
                    if (Typee == Type.reserve)
                    {
                        LogFile.LogHit(string.Format("预约升级版本回退"));
                    }
                    else if (MessageBox.Show(Common.Resource.Resource.zwjVerBackTip, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
                    {
                        _zwjBuf = null;
                        _bootBuf = null;
                        SetEnable(true);
                        return;
                    }
                }

                // The target type is written onto each row's UpdateDevInfo only after all checks
                // have passed.
                foreach (var row in rows)
                {
                    var DevInfo = UpdateInfo(row);
                    DevInfo.NewDevType = _newDevType;
                }

                SetEnable(false);

                //设置为等待状态
                foreach (var row in rows)
                {
                    SetStatus(row, UpdateZwjStatus.type.Wait, "");
                }

                //计划升级或者预约时，不下发中位机升级命令，先登录
                if (Typee == Type.reserve)
                {
                    Typee = Type.reserveWait;
                    btnUpdate.Enabled = false;
                    this.Hide();
                    if (OnAddTask != null)
                    {
                        OnAddTask(this, new EventArgs());
                    }
                    else
                    {
                        LogFile.LogErr(string.Format("无消息回调"));
                        Typee = Type.undefine;
                        this.Close();
                    }
                }
                else
                {
                    NextZwj();
                }
            }
            catch (Exception err)
            {
                _zwjBuf = null;
                _bootBuf = null;
                LogFile.LogHit(err.ToString());
                MessageBox.Show(err.Message);
                SetEnable(true);
            }
        }

        /// <summary>
        /// While a run is active, only rows still in Undefine can be added, and they are queued as
        /// Wait at once; rows in other states are left alone. When idle, the selected rows are
        /// simply ticked. After the run has finished, nothing changes.
        /// </summary>
        private void StripMenuItemSelect_Click(object sender, EventArgs e)
        {
            if (_isUpdateFinished)
            {
                return;
            }

            foreach (DataGridViewRow r in dataGridViewProgress.SelectedRows)
            {
                if (_isRunningUpdate)
                {
                    if (UpgradeStatus(r) == UpdateZwjStatus.type.Undefine)
                    {
                        r.Cells[colCheck.Index].Value = true;
                        SetStatus(r, UpdateZwjStatus.type.Wait, "");
                    }
                }
                else
                {
                    r.Cells[colCheck.Index].Value = true;
                }
            }
        }


        /// <summary>
        /// Adds a row for each online device that LookForAllDev returns for type undefine. It
        /// pre-ticks those of _currDevType whose ID is in _listDevID. AddRow reuses existing rows,
        /// so devices already listed are not duplicated. The menu item hides itself afterwards.
        /// </summary>
        private void StripMenuItemShowAllDev_Click(object sender, EventArgs e)
        {
            if (_client == null || !_client.Connected)
            {
                return;
            }

            if (_isRunningUpdate)
            {
                return;
            }

            List<Device> dvlist = _client.LookForAllDev(Common.DevType.type.undefine);

            foreach (Device d in dvlist)
            {
                if (d.IsOnline)
                {
                    DataGridViewRow r =  AddRow(d);

                    if (d.DevType == _currDevType && _listDevID.Contains(d.DevID))
                    {//当前升级的机型,当前升级的设备
                        r.Cells[colCheck.Name].Value = true;
                    }
                }
            }

            StripMenuItemShowAllDev.Visible = false;
        }

        /// <summary>
        /// Mirrors the select handler. During a run, only rows still in Wait can be unticked and
        /// returned to Undefine, so rows already being upgraded cannot be withdrawn.
        /// </summary>
        private void StripMenuItemCancel_Click(object sender, EventArgs e)
        {
            if (_isUpdateFinished)
            {
                return;
            }

            foreach (DataGridViewRow r in dataGridViewProgress.SelectedRows)
            {
                if (_isRunningUpdate)
                {
                    if (UpgradeStatus(r) == UpdateZwjStatus.type.Wait)
                    {
                        r.Cells[colCheck.Index].Value = false;
                        SetStatus(r, UpdateZwjStatus.type.Undefine);
                    }
                }
                else
                {
                    r.Cells[colCheck.Index].Value = false;
                }
            }
        }

        /// <summary>
        /// The context menu is suppressed for Smooth3X, after a finished run, and for reserve-type
        /// modes while they run. Reserve-type modes are those with a Type value numerically at or
        /// above Type.reserve; for them, the show-all-devices entry is hidden.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (Typee == Type.Smooth3X)
            {
                e.Cancel = true;
                return;
            }

            if (_isUpdateFinished)
            {
                e.Cancel = true;
                return;
            }

            if (Typee >= Type.reserve)
            {
                if (_isRunningUpdate)
                {
                    e.Cancel = true;
                    return;
                }

                StripMenuItemShowAllDev.Visible = false;
            }
        }

        /// <summary>
        /// Switches the upgrade mode and recomputes which rows are blocked by channel activity. The
        /// combo index is cast straight to Type, so the item order must match the enum values. Once
        /// _type is reserve-type, the combo has no effect.
        /// </summary>
        private void comboBoxUpgradeStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (_type >= Type.reserve)
                {
                    return;
                }

                _type = (Type)comboBoxUpgradeStyle.SelectedIndex;

                // Backup and recovery need no package file, so the path is cleared and file
                // selection is disabled.
                if (_type == Type.BackupData || _type == Type.Recovery)
                {
                    btnSelZwjFile.Enabled = false;
                    txtZwjFile.Text = "";
                    btnUpdate.Text = Common.Resource.Resource.ok;
                }
                else
                {
                    btnSelZwjFile.Enabled = true;
                    btnUpdate.Text = Common.Resource.Resource.upgrade;
                }

                // Rows in Undefine, ChlRunning, ChlWorking or Wait are re-evaluated and end up as
                // ChlRunning or Undefine, so a ticked Wait row loses its Wait status here. Rows in
                // other states keep theirs.
                foreach (DataGridViewRow r in dataGridViewProgress.Rows)
                {
                    if (UpgradeStatus(r) == UpdateZwjStatus.type.Undefine ||
                        UpgradeStatus(r) == UpdateZwjStatus.type.ChlRunning ||
                        UpgradeStatus(r) == UpdateZwjStatus.type.ChlWorking ||
                        UpgradeStatus(r) == UpdateZwjStatus.type.Wait
                        )
                    {
                        Device dev = r.Cells[colDevID.Index].Value as Device;
                        if (dev != null)
                        {
                            List<Channel> c = _client.LookForChls(dev.DevType, dev.DevID);

                            bool haveRuning = false;
                            //老模块中位机
                            ZWjVersion zwjVer = GetZwjOldVerType(r);
                            // In UPdate mode, a 4S_1 device is blocked by any channel whose work
                            // type AllowUpdate rejects, even one that is not running; newer
                            // devices are blocked only by a running channel. Recovery always uses
                            // the work-type rule, smooth upgrade and backup use only the running
                            // flag, and any other mode blocks nothing.
                            foreach (Channel c1 in c)
                            {
                                if (_type == Type.UPdate)
                                {
                                    if (zwjVer == ZWjVersion.ZWJ_4S_1X)
                                    {
                                        if (Common.WorkType.AllowUpdate(c1.WorkTypee))
                                        {
                                            continue;
                                        }

                                        haveRuning = true;
                                        break;
                                    }

                                    if (!c1.IsRunning)
                                    {
                                        continue;
                                    }

                                    haveRuning = true;
                                    break;
                                }
                                else if (_type == Type.Recovery)
                                {
                                    if (Common.WorkType.AllowUpdate(c1.WorkTypee))
                                    {
                                        continue;
                                    }

                                    haveRuning = true;
                                    break;
                                }
                                else if (_type == Type.UpgradeSmooth || _type == Type.BackupData)
                                {
                                    if (c1.IsRunning)
                                    {
                                        haveRuning = true;
                                        break;
                                    }
                                }
                            }

                            if (haveRuning)
                            {
                                SetStatus(r, UpdateZwjStatus.type.ChlRunning);
                            }
                            else
                            {
                                SetStatus(r, UpdateZwjStatus.type.Undefine);
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Network callback entry. Calls from other threads are re-posted with BeginInvoke, which
        /// returns without waiting, so the handlers below always run on the UI thread in posting
        /// order. If the form is disposed or has no handle, the event is dropped. Handler
        /// exceptions are logged, not rethrown.
        /// </summary>
        private void _client_OnLineMsg(NetEvent e)
        {
            try
            {
                if (this.IsDisposed)
                {
                    return;
                }

                if (this.InvokeRequired)
                {
                    if (!this.IsDisposed && this.IsHandleCreated)
                    {
                        this.BeginInvoke(new NetMsg(_client_OnLineMsg), e);
                    }
                    return;
                }

                switch (e.MsgType)
                {
                    case NetEvent.type.OnConnectSvr:
                        lblSvrStatus.Text = Common.Resource.Resource.connect;
                        break;
                    case NetEvent.type.OnDisconnectSvr:
                        OnServerOffline(e);
                        break;
                    case NetEvent.type.OnUpdateDev:
                        OnUpdateDev(e);
                        break;
                    case NetEvent.type.OnGetZwjIP:
                        OnGetZwjIP(e);
                        break;
                    case NetEvent.type.OnGetZwjVer:
                        OnGetZwjVer(e);
                        break;
                    case NetEvent.type.OnZwjSn:
                        OnZwjSn(e);
                        break;
                    case NetEvent.type.OnSendUpdateZwj:
                        OnSendUpdateZwj(e);
                        break;
                    case NetEvent.type.OnSendUpdataZwjTimeOut:
                        OnSendUpdataZwjTimeOut(e);
                        break;
                    case NetEvent.type.OnSetTftp:
                        OnSetTftp(e);
                        break;
                    case NetEvent.type.OnUpdateZwjVerPlus:
                        ONUpdateZwjVerPlus(e);
                        break;
                    case NetEvent.type.OnUpdateProgress:
                        OnUpdateProgress(e);
                        break;
                    #region ************ 2016/8/10 ZWJ支持3.0平滑不动地图 ************
                    case NetEvent.type.OnSendMapResp:
                        OnSendMapResp(e, false);
                        break;
                    case NetEvent.type.OnSendMapResp3x:
                        OnSendMapResp(e, true);
                        break;
                    case NetEvent.type.OnRespMove:
                        OnRespMove(e, true);
                        break;
                    case NetEvent.type.OnRespMove3x:
                        OnRespMove(e, false);
                        break;
                    case NetEvent.type.OnRespDelMap:
                        OnRespMove(e, false);
                        break;
                    case NetEvent.type.OnRespTempMap:
                        OnRespTempMap(e, false);
                        break;
                    case NetEvent.type.OnRespTempMap3x:
                        OnRespTempMap(e, true);
                        break;
                    case NetEvent.type.OnGetLastDfTime:
                        OnGetLastDfTime(e);
                        break;
                        #endregion
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        /// <summary>
        /// Stores the last recorded time reported for each device, keyed by device UID and
        /// overwriting any earlier value. A Time of zero or less is stored as DateTime.MinValue.
        /// </summary>
        void OnGetLastDfTime(Network.NetEvent e)
        {
            ProtocLastRecDfResp resp = e.Msg1 as ProtocLastRecDfResp;
            if (resp == null)
            {
                return;
            }

            foreach (var t in resp.DevsList)
            {
                if (t.Time <= 0)
                {
                    _dicLastRecDf[Common.ValueValidate.MakeDevUid((byte)t.DevType, t.DevID)] = DateTime.MinValue;
                }
                else
                {
                    // Time is seconds since the Unix epoch: the epoch is turned into local time
                    // first and then the seconds are added. Example: Time 3600 at UTC+8 gives
                    // 1970-01-01 09:00 local.
                    DateTime dt = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1)).AddSeconds(t.Time);
                    _dicLastRecDf[Common.ValueValidate.MakeDevUid((byte)t.DevType, t.DevID)] = dt;
                }
            }
        }

        /// <summary>
        /// Handles only failure reports during an active, unfinished run. Progress values up to 100
        /// are ignored here, and only reports whose Msg1 count is zero are processed.
        /// </summary>
        void OnUpdateProgress(NetEvent e)
        {
            if (!_isRunningUpdate)
            {
                return;
            }

            if (_isUpdateFinished)
            {
                return;
            }

            // Msg1, Msg2 and Msg3 must be boxed UInt32 values, or the casts throw
            // InvalidCastException.
            UInt32 xwjCount = Convert.ToUInt32((UInt32)e.Msg1);
            UInt32 xwiIndex = (UInt32)e.Msg2;
            UInt32 progress = (UInt32)e.Msg3;

            Common.LogFile.LogDebug(string.Format("XwjCount:{0},XwjIndex:{1},progress:{2}", xwjCount, xwiIndex, progress));

            //只有中位机支持升级进度.这个Index永远是0
            if (xwjCount != 0)
            {
                return;
            }
            var row = LookForRow(e.DevType, e.DevID);
            if (row == null)
            {
                return;
            }

            // Progress above 100 is an error code. Codes 200 to 204 map to a message, for example
            // 201 to the MD5 error. Any other code still fails the row, but with empty error text.
            // The failure is reported, the row is marked Failed, the grid is redrawn, and
            // CheckFinish runs.
            if (progress > 100)
            {
                String strErr = String.Empty;
                switch (progress)
                {
                    case 200:
                        strErr = Common.Resource.Resource.upgradeTypeErr;
                        break;
                    case 201:
                        strErr = Common.Resource.Resource.upgradeMd5Err;
                        break;
                    case 202:
                        strErr = Common.Resource.Resource.upgreadTftpErr;
                        break;
                    case 203:
                        strErr = Common.Resource.Resource.upgradeRecorveErr;
                        break;
                    case 204:
                        strErr = Common.Resource.Resource.upgradeVerErr;
                        break;
                }

                SendUpgradeResult(false, string.Format("设备类型:{0},设备号:{1},当前状态{2},中位机返回升级失败 {3}", 
                    row.Cells[colDevType.Name].Value, row.Cells[colDevID.Name].Value, UpgradeStatus(row), strErr));

                SetStatus(row, UpdateZwjStatus.type.Failed, strErr);
                dataGridViewProgress.Invalidate();
                CheckFinish();
            }
        }

        /// <summary>
        /// On a disconnect during an active run, rows whose status lies from RestartZwj up to but
        /// not including Ret, in the status enum's order, are reported and marked Failed; rows
        /// outside that range keep their status. The run is then marked finished, reserve-type
        /// modes move to reserveFinish, and Release runs. After that the user is told by dialog, or
        /// by log when NoMessageBox is set.
        /// </summary>
        void OnServerOffline(NetEvent e)
        {
            lblSvrStatus.Text = Common.Resource.Resource.disconnect;
            //升级中服务器断开
            if (_isRunningUpdate && !_isUpdateFinished)
            {
                List<DataGridViewRow> rows = GetSelectRows();

                foreach (var row in rows)
                {
                    if (UpgradeStatus(row) >= UpdateZwjStatus.type.RestartZwj && UpgradeStatus(row) < UpdateZwjStatus.type.Ret)
                    {
                        SendUpgradeResult(false, string.Format("设备类型:{0},设备号:{1},当前状态{2},服务器掉线，升级失败", UpdateInfo(row), row.Cells[colDevID.Name].Value, UpgradeStatus(row)));
                        SetStatus(row, UpdateZwjStatus.type.Failed, string.Format(Common.Resource.Resource1.failed, UpdateZwjStatus.Text(UpgradeStatus(row)) + " - " + Common.Resource.Resource.svrOffline));
                    }
                }

                _isUpdateFinished = true;
                if (Typee >= Type.reserve)
                {
                    Typee = Type.reserveFinish;
                }

                Release();
                dataGridViewProgress.Invalidate();

                if (!NoMessageBox)
                {
                    MessageBox.Show(Common.Resource.Resource.svrDisconnect);
                }
                else
                {
                    Common.LogFile.LogErr(Common.Resource.Resource.svrDisconnect);
                }
            }
        }

        /// <summary>
        /// Builds the initial grid from devices of _currDevType whose IDs are in _listDevID, all
        /// pre-ticked. Unlike the show-all menu, it does not check online state, so listed devices
        /// that are offline appear too.
        /// </summary>
        public void InitDevList()
        {
            List<Device> dvlist = _client.LookForAllDev(Common.DevType.type.undefine);
            foreach (Device d in dvlist)
            {
                if (d.DevType == _currDevType && _listDevID.Contains(d.DevID))
                {//当前升级的机型,当前升级的设备
                    DataGridViewRow r = AddRow(d);
                    r.Cells[colCheck.Name].Value = true;
                }
            }
        }


        /// <summary>
        /// Returns the existing row for the device if there is one, without touching its tick or
        /// status. Otherwise it appends a row with a 1-based index. colDevID holds the Device
        /// itself, which the other methods cast back out of that cell.
        /// </summary>
        DataGridViewRow AddRow(Device dev)
        {
            DataGridViewRow r = LookForRow((byte)dev.DevType, dev.DevID);

            if (r == null)
            {
                dataGridViewProgress.Rows.Add(new DataGridViewRow());
                r = dataGridViewProgress.Rows[dataGridViewProgress.Rows.Count - 1];
                r.Cells[colIndex.Index].Value = r.Index + 1;
                r.Cells[colDevType.Index].Value = new UpdateDevInfo(dev.DevType, dev.DevID);
                r.Cells[colDevID.Index].Value = dev;
                r.Cells[colCheck.Index].Value = false;
                r.Cells[colStatus.Index].Value = new UpdateZwjStatus();

                // For device types at or above BTSCS_2, the version, IP and GUID are read from the
                // Device, and any running channel marks the row ChlWorking. For older types,
                // colOldVer is not filled here; the IP and version are requested from the server
                // and come back later as OnGetZwjIP and OnGetZwjVer events.
                if (dev.DevType >= Common.DevType.type.BTSCS_2)
                {
                    r.Cells[colOldVer.Name].Value = dev.ZwjVer;
                    r.Cells[colDevIP.Name].Value = dev.IP;
                    r.Cells[colGuid.Name].Value = dev.ZwjGuid;

                    List<Channel> c = _client.LookForChls(dev.DevType, dev.DevID);
                    foreach (Channel c1 in c)
                    {
                        if (c1.IsRunning)
                        {
                            SetStatus(r, UpdateZwjStatus.type.ChlWorking);
                            break;                            
                        }
                    }
                }
                else
                {
                    _client.SendGetZwjIP(dev.DevType, dev.DevID, this);
                    _client.SendGetZwjVer(dev.DevType, dev.DevID, this);
                }
            }

            return r;
        }

        /// <summary>
        /// Handles a device going online or offline (Msg1 true or false) while a run is active and
        /// not finished.
        /// </summary>
        void OnUpdateDev(NetEvent e)
        {
            if (!_isRunningUpdate)
            {
                return;
            }

            if (_isUpdateFinished)
            {
                return;
            }

            var row = LookForRow(e.DevID, true);
            if (row == null)
            {
                return;
            }

            var s = UpgradeStatus(row);

            // Going offline is expected while a row waits for a restart, and ignored once the row
            // is WaitChangeZwj, Finish or already Failed. In any other state, the row fails with a
            // device-offline message.
            if (false == (bool)e.Msg1)
            {
                #region ************ 2017/12/25 老的支持9秒重启 ************

                if (s == UpdateZwjStatus.type.WaitRestart || s == UpdateZwjStatus.type.WaitZwjSecondRestart)
                {
                    return;
                }
                #endregion

                if (s != UpdateZwjStatus.type.WaitChangeZwj && s != UpdateZwjStatus.type.Finish)
                {
                    if (s != UpdateZwjStatus.type.Failed)
                    {
                        Common.LogFile.LogErr(string.Format("设备{0}升级状态{1}时掉线，升级失败", e.DevID, s));
                        SetStatus(row, UpdateZwjStatus.type.Failed, Common.Resource.Resource.devOffline);
                    }
                }

                return;
            }

            // Online events from a device type other than the target are ignored, unless in
            // Recovery or no target type is set. This keeps the old type coming back from
            // finishing a row that is changing type.
            if (e.DevType != (byte)_newDevType && _type != Type.Recovery && _newDevType != Common.DevType.type.undefine)
            { //开机导播中位机升级时，先升级到带开机导播的中位机。
                return;
            }

            // With no target type, the row finishes only when it was waiting for a restart and the
            // device came back under its original type.
            if (_newDevType == Common.DevType.type.undefine)
            {//上位机重启
                if (s == UpdateZwjStatus.type.WaitRestart && e.DevType == (byte)UpdateInfo(row).OldDevType)
                {
                    SetStatus(row, UpdateZwjStatus.type.Finish);
                }
            }
            else
            {

                //只有中位机第一次升级需要重新获取中位机版本
                if (s == UpdateZwjStatus.type.WaitRestart || s == UpdateZwjStatus.type.WaitChangeZwj)
                {
                    // For device types below BTSCS_2, the version is fetched again in the
                    // background through a delegate BeginInvoke, matching AddRow, which requests
                    // their version from the server.
                    if (_type != Type.Recovery)
                    {
                        Device d1 = row.Cells[colDevID.Index].Value as Device;
                        if (d1 != null && d1.DevType < Common.DevType.type.BTSCS_2)
                        {
                            new Action<UInt16, bool>(GetZwjVer).BeginInvoke(e.DevID, true, null, null);
                        }
                    }

                    // 备份还原只需要一次
                    // 转播线套需要一次
                    if (_type == Type.UPdate || _type == Type.Recovery || _type >= Type.reserve)
                    {
                        SetStatus(row, UpdateZwjStatus.type.Finish);
                    }
                    else if (UpdateInfo(row).UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_1X_To_1X ||
                        UpdateInfo(row).UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_2X_To_3X)
                    {
                        RunSetDevInfo(row, _newDevType, e.DevID, true);
                    }
                    else
                    {
                        SetStatus(row, UpdateZwjStatus.type.Finish);
                    }
                }
                else if (s == UpdateZwjStatus.type.WaitZwjSecondRestart)
                {
                    // After the second restart, the 4S_2 to 4S_3 path moves on to sending the map,
                    // with the timeout counter reset first; other paths finish here.
                    if (UpdateInfo(row).UpdateTypee == UpdateDevInfo.UpdateType.ZWJ_4S_2X_To_3X)
                    {
                        SetStatus(row, UpdateZwjStatus.type.SendMap);

                        _runTimeOutCount = 0;

                        RunSend3XMap(row, e.DevID);
                    }
                    else
                    {
                        SetStatus(row, UpdateZwjStatus.type.Finish);
                    }
                }
            }
        }
    }
}
