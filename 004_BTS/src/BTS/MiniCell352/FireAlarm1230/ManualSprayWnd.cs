/*
 * Shows a topmost list of fire-alarm events in a virtual-mode grid, where each row can trigger a
 * spray or be ignored. The owner adds events through UpdateAddFireAlarmInfo and learns of user
 * actions through the delegates. The grid pulls every cell from _listFireAlarmInfo in
 * CellValueNeeded, so a refresh only resets RowCount and invalidates. On Shown, PLC signal
 * checking is turned on for two start modes when a PLC is connected; a one-second timer then keeps
 * re-reading each row's short-circuit input. Closing is refused while any row is unhandled or
 * still signalling, and Dispose only hides the form unless AllowDispose is set.
 */
using Common.Resource;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BTS.MiniCell352.FireAlarm1230
{
    public partial class ManualSprayWnd : Form
    {
        /// <summary>
        /// Set in Shown; it controls the signal column, the timer, GetfireAlarmSignal and the
        /// signal check on closing.
        /// </summary>
        private bool _checkFireAlarmSignal = false;

        private AutoLine.AutoLine _autoLine;

        private Common.SysConfigParam _sysConfig;

        /// <summary>
        /// False by default, which makes Dispose hide the form; the owner must set it to true
        /// before a real dispose.
        /// </summary>
        public bool AllowDispose { get; set; }

        public String ManualSprayTip { get; set; }

        public AutoLine.AutoLine AutoLinee
        {
            get { return _autoLine; }
            set { _autoLine = value; }
        }

        public Common.SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }

        /// <summary>
        /// Invoked by the spray button with isAutoSpray passed as false.
        /// </summary>
        public delegate void SendFireAlarmMsg(int nDevID, int nUnitID, bool isAutoSpray);

        public SendFireAlarmMsg SendFireAlarmMsgDelegate;
        public delegate void IgnoreFireAlarmMsg(int nDevID, int nUnitID, string strUser);

        public IgnoreFireAlarmMsg IgnoreFireAlarmMsgDelegate;

        /// <summary>
        /// Invoked when a close is allowed, so the owner can clear its own record of alarms.
        /// </summary>
        public delegate void listFireAlarmInfoDataClear();

        public listFireAlarmInfoDataClear listFireAlarmInfoDataClearlegate;

        /// <summary>
        /// 忽略预判条件
        /// </summary>
        public Func<int, int, bool> ActIgnorePreconditions;

        /// <summary>
        /// Backing store for the virtual grid: row index equals list index, and each
        /// strDevIDandUnit is expected to look like "device_unit".
        /// </summary>
        List<FireAlarmInfo> _listFireAlarmInfo = new List<FireAlarmInfo>();

        public ManualSprayWnd()
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            // Keeps the alarm window in front of other windows.
            this.TopMost = true;
        }

        /// <summary>
        /// The handle exists by Load, so this refresh shows any rows added before the form was
        /// first displayed.
        /// </summary>
        private void ManualSprayWnd_Load(object sender, EventArgs e)
        {
            UpdateDataGridViewFireAlarm();
        }

        /// <summary>
        /// 更新窗体火警表格数据
        /// </summary>
        /// <param name="fireAlarmInfo"></param>
        public void UpdateAddFireAlarmInfo(FireAlarmInfo fireAlarmInfo)
        {
            // Rows are keyed by strDevIDandUnit; a repeat key is dropped even if its row is
            // already handled, until a close clears the list.
            if (_listFireAlarmInfo.Where(f => f.strDevIDandUnit == fireAlarmInfo.strDevIDandUnit).ToList().Count > 0)
            {
                return;
            }
            this._listFireAlarmInfo.Add(fireAlarmInfo);
            UpdateDataGridViewFireAlarm();
        }

        /// <summary>
        /// 更新火警界面
        /// </summary>
        void UpdateDataGridViewFireAlarm()
        {
            try
            {
                // Skipped before the handle exists or after disposal; Invoke moves the update onto
                // the UI thread, so callers on other threads can use this method.
                if (!this.IsDisposed && this.IsHandleCreated)
                {
                    Action action = new Action(() =>
                    {
                        // Invalidate makes the grid ask CellValueNeeded again for every visible
                        // cell, which re-reads handling status and the PLC signal.
                        this.dataGridViewFireAlarm.RowCount = _listFireAlarmInfo.Count;
                        this.dataGridViewFireAlarm.Invalidate();
                    });
                    this.Invoke(action);
                }
            }
            catch(Exception ex)
            {
                Common.LogFile.LogErr("火警手动喷淋界面 UpdateDataGridViewFireAlarm赋值更新表格 异常:" + ex.ToString());
            }
        }

        private void dataGridViewFireAlarm_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                // Protects against rows left over in the grid after the list shrinks, such as
                // after the clear on closing.
                if (e.RowIndex >= _listFireAlarmInfo.Count)
                {
                    return;
                }

                int nColIndex = e.ColumnIndex;
                int nRowIndex = e.RowIndex;

                if (nColIndex == chlFireIncident.Index)
                {
                    e.Value = this._listFireAlarmInfo[nRowIndex].strFireAlarmInfo;
                }
                else if (nColIndex == colDevIDandUnit.Index)
                {
                    e.Value = this._listFireAlarmInfo[nRowIndex].strDevIDandUnit;
                }
                else if (nColIndex == colDealWith.Index)
                {
                    e.Value = this._listFireAlarmInfo[nRowIndex].strDealWith;
                }
                else if (nColIndex == colFireAlarmSignal.Index)//火警信号状态
                {
                    // For example, "3_2" gives device 3 and unit 2; with fewer than two parts the
                    // stored flag is shown unchanged.
                    string[] strInfo = _listFireAlarmInfo[nRowIndex].strDevIDandUnit.Split('_');
                    if (strInfo.Count() >= 2)
                    {
                        int DeviceID = Convert.ToInt32(strInfo[0]);
                        int UnitID = Convert.ToInt32(strInfo[1]);
                        this._listFireAlarmInfo[nRowIndex].IsExistenceFireAlarmSignal = GetfireAlarmSignal(DeviceID, UnitID);
                    }
                    e.Value = _listFireAlarmInfo[nRowIndex].IsExistenceFireAlarmSignal ? "有" : "无";
                }
                else if (nColIndex == colSpray.Index)//喷淋
                {
                    e.Value = "喷淋";
                }
                else if (nColIndex == colIgnore.Index)//忽略
                {
                    e.Value = "忽略";
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("火警手动喷淋界面dataGridViewFireAlarm_CellValueNeeded 异常:" + ex.ToString());
            }
        }



        /// <summary>
        /// Every row needs a non-blank strDealWith; with checking on, a row whose last computed
        /// signal flag is true also blocks the close.
        /// </summary>
        private void ManualSprayWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                foreach (FireAlarmInfo fireAlarmInfo in _listFireAlarmInfo)
                {
                    if (string.IsNullOrWhiteSpace(fireAlarmInfo.strDealWith))
                    {
                        MessageBox.Show("请先处理完所有火警信息，再关闭窗体");
                        e.Cancel = true;
                        return;
                    }
                    if (_checkFireAlarmSignal && fireAlarmInfo.IsExistenceFireAlarmSignal)
                    {
                        MessageBox.Show("存在火警信号，请先复位完火警信号 再关闭窗体");
                        e.Cancel = true;
                        return;
                    }
                }
                // The list is cleared after the owner callback, so a hidden form that is shown
                // again starts empty.
                if (listFireAlarmInfoDataClearlegate != null)
                {
                    this.listFireAlarmInfoDataClearlegate();
                }
                _listFireAlarmInfo.Clear();
            }
            catch(Exception ex)
            {
                Common.LogFile.LogErr("火警手动喷淋界面ManualSprayWnd_FormClosing 异常:" + ex.ToString());
            }
        }

        private void ManualSprayWnd_Shown(object sender, EventArgs e)
        {
            try
            {
                // Signal checking needs one of these two start modes and a config that does not
                // say NoPLCConnect.
                if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.GB18452016反应式气体传感器 || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.连锁化成气体泄露反应系统模式)
                {
                    if (_autoLine.Config.NoPLCConnect == false)
                        _checkFireAlarmSignal = true;
                    else
                        _checkFireAlarmSignal = false;
                }
                else
                    _checkFireAlarmSignal = false;
                if (_checkFireAlarmSignal)
                {
                    colFireAlarmSignal.Visible = true;
                    timeManualSpray.Enabled = true;
                }
                else
                {
                    colFireAlarmSignal.Visible = false;
                    timeManualSpray.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("火警手动喷淋界面ManualSprayWnd_Shown 异常:" + ex.ToString());
            }
        }

        /// <summary>
        /// Returns false when checking is off, in any other start mode, or when anything throws.
        /// </summary>
        private bool GetfireAlarmSignal(int nDevID, int nUnit)
        {
            try
            {
                if (_checkFireAlarmSignal == false)
                {
                    return false;
                }
                else if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.GB18452016反应式气体传感器 || _sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.连锁化成气体泄露反应系统模式)
                {

                    Common.Device device = null;
                    Common.Device.PlcStatusshortingM status = null;
                    // The device is looked up only while the client is connected; if none is
                    // found, status stays null and the GetStatus call throws into the catch, which
                    // returns false.
                    if (_autoLine.Client != null && _autoLine.Client.Connected)
                        device = _autoLine.Client.LookForDev(_autoLine.DeviceType, (ushort)(nDevID));

                    if (device != null)
                        status = device.PlcStatus_shortingM;

                    #region 火警气体传感器短接信号
                    // Converts the line-wide fixture ID to a 0-based index within its device; for
                    // example, with FixCountEachDev 4 an ID of 6 gives (6-1)%4 = 1, which selects
                    // the input one step after the first short-circuit status type.
                    int nFixid = (_autoLine._FactoryFireAlarmTcp.GetFixID(nDevID, nUnit) - 1) % _autoLine.Config.FixCountEachDev;
                    if (nFixid >= 3) return false;  //超过3 表示不在 (0-2)。
                    if (status.GetStatus((Common.Device.PlcStatusshortingM.StatusType)((int)Common.Device.PlcStatusshortingM.StatusType.自动喷淋模式短接信号输入 + nFixid)) == true)
                        return true;
                    else
                        return false;
                    #endregion 火警气体传感器短接信号
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("火警手动喷淋界面GetfireAlarmSignal 异常:" + ex.ToString());
                return false;
            }
        }
       
        /// <summary>
        /// Only the two button columns act; clicks anywhere else do nothing.
        /// </summary>
        private void dataGridViewFireAlarm_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }
                if (e.ColumnIndex == colSpray.Index) //下发喷淋
                {
                    // The row is marked as sprayed only after the user confirms and the key
                    // parses, even when no delegate is attached.
                    if (MessageBox.Show(Resource.SureToSend1230, Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string[] strInfo = _listFireAlarmInfo[e.RowIndex].strDevIDandUnit.Split('_');
                        if (strInfo.Count() >= 2)
                        {
                            int DeviceID = Convert.ToInt32(strInfo[0]);
                            int UnitID = Convert.ToInt32(strInfo[1]);
                            if (this.SendFireAlarmMsgDelegate != null)
                            {
                                this.SendFireAlarmMsgDelegate(DeviceID, UnitID,false);
                            }
                            _listFireAlarmInfo[e.RowIndex].strDealWith = "已喷淋";

                            UpdateDataGridViewFireAlarm();
                        }
                    }
                }
                else if (e.ColumnIndex == colIgnore.Index) //忽略
                {
                    string[] strInfo = _listFireAlarmInfo[e.RowIndex].strDevIDandUnit.Split('_');
                    if (strInfo.Count() < 2)
                    {
                        MessageBox.Show("该行无法转换设备号和通道号");
                        return;
                    }
                    int DeviceID = Convert.ToInt32(strInfo[0]);
                    int UnitID = Convert.ToInt32(strInfo[1]);

                    // The owner's hook can veto the ignore before the password prompt appears.
                    if (ActIgnorePreconditions != null && ActIgnorePreconditions(DeviceID, UnitID) == false)
                    {
                        return;
                    }

                    // Requires a login holding the FireAlarmIgnore permission, and the user name
                    // from that login is passed to the owner.
                    UserLogin wnd = new UserLogin(_autoLine.Client, "", UserLogin.type.CheckPwd,_sysConfig);
                    wnd.PopedomTypeList.Add((UserManager.type.FireAlarmIgnore));
                    wnd.TopMost = true;
                    if (wnd.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }

                    if (this.IgnoreFireAlarmMsgDelegate != null)
                    {
                        this.IgnoreFireAlarmMsgDelegate(DeviceID, UnitID, wnd.UserName);
                    }
                    _listFireAlarmInfo[e.RowIndex].strDealWith = "已忽略";

                    UpdateDataGridViewFireAlarm();
                }
            }
            catch(Exception ex)
            {
                Common.LogFile.LogErr("火警手动喷淋界面dataGridViewFireAlarm_CellContentClick 异常:" + ex.ToString());
            }
        }

        /// <summary>
        /// The timer is enabled only when signal checking is on; each tick refreshes the grid so
        /// the signal column is queried again.
        /// </summary>
        private void timeManualSpray_Tick(object sender, EventArgs e)
        {
            try
            {
                UpdateDataGridViewFireAlarm();
            }
            catch(Exception ex)
            {
                Common.LogFile.LogErr("timeManualSpray_Tick 异常:" + ex.ToString());
            }
        }

        #region 重写 关闭事件
        /// <summary>
        /// When AllowDispose is false, a close that would dispose a modeless form only hides it, so
        /// the same instance and its delegates can be shown again.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!AllowDispose)
            {
                this.Hide();
                return;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }

    /// <summary>
    /// 火警信息类
    /// </summary>
    public class FireAlarmInfo
    {
        /// <summary>
        /// 火警设备信息
        /// </summary>
        public string strDevIDandUnit { get; set; }
        /// <summary>
        /// 火警发生信息
        /// </summary>
        public string strFireAlarmInfo { get; set; }
        /// <summary>
        /// 处理结果
        /// </summary>
        public string strDealWith { get; set; }
        /// <summary>
        /// 是否存在火警信号
        /// </summary>
        public bool IsExistenceFireAlarmSignal { get; set; }

    }
}
