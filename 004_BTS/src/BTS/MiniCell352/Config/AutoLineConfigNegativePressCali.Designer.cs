using CommonCtrl;
using System;

namespace BTS.MiniCell352.Config
{
    partial class AutoLineConfigNegativePressCali
    {
        /// <summary>
        /// 设计器必需的变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigNegativePressCali));
            this.grbNPOther = new CommonCtrl.GroupBoxExBorder();
            this.lblNPFrockProt = new System.Windows.Forms.Label();
            this.txtNPFrockProt = new CommonCtrl.LimitTextBox();
            this.txtNPFrockIP = new CommonCtrl.LimitTextBox();
            this.lblNPFrockIP = new System.Windows.Forms.Label();
            this.btnNPSavePath = new System.Windows.Forms.Button();
            this.lblNPSavePath = new System.Windows.Forms.Label();
            this.txtNPSavePath = new System.Windows.Forms.TextBox();
            this.grpNPLowVacuum = new CommonCtrl.GroupBoxExBorder();
            this.lblNPLowTimeUnit = new System.Windows.Forms.Label();
            this.lblNPLowLowerUnit = new System.Windows.Forms.Label();
            this.lblNPLowUpperUnit = new System.Windows.Forms.Label();
            this.lblNPLowLower = new System.Windows.Forms.Label();
            this.txtNPLowLower = new CommonCtrl.LimitTextBox();
            this.lblNPLowUpper = new System.Windows.Forms.Label();
            this.txtNPLowUpper = new CommonCtrl.LimitTextBox();
            this.lblNPLowTime = new System.Windows.Forms.Label();
            this.txtNPLowTime = new CommonCtrl.LimitTextBox();
            this.grpNPLeak = new CommonCtrl.GroupBoxExBorder();
            this.lblNPLeakRatePressHUnit = new System.Windows.Forms.Label();
            this.lblNPLeakRatePressH = new System.Windows.Forms.Label();
            this.txtNPLeakRatePressH = new CommonCtrl.LimitTextBox();
            this.lblNPLeakRatePressLUnit = new System.Windows.Forms.Label();
            this.lblNPLeakRatePressL = new System.Windows.Forms.Label();
            this.txtNPLeakRatePressL = new CommonCtrl.LimitTextBox();
            this.txtNPLeakValue = new CommonCtrl.LimitTextBox();
            this.lblNPLeakValue = new System.Windows.Forms.Label();
            this.lblNPLeakValueUnit = new System.Windows.Forms.Label();
            this.lblNPPressurePreservingUnit = new System.Windows.Forms.Label();
            this.lblNPLeakTimeUnit = new System.Windows.Forms.Label();
            this.lblNPTestingTimeUnit = new System.Windows.Forms.Label();
            this.lblNPDelayedCloseHighUnit = new System.Windows.Forms.Label();
            this.lblNPDelayedCloseHigh = new System.Windows.Forms.Label();
            this.txtNPDelayedCloseHigh = new CommonCtrl.LimitTextBox();
            this.lblNPPressurePreserving = new System.Windows.Forms.Label();
            this.txtNPPressurePreserving = new CommonCtrl.LimitTextBox();
            this.lblNPTestingTime = new System.Windows.Forms.Label();
            this.txtNPTestingTime = new CommonCtrl.LimitTextBox();
            this.lblNPLeakTime = new System.Windows.Forms.Label();
            this.txtNPLeakTime = new CommonCtrl.LimitTextBox();
            this.grpNPPlugging = new CommonCtrl.GroupBoxExBorder();
            this.lblNPHighTimeUnit = new System.Windows.Forms.Label();
            this.lblNPPluggingValueUnit = new System.Windows.Forms.Label();
            this.lblNPPluggingValue = new System.Windows.Forms.Label();
            this.txtNPPluggingValue = new CommonCtrl.LimitTextBox();
            this.lblNPHighTime = new System.Windows.Forms.Label();
            this.txtNPHighTime = new CommonCtrl.LimitTextBox();
            this.grbPressTestTime = new CommonCtrl.GroupBoxExBorder();
            this.lblPressOpenUnit = new System.Windows.Forms.Label();
            this.lblPressPressUnit = new System.Windows.Forms.Label();
            this.lblPressPress = new System.Windows.Forms.Label();
            this.txtPressPress = new CommonCtrl.LimitTextBox();
            this.lblPressOpen = new System.Windows.Forms.Label();
            this.txtPressOpen = new CommonCtrl.LimitTextBox();
            this.toolTipNegativePressCali = new System.Windows.Forms.ToolTip(this.components);
            this.grbNPOther.SuspendLayout();
            this.grpNPLowVacuum.SuspendLayout();
            this.grpNPLeak.SuspendLayout();
            this.grpNPPlugging.SuspendLayout();
            this.grbPressTestTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbNPOther
            // 
            this.grbNPOther.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbNPOther.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grbNPOther.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grbNPOther.Controls.Add(this.lblNPFrockProt);
            this.grbNPOther.Controls.Add(this.txtNPFrockProt);
            this.grbNPOther.Controls.Add(this.txtNPFrockIP);
            this.grbNPOther.Controls.Add(this.lblNPFrockIP);
            this.grbNPOther.Controls.Add(this.btnNPSavePath);
            this.grbNPOther.Controls.Add(this.lblNPSavePath);
            this.grbNPOther.Controls.Add(this.txtNPSavePath);
            this.grbNPOther.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grbNPOther.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grbNPOther.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.grbNPOther.Location = new System.Drawing.Point(6, 373);
            this.grbNPOther.Name = "grbNPOther";
            this.grbNPOther.Size = new System.Drawing.Size(421, 89);
            this.grbNPOther.TabIndex = 10;
            this.grbNPOther.TabStop = false;
            this.grbNPOther.Text = "其他";
            // 
            // lblNPFrockProt
            // 
            this.lblNPFrockProt.AutoSize = true;
            this.lblNPFrockProt.Location = new System.Drawing.Point(343, 56);
            this.lblNPFrockProt.Name = "lblNPFrockProt";
            this.lblNPFrockProt.Size = new System.Drawing.Size(11, 17);
            this.lblNPFrockProt.TabIndex = 18;
            this.lblNPFrockProt.Text = ":";
            // 
            // txtNPFrockProt
            // 
            this.txtNPFrockProt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtNPFrockProt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNPFrockProt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtNPFrockProt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtNPFrockProt.Location = new System.Drawing.Point(356, 52);
            this.txtNPFrockProt.Max = 999999D;
            this.txtNPFrockProt.MaxLength = 9;
            this.txtNPFrockProt.Min = -999999D;
            this.txtNPFrockProt.Name = "txtNPFrockProt";
            this.txtNPFrockProt.Size = new System.Drawing.Size(45, 23);
            this.txtNPFrockProt.TabIndex = 17;
            this.txtNPFrockProt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtNPFrockProt.TextEncode")));
            this.txtNPFrockProt.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegtiveInteger;
            // 
            // txtNPFrockIP
            // 
            this.txtNPFrockIP.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtNPFrockIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNPFrockIP.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtNPFrockIP.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtNPFrockIP.Location = new System.Drawing.Point(122, 52);
            this.txtNPFrockIP.Max = 999999D;
            this.txtNPFrockIP.MaxLength = 9999999;
            this.txtNPFrockIP.Min = 0D;
            this.txtNPFrockIP.Name = "txtNPFrockIP";
            this.txtNPFrockIP.Size = new System.Drawing.Size(219, 23);
            this.txtNPFrockIP.TabIndex = 16;
            this.txtNPFrockIP.Text = "127.0.0.1";
            this.txtNPFrockIP.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtNPFrockIP.TextEncode")));
            this.txtNPFrockIP.TextInputType = CommonCtrl.LimitTextBox.InputType.IP;
            // 
            // lblNPFrockIP
            // 
            this.lblNPFrockIP.AutoEllipsis = true;
            this.lblNPFrockIP.Location = new System.Drawing.Point(6, 56);
            this.lblNPFrockIP.Name = "lblNPFrockIP";
            this.lblNPFrockIP.Size = new System.Drawing.Size(114, 17);
            this.lblNPFrockIP.TabIndex = 15;
            this.lblNPFrockIP.Text = "负压工装IP：";
            // 
            // btnNPSavePath
            // 
            this.btnNPSavePath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnNPSavePath.Location = new System.Drawing.Point(345, 23);
            this.btnNPSavePath.Name = "btnNPSavePath";
            this.btnNPSavePath.Size = new System.Drawing.Size(32, 21);
            this.btnNPSavePath.TabIndex = 12;
            this.btnNPSavePath.Text = "...";
            this.btnNPSavePath.Click += new System.EventHandler(this.btnNPSavePath_Click);
            // 
            // lblNPSavePath
            // 
            this.lblNPSavePath.AutoEllipsis = true;
            this.lblNPSavePath.Location = new System.Drawing.Point(6, 26);
            this.lblNPSavePath.Name = "lblNPSavePath";
            this.lblNPSavePath.Size = new System.Drawing.Size(116, 17);
            this.lblNPSavePath.TabIndex = 14;
            this.lblNPSavePath.Text = "负压校准保存路径：";
            // 
            // txtNPSavePath
            // 
            this.txtNPSavePath.Location = new System.Drawing.Point(122, 23);
            this.txtNPSavePath.Name = "txtNPSavePath";
            this.txtNPSavePath.ReadOnly = true;
            this.txtNPSavePath.Size = new System.Drawing.Size(219, 23);
            this.txtNPSavePath.TabIndex = 13;
            this.txtNPSavePath.Text = "D:\\负压工装";
            // 
            // grpNPLowVacuum
            // 
            this.grpNPLowVacuum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpNPLowVacuum.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpNPLowVacuum.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpNPLowVacuum.Controls.Add(this.lblNPLowTimeUnit);
            this.grpNPLowVacuum.Controls.Add(this.lblNPLowLowerUnit);
            this.grpNPLowVacuum.Controls.Add(this.lblNPLowUpperUnit);
            this.grpNPLowVacuum.Controls.Add(this.lblNPLowLower);
            this.grpNPLowVacuum.Controls.Add(this.txtNPLowLower);
            this.grpNPLowVacuum.Controls.Add(this.lblNPLowUpper);
            this.grpNPLowVacuum.Controls.Add(this.txtNPLowUpper);
            this.grpNPLowVacuum.Controls.Add(this.lblNPLowTime);
            this.grpNPLowVacuum.Controls.Add(this.txtNPLowTime);
            this.grpNPLowVacuum.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpNPLowVacuum.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpNPLowVacuum.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.grpNPLowVacuum.Location = new System.Drawing.Point(6, 225);
            this.grpNPLowVacuum.Name = "grpNPLowVacuum";
            this.grpNPLowVacuum.Size = new System.Drawing.Size(421, 79);
            this.grpNPLowVacuum.TabIndex = 9;
            this.grpNPLowVacuum.TabStop = false;
            this.grpNPLowVacuum.Text = "负压测低真空参数设置";
            // 
            // lblNPLowTimeUnit
            // 
            this.lblNPLowTimeUnit.AutoSize = true;
            this.lblNPLowTimeUnit.Location = new System.Drawing.Point(170, 50);
            this.lblNPLowTimeUnit.Name = "lblNPLowTimeUnit";
            this.lblNPLowTimeUnit.Size = new System.Drawing.Size(14, 17);
            this.lblNPLowTimeUnit.TabIndex = 20;
            this.lblNPLowTimeUnit.Text = "s";
            // 
            // lblNPLowLowerUnit
            // 
            this.lblNPLowLowerUnit.AutoSize = true;
            this.lblNPLowLowerUnit.Location = new System.Drawing.Point(390, 29);
            this.lblNPLowLowerUnit.Name = "lblNPLowLowerUnit";
            this.lblNPLowLowerUnit.Size = new System.Drawing.Size(31, 17);
            this.lblNPLowLowerUnit.TabIndex = 19;
            this.lblNPLowLowerUnit.Text = "Kpa";
            // 
            // lblNPLowUpperUnit
            // 
            this.lblNPLowUpperUnit.AutoSize = true;
            this.lblNPLowUpperUnit.Location = new System.Drawing.Point(168, 26);
            this.lblNPLowUpperUnit.Name = "lblNPLowUpperUnit";
            this.lblNPLowUpperUnit.Size = new System.Drawing.Size(31, 17);
            this.lblNPLowUpperUnit.TabIndex = 18;
            this.lblNPLowUpperUnit.Text = "Kpa";
            // 
            // lblNPLowLower
            // 
            this.lblNPLowLower.AutoEllipsis = true;
            this.lblNPLowLower.Location = new System.Drawing.Point(226, 29);
            this.lblNPLowLower.Name = "lblNPLowLower";
            this.lblNPLowLower.Size = new System.Drawing.Size(114, 17);
            this.lblNPLowLower.TabIndex = 17;
            this.lblNPLowLower.Text = "P3(低真空下限)";
            // 
            // txtNPLowLower
            // 
            this.txtNPLowLower.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtNPLowLower.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNPLowLower.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtNPLowLower.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtNPLowLower.Location = new System.Drawing.Point(339, 26);
            this.txtNPLowLower.Max = 99999D;
            this.txtNPLowLower.MaxLength = 9;
            this.txtNPLowLower.Min = 1D;
            this.txtNPLowLower.Name = "txtNPLowLower";
            this.txtNPLowLower.Size = new System.Drawing.Size(45, 23);
            this.txtNPLowLower.TabIndex = 10;
            this.txtNPLowLower.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtNPLowLower.TextEncode")));
            this.txtNPLowLower.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            // 
            // lblNPLowUpper
            // 
            this.lblNPLowUpper.AutoEllipsis = true;
            this.lblNPLowUpper.Location = new System.Drawing.Point(6, 26);
            this.lblNPLowUpper.Name = "lblNPLowUpper";
            this.lblNPLowUpper.Size = new System.Drawing.Size(114, 17);
            this.lblNPLowUpper.TabIndex = 14;
            this.lblNPLowUpper.Text = "P4(低真空上限)";
            // 
            // txtNPLowUpper
            // 
            this.txtNPLowUpper.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtNPLowUpper.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNPLowUpper.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtNPLowUpper.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtNPLowUpper.Location = new System.Drawing.Point(122, 20);
            this.txtNPLowUpper.Max = 99999D;
            this.txtNPLowUpper.MaxLength = 9;
            this.txtNPLowUpper.Min = 1D;
            this.txtNPLowUpper.Name = "txtNPLowUpper";
            this.txtNPLowUpper.Size = new System.Drawing.Size(45, 23);
            this.txtNPLowUpper.TabIndex = 9;
            this.txtNPLowUpper.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtNPLowUpper.TextEncode")));
            this.txtNPLowUpper.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            // 
            // lblNPLowTime
            // 
            this.lblNPLowTime.AutoEllipsis = true;
            this.lblNPLowTime.Location = new System.Drawing.Point(6, 50);
            this.lblNPLowTime.Name = "lblNPLowTime";
            this.lblNPLowTime.Size = new System.Drawing.Size(114, 17);
            this.lblNPLowTime.TabIndex = 3;
            this.lblNPLowTime.Text = "抽低真空时间";
            // 
            // txtNPLowTime
            // 
            this.txtNPLowTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtNPLowTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNPLowTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtNPLowTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtNPLowTime.Location = new System.Drawing.Point(122, 47);
            this.txtNPLowTime.Max = 999999D;
            this.txtNPLowTime.MaxLength = 9;
            this.txtNPLowTime.Min = 1D;
            this.txtNPLowTime.Name = "txtNPLowTime";
            this.txtNPLowTime.Size = new System.Drawing.Size(45, 23);
            this.txtNPLowTime.TabIndex = 11;
            this.txtNPLowTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtNPLowTime.TextEncode")));
            this.txtNPLowTime.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegtiveInteger;
            // 
            // grpNPLeak
            // 
            this.grpNPLeak.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpNPLeak.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpNPLeak.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpNPLeak.Controls.Add(this.lblNPLeakRatePressHUnit);
            this.grpNPLeak.Controls.Add(this.lblNPLeakRatePressH);
            this.grpNPLeak.Controls.Add(this.txtNPLeakRatePressH);
            this.grpNPLeak.Controls.Add(this.lblNPLeakRatePressLUnit);
            this.grpNPLeak.Controls.Add(this.lblNPLeakRatePressL);
            this.grpNPLeak.Controls.Add(this.txtNPLeakRatePressL);
            this.grpNPLeak.Controls.Add(this.txtNPLeakValue);
            this.grpNPLeak.Controls.Add(this.lblNPLeakValue);
            this.grpNPLeak.Controls.Add(this.lblNPLeakValueUnit);
            this.grpNPLeak.Controls.Add(this.lblNPPressurePreservingUnit);
            this.grpNPLeak.Controls.Add(this.lblNPLeakTimeUnit);
            this.grpNPLeak.Controls.Add(this.lblNPTestingTimeUnit);
            this.grpNPLeak.Controls.Add(this.lblNPDelayedCloseHighUnit);
            this.grpNPLeak.Controls.Add(this.lblNPDelayedCloseHigh);
            this.grpNPLeak.Controls.Add(this.txtNPDelayedCloseHigh);
            this.grpNPLeak.Controls.Add(this.lblNPPressurePreserving);
            this.grpNPLeak.Controls.Add(this.txtNPPressurePreserving);
            this.grpNPLeak.Controls.Add(this.lblNPTestingTime);
            this.grpNPLeak.Controls.Add(this.txtNPTestingTime);
            this.grpNPLeak.Controls.Add(this.lblNPLeakTime);
            this.grpNPLeak.Controls.Add(this.txtNPLeakTime);
            this.grpNPLeak.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpNPLeak.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpNPLeak.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.grpNPLeak.Location = new System.Drawing.Point(6, 69);
            this.grpNPLeak.Name = "grpNPLeak";
            this.grpNPLeak.Size = new System.Drawing.Size(421, 151);
            this.grpNPLeak.TabIndex = 8;
            this.grpNPLeak.TabStop = false;
            this.grpNPLeak.Text = "负压测漏参数设置";
            // 
            // lblNPLeakRatePressHUnit
            // 
            this.lblNPLeakRatePressHUnit.AutoSize = true;
            this.lblNPLeakRatePressHUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNPLeakRatePressHUnit.Location = new System.Drawing.Point(168, 125);
            this.lblNPLeakRatePressHUnit.Name = "lblNPLeakRatePressHUnit";
            this.lblNPLeakRatePressHUnit.Size = new System.Drawing.Size(29, 17);
            this.lblNPLeakRatePressHUnit.TabIndex = 72;
            this.lblNPLeakRatePressHUnit.Text = "kPa";
            // 
            // lblNPLeakRatePressH
            // 
            this.lblNPLeakRatePressH.AutoEllipsis = true;
            this.lblNPLeakRatePressH.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNPLeakRatePressH.Location = new System.Drawing.Point(6, 123);
            this.lblNPLeakRatePressH.Name = "lblNPLeakRatePressH";
            this.lblNPLeakRatePressH.Size = new System.Drawing.Size(114, 17);
            this.lblNPLeakRatePressH.TabIndex = 70;
            this.lblNPLeakRatePressH.Text = "P10(检测气压上限)";
            // 
            // txtNPLeakRatePressH
            // 
            this.txtNPLeakRatePressH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtNPLeakRatePressH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNPLeakRatePressH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtNPLeakRatePressH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtNPLeakRatePressH.Location = new System.Drawing.Point(122, 120);
            this.txtNPLeakRatePressH.Max = 99999D;
            this.txtNPLeakRatePressH.Min = 0D;
            this.txtNPLeakRatePressH.Name = "txtNPLeakRatePressH";
            this.txtNPLeakRatePressH.Size = new System.Drawing.Size(45, 23);
            this.txtNPLeakRatePressH.TabIndex = 71;
            this.txtNPLeakRatePressH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtNPLeakRatePressH.TextEncode")));
            this.txtNPLeakRatePressH.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblNPLeakRatePressLUnit
            // 
            this.lblNPLeakRatePressLUnit.AutoSize = true;
            this.lblNPLeakRatePressLUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNPLeakRatePressLUnit.Location = new System.Drawing.Point(389, 95);
            this.lblNPLeakRatePressLUnit.Name = "lblNPLeakRatePressLUnit";
            this.lblNPLeakRatePressLUnit.Size = new System.Drawing.Size(29, 17);
            this.lblNPLeakRatePressLUnit.TabIndex = 69;
            this.lblNPLeakRatePressLUnit.Text = "kPa";
            // 
            // lblNPLeakRatePressL
            // 
            this.lblNPLeakRatePressL.AutoEllipsis = true;
            this.lblNPLeakRatePressL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNPLeakRatePressL.Location = new System.Drawing.Point(226, 95);
            this.lblNPLeakRatePressL.Name = "lblNPLeakRatePressL";
            this.lblNPLeakRatePressL.Size = new System.Drawing.Size(114, 17);
            this.lblNPLeakRatePressL.TabIndex = 67;
            this.lblNPLeakRatePressL.Text = "P9(检测气压下限)";
            // 
            // txtNPLeakRatePressL
            // 
            this.txtNPLeakRatePressL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtNPLeakRatePressL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNPLeakRatePressL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtNPLeakRatePressL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtNPLeakRatePressL.Location = new System.Drawing.Point(339, 89);
            this.txtNPLeakRatePressL.Max = 99999D;
            this.txtNPLeakRatePressL.Min = 0D;
            this.txtNPLeakRatePressL.Name = "txtNPLeakRatePressL";
            this.txtNPLeakRatePressL.Size = new System.Drawing.Size(45, 23);
            this.txtNPLeakRatePressL.TabIndex = 68;
            this.txtNPLeakRatePressL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtNPLeakRatePressL.TextEncode")));
            this.txtNPLeakRatePressL.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // txtNPLeakValue
            // 
            this.txtNPLeakValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtNPLeakValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNPLeakValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtNPLeakValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtNPLeakValue.Location = new System.Drawing.Point(122, 21);
            this.txtNPLeakValue.Max = 99999D;
            this.txtNPLeakValue.MaxLength = 9;
            this.txtNPLeakValue.Min = 1D;
            this.txtNPLeakValue.Name = "txtNPLeakValue";
            this.txtNPLeakValue.Size = new System.Drawing.Size(45, 23);
            this.txtNPLeakValue.TabIndex = 3;
            this.txtNPLeakValue.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtNPLeakValue.TextEncode")));
            this.txtNPLeakValue.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            // 
            // lblNPLeakValue
            // 
            this.lblNPLeakValue.AutoEllipsis = true;
            this.lblNPLeakValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNPLeakValue.Location = new System.Drawing.Point(6, 26);
            this.lblNPLeakValue.Name = "lblNPLeakValue";
            this.lblNPLeakValue.Size = new System.Drawing.Size(114, 17);
            this.lblNPLeakValue.TabIndex = 61;
            this.lblNPLeakValue.Text = "ΔP(判定压力)";
            // 
            // lblNPLeakValueUnit
            // 
            this.lblNPLeakValueUnit.AutoSize = true;
            this.lblNPLeakValueUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblNPLeakValueUnit.Location = new System.Drawing.Point(168, 26);
            this.lblNPLeakValueUnit.Name = "lblNPLeakValueUnit";
            this.lblNPLeakValueUnit.Size = new System.Drawing.Size(56, 17);
            this.lblNPLeakValueUnit.TabIndex = 63;
            this.lblNPLeakValueUnit.Text = "kPa/Min";
            // 
            // lblNPPressurePreservingUnit
            // 
            this.lblNPPressurePreservingUnit.AutoSize = true;
            this.lblNPPressurePreservingUnit.Location = new System.Drawing.Point(390, 60);
            this.lblNPPressurePreservingUnit.Name = "lblNPPressurePreservingUnit";
            this.lblNPPressurePreservingUnit.Size = new System.Drawing.Size(14, 17);
            this.lblNPPressurePreservingUnit.TabIndex = 16;
            this.lblNPPressurePreservingUnit.Text = "s";
            // 
            // lblNPLeakTimeUnit
            // 
            this.lblNPLeakTimeUnit.AutoSize = true;
            this.lblNPLeakTimeUnit.Location = new System.Drawing.Point(390, 26);
            this.lblNPLeakTimeUnit.Name = "lblNPLeakTimeUnit";
            this.lblNPLeakTimeUnit.Size = new System.Drawing.Size(14, 17);
            this.lblNPLeakTimeUnit.TabIndex = 15;
            this.lblNPLeakTimeUnit.Text = "s";
            // 
            // lblNPTestingTimeUnit
            // 
            this.lblNPTestingTimeUnit.AutoSize = true;
            this.lblNPTestingTimeUnit.Location = new System.Drawing.Point(168, 93);
            this.lblNPTestingTimeUnit.Name = "lblNPTestingTimeUnit";
            this.lblNPTestingTimeUnit.Size = new System.Drawing.Size(14, 17);
            this.lblNPTestingTimeUnit.TabIndex = 14;
            this.lblNPTestingTimeUnit.Text = "s";
            // 
            // lblNPDelayedCloseHighUnit
            // 
            this.lblNPDelayedCloseHighUnit.AutoSize = true;
            this.lblNPDelayedCloseHighUnit.Location = new System.Drawing.Point(170, 59);
            this.lblNPDelayedCloseHighUnit.Name = "lblNPDelayedCloseHighUnit";
            this.lblNPDelayedCloseHighUnit.Size = new System.Drawing.Size(14, 17);
            this.lblNPDelayedCloseHighUnit.TabIndex = 13;
            this.lblNPDelayedCloseHighUnit.Text = "s";
            // 
            // lblNPDelayedCloseHigh
            // 
            this.lblNPDelayedCloseHigh.AutoEllipsis = true;
            this.lblNPDelayedCloseHigh.Location = new System.Drawing.Point(6, 59);
            this.lblNPDelayedCloseHigh.Name = "lblNPDelayedCloseHigh";
            this.lblNPDelayedCloseHigh.Size = new System.Drawing.Size(114, 17);
            this.lblNPDelayedCloseHigh.TabIndex = 9;
            this.lblNPDelayedCloseHigh.Text = "T3(延时关闭高真空)";
            // 
            // txtNPDelayedCloseHigh
            // 
            this.txtNPDelayedCloseHigh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtNPDelayedCloseHigh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNPDelayedCloseHigh.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtNPDelayedCloseHigh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtNPDelayedCloseHigh.Location = new System.Drawing.Point(122, 56);
            this.txtNPDelayedCloseHigh.Max = 999999D;
            this.txtNPDelayedCloseHigh.MaxLength = 9;
            this.txtNPDelayedCloseHigh.Min = 1D;
            this.txtNPDelayedCloseHigh.Name = "txtNPDelayedCloseHigh";
            this.txtNPDelayedCloseHigh.Size = new System.Drawing.Size(45, 23);
            this.txtNPDelayedCloseHigh.TabIndex = 5;
            this.txtNPDelayedCloseHigh.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtNPDelayedCloseHigh.TextEncode")));
            this.txtNPDelayedCloseHigh.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegtiveInteger;
            // 
            // lblNPPressurePreserving
            // 
            this.lblNPPressurePreserving.AutoEllipsis = true;
            this.lblNPPressurePreserving.Location = new System.Drawing.Point(226, 59);
            this.lblNPPressurePreserving.Name = "lblNPPressurePreserving";
            this.lblNPPressurePreserving.Size = new System.Drawing.Size(114, 17);
            this.lblNPPressurePreserving.TabIndex = 7;
            this.lblNPPressurePreserving.Text = "T4(保压时间)";
            // 
            // txtNPPressurePreserving
            // 
            this.txtNPPressurePreserving.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtNPPressurePreserving.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNPPressurePreserving.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtNPPressurePreserving.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtNPPressurePreserving.Location = new System.Drawing.Point(339, 55);
            this.txtNPPressurePreserving.Max = 999999D;
            this.txtNPPressurePreserving.MaxLength = 9;
            this.txtNPPressurePreserving.Min = 1D;
            this.txtNPPressurePreserving.Name = "txtNPPressurePreserving";
            this.txtNPPressurePreserving.Size = new System.Drawing.Size(45, 23);
            this.txtNPPressurePreserving.TabIndex = 6;
            this.txtNPPressurePreserving.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtNPPressurePreserving.TextEncode")));
            this.txtNPPressurePreserving.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegtiveInteger;
            // 
            // lblNPTestingTime
            // 
            this.lblNPTestingTime.AutoEllipsis = true;
            this.lblNPTestingTime.Location = new System.Drawing.Point(6, 93);
            this.lblNPTestingTime.Name = "lblNPTestingTime";
            this.lblNPTestingTime.Size = new System.Drawing.Size(114, 17);
            this.lblNPTestingTime.TabIndex = 5;
            this.lblNPTestingTime.Text = "T5(检测时间)";
            // 
            // txtNPTestingTime
            // 
            this.txtNPTestingTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtNPTestingTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNPTestingTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtNPTestingTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtNPTestingTime.Location = new System.Drawing.Point(122, 88);
            this.txtNPTestingTime.Max = 999999D;
            this.txtNPTestingTime.MaxLength = 9;
            this.txtNPTestingTime.Min = 1D;
            this.txtNPTestingTime.Name = "txtNPTestingTime";
            this.txtNPTestingTime.Size = new System.Drawing.Size(45, 23);
            this.txtNPTestingTime.TabIndex = 7;
            this.txtNPTestingTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtNPTestingTime.TextEncode")));
            this.txtNPTestingTime.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegtiveInteger;
            // 
            // lblNPLeakTime
            // 
            this.lblNPLeakTime.AutoEllipsis = true;
            this.lblNPLeakTime.Location = new System.Drawing.Point(226, 26);
            this.lblNPLeakTime.Name = "lblNPLeakTime";
            this.lblNPLeakTime.Size = new System.Drawing.Size(114, 17);
            this.lblNPLeakTime.TabIndex = 1;
            this.lblNPLeakTime.Text = "T0(抽真空时间)";
            // 
            // txtNPLeakTime
            // 
            this.txtNPLeakTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtNPLeakTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNPLeakTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtNPLeakTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtNPLeakTime.Location = new System.Drawing.Point(339, 20);
            this.txtNPLeakTime.Max = 999999D;
            this.txtNPLeakTime.MaxLength = 9;
            this.txtNPLeakTime.Min = 1D;
            this.txtNPLeakTime.Name = "txtNPLeakTime";
            this.txtNPLeakTime.Size = new System.Drawing.Size(45, 23);
            this.txtNPLeakTime.TabIndex = 4;
            this.txtNPLeakTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtNPLeakTime.TextEncode")));
            this.txtNPLeakTime.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegtiveInteger;
            // 
            // grpNPPlugging
            // 
            this.grpNPPlugging.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpNPPlugging.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpNPPlugging.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpNPPlugging.Controls.Add(this.lblNPHighTimeUnit);
            this.grpNPPlugging.Controls.Add(this.lblNPPluggingValueUnit);
            this.grpNPPlugging.Controls.Add(this.lblNPPluggingValue);
            this.grpNPPlugging.Controls.Add(this.txtNPPluggingValue);
            this.grpNPPlugging.Controls.Add(this.lblNPHighTime);
            this.grpNPPlugging.Controls.Add(this.txtNPHighTime);
            this.grpNPPlugging.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpNPPlugging.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpNPPlugging.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.grpNPPlugging.Location = new System.Drawing.Point(6, 11);
            this.grpNPPlugging.Name = "grpNPPlugging";
            this.grpNPPlugging.Size = new System.Drawing.Size(421, 52);
            this.grpNPPlugging.TabIndex = 7;
            this.grpNPPlugging.TabStop = false;
            this.grpNPPlugging.Text = "负压测堵参数设置";
            // 
            // lblNPHighTimeUnit
            // 
            this.lblNPHighTimeUnit.AutoSize = true;
            this.lblNPHighTimeUnit.Location = new System.Drawing.Point(390, 24);
            this.lblNPHighTimeUnit.Name = "lblNPHighTimeUnit";
            this.lblNPHighTimeUnit.Size = new System.Drawing.Size(14, 17);
            this.lblNPHighTimeUnit.TabIndex = 5;
            this.lblNPHighTimeUnit.Text = "s";
            // 
            // lblNPPluggingValueUnit
            // 
            this.lblNPPluggingValueUnit.AutoSize = true;
            this.lblNPPluggingValueUnit.Location = new System.Drawing.Point(168, 22);
            this.lblNPPluggingValueUnit.Name = "lblNPPluggingValueUnit";
            this.lblNPPluggingValueUnit.Size = new System.Drawing.Size(31, 17);
            this.lblNPPluggingValueUnit.TabIndex = 4;
            this.lblNPPluggingValueUnit.Text = "Kpa";
            // 
            // lblNPPluggingValue
            // 
            this.lblNPPluggingValue.AutoEllipsis = true;
            this.lblNPPluggingValue.Location = new System.Drawing.Point(6, 22);
            this.lblNPPluggingValue.Name = "lblNPPluggingValue";
            this.lblNPPluggingValue.Size = new System.Drawing.Size(114, 17);
            this.lblNPPluggingValue.TabIndex = 3;
            this.lblNPPluggingValue.Text = "P0(判断压力)";
            // 
            // txtNPPluggingValue
            // 
            this.txtNPPluggingValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtNPPluggingValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNPPluggingValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtNPPluggingValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtNPPluggingValue.Location = new System.Drawing.Point(120, 19);
            this.txtNPPluggingValue.Max = 99999D;
            this.txtNPPluggingValue.MaxLength = 9;
            this.txtNPPluggingValue.Min = 1D;
            this.txtNPPluggingValue.Name = "txtNPPluggingValue";
            this.txtNPPluggingValue.Size = new System.Drawing.Size(45, 23);
            this.txtNPPluggingValue.TabIndex = 1;
            this.txtNPPluggingValue.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtNPPluggingValue.TextEncode")));
            this.txtNPPluggingValue.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;
            // 
            // lblNPHighTime
            // 
            this.lblNPHighTime.AutoEllipsis = true;
            this.lblNPHighTime.Location = new System.Drawing.Point(226, 24);
            this.lblNPHighTime.Name = "lblNPHighTime";
            this.lblNPHighTime.Size = new System.Drawing.Size(114, 17);
            this.lblNPHighTime.TabIndex = 1;
            this.lblNPHighTime.Text = "T1(打开高真空时间)";
            // 
            // txtNPHighTime
            // 
            this.txtNPHighTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtNPHighTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtNPHighTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtNPHighTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtNPHighTime.Location = new System.Drawing.Point(339, 20);
            this.txtNPHighTime.Max = 999999D;
            this.txtNPHighTime.MaxLength = 9;
            this.txtNPHighTime.Min = 1D;
            this.txtNPHighTime.Name = "txtNPHighTime";
            this.txtNPHighTime.Size = new System.Drawing.Size(45, 23);
            this.txtNPHighTime.TabIndex = 2;
            this.txtNPHighTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtNPHighTime.TextEncode")));
            this.txtNPHighTime.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegtiveInteger;
            // 
            // grbPressTestTime
            // 
            this.grbPressTestTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grbPressTestTime.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grbPressTestTime.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grbPressTestTime.Controls.Add(this.lblPressOpenUnit);
            this.grbPressTestTime.Controls.Add(this.lblPressPressUnit);
            this.grbPressTestTime.Controls.Add(this.lblPressPress);
            this.grbPressTestTime.Controls.Add(this.txtPressPress);
            this.grbPressTestTime.Controls.Add(this.lblPressOpen);
            this.grbPressTestTime.Controls.Add(this.txtPressOpen);
            this.grbPressTestTime.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grbPressTestTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grbPressTestTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.grbPressTestTime.Location = new System.Drawing.Point(6, 311);
            this.grbPressTestTime.Name = "grbPressTestTime";
            this.grbPressTestTime.Size = new System.Drawing.Size(421, 54);
            this.grbPressTestTime.TabIndex = 11;
            this.grbPressTestTime.TabStop = false;
            this.grbPressTestTime.Text = "压床动作后等待验证时间设置";
            // 
            // lblPressOpenUnit
            // 
            this.lblPressOpenUnit.AutoSize = true;
            this.lblPressOpenUnit.Location = new System.Drawing.Point(390, 23);
            this.lblPressOpenUnit.Name = "lblPressOpenUnit";
            this.lblPressOpenUnit.Size = new System.Drawing.Size(14, 17);
            this.lblPressOpenUnit.TabIndex = 5;
            this.lblPressOpenUnit.Text = "s";
            // 
            // lblPressPressUnit
            // 
            this.lblPressPressUnit.AutoSize = true;
            this.lblPressPressUnit.Location = new System.Drawing.Point(168, 23);
            this.lblPressPressUnit.Name = "lblPressPressUnit";
            this.lblPressPressUnit.Size = new System.Drawing.Size(14, 17);
            this.lblPressPressUnit.TabIndex = 4;
            this.lblPressPressUnit.Text = "s";
            // 
            // lblPressPress
            // 
            this.lblPressPress.AutoEllipsis = true;
            this.lblPressPress.Location = new System.Drawing.Point(6, 22);
            this.lblPressPress.Name = "lblPressPress";
            this.lblPressPress.Size = new System.Drawing.Size(114, 17);
            this.lblPressPress.TabIndex = 3;
            this.lblPressPress.Text = "压床压合：";
            // 
            // txtPressPress
            // 
            this.txtPressPress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPressPress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPressPress.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPressPress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPressPress.Location = new System.Drawing.Point(122, 20);
            this.txtPressPress.Max = 99999D;
            this.txtPressPress.MaxLength = 9;
            this.txtPressPress.Min = 1D;
            this.txtPressPress.Name = "txtPressPress";
            this.txtPressPress.Size = new System.Drawing.Size(45, 23);
            this.txtPressPress.TabIndex = 1;
            this.txtPressPress.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPressPress.TextEncode")));
            this.txtPressPress.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegtiveInteger;
            // 
            // lblPressOpen
            // 
            this.lblPressOpen.AutoEllipsis = true;
            this.lblPressOpen.Location = new System.Drawing.Point(226, 23);
            this.lblPressOpen.Name = "lblPressOpen";
            this.lblPressOpen.Size = new System.Drawing.Size(114, 17);
            this.lblPressOpen.TabIndex = 1;
            this.lblPressOpen.Text = "压床张开：";
            // 
            // txtPressOpen
            // 
            this.txtPressOpen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPressOpen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPressOpen.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPressOpen.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPressOpen.Location = new System.Drawing.Point(339, 20);
            this.txtPressOpen.Max = 999999D;
            this.txtPressOpen.MaxLength = 9;
            this.txtPressOpen.Min = 1D;
            this.txtPressOpen.Name = "txtPressOpen";
            this.txtPressOpen.Size = new System.Drawing.Size(45, 23);
            this.txtPressOpen.TabIndex = 2;
            this.txtPressOpen.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPressOpen.TextEncode")));
            this.txtPressOpen.TextInputType = CommonCtrl.LimitTextBox.InputType.NonNegtiveInteger;
            // 
            // AutoLineConfigNegativePressCali
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(433, 560);
            this.Controls.Add(this.grbPressTestTime);
            this.Controls.Add(this.grbNPOther);
            this.Controls.Add(this.grpNPLowVacuum);
            this.Controls.Add(this.grpNPLeak);
            this.Controls.Add(this.grpNPPlugging);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigNegativePressCali";
            this.Text = "AutoLineConfigNegativePressCali";
            this.grbNPOther.ResumeLayout(false);
            this.grbNPOther.PerformLayout();
            this.grpNPLowVacuum.ResumeLayout(false);
            this.grpNPLowVacuum.PerformLayout();
            this.grpNPLeak.ResumeLayout(false);
            this.grpNPLeak.PerformLayout();
            this.grpNPPlugging.ResumeLayout(false);
            this.grpNPPlugging.PerformLayout();
            this.grbPressTestTime.ResumeLayout(false);
            this.grbPressTestTime.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBoxExBorder grbNPOther;
        private System.Windows.Forms.Button btnNPSavePath;
        private System.Windows.Forms.Label lblNPSavePath;
        private System.Windows.Forms.TextBox txtNPSavePath;
        private GroupBoxExBorder grpNPLowVacuum;
        private System.Windows.Forms.Label lblNPLowTimeUnit;
        private System.Windows.Forms.Label lblNPLowLowerUnit;
        private System.Windows.Forms.Label lblNPLowUpperUnit;
        private System.Windows.Forms.Label lblNPLowLower;
        private LimitTextBox txtNPLowLower;
        private System.Windows.Forms.Label lblNPLowUpper;
        private LimitTextBox txtNPLowUpper;
        private System.Windows.Forms.Label lblNPLowTime;
        private LimitTextBox txtNPLowTime;
        private GroupBoxExBorder grpNPLeak;
        private LimitTextBox txtNPLeakValue;
        private System.Windows.Forms.Label lblNPLeakValue;
        private System.Windows.Forms.Label lblNPLeakValueUnit;
        private System.Windows.Forms.Label lblNPPressurePreservingUnit;
        private System.Windows.Forms.Label lblNPLeakTimeUnit;
        private System.Windows.Forms.Label lblNPTestingTimeUnit;
        private System.Windows.Forms.Label lblNPDelayedCloseHighUnit;
        private System.Windows.Forms.Label lblNPDelayedCloseHigh;
        private LimitTextBox txtNPDelayedCloseHigh;
        private System.Windows.Forms.Label lblNPPressurePreserving;
        private LimitTextBox txtNPPressurePreserving;
        private System.Windows.Forms.Label lblNPTestingTime;
        private LimitTextBox txtNPTestingTime;
        private System.Windows.Forms.Label lblNPLeakTime;
        private LimitTextBox txtNPLeakTime;
        private GroupBoxExBorder grpNPPlugging;
        private System.Windows.Forms.Label lblNPHighTimeUnit;
        private System.Windows.Forms.Label lblNPPluggingValueUnit;
        private System.Windows.Forms.Label lblNPPluggingValue;
        private LimitTextBox txtNPPluggingValue;
        private System.Windows.Forms.Label lblNPHighTime;
        private LimitTextBox txtNPHighTime;
        private GroupBoxExBorder grbPressTestTime;
        private System.Windows.Forms.Label lblPressOpenUnit;
        private System.Windows.Forms.Label lblPressPressUnit;
        private System.Windows.Forms.Label lblPressPress;
        private LimitTextBox txtPressPress;
        private System.Windows.Forms.Label lblPressOpen;
        private LimitTextBox txtPressOpen;
        private LimitTextBox txtNPFrockIP;
        private System.Windows.Forms.Label lblNPFrockIP;
        private System.Windows.Forms.Label lblNPLeakRatePressLUnit;
        private System.Windows.Forms.Label lblNPLeakRatePressL;
        private LimitTextBox txtNPLeakRatePressL;
        private System.Windows.Forms.Label lblNPLeakRatePressHUnit;
        private System.Windows.Forms.Label lblNPLeakRatePressH;
        private LimitTextBox txtNPLeakRatePressH;
        private System.Windows.Forms.ToolTip toolTipNegativePressCali;
        private System.Windows.Forms.Label lblNPFrockProt;
        private LimitTextBox txtNPFrockProt;
    }
}
