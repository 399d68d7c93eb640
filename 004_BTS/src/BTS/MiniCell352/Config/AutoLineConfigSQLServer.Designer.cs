namespace BTS.MiniCell352.Config {
    partial class AutoLineConfigSQLServer {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.groupPanelSQLServer = new CommonCtrl.GroupBoxExBorder();
            this.labelDpSqlPort = new System.Windows.Forms.Label();
            this.txb_SqlPort = new CommonCtrl.LimitTextBox();
            this.lblDplIP = new System.Windows.Forms.Label();
            this.txtDplIP = new CommonCtrl.LimitTextBox();
            this.txtDplDbUserName = new CommonCtrl.LimitTextBox();
            this.lblDplSqlPwd = new System.Windows.Forms.Label();
            this.lblDplSqlDbName = new System.Windows.Forms.Label();
            this.checkBoxShowPwd = new System.Windows.Forms.CheckBox();
            this.txtDplDbPwd = new CommonCtrl.LimitTextBox();
            this.txtDplDbName = new CommonCtrl.LimitTextBox();
            this.lblDplSqlUserName = new System.Windows.Forms.Label();
            this.checkBoxSQLServer = new System.Windows.Forms.CheckBox();
            this.groupPanelSQLServer.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanelSQLServer
            // 
            this.groupPanelSQLServer.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupPanelSQLServer.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupPanelSQLServer.Controls.Add(this.labelDpSqlPort);
            this.groupPanelSQLServer.Controls.Add(this.txb_SqlPort);
            this.groupPanelSQLServer.Controls.Add(this.lblDplIP);
            this.groupPanelSQLServer.Controls.Add(this.txtDplIP);
            this.groupPanelSQLServer.Controls.Add(this.txtDplDbUserName);
            this.groupPanelSQLServer.Controls.Add(this.lblDplSqlPwd);
            this.groupPanelSQLServer.Controls.Add(this.lblDplSqlDbName);
            this.groupPanelSQLServer.Controls.Add(this.checkBoxShowPwd);
            this.groupPanelSQLServer.Controls.Add(this.txtDplDbPwd);
            this.groupPanelSQLServer.Controls.Add(this.txtDplDbName);
            this.groupPanelSQLServer.Controls.Add(this.lblDplSqlUserName);
            this.groupPanelSQLServer.Controls.Add(this.checkBoxSQLServer);
            this.groupPanelSQLServer.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupPanelSQLServer.Location = new System.Drawing.Point(5, 3);
            this.groupPanelSQLServer.Name = "groupPanelSQLServer";
            this.groupPanelSQLServer.Size = new System.Drawing.Size(415, 216);
            this.groupPanelSQLServer.TabIndex = 73;
            this.groupPanelSQLServer.TabStop = false;
            // 
            // labelDpSqlPort
            // 
            this.labelDpSqlPort.AutoSize = true;
            this.labelDpSqlPort.Location = new System.Drawing.Point(25, 178);
            this.labelDpSqlPort.Name = "labelDpSqlPort";
            this.labelDpSqlPort.Size = new System.Drawing.Size(83, 12);
            this.labelDpSqlPort.TabIndex = 48;
            this.labelDpSqlPort.Text = "数据库端口号:";
            // 
            // txb_SqlPort
            // 
            this.txb_SqlPort.Location = new System.Drawing.Point(143, 177);
            this.txb_SqlPort.MaxLength = 5;
            this.txb_SqlPort.Name = "txb_SqlPort";
            this.txb_SqlPort.Size = new System.Drawing.Size(166, 21);
            this.txb_SqlPort.TabIndex = 47;
            this.txb_SqlPort.TextInputType = CommonCtrl.LimitTextBox.InputType.Digital;
            // 
            // lblDplIP
            // 
            this.lblDplIP.AutoSize = true;
            this.lblDplIP.Location = new System.Drawing.Point(25, 40);
            this.lblDplIP.Name = "lblDplIP";
            this.lblDplIP.Size = new System.Drawing.Size(59, 12);
            this.lblDplIP.TabIndex = 45;
            this.lblDplIP.Text = "数据库IP:";
            // 
            // txtDplIP
            // 
            this.txtDplIP.Location = new System.Drawing.Point(143, 33);
            this.txtDplIP.MaxLength = 20;
            this.txtDplIP.Name = "txtDplIP";
            this.txtDplIP.Size = new System.Drawing.Size(167, 21);
            this.txtDplIP.TabIndex = 46;
            // 
            // txtDplDbUserName
            // 
            this.txtDplDbUserName.Location = new System.Drawing.Point(143, 104);
            this.txtDplDbUserName.MaxLength = 20;
            this.txtDplDbUserName.Name = "txtDplDbUserName";
            this.txtDplDbUserName.Size = new System.Drawing.Size(167, 21);
            this.txtDplDbUserName.TabIndex = 43;
            // 
            // lblDplSqlPwd
            // 
            this.lblDplSqlPwd.AutoSize = true;
            this.lblDplSqlPwd.Location = new System.Drawing.Point(25, 144);
            this.lblDplSqlPwd.Name = "lblDplSqlPwd";
            this.lblDplSqlPwd.Size = new System.Drawing.Size(95, 12);
            this.lblDplSqlPwd.TabIndex = 40;
            this.lblDplSqlPwd.Text = "数据库登录密码:";
            // 
            // lblDplSqlDbName
            // 
            this.lblDplSqlDbName.AutoSize = true;
            this.lblDplSqlDbName.Location = new System.Drawing.Point(25, 73);
            this.lblDplSqlDbName.Name = "lblDplSqlDbName";
            this.lblDplSqlDbName.Size = new System.Drawing.Size(71, 12);
            this.lblDplSqlDbName.TabIndex = 38;
            this.lblDplSqlDbName.Text = "数据库名称:";
            // 
            // checkBoxShowPwd
            // 
            this.checkBoxShowPwd.AutoSize = true;
            this.checkBoxShowPwd.Location = new System.Drawing.Point(319, 144);
            this.checkBoxShowPwd.Name = "checkBoxShowPwd";
            this.checkBoxShowPwd.Size = new System.Drawing.Size(72, 16);
            this.checkBoxShowPwd.TabIndex = 41;
            this.checkBoxShowPwd.Text = "显示密码";
            this.checkBoxShowPwd.UseVisualStyleBackColor = true;
            this.checkBoxShowPwd.CheckedChanged += new System.EventHandler(this.checkBoxShowPwd_CheckedChanged);
            // 
            // txtDplDbPwd
            // 
            this.txtDplDbPwd.Location = new System.Drawing.Point(143, 139);
            this.txtDplDbPwd.MaxLength = 50;
            this.txtDplDbPwd.Name = "txtDplDbPwd";
            this.txtDplDbPwd.PasswordChar = '*';
            this.txtDplDbPwd.Size = new System.Drawing.Size(167, 21);
            this.txtDplDbPwd.TabIndex = 44;
            // 
            // txtDplDbName
            // 
            this.txtDplDbName.Location = new System.Drawing.Point(143, 70);
            this.txtDplDbName.MaxLength = 20;
            this.txtDplDbName.Name = "txtDplDbName";
            this.txtDplDbName.Size = new System.Drawing.Size(167, 21);
            this.txtDplDbName.TabIndex = 42;
            // 
            // lblDplSqlUserName
            // 
            this.lblDplSqlUserName.AutoSize = true;
            this.lblDplSqlUserName.Location = new System.Drawing.Point(25, 107);
            this.lblDplSqlUserName.Name = "lblDplSqlUserName";
            this.lblDplSqlUserName.Size = new System.Drawing.Size(107, 12);
            this.lblDplSqlUserName.TabIndex = 39;
            this.lblDplSqlUserName.Text = "数据库登录用户名:";
            // 
            // checkBoxSQLServer
            // 
            this.checkBoxSQLServer.AutoSize = true;
            this.checkBoxSQLServer.ForeColor = System.Drawing.Color.Black;
            this.checkBoxSQLServer.Location = new System.Drawing.Point(6, 0);
            this.checkBoxSQLServer.Name = "checkBoxSQLServer";
            this.checkBoxSQLServer.Size = new System.Drawing.Size(108, 16);
            this.checkBoxSQLServer.TabIndex = 0;
            this.checkBoxSQLServer.Text = "是否上传数据库";
            this.checkBoxSQLServer.UseVisualStyleBackColor = true;
            this.checkBoxSQLServer.CheckedChanged += new System.EventHandler(this.checkBoxSQLServer_CheckedChanged);
            // 
            // AutoLineConfigSQLServer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(427, 554);
            this.Controls.Add(this.groupPanelSQLServer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigSQLServer";
            this.Text = "AutoLineConfigSQLServer";
            this.groupPanelSQLServer.ResumeLayout(false);
            this.groupPanelSQLServer.PerformLayout();
            this.ResumeLayout(false);

        }
        private CommonCtrl.GroupBoxExBorder groupPanelSQLServer;
        private System.Windows.Forms.CheckBox checkBoxSQLServer;
        private System.Windows.Forms.Label labelDpSqlPort;
        private CommonCtrl.LimitTextBox txb_SqlPort;
        private System.Windows.Forms.Label lblDplIP;
        private CommonCtrl.LimitTextBox txtDplIP;
        private CommonCtrl.LimitTextBox txtDplDbUserName;
        private System.Windows.Forms.Label lblDplSqlPwd;
        private System.Windows.Forms.Label lblDplSqlDbName;
        private System.Windows.Forms.CheckBox checkBoxShowPwd;
        private CommonCtrl.LimitTextBox txtDplDbPwd;
        private CommonCtrl.LimitTextBox txtDplDbName;
        private System.Windows.Forms.Label lblDplSqlUserName;
    }
}
