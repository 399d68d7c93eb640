namespace BTS.MenuBarView.Config
{
    partial class ConfigStay2
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxAllowStopWhenPause;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxMoveContinue;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxResetContinue;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxChangeM2;
        private DevComponents.DotNetBar.Controls.CheckBoxX ckbStopAutoNoTip;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxChlCopyPause;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxChlCopyStop;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxChlCopyPrt;
        private DevComponents.DotNetBar.Controls.CheckBoxX ckbSwitchNoPasswd;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxSaveSingleRemarkAuto;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxSaveBarcodeAuto;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStayAllowRemaberPwd;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkBoxChkCustomStatusWhenExit;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkImportantCtrlNoNeedPwd;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStayTipUploadApple;
        private CommonCtrl.PanelExBorder pnlLogOff;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxShowPwd;
        private DevComponents.DotNetBar.LabelX lblPasswd;
        private CommonCtrl.LimitTextBox lmtxtPasswd;
        private DevComponents.DotNetBar.LabelX lblUser;
        private CommonCtrl.LimitTextBox lmtxtUser;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkxSwitchingUser;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkxLogOff;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkLogOff;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStayPwdWhenExit;
        private DevComponents.DotNetBar.LabelX lblLogOff;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStayTipWhenPrt;
        private CommonCtrl.LimitTextBox lmtxtLogOff;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxXSwipe;
        private CommonCtrl.LimitTextBox txtInoutLimit;
        private DevComponents.DotNetBar.LabelX lblInputLimit;
        private DevComponents.DotNetBar.LabelX lblUnit;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbAllowStartWhenFree;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigStay2));
            this.checkBoxAllowStopWhenPause = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxMoveContinue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxResetContinue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxChangeM2 = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.ckbStopAutoNoTip = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxChlCopyPause = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxChlCopyStop = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxChlCopyPrt = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.ckbSwitchNoPasswd = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxSaveSingleRemarkAuto = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxSaveBarcodeAuto = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStayAllowRemaberPwd = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkBoxChkCustomStatusWhenExit = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkImportantCtrlNoNeedPwd = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStayTipUploadApple = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkLogOff = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStayPwdWhenExit = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblLogOff = new DevComponents.DotNetBar.LabelX();
            this.checkBoxStayTipWhenPrt = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxXSwipe = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblInputLimit = new DevComponents.DotNetBar.LabelX();
            this.lblUnit = new DevComponents.DotNetBar.LabelX();
            this.cbAllowStartWhenFree = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.txtInoutLimit = new CommonCtrl.LimitTextBox();
            this.pnlLogOff = new CommonCtrl.PanelExBorder();
            this.checkBoxShowPwd = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblPasswd = new DevComponents.DotNetBar.LabelX();
            this.lmtxtPasswd = new CommonCtrl.LimitTextBox();
            this.lblUser = new DevComponents.DotNetBar.LabelX();
            this.lmtxtUser = new CommonCtrl.LimitTextBox();
            this.chkxSwitchingUser = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.chkxLogOff = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lmtxtLogOff = new CommonCtrl.LimitTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlLogOff.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxAllowStopWhenPause
            // 
            this.checkBoxAllowStopWhenPause.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxAllowStopWhenPause.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxAllowStopWhenPause.Location = new System.Drawing.Point(30, 224);
            this.checkBoxAllowStopWhenPause.Name = "checkBoxAllowStopWhenPause";
            this.checkBoxAllowStopWhenPause.Size = new System.Drawing.Size(125, 18);
            this.checkBoxAllowStopWhenPause.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxAllowStopWhenPause.TabIndex = 116;
            this.checkBoxAllowStopWhenPause.Text = "暂停通道允许停止";
            this.checkBoxAllowStopWhenPause.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // checkBoxMoveContinue
            // 
            this.checkBoxMoveContinue.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxMoveContinue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxMoveContinue.Location = new System.Drawing.Point(30, 197);
            this.checkBoxMoveContinue.Name = "checkBoxMoveContinue";
            this.checkBoxMoveContinue.Size = new System.Drawing.Size(162, 18);
            this.checkBoxMoveContinue.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxMoveContinue.TabIndex = 115;
            this.checkBoxMoveContinue.Text = "迁移成功，是否接续测试";
            this.checkBoxMoveContinue.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // checkBoxResetContinue
            // 
            this.checkBoxResetContinue.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxResetContinue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxResetContinue.Location = new System.Drawing.Point(30, 170);
            this.checkBoxResetContinue.Name = "checkBoxResetContinue";
            this.checkBoxResetContinue.Size = new System.Drawing.Size(162, 18);
            this.checkBoxResetContinue.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxResetContinue.TabIndex = 114;
            this.checkBoxResetContinue.Text = "重置成功，是否接续测试";
            this.checkBoxResetContinue.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // checkBoxChangeM2
            // 
            this.checkBoxChangeM2.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxChangeM2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxChangeM2.Location = new System.Drawing.Point(30, 614);
            this.checkBoxChangeM2.Name = "checkBoxChangeM2";
            this.checkBoxChangeM2.Size = new System.Drawing.Size(113, 18);
            this.checkBoxChangeM2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxChangeM2.TabIndex = 113;
            this.checkBoxChangeM2.Text = "是否启用M2项目";
            this.checkBoxChangeM2.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // ckbStopAutoNoTip
            // 
            this.ckbStopAutoNoTip.AutoSize = true;
            // 
            // 
            // 
            this.ckbStopAutoNoTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ckbStopAutoNoTip.Location = new System.Drawing.Point(30, 440);
            this.ckbStopAutoNoTip.Name = "ckbStopAutoNoTip";
            this.ckbStopAutoNoTip.Size = new System.Drawing.Size(156, 18);
            this.ckbStopAutoNoTip.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ckbStopAutoNoTip.TabIndex = 112;
            this.ckbStopAutoNoTip.Text = "产线停止调度,不提示框";
            this.ckbStopAutoNoTip.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // checkBoxChlCopyPause
            // 
            this.checkBoxChlCopyPause.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxChlCopyPause.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxChlCopyPause.Location = new System.Drawing.Point(30, 143);
            this.checkBoxChlCopyPause.Name = "checkBoxChlCopyPause";
            this.checkBoxChlCopyPause.Size = new System.Drawing.Size(175, 18);
            this.checkBoxChlCopyPause.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxChlCopyPause.TabIndex = 111;
            this.checkBoxChlCopyPause.Text = "通道复制允许勾选暂停通道";
            this.checkBoxChlCopyPause.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // checkBoxChlCopyStop
            // 
            this.checkBoxChlCopyStop.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxChlCopyStop.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxChlCopyStop.Location = new System.Drawing.Point(30, 116);
            this.checkBoxChlCopyStop.Name = "checkBoxChlCopyStop";
            this.checkBoxChlCopyStop.Size = new System.Drawing.Size(175, 18);
            this.checkBoxChlCopyStop.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxChlCopyStop.TabIndex = 110;
            this.checkBoxChlCopyStop.Text = "通道复制允许勾选停止通道";
            this.checkBoxChlCopyStop.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // checkBoxChlCopyPrt
            // 
            this.checkBoxChlCopyPrt.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxChlCopyPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxChlCopyPrt.Location = new System.Drawing.Point(30, 89);
            this.checkBoxChlCopyPrt.Name = "checkBoxChlCopyPrt";
            this.checkBoxChlCopyPrt.Size = new System.Drawing.Size(175, 18);
            this.checkBoxChlCopyPrt.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxChlCopyPrt.TabIndex = 109;
            this.checkBoxChlCopyPrt.Text = "通道复制允许勾选保护通道";
            this.checkBoxChlCopyPrt.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // ckbSwitchNoPasswd
            // 
            this.ckbSwitchNoPasswd.AutoSize = true;
            // 
            // 
            // 
            this.ckbSwitchNoPasswd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ckbSwitchNoPasswd.Location = new System.Drawing.Point(30, 469);
            this.ckbSwitchNoPasswd.Name = "ckbSwitchNoPasswd";
            this.ckbSwitchNoPasswd.Size = new System.Drawing.Size(187, 18);
            this.ckbSwitchNoPasswd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.ckbSwitchNoPasswd.TabIndex = 108;
            this.ckbSwitchNoPasswd.Text = "切换产线状态模式不需要密码";
            this.ckbSwitchNoPasswd.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // checkBoxSaveSingleRemarkAuto
            // 
            this.checkBoxSaveSingleRemarkAuto.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxSaveSingleRemarkAuto.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxSaveSingleRemarkAuto.Location = new System.Drawing.Point(30, 62);
            this.checkBoxSaveSingleRemarkAuto.Name = "checkBoxSaveSingleRemarkAuto";
            this.checkBoxSaveSingleRemarkAuto.Size = new System.Drawing.Size(162, 18);
            this.checkBoxSaveSingleRemarkAuto.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxSaveSingleRemarkAuto.TabIndex = 107;
            this.checkBoxSaveSingleRemarkAuto.Text = "单通道备注信息自动保存";
            this.checkBoxSaveSingleRemarkAuto.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // checkBoxSaveBarcodeAuto
            // 
            this.checkBoxSaveBarcodeAuto.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxSaveBarcodeAuto.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxSaveBarcodeAuto.Location = new System.Drawing.Point(30, 35);
            this.checkBoxSaveBarcodeAuto.Name = "checkBoxSaveBarcodeAuto";
            this.checkBoxSaveBarcodeAuto.Size = new System.Drawing.Size(101, 18);
            this.checkBoxSaveBarcodeAuto.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxSaveBarcodeAuto.TabIndex = 106;
            this.checkBoxSaveBarcodeAuto.Text = "条码自动保存";
            this.checkBoxSaveBarcodeAuto.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // checkBoxStayAllowRemaberPwd
            // 
            this.checkBoxStayAllowRemaberPwd.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxStayAllowRemaberPwd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStayAllowRemaberPwd.Location = new System.Drawing.Point(30, 498);
            this.checkBoxStayAllowRemaberPwd.Name = "checkBoxStayAllowRemaberPwd";
            this.checkBoxStayAllowRemaberPwd.Size = new System.Drawing.Size(162, 18);
            this.checkBoxStayAllowRemaberPwd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStayAllowRemaberPwd.TabIndex = 105;
            this.checkBoxStayAllowRemaberPwd.Text = "允许记住上一次登录密码";
            this.checkBoxStayAllowRemaberPwd.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // chkBoxChkCustomStatusWhenExit
            // 
            this.chkBoxChkCustomStatusWhenExit.AutoSize = true;
            // 
            // 
            // 
            this.chkBoxChkCustomStatusWhenExit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkBoxChkCustomStatusWhenExit.Location = new System.Drawing.Point(30, 585);
            this.chkBoxChkCustomStatusWhenExit.Name = "chkBoxChkCustomStatusWhenExit";
            this.chkBoxChkCustomStatusWhenExit.Size = new System.Drawing.Size(199, 18);
            this.chkBoxChkCustomStatusWhenExit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkBoxChkCustomStatusWhenExit.TabIndex = 102;
            this.chkBoxChkCustomStatusWhenExit.Text = "退出软件是否需要检查产线状态";
            this.chkBoxChkCustomStatusWhenExit.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // chkImportantCtrlNoNeedPwd
            // 
            this.chkImportantCtrlNoNeedPwd.AutoSize = true;
            // 
            // 
            // 
            this.chkImportantCtrlNoNeedPwd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkImportantCtrlNoNeedPwd.Location = new System.Drawing.Point(30, 556);
            this.chkImportantCtrlNoNeedPwd.Name = "chkImportantCtrlNoNeedPwd";
            this.chkImportantCtrlNoNeedPwd.Size = new System.Drawing.Size(206, 18);
            this.chkImportantCtrlNoNeedPwd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkImportantCtrlNoNeedPwd.TabIndex = 101;
            this.chkImportantCtrlNoNeedPwd.Text = "登录后,重要操作不需要输入密码";
            this.chkImportantCtrlNoNeedPwd.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // checkBoxStayTipUploadApple
            // 
            this.checkBoxStayTipUploadApple.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxStayTipUploadApple.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStayTipUploadApple.Location = new System.Drawing.Point(30, 527);
            this.checkBoxStayTipUploadApple.Name = "checkBoxStayTipUploadApple";
            this.checkBoxStayTipUploadApple.Size = new System.Drawing.Size(125, 18);
            this.checkBoxStayTipUploadApple.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStayTipUploadApple.TabIndex = 100;
            this.checkBoxStayTipUploadApple.Text = "提示是否上传数据";
            this.checkBoxStayTipUploadApple.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // chkLogOff
            // 
            this.chkLogOff.AutoSize = true;
            // 
            // 
            // 
            this.chkLogOff.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkLogOff.Location = new System.Drawing.Point(30, 302);
            this.chkLogOff.Name = "chkLogOff";
            this.chkLogOff.Size = new System.Drawing.Size(187, 18);
            this.chkLogOff.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkLogOff.TabIndex = 103;
            this.chkLogOff.Text = "设定时间内自动注销当前用户";
            this.chkLogOff.CheckedChanged += new System.EventHandler(this.chkLogOff_CheckedChanged);
            this.chkLogOff.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // checkBoxStayPwdWhenExit
            // 
            this.checkBoxStayPwdWhenExit.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxStayPwdWhenExit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStayPwdWhenExit.Location = new System.Drawing.Point(30, 275);
            this.checkBoxStayPwdWhenExit.Name = "checkBoxStayPwdWhenExit";
            this.checkBoxStayPwdWhenExit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkBoxStayPwdWhenExit.Size = new System.Drawing.Size(261, 18);
            this.checkBoxStayPwdWhenExit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStayPwdWhenExit.TabIndex = 99;
            this.checkBoxStayPwdWhenExit.Text = "退出软件是否需要密码校验(需管理员权限)";
            this.checkBoxStayPwdWhenExit.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // lblLogOff
            // 
            this.lblLogOff.AutoSize = true;
            // 
            // 
            // 
            this.lblLogOff.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLogOff.Location = new System.Drawing.Point(150, 329);
            this.lblLogOff.Name = "lblLogOff";
            this.lblLogOff.Size = new System.Drawing.Size(25, 16);
            this.lblLogOff.TabIndex = 97;
            this.lblLogOff.Text = "Min";
            this.lblLogOff.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // checkBoxStayTipWhenPrt
            // 
            this.checkBoxStayTipWhenPrt.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxStayTipWhenPrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStayTipWhenPrt.Location = new System.Drawing.Point(30, 8);
            this.checkBoxStayTipWhenPrt.Name = "checkBoxStayTipWhenPrt";
            this.checkBoxStayTipWhenPrt.Size = new System.Drawing.Size(125, 18);
            this.checkBoxStayTipWhenPrt.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStayTipWhenPrt.TabIndex = 98;
            this.checkBoxStayTipWhenPrt.Text = "通道保护弹出提示";
            this.checkBoxStayTipWhenPrt.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // checkBoxXSwipe
            // 
            this.checkBoxXSwipe.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxXSwipe.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxXSwipe.Location = new System.Drawing.Point(30, 638);
            this.checkBoxXSwipe.Name = "checkBoxXSwipe";
            this.checkBoxXSwipe.Size = new System.Drawing.Size(125, 18);
            this.checkBoxXSwipe.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxXSwipe.TabIndex = 118;
            this.checkBoxXSwipe.Text = "是否启用刷卡登录";
            this.checkBoxXSwipe.Visible = false;
            this.checkBoxXSwipe.CheckedChanged += new System.EventHandler(this.checkBoxXSwipe_CheckedChanged);
            // 
            // lblInputLimit
            // 
            this.lblInputLimit.AutoSize = true;
            // 
            // 
            // 
            this.lblInputLimit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblInputLimit.Location = new System.Drawing.Point(45, 667);
            this.lblInputLimit.Name = "lblInputLimit";
            this.lblInputLimit.Size = new System.Drawing.Size(81, 18);
            this.lblInputLimit.TabIndex = 84;
            this.lblInputLimit.Text = "输入时间限制";
            this.lblInputLimit.Visible = false;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUnit.Location = new System.Drawing.Point(279, 667);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(19, 16);
            this.lblUnit.TabIndex = 120;
            this.lblUnit.Text = "ms";
            this.lblUnit.Visible = false;
            // 
            // cbAllowStartWhenFree
            // 
            this.cbAllowStartWhenFree.AutoSize = true;
            // 
            // 
            // 
            this.cbAllowStartWhenFree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbAllowStartWhenFree.Location = new System.Drawing.Point(30, 250);
            this.cbAllowStartWhenFree.Name = "cbAllowStartWhenFree";
            this.cbAllowStartWhenFree.Size = new System.Drawing.Size(224, 18);
            this.cbAllowStartWhenFree.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbAllowStartWhenFree.TabIndex = 121;
            this.cbAllowStartWhenFree.Text = "暂停、停止、保护状态允许单点启动";
            // 
            // txtInoutLimit
            // 
            this.txtInoutLimit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtInoutLimit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInoutLimit.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtInoutLimit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtInoutLimit.Location = new System.Drawing.Point(173, 662);
            this.txtInoutLimit.Name = "txtInoutLimit";
            this.txtInoutLimit.Size = new System.Drawing.Size(100, 23);
            this.txtInoutLimit.TabIndex = 119;
            this.txtInoutLimit.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtInoutLimit.TextEncode")));
            this.txtInoutLimit.Visible = false;
            // 
            // pnlLogOff
            // 
            this.pnlLogOff.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlLogOff.Controls.Add(this.checkBoxShowPwd);
            this.pnlLogOff.Controls.Add(this.lblPasswd);
            this.pnlLogOff.Controls.Add(this.lmtxtPasswd);
            this.pnlLogOff.Controls.Add(this.lblUser);
            this.pnlLogOff.Controls.Add(this.lmtxtUser);
            this.pnlLogOff.Controls.Add(this.chkxSwitchingUser);
            this.pnlLogOff.Controls.Add(this.chkxLogOff);
            this.pnlLogOff.Location = new System.Drawing.Point(45, 350);
            this.pnlLogOff.Name = "pnlLogOff";
            this.pnlLogOff.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.pnlLogOff.Size = new System.Drawing.Size(433, 81);
            this.pnlLogOff.TabIndex = 104;
            this.pnlLogOff.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // checkBoxShowPwd
            // 
            this.checkBoxShowPwd.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxShowPwd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxShowPwd.Location = new System.Drawing.Point(311, 58);
            this.checkBoxShowPwd.Name = "checkBoxShowPwd";
            this.checkBoxShowPwd.Size = new System.Drawing.Size(76, 18);
            this.checkBoxShowPwd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxShowPwd.TabIndex = 83;
            this.checkBoxShowPwd.Text = "显示密码";
            this.checkBoxShowPwd.CheckedChanged += new System.EventHandler(this.checkBoxShowPwd_CheckedChanged);
            this.checkBoxShowPwd.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // lblPasswd
            // 
            this.lblPasswd.AutoSize = true;
            // 
            // 
            // 
            this.lblPasswd.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPasswd.Location = new System.Drawing.Point(128, 58);
            this.lblPasswd.Name = "lblPasswd";
            this.lblPasswd.Size = new System.Drawing.Size(44, 18);
            this.lblPasswd.TabIndex = 82;
            this.lblPasswd.Text = "密码：";
            this.lblPasswd.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // lmtxtPasswd
            // 
            this.lmtxtPasswd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.lmtxtPasswd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lmtxtPasswd.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lmtxtPasswd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.lmtxtPasswd.Location = new System.Drawing.Point(210, 56);
            this.lmtxtPasswd.MaxLength = 8;
            this.lmtxtPasswd.Min = 1D;
            this.lmtxtPasswd.Name = "lmtxtPasswd";
            this.lmtxtPasswd.PasswordChar = '*';
            this.lmtxtPasswd.Size = new System.Drawing.Size(94, 23);
            this.lmtxtPasswd.TabIndex = 81;
            this.lmtxtPasswd.Text = "prod";
            this.lmtxtPasswd.TextEncode = ((System.Text.Encoding)(resources.GetObject("lmtxtPasswd.TextEncode")));
            this.lmtxtPasswd.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            // 
            // 
            // 
            this.lblUser.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUser.Location = new System.Drawing.Point(128, 34);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(56, 18);
            this.lblUser.TabIndex = 80;
            this.lblUser.Text = "用户名：";
            this.lblUser.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // lmtxtUser
            // 
            this.lmtxtUser.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.lmtxtUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lmtxtUser.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lmtxtUser.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.lmtxtUser.Location = new System.Drawing.Point(210, 32);
            this.lmtxtUser.MaxLength = 8;
            this.lmtxtUser.Min = 1D;
            this.lmtxtUser.Name = "lmtxtUser";
            this.lmtxtUser.Size = new System.Drawing.Size(94, 23);
            this.lmtxtUser.TabIndex = 79;
            this.lmtxtUser.Text = "prod";
            this.lmtxtUser.TextEncode = ((System.Text.Encoding)(resources.GetObject("lmtxtUser.TextEncode")));
            this.lmtxtUser.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // chkxSwitchingUser
            // 
            this.chkxSwitchingUser.AutoSize = true;
            // 
            // 
            // 
            this.chkxSwitchingUser.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkxSwitchingUser.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkxSwitchingUser.Location = new System.Drawing.Point(6, 29);
            this.chkxSwitchingUser.Name = "chkxSwitchingUser";
            this.chkxSwitchingUser.Size = new System.Drawing.Size(76, 18);
            this.chkxSwitchingUser.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkxSwitchingUser.TabIndex = 10;
            this.chkxSwitchingUser.Text = "切换用户";
            this.chkxSwitchingUser.CheckedChanged += new System.EventHandler(this.chkxSwitchingUser_CheckedChanged);
            this.chkxSwitchingUser.Click += new System.EventHandler(this.ConfigStay2_Click);
            this.chkxSwitchingUser.MouseEnter += new System.EventHandler(this.chkxSwitchingUser_MouseEnter);
            // 
            // chkxLogOff
            // 
            this.chkxLogOff.AutoSize = true;
            // 
            // 
            // 
            this.chkxLogOff.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkxLogOff.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.chkxLogOff.Checked = true;
            this.chkxLogOff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkxLogOff.CheckValue = "Y";
            this.chkxLogOff.Location = new System.Drawing.Point(6, 7);
            this.chkxLogOff.Name = "chkxLogOff";
            this.chkxLogOff.Size = new System.Drawing.Size(76, 18);
            this.chkxLogOff.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkxLogOff.TabIndex = 9;
            this.chkxLogOff.Text = "注销用户";
            this.chkxLogOff.CheckedChanged += new System.EventHandler(this.chkxLogOff_CheckedChanged);
            this.chkxLogOff.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // lmtxtLogOff
            // 
            this.lmtxtLogOff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.lmtxtLogOff.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lmtxtLogOff.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lmtxtLogOff.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.lmtxtLogOff.Location = new System.Drawing.Point(45, 326);
            this.lmtxtLogOff.MaxLength = 8;
            this.lmtxtLogOff.Min = 1D;
            this.lmtxtLogOff.Name = "lmtxtLogOff";
            this.lmtxtLogOff.Size = new System.Drawing.Size(100, 23);
            this.lmtxtLogOff.TabIndex = 96;
            this.lmtxtLogOff.Text = "5";
            this.lmtxtLogOff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.lmtxtLogOff.TextEncode = ((System.Text.Encoding)(resources.GetObject("lmtxtLogOff.TextEncode")));
            this.lmtxtLogOff.TextInputType = CommonCtrl.LimitTextBox.InputType.NumAndNegative;
            this.lmtxtLogOff.Click += new System.EventHandler(this.ConfigStay2_Click);
            // 
            // ConfigStay2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(618, 689);
            this.Controls.Add(this.cbAllowStartWhenFree);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.lblInputLimit);
            this.Controls.Add(this.txtInoutLimit);
            this.Controls.Add(this.checkBoxXSwipe);
            this.Controls.Add(this.checkBoxChangeM2);
            this.Controls.Add(this.ckbStopAutoNoTip);
            this.Controls.Add(this.ckbSwitchNoPasswd);
            this.Controls.Add(this.checkBoxStayAllowRemaberPwd);
            this.Controls.Add(this.chkBoxChkCustomStatusWhenExit);
            this.Controls.Add(this.chkImportantCtrlNoNeedPwd);
            this.Controls.Add(this.checkBoxStayTipUploadApple);
            this.Controls.Add(this.pnlLogOff);
            this.Controls.Add(this.chkLogOff);
            this.Controls.Add(this.checkBoxStayPwdWhenExit);
            this.Controls.Add(this.lblLogOff);
            this.Controls.Add(this.lmtxtLogOff);
            this.Controls.Add(this.checkBoxAllowStopWhenPause);
            this.Controls.Add(this.checkBoxMoveContinue);
            this.Controls.Add(this.checkBoxResetContinue);
            this.Controls.Add(this.checkBoxChlCopyPause);
            this.Controls.Add(this.checkBoxChlCopyStop);
            this.Controls.Add(this.checkBoxChlCopyPrt);
            this.Controls.Add(this.checkBoxSaveSingleRemarkAuto);
            this.Controls.Add(this.checkBoxSaveBarcodeAuto);
            this.Controls.Add(this.checkBoxStayTipWhenPrt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigStay2";
            this.Text = "ConfigStay2";
            this.Click += new System.EventHandler(this.ConfigStay2_Click);
            this.pnlLogOff.ResumeLayout(false);
            this.pnlLogOff.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
