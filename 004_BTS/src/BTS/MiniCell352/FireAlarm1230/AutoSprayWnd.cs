/*
 * Shows a full-screen warning with the caller's spray text and refuses to close while the line
 * still reports a fire alarm for the watched fixture. The caller sets ManualSprayTip, AutoLinee
 * and SysConfig before showing the form, since Load reads the configuration and the line without
 * null checks. Load decides once whether the alarm check is active. FormClosing then asks
 * GetfireAlarmSignal, which finds the PLC device through the line's client and reads the alarm bit
 * for the fixture derived from nDevID and nUnitID.
 */
using Common;
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonCtrl;
using AutoLine;

namespace BTS.MiniCell352.FireAlarm1230
{
    public partial class AutoSprayWnd : NWControl.FormPack
    {
        /// <summary>
        /// Copied into the label only in Load, so setting it after the form is shown changes
        /// nothing on screen.
        /// </summary>
        public string ManualSprayTip { get; set; }//手动喷淋中文描述

        //自动产线信息
        private AutoLine.AutoLine _autoLine;
        /// <summary>
        /// 线的信息
        /// </summary>
        public AutoLine.AutoLine AutoLinee
        {
            get
            {
                return _autoLine;
            }
            set
            {
                _autoLine = value;
            }
        }
        /// <summary>
        /// 配置信息
        /// </summary>
        private Common.SysConfigParam _sysConfig;
        public Common.SysConfigParam SysConfig
        {
            get
            {
                return _sysConfig;
            }
            set
            {
                _sysConfig = value;
            }
        }
        /// <summary>
        /// Set once in Load and true only in the Simu or SimuNoDBC start modes with PLC connection
        /// enabled; while it is false, closing is never blocked.
        /// </summary>
        bool _checkFireAlarmSignal=false;

        public AutoSprayWnd()
        {
            InitializeComponent();
            this.IsOpenShadow = true;
            this.Icon = Common.ProgramImage.Icon;
        }

        private void btnAutoSprayClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Both default to 1, and the closing check reads these fields, so set them to the device
        /// and unit being watched before the user can close the window.
        /// </summary>
        public int nDevID = 1;
        public int nUnitID = 1;
        private void AutoSprayWnd_Load(object sender, EventArgs e)
        {
            lblAutoSprayTip.Text = ManualSprayTip;
            if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Simu || _sysConfig.sysSet.StartModee == SystemSet.StartMode.SimuNoDBC)
            {
                if (!_autoLine.Config.NoPLCConnect)
                {
                    _checkFireAlarmSignal = true;
                }
                else
                {
                    _checkFireAlarmSignal = false;
                }
            }
            else
            {
                _checkFireAlarmSignal = false;
            }
        }

        /// <summary>
        ///  检测是否存在火警信号
        /// </summary>
        /// <param name="nDevID"></param>
        /// <param name="nUnit"></param>
        /// <returns></returns>
        private bool GetfireAlarmSignal(int nDevID, int nUnit)
        {
            try
            {
                if (!_checkFireAlarmSignal)
                {
                    return false;
                }
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Simu || _sysConfig.sysSet.StartModee == SystemSet.StartMode.SimuNoDBC)
                {
                    Device device = null;
                    Device.PlcStatusshortingM dev = null;
                    if (null != _autoLine.Client && _autoLine.Client.Connected)
                    {
                        device = _autoLine.Client.LookForDev(_autoLine.DeviceType, (ushort)nDevID);
                    }
                    if (device != null)
                    {
                        dev = device.PlcStatus_shortingM;
                    }

                    // Maps the line-wide fixture ID to a zero-based slot within one device. With 4
                    // fixtures per device, fixture ID 7 gives (7 - 1) % 4 = 2, and fixture ID 4
                    // gives 3, which the next check rejects.
                    int fireID = (_autoLine._FactoryFireAlarmTcp.GetFixID(nDevID, nUnitID) - 1) % _autoLine.Config.FixCountEachDev;
                    //C3无火警，所以只判断前三个夹具是否存在火警
                    if (fireID >= 3)
                    {
                        return false;
                    }
                    // Picks the status bit by adding the slot to LineFireAlarm1, so it relies on
                    // the alarm members for slots 0 to 2 following each other in the enum.
                    if (dev.GetStatus(((Device.PlcStatusshortingM.StatusType)((int)Device.PlcStatusshortingM.StatusType.LineFireAlarm1 + fireID))))
                    {
                        return true;
                    }

                    return false;
                }
                return false;

            }
            catch (Exception err)
            {
                LogFile.LogErr("火警自动喷淋界面GetfireAlarmSignal 异常:" + err);
                return false;
            }
        }

        /// <summary>
        /// Setting e.Cancel keeps the window open after the message box is dismissed, so the
        /// operator must clear the alarm and close again; an exception inside the check makes it
        /// return false, and the window then closes.
        /// </summary>
        private void AutoSprayWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (GetfireAlarmSignal(nDevID, nUnitID))
                {
                    MessageBox.Show("存在火警信号，请先复位完火警信号 再关闭窗体");
                    e.Cancel = true;
                    return;
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr("火警自动喷淋界面AutoSprayWnd_FormClosing 异常:" + err);
            }
        }
    }
}
