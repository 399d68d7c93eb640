/*
 * A borderless panel that shows and edits a SystemSet's upgrade settings: the TFTP switch and
 * port, and a scheduled-upgrade group with an enable box, period, day and time. The owner fills it
 * with SetConfigToDisplay and reads it back with GetConfigFromDisplay. While it is open, the
 * period combo's handler rebuilds the day list, and the checkbox handler enables or disables the
 * schedule controls. Clicks on the form and its TFTP controls are forwarded through OnClicked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using static Common.SysSet;
using DevComponents.DotNetBar;
using Common.Resource;

namespace BTS.MenuBarView.Config
{
    public partial class ConfigUpgrade : Form
    {
        #region 变量或监听函数定义
        /// <summary>
        /// Raised with the original sender for clicks on the form, its labels, the TFTP checkbox
        /// and the port box; the schedule controls do not raise it.
        /// </summary>
        public event EventHandler OnClicked;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ConfigUpgrade()
        {
            InitializeComponent();
            RefreshLanguage();
            // Order matters: indexes 0, 1 and 2 (daily, weekly, monthly) are the values stored in
            // AutoUpdateType and decoded by ComboBox1_SelectedIndexChanged.
            this.cbbUpdateTimerType.Items.AddRange(new object[] {
                Common.Resource.Resource.everyDay,
                Common.Resource.Resource.everyWeek,
                Common.Resource.Resource.everyMonth });
        }

        private void RefreshLanguage()
        {
            //  升级
            this.lblUpgradeSet.Text = Common.Resource.Resource.upgradeSet;
            this.checkBoxTftp.Text = Common.Resource.Resource.useTftp;
            this.lblTftpTip.Text = Common.Resource.Resource.only4S_2;
            this.lblTftpPort.Text = Common.Resource.Resource.tftpPort;
            this.lblTptpPortTip.Text = Common.Resource.Resource.validAfterRestart;
            this.ckbUpdateTimer.Text = Common.Resource.Resource.UpdateTimer;
        }
        #endregion

        private void ConfigUpgrade_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 将config配置值显示在显示区域
        /// </summary>
        public void SetConfigToDisplay(SystemSet sysSet)
        {
            //  升级
            this.checkBoxTftp.Checked = !sysSet.NotTftp;
            this.txtTftpPort.Text = sysSet.TftpPort.ToString();

            if (UpdateConfig.Instance.IsEnabled)
            {
                //  定时升级
                this.ckbUpdateTimer.Checked = sysSet.UpdateTimerEnable;
                // Setting the type fires ComboBox1_SelectedIndexChanged, which rebuilds the day
                // list and resets it to index 0, so the saved day must be applied after it.
                // AutoUpdateDay must be a valid index in the new list (0–6 weekly, 0–30 monthly, 0
                // daily), or the setter throws.
                this.cbbUpdateTimerType.SelectedIndex = sysSet.AutoUpdateType;
                this.cbbUpdateTimerDay.SelectedIndex = sysSet.AutoUpdateDay;
                this.dtUpdateTimerTime.Text = sysSet.AutoUpdateTime;
                // Setting Checked to false from its default false raises no CheckedChanged event,
                // so the schedule controls are disabled here directly.
                if (this.ckbUpdateTimer.Checked == false)
                {
                    cbbUpdateTimerType.Enabled = false;
                    cbbUpdateTimerDay.Enabled = false;
                    dtUpdateTimerTime.Enabled = false;
                }
            }
            else
            {
                //隐藏定时升级
                ckbUpdateTimer.Visible = false;
                cbbUpdateTimerType.Visible = false;
                cbbUpdateTimerDay.Visible = false;
                dtUpdateTimerTime.Visible = false;
            }

            // This runs after the branch above, so auto-line start modes and TotalManageClient
            // hide the schedule even when UpdateConfig enables it.
            if (SystemSet.IsAutoLineStartMode(sysSet.StartModee) ||
                sysSet.StartModee == SystemSet.StartMode.TotalManageClient)
            {
                ckbUpdateTimer.Visible = false;
                cbbUpdateTimerType.Visible = false;
                cbbUpdateTimerDay.Visible = false;
                dtUpdateTimerTime.Visible = false;
            }

        }

        /// <summary>
        /// 根据显示获取config配置，设置到tempSysSet
        /// </summary>
        /// <param name="sysSet"></param>
        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            //  升级
            sysSet.NotTftp = !this.checkBoxTftp.Checked;
            UInt32 tftpPort = 0;
            // A failed parse leaves tftpPort at 0, so empty, non-numeric, negative or oversized
            // text falls back to port 69, the same as an explicit 0.
            UInt32.TryParse(this.txtTftpPort.Text, out tftpPort);
            if (tftpPort == 0)
            {
                tftpPort = 69;
            }
            sysSet.TftpPort = tftpPort;

            // These values are copied even when the schedule group is hidden or disabled;
            // SelectedIndex is -1 when nothing is selected.
            sysSet.UpdateTimerEnable = ckbUpdateTimer.Checked;
            sysSet.AutoUpdateType = cbbUpdateTimerType.SelectedIndex;
            sysSet.AutoUpdateDay = cbbUpdateTimerDay.SelectedIndex;
            sysSet.AutoUpdateTime = dtUpdateTimerTime.Text;
        }

        private void ConfigUpgrade_Click(object sender, EventArgs e)
        {
            if (this.OnClicked != null)
                OnClicked(sender, e);
        }

        private void ComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Daily hides the day list but keeps its current items and selects the first one.
            // Weekly fills Sunday to Saturday at indexes 0–6, and monthly fills day numbers 1–31
            // at indexes 0–30; both reset the selection to the first entry.
            if (cbbUpdateTimerType.SelectedIndex == 0)
            {//每天
                cbbUpdateTimerDay.Visible = false;
                cbbUpdateTimerDay.SelectedIndex = 0;
            }
            else if (cbbUpdateTimerType.SelectedIndex == 1)
            {//每周
                cbbUpdateTimerDay.Visible = true;
                cbbUpdateTimerDay.Items.Clear();
                cbbUpdateTimerDay.Items.AddRange(new object[] {
                    Common.Resource.Resource.Sunday,
                    Common.Resource.Resource.Monday,
                    Common.Resource.Resource.Tuesday,
                    Common.Resource.Resource.Wednesday,
                    Common.Resource.Resource.Thursday,
                    Common.Resource.Resource.Friday,
                    Common.Resource.Resource.Saturday });
                cbbUpdateTimerDay.SelectedIndex = 0;
            }
            else if (cbbUpdateTimerType.SelectedIndex == 2)
            {//每月
                cbbUpdateTimerDay.Visible = true;
                cbbUpdateTimerDay.Items.Clear();
                for (int day = 1; day <= 31; day++)
                {
                    cbbUpdateTimerDay.Items.Add(day);
                }
                cbbUpdateTimerDay.SelectedIndex = 0;
            }
        }

        private void ckbUpdateTimer_CheckedChanged(object sender, EventArgs e)
        {
            if (ckbUpdateTimer.Checked)
            {
                cbbUpdateTimerType.Enabled = true;
                cbbUpdateTimerDay.Enabled = true;
                dtUpdateTimerTime.Enabled = true;
            }
            else
            {
                cbbUpdateTimerType.Enabled = false;
                cbbUpdateTimerDay.Enabled = false;
                dtUpdateTimerTime.Enabled = false;
            }
        }
    }
}
