namespace BTS.MenuBarView.Config
{
    partial class ConfigStep4
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigStep4));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnByteCodePath = new System.Windows.Forms.Button();
            this.txtByteCodePath = new System.Windows.Forms.TextBox();
            this.lblByteCodePath = new DevComponents.DotNetBar.LabelX();
            this.lblByteCodePathTip = new DevComponents.DotNetBar.LabelX();
            this.panelMiriza = new BTSDALib.PanelEx();
            this.lblVoltLDelayPrtTime = new DevComponents.DotNetBar.LabelX();
            this.lblVoltLDelayPrtTimeUnit = new DevComponents.DotNetBar.LabelX();
            this.txtVoltLDelayPrtTime = new CommonCtrl.LimitTextBox();
            this.lblCurrHDelayPrtTime = new DevComponents.DotNetBar.LabelX();
            this.lblCurrHDelayPrtTimeUnit = new DevComponents.DotNetBar.LabelX();
            this.txtCurrHDelayPrtTime = new CommonCtrl.LimitTextBox();
            this.lblChgDchgStartVoltRate = new DevComponents.DotNetBar.LabelX();
            this.lblChgDchgStartVoltRateUnit = new DevComponents.DotNetBar.LabelX();
            this.txtChgDchgStartVoltRate = new CommonCtrl.LimitTextBox();
            this.cbSplitCCCV = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxCheckWhenSaveStep = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStepHideCtrlStepID = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.btnStepPTN = new System.Windows.Forms.Button();
            this.txtStepPTN = new System.Windows.Forms.TextBox();
            this.lblStepPTN = new DevComponents.DotNetBar.LabelX();
            this.checkBoxStepPTN = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStepShowLastStep = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.checkBoxStepLoadTelletiaPrtInSingleStep = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelMiriza.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnByteCodePath
            // 
            this.btnByteCodePath.Location = new System.Drawing.Point(441, 167);
            this.btnByteCodePath.Name = "btnByteCodePath";
            this.btnByteCodePath.Size = new System.Drawing.Size(32, 23);
            this.btnByteCodePath.TabIndex = 138;
            this.btnByteCodePath.Text = "...";
            this.btnByteCodePath.UseVisualStyleBackColor = true;
            this.btnByteCodePath.Click += new System.EventHandler(this.btnByteCodePath_Click);
            // 
            // txtByteCodePath
            // 
            this.txtByteCodePath.Location = new System.Drawing.Point(162, 168);
            this.txtByteCodePath.Name = "txtByteCodePath";
            this.txtByteCodePath.ReadOnly = true;
            this.txtByteCodePath.Size = new System.Drawing.Size(279, 21);
            this.txtByteCodePath.TabIndex = 137;
            this.txtByteCodePath.Click += new System.EventHandler(this.ConfigStep4_Click);
            // 
            // lblByteCodePath
            // 
            this.lblByteCodePath.AutoSize = true;
            this.lblByteCodePath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblByteCodePath.Location = new System.Drawing.Point(30, 173);
            this.lblByteCodePath.Name = "lblByteCodePath";
            this.lblByteCodePath.Size = new System.Drawing.Size(81, 18);
            this.lblByteCodePath.TabIndex = 136;
            this.lblByteCodePath.Text = "ByteCode路径";
            this.lblByteCodePath.Click += new System.EventHandler(this.ConfigStep4_Click);
            // 
            // lblByteCodePathTip
            // 
            this.lblByteCodePathTip.AutoSize = true;
            this.lblByteCodePathTip.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblByteCodePathTip.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.lblByteCodePathTip.Location = new System.Drawing.Point(45, 194);
            this.lblByteCodePathTip.Name = "lblByteCodePathTip";
            this.lblByteCodePathTip.Size = new System.Drawing.Size(210, 18);
            this.lblByteCodePathTip.TabIndex = 139;
            this.lblByteCodePathTip.Text = "兼容7.6.0版本编辑的表达式工步文件";
            this.lblByteCodePathTip.Click += new System.EventHandler(this.ConfigStep4_Click);
            // 
            // panelMiriza
            // 
            this.panelMiriza.Controls.Add(this.lblVoltLDelayPrtTime);
            this.panelMiriza.Controls.Add(this.lblVoltLDelayPrtTimeUnit);
            this.panelMiriza.Controls.Add(this.txtVoltLDelayPrtTime);
            this.panelMiriza.Controls.Add(this.lblCurrHDelayPrtTime);
            this.panelMiriza.Controls.Add(this.lblCurrHDelayPrtTimeUnit);
            this.panelMiriza.Controls.Add(this.txtCurrHDelayPrtTime);
            this.panelMiriza.Controls.Add(this.lblChgDchgStartVoltRate);
            this.panelMiriza.Controls.Add(this.lblChgDchgStartVoltRateUnit);
            this.panelMiriza.Controls.Add(this.txtChgDchgStartVoltRate);
            this.panelMiriza.ListPosDcir = ((System.Collections.Generic.List<int>)(resources.GetObject("panelMiriza.ListPosDcir")));
            this.panelMiriza.ListPosError = ((System.Collections.Generic.List<int>)(resources.GetObject("panelMiriza.ListPosError")));
            this.panelMiriza.ListPosRecord = ((System.Collections.Generic.List<int>)(resources.GetObject("panelMiriza.ListPosRecord")));
            this.panelMiriza.ListPosTip = ((System.Collections.Generic.List<int>)(resources.GetObject("panelMiriza.ListPosTip")));
            this.panelMiriza.ListPosWarning = ((System.Collections.Generic.List<int>)(resources.GetObject("panelMiriza.ListPosWarning")));
            this.panelMiriza.Location = new System.Drawing.Point(30, 219);
            this.panelMiriza.Name = "panelMiriza";
            this.panelMiriza.PosThis = -1;
            this.panelMiriza.Size = new System.Drawing.Size(501, 82);
            this.panelMiriza.TabIndex = 135;
            this.panelMiriza.Click += new System.EventHandler(this.ConfigStep4_Click);
            // 
            // lblVoltLDelayPrtTime
            // 
            this.lblVoltLDelayPrtTime.AutoSize = true;
            this.lblVoltLDelayPrtTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVoltLDelayPrtTime.Location = new System.Drawing.Point(12, 59);
            this.lblVoltLDelayPrtTime.Name = "lblVoltLDelayPrtTime";
            this.lblVoltLDelayPrtTime.Size = new System.Drawing.Size(204, 18);
            this.lblVoltLDelayPrtTime.TabIndex = 138;
            this.lblVoltLDelayPrtTime.Text = "工步起始电压下限和超差延时保护：";
            this.lblVoltLDelayPrtTime.Click += new System.EventHandler(this.ConfigStep4_Click);
            // 
            // lblVoltLDelayPrtTimeUnit
            // 
            this.lblVoltLDelayPrtTimeUnit.AutoSize = true;
            this.lblVoltLDelayPrtTimeUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVoltLDelayPrtTimeUnit.Location = new System.Drawing.Point(425, 59);
            this.lblVoltLDelayPrtTimeUnit.Name = "lblVoltLDelayPrtTimeUnit";
            this.lblVoltLDelayPrtTimeUnit.Size = new System.Drawing.Size(13, 16);
            this.lblVoltLDelayPrtTimeUnit.TabIndex = 140;
            this.lblVoltLDelayPrtTimeUnit.Text = "s";
            this.lblVoltLDelayPrtTimeUnit.Click += new System.EventHandler(this.ConfigStep4_Click);
            // 
            // txtVoltLDelayPrtTime
            // 
            this.txtVoltLDelayPrtTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtVoltLDelayPrtTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtVoltLDelayPrtTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtVoltLDelayPrtTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtVoltLDelayPrtTime.Location = new System.Drawing.Point(338, 56);
            this.txtVoltLDelayPrtTime.MaxLength = 6;
            this.txtVoltLDelayPrtTime.Name = "txtVoltLDelayPrtTime";
            this.txtVoltLDelayPrtTime.Size = new System.Drawing.Size(81, 23);
            this.txtVoltLDelayPrtTime.TabIndex = 139;
            this.txtVoltLDelayPrtTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtVoltLDelayPrtTime.TextEncode")));
            this.txtVoltLDelayPrtTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.txtVoltLDelayPrtTime.Click += new System.EventHandler(this.ConfigStep4_Click);
            // 
            // lblCurrHDelayPrtTime
            // 
            this.lblCurrHDelayPrtTime.AutoSize = true;
            this.lblCurrHDelayPrtTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCurrHDelayPrtTime.Location = new System.Drawing.Point(12, 33);
            this.lblCurrHDelayPrtTime.Name = "lblCurrHDelayPrtTime";
            this.lblCurrHDelayPrtTime.Size = new System.Drawing.Size(167, 18);
            this.lblCurrHDelayPrtTime.TabIndex = 135;
            this.lblCurrHDelayPrtTime.Text = "工步起始电流上限延迟保护：";
            this.lblCurrHDelayPrtTime.Click += new System.EventHandler(this.ConfigStep4_Click);
            // 
            // lblCurrHDelayPrtTimeUnit
            // 
            this.lblCurrHDelayPrtTimeUnit.AutoSize = true;
            this.lblCurrHDelayPrtTimeUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCurrHDelayPrtTimeUnit.Location = new System.Drawing.Point(425, 33);
            this.lblCurrHDelayPrtTimeUnit.Name = "lblCurrHDelayPrtTimeUnit";
            this.lblCurrHDelayPrtTimeUnit.Size = new System.Drawing.Size(13, 16);
            this.lblCurrHDelayPrtTimeUnit.TabIndex = 137;
            this.lblCurrHDelayPrtTimeUnit.Text = "s";
            this.lblCurrHDelayPrtTimeUnit.Click += new System.EventHandler(this.ConfigStep4_Click);
            // 
            // txtCurrHDelayPrtTime
            // 
            this.txtCurrHDelayPrtTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCurrHDelayPrtTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCurrHDelayPrtTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCurrHDelayPrtTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCurrHDelayPrtTime.Location = new System.Drawing.Point(338, 30);
            this.txtCurrHDelayPrtTime.MaxLength = 6;
            this.txtCurrHDelayPrtTime.Name = "txtCurrHDelayPrtTime";
            this.txtCurrHDelayPrtTime.Size = new System.Drawing.Size(81, 23);
            this.txtCurrHDelayPrtTime.TabIndex = 136;
            this.txtCurrHDelayPrtTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCurrHDelayPrtTime.TextEncode")));
            this.txtCurrHDelayPrtTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.txtCurrHDelayPrtTime.Click += new System.EventHandler(this.ConfigStep4_Click);
            // 
            // lblChgDchgStartVoltRate
            // 
            this.lblChgDchgStartVoltRate.AutoSize = true;
            this.lblChgDchgStartVoltRate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblChgDchgStartVoltRate.Location = new System.Drawing.Point(12, 9);
            this.lblChgDchgStartVoltRate.Name = "lblChgDchgStartVoltRate";
            this.lblChgDchgStartVoltRate.Size = new System.Drawing.Size(179, 18);
            this.lblChgDchgStartVoltRate.TabIndex = 132;
            this.lblChgDchgStartVoltRate.Text = "充放电起始电压变化速率保护：";
            this.lblChgDchgStartVoltRate.Click += new System.EventHandler(this.ConfigStep4_Click);
            // 
            // lblChgDchgStartVoltRateUnit
            // 
            this.lblChgDchgStartVoltRateUnit.AutoSize = true;
            this.lblChgDchgStartVoltRateUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblChgDchgStartVoltRateUnit.Location = new System.Drawing.Point(425, 9);
            this.lblChgDchgStartVoltRateUnit.Name = "lblChgDchgStartVoltRateUnit";
            this.lblChgDchgStartVoltRateUnit.Size = new System.Drawing.Size(19, 16);
            this.lblChgDchgStartVoltRateUnit.TabIndex = 134;
            this.lblChgDchgStartVoltRateUnit.Text = "mV";
            this.lblChgDchgStartVoltRateUnit.Click += new System.EventHandler(this.ConfigStep4_Click);
            // 
            // txtChgDchgStartVoltRate
            // 
            this.txtChgDchgStartVoltRate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtChgDchgStartVoltRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChgDchgStartVoltRate.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtChgDchgStartVoltRate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtChgDchgStartVoltRate.Location = new System.Drawing.Point(338, 6);
            this.txtChgDchgStartVoltRate.MaxLength = 6;
            this.txtChgDchgStartVoltRate.Name = "txtChgDchgStartVoltRate";
            this.txtChgDchgStartVoltRate.Size = new System.Drawing.Size(81, 23);
            this.txtChgDchgStartVoltRate.TabIndex = 133;
            this.txtChgDchgStartVoltRate.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtChgDchgStartVoltRate.TextEncode")));
            this.txtChgDchgStartVoltRate.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.txtChgDchgStartVoltRate.Click += new System.EventHandler(this.ConfigStep4_Click);
            // 
            // cbSplitCCCV
            // 
            this.cbSplitCCCV.AutoSize = true;
            this.cbSplitCCCV.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbSplitCCCV.Location = new System.Drawing.Point(30, 4);
            this.cbSplitCCCV.Name = "cbSplitCCCV";
            this.cbSplitCCCV.Size = new System.Drawing.Size(125, 18);
            this.cbSplitCCCV.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbSplitCCCV.TabIndex = 148;
            this.cbSplitCCCV.Text = "拆分恒流恒压工步";
            this.cbSplitCCCV.Click += new System.EventHandler(this.ConfigStep4_Click);
            // 
            // checkBoxCheckWhenSaveStep
            // 
            this.checkBoxCheckWhenSaveStep.AutoSize = true;
            this.checkBoxCheckWhenSaveStep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxCheckWhenSaveStep.Location = new System.Drawing.Point(30, 92);
            this.checkBoxCheckWhenSaveStep.Name = "checkBoxCheckWhenSaveStep";
            this.checkBoxCheckWhenSaveStep.Size = new System.Drawing.Size(187, 18);
            this.checkBoxCheckWhenSaveStep.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxCheckWhenSaveStep.TabIndex = 147;
            this.checkBoxCheckWhenSaveStep.Text = "保存工步时是否检查工步参数";
            this.checkBoxCheckWhenSaveStep.Click += new System.EventHandler(this.ConfigStep4_Click);
            // 
            // checkBoxStepHideCtrlStepID
            // 
            this.checkBoxStepHideCtrlStepID.AutoSize = true;
            this.checkBoxStepHideCtrlStepID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepHideCtrlStepID.Location = new System.Drawing.Point(30, 48);
            this.checkBoxStepHideCtrlStepID.Name = "checkBoxStepHideCtrlStepID";
            this.checkBoxStepHideCtrlStepID.Size = new System.Drawing.Size(138, 18);
            this.checkBoxStepHideCtrlStepID.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStepHideCtrlStepID.TabIndex = 146;
            this.checkBoxStepHideCtrlStepID.Text = "控制工步隐藏工步号";
            this.checkBoxStepHideCtrlStepID.Click += new System.EventHandler(this.ConfigStep4_Click);
            // 
            // btnStepPTN
            // 
            this.btnStepPTN.Location = new System.Drawing.Point(441, 138);
            this.btnStepPTN.Name = "btnStepPTN";
            this.btnStepPTN.Size = new System.Drawing.Size(32, 23);
            this.btnStepPTN.TabIndex = 145;
            this.btnStepPTN.Text = "...";
            this.btnStepPTN.UseVisualStyleBackColor = true;
            this.btnStepPTN.Click += new System.EventHandler(this.btnStepPTN_Click);
            // 
            // txtStepPTN
            // 
            this.txtStepPTN.Location = new System.Drawing.Point(162, 139);
            this.txtStepPTN.Name = "txtStepPTN";
            this.txtStepPTN.ReadOnly = true;
            this.txtStepPTN.Size = new System.Drawing.Size(279, 21);
            this.txtStepPTN.TabIndex = 144;
            this.txtStepPTN.Click += new System.EventHandler(this.ConfigStep4_Click);
            // 
            // lblStepPTN
            // 
            this.lblStepPTN.AutoSize = true;
            this.lblStepPTN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStepPTN.Location = new System.Drawing.Point(30, 143);
            this.lblStepPTN.Name = "lblStepPTN";
            this.lblStepPTN.Size = new System.Drawing.Size(31, 16);
            this.lblStepPTN.TabIndex = 143;
            this.lblStepPTN.Text = "PTN:";
            this.lblStepPTN.Click += new System.EventHandler(this.ConfigStep4_Click);
            // 
            // checkBoxStepPTN
            // 
            this.checkBoxStepPTN.AutoSize = true;
            this.checkBoxStepPTN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepPTN.Location = new System.Drawing.Point(30, 114);
            this.checkBoxStepPTN.Name = "checkBoxStepPTN";
            this.checkBoxStepPTN.Size = new System.Drawing.Size(169, 18);
            this.checkBoxStepPTN.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStepPTN.TabIndex = 142;
            this.checkBoxStepPTN.Text = "工步管理允许修改PTN路径";
            this.checkBoxStepPTN.Click += new System.EventHandler(this.ConfigStep4_Click);
            // 
            // checkBoxStepShowLastStep
            // 
            this.checkBoxStepShowLastStep.AutoSize = true;
            this.checkBoxStepShowLastStep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepShowLastStep.Location = new System.Drawing.Point(30, 70);
            this.checkBoxStepShowLastStep.Name = "checkBoxStepShowLastStep";
            this.checkBoxStepShowLastStep.Size = new System.Drawing.Size(187, 18);
            this.checkBoxStepShowLastStep.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStepShowLastStep.TabIndex = 141;
            this.checkBoxStepShowLastStep.Text = "单点启动回显上一次测试工步";
            this.checkBoxStepShowLastStep.Click += new System.EventHandler(this.ConfigStep4_Click);
            // 
            // checkBoxStepLoadTelletiaPrtInSingleStep
            // 
            this.checkBoxStepLoadTelletiaPrtInSingleStep.AutoSize = true;
            this.checkBoxStepLoadTelletiaPrtInSingleStep.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxStepLoadTelletiaPrtInSingleStep.Location = new System.Drawing.Point(30, 26);
            this.checkBoxStepLoadTelletiaPrtInSingleStep.Name = "checkBoxStepLoadTelletiaPrtInSingleStep";
            this.checkBoxStepLoadTelletiaPrtInSingleStep.Size = new System.Drawing.Size(187, 18);
            this.checkBoxStepLoadTelletiaPrtInSingleStep.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxStepLoadTelletiaPrtInSingleStep.TabIndex = 140;
            this.checkBoxStepLoadTelletiaPrtInSingleStep.Text = "允许单工步编辑高级保护参数";
            this.checkBoxStepLoadTelletiaPrtInSingleStep.Click += new System.EventHandler(this.ConfigStep4_Click);
            // 
            // ConfigStep4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 309);
            this.Controls.Add(this.cbSplitCCCV);
            this.Controls.Add(this.checkBoxCheckWhenSaveStep);
            this.Controls.Add(this.checkBoxStepHideCtrlStepID);
            this.Controls.Add(this.btnStepPTN);
            this.Controls.Add(this.txtStepPTN);
            this.Controls.Add(this.lblStepPTN);
            this.Controls.Add(this.checkBoxStepPTN);
            this.Controls.Add(this.checkBoxStepShowLastStep);
            this.Controls.Add(this.checkBoxStepLoadTelletiaPrtInSingleStep);
            this.Controls.Add(this.lblByteCodePathTip);
            this.Controls.Add(this.btnByteCodePath);
            this.Controls.Add(this.txtByteCodePath);
            this.Controls.Add(this.lblByteCodePath);
            this.Controls.Add(this.panelMiriza);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ConfigStep4";
            this.Text = "ConfigStep4";
            this.Click += new System.EventHandler(this.ConfigStep4_Click);
            this.panelMiriza.ResumeLayout(false);
            this.panelMiriza.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private DevComponents.DotNetBar.LabelX lblChgDchgStartVoltRate;
        private CommonCtrl.LimitTextBox txtChgDchgStartVoltRate;
        private DevComponents.DotNetBar.LabelX lblChgDchgStartVoltRateUnit;
        private BTSDALib.PanelEx panelMiriza;
        private DevComponents.DotNetBar.LabelX lblVoltLDelayPrtTime;
        private DevComponents.DotNetBar.LabelX lblVoltLDelayPrtTimeUnit;
        private CommonCtrl.LimitTextBox txtVoltLDelayPrtTime;
        private DevComponents.DotNetBar.LabelX lblCurrHDelayPrtTime;
        private DevComponents.DotNetBar.LabelX lblCurrHDelayPrtTimeUnit;
        private CommonCtrl.LimitTextBox txtCurrHDelayPrtTime;
        private System.Windows.Forms.Button btnByteCodePath;
        private System.Windows.Forms.TextBox txtByteCodePath;
        private DevComponents.DotNetBar.LabelX lblByteCodePath;
        private DevComponents.DotNetBar.LabelX lblByteCodePathTip;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbSplitCCCV;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxCheckWhenSaveStep;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepHideCtrlStepID;
        private System.Windows.Forms.Button btnStepPTN;
        private System.Windows.Forms.TextBox txtStepPTN;
        private DevComponents.DotNetBar.LabelX lblStepPTN;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepPTN;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepShowLastStep;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxStepLoadTelletiaPrtInSingleStep;
    }
}
