using System;
using System.Windows.Forms;
using CommonCtrl;

namespace BTS.MiniCellPlus.Config.Page
{
    public class DeviceMapping_highWnd : PageBasisWnd
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel pnlCoolFixCount;
        private Label lblCoolFixCount;
        private Panel pnlFanFixCount;
        private Label lblFanFixCount;
        private LimitTextBox txtCoolFixCount;
        private LimitTextBox txtFanFixCount;
        private Label lblRestartTheSoftware;
        private GroupBoxExSingleLine grpPLCIPPort;
        private LimitTextBox txtPLCPort;
        private Label lblPLCPort;
        private Label lblPLCIP;
        private CommonCtrl.IPAddressCtrl.IPAddressControl txtPLCIP;
        private GroupBoxExSingleLine grpFixtureProcessType;
        private System.Windows.Forms.Button btnFixtureProcessType;
        private System.Windows.Forms.Label lblFixtureProcessType;
        private System.Windows.Forms.ComboBox cmbFixtureProcessType;

        public DeviceMapping_highWnd()
        {
            InitializeComponent();
        }

        public override bool VerifyParameIsLegal()
        {
            return true;
        }

        public override void ShowHide()
        {
            pnlCoolFixCount.Visible = true;
            pnlFanFixCount.Visible = true;
            if (Common.Device.IsDockingPlc(_configPlus.devPlcType))
            {
                grpPLCIPPort.Visible = true;
            }
            else
            {
                grpPLCIPPort.Visible = false;
            }

            grpFixtureProcessType.Visible = true;

            languageRendition();
        }

        private void languageRendition()
        {
            lblCoolFixCount.Text = Common.Resource.Resource.TheNumberOfCold;
            lblFanFixCount.Text = Common.Resource.Resource.NumberOfFans;
            lblRestartTheSoftware.Text = Common.Resource.Resource.NoteRestartTheSoftwareToTakeEffect;
            grpPLCIPPort.Text = Common.Resource.Resource.Plc_IpPort;
            lblPLCPort.Text = Common.Resource.Resource.Port;
            grpFixtureProcessType.Text = Common.Resource.Resource.ProcessClampType;
            lblFixtureProcessType.Text = Common.Resource.Resource.SelectTheWay;
            btnFixtureProcessType.Text = Common.Resource.Resource.Config;
        }

        public override void LoadPageWnd()
        {
            txtCoolFixCount.Text = _configPlus.CoolFixCount.ToString();
            txtFanFixCount.Text = _configPlus.FanFixCount.ToString();
            txtPLCIP.Text = _configPlus.plcTcpClientIp;
            txtPLCPort.Text = _configPlus.plcTcpClientProt.ToString();

            cmbFixtureProcessType.Items.Clear();
            foreach (Common.AutoLinePlusConfig.MethodOfObta.FixtureProcessType obtaMethod in Enum.GetValues(typeof(Common.AutoLinePlusConfig.MethodOfObta.FixtureProcessType)))
            {
                cmbFixtureProcessType.Items.Add(Common.AutoLinePlusConfig.MethodOfObta.FixtureProcessTypeText(obtaMethod));
            }
            cmbFixtureProcessType.Text = Common.AutoLinePlusConfig.MethodOfObta.FixtureProcessTypeText(_configPlus.MethodOfObtaMethodOfObta);
        }

        public override void SaveParame()
        {
            _configPlus.CoolFixCount = Convert.ToInt32(txtCoolFixCount.Text);
            _configPlus.FanFixCount = Convert.ToInt32(txtFanFixCount.Text);
            _configPlus.plcTcpClientIp = txtPLCIP.Text;
            _configPlus.plcTcpClientProt = Convert.ToInt32(txtPLCPort.Text);
            _configPlus.MethodOfObtaMethodOfObta = Common.AutoLinePlusConfig.MethodOfObta.TextToFixtureProcessType(cmbFixtureProcessType.Text);
        }



        private void btnFixtureProcessType_Click(object sender, EventArgs e)
        {
            new DeviceMapping_FixtureProcessType()
            {
                ConfigPlus = ConfigPlus,
            }.ShowDialog();
        }

        private void cmbFixtureProcessType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbFixtureProcessType.Text == Common.AutoLinePlusConfig.MethodOfObta.FixtureProcessTypeText(Common.AutoLinePlusConfig.MethodOfObta.FixtureProcessType.FromProcessType))
            {
                btnFixtureProcessType.Enabled = true;
            }
            else
            {
                btnFixtureProcessType.Enabled = false;
            }
        }



        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlCoolFixCount = new System.Windows.Forms.Panel();
            this.txtCoolFixCount = new CommonCtrl.LimitTextBox();
            this.lblCoolFixCount = new System.Windows.Forms.Label();
            this.pnlFanFixCount = new System.Windows.Forms.Panel();
            this.lblRestartTheSoftware = new System.Windows.Forms.Label();
            this.txtFanFixCount = new CommonCtrl.LimitTextBox();
            this.lblFanFixCount = new System.Windows.Forms.Label();
            this.grpPLCIPPort = new CommonCtrl.GroupBoxExSingleLine();
            this.txtPLCPort = new CommonCtrl.LimitTextBox();
            this.lblPLCPort = new System.Windows.Forms.Label();
            this.lblPLCIP = new System.Windows.Forms.Label();
            this.txtPLCIP = new CommonCtrl.IPAddressCtrl.IPAddressControl();
            this.grpFixtureProcessType = new CommonCtrl.GroupBoxExSingleLine();
            this.btnFixtureProcessType = new System.Windows.Forms.Button();
            this.lblFixtureProcessType = new System.Windows.Forms.Label();
            this.cmbFixtureProcessType = new System.Windows.Forms.ComboBox();
            this.pnlCoolFixCount.SuspendLayout();
            this.pnlFanFixCount.SuspendLayout();
            this.grpPLCIPPort.SuspendLayout();
            this.grpFixtureProcessType.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCoolFixCount
            // 
            this.pnlCoolFixCount.Controls.Add(this.txtCoolFixCount);
            this.pnlCoolFixCount.Controls.Add(this.lblCoolFixCount);
            this.pnlCoolFixCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCoolFixCount.Location = new System.Drawing.Point(10, 10);
            this.pnlCoolFixCount.Name = "pnlCoolFixCount";
            this.pnlCoolFixCount.Size = new System.Drawing.Size(495, 33);
            this.pnlCoolFixCount.TabIndex = 5;
            // 
            // txtCoolFixCount
            // 
            this.txtCoolFixCount.Location = new System.Drawing.Point(128, 6);
            this.txtCoolFixCount.Min = 0D;
            this.txtCoolFixCount.Name = "txtCoolFixCount";
            this.txtCoolFixCount.Size = new System.Drawing.Size(116, 21);
            this.txtCoolFixCount.TabIndex = 1;
            this.txtCoolFixCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // lblCoolFixCount
            // 
            this.lblCoolFixCount.AutoSize = true;
            this.lblCoolFixCount.Location = new System.Drawing.Point(21, 9);
            this.lblCoolFixCount.Name = "lblCoolFixCount";
            this.lblCoolFixCount.Size = new System.Drawing.Size(53, 12);
            this.lblCoolFixCount.TabIndex = 0;
            this.lblCoolFixCount.Text = "冷压个数";
            // 
            // pnlFanFixCount
            // 
            this.pnlFanFixCount.Controls.Add(this.lblRestartTheSoftware);
            this.pnlFanFixCount.Controls.Add(this.txtFanFixCount);
            this.pnlFanFixCount.Controls.Add(this.lblFanFixCount);
            this.pnlFanFixCount.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFanFixCount.Location = new System.Drawing.Point(10, 43);
            this.pnlFanFixCount.Name = "pnlFanFixCount";
            this.pnlFanFixCount.Size = new System.Drawing.Size(495, 33);
            this.pnlFanFixCount.TabIndex = 6;
            // 
            // lblRestartTheSoftware
            // 
            this.lblRestartTheSoftware.AutoSize = true;
            this.lblRestartTheSoftware.Location = new System.Drawing.Point(250, 11);
            this.lblRestartTheSoftware.Name = "lblRestartTheSoftware";
            this.lblRestartTheSoftware.Size = new System.Drawing.Size(95, 12);
            this.lblRestartTheSoftware.TabIndex = 3;
            this.lblRestartTheSoftware.Text = "注:重启软件生效";
            // 
            // txtFanFixCount
            // 
            this.txtFanFixCount.Location = new System.Drawing.Point(128, 6);
            this.txtFanFixCount.Min = 0D;
            this.txtFanFixCount.Name = "txtFanFixCount";
            this.txtFanFixCount.Size = new System.Drawing.Size(116, 21);
            this.txtFanFixCount.TabIndex = 2;
            this.txtFanFixCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // lblFanFixCount
            // 
            this.lblFanFixCount.AutoSize = true;
            this.lblFanFixCount.Location = new System.Drawing.Point(21, 9);
            this.lblFanFixCount.Name = "lblFanFixCount";
            this.lblFanFixCount.Size = new System.Drawing.Size(53, 12);
            this.lblFanFixCount.TabIndex = 0;
            this.lblFanFixCount.Text = "风扇个数";
            // 
            // grpPLCIPPort
            // 
            this.grpPLCIPPort.Controls.Add(this.txtPLCPort);
            this.grpPLCIPPort.Controls.Add(this.lblPLCPort);
            this.grpPLCIPPort.Controls.Add(this.lblPLCIP);
            this.grpPLCIPPort.Controls.Add(this.txtPLCIP);
            this.grpPLCIPPort.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpPLCIPPort.Location = new System.Drawing.Point(10, 76);
            this.grpPLCIPPort.Name = "grpPLCIPPort";
            this.grpPLCIPPort.Size = new System.Drawing.Size(495, 75);
            this.grpPLCIPPort.TabIndex = 7;
            this.grpPLCIPPort.TabStop = false;
            this.grpPLCIPPort.Text = "PLC_IP:端口";
            // 
            // txtPLCPort
            // 
            this.txtPLCPort.Location = new System.Drawing.Point(128, 45);
            this.txtPLCPort.Min = 0D;
            this.txtPLCPort.Name = "txtPLCPort";
            this.txtPLCPort.Size = new System.Drawing.Size(116, 21);
            this.txtPLCPort.TabIndex = 4;
            this.txtPLCPort.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // lblPLCPort
            // 
            this.lblPLCPort.AutoSize = true;
            this.lblPLCPort.Location = new System.Drawing.Point(21, 50);
            this.lblPLCPort.Name = "lblPLCPort";
            this.lblPLCPort.Size = new System.Drawing.Size(29, 12);
            this.lblPLCPort.TabIndex = 3;
            this.lblPLCPort.Text = "端口";
            // 
            // lblPLCIP
            // 
            this.lblPLCIP.AutoSize = true;
            this.lblPLCIP.Location = new System.Drawing.Point(21, 22);
            this.lblPLCIP.Name = "lblPLCIP";
            this.lblPLCIP.Size = new System.Drawing.Size(17, 12);
            this.lblPLCIP.TabIndex = 1;
            this.lblPLCIP.Text = "IP";
            // 
            // txtPLCIP
            // 
            this.txtPLCIP.BackColor = System.Drawing.SystemColors.Window;
            this.txtPLCIP.Location = new System.Drawing.Point(128, 18);
            this.txtPLCIP.MinimumSize = new System.Drawing.Size(116, 21);
            this.txtPLCIP.Name = "txtPLCIP";
            this.txtPLCIP.ReadOnly = false;
            this.txtPLCIP.Size = new System.Drawing.Size(116, 21);
            this.txtPLCIP.TabIndex = 0;
            // 
            // grpFixtureProcessType
            // 
            this.grpFixtureProcessType.Controls.Add(this.btnFixtureProcessType);
            this.grpFixtureProcessType.Controls.Add(this.lblFixtureProcessType);
            this.grpFixtureProcessType.Controls.Add(this.cmbFixtureProcessType);
            this.grpFixtureProcessType.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpFixtureProcessType.Location = new System.Drawing.Point(10, 151);
            this.grpFixtureProcessType.Name = "grpFixtureProcessType";
            this.grpFixtureProcessType.Size = new System.Drawing.Size(495, 49);
            this.grpFixtureProcessType.TabIndex = 8;
            this.grpFixtureProcessType.TabStop = false;
            this.grpFixtureProcessType.Text = "夹具工艺类型";
            // 
            // btnFixtureProcessType
            // 
            this.btnFixtureProcessType.Location = new System.Drawing.Point(283, 17);
            this.btnFixtureProcessType.Name = "btnFixtureProcessType";
            this.btnFixtureProcessType.Size = new System.Drawing.Size(62, 23);
            this.btnFixtureProcessType.TabIndex = 5;
            this.btnFixtureProcessType.Text = "配置";
            this.btnFixtureProcessType.UseVisualStyleBackColor = true;
            this.btnFixtureProcessType.Click += new System.EventHandler(this.btnFixtureProcessType_Click);
            // 
            // lblFixtureProcessType
            // 
            this.lblFixtureProcessType.AutoSize = true;
            this.lblFixtureProcessType.Location = new System.Drawing.Point(21, 22);
            this.lblFixtureProcessType.Name = "lblFixtureProcessType";
            this.lblFixtureProcessType.Size = new System.Drawing.Size(53, 12);
            this.lblFixtureProcessType.TabIndex = 4;
            this.lblFixtureProcessType.Text = "选取方式";
            // 
            // cmbFixtureProcessType
            // 
            this.cmbFixtureProcessType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFixtureProcessType.FormattingEnabled = true;
            this.cmbFixtureProcessType.Location = new System.Drawing.Point(128, 18);
            this.cmbFixtureProcessType.Name = "cmbFixtureProcessType";
            this.cmbFixtureProcessType.Size = new System.Drawing.Size(116, 20);
            this.cmbFixtureProcessType.TabIndex = 0;
            this.cmbFixtureProcessType.SelectedIndexChanged += new System.EventHandler(this.cmbFixtureProcessType_SelectedIndexChanged);
            // 
            // DeviceMapping_highWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 370);
            this.Controls.Add(this.grpFixtureProcessType);
            this.Controls.Add(this.grpPLCIPPort);
            this.Controls.Add(this.pnlFanFixCount);
            this.Controls.Add(this.pnlCoolFixCount);
            this.Name = "DeviceMapping_highWnd";
            this.Text = "";
            this.Controls.SetChildIndex(this.pnlCoolFixCount, 0);
            this.Controls.SetChildIndex(this.pnlFanFixCount, 0);
            this.Controls.SetChildIndex(this.grpPLCIPPort, 0);
            this.Controls.SetChildIndex(this.grpFixtureProcessType, 0);
            this.pnlCoolFixCount.ResumeLayout(false);
            this.pnlCoolFixCount.PerformLayout();
            this.pnlFanFixCount.ResumeLayout(false);
            this.pnlFanFixCount.PerformLayout();
            this.grpPLCIPPort.ResumeLayout(false);
            this.grpPLCIPPort.PerformLayout();
            this.grpFixtureProcessType.ResumeLayout(false);
            this.grpFixtureProcessType.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
