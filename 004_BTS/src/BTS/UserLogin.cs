/*
 * A WinForms login dialog that authenticates either by sending a rights request to the BTS server
 * through Network.Client or by checking the user, group and channel tables in MySQL itself,
 * depending on SysConfigParam.Authority. OnOK is the single submit path; the OK button, the Enter
 * key and the automatic re-login in the Load handler all go through it. On a MySQL match it turns
 * stored hex rights codes into bit arrays, hands them to Client.SetUserLoginSuccess and closes
 * with DialogResult.OK. The credentials of the last success are kept in static fields shared by
 * every instance, and can be saved per server address in sysSet.DicLastPwd. In swipe time-limit
 * mode, pasting into the password is blocked and a timer clears the password after a set interval.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace BTS
{
    public partial class UserLogin : Form
    {
        #region 类型定义
        /// <summary>
        /// Selects how the dialog behaves: Login is an ordinary sign-in, while CheckPwd re-asks the
        /// password, titles the window with the confirm text and locks a prefilled user name.
        /// </summary>
        public enum type
        {
            Login = 0x00,
            CheckPwd = 0x01,
        }
        #endregion

        #region 成员变量
        private Network.Client _client = null;
        

        /// <summary>
        /// Static, so a successful login in one dialog lets later dialogs in the same process offer
        /// an automatic re-login; set by OnLoginSuccess or SaveLoginInfo.
        /// </summary>
        static string savedUser = null;
        static string savedPwd = null;
        /// <summary>是否ctrl+v</summary>
        bool bCtrlV = false;

        private type _t;
        Common.SysConfigParam _sysConfig = null;
        #endregion

        #region 属性
        public Network.Client Client
        {
            get { return _client; }
        }
        
        public string UserName
        {
            get { return txtUseName.Text; }
            set { txtUseName.Text = value; }
        }
        public type LoginType
        {
            get { return _t; }
        }
        
        /// <summary> 权限类型列表 </summary>
        public List<UserManager.type> PopedomTypeList { get; set; }
        #endregion

        #region 构造函数
        /// <summary>
        /// The client is read through IsUserLogin without a null check, so it must not be null
        /// here, although the other methods still allow _client to be null. The user name is filled
        /// in only when that client already has a logged-in user.
        /// </summary>
        public UserLogin(Network.Client client, string strUserName, type t, Common.SysConfigParam sysConfig)
        {
            InitializeComponent();

            _client = client;
            if (client.IsUserLogin)
            {
                txtUseName.Text = strUserName;
            }

            _t = t;

            _sysConfig = sysConfig;

            this.Icon = Common.ProgramImage.Icon;
            PopedomTypeList = new List<UserManager.type>();
            RefreshLanguage();
        }
        #endregion

        #region 函数
        /// <summary>
        /// Replaces the designer's fixed captions with the resource strings, and picks the title
        /// from the dialog mode.
        /// </summary>
        private void RefreshLanguage()
        {
            if (_t == type.CheckPwd)
            {
                this.Text = Common.Resource.Resource.confirm;
            }
            else
            {
                this.Text = Common.Resource.Resource.userLogin;
            }
            lblUserName.Text = Common.Resource.Resource.userName;
            lblPwd.Text = Common.Resource.Resource.pwd;
            checkBoxShowPwd.Text = Common.Resource.Resource.showPwd;
            btnOK.Text = Common.Resource.Resource.ok;
            btnCancel.Text = Common.Resource.Resource.cancel;
            checkBoxRemeberLastPwd.Text = Common.Resource.Resource.remeberLastPwd;
            
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void UserLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>打开时窗体</summary>

        private void PwdChange_Load(object sender, EventArgs e)
        {
            // In CheckPwd mode a user name already set by the constructor becomes read-only, so
            // only the password can be entered.
            if (_t == type.CheckPwd)
            {
                if (!string.IsNullOrWhiteSpace(txtUseName.Text))
                {
                    txtUseName.ReadOnly = true;
                }
            }
            txtPwd.Focus();
            // In the debug modes a login request for the admin account is sent as soon as the form
            // loads, without waiting for input.
            if (Common.TestSimuIni.IsBTSClientDebug() || Common.TestSimuIni.IsDeBugMode())
            {
                BTSCS.PacketGetPopedom package = new BTSCS.PacketGetPopedom();
                BTSCS.PacketGetPopedom.UserInfo info = new BTSCS.PacketGetPopedom.UserInfo();
                info.OperateType = BTSCS.PacketGetPopedom.UserInfo.type.Login;
                info.User = Common.StrChg.StrToByte("admin");
                info.Pwd = Common.StrChg.StrToByte("DEBUG_PASSWORD_PLACEHOLDER");

                package.ListGetUserInfo.Add(info);
                _client.SendGetPopedom(package, this);
            }

            // Saved logins are keyed by the same address OnOK uses: AuthorityIP for MySQL
            // authority, otherwise the client's SvrIP.
            if(_sysConfig.sysSet.AllowRemberLastPwd)
            {
                checkBoxRemeberLastPwd.Visible = true;
                string svrIP = string.Empty;

                if (_sysConfig.Authority == Common.SysConfigParam.AuthorityType.MySql)
                {
                    svrIP = _sysConfig.AuthorityIP;
                }
                else if (_client != null)
                {
                    svrIP = _client.SvrIP;
                }

                if (!string.IsNullOrWhiteSpace(svrIP) && _sysConfig.sysSet.DicLastPwd.ContainsKey(svrIP))
                {
                    txtUseName.Text = _sysConfig.sysSet.DicLastPwd[svrIP].Item1;
                    txtPwd.Text = _sysConfig.sysSet.DicLastPwd[svrIP].Item2;
                    checkBoxRemeberLastPwd.Checked = true;
                }
                // The checkbox is only shown in this branch, so the form grows by 25 pixels to
                // make room for it.
                this.Height += 25;
            }
            else
            {
                checkBoxRemeberLastPwd.Visible = false;
            }
            // Automatic re-login: when a user is already logged in, the option not to ask for a
            // password is on, and earlier credentials are stored, the user only confirms and OnOK
            // runs with the stored values. Answering No closes the dialog.
            if (_client != null && _client.IsUserLogin && _sysConfig.sysSet.ImprotantCtrlNoNeedPwd && !string.IsNullOrWhiteSpace(savedUser) && !string.IsNullOrWhiteSpace(savedPwd))
            {
                if (MessageBox.Show(Common.Resource.Resource.SureToOperate, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    txtUseName.Text = savedUser;
                    txtPwd.Text = savedPwd;
                    OnOK();
                }
                else
                {
                    this.Close();
                }
            }

            //刷卡限时模式不能粘贴密码
            if (BCATLPasswordTimeLimit())
            {
                txtPwd.ShortcutsEnabled = false;
            }
        }

        /// <summary>
        /// The null character as PasswordChar shows the text as typed; '*' masks it again.
        /// </summary>
        private void checkBoxShowPwd_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxShowPwd.Checked)
            {
                this.txtPwd.PasswordChar = '\0';
            }
            else
            {
                this.txtPwd.PasswordChar = '*';
            }
        }

        /// <summary>
        /// 登录
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            OnOK();
        }

        /// <summary>
        /// Both modes reject an empty or all-whitespace user name or password with a message before
        /// anything is sent or queried. For BTS server authority the outcome is not known here: the
        /// request goes out with this form passed along, and DicLastPwd is updated right after
        /// sending. For MySQL authority the whole check happens here.
        /// </summary>
        private void OnOK()
        {
            string strSvrIP = string.Empty;

            if (_sysConfig.Authority == Common.SysConfigParam.AuthorityType.MySql)
            {
                strSvrIP = _sysConfig.AuthorityIP;
            }
            else if (_client != null)
            {
                strSvrIP = _client.SvrIP;
            }

            //BTS服务器登录
            if (_sysConfig.Authority == Common.SysConfigParam.AuthorityType.BTSServer)
            {
                // With BTS server authority and no client, nothing happens and no message is
                // shown.
                if (_client != null)
                {
                    if (string.IsNullOrWhiteSpace(txtUseName.Text))
                    {
                        MessageBox.Show(Common.Resource.Resource.userNameEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return;
                    }

                    if (string.IsNullOrWhiteSpace(txtPwd.Text))
                    {
                        MessageBox.Show(Common.Resource.Resource.pwdEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        return;
                    }

                    BTSCS.PacketGetPopedom package = new BTSCS.PacketGetPopedom();
                    BTSCS.PacketGetPopedom.UserInfo info = new BTSCS.PacketGetPopedom.UserInfo();
                    info.OperateType = BTSCS.PacketGetPopedom.UserInfo.type.Login;
                    info.User = Common.StrChg.StrToByte(txtUseName.Text);
                    info.Pwd = Common.StrChg.StrToByte(txtPwd.Text);

                    package.ListGetUserInfo.Add(info);
                    _client.SendGetPopedom(package, this);

                    // A checked box stores or overwrites the name and password for this server; an
                    // unchecked box removes any entry saved before.
                    if (checkBoxRemeberLastPwd.Checked)
                    {
                        _sysConfig.sysSet.DicLastPwd[strSvrIP] = new Tuple<string, string>(txtUseName.Text, txtPwd.Text);
                    }
                    else if (_sysConfig.sysSet.DicLastPwd.ContainsKey(strSvrIP))
                    {
                        _sysConfig.sysSet.DicLastPwd.Remove(strSvrIP);
                    }
                        
                }
            }
            else if (_sysConfig.Authority == Common.SysConfigParam.AuthorityType.MySql)
            {
                if (string.IsNullOrWhiteSpace(txtUseName.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.userNameEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }

                if (string.IsNullOrWhiteSpace(txtPwd.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.pwdEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }
                
                BTSCS.PacketGetPopedomResp.UGroupInfo ugroupInfo = new BTSCS.PacketGetPopedomResp.UGroupInfo();
                BTSCS.PacketGetPopedomResp.UserInfo userInfo = new BTSCS.PacketGetPopedomResp.UserInfo();

                // The user name and password are matched in the user_info table; any row returned
                // counts as a correct login, and the first row is the one used.
                string strSql = "SELECT * FROM user_info WHERE user_name='" + EscapeSql(txtUseName.Text) + "' AND PASSWORD='" + EscapeSql(txtPwd.Text) + "';";
                System.Data.DataView dv = Common.MySqlHelper.Execute(_sysConfig.AuthorityIP, strSql);
                // A null result means the query could not run, which is shown as a failure of the
                // rights server rather than as a wrong password.
                if (dv == null)
                {
                    MessageBox.Show(Common.Resource.Resource.FailedPermissionServe, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (dv.Count > 0)
                {
                    string user_name = Common.Sql.ParseStr(dv, 0, "user_name");
                    string password = Common.Sql.ParseStr(dv, 0, "password");
                    string groupName = Common.Sql.ParseStr(dv, 0, "group_name");
                    string strMark = Common.Sql.ParseStr(dv, 0, "remark");


                    userInfo.User = ASCIIEncoding.ASCII.GetBytes(user_name);
                    userInfo.Pwd = ASCIIEncoding.ASCII.GetBytes(password);
                    userInfo.UserGroup = ASCIIEncoding.ASCII.GetBytes(groupName);
                    userInfo.Mark = ASCIIEncoding.ASCII.GetBytes(strMark);

                    // The group named in the user row supplies the rights code and the admin flag.
                    // If no group row matches, the method returns with no message and the dialog
                    // stays open.
                    strSql = "SELECT * FROM user_group WHERE group_name='" + EscapeSql(groupName) + "';";
                    dv = Common.MySqlHelper.Execute(_sysConfig.AuthorityIP, strSql);
                    if (dv.Count > 0)
                    {
                        string popedomCode = Common.Sql.ParseStr(dv, 0, "popedomcode");
                        int isAdmin = Common.Sql.ParseInt32(dv, 0, "isadmin");
                        string strDescribe = Common.Sql.ParseStr(dv, 0, "remark");
                        // popedomcode must hold at least 128 hex characters; each pair becomes one
                        // of 64 bytes, so "FF01..." gives 0xFF, 0x01. A shorter string makes
                        // Substring throw.
                        int popedomLen = 64;
                        Byte[] byteGroupPopedom = new Byte[popedomLen];
                        for (int countIndex = 0; countIndex < popedomLen; countIndex++)
                        {
                            int iStart = countIndex * 2;
                            int iLen = 2;
                            string strPopedom = popedomCode.Substring(iStart, iLen);
                            byteGroupPopedom[countIndex] = hexStringToByte(strPopedom)[0];
                        }

                        ugroupInfo.Popedom = BackwardSolutionlPepodomCode(byteGroupPopedom);
                        ugroupInfo.UserGroup = ASCIIEncoding.ASCII.GetBytes(groupName);
                        ugroupInfo.IsAdmin = Convert.ToBoolean(isAdmin);
                        ugroupInfo.ListChls = new List<BTSCS.PacketGetPopedomResp.GROUP_CHL>();
                        GetChlPepodom(ugroupInfo.ListChls, groupName);
                        // Order matters: the client is told of the login before OnLoginSuccess
                        // closes the form and stores the credentials, and the login is logged
                        // after that.
                        Client.SetUserLoginSuccess(ugroupInfo, userInfo);
                        OnLoginSuccess();
                        Common.LogAction.WriteLine(Common.LogAction.LogType.LOG_LOGIN, user_name, "");

                        //记住上次登录的密码
                        if(checkBoxRemeberLastPwd.Checked)
                        {
                            _sysConfig.sysSet.DicLastPwd[strSvrIP] = new Tuple<string, string>(txtUseName.Text, txtPwd.Text);
                        }
                        else if (_sysConfig.sysSet.DicLastPwd.ContainsKey(strSvrIP))
                        {
                            _sysConfig.sysSet.DicLastPwd.Remove(strSvrIP);
                        }

                    }
                    else
                    {                       
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(Common.Resource.Resource.IncorrectUserOrPasswd, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Quotes user input with the MySQL connector's escape routine before it is joined into the
        /// SQL text; null stays null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : MySql.Data.MySqlClient.MySqlHelper.EscapeString(value);
        }

        /// <summary>
        /// Adds one GROUP_CHL per chl_group row of the group, ordered by server, device, unit and
        /// channel, each with its rights code decoded the same way as the group's. Returns false if
        /// the query fails or any row throws, for example on a rights code shorter than 128
        /// characters; rows added before the error remain in lstChls.
        /// </summary>
        private bool GetChlPepodom(List<BTSCS.PacketGetPopedomResp.GROUP_CHL> lstChls, string strGrpName)
        {
            try
            {
                string strSql = "SELECT * FROM chl_group WHERE group_name ='" + EscapeSql(strGrpName) + "' ORDER BY server_ip, dev_id, unit_id, chl_id ;";
                System.Data.DataView dv = Common.MySqlHelper.Execute(_sysConfig.AuthorityIP, strSql);

                if (dv == null)
                {
                    MessageBox.Show(Common.Resource.Resource.FailedPermissionServe, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                BTSCS.PacketGetPopedomResp.GROUP_CHL grpChl = null;

                for (int iCount = 0; iCount < dv.Count; ++iCount)
                {
                    grpChl = new BTSCS.PacketGetPopedomResp.GROUP_CHL();
                    string strIP = Common.Sql.ParseStr(dv, iCount, "server_ip");
                    string strPepodom = Common.Sql.ParseStr(dv, iCount, "popedomcode");
                    grpChl.Dev_id = Common.Sql.ParseInt32(dv, iCount, "dev_id");
                    grpChl.Unit_id = Common.Sql.ParseInt32(dv, iCount, "unit_id");
                    grpChl.Chl_id = Common.Sql.ParseInt32(dv, iCount, "chl_id");
                    grpChl.Server_IP = ASCIIEncoding.ASCII.GetBytes(strIP);
                    int popedomLen = 64;
                    Byte[] bygrpPopedom = new Byte[popedomLen];
                    for (int countIndex = 0; countIndex < popedomLen; countIndex++)
                    {
                        int iStart = countIndex * 2;
                        int iLen = 2;
                        string strGrpPopedom = strPepodom.Substring(iStart, iLen);
                        bygrpPopedom[countIndex] = hexStringToByte(strGrpPopedom)[0];
                    }

                    grpChl.Popedom = BackwardSolutionlPepodomCode(bygrpPopedom);
                    grpChl.UserGroup = ASCIIEncoding.ASCII.GetBytes(strGrpName);
                    lstChls.Add(grpChl);
                }
                
                return true;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 权限码反向解析
        /// </summary>
        /// <param name="bySqlPep">数据库中的权限码（byte[64]）</param>
        /// <returns>结果，byte[64]</returns>
        public static Byte[] BackwardSolutionlPepodomCode(Byte[] bySqlPep)
        {
            // Any exception, such as an input shorter than 64 bytes or a null array, is logged and
            // gives 64 zero bytes.
            try
            {
                #region 实现方法，反向解析，例如bySqlPep[1]==255时，权限数组中第9位到第16位都是true
                System.Collections.BitArray bitAryCode = new System.Collections.BitArray(new byte[64]);
                for (int countIndex = 0; countIndex < 64; countIndex++)
                {
                    // Bit k of input byte i is stored at position i*8+k+1, so the whole 512-bit
                    // code moves up by one bit. For example an input byte 0 of 0x81 sets positions
                    // 1 and 8, which become output byte 0 = 0x02 and output byte 1 = 0x01.
                    for (int countIndex1 = (countIndex) * 8 + 1; countIndex1 < 8 * (1 + countIndex) + 1; countIndex1++)
                    {
                        // Position 512 does not exist in a 512-bit array, so the top bit of input
                        // byte 63 is dropped, and output bit 0 is never set.
                        if (countIndex1 < 512)
                        {
                            Byte byt = bySqlPep[countIndex];
                            int iAdd = Convert.ToInt32(byt.ToString());
                            // % binds tighter than <<, so this is 1 << ((countIndex1 - 1) % 8);
                            // OR-ing it in leaves the byte unchanged exactly when that bit is
                            // already set.
                            int iRight = 1 << (countIndex1 - 1) % 8;
                            Byte byt1 = System.BitConverter.GetBytes(iAdd | iRight)[0];

                            if (byt == byt1)
                            {
                                bitAryCode[countIndex1] = true;
                            }
                        }
                    }
                }

                Byte[] byAuthority = new Byte[64];
                // BitArray.CopyTo puts position n into byte n / 8 at bit n % 8, which gives the
                // layout in the example above.
                bitAryCode.CopyTo(byAuthority, 0);
                return byAuthority;
                #endregion
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("反向解-权限码异常：{0}", ex.Message));
                return new Byte[64];
            }
        }

        ///<summary>
        ///16进制字符串转化成为字节数组
        ///</summary>
        ///<param name="hex">"3132AB"</param>
        ///<returns>返回字节数组</returns>
        public static Byte[] hexStringToByte(string hex)
        {
            // An odd final character is ignored: "ABC" gives one byte, 0xAB.
            int len = (hex.Length / 2);
            Byte[] result = new Byte[len];
            char[] achar = hex.ToCharArray();
            for (int i = 0; i < len; i++)
            {
                int pos = i * 2;
                result[i] = (Byte)(toByte(achar[pos]) << 4 | toByte(achar[pos + 1]));
            }
            return result;
        }

        /// <summary>
        /// Only upper-case hex digits are found; any other character gets -1 from IndexOf, which
        /// the byte cast turns into 255.
        /// </summary>
        private static int toByte(char c)
        {
            string str = "0123456789ABCDEF";
            int res = str.IndexOf(c);
            return (byte)res;
        }

        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// When logging in without a password is allowed, a failed login closes the dialog unless
        /// its title is the exit-confirmation text.
        /// </summary>
        public void OnLoginFailed()
        {
            if(_sysConfig.sysSet.ImprotantCtrlNoNeedPwd && this.Text != Common.Resource.Resource.makeSureExit)
            {
                this.Close();
            }
        }

        /// <summary>
        /// The credentials are kept for the automatic re-login in the Load handler only when both
        /// fields contain text.
        /// </summary>
        public void OnLoginSuccess()
        {
            if (!string.IsNullOrWhiteSpace(txtUseName.Text) && !string.IsNullOrWhiteSpace(txtPwd.Text))
            {
                savedUser = txtUseName.Text;
                savedPwd = txtPwd.Text;
            }
            this.Close();
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }



        /// <summary>
        /// Lets other code set the shared credentials used by the automatic re-login.
        /// </summary>
        public static void SaveLoginInfo(string userName, string pwd)
        {
            savedUser = userName;
            savedPwd = pwd;
        }

        /// <summary>
        /// Shared by the user name box, the password box and the form. Ctrl+V only raises a flag;
        /// the paste itself is undone when the password's TextChanged sees that flag.
        /// </summary>
        private void txtUseName_KeyDown(object sender, KeyEventArgs e)
        {
            

            if (BCATLPasswordTimeLimit()&&e.Control && e.KeyCode == Keys.V)
            {
                bCtrlV = true;
            }

            if (e.KeyCode == Keys.Enter)
            {
                OnOK();
            }
        }

        /// <summary>
        /// Clearing the text fires TextChanged with an empty password, which does not start the
        /// timer again, so the password is cleared once per entry.
        /// </summary>
        private void timerALDETOR_Tick(object sender, EventArgs e)
        {
            if(BCATLPasswordTimeLimit())
            {
                txtPwd.Text = string.Empty;
                timerALDETOR.Enabled = false;
            }
        }

        private void txtPwd_TextChanged(object sender, EventArgs e)
        {
            // The text that arrives after Ctrl+V is thrown away, so in swipe mode a pasted
            // password never stays in the box. The flag is raised by Ctrl+V in either text box, so
            // it clears the next password change either way.
            if (bCtrlV)
            {
                txtPwd.Text = string.Empty;
                bCtrlV = false;
            }

            // Timer.Interval is in milliseconds, so StrSwipe must be a positive integer string;
            // int.Parse throws on anything else.
            if(!string.IsNullOrWhiteSpace(txtPwd.Text)&&Common.SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee))
            {
                timerALDETOR.Enabled = true;
                timerALDETOR.Interval = int.Parse(_sysConfig.sysSet.StrSwipe);
            }
        }

        /// <summary>
        /// True only when the start mode is ALDETOR and swipe is enabled; this is the time-limit
        /// mode that blocks pasting and clears the password on the timer.
        /// </summary>
        bool BCATLPasswordTimeLimit()
        {
            if(Common.SystemSet.IsALDETOR(_sysConfig.sysSet.StartModee) && _sysConfig.sysSet.IsSwipe)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
