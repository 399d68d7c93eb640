/*
 * Edits the database connection settings of the shared config object. LoadPageWnd fills the type
 * list and the fields from it, and VerifyParameIsLegal rejects empty fields and a port or day
 * interval that is not an integer. SaveParame writes the fields back. ShowHide shows the
 * day-interval group only for NOTPLC devices, and the show-password box toggles masking.
 */
using Common;
using Common.AutoLinePlusConfig;
using System;
using System.Windows.Forms;

namespace BTS.MiniCellPlus.Config.Page
{
    public partial class DatabaseWnd : PageBasisWnd
    {
        public DatabaseWnd()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returns false after showing a message at the first failing check, so the user sees one
        /// problem at a time; any exception is logged and also counts as invalid.
        /// </summary>
        public override bool VerifyParameIsLegal()
        {
            try
            {
                if (string.IsNullOrWhiteSpace(this.txtIP.Text) ||
                    string.IsNullOrWhiteSpace(this.txtName.Text) ||
                    string.IsNullOrWhiteSpace(this.txtLoginUserName.Text) ||
                    string.IsNullOrWhiteSpace(this.txtLoginpassword.Text) ||
                    string.IsNullOrWhiteSpace(this.txtport.Text) ||
                    string.IsNullOrWhiteSpace(this.txtCreateDayInterval.Text))
                {
                    MessageBox.Show("数据库 文本框不能为空");
                    return false;
                }
                int port, interval;
                // This matches what SaveParame needs: it calls int.Parse on the same two texts,
                // which throws on text like "12.5" or a number beyond int range.
                if (!int.TryParse(this.txtport.Text, out port) ||
                    !int.TryParse(this.txtCreateDayInterval.Text, out interval))
                {
                    MessageBox.Show("数据库 端口和天数间隔必须为整数");
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }

        }
        public override void ShowHide()
        {
            // Hidden first so the group ends up visible only for NOTPLC and hidden for every other
            // device type.
            this.grpCreateDayInterval.Visible = false;
            if (this._configPlus.devPlcType == MethodOfObta.DevPlcType.NOTPLC)
            {
                this.grpCreateDayInterval.Visible = true;
            }
        }

        public override void LoadPageWnd()
        {
            // Cleared so that loading again does not add the type names twice.
            this.cmbDatabaseType.Items.Clear();
            foreach (MethodOfObta.DatabaseType item in this._configPlus.listDatabaseType)
            {
                this.cmbDatabaseType.Items.Add(MethodOfObta.DatabaseTypeText(item));
            }
            // On this DropDownList, setting Text selects the item with the same display text.
            this.cmbDatabaseType.Text = MethodOfObta.DatabaseTypeText(this._configPlus.currDatabaseType);
            this.txtIP.Text = _configPlus.Database_IP;
            this.txtName.Text = _configPlus.Database_Name;
            this.txtLoginUserName.Text = _configPlus.Database_LoginUserNam;
            this.txtLoginpassword.Text = _configPlus.Database_Loginpassword;
            this.txtport.Text = this._configPlus.Database_port.ToString();
            this.txtCreateDayInterval.Text = _configPlus.CreateDayInterval.ToString();
        }
        public override void SaveParame()
        {
            // The selected display text is mapped back to a type, the reverse of the mapping used
            // in LoadPageWnd.
            this._configPlus.currDatabaseType = MethodOfObta.TextToDatabaseType(this.cmbDatabaseType.Text);
            this._configPlus.Database_IP = this.txtIP.Text;
            this._configPlus.Database_Name = this.txtName.Text;
            this._configPlus.Database_LoginUserNam = this.txtLoginUserName.Text;
            this._configPlus.Database_Loginpassword = this.txtLoginpassword.Text;
            this._configPlus.Database_port = int.Parse(this.txtport.Text);
            this._configPlus.CreateDayInterval = int.Parse(this.txtCreateDayInterval.Text);
        }

        private void ckbShowPassword_CheckedChanged(object sender, EventArgs e)
        {
            if(this.ckbShowPassword.Checked)
            {
                // A zero PasswordChar turns masking off and shows the password as typed.
                txtLoginpassword.PasswordChar = '\0';
            }
            else
            {
                txtLoginpassword.PasswordChar = '*';
            }
        }
    }
}
