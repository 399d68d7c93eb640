namespace BTS.MiniCell352
{
    partial class ResendProcess
    {
        /// <summary>
        /// 必需的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源,为 true;否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupPanelParameter = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnClearTestName = new System.Windows.Forms.Button();
            this.btnClearStep = new System.Windows.Forms.Button();
            this.btnClearBarcode = new System.Windows.Forms.Button();
            this.txtBarCodeSrc = new CommonCtrl.LimitTextBox();
            this.lbltxtBarCodeSrc = new System.Windows.Forms.Label();
            this.btnTestName = new System.Windows.Forms.Button();
            this.txtTestName = new System.Windows.Forms.TextBox();
            this.labeltxtTestName = new System.Windows.Forms.Label();
            this.btnStepFile = new System.Windows.Forms.Button();
            this.txtStepFile = new System.Windows.Forms.TextBox();
            this.labeltxtStepFile = new System.Windows.Forms.Label();
            this.btnBarcodeFile = new System.Windows.Forms.Button();
            this.txtBarcodeFile = new System.Windows.Forms.TextBox();
            this.labeltxtBarcodeFile = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupPanelSelectResendType = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.radioButtonTestNameAndStep = new System.Windows.Forms.RadioButton();
            this.radioButtonBarcodeAndStep = new System.Windows.Forms.RadioButton();
            this.radioButtonFixID = new System.Windows.Forms.RadioButton();
            this.groupPanelParameter.SuspendLayout();
            this.groupPanelSelectResendType.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanelParameter
            // 
            this.groupPanelParameter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelParameter.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelParameter.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelParameter.Controls.Add(this.btnClearTestName);
            this.groupPanelParameter.Controls.Add(this.btnClearStep);
            this.groupPanelParameter.Controls.Add(this.btnClearBarcode);
            this.groupPanelParameter.Controls.Add(this.txtBarCodeSrc);
            this.groupPanelParameter.Controls.Add(this.lbltxtBarCodeSrc);
            this.groupPanelParameter.Controls.Add(this.btnTestName);
            this.groupPanelParameter.Controls.Add(this.txtTestName);
            this.groupPanelParameter.Controls.Add(this.labeltxtTestName);
            this.groupPanelParameter.Controls.Add(this.btnStepFile);
            this.groupPanelParameter.Controls.Add(this.txtStepFile);
            this.groupPanelParameter.Controls.Add(this.labeltxtStepFile);
            this.groupPanelParameter.Controls.Add(this.btnBarcodeFile);
            this.groupPanelParameter.Controls.Add(this.txtBarcodeFile);
            this.groupPanelParameter.Controls.Add(this.labeltxtBarcodeFile);
            this.groupPanelParameter.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelParameter.DrawTitleBox = false;
            this.groupPanelParameter.Location = new System.Drawing.Point(205, 22);
            this.groupPanelParameter.Name = "groupPanelParameter";
            this.groupPanelParameter.Size = new System.Drawing.Size(388, 160);
            this.groupPanelParameter.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelParameter.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelParameter.Style.BackColorGradientAngle = 90;
            this.groupPanelParameter.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParameter.Style.BorderBottomWidth = 1;
            this.groupPanelParameter.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelParameter.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParameter.Style.BorderLeftWidth = 1;
            this.groupPanelParameter.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParameter.Style.BorderRightWidth = 1;
            this.groupPanelParameter.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelParameter.Style.BorderTopWidth = 1;
            this.groupPanelParameter.Style.CornerDiameter = 4;
            this.groupPanelParameter.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelParameter.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelParameter.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelParameter.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelParameter.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelParameter.TabIndex = 71;
            // 
            // btnClearTestName
            // 
            this.btnClearTestName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearTestName.Location = new System.Drawing.Point(332, 78);
            this.btnClearTestName.Name = "btnClearTestName";
            this.btnClearTestName.Size = new System.Drawing.Size(40, 23);
            this.btnClearTestName.TabIndex = 127;
            this.btnClearTestName.Text = "清空";
            this.btnClearTestName.UseVisualStyleBackColor = true;
            this.btnClearTestName.Click += new System.EventHandler(this.btnClearTestName_Click);
            // 
            // btnClearStep
            // 
            this.btnClearStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearStep.Location = new System.Drawing.Point(332, 43);
            this.btnClearStep.Name = "btnClearStep";
            this.btnClearStep.Size = new System.Drawing.Size(40, 23);
            this.btnClearStep.TabIndex = 126;
            this.btnClearStep.Text = "清空";
            this.btnClearStep.UseVisualStyleBackColor = true;
            this.btnClearStep.Click += new System.EventHandler(this.btnClearStep_Click);
            // 
            // btnClearBarcode
            // 
            this.btnClearBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearBarcode.Location = new System.Drawing.Point(332, 8);
            this.btnClearBarcode.Name = "btnClearBarcode";
            this.btnClearBarcode.Size = new System.Drawing.Size(40, 23);
            this.btnClearBarcode.TabIndex = 125;
            this.btnClearBarcode.Text = "清空";
            this.btnClearBarcode.UseVisualStyleBackColor = true;
            this.btnClearBarcode.Click += new System.EventHandler(this.btnClearBarcode_Click);
            // 
            // txtBarCodeSrc
            // 
            this.txtBarCodeSrc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBarCodeSrc.Location = new System.Drawing.Point(82, 114);
            this.txtBarCodeSrc.Max = 100D;
            this.txtBarCodeSrc.MaxLength = 3;
            this.txtBarCodeSrc.Min = 0D;
            this.txtBarCodeSrc.Name = "txtBarCodeSrc";
            this.txtBarCodeSrc.Size = new System.Drawing.Size(220, 21);
            this.txtBarCodeSrc.TabIndex = 124;
            this.txtBarCodeSrc.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // lbltxtBarCodeSrc
            // 
            this.lbltxtBarCodeSrc.Location = new System.Drawing.Point(7, 119);
            this.lbltxtBarCodeSrc.Name = "lbltxtBarCodeSrc";
            this.lbltxtBarCodeSrc.Size = new System.Drawing.Size(69, 32);
            this.lbltxtBarCodeSrc.TabIndex = 123;
            this.lbltxtBarCodeSrc.Text = "条码序列";
            // 
            // btnTestName
            // 
            this.btnTestName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTestName.Location = new System.Drawing.Point(302, 78);
            this.btnTestName.Name = "btnTestName";
            this.btnTestName.Size = new System.Drawing.Size(31, 23);
            this.btnTestName.TabIndex = 122;
            this.btnTestName.Text = "...";
            this.btnTestName.UseVisualStyleBackColor = true;
            this.btnTestName.Click += new System.EventHandler(this.btnTestName_Click);
            // 
            // txtTestName
            // 
            this.txtTestName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTestName.Location = new System.Drawing.Point(82, 79);
            this.txtTestName.Name = "txtTestName";
            this.txtTestName.ReadOnly = true;
            this.txtTestName.Size = new System.Drawing.Size(220, 21);
            this.txtTestName.TabIndex = 121;
            // 
            // labeltxtTestName
            // 
            this.labeltxtTestName.Location = new System.Drawing.Point(7, 84);
            this.labeltxtTestName.Name = "labeltxtTestName";
            this.labeltxtTestName.Size = new System.Drawing.Size(69, 32);
            this.labeltxtTestName.TabIndex = 120;
            this.labeltxtTestName.Text = "化成目录";
            // 
            // btnStepFile
            // 
            this.btnStepFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStepFile.Location = new System.Drawing.Point(302, 43);
            this.btnStepFile.Name = "btnStepFile";
            this.btnStepFile.Size = new System.Drawing.Size(31, 23);
            this.btnStepFile.TabIndex = 119;
            this.btnStepFile.Text = "...";
            this.btnStepFile.UseVisualStyleBackColor = true;
            this.btnStepFile.Click += new System.EventHandler(this.btnStepFile_Click);
            // 
            // txtStepFile
            // 
            this.txtStepFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStepFile.Location = new System.Drawing.Point(82, 44);
            this.txtStepFile.Name = "txtStepFile";
            this.txtStepFile.ReadOnly = true;
            this.txtStepFile.Size = new System.Drawing.Size(220, 21);
            this.txtStepFile.TabIndex = 118;
            // 
            // labeltxtStepFile
            // 
            this.labeltxtStepFile.Location = new System.Drawing.Point(7, 49);
            this.labeltxtStepFile.Name = "labeltxtStepFile";
            this.labeltxtStepFile.Size = new System.Drawing.Size(69, 32);
            this.labeltxtStepFile.TabIndex = 117;
            this.labeltxtStepFile.Text = "工步文件";
            // 
            // btnBarcodeFile
            // 
            this.btnBarcodeFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBarcodeFile.Location = new System.Drawing.Point(302, 8);
            this.btnBarcodeFile.Name = "btnBarcodeFile";
            this.btnBarcodeFile.Size = new System.Drawing.Size(31, 23);
            this.btnBarcodeFile.TabIndex = 15;
            this.btnBarcodeFile.Text = "...";
            this.btnBarcodeFile.UseVisualStyleBackColor = true;
            this.btnBarcodeFile.Click += new System.EventHandler(this.btnBarcodeFile_Click);
            // 
            // txtBarcodeFile
            // 
            this.txtBarcodeFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBarcodeFile.BackColor = System.Drawing.SystemColors.Control;
            this.txtBarcodeFile.Location = new System.Drawing.Point(82, 9);
            this.txtBarcodeFile.Name = "txtBarcodeFile";
            this.txtBarcodeFile.ReadOnly = true;
            this.txtBarcodeFile.Size = new System.Drawing.Size(220, 21);
            this.txtBarcodeFile.TabIndex = 14;
            // 
            // labeltxtBarcodeFile
            // 
            this.labeltxtBarcodeFile.Location = new System.Drawing.Point(7, 14);
            this.labeltxtBarcodeFile.Name = "labeltxtBarcodeFile";
            this.labeltxtBarcodeFile.Size = new System.Drawing.Size(69, 32);
            this.labeltxtBarcodeFile.TabIndex = 13;
            this.labeltxtBarcodeFile.Text = "条码文件";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(525, 194);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(69, 23);
            this.btnCancel.TabIndex = 74;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(370, 194);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(69, 23);
            this.btnOK.TabIndex = 75;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // groupPanelSelectResendType
            // 
            this.groupPanelSelectResendType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelSelectResendType.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelSelectResendType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelSelectResendType.Controls.Add(this.radioButtonTestNameAndStep);
            this.groupPanelSelectResendType.Controls.Add(this.radioButtonBarcodeAndStep);
            this.groupPanelSelectResendType.Controls.Add(this.radioButtonFixID);
            this.groupPanelSelectResendType.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelSelectResendType.DrawTitleBox = false;
            this.groupPanelSelectResendType.Location = new System.Drawing.Point(12, 12);
            this.groupPanelSelectResendType.Name = "groupPanelSelectResendType";
            this.groupPanelSelectResendType.Size = new System.Drawing.Size(187, 170);
            this.groupPanelSelectResendType.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelSelectResendType.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelSelectResendType.Style.BackColorGradientAngle = 90;
            this.groupPanelSelectResendType.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSelectResendType.Style.BorderBottomWidth = 1;
            this.groupPanelSelectResendType.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelSelectResendType.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSelectResendType.Style.BorderLeftWidth = 1;
            this.groupPanelSelectResendType.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSelectResendType.Style.BorderRightWidth = 1;
            this.groupPanelSelectResendType.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSelectResendType.Style.BorderTopWidth = 1;
            this.groupPanelSelectResendType.Style.CornerDiameter = 4;
            this.groupPanelSelectResendType.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelSelectResendType.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelSelectResendType.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelSelectResendType.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelSelectResendType.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelSelectResendType.TabIndex = 77;
            this.groupPanelSelectResendType.Text = "重发类型";
            // 
            // radioButtonTestNameAndStep
            // 
            this.radioButtonTestNameAndStep.AutoSize = true;
            this.radioButtonTestNameAndStep.Location = new System.Drawing.Point(9, 100);
            this.radioButtonTestNameAndStep.Name = "radioButtonTestNameAndStep";
            this.radioButtonTestNameAndStep.Size = new System.Drawing.Size(155, 16);
            this.radioButtonTestNameAndStep.TabIndex = 20;
            this.radioButtonTestNameAndStep.Text = "选择化成目录、工步文件";
            this.radioButtonTestNameAndStep.UseVisualStyleBackColor = true;
            this.radioButtonTestNameAndStep.CheckedChanged += new System.EventHandler(this.radioButtonTestNameAndStep_CheckedChanged);
            // 
            // radioButtonBarcodeAndStep
            // 
            this.radioButtonBarcodeAndStep.AutoSize = true;
            this.radioButtonBarcodeAndStep.Location = new System.Drawing.Point(9, 56);
            this.radioButtonBarcodeAndStep.Name = "radioButtonBarcodeAndStep";
            this.radioButtonBarcodeAndStep.Size = new System.Drawing.Size(131, 16);
            this.radioButtonBarcodeAndStep.TabIndex = 19;
            this.radioButtonBarcodeAndStep.Text = "选择条码、工步文件";
            this.radioButtonBarcodeAndStep.UseVisualStyleBackColor = true;
            this.radioButtonBarcodeAndStep.CheckedChanged += new System.EventHandler(this.radioButtonBarcodeAndStep_CheckedChanged);
            // 
            // radioButtonFixID
            // 
            this.radioButtonFixID.AutoSize = true;
            this.radioButtonFixID.Location = new System.Drawing.Point(9, 13);
            this.radioButtonFixID.Name = "radioButtonFixID";
            this.radioButtonFixID.Size = new System.Drawing.Size(83, 16);
            this.radioButtonFixID.TabIndex = 18;
            this.radioButtonFixID.Text = "选择夹具号";
            this.radioButtonFixID.UseVisualStyleBackColor = true;
            this.radioButtonFixID.CheckedChanged += new System.EventHandler(this.radioButtonFixID_CheckedChanged);
            // 
            // ResendProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(608, 229);
            this.Controls.Add(this.groupPanelSelectResendType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupPanelParameter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ResendProcess";
            this.Text = "重发流程";
            this.Load += new System.EventHandler(this.ResendProcess_Load);
            this.groupPanelParameter.ResumeLayout(false);
            this.groupPanelParameter.PerformLayout();
            this.groupPanelSelectResendType.ResumeLayout(false);
            this.groupPanelSelectResendType.PerformLayout();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelParameter;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnTestName;
        private System.Windows.Forms.TextBox txtTestName;
        private System.Windows.Forms.Label labeltxtTestName;
        private System.Windows.Forms.Button btnStepFile;
        private System.Windows.Forms.TextBox txtStepFile;
        private System.Windows.Forms.Label labeltxtStepFile;
        private System.Windows.Forms.Button btnBarcodeFile;
        private System.Windows.Forms.TextBox txtBarcodeFile;
        private System.Windows.Forms.Label labeltxtBarcodeFile;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelSelectResendType;
        private System.Windows.Forms.RadioButton radioButtonTestNameAndStep;
        private System.Windows.Forms.RadioButton radioButtonBarcodeAndStep;
        private System.Windows.Forms.RadioButton radioButtonFixID;
        private CommonCtrl.LimitTextBox txtBarCodeSrc;
        private System.Windows.Forms.Label lbltxtBarCodeSrc;
        private System.Windows.Forms.Button btnClearTestName;
        private System.Windows.Forms.Button btnClearStep;
        private System.Windows.Forms.Button btnClearBarcode;
    }
}
