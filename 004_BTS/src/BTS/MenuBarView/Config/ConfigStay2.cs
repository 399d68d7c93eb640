/*
 * A borderless settings page that copies flags from a SystemSet object onto checkboxes and text
 * boxes and copies them back. SetConfigToDisplay loads the values, sets which controls are
 * enabled, and shows, hides or moves controls according to the SystemSet start-mode checks.
 * GetConfigFromDisplay writes the control state into the same object in place, inverting the
 * several "UnAuto" and "Disable" flags. OnApply only validates and returns false, leaving sysSet
 * untouched, when switch-user log-off lacks a user name or password. CheckedChanged handlers keep
 * dependent controls enabled as the user clicks, and most controls forward clicks through the
 * OnClicked event.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Common;
using CommonCtrl;

using System.Net.NetworkInformation;
using Common.Resource;
using Newtonsoft.Json;

using MySql.Data.MySqlClient;
using Network;
namespace BTS.MenuBarView.Config
{
    public partial class ConfigStay2 : Form
    {
        /// <summary>
        /// RefreshLanguage must run after InitializeComponent, because the controls it retitles are
        /// created there.
        /// </summary>
        public ConfigStay2()
        {
            InitializeComponent();
            RefreshLanguage();
        }

        /// <summary>
        /// Replaces the designer captions with localized strings; the user and password labels get
        /// ":" appended. The extra tooltip on cbAllowStartWhenFree is attached only when
        /// TestSimuIni.IsDeveloperMode() returns true.
        /// </summary>
        private void RefreshLanguage()
        {
            this.checkBoxStayTipWhenPrt.Text = Common.Resource.Resource.tipWhenPrt;
            this.checkBoxStayPwdWhenExit.Text = Common.Resource.Resource.pwdWhenExit;
            this.checkBoxStayTipUploadApple.Text = Common.Resource.Resource.tipWhetherUpload;
            this.chkLogOff.Text = Common.Resource.Resource.SetTimeLogOff;
            this.ckbSwitchNoPasswd.Text = Common.Resource.Resource.SwitchNoPasswd;
            this.chkImportantCtrlNoNeedPwd.Text = Common.Resource.Resource.IsImportantCtrlNeedPwdWhenLogined;
            this.ckbStopAutoNoTip.Text = Common.Resource.Resource.StopAutoNoTip;
            this.chkxLogOff.Text = Common.Resource.Resource.LogOff;
            this.chkxSwitchingUser.Text = Common.Resource.Resource.SwitchingUser;
            this.lblUser.Text = Common.Resource.Resource.userName + ":";
            this.lblPasswd.Text = Common.Resource.Resource.pwd + ":";
            this.checkBoxStayAllowRemaberPwd.Text = Common.Resource.Resource.allowRemeberLastPwd;
            this.chkBoxChkCustomStatusWhenExit.Text = Common.Resource.Resource.IsChkCustomStatusWhenExit;
            this.checkBoxSaveBarcodeAuto.Text = Common.Resource.Resource.saveBarcodeAuto;
            this.checkBoxSaveSingleRemarkAuto.Text = Common.Resource.Resource.saveSingleRemarkAuto;
            this.checkBoxChlCopyPrt.Text = Common.Resource.Resource.ChlCopyPrt;
            this.checkBoxChlCopyStop.Text = Common.Resource.Resource.ChlCopyStop;
            this.checkBoxChlCopyPause.Text = Common.Resource.Resource.ChlCopyPause;
            this.checkBoxShowPwd.Text = Common.Resource.Resource.showPwd;
            this.checkBoxChangeM2.Text = Common.Resource.Resource.IsDisplayM2Check;
            this.checkBoxResetContinue.Text = Common.Resource.Resource.IsResetContinue;
            this.checkBoxMoveContinue.Text = Common.Resource.Resource.IsMoveContinue;
            this.checkBoxAllowStopWhenPause.Text = Common.Resource.Resource.allowStopWhenPause;
            this.cbAllowStartWhenFree.Text = Common.Resource.Resource.StartWhenFree;
            if (TestSimuIni.IsDeveloperMode())
            {
                toolTip1.SetToolTip(this.cbAllowStartWhenFree, "(2021.03.15 KH需求 DEV)");
            }
            this.checkBoxXSwipe.Text = Common.Resource.Resource.IsSwipeToLogIn;
            this.lblInputLimit.Text = Common.Resource.Resource.EnterTimeLimit;
        }
        /// <summary>
        /// 根据配置数据刷新界面显示
        /// </summary>
        /// <param name="sysSet"></param>
        public void SetConfigToDisplay(SystemSet sysSet)
        {
            // No code in this class sets this box visible again; its Checked value is still loaded
            // and saved, and its Location serves as the anchor for the swipe-login row below.
            this.chkImportantCtrlNoNeedPwd.Visible = false;
            this.checkBoxStayTipWhenPrt.Checked = sysSet.TipWhenPrt;
            this.checkBoxStayPwdWhenExit.Checked = sysSet.PwdWhenExit;
            this.checkBoxStayTipUploadApple.Checked = sysSet.TipWhetherUploadApple;
            this.chkBoxChkCustomStatusWhenExit.Checked = sysSet.ChkCustomStatusWhenExit;

            // Setting Checked to true fires chkLogOff_CheckedChanged, which enables the log-off
            // controls. Leaving it at the designer default of false raises no event, so the
            // explicit disabling below is what greys out the panel, minute box and label.
            this.chkLogOff.Checked = sysSet.IsLogOff;
            if (!this.chkLogOff.Checked)
            {
                this.pnlLogOff.Enabled = false;
                this.lmtxtLogOff.Enabled = false;
                this.lblLogOff.Enabled = false;
            }

            this.ckbSwitchNoPasswd.Checked = sysSet.SwitchNoPasswd;

            this.chkImportantCtrlNoNeedPwd.Checked = sysSet.ImprotantCtrlNoNeedPwd;
            // LogOffSetTime is shown as plain text and parsed back in GetConfigFromDisplay.
            this.lmtxtLogOff.Text = sysSet.LogOffSetTime.ToString();

            // Any other LogoffType value leaves the radio pair as the designer set it, with
            // chkxLogOff checked.
            switch (sysSet.LogoffType)
            {
                case SystemSet.Logoff.LOGOUT:
                    this.chkxLogOff.Checked = true;
                    break;

                case SystemSet.Logoff.USER:
                    this.chkxSwitchingUser.Checked = true;
                    break;
            }

            // Checking chkxLogOff when it is already checked raises no event, so this explicit
            // step disables the user and password fields in that case.
            if (!this.chkxSwitchingUser.Checked)
            {
                this.lmtxtUser.Enabled = false;
                this.lmtxtPasswd.Enabled = false;
            }
            this.lmtxtUser.Text = sysSet.LogOffUser;
            this.lmtxtPasswd.Text = sysSet.LogOffPasswd;

            // The stored flags mean "not automatic" or "disabled", so they are inverted:
            // SaveBarcodeUnAuto = true shows an unchecked box.
            this.checkBoxSaveBarcodeAuto.Checked = !sysSet.SaveBarcodeUnAuto;
            this.checkBoxSaveSingleRemarkAuto.Checked = !sysSet.SaveSingleRemarkUnAuto;
            this.checkBoxChlCopyPrt.Checked = !sysSet.ChlCopyDisablePrt;
            this.checkBoxChlCopyStop.Checked = !sysSet.ChlCopyDisableStop;
            this.checkBoxChlCopyPause.Checked = !sysSet.ChlCopyDisablePause;

            // The swipe row sits on the row of chkImportantCtrlNoNeedPwd. With that box at its
            // designer position (30, 556), the label lands at X 45, the text box at X 175 and the
            // unit at X 310, all at Y 556.
            if (SystemSet.IsALDETOR(sysSet.StartModee))
            {
                checkBoxXSwipe.Visible = true;
                this.lblInputLimit.Visible = true;
                this.txtInoutLimit.Visible = true;
                this.lblUnit.Visible = true;
                // The swipe checkbox takes the upload-prompt slot, which is hidden unless the mode
                // is Quavilor.
                this.checkBoxXSwipe.Location = this.checkBoxStayTipUploadApple.Location;
                this.lblInputLimit.Location = new Point(this.chkImportantCtrlNoNeedPwd.Location.X + 15, this.chkImportantCtrlNoNeedPwd.Location.Y);
                this.txtInoutLimit.Location = new Point(this.chkImportantCtrlNoNeedPwd.Location.X + 145, this.chkImportantCtrlNoNeedPwd.Location.Y);
                this.lblUnit.Location = new Point(this.chkImportantCtrlNoNeedPwd.Location.X + 280, this.chkImportantCtrlNoNeedPwd.Location.Y);
                checkBoxXSwipe.Checked = sysSet.IsSwipe;
                txtInoutLimit.Text = sysSet.StrSwipe;
                // As above, leaving Checked false fires no CheckedChanged, so the limit box is
                // disabled here directly.
                if (!sysSet.IsSwipe)
                {
                    txtInoutLimit.Enabled = false;
                }
            }

            // In auto-line mode, remember-password is forced off and hidden, and its slot is given
            // to chkImportantCtrlNoNeedPwd. Otherwise, when auto log-off is on, it is forced off
            // and disabled, matching what chkLogOff_CheckedChanged does.
            if (SystemSet.IsAutoLineStartMode(sysSet.StartModee))
            {
                this.checkBoxStayAllowRemaberPwd.Checked = false;
                this.checkBoxStayAllowRemaberPwd.Visible = false;
                this.chkImportantCtrlNoNeedPwd.Location = this.checkBoxStayAllowRemaberPwd.Location;
            }
            else
            {
                if (this.chkLogOff.Checked)
                {
                    this.checkBoxStayAllowRemaberPwd.Checked = false;
                    this.checkBoxStayAllowRemaberPwd.Enabled = false;
                    this.checkBoxStayAllowRemaberPwd.Visible = true;
                }
                else
                {
                    this.checkBoxStayAllowRemaberPwd.Checked = sysSet.AllowRemberLastPwd;
                    this.checkBoxStayAllowRemaberPwd.Enabled = true;
                    this.checkBoxStayAllowRemaberPwd.Visible = true;
                }
            }
            // The exit-time status check is shown only in auto-line mode, placed in the
            // remember-password slot that the previous block just hid.
            if (SystemSet.IsAutoLineStartMode(sysSet.StartModee))
            {
                this.chkBoxChkCustomStatusWhenExit.Visible = true;
                this.chkBoxChkCustomStatusWhenExit.Location = checkBoxStayAllowRemaberPwd.Location;
            }
            else
            {
                this.chkBoxChkCustomStatusWhenExit.Visible = false;
            }

            //产线停止调度,不提示框
            this.ckbStopAutoNoTip.Checked = sysSet.StopAutoNoTip;


            // In WX mode the M2 box also moves into the remember-password slot.
            if (SystemSet.IsWX(sysSet.StartModee) == true)
            {
                this.checkBoxChangeM2.Visible = true;
                this.checkBoxChangeM2.Location = checkBoxStayAllowRemaberPwd.Location;
                if (sysSet.IsM2DPL == true)
                {
                    checkBoxChangeM2.Checked = true;
                }
                else
                {
                    checkBoxChangeM2.Checked = false;
                }
            }
            else
            {
                this.checkBoxChangeM2.Visible = false;
            }
            //增加重置后是否接续测试配置项
            //添加迁移成功后，是否自动开始测试
            if (sysSet.IsResetContinue == true)
            {
                checkBoxResetContinue.Checked = true;
            }
            else
            {
                checkBoxResetContinue.Checked = false;
            }
            // Each of these if/else pairs copies one bool from sysSet straight into Checked.
            if (sysSet.IsMoveContinue == true)
            {
                checkBoxMoveContinue.Checked = true;
            }
            else
            {
                checkBoxMoveContinue.Checked = false;
            }
            if (sysSet.AllowStopWhenPause == true)
            {
                checkBoxAllowStopWhenPause.Checked = true;
            }
            else
            {
                checkBoxAllowStopWhenPause.Checked = false;
            }
            if (sysSet.AllowStartWhenFree == true)
            {
                cbAllowStartWhenFree.Checked = true;
            }
            else
            {
                cbAllowStartWhenFree.Checked = false;
            }

            // The upload prompt is shown only when IsQuavilor is true for the start mode.
            if (SystemSet.IsQuavilor(sysSet.StartModee))
            {
                this.checkBoxStayTipUploadApple.Visible = true;
            }
            else
            {
                this.checkBoxStayTipUploadApple.Visible = false;
            }

            // Applies the auto-line placement once more after the moves above. Outside auto-line
            // mode it leaves remember-password visible and hides chkImportantCtrlNoNeedPwd again.
            if (SystemSet.IsAutoLineStartMode(sysSet.StartModee))
            {
                this.checkBoxStayAllowRemaberPwd.Checked = false;
                this.checkBoxStayAllowRemaberPwd.Visible = false;
                this.chkImportantCtrlNoNeedPwd.Location = this.checkBoxStayAllowRemaberPwd.Location;
            }
            else
            {

                this.checkBoxStayAllowRemaberPwd.Visible = true;
                this.chkImportantCtrlNoNeedPwd.Visible = false;
            }
        }

        /// <summary>
        /// 获取界面上的数据并修改配置数据
        /// </summary>
        /// <param name="sysSet"></param>
        public void GetConfigFromDisplay(SystemSet sysSet)
        {
            // Overwrites fields of the caller's sysSet; nothing is returned and no validation
            // happens here.
            sysSet.TipWhenPrt = this.checkBoxStayTipWhenPrt.Checked;
            sysSet.PwdWhenExit = this.checkBoxStayPwdWhenExit.Checked;
            // This is read even when the box is hidden, so outside Quavilor mode the loaded value
            // is written back as it was.
            sysSet.TipWhetherUploadApple = this.checkBoxStayTipUploadApple.Checked;
            sysSet.SwitchNoPasswd = this.ckbSwitchNoPasswd.Checked;

            sysSet.IsLogOff = this.chkLogOff.Checked;
            // Read from a box that stays hidden, so the loaded value is normally written back
            // unchanged.
            sysSet.ImprotantCtrlNoNeedPwd = this.chkImportantCtrlNoNeedPwd.Checked;
            sysSet.ChkCustomStatusWhenExit = this.chkBoxChkCustomStatusWhenExit.Checked;

            // Values below 1 are clamped: "0" or "-3" gives 1, and "12" gives 12. Text that fails
            // to parse, such as an empty box, leaves LogOffSetTime as it was.
            int seconds = 0;
            if (int.TryParse(this.lmtxtLogOff.Text, out seconds))
            {
                if (seconds >= 1)
                {
                    sysSet.LogOffSetTime = seconds;
                }
                else
                {
                    sysSet.LogOffSetTime = 1;
                }
            }

            // If neither radio is checked, LogoffType keeps its previous value.
            if (this.chkxLogOff.Checked)
            {
                sysSet.LogoffType = SystemSet.Logoff.LOGOUT;
            }
            else if (this.chkxSwitchingUser.Checked)
            {
                sysSet.LogoffType = SystemSet.Logoff.USER;
            }

            // Saved even while these fields are disabled, so earlier account values survive a
            // switch to plain log-out.
            sysSet.LogOffUser = this.lmtxtUser.Text;
            sysSet.LogOffPasswd = this.lmtxtPasswd.Text;

            // Remember-password is kept only when the start mode is not auto-line and switch-user
            // is not selected. In auto-line mode, or with switch-user checked, it is stored as
            // false whatever the box shows.
            if (!SystemSet.IsAutoLineStartMode(sysSet.StartModee) && !this.chkxSwitchingUser.Checked)
            {
                sysSet.AllowRemberLastPwd = this.checkBoxStayAllowRemaberPwd.Checked;
            }
            else
            {
                sysSet.AllowRemberLastPwd = false;
            }

            // Inverts back to the stored "UnAuto" and "Disable" meanings.
            sysSet.SaveBarcodeUnAuto = !this.checkBoxSaveBarcodeAuto.Checked;
            sysSet.SaveSingleRemarkUnAuto = !this.checkBoxSaveSingleRemarkAuto.Checked;
            sysSet.ChlCopyDisablePrt = !this.checkBoxChlCopyPrt.Checked;
            sysSet.ChlCopyDisableStop = !this.checkBoxChlCopyStop.Checked;
            sysSet.ChlCopyDisablePause = !this.checkBoxChlCopyPause.Checked;


            //产线停止调度,不提示框

            sysSet.StopAutoNoTip = this.ckbStopAutoNoTip.Checked;

            // IsM2DPL is updated only in WX mode; in other modes the previous value is kept.
            if (SystemSet.IsWX(sysSet.StartModee))
            {
                if (this.checkBoxChangeM2.Checked == true)
                {
                    sysSet.IsM2DPL = true;
                }
                else
                {
                    sysSet.IsM2DPL = false;
                }
            }
            //增加重置后是否接续测试选项
            sysSet.IsResetContinue = this.checkBoxResetContinue.Checked;
            sysSet.IsMoveContinue = this.checkBoxMoveContinue.Checked;
            sysSet.AllowStopWhenPause = this.checkBoxAllowStopWhenPause.Checked;
            sysSet.AllowStartWhenFree = this.cbAllowStartWhenFree.Checked;
            // Swipe settings are saved in every mode, and StrSwipe is the raw text with no numeric
            // check.
            sysSet.IsSwipe = this.checkBoxXSwipe.Checked;
            sysSet.StrSwipe = this.txtInoutLimit.Text;
        }

        /// <summary>
        /// 确认按钮点击
        /// </summary>
        /// <returns></returns>
        public bool OnApply()
        {


            // The check applies only when auto log-off is on and switch-user is selected. An empty
            // or whitespace-only name or password shows the localized message and blocks the
            // apply.
            if (this.chkLogOff.Checked && this.chkxSwitchingUser.Checked)
            {
                if (string.IsNullOrWhiteSpace(lmtxtUser.Text) || string.IsNullOrWhiteSpace(lmtxtPasswd.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.LConfigWnd0Show1);//锁定用户名和密码不能为空
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Re-raises clicks from the page and most of its controls to any OnClicked subscribers.
        /// cbAllowStartWhenFree, the swipe checkbox and its limit controls are not wired to it.
        /// </summary>
        private void ConfigStay2_Click(object sender, EventArgs e)
        {
            if (OnClicked != null)
            {
                OnClicked(sender, e);
            }
        }

        /// <summary>
        /// Raised with the original sender, so subscribers can tell which control was clicked.
        /// </summary>
        public event EventHandler OnClicked;

        /// <summary>
        /// Turning log-off on enables the panel, the minute box and its label, and clears and locks
        /// remember-password. Turning it off re-enables that box but does not restore its earlier
        /// check.
        /// </summary>
        private void chkLogOff_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkLogOff.Checked)
            {
                this.pnlLogOff.Enabled = true;
                this.lmtxtLogOff.Enabled = true;
                this.lblLogOff.Enabled = true;
                this.checkBoxStayAllowRemaberPwd.Enabled = false;
                this.checkBoxStayAllowRemaberPwd.Checked = false;
            }
            else
            {
                this.pnlLogOff.Enabled = false;
                this.lmtxtLogOff.Enabled = false;
                this.lblLogOff.Enabled = false;
                this.checkBoxStayAllowRemaberPwd.Enabled = true;
            }
        }

        /// <summary>
        /// Only disables the account fields; enabling them is left to
        /// chkxSwitchingUser_CheckedChanged, so the two handlers together keep the fields in step
        /// with the selected radio.
        /// </summary>
        private void chkxLogOff_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkxLogOff.Checked)
            {
                this.lmtxtUser.Enabled = false;
                this.lmtxtPasswd.Enabled = false;
            }
        }

        private void chkxSwitchingUser_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chkxSwitchingUser.Checked)
            {
                this.lmtxtUser.Enabled = true;
                this.lmtxtPasswd.Enabled = true;
            }
        }

        /// <summary>
        /// A PasswordChar of '\0' shows the password as plain text; '*' masks it again.
        /// </summary>
        private void checkBoxShowPwd_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxShowPwd.Checked)
            {
                
                
                    this.lmtxtPasswd.PasswordChar = '\0';
            }
            else
            {
                
                    this.lmtxtPasswd.PasswordChar = '*';
            }
        }

        /// <summary>
        /// Each time the pointer enters, a new ToolTip carrying the localized hint is attached.
        /// ShowAlways lets it appear even when the form is not active.
        /// </summary>
        private void chkxSwitchingUser_MouseEnter(object sender, EventArgs e)
        {
            ToolTip _ToolTip = new ToolTip();
            _ToolTip.ShowAlways = true;
            _ToolTip.SetToolTip(this.chkxSwitchingUser, Common.Resource.Resource.userInvalidAutoLogoff);

        }

        /// <summary>
        /// Keeps the limit box enabled only while swipe login is checked, the same rule
        /// SetConfigToDisplay applies on load.
        /// </summary>
        private void checkBoxXSwipe_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxXSwipe.Checked)
            {
                txtInoutLimit.Enabled = true;
            }
            else
            {
                txtInoutLimit.Enabled = false;
            }

        }
    }
}
