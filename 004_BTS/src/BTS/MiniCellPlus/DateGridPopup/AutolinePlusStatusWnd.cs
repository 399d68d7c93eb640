/*
 * A modal dialog lets the operator pick a new production-line status from the statuses allowed by
 * the line configuration, then either switch only or switch and run once. The caller passes the
 * current status to the constructor, optionally sets IsDisable, and shows the dialog. On
 * DialogResult.OK it reads AfterEditedProgress, RunOnce and UserOperator. Both buttons pass
 * through UserAuthentication, which may ask for a password before the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BTS;
using Common;
using Common.AutoLinePlusConfig;
using Network;

namespace BTS.MiniCellPlus.DateGridPopup
{
    public partial class AutolinePlusStatusWnd : Form
    {
        private SysConfigParam _sysConfig;
        private AutoLineConfigPlus _configPlus;
        private Client _client;
        /// <summary>
        /// Status on entry. None leaves the combo text empty instead of showing a current status.
        /// </summary>
        public LineStatusProgress.alStatusProgress _currProgress = LineStatusProgress.alStatusProgress.None;
        /// <summary>
        /// Overwritten from the combo text on every button click, even when authentication then
        /// fails and the dialog stays open.
        /// </summary>
        LineStatusProgress.alStatusProgress _afterEditedProgress = LineStatusProgress.alStatusProgress.None;

        /// <summary>
        /// True only after a successful "switch and execute", false after a successful "switch
        /// only".
        /// </summary>
        private bool _runOnce;

        public bool RunOnce
        {
            get { return _runOnce; }
            set { _runOnce = value; }
        }

        public LineStatusProgress.alStatusProgress AfterEditedProgress
        {
            get { return _afterEditedProgress; }
            set { _afterEditedProgress = value; }
        }
        /// <summary>
        /// Holds the client's logged-in user name by default, or the name entered in the login
        /// dialog when a password check is shown.
        /// </summary>
        private string _userOperator = "";
        public string UserOperator
        {
            get { return _userOperator; }
            set { _userOperator = value; }
        }
        /// <summary>
        /// Read only in the Load handler, so it must be set before the dialog is shown to disable
        /// both buttons.
        /// </summary>
        public bool IsDisable { get; set; }

        public AutolinePlusStatusWnd(Client Client, LineStatusProgress.alStatusProgress CurrProgress, AutoLineConfigPlus ConfigPlus, SysConfigParam SysConfig)
        {
            InitializeComponent();

            this.Icon = Common.ProgramImage.Icon;
            _sysConfig = SysConfig;
            _configPlus = ConfigPlus;
            _currProgress = CurrProgress;
            _client = Client;
        }

        /// <summary>
        /// Fills the combo with the display text of each configured status. Statuses whose text is
        /// blank are skipped and cannot be chosen.
        /// </summary>
        private void AutolinePlusStatus_Load(object sender, EventArgs e)
        {
            // 当前状态
            string currState = "";
            if (_currProgress != LineStatusProgress.alStatusProgress.None)
            {
                currState = LineStatusProgress.Text(_currProgress);
            }

            // 可选择的状态
            foreach (LineStatusProgress.alStatusProgress state in _configPlus?.listalStatusProgress)
            {
                if (!string.IsNullOrWhiteSpace(LineStatusProgress.Text(state)))
                {
                    cmbStatus.Items.Add(LineStatusProgress.Text(state));
                }
            }
            // 把当前状态显示出来 
            cmbStatus.Text = currState;
            btnSwitchOnly.Enabled = !IsDisable;
            btnSwitchAndExecute.Enabled = !IsDisable;
        }

        /// <summary>
        /// Unlike "switch only", this path accepts the current status unchanged, because running
        /// once is an action in itself. It needs the ForciblyExec permission.
        /// </summary>
        private void btnSwitchAndExecute_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(cmbStatus.Text))
            {
                return;
            }
            _afterEditedProgress = LineStatusProgress.TextToProgress(cmbStatus.Text);
            if (UserAuthentication(UserManager.type.ForciblyExec) == true)
            {
                _runOnce = true;
                Close();  // 关闭对话框 
                DialogResult = DialogResult.OK; // 给予对话框关闭的结果
            }
        }


        /// <summary>
        /// Picking the same status as the current one does nothing and the dialog stays open. A
        /// real change needs the ChangeProcess permission.
        /// </summary>
        private void btnSwitchOnly_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(cmbStatus.Text))
            {
                return;
            }
            _afterEditedProgress = LineStatusProgress.TextToProgress(cmbStatus.Text);
            if (_afterEditedProgress != _currProgress)
            {
                if (UserAuthentication(UserManager.type.ChangeProcess) == true)
                {
                    _runOnce = false;
                    Close();  // 关闭对话框 
                    DialogResult = DialogResult.OK; // 给予对话框关闭的结果
                }
            }
        }

        /// <summary>
        /// Returns true without a prompt when SwitchNoPasswd is set. Otherwise it shows a password
        /// check for the client's current user, limited to the requested permission. Cancelling or
        /// failing returns false, and success records the name the login dialog reports.
        /// </summary>
        private bool UserAuthentication(UserManager.type umType)
        {
            // The user name arrives as bytes and is converted before use.
            _userOperator = StrChg.ByteToStr(_client.UserInfo.User, true);
            if (_sysConfig.sysSet.SwitchNoPasswd == false)
            {
                UserLogin userLogin = new UserLogin(_client, StrChg.ByteToStr(_client.UserInfo.User, true), UserLogin.type.CheckPwd, _sysConfig);
                userLogin.PopedomTypeList.Add(umType);
                if (userLogin.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                else
                {
                    _userOperator = userLogin.UserName;
                }
            }
            return true;
        }
    }
}
