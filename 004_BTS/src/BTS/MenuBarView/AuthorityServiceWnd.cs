/*
 * Lets a user switch the permission mode between local and server, or change the server address
 * while staying in server mode. The caller passes a window type, the current authority and an IP.
 * On load, wndInit uses these to decide which fields are enabled and what the change button says.
 * The text in lblMode then acts as shared state that btnChange_Click compares against resource
 * strings. A switch only succeeds after the typed credentials are found in user_info and the
 * user's group is an admin group. It then updates Authority and IP and closes with
 * DialogResult.OK, so the caller should read those properties only after an OK result.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using Common.Resource;
using BTS.MenuBarView.AuthorityService;
using Common;

namespace BTS.MenuBarView
{
    /// <summary>
    /// 本地模式、服务模式切换
    /// </summary>
    public partial class AuthorityServiceWnd : Form
    {
        /// <summary>
        /// 当前窗口类型  本地 or 服务器
        /// </summary>
        public enum wndType
        {
            /// <summary>
            /// With this window type, switching is offered only when the current authority is
            /// server, and a successful switch goes back to local mode.
            /// </summary>
            local,
            /// <summary>
            /// With this window type, the forced switch button is hidden, and the window either
            /// moves from local to server or changes the server address.
            /// </summary>
            server,
        }
        /// <summary>
        /// Set once in the constructor; it chooses the branch taken in both wndInit and
        /// btnChange_Click.
        /// </summary>
        private wndType _authorityType;


        /// <summary>
        /// The result of the dialog: changed only on a successful switch or a confirmed forced
        /// switch.
        /// </summary>
        private Common.SysConfigParam.AuthorityType _authority;
        /// <summary>
        /// The constructor overwrites this default, and any switch to local mode sets it to an
        /// empty string.
        /// </summary>
        private string _ip = "127.0.0.1";
        /// <summary>
        /// 权限类型
        /// </summary>
        public Common.SysConfigParam.AuthorityType Authority
        {
            get
            {
                return _authority;
            }
            set
            {
                _authority = value;
            }
        }
        /// <summary>
        /// 权限数据库ip
        /// </summary>
        public string IP
        {
            get
            {
                return _ip;
            }
            set
            {
                _ip = value;
            }
        }
        /// <summary>
        /// InitializeComponent must run first so the controls exist; wndInit reads the stored
        /// fields later, from the Load event.
        /// </summary>
        public AuthorityServiceWnd(wndType t , Common.SysConfigParam.AuthorityType authority , string ip)
        {
            this.InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            _authority = authority;
            _authorityType = t;
            IP = ip;
        }
        private void AuthorityServiceWnd_Load(object sender, EventArgs e)
        {
            // wndInit runs before the labels are rewritten with resource text, and it only sets
            // lblMode, the window title and the button texts.
            this.wndInit();
            this.btnForcedSwitch.Text = Common.Resource.Resource.ForcedSwitching;
            lblCurrentPermissionMode.Text = Common.Resource.Resource.CurrentPermissionMode + ":";
            lblServerIP.Text = Common.Resource.Resource.PermissionServerIP + ":";
            lblServerUser.Text = Common.Resource.Resource.ServerUsername + ":";
            lblServerPasswd.Text = Common.Resource.Resource.ServerPasswd + ":";

        }
        /// <summary>
        /// 初始化窗口
        /// </summary>
        private void wndInit()
        {
            // When a local window shows local mode, no branch here runs, and btnChange_Click also
            // does nothing for that pair.
            if (_authorityType == wndType.local)
            {
                this.Text = Common.Resource.Resource.LocalMode;                
                this.lblMode.Text = this.CurrentMode(_authority);
                // lblMode was just filled by CurrentMode, so this compares resource strings;
                // btnChange_Click uses the same comparison. The IP box is locked to the current
                // server because the credentials are checked against it.
                if (lblMode.Text == Common.Resource.Resource.ServiceMode)
                {
                    this.txtServerIP.Enabled = false;
                    this.txtServerUser.Enabled = true;
                    this.txtServerPasswd.Enabled = true;
                    this.btnChange.Enabled = true;
                    this.txtServerIP.Text = _ip;
                    this.btnChange.Text = Common.Resource.Resource.SwitchToNativeMode;                
                }
            }
            else if (_authorityType == wndType.server)
            {
                this.Text = Common.Resource.Resource.ServiceMode;
                this.lblMode.Text = this.CurrentMode(_authority);
                this.btnForcedSwitch.Visible = false;
                // Moving from local to server leaves the IP box empty so a new address must be
                // typed.
                if (lblMode.Text == Common.Resource.Resource.LocalMode)
                {
                    this.txtServerIP.Enabled = true;
                    this.txtServerUser.Enabled = true;
                    this.txtServerPasswd.Enabled = true;
                    this.btnChange.Enabled = true;

                    this.btnChange.Text = Common.Resource.Resource.SwitchToServerMode;
                }
                else if (lblMode.Text == Common.Resource.Resource.ServiceMode)
                {
                    // The existing server address is prefilled but stays editable, so the same
                    // path can change the address.
                    this.txtServerIP.Enabled = true;
                    this.txtServerUser.Enabled = true;
                    this.txtServerPasswd.Enabled = true;
                    this.btnChange.Enabled = true;
                    this.txtServerIP.Text = _ip;
                    this.btnChange.Text = Common.Resource.Resource.ModifyServerMode;
                }
            }
        }
        /// <summary>
        /// Returns null for any authority other than local or server; then none of the mode
        /// comparisons in this class match, and the change button does nothing.
        /// </summary>
        private string CurrentMode(Common.SysConfigParam.AuthorityType _authority)
        {
            string modeStr = null;
            if( _authority == Common.SysConfigParam.AuthorityType.local )
            {
                modeStr = Common.Resource.Resource.LocalMode;
            }
            else if ( _authority == Common.SysConfigParam.AuthorityType.server )
            {
                modeStr = Common.Resource.Resource.ServiceMode;
            }
            return modeStr;
        }

        /// <summary>
        /// SQL字符串转义
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Null passes through unchanged. Other values go through MySQL string escaping, so
            // quotes and backslashes cannot end the single-quoted literals that the queries below
            // build.
            return value == null ? null : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// 测试权限用户数据库连接
        /// </summary>
        /// <returns></returns>
        private bool connQuthSql()
        {
            try
            {
                // Only a null result from Execute counts as failure here. A query that runs but
                // finds no matching row still returns true; the row count is judged later in
                // bIsAdministrators.
                string cmd = "SELECT * FROM user_info WHERE user_name='" + EscapeSql(this.txtServerUser.Text) + "' AND PASSWORD='" + EscapeSql(this.txtServerPasswd.Text) + "';";
                string ip = this.txtServerIP.Text;
                if (MySqlHelper.Execute(ip, cmd) == null)
                {
                    MessageBox.Show(Common.Resource.Resource.FailedPermissionServe,Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    // 不做操作
                }
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions are only logged with no message box, so the caller returns without
                // telling the user why.
                Common.LogFile.LogErr(string.Format("与权限服务器通讯连接异常：{0}", ex.Message));
                return false;
            }
        }
        /// <summary>
        /// 判断是否为管理员
        /// </summary>
        /// <returns></returns>
        private bool bIsAdministrators()
        {
            try
            {
                bool bflag = false;
                // Repeats the credential query, takes group_name from the first row and looks that
                // group up in user_group. With no user or no group, bflag stays false.
                string cmd = "SELECT * FROM user_info WHERE user_name='" + EscapeSql(this.txtServerUser.Text) + "' AND PASSWORD='" + EscapeSql(this.txtServerPasswd.Text) + "';";
                // If Execute returns null, reading dv.Count throws, and the catch below turns that
                // into false.
                DataView dv = MySqlHelper.Execute(this.txtServerIP.Text, cmd);
                if (dv.Count > 0)
                {
                    string groupName = Common.Sql.ParseStr(dv, 0, "group_name"); 
                    cmd = "SELECT * FROM user_group WHERE group_name='" + EscapeSql(groupName) + "';";
                    dv = MySqlHelper.Execute(this.txtServerIP.Text, cmd);
                    if (dv.Count > 0)
                    {
                        // Any nonzero isadmin counts as admin: 1 gives true, 0 gives false.
                        bflag = Convert.ToBoolean(Common.Sql.ParseInt32(dv, 0, "isadmin"));
                    }
                    else
                    {
                        // 不做任何操作
                    }
                }
                else
                {
                    // 不做任何操作
                }
                return bflag;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("权限服务器模式访问数据库异常：{0}", ex.Message));
                return false;
            }
        }
        /// <summary>
        /// 模式切换成功
        /// </summary>
        private void ModeSwitchOK()
        {
            // DialogResult is set before Close so the caller's ShowDialog returns OK and it can
            // read Authority and IP.
            MessageBox.Show(Common.Resource.Resource.ModeSwitchSuccessful, Common.Resource.Resource.ok, MessageBoxButtons.OK, MessageBoxIcon.Information);
            DialogResult = DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// 模式切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChange_Click(object sender, EventArgs e)
        {
            // Each branch checks in order: server IP (server window only), non-blank user name and
            // password, server reachability, then admin rights. Any failure returns before
            // _authority or _ip change.
            if (_authorityType == wndType.local)
            {
                if (lblMode.Text == Common.Resource.Resource.ServiceMode)
                {
                    if (string.IsNullOrWhiteSpace(this.txtServerUser.Text) || string.IsNullOrWhiteSpace(this.txtServerPasswd.Text))
                    {
                        MessageBox.Show(Common.Resource.Resource.UsernameOrPasswdNotEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        // 不做任何操作
                    }

                    if (!this.connQuthSql())
                    {
                        return;
                    }
                    else
                    {
                        // 不做任何操作
                    }

                    // Reached only after connQuthSql succeeded against the locked server address;
                    // success returns to local mode and clears the IP.
                    if (bIsAdministrators())
                    {
                        _authority = Common.SysConfigParam.AuthorityType.local;
                        _ip = "";
                        ModeSwitchOK();
                    }
                    else
                    {
                        MessageBox.Show(Common.Resource.Resource.ModeSwitchFailure, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else if (_authorityType == wndType.server)
            {
                // Switching from local to server: the address typed by the user is the one tested
                // and then stored.
                if (lblMode.Text == Common.Resource.Resource.LocalMode)
                {
                    if (string.IsNullOrWhiteSpace(this.txtServerIP.Text))
                    {
                        MessageBox.Show(Common.Resource.Resource.serverIPNotEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        // 不做操作
                    }

                    if (string.IsNullOrWhiteSpace(txtServerUser.Text) || string.IsNullOrWhiteSpace(this.txtServerPasswd.Text))
                    {
                        MessageBox.Show(Common.Resource.Resource.UsernameOrPasswdNotEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        // 不做任何操作
                    }

                    if (!connQuthSql())
                    {
                        return;
                    }
                    else
                    {
                        // 不做任何操作
                    }

                    if (bIsAdministrators())
                    {
                        _authority = Common.SysConfigParam.AuthorityType.server;
                        // The raw text box value is stored, including any surrounding spaces,
                        // because only blank input was rejected.
                        _ip = this.txtServerIP.Text;
                        ModeSwitchOK();
                    }
                    else
                    {
                        MessageBox.Show(Common.Resource.Resource.ModeSwitchFailure, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);   
                    }
                }
                else if (lblMode.Text == Common.Resource.Resource.ServiceMode)
                {
                    // Modifying the server address runs the same checks against the newly typed
                    // IP; the authority stays server.
                    if (string.IsNullOrWhiteSpace(this.txtServerIP.Text))
                    {
                        MessageBox.Show(Common.Resource.Resource.serverIPNotEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        // 不做操作
                    }
                    if (string.IsNullOrWhiteSpace(this.txtServerUser.Text) || string.IsNullOrWhiteSpace(this.txtServerPasswd.Text))
                    {
                        MessageBox.Show(Common.Resource.Resource.UsernameOrPasswdNotEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        // 不做任何操作
                    }

                    if (!this.connQuthSql())
                    {
                        return;
                    }
                    else
                    {
                        // 不做任何操作
                    }

                    if (bIsAdministrators())
                    {
                        _authority = Common.SysConfigParam.AuthorityType.server;
                        _ip = this.txtServerIP.Text;
                        ModeSwitchOK();
                    }
                    else
                    {
                        MessageBox.Show(Common.Resource.Resource.ModeSwitchFailure, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        //强制切换
        private void btnForcedSwitch_Click(object sender, EventArgs e)
        {
            // ForcedSwitchWnd decides the confirmation; no credentials or server checks run here.
            ForcedSwitchWnd wnd = new ForcedSwitchWnd();
            if (wnd.ShowDialog() == DialogResult.OK)
            {
                // A confirmed forced switch always resets to local mode and clears the IP.
                _authority = Common.SysConfigParam.AuthorityType.local;
                _ip = "";
                // Unlike ModeSwitchOK, no success message is shown before closing.
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void txtServerPasswd_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the password box behaves like clicking the change button.
            if (e.KeyValue == (int)Keys.Enter)
            {
                // Focus moves to the button first, so the password box is no longer focused while
                // the handler runs.
                this.btnChange.Focus();
                // The KeyEventArgs is passed on as plain EventArgs; btnChange_Click reads neither
                // sender nor e.
                this.btnChange_Click(sender, e);
            }
        }
    }
}
