namespace BTS.MiniCell352.Config
{
    partial class AutoLineConfigSetColorStatus
    {
        /// <summary>
        /// 必需的设计器变量。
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigSetColorStatus));
            this.groupSetColor = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnColorDcrFail = new System.Windows.Forms.Button();
            this.lblDcrFail = new System.Windows.Forms.Label();
            this.btnColorCapFail = new System.Windows.Forms.Button();
            this.lblCapFail = new System.Windows.Forms.Label();
            this.btnColorCapDcrFail = new System.Windows.Forms.Button();
            this.lblCapDcrFail = new System.Windows.Forms.Label();
            this.lblCapDcrPass = new System.Windows.Forms.Label();
            this.btnColorCapDcrPass = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupSetColorVolt = new CommonCtrl.GroupBoxExBorder();
            this.checkBoxVoltMore = new System.Windows.Forms.CheckBox();
            this.checkBoxVoltLess = new System.Windows.Forms.CheckBox();
            this.textBoxVoltLess = new CommonCtrl.LimitTextBox();
            this.textBoxVoltMore = new CommonCtrl.LimitTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnColorOutRange = new System.Windows.Forms.Button();
            this.labelBackColor = new System.Windows.Forms.Label();
            this.ckbSetBackColor = new System.Windows.Forms.CheckBox();
            this.groupSetColor.SuspendLayout();
            this.groupSetColorVolt.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupSetColor
            // 
            this.groupSetColor.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupSetColor.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupSetColor.Controls.Add(this.btnColorDcrFail);
            this.groupSetColor.Controls.Add(this.lblDcrFail);
            this.groupSetColor.Controls.Add(this.btnColorCapFail);
            this.groupSetColor.Controls.Add(this.lblCapFail);
            this.groupSetColor.Controls.Add(this.btnColorCapDcrFail);
            this.groupSetColor.Controls.Add(this.lblCapDcrFail);
            this.groupSetColor.Controls.Add(this.lblCapDcrPass);
            this.groupSetColor.Controls.Add(this.btnColorCapDcrPass);
            this.groupSetColor.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupSetColor.DrawTitleBox = false;
            this.groupSetColor.Location = new System.Drawing.Point(9, 11);
            this.groupSetColor.Name = "groupSetColor";
            this.groupSetColor.Size = new System.Drawing.Size(417, 207);
            // 
            // 
            // 
            this.groupSetColor.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupSetColor.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupSetColor.Style.BackColorGradientAngle = 90;
            this.groupSetColor.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupSetColor.Style.BorderBottomWidth = 1;
            this.groupSetColor.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupSetColor.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupSetColor.Style.BorderLeftWidth = 1;
            this.groupSetColor.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupSetColor.Style.BorderRightWidth = 1;
            this.groupSetColor.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupSetColor.Style.BorderTopWidth = 1;
            this.groupSetColor.Style.CornerDiameter = 4;
            this.groupSetColor.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupSetColor.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupSetColor.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupSetColor.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupSetColor.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupSetColor.TabIndex = 38;
            this.groupSetColor.Text = "颜色显示";
            // 
            // btnColorDcrFail
            // 
            this.btnColorDcrFail.Location = new System.Drawing.Point(333, 94);
            this.btnColorDcrFail.Name = "btnColorDcrFail";
            this.btnColorDcrFail.Size = new System.Drawing.Size(67, 20);
            this.btnColorDcrFail.TabIndex = 10;
            this.btnColorDcrFail.UseVisualStyleBackColor = true;
            this.btnColorDcrFail.Click += new System.EventHandler(this.btnColorDcrFail_Click);
            // 
            // lblDcrFail
            // 
            this.lblDcrFail.AutoEllipsis = true;
            this.lblDcrFail.Location = new System.Drawing.Point(203, 98);
            this.lblDcrFail.Name = "lblDcrFail";
            this.lblDcrFail.Size = new System.Drawing.Size(131, 12);
            this.lblDcrFail.TabIndex = 9;
            this.lblDcrFail.Text = "内阻不合格颜色:";
            // 
            // btnColorCapFail
            // 
            this.btnColorCapFail.Location = new System.Drawing.Point(125, 94);
            this.btnColorCapFail.Name = "btnColorCapFail";
            this.btnColorCapFail.Size = new System.Drawing.Size(67, 20);
            this.btnColorCapFail.TabIndex = 8;
            this.btnColorCapFail.UseVisualStyleBackColor = true;
            this.btnColorCapFail.Click += new System.EventHandler(this.btnColorCapFail_Click);
            // 
            // lblCapFail
            // 
            this.lblCapFail.AutoEllipsis = true;
            this.lblCapFail.Location = new System.Drawing.Point(7, 98);
            this.lblCapFail.Name = "lblCapFail";
            this.lblCapFail.Size = new System.Drawing.Size(119, 12);
            this.lblCapFail.TabIndex = 7;
            this.lblCapFail.Text = "电容不合格颜色:";
            // 
            // btnColorCapDcrFail
            // 
            this.btnColorCapDcrFail.Location = new System.Drawing.Point(333, 38);
            this.btnColorCapDcrFail.Name = "btnColorCapDcrFail";
            this.btnColorCapDcrFail.Size = new System.Drawing.Size(67, 20);
            this.btnColorCapDcrFail.TabIndex = 6;
            this.btnColorCapDcrFail.UseVisualStyleBackColor = true;
            this.btnColorCapDcrFail.Click += new System.EventHandler(this.btnColorCapDcrFail_Click);
            // 
            // lblCapDcrFail
            // 
            this.lblCapDcrFail.AutoEllipsis = true;
            this.lblCapDcrFail.Location = new System.Drawing.Point(203, 42);
            this.lblCapDcrFail.Name = "lblCapDcrFail";
            this.lblCapDcrFail.Size = new System.Drawing.Size(131, 12);
            this.lblCapDcrFail.TabIndex = 5;
            this.lblCapDcrFail.Text = "电容内阻都不合格颜色:";
            // 
            // lblCapDcrPass
            // 
            this.lblCapDcrPass.AutoEllipsis = true;
            this.lblCapDcrPass.Location = new System.Drawing.Point(7, 42);
            this.lblCapDcrPass.Name = "lblCapDcrPass";
            this.lblCapDcrPass.Size = new System.Drawing.Size(119, 12);
            this.lblCapDcrPass.TabIndex = 4;
            this.lblCapDcrPass.Text = "电容内阻都合格颜色:";
            // 
            // btnColorCapDcrPass
            // 
            this.btnColorCapDcrPass.Location = new System.Drawing.Point(125, 38);
            this.btnColorCapDcrPass.Name = "btnColorCapDcrPass";
            this.btnColorCapDcrPass.Size = new System.Drawing.Size(67, 20);
            this.btnColorCapDcrPass.TabIndex = 0;
            this.btnColorCapDcrPass.UseVisualStyleBackColor = true;
            this.btnColorCapDcrPass.Click += new System.EventHandler(this.btnColorCapDcrPass_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // 
            // groupSetColorVolt
            // 
            this.groupSetColorVolt.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupSetColorVolt.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupSetColorVolt.Controls.Add(this.checkBoxVoltMore);
            this.groupSetColorVolt.Controls.Add(this.checkBoxVoltLess);
            this.groupSetColorVolt.Controls.Add(this.textBoxVoltLess);
            this.groupSetColorVolt.Controls.Add(this.textBoxVoltMore);
            this.groupSetColorVolt.Controls.Add(this.label3);
            this.groupSetColorVolt.Controls.Add(this.label2);
            this.groupSetColorVolt.Controls.Add(this.btnColorOutRange);
            this.groupSetColorVolt.Controls.Add(this.labelBackColor);
            this.groupSetColorVolt.Controls.Add(this.ckbSetBackColor);
            this.groupSetColorVolt.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupSetColorVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupSetColorVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupSetColorVolt.Location = new System.Drawing.Point(10, 230);
            this.groupSetColorVolt.Name = "groupSetColorVolt";
            this.groupSetColorVolt.Size = new System.Drawing.Size(417, 92);
            this.groupSetColorVolt.TabIndex = 39;
            this.groupSetColorVolt.TabStop = false;
            this.groupSetColorVolt.Visible = false;
            // 
            // checkBoxVoltMore
            // 
            this.checkBoxVoltMore.AutoSize = true;
            this.checkBoxVoltMore.Location = new System.Drawing.Point(8, 59);
            this.checkBoxVoltMore.Name = "checkBoxVoltMore";
            this.checkBoxVoltMore.Size = new System.Drawing.Size(79, 21);
            this.checkBoxVoltMore.TabIndex = 100;
            this.checkBoxVoltMore.Text = "电压值 >:";
            this.checkBoxVoltMore.UseVisualStyleBackColor = true;
            // 
            // checkBoxVoltLess
            // 
            this.checkBoxVoltLess.AutoSize = true;
            this.checkBoxVoltLess.Location = new System.Drawing.Point(219, 59);
            this.checkBoxVoltLess.Name = "checkBoxVoltLess";
            this.checkBoxVoltLess.Size = new System.Drawing.Size(79, 21);
            this.checkBoxVoltLess.TabIndex = 99;
            this.checkBoxVoltLess.Text = "电压值 <:";
            this.checkBoxVoltLess.UseVisualStyleBackColor = true;
            // 
            // textBoxVoltLess
            // 
            this.textBoxVoltLess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxVoltLess.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.textBoxVoltLess.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxVoltLess.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBoxVoltLess.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.textBoxVoltLess.Location = new System.Drawing.Point(312, 56);
            this.textBoxVoltLess.Max = 10000;
            this.textBoxVoltLess.Min = -10000;
            this.textBoxVoltLess.Name = "textBoxVoltLess";
            this.textBoxVoltLess.Size = new System.Drawing.Size(67, 23);
            this.textBoxVoltLess.TabIndex = 97;
            this.textBoxVoltLess.TextEncode = ((System.Text.Encoding)(resources.GetObject("textBoxVoltLess.TextEncode")));
            this.textBoxVoltLess.TextInputType = CommonCtrl.LimitTextBox.InputType.FloatOrInt;
            // 
            // textBoxVoltMore
            // 
            this.textBoxVoltMore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxVoltMore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.textBoxVoltMore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxVoltMore.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textBoxVoltMore.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.textBoxVoltMore.Location = new System.Drawing.Point(101, 56);
            this.textBoxVoltMore.Max = 10000;
            this.textBoxVoltMore.Min = -10000;
            this.textBoxVoltMore.Name = "textBoxVoltMore";
            this.textBoxVoltMore.Size = new System.Drawing.Size(67, 23);
            this.textBoxVoltMore.TabIndex = 96;
            this.textBoxVoltMore.TextEncode = ((System.Text.Encoding)(resources.GetObject("textBoxVoltMore.TextEncode")));
            this.textBoxVoltMore.TextInputType = CommonCtrl.LimitTextBox.InputType.FloatOrInt;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(380, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 17);
            this.label3.TabIndex = 49;
            this.label3.Text = "mv";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(169, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 17);
            this.label2.TabIndex = 45;
            this.label2.Text = "mv";
            // 
            // btnColorOutRange
            // 
            this.btnColorOutRange.Location = new System.Drawing.Point(101, 21);
            this.btnColorOutRange.Name = "btnColorOutRange";
            this.btnColorOutRange.Size = new System.Drawing.Size(67, 20);
            this.btnColorOutRange.TabIndex = 9;
            this.btnColorOutRange.UseVisualStyleBackColor = true;
            this.btnColorOutRange.Click += new System.EventHandler(this.buttonBackColor_Click);
            // 
            // labelBackColor
            // 
            this.labelBackColor.AutoSize = true;
            this.labelBackColor.Location = new System.Drawing.Point(10, 25);
            this.labelBackColor.Name = "labelBackColor";
            this.labelBackColor.Size = new System.Drawing.Size(47, 17);
            this.labelBackColor.TabIndex = 8;
            this.labelBackColor.Text = "背景色:";
            // 
            // ckbSetBackColor
            // 
            this.ckbSetBackColor.AutoSize = true;
            this.ckbSetBackColor.Location = new System.Drawing.Point(8, 0);
            this.ckbSetBackColor.Name = "ckbSetBackColor";
            this.ckbSetBackColor.Size = new System.Drawing.Size(75, 21);
            this.ckbSetBackColor.TabIndex = 6;
            this.ckbSetBackColor.Text = "颜色显示";
            this.ckbSetBackColor.UseVisualStyleBackColor = true;
            this.ckbSetBackColor.CheckedChanged += new System.EventHandler(this.ckbSetBackColor_CheckedChanged);
            // 
            // AutoLineConfigSetColorStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(433, 560);
            this.Controls.Add(this.groupSetColorVolt);
            this.Controls.Add(this.groupSetColor);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigSetColorStatus";
            this.Text = "AutoLineConfigSetColorStatus";
            this.groupSetColor.ResumeLayout(false);
            this.groupSetColorVolt.ResumeLayout(false);
            this.groupSetColorVolt.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private DevComponents.DotNetBar.Controls.GroupPanel groupSetColor;
        private System.Windows.Forms.Label lblDcrFail;
        private System.Windows.Forms.Button btnColorCapFail;
        private System.Windows.Forms.Label lblCapFail;
        private System.Windows.Forms.Button btnColorCapDcrFail;
        private System.Windows.Forms.Label lblCapDcrFail;
        private System.Windows.Forms.Label lblCapDcrPass;
        private System.Windows.Forms.Button btnColorCapDcrPass;
        private System.Windows.Forms.Button btnColorDcrFail;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label labelBackColor;
        private System.Windows.Forms.CheckBox ckbSetBackColor;
        
        private CommonCtrl.GroupBoxExBorder groupSetColorVolt;
        private System.Windows.Forms.Button btnColorOutRange;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private CommonCtrl.LimitTextBox textBoxVoltLess;
        private CommonCtrl.LimitTextBox textBoxVoltMore;
        private System.Windows.Forms.CheckBox checkBoxVoltMore;
        private System.Windows.Forms.CheckBox checkBoxVoltLess;
    }
}
