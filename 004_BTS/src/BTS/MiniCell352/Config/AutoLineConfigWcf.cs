/*
 * Lets the user edit the WCF endpoint addresses and related interface settings held in the
 * inherited _sysConfig object. SetConfig copies stored values into the controls, putting in
 * built-in default addresses where a value is blank, and shows or hides groups depending on the
 * configured start mode. OnApply checks the addresses, but only in M2 mode. When a stored non-null
 * address differs from its text box, it asks the user to confirm. GetConfig writes the control
 * values back into _sysConfig. The three default-address buttons and the start-WCF checkbox only
 * change controls on the form, not the stored configuration.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Common;
using Common.Resource;

namespace BTS.MiniCell352.Config
{
    public class AutoLineConfigWcf : AutoLineConfigForm
    {
        /// <summary>
        /// Owns toolTip1, which is created with this container, so Dispose frees the tooltip
        /// through it.
        /// </summary>
        private IContainer components;
        private CommonCtrl.GroupBoxExBorder grpM2mesConfig;
        private Label lblWorkProcedureID;
        private CommonCtrl.LimitTextBox txtWorkProcedureID;
        private Label lblM2URL;
        private CommonCtrl.LimitTextBox txtM2mesLogPath;
        private CommonCtrl.LimitTextBox txtM2URL;
        private Label lblM2mesLogPath;
        private CommonCtrl.GroupBoxExBorder grpM2WCFconfig;
        private Panel pnlWCF;
        private Label lblBatteryBaseAddress;
        private CommonCtrl.LimitTextBox txtDispatchServiceAddress;
        private CommonCtrl.LimitTextBox txtBatteryBaseAddress;
        private Button btnDispatchServiceAddress;
        private Label lblBatteryServiceAddress;
        private Label lblDispatchServiceAddress;
        private CommonCtrl.LimitTextBox txtBatteryServiceAddress;
        private Button btnBatteryServiceAddress;
        private Button btnBatteryBaseAddress;
        /// <summary>
        /// Its checked state decides whether the address panel pnlWCF can be edited; see
        /// ckbStartWCF_Check.
        /// </summary>
        private CheckBox ckbStartWCF;
        private ToolTip toolTip1;
        /// <summary>
        /// Hidden by default. SetConfig shows it only for the MiddleBox, TJ_Space, LgZd, DQHB,
        /// FJ_DK and ATL start modes.
        /// </summary>
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelTimeSet;
        private Label labeltxtGetResultMaxSecon;
        private Label labeltxtCallTimeMax;
        private CommonCtrl.LimitTextBox limitTextBoxGetResultTimeout;
        private CheckBox ckbWCFPrintThrowMsg;
        private Label lbltxtTransferMode;
        private ComboBox comboBoxTransferMode;
        /// <summary>
        /// Holds the call-timeout row; SetConfig hides it in ATL mode while the rest of
        /// groupPanelTimeSet stays visible.
        /// </summary>
        private Panel pnlTimeMax;
        public AutoLineConfigWcf()
        {
            this.InitializeComponent();
            // Must run after InitializeComponent, because it writes into controls that only exist
            // once that method has built them.
            this.RefreshLanguage();
        }
        public override bool OnApply()
        {
            if (SystemSet.IsM2(this._sysConfigParam.sysSet.StartModee))
            {
                if (!System.Text.RegularExpressions.Regex.IsMatch(this.txtBatteryBaseAddress.Text, @"[a-zA-z]+://[^\s]*"))
                {
                    MessageBox.Show(Common.Resource.Resource.ConfigWcfShow1, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (!System.Text.RegularExpressions.Regex.IsMatch(this.txtBatteryServiceAddress.Text, @"[a-zA-z]+://[^\s]*"))
                {
                    MessageBox.Show(Common.Resource.Resource.ConfigWcfShow2, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                if (!System.Text.RegularExpressions.Regex.IsMatch(this.txtDispatchServiceAddress.Text, @"[a-zA-z]+://[^\s]*"))
                {
                    MessageBox.Show(Common.Resource.Resource.ConfigWcfShow3, Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            bool baseAddressChanged = false;
            bool serviceAddressChanged = false;
            bool dispatchAddressChanged = false;
            bool baseAddressDiffers;
            if (this._sysConfig.WCFBatteryBaseAddress != null)
            {
                baseAddressDiffers = !this._sysConfig.WCFBatteryBaseAddress.Equals(this.txtBatteryBaseAddress.Text);
            }
            else
            {
                baseAddressDiffers = false;
            }
            if (baseAddressDiffers)
            {
                baseAddressChanged = true;
            }
            bool serviceAddressDiffers;
            if (this._sysConfig.WCFBatteryServiceAddress != null)
            {
                serviceAddressDiffers = !this._sysConfig.WCFBatteryServiceAddress.Equals(this.txtBatteryServiceAddress.Text);
            }
            else
            {
                serviceAddressDiffers = false;
            }
            if (serviceAddressDiffers)
            {
                serviceAddressChanged = true;
            }
            bool dispatchAddressDiffers;
            if (this._sysConfig.WCFDispatchServiceAddress != null)
            {
                dispatchAddressDiffers = !this._sysConfig.WCFDispatchServiceAddress.Equals(this.txtDispatchServiceAddress.Text);
            }
            else
            {
                dispatchAddressDiffers = false;
            }
            if (dispatchAddressDiffers)
            {
                dispatchAddressChanged = true;
            }
            // Non-short-circuit OR; all three flags are already computed. Any change turns the
            // result into the user's Yes/No answer, and no change returns true.
            if (baseAddressChanged | serviceAddressChanged | dispatchAddressChanged)
            {
                return MessageBox.Show(Common.Resource.Resource.WCFConfigCheck, Common.Resource.Resource.tipMsg, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
            }
            return true;
        }
        public override void GetConfig()
        {
            try
            {
                _sysConfig.WCFBatteryBaseAddress = this.txtBatteryBaseAddress.Text;
                _sysConfig.WCFBatteryServiceAddress = this.txtBatteryServiceAddress.Text;
                _sysConfig.WCFDispatchServiceAddress = this.txtDispatchServiceAddress.Text;
                this._sysConfig.IsStartWCF = this.ckbStartWCF.Checked;
                this._sysConfig.WorkProcedureID = this.txtWorkProcedureID.Text;
                this._sysConfig.CallInterfaceTimeOut = this.limitTextBoxGetResultTimeout.Text;
                this._sysConfig.IsPrintInterfaInfo = this.ckbWCFPrintThrowMsg.Checked;
                // SelectedIndex maps 0..3 to Buffered, Streamed, StreamedRequest and
                // StreamedResponse. With nothing selected it is -1, which the unchecked byte cast
                // stores as 255.
                this._sysConfig.TransferMode = (byte)this.comboBoxTransferMode.SelectedIndex;
            }
            catch (Exception exception)
            {
                // Any exception while copying values is only logged. Fields assigned before the
                // failing line keep their new values.
                LogFile.LogErr(exception.ToString());
            }
        }
        public override void SetConfig()
        {
            // _loading stays true while the controls are filled, and it is reset after the
            // try/catch, so it is cleared even when an exception is logged.
            this._loading = true;
            try
            {
                if (this.ckbStartWCF.Checked)
                {
                    this.pnlWCF.Enabled = true;
                }
                else
                {
                    this.pnlWCF.Enabled = false;
                }
                // If this changes the checkbox, its CheckedChanged handler runs and updates
                // pnlWCF.Enabled to match the stored IsStartWCF.
                this.ckbStartWCF.Checked = this._sysConfig.IsStartWCF;
                this.ckbWCFPrintThrowMsg.Checked = this._sysConfig.IsPrintInterfaInfo;
                this.limitTextBoxGetResultTimeout.Text = this._sysConfig.CallInterfaceTimeOut;

                // Blank or whitespace-only stored addresses fall back to the same literals the
                // default-address buttons write.
                this.txtBatteryBaseAddress.Text = string.IsNullOrWhiteSpace(this._sysConfig.WCFBatteryBaseAddress)
                    ? "http://localhost:9528/BTSService"
                    : this._sysConfig.WCFBatteryBaseAddress;
                this.txtBatteryServiceAddress.Text = string.IsNullOrWhiteSpace(this._sysConfig.WCFBatteryServiceAddress)
                    ? "net.tcp://localhost:9527/BTSService"
                    : this._sysConfig.WCFBatteryServiceAddress;
                this.txtDispatchServiceAddress.Text = string.IsNullOrWhiteSpace(this._sysConfig.WCFDispatchServiceAddress)
                    ? "net.tcp://localhost:8095/WCSService"
                    : this._sysConfig.WCFDispatchServiceAddress;
                // Hidden first, so only the M2 branch below makes the MES group visible.
                this.grpM2mesConfig.Visible = false;

                if (SystemSet.IsM2(this._sysConfigParam.sysSet.StartModee) == true)
                {
                    this.txtWorkProcedureID.Text = this._sysConfig.WorkProcedureID;
                    this.ckbStartWCF_Check();
                    this.grpM2mesConfig.Visible = true;
                }
                else if (SystemSet.IsWX(this._sysConfigParam.sysSet.StartModee))
                {
                    this.ckbStartWCF_Check();//启用WCF
                }
                else if ((this._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.MiddleBox) ||
                    SystemSet.IsTJ_Space(this._sysConfigParam.sysSet.StartModee)||
                    this._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.LgZd||
                    this._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.DQHB||
                    this._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.FJ_DK)
                {
                    this.groupPanelTimeSet.Visible = true;
                    // Moves the settings group to where the hidden MES group sits (9,202), so no
                    // empty gap is left above it.
                    this.groupPanelTimeSet.Location = this.grpM2mesConfig.Location;
                }
                else if (this._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.BTS3000HBZH 
                      || this._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.PanShi
                      || this._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.HBZH_YB)
                {
                    this.ckbStartWCF_Check();//启用WCF
                }
                else if (this._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.ATL)
                {
                    this.groupPanelTimeSet.Visible = true;
                    this.groupPanelTimeSet.Location = this.grpM2mesConfig.Location;
                    this.pnlTimeMax.Visible = false;
                }

                // Items are added here and not in InitializeComponent, so the index assignment
                // below depends on these four entries. A stored TransferMode above 3 makes that
                // assignment throw, and the catch only logs it.
                this.comboBoxTransferMode.Items.Add("Buffered");
                this.comboBoxTransferMode.Items.Add("Streamed");
                this.comboBoxTransferMode.Items.Add("StreamedRequest");
                this.comboBoxTransferMode.Items.Add("StreamedResponse");
                this.comboBoxTransferMode.SelectedIndex = this._sysConfig.TransferMode;
            }
            catch (Exception exception)
            {
                LogFile.LogErr(exception.ToString());
            }
            this._loading = false;
        }
        /// <summary>
        /// Resets only the text box; the value is saved when GetConfig runs.
        /// </summary>
        private void btnBatteryBaseAddress_Click(object sender, EventArgs e)
        {
            this.txtBatteryBaseAddress.Text = "http://localhost:9528/BTSService";
        }
        private void btnBatteryServiceAddress_Click(object sender, EventArgs e)
        {
            this.txtBatteryServiceAddress.Text = "net.tcp://localhost:9527/BTSService";
        }
        private void btnDispatchServiceAddress_Click(object sender, EventArgs e)
        {
            this.txtDispatchServiceAddress.Text = "net.tcp://localhost:8095/WCSService";
        }
        /// <summary>
        /// Wired to CheckedChanged in InitializeComponent; this covers both user clicks and the
        /// programmatic assignment in SetConfig.
        /// </summary>
        private void ckbStartWCF_CheckedChanged(object sender, EventArgs e)
        {
            this.ckbStartWCF_Check();
        }
        /// <summary>
        /// Enables the address panel exactly when the checkbox is checked. Disabling the panel also
        /// disables its text boxes and default buttons.
        /// </summary>
        private void ckbStartWCF_Check()//启用WCF
        {
            if (this.ckbStartWCF.Checked)
            {
                this.pnlWCF.Enabled = true;
                return;
            }
            this.pnlWCF.Enabled = false;
        }

        private void RefreshLanguage()
        {
            this.grpM2mesConfig.Text=Common.Resource.Resource.ConfigWcfText1;
            this.lblWorkProcedureID.Text= Common.Resource.Resource.ConfigWcfText2;
            this.lblM2mesLogPath.Text = Common.Resource.Resource.ConfigMesLogText3;

            lblBatteryBaseAddress.Text = Common.Resource.Resource.ConfigWcfText3;
            btnDispatchServiceAddress.Text = Common.Resource.Resource.ConfigWcfText4;
            lblBatteryServiceAddress.Text = Common.Resource.Resource.ConfigWcfText5;
            lblDispatchServiceAddress.Text = Common.Resource.Resource.ConfigWcfText6;
            btnBatteryServiceAddress.Text = Common.Resource.Resource.ConfigWcfText4;

            ckbStartWCF.Text = Common.Resource.Resource.ConfigWcfText7;
            btnBatteryBaseAddress.Text = Common.Resource.Resource.ConfigWcfText4;
            this.groupPanelTimeSet.Text = "WCF" + Common.Resource.Resource.set;
            labeltxtGetResultMaxSecon.Text = Common.Resource.Resource.Second;
            labeltxtCallTimeMax.Text = Common.Resource.Resource.getCallTimeout;
            ckbWCFPrintThrowMsg.Text = Common.Resource.Resource.WCFPrintThrowMsg;
            lbltxtTransferMode.Text = Common.Resource.Resource.TransferMode;

            // At construction the combo box has no items yet, so SelectedIndex is -1 and the
            // tooltip starts as an empty string until a selection is made.
            toolTip1.SetToolTip(comboBoxTransferMode, GetTransferModeTip(this.comboBoxTransferMode.SelectedIndex));
        }
        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }
        /// <summary>
        /// Case order must match the item order added in SetConfig. Any index outside 0..3,
        /// including -1, returns string.Empty.
        /// </summary>
        private string GetTransferModeTip(int nTransferMode)
        {
            string Tip = string.Empty;
            switch (nTransferMode)
            {
                case 0:
                    Tip = Common.Resource.Resource.BufferedTip;
                    break;
                case 1:
                    Tip = Common.Resource.Resource.StreamedTip;
                    break;
                case 2:
                    Tip = Common.Resource.Resource.StreamedRequestTip;
                    break;
                case 3:
                    Tip = Common.Resource.Resource.StreamedResponseTip;
                    break;
            }
            return Tip;
        }
        /// <summary>
        /// Keeps the tooltip text in step with the selected transfer mode.
        /// </summary>
        private void comboBoxTransferMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            toolTip1.SetToolTip(comboBoxTransferMode, GetTransferModeTip(this.comboBoxTransferMode.SelectedIndex));
        }
        /// <summary>
        /// Disposes the component container, and with it the tooltip, only when called with
        /// disposing true, then lets the base class release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the control tree. The WCF group sits at the top with the start checkbox and the
        /// address panel. The MES group is below it, and the settings group starts hidden further
        /// down. The address boxes are limited to 100 characters, and the timeout box accepts
        /// integer input only.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigWcf));
            this.grpM2mesConfig = new CommonCtrl.GroupBoxExBorder();
            this.lblWorkProcedureID = new System.Windows.Forms.Label();
            this.txtWorkProcedureID = new CommonCtrl.LimitTextBox();
            this.lblM2URL = new System.Windows.Forms.Label();
            this.txtM2mesLogPath = new CommonCtrl.LimitTextBox();
            this.txtM2URL = new CommonCtrl.LimitTextBox();
            this.lblM2mesLogPath = new System.Windows.Forms.Label();
            this.grpM2WCFconfig = new CommonCtrl.GroupBoxExBorder();
            this.pnlWCF = new System.Windows.Forms.Panel();
            this.lblBatteryBaseAddress = new System.Windows.Forms.Label();
            this.txtDispatchServiceAddress = new CommonCtrl.LimitTextBox();
            this.txtBatteryBaseAddress = new CommonCtrl.LimitTextBox();
            this.btnDispatchServiceAddress = new System.Windows.Forms.Button();
            this.lblBatteryServiceAddress = new System.Windows.Forms.Label();
            this.lblDispatchServiceAddress = new System.Windows.Forms.Label();
            this.txtBatteryServiceAddress = new CommonCtrl.LimitTextBox();
            this.btnBatteryServiceAddress = new System.Windows.Forms.Button();
            this.btnBatteryBaseAddress = new System.Windows.Forms.Button();
            this.ckbStartWCF = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupPanelTimeSet = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.pnlTimeMax = new System.Windows.Forms.Panel();
            this.labeltxtCallTimeMax = new System.Windows.Forms.Label();
            this.limitTextBoxGetResultTimeout = new CommonCtrl.LimitTextBox();
            this.labeltxtGetResultMaxSecon = new System.Windows.Forms.Label();
            this.lbltxtTransferMode = new System.Windows.Forms.Label();
            this.comboBoxTransferMode = new System.Windows.Forms.ComboBox();
            this.ckbWCFPrintThrowMsg = new System.Windows.Forms.CheckBox();
            this.grpM2mesConfig.SuspendLayout();
            this.grpM2WCFconfig.SuspendLayout();
            this.pnlWCF.SuspendLayout();
            this.groupPanelTimeSet.SuspendLayout();
            this.pnlTimeMax.SuspendLayout();
            this.SuspendLayout();
            // grpM2mesConfig
            this.grpM2mesConfig.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpM2mesConfig.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpM2mesConfig.Controls.Add(this.lblWorkProcedureID);
            this.grpM2mesConfig.Controls.Add(this.txtWorkProcedureID);
            this.grpM2mesConfig.Controls.Add(this.lblM2URL);
            this.grpM2mesConfig.Controls.Add(this.txtM2mesLogPath);
            this.grpM2mesConfig.Controls.Add(this.txtM2URL);
            this.grpM2mesConfig.Controls.Add(this.lblM2mesLogPath);
            this.grpM2mesConfig.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpM2mesConfig.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpM2mesConfig.ForeColor = System.Drawing.Color.Black;
            this.grpM2mesConfig.Location = new System.Drawing.Point(9, 202);
            this.grpM2mesConfig.Name = "grpM2mesConfig";
            this.grpM2mesConfig.Size = new System.Drawing.Size(418, 107);
            this.grpM2mesConfig.TabIndex = 51;
            this.grpM2mesConfig.TabStop = false;
            this.grpM2mesConfig.Text = "MES接口配置";
            // lblWorkProcedureID
            this.lblWorkProcedureID.AutoEllipsis = true;
            this.lblWorkProcedureID.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblWorkProcedureID.Location = new System.Drawing.Point(14, 27);
            this.lblWorkProcedureID.Name = "lblWorkProcedureID";
            this.lblWorkProcedureID.Size = new System.Drawing.Size(115, 17);
            this.lblWorkProcedureID.TabIndex = 42;
            this.lblWorkProcedureID.Text = "工序ID：";
            // txtWorkProcedureID
            this.txtWorkProcedureID.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtWorkProcedureID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtWorkProcedureID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtWorkProcedureID.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtWorkProcedureID.Location = new System.Drawing.Point(135, 23);
            this.txtWorkProcedureID.Name = "txtWorkProcedureID";
            this.txtWorkProcedureID.Size = new System.Drawing.Size(66, 23);
            this.txtWorkProcedureID.TabIndex = 43;
            this.txtWorkProcedureID.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtWorkProcedureID.TextEncode")));
            // lblM2URL
            this.lblM2URL.AutoEllipsis = true;
            this.lblM2URL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblM2URL.Location = new System.Drawing.Point(14, 52);
            this.lblM2URL.Name = "lblM2URL";
            this.lblM2URL.Size = new System.Drawing.Size(115, 17);
            this.lblM2URL.TabIndex = 44;
            this.lblM2URL.Text = "URL:";
            // txtM2mesLogPath
            this.txtM2mesLogPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtM2mesLogPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtM2mesLogPath.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtM2mesLogPath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtM2mesLogPath.Location = new System.Drawing.Point(135, 73);
            this.txtM2mesLogPath.Name = "txtM2mesLogPath";
            this.txtM2mesLogPath.Size = new System.Drawing.Size(270, 23);
            this.txtM2mesLogPath.TabIndex = 47;
            this.txtM2mesLogPath.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtM2mesLogPath.TextEncode")));
            // txtM2URL
            this.txtM2URL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtM2URL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtM2URL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtM2URL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtM2URL.Location = new System.Drawing.Point(135, 49);
            this.txtM2URL.Name = "txtM2URL";
            this.txtM2URL.Size = new System.Drawing.Size(270, 23);
            this.txtM2URL.TabIndex = 45;
            this.txtM2URL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtM2URL.TextEncode")));
            // lblM2mesLogPath
            this.lblM2mesLogPath.AutoEllipsis = true;
            this.lblM2mesLogPath.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblM2mesLogPath.Location = new System.Drawing.Point(14, 75);
            this.lblM2mesLogPath.Name = "lblM2mesLogPath";
            this.lblM2mesLogPath.Size = new System.Drawing.Size(115, 17);
            this.lblM2mesLogPath.TabIndex = 46;
            this.lblM2mesLogPath.Text = "MES接口日志路径:";
            // grpM2WCFconfig
            this.grpM2WCFconfig.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpM2WCFconfig.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpM2WCFconfig.Controls.Add(this.pnlWCF);
            this.grpM2WCFconfig.Controls.Add(this.ckbStartWCF);
            this.grpM2WCFconfig.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpM2WCFconfig.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpM2WCFconfig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpM2WCFconfig.Location = new System.Drawing.Point(9, 12);
            this.grpM2WCFconfig.Name = "grpM2WCFconfig";
            this.grpM2WCFconfig.Size = new System.Drawing.Size(418, 184);
            this.grpM2WCFconfig.TabIndex = 50;
            this.grpM2WCFconfig.TabStop = false;
            // pnlWCF
            this.pnlWCF.Controls.Add(this.lblBatteryBaseAddress);
            this.pnlWCF.Controls.Add(this.txtDispatchServiceAddress);
            this.pnlWCF.Controls.Add(this.txtBatteryBaseAddress);
            this.pnlWCF.Controls.Add(this.btnDispatchServiceAddress);
            this.pnlWCF.Controls.Add(this.lblBatteryServiceAddress);
            this.pnlWCF.Controls.Add(this.lblDispatchServiceAddress);
            this.pnlWCF.Controls.Add(this.txtBatteryServiceAddress);
            this.pnlWCF.Controls.Add(this.btnBatteryServiceAddress);
            this.pnlWCF.Controls.Add(this.btnBatteryBaseAddress);
            this.pnlWCF.Location = new System.Drawing.Point(6, 19);
            this.pnlWCF.Name = "pnlWCF";
            this.pnlWCF.Size = new System.Drawing.Size(406, 157);
            this.pnlWCF.TabIndex = 37;
            // lblBatteryBaseAddress
            this.lblBatteryBaseAddress.AutoSize = true;
            this.lblBatteryBaseAddress.ForeColor = System.Drawing.Color.Black;
            this.lblBatteryBaseAddress.Location = new System.Drawing.Point(14, 7);
            this.lblBatteryBaseAddress.Name = "lblBatteryBaseAddress";
            this.lblBatteryBaseAddress.Size = new System.Drawing.Size(224, 17);
            this.lblBatteryBaseAddress.TabIndex = 27;
            this.lblBatteryBaseAddress.Text = "BTS提供给网页访问的测试地址（http）:";
            // txtDispatchServiceAddress
            this.txtDispatchServiceAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDispatchServiceAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDispatchServiceAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDispatchServiceAddress.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDispatchServiceAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDispatchServiceAddress.Location = new System.Drawing.Point(12, 130);
            this.txtDispatchServiceAddress.MaxLength = 100;
            this.txtDispatchServiceAddress.Name = "txtDispatchServiceAddress";
            this.txtDispatchServiceAddress.Size = new System.Drawing.Size(300, 23);
            this.txtDispatchServiceAddress.TabIndex = 34;
            this.txtDispatchServiceAddress.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDispatchServiceAddress.TextEncode")));
            // txtBatteryBaseAddress
            this.txtBatteryBaseAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBatteryBaseAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBatteryBaseAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBatteryBaseAddress.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBatteryBaseAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBatteryBaseAddress.Location = new System.Drawing.Point(14, 27);
            this.txtBatteryBaseAddress.MaxLength = 100;
            this.txtBatteryBaseAddress.Name = "txtBatteryBaseAddress";
            this.txtBatteryBaseAddress.Size = new System.Drawing.Size(300, 23);
            this.txtBatteryBaseAddress.TabIndex = 29;
            this.txtBatteryBaseAddress.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBatteryBaseAddress.TextEncode")));
            // btnDispatchServiceAddress
            this.btnDispatchServiceAddress.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDispatchServiceAddress.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnDispatchServiceAddress.Location = new System.Drawing.Point(320, 129);
            this.btnDispatchServiceAddress.Name = "btnDispatchServiceAddress";
            this.btnDispatchServiceAddress.Size = new System.Drawing.Size(75, 21);
            this.btnDispatchServiceAddress.TabIndex = 35;
            this.btnDispatchServiceAddress.Text = "默认地址";
            this.btnDispatchServiceAddress.Click += new System.EventHandler(this.btnDispatchServiceAddress_Click);
            // lblBatteryServiceAddress
            this.lblBatteryServiceAddress.AutoSize = true;
            this.lblBatteryServiceAddress.ForeColor = System.Drawing.Color.Black;
            this.lblBatteryServiceAddress.Location = new System.Drawing.Point(14, 57);
            this.lblBatteryServiceAddress.Name = "lblBatteryServiceAddress";
            this.lblBatteryServiceAddress.Size = new System.Drawing.Size(240, 17);
            this.lblBatteryServiceAddress.TabIndex = 28;
            this.lblBatteryServiceAddress.Text = "BTS提供给调度访问的服务地址（net.tcp）:";
            // lblDispatchServiceAddress
            this.lblDispatchServiceAddress.AutoSize = true;
            this.lblDispatchServiceAddress.ForeColor = System.Drawing.Color.Black;
            this.lblDispatchServiceAddress.Location = new System.Drawing.Point(12, 110);
            this.lblDispatchServiceAddress.Name = "lblDispatchServiceAddress";
            this.lblDispatchServiceAddress.Size = new System.Drawing.Size(240, 17);
            this.lblDispatchServiceAddress.TabIndex = 33;
            this.lblDispatchServiceAddress.Text = "调度提供给BTS访问的服务地址（net.tcp）:";
            // txtBatteryServiceAddress
            this.txtBatteryServiceAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBatteryServiceAddress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBatteryServiceAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBatteryServiceAddress.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBatteryServiceAddress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBatteryServiceAddress.Location = new System.Drawing.Point(14, 77);
            this.txtBatteryServiceAddress.MaxLength = 100;
            this.txtBatteryServiceAddress.Name = "txtBatteryServiceAddress";
            this.txtBatteryServiceAddress.Size = new System.Drawing.Size(300, 23);
            this.txtBatteryServiceAddress.TabIndex = 30;
            this.txtBatteryServiceAddress.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBatteryServiceAddress.TextEncode")));
            // btnBatteryServiceAddress
            this.btnBatteryServiceAddress.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBatteryServiceAddress.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnBatteryServiceAddress.Location = new System.Drawing.Point(322, 76);
            this.btnBatteryServiceAddress.Name = "btnBatteryServiceAddress";
            this.btnBatteryServiceAddress.Size = new System.Drawing.Size(75, 21);
            this.btnBatteryServiceAddress.TabIndex = 32;
            this.btnBatteryServiceAddress.Text = "默认地址";
            this.btnBatteryServiceAddress.Click += new System.EventHandler(this.btnBatteryServiceAddress_Click);
            // btnBatteryBaseAddress
            this.btnBatteryBaseAddress.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBatteryBaseAddress.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnBatteryBaseAddress.Location = new System.Drawing.Point(322, 26);
            this.btnBatteryBaseAddress.Name = "btnBatteryBaseAddress";
            this.btnBatteryBaseAddress.Size = new System.Drawing.Size(75, 21);
            this.btnBatteryBaseAddress.TabIndex = 31;
            this.btnBatteryBaseAddress.Text = "默认地址";
            this.btnBatteryBaseAddress.Click += new System.EventHandler(this.btnBatteryBaseAddress_Click);
            // ckbStartWCF
            this.ckbStartWCF.AutoSize = true;
            this.ckbStartWCF.ForeColor = System.Drawing.Color.Black;
            this.ckbStartWCF.Location = new System.Drawing.Point(6, 2);
            this.ckbStartWCF.Name = "ckbStartWCF";
            this.ckbStartWCF.Size = new System.Drawing.Size(77, 21);
            this.ckbStartWCF.TabIndex = 36;
            this.ckbStartWCF.Text = "启用WCF";
            this.ckbStartWCF.UseVisualStyleBackColor = true;
            this.ckbStartWCF.CheckedChanged += new System.EventHandler(this.ckbStartWCF_CheckedChanged);
            // toolTip1
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // groupPanelTimeSet
            this.groupPanelTimeSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelTimeSet.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelTimeSet.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelTimeSet.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelTimeSet.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelTimeSet.Style.BackColorGradientAngle = 90;
            this.groupPanelTimeSet.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTimeSet.Style.BorderBottomWidth = 1;
            this.groupPanelTimeSet.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelTimeSet.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTimeSet.Style.BorderLeftWidth = 1;
            this.groupPanelTimeSet.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTimeSet.Style.BorderRightWidth = 1;
            this.groupPanelTimeSet.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTimeSet.Style.BorderTopWidth = 1;
            this.groupPanelTimeSet.Style.CornerDiameter = 4;
            this.groupPanelTimeSet.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelTimeSet.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelTimeSet.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelTimeSet.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelTimeSet.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelTimeSet.Controls.Add(this.pnlTimeMax);
            this.groupPanelTimeSet.Controls.Add(this.lbltxtTransferMode);
            this.groupPanelTimeSet.Controls.Add(this.comboBoxTransferMode);
            this.groupPanelTimeSet.Controls.Add(this.ckbWCFPrintThrowMsg);
            this.groupPanelTimeSet.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelTimeSet.DrawTitleBox = false;
            this.groupPanelTimeSet.Location = new System.Drawing.Point(9, 317);
            this.groupPanelTimeSet.Name = "groupPanelTimeSet";
            this.groupPanelTimeSet.Size = new System.Drawing.Size(418, 139);
            this.groupPanelTimeSet.TabIndex = 68;
            this.groupPanelTimeSet.Text = "WCF设置";
            this.groupPanelTimeSet.Visible = false;
            // pnlTimeMax
            this.pnlTimeMax.Controls.Add(this.labeltxtCallTimeMax);
            this.pnlTimeMax.Controls.Add(this.limitTextBoxGetResultTimeout);
            this.pnlTimeMax.Controls.Add(this.labeltxtGetResultMaxSecon);
            this.pnlTimeMax.Location = new System.Drawing.Point(11, 7);
            this.pnlTimeMax.Name = "pnlTimeMax";
            this.pnlTimeMax.Size = new System.Drawing.Size(387, 29);
            this.pnlTimeMax.TabIndex = 69;
            // labeltxtCallTimeMax
            this.labeltxtCallTimeMax.AutoSize = true;
            this.labeltxtCallTimeMax.Location = new System.Drawing.Point(6, 7);
            this.labeltxtCallTimeMax.Name = "labeltxtCallTimeMax";
            this.labeltxtCallTimeMax.Size = new System.Drawing.Size(77, 12);
            this.labeltxtCallTimeMax.TabIndex = 46;
            this.labeltxtCallTimeMax.Text = "调用接口超时";
            // limitTextBoxGetResultTimeout
            this.limitTextBoxGetResultTimeout.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.limitTextBoxGetResultTimeout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.limitTextBoxGetResultTimeout.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.limitTextBoxGetResultTimeout.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.limitTextBoxGetResultTimeout.Location = new System.Drawing.Point(102, 4);
            this.limitTextBoxGetResultTimeout.Name = "limitTextBoxGetResultTimeout";
            this.limitTextBoxGetResultTimeout.Size = new System.Drawing.Size(74, 23);
            this.limitTextBoxGetResultTimeout.TabIndex = 47;
            this.limitTextBoxGetResultTimeout.TextEncode = ((System.Text.Encoding)(resources.GetObject("limitTextBoxGetResultTimeout.TextEncode")));
            this.limitTextBoxGetResultTimeout.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // labeltxtGetResultMaxSecon
            this.labeltxtGetResultMaxSecon.AutoSize = true;
            this.labeltxtGetResultMaxSecon.Location = new System.Drawing.Point(182, 8);
            this.labeltxtGetResultMaxSecon.Name = "labeltxtGetResultMaxSecon";
            this.labeltxtGetResultMaxSecon.Size = new System.Drawing.Size(17, 12);
            this.labeltxtGetResultMaxSecon.TabIndex = 48;
            this.labeltxtGetResultMaxSecon.Text = "秒";
            // lbltxtTransferMode
            this.lbltxtTransferMode.AutoEllipsis = true;
            this.lbltxtTransferMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbltxtTransferMode.Location = new System.Drawing.Point(9, 43);
            this.lbltxtTransferMode.Name = "lbltxtTransferMode";
            this.lbltxtTransferMode.Size = new System.Drawing.Size(97, 12);
            this.lbltxtTransferMode.TabIndex = 73;
            this.lbltxtTransferMode.Text = "消息传输模式";
            // comboBoxTransferMode
            this.comboBoxTransferMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxTransferMode.FormattingEnabled = true;
            this.comboBoxTransferMode.ItemHeight = 12;
            this.comboBoxTransferMode.Location = new System.Drawing.Point(105, 39);
            this.comboBoxTransferMode.Name = "comboBoxTransferMode";
            this.comboBoxTransferMode.Size = new System.Drawing.Size(120, 20);
            this.comboBoxTransferMode.TabIndex = 72;
            this.comboBoxTransferMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxTransferMode_SelectedIndexChanged);
            // ckbWCFPrintThrowMsg
            this.ckbWCFPrintThrowMsg.AutoSize = true;
            this.ckbWCFPrintThrowMsg.Location = new System.Drawing.Point(13, 71);
            this.ckbWCFPrintThrowMsg.Name = "ckbWCFPrintThrowMsg";
            this.ckbWCFPrintThrowMsg.Size = new System.Drawing.Size(306, 16);
            this.ckbWCFPrintThrowMsg.TabIndex = 71;
            this.ckbWCFPrintThrowMsg.Text = "打印上抛详细信息，导出对接WCF出问题时可勾选分析";
            this.ckbWCFPrintThrowMsg.UseVisualStyleBackColor = true;
            // AutoLineConfigWcf
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(433, 560);
            this.Controls.Add(this.groupPanelTimeSet);
            this.Controls.Add(this.grpM2mesConfig);
            this.Controls.Add(this.grpM2WCFconfig);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigWcf";
            this.Text = "AutoLineConfigWcf";
            this.grpM2mesConfig.ResumeLayout(false);
            this.grpM2mesConfig.PerformLayout();
            this.grpM2WCFconfig.ResumeLayout(false);
            this.grpM2WCFconfig.PerformLayout();
            this.pnlWCF.ResumeLayout(false);
            this.pnlWCF.PerformLayout();
            this.groupPanelTimeSet.ResumeLayout(false);
            this.groupPanelTimeSet.PerformLayout();
            this.pnlTimeMax.ResumeLayout(false);
            this.pnlTimeMax.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
