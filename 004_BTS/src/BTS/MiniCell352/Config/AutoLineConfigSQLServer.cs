/*
 * Lets the user edit the SQL Server upload settings: an upload flag, server IP, database name,
 * login name, password and port. SetConfig copies values from the inherited _sysConfig into the
 * controls. OnApply checks the typed text and stops at the first bad field with a message box.
 * GetConfig writes the controls back into _sysConfig, and its int.Parse of the port succeeds for
 * any text OnApply accepts. The upload checkbox enables or disables the input fields, and the
 * show-password checkbox switches masking of the password box.
 */
using CommonCtrl;
using Common;
using System;
using System.Windows.Forms;
using Common.Resource;

namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// SQL Server设置界面
    /// </summary>
    public partial class AutoLineConfigSQLServer : AutoLineConfigForm
    {
        public AutoLineConfigSQLServer()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the Resource strings replace the designer's
            // hard-coded Chinese texts.
            RefreshLanguage();
        }
        public override bool OnApply()
        {
            // Checks run in field order and return false at the first failure, after a modal
            // stop-icon message. They run whether or not the upload checkbox is ticked.
            if (string.IsNullOrWhiteSpace(txtDplIP.Text))
            {
                MessageBox.Show(Resource.SchedParam1, Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            // Non-blank text that ValueValidate.IsIP rejects is refused here.
            if (!ValueValidate.IsIP(txtDplIP.Text))//判断是否是IP
            {
                MessageBox.Show(Resource.SchedParam2, Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            if (string.IsNullOrWhiteSpace(txtDplDbName.Text))
            {
                MessageBox.Show(Resource.SchedParam3, Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            if (string.IsNullOrWhiteSpace(txtDplDbUserName.Text))
            {
                MessageBox.Show(Resource.SchedParam4, Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            if (string.IsNullOrWhiteSpace(txtDplDbPwd.Text))
            {
                MessageBox.Show(Resource.SchedParam5, Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            // The port messages are literal strings rather than Resource entries.
            if (string.IsNullOrWhiteSpace(txb_SqlPort.Text))
            {
                MessageBox.Show("调度参数--端口号 不能为空!", Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }
            int ltemp = 0;
            // The parsed value is discarded; only whether int.TryParse succeeds matters, so "1433"
            // passes and "14a3" fails.
            if (!int.TryParse(txb_SqlPort.Text, out ltemp))
            {
                MessageBox.Show("调度参数--端口号 不是整数!", Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            return true;
        }

        public override void GetConfig()
        {
            // _loading is set before the copy and cleared afterwards, and the clearing also runs
            // after a caught exception.
            _loading = true;
            try
            {
                _sysConfig.SQLHasMysql = checkBoxSQLServer.Checked;
                _sysConfig.SQLDplIP = txtDplIP.Text;
                _sysConfig.SQLDplDbName = txtDplDbName.Text;
                _sysConfig.SQLDplUserName = txtDplDbUserName.Text;
                _sysConfig.SQLDplPwd = txtDplDbPwd.Text;
                // If int.Parse throws here, the fields above are already written and the port
                // keeps its old value.
                _sysConfig.nSQLDplPort = int.Parse(txb_SqlPort.Text);
            }
            catch (Exception ex)
            {
                // Exceptions are logged, not rethrown, so the caller gets no sign of failure.
                LogFile.LogErr(ex.ToString());
            }
            _loading = false;

        }

        public override void SetConfig()
        {
            try
            {
                // Assigning Checked raises checkBoxSQLServer_CheckedChanged when the value
                // changes, which enables or disables the inputs to match.
                checkBoxSQLServer.Checked = _sysConfig.SQLHasMysql;
                txtDplIP.Text = _sysConfig.SQLDplIP;
                txtDplDbName.Text = _sysConfig.SQLDplDbName;
                txtDplDbUserName.Text = _sysConfig.SQLDplUserName;
                txtDplDbPwd.Text = _sysConfig.SQLDplPwd;
                // The port is shown as decimal text, e.g. 1433 becomes "1433".
                txb_SqlPort.Text = _sysConfig.nSQLDplPort.ToString();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void checkBoxShowPwd_CheckedChanged(object sender, EventArgs e)
        {
            // '\0' removes the masking character so the password shows as plain text; '*' masks it
            // again.
            if (checkBoxShowPwd.Checked)
                txtDplDbPwd.PasswordChar = '\0';
            else
                txtDplDbPwd.PasswordChar = '*';
        }

        /// <summary>
        /// 语言刷新界面汉字
        /// </summary>
        private void RefreshLanguage()
        {
            this.labelDpSqlPort.Text = Resource.DplSqlResoucrce1;
            this.checkBoxSQLServer.Text = Resource.DplSqlResoucrce2;
            this.lblDplIP.Text = Resource.DplSqlResoucrce3;
            this.lblDplSqlPwd.Text = Resource.DplSqlResoucrce4;
            this.lblDplSqlDbName.Text = Resource.DplSqlResoucrce5;
            this.checkBoxShowPwd.Text = Resource.showPwd;
            this.lblDplSqlUserName.Text = Resource.DplSqlResoucrce6;

        }

        private void checkBoxSQLServer_CheckedChanged(object sender, EventArgs e)
        {
            // Ticking enables the five text boxes and the show-password box, and unticking
            // disables them. The typed values are kept either way.
            if (checkBoxSQLServer.Checked)
            {
                txtDplIP.Enabled = true;
                txtDplDbName.Enabled = true;
                txtDplDbUserName.Enabled = true;
                txtDplDbPwd.Enabled = true;
                txb_SqlPort.Enabled = true;
                checkBoxShowPwd.Enabled = true;
            }
            else
            {
                txtDplIP.Enabled = false;
                txtDplDbName.Enabled = false;
                txtDplDbUserName.Enabled = false;
                txtDplDbPwd.Enabled = false;
                txb_SqlPort.Enabled = false;
                checkBoxShowPwd.Enabled = false;
            }
        }
    }
}
