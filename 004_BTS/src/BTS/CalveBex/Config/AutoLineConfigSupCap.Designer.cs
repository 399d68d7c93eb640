namespace BTS.MiniCell352.Config {
    partial class AutoLineConfigSupCap {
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigSupCap));
            this.groupSupCap = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblSupCapselect = new System.Windows.Forms.RadioButton();
            this.lblDCRselect = new System.Windows.Forms.RadioButton();
            this.textBoxEndCapV = new CommonCtrl.LimitTextBox();
            this.lblSupCapVEndValue = new System.Windows.Forms.Label();
            this.textBoxStepSupCap = new CommonCtrl.LimitTextBox();
            this.lblSupCapStepFrom = new System.Windows.Forms.Label();
            this.textBoxBattRemark = new CommonCtrl.LimitTextBox();
            this.lblSupBattremake = new System.Windows.Forms.Label();
            this.textBoxStartCapV = new CommonCtrl.LimitTextBox();
            this.lblSupCapVStartValue = new System.Windows.Forms.Label();
            this.textBoxCycleSupCap = new CommonCtrl.LimitTextBox();
            this.lblSupCapVCycleFrom = new System.Windows.Forms.Label();
            this.textBoxBattmode = new CommonCtrl.LimitTextBox();
            this.lblSupBattType = new System.Windows.Forms.Label();
            this.groupAddModel = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.comboBoxSelectMode = new System.Windows.Forms.ComboBox();
            this.lblSelectMode = new System.Windows.Forms.Label();
            this.limitTextBox1 = new CommonCtrl.LimitTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.limitTextBox4 = new CommonCtrl.LimitTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupSupCap.SuspendLayout();
            this.groupAddModel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupSupCap
            // 
            this.groupSupCap.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupSupCap.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupSupCap.Controls.Add(this.lblSupCapselect);
            this.groupSupCap.Controls.Add(this.lblDCRselect);
            this.groupSupCap.Controls.Add(this.textBoxEndCapV);
            this.groupSupCap.Controls.Add(this.lblSupCapVEndValue);
            this.groupSupCap.Controls.Add(this.textBoxStepSupCap);
            this.groupSupCap.Controls.Add(this.lblSupCapStepFrom);
            this.groupSupCap.Controls.Add(this.textBoxBattRemark);
            this.groupSupCap.Controls.Add(this.lblSupBattremake);
            this.groupSupCap.Controls.Add(this.textBoxStartCapV);
            this.groupSupCap.Controls.Add(this.lblSupCapVStartValue);
            this.groupSupCap.Controls.Add(this.textBoxCycleSupCap);
            this.groupSupCap.Controls.Add(this.lblSupCapVCycleFrom);
            this.groupSupCap.Controls.Add(this.textBoxBattmode);
            this.groupSupCap.Controls.Add(this.lblSupBattType);
            this.groupSupCap.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupSupCap.DrawTitleBox = false;
            this.groupSupCap.Location = new System.Drawing.Point(4, 28);
            this.groupSupCap.Name = "groupSupCap";
            this.groupSupCap.Size = new System.Drawing.Size(426, 264);
            this.groupSupCap.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupSupCap.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupSupCap.Style.BackColorGradientAngle = 90;
            this.groupSupCap.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupSupCap.Style.BorderBottomWidth = 1;
            this.groupSupCap.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupSupCap.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupSupCap.Style.BorderLeftWidth = 1;
            this.groupSupCap.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupSupCap.Style.BorderRightWidth = 1;
            this.groupSupCap.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupSupCap.Style.BorderTopWidth = 1;
            this.groupSupCap.Style.CornerDiameter = 4;
            this.groupSupCap.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupSupCap.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupSupCap.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupSupCap.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupSupCap.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupSupCap.TabIndex = 39;
            this.groupSupCap.Text = "计算电容值参数信息";
            // 
            // lblSupCapselect
            // 
            this.lblSupCapselect.AutoCheck = false;
            this.lblSupCapselect.AutoSize = true;
            this.lblSupCapselect.Checked = true;
            this.lblSupCapselect.Location = new System.Drawing.Point(15, 32);
            this.lblSupCapselect.Name = "lblSupCapselect";
            this.lblSupCapselect.Size = new System.Drawing.Size(119, 16);
            this.lblSupCapselect.TabIndex = 26;
            this.lblSupCapselect.TabStop = true;
            this.lblSupCapselect.Text = "启用超级电容测试";
            this.lblSupCapselect.UseVisualStyleBackColor = true;
            // 
            // lblDCRselect
            // 
            this.lblDCRselect.AutoSize = true;
            this.lblDCRselect.Location = new System.Drawing.Point(224, 32);
            this.lblDCRselect.Name = "lblDCRselect";
            this.lblDCRselect.Size = new System.Drawing.Size(89, 16);
            this.lblDCRselect.TabIndex = 25;
            this.lblDCRselect.TabStop = true;
            this.lblDCRselect.Text = "启用DCR测试";
            this.lblDCRselect.UseVisualStyleBackColor = true;
            this.lblDCRselect.Click += new System.EventHandler(this.lblDCRselect_Click);
            // 
            // textBoxEndCapV
            // 
            this.textBoxEndCapV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.textBoxEndCapV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxEndCapV.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBoxEndCapV.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.textBoxEndCapV.Location = new System.Drawing.Point(309, 187);
            this.textBoxEndCapV.Name = "textBoxEndCapV";
            this.textBoxEndCapV.Size = new System.Drawing.Size(92, 23);
            this.textBoxEndCapV.TabIndex = 24;
            this.textBoxEndCapV.TextEncode = ((System.Text.Encoding)(resources.GetObject("textBoxEndCapV.TextEncode")));
            this.textBoxEndCapV.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // lblSupCapVEndValue
            // 
            this.lblSupCapVEndValue.AutoEllipsis = true;
            this.lblSupCapVEndValue.Location = new System.Drawing.Point(213, 193);
            this.lblSupCapVEndValue.Name = "lblSupCapVEndValue";
            this.lblSupCapVEndValue.Size = new System.Drawing.Size(89, 12);
            this.lblSupCapVEndValue.TabIndex = 23;
            this.lblSupCapVEndValue.Text = "结束电压值(V):";
            // 
            // textBoxStepSupCap
            // 
            this.textBoxStepSupCap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.textBoxStepSupCap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxStepSupCap.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBoxStepSupCap.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.textBoxStepSupCap.Location = new System.Drawing.Point(309, 133);
            this.textBoxStepSupCap.Name = "textBoxStepSupCap";
            this.textBoxStepSupCap.Size = new System.Drawing.Size(92, 23);
            this.textBoxStepSupCap.TabIndex = 22;
            this.textBoxStepSupCap.TextEncode = ((System.Text.Encoding)(resources.GetObject("textBoxStepSupCap.TextEncode")));
            this.textBoxStepSupCap.TextInputType = CommonCtrl.LimitTextBox.InputType.HexNumber;
            // 
            // lblSupCapStepFrom
            // 
            this.lblSupCapStepFrom.AutoEllipsis = true;
            this.lblSupCapStepFrom.Location = new System.Drawing.Point(213, 139);
            this.lblSupCapStepFrom.Name = "lblSupCapStepFrom";
            this.lblSupCapStepFrom.Size = new System.Drawing.Size(89, 12);
            this.lblSupCapStepFrom.TabIndex = 21;
            this.lblSupCapStepFrom.Text = "指定工步号:";
            // 
            // textBoxBattRemark
            // 
            this.textBoxBattRemark.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.textBoxBattRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxBattRemark.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBoxBattRemark.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.textBoxBattRemark.Location = new System.Drawing.Point(309, 83);
            this.textBoxBattRemark.Name = "textBoxBattRemark";
            this.textBoxBattRemark.Size = new System.Drawing.Size(92, 23);
            this.textBoxBattRemark.TabIndex = 20;
            this.textBoxBattRemark.TextEncode = ((System.Text.Encoding)(resources.GetObject("textBoxBattRemark.TextEncode")));
            // 
            // lblSupBattremake
            // 
            this.lblSupBattremake.AutoEllipsis = true;
            this.lblSupBattremake.Location = new System.Drawing.Point(215, 89);
            this.lblSupBattremake.Name = "lblSupBattremake";
            this.lblSupBattremake.Size = new System.Drawing.Size(89, 12);
            this.lblSupBattremake.TabIndex = 19;
            this.lblSupBattremake.Text = "电芯备注:";
            // 
            // textBoxStartCapV
            // 
            this.textBoxStartCapV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.textBoxStartCapV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxStartCapV.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBoxStartCapV.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.textBoxStartCapV.Location = new System.Drawing.Point(106, 187);
            this.textBoxStartCapV.Name = "textBoxStartCapV";
            this.textBoxStartCapV.Size = new System.Drawing.Size(92, 23);
            this.textBoxStartCapV.TabIndex = 18;
            this.textBoxStartCapV.TextEncode = ((System.Text.Encoding)(resources.GetObject("textBoxStartCapV.TextEncode")));
            this.textBoxStartCapV.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // lblSupCapVStartValue
            // 
            this.lblSupCapVStartValue.AutoEllipsis = true;
            this.lblSupCapVStartValue.Location = new System.Drawing.Point(13, 193);
            this.lblSupCapVStartValue.Name = "lblSupCapVStartValue";
            this.lblSupCapVStartValue.Size = new System.Drawing.Size(89, 12);
            this.lblSupCapVStartValue.TabIndex = 17;
            this.lblSupCapVStartValue.Text = "起始电压值(V):";
            // 
            // textBoxCycleSupCap
            // 
            this.textBoxCycleSupCap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.textBoxCycleSupCap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxCycleSupCap.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBoxCycleSupCap.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.textBoxCycleSupCap.Location = new System.Drawing.Point(106, 133);
            this.textBoxCycleSupCap.Name = "textBoxCycleSupCap";
            this.textBoxCycleSupCap.Size = new System.Drawing.Size(92, 23);
            this.textBoxCycleSupCap.TabIndex = 16;
            this.textBoxCycleSupCap.TextEncode = ((System.Text.Encoding)(resources.GetObject("textBoxCycleSupCap.TextEncode")));
            this.textBoxCycleSupCap.TextInputType = CommonCtrl.LimitTextBox.InputType.IntNumber;
            // 
            // lblSupCapVCycleFrom
            // 
            this.lblSupCapVCycleFrom.AutoEllipsis = true;
            this.lblSupCapVCycleFrom.Location = new System.Drawing.Point(13, 139);
            this.lblSupCapVCycleFrom.Name = "lblSupCapVCycleFrom";
            this.lblSupCapVCycleFrom.Size = new System.Drawing.Size(89, 12);
            this.lblSupCapVCycleFrom.TabIndex = 15;
            this.lblSupCapVCycleFrom.Text = "指定循环号:";
            // 
            // textBoxBattmode
            // 
            this.textBoxBattmode.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.textBoxBattmode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxBattmode.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBoxBattmode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.textBoxBattmode.Location = new System.Drawing.Point(106, 83);
            this.textBoxBattmode.Name = "textBoxBattmode";
            this.textBoxBattmode.Size = new System.Drawing.Size(92, 23);
            this.textBoxBattmode.TabIndex = 13;
            this.textBoxBattmode.TextEncode = ((System.Text.Encoding)(resources.GetObject("textBoxBattmode.TextEncode")));
            // 
            // lblSupBattType
            // 
            this.lblSupBattType.AutoEllipsis = true;
            this.lblSupBattType.Location = new System.Drawing.Point(13, 86);
            this.lblSupBattType.Name = "lblSupBattType";
            this.lblSupBattType.Size = new System.Drawing.Size(89, 12);
            this.lblSupBattType.TabIndex = 12;
            this.lblSupBattType.Text = "电芯型号:";
            // 
            // groupAddModel
            // 
            this.groupAddModel.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupAddModel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupAddModel.Controls.Add(this.comboBoxSelectMode);
            this.groupAddModel.Controls.Add(this.lblSelectMode);
            this.groupAddModel.Controls.Add(this.limitTextBox1);
            this.groupAddModel.Controls.Add(this.label1);
            this.groupAddModel.Controls.Add(this.limitTextBox4);
            this.groupAddModel.Controls.Add(this.label4);
            this.groupAddModel.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupAddModel.DrawTitleBox = false;
            this.groupAddModel.Location = new System.Drawing.Point(4, 298);
            this.groupAddModel.Name = "groupAddModel";
            this.groupAddModel.Size = new System.Drawing.Size(426, 106);
            this.groupAddModel.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupAddModel.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupAddModel.Style.BackColorGradientAngle = 90;
            this.groupAddModel.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupAddModel.Style.BorderBottomWidth = 1;
            this.groupAddModel.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupAddModel.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupAddModel.Style.BorderLeftWidth = 1;
            this.groupAddModel.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupAddModel.Style.BorderRightWidth = 1;
            this.groupAddModel.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupAddModel.Style.BorderTopWidth = 1;
            this.groupAddModel.Style.CornerDiameter = 4;
            this.groupAddModel.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupAddModel.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupAddModel.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupAddModel.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupAddModel.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupAddModel.TabIndex = 40;
            this.groupAddModel.Text = "添加Model配置文件";
            // 
            // comboBoxSelectMode
            // 
            this.comboBoxSelectMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelectMode.FormattingEnabled = true;
            this.comboBoxSelectMode.ItemHeight = 12;
            this.comboBoxSelectMode.Location = new System.Drawing.Point(108, 13);
            this.comboBoxSelectMode.Name = "comboBoxSelectMode";
            this.comboBoxSelectMode.Size = new System.Drawing.Size(92, 20);
            this.comboBoxSelectMode.TabIndex = 43;
            // 
            // lblSelectMode
            // 
            this.lblSelectMode.AutoEllipsis = true;
            this.lblSelectMode.Location = new System.Drawing.Point(13, 16);
            this.lblSelectMode.Name = "lblSelectMode";
            this.lblSelectMode.Size = new System.Drawing.Size(89, 12);
            this.lblSelectMode.TabIndex = 27;
            this.lblSelectMode.Text = "选择Model:";
            // 
            // limitTextBox1
            // 
            this.limitTextBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.limitTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.limitTextBox1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.limitTextBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.limitTextBox1.Location = new System.Drawing.Point(309, 187);
            this.limitTextBox1.Name = "limitTextBox1";
            this.limitTextBox1.Size = new System.Drawing.Size(92, 23);
            this.limitTextBox1.TabIndex = 24;
            this.limitTextBox1.TextEncode = ((System.Text.Encoding)(resources.GetObject("limitTextBox1.TextEncode")));
            this.limitTextBox1.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(222, 190);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 23;
            this.label1.Text = "结束电压值(V):";
            // 
            // limitTextBox4
            // 
            this.limitTextBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.limitTextBox4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.limitTextBox4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.limitTextBox4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.limitTextBox4.Location = new System.Drawing.Point(100, 187);
            this.limitTextBox4.Name = "limitTextBox4";
            this.limitTextBox4.Size = new System.Drawing.Size(92, 23);
            this.limitTextBox4.TabIndex = 18;
            this.limitTextBox4.TextEncode = ((System.Text.Encoding)(resources.GetObject("limitTextBox4.TextEncode")));
            this.limitTextBox4.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 190);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 12);
            this.label4.TabIndex = 17;
            this.label4.Text = "起始电压值(V):";
            // 
            // AutoLineConfigSupCap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(433, 560);
            this.Controls.Add(this.groupAddModel);
            this.Controls.Add(this.groupSupCap);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigSupCap";
            this.Text = "AutoLineConfigSupCap";
            this.groupSupCap.ResumeLayout(false);
            this.groupSupCap.PerformLayout();
            this.groupAddModel.ResumeLayout(false);
            this.groupAddModel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private DevComponents.DotNetBar.Controls.GroupPanel groupSupCap;
        private System.Windows.Forms.Label lblSupCapVEndValue;
        private System.Windows.Forms.Label lblSupCapStepFrom;
        private System.Windows.Forms.Label lblSupBattremake;
        private System.Windows.Forms.Label lblSupCapVStartValue;
        private System.Windows.Forms.Label lblSupCapVCycleFrom;
        private System.Windows.Forms.Label lblSupBattType;
        private CommonCtrl.LimitTextBox textBoxEndCapV;
        private CommonCtrl.LimitTextBox textBoxStepSupCap;
        private CommonCtrl.LimitTextBox textBoxBattRemark;
        private CommonCtrl.LimitTextBox textBoxStartCapV;
        private CommonCtrl.LimitTextBox textBoxCycleSupCap;
        private CommonCtrl.LimitTextBox textBoxBattmode;
        private System.Windows.Forms.RadioButton lblSupCapselect;
        private System.Windows.Forms.RadioButton lblDCRselect;
        private DevComponents.DotNetBar.Controls.GroupPanel groupAddModel;
        private System.Windows.Forms.Label lblSelectMode;
        private CommonCtrl.LimitTextBox limitTextBox1;
        private System.Windows.Forms.Label label1;
        private CommonCtrl.LimitTextBox limitTextBox4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxSelectMode;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
