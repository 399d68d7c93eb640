namespace BTS.CurrentView
{
    partial class JMReport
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

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JMReport));
            this.gbPath = new System.Windows.Forms.GroupBox();
            this.btnSelectDir = new System.Windows.Forms.Button();
            this.txtDir = new System.Windows.Forms.TextBox();
            this.txtFileName = new CommonCtrl.LimitTextBox();
            this.lblDir = new System.Windows.Forms.Label();
            this.lblFileName = new System.Windows.Forms.Label();
            this.gbParam = new System.Windows.Forms.GroupBox();
            this.advTreeExportParam = new DevComponents.AdvTree.AdvTree();
            this.circularProgress1 = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.node1 = new DevComponents.AdvTree.Node();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.gbUnit = new System.Windows.Forms.GroupBox();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblIr = new System.Windows.Forms.Label();
            this.lblCap = new System.Windows.Forms.Label();
            this.lblCurr = new System.Windows.Forms.Label();
            this.lblVolt = new System.Windows.Forms.Label();
            this.cbTime = new System.Windows.Forms.ComboBox();
            this.cbIr = new System.Windows.Forms.ComboBox();
            this.cbCap = new System.Windows.Forms.ComboBox();
            this.cbCurr = new System.Windows.Forms.ComboBox();
            this.cbVolt = new System.Windows.Forms.ComboBox();
            this.gbPath.SuspendLayout();
            this.gbParam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advTreeExportParam)).BeginInit();
            this.advTreeExportParam.SuspendLayout();
            this.gbUnit.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbPath
            // 
            this.gbPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbPath.Controls.Add(this.btnSelectDir);
            this.gbPath.Controls.Add(this.txtDir);
            this.gbPath.Controls.Add(this.txtFileName);
            this.gbPath.Controls.Add(this.lblDir);
            this.gbPath.Controls.Add(this.lblFileName);
            this.gbPath.Location = new System.Drawing.Point(12, 4);
            this.gbPath.Name = "gbPath";
            this.gbPath.Size = new System.Drawing.Size(341, 70);
            this.gbPath.TabIndex = 1;
            this.gbPath.TabStop = false;
            this.gbPath.Text = "保存设置";
            // 
            // btnSelectDir
            // 
            this.btnSelectDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectDir.Location = new System.Drawing.Point(302, 41);
            this.btnSelectDir.Name = "btnSelectDir";
            this.btnSelectDir.Size = new System.Drawing.Size(33, 23);
            this.btnSelectDir.TabIndex = 4;
            this.btnSelectDir.Text = "...";
            this.btnSelectDir.UseVisualStyleBackColor = true;
            this.btnSelectDir.Click += new System.EventHandler(this.btnSelectDir_Click);
            // 
            // txtDir
            // 
            this.txtDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDir.Location = new System.Drawing.Point(94, 42);
            this.txtDir.Name = "txtDir";
            this.txtDir.ReadOnly = true;
            this.txtDir.Size = new System.Drawing.Size(207, 21);
            this.txtDir.TabIndex = 3;
            // 
            // txtFileName
            // 
            this.txtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFileName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtFileName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtFileName.Location = new System.Drawing.Point(94, 16);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.RegexValue = "^\\/:*?\"<>|";
            this.txtFileName.Size = new System.Drawing.Size(207, 23);
            this.txtFileName.TabIndex = 2;
            this.txtFileName.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtFileName.TextEncode")));
            this.txtFileName.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            // 
            // lblDir
            // 
            this.lblDir.AutoSize = true;
            this.lblDir.Location = new System.Drawing.Point(12, 47);
            this.lblDir.Name = "lblDir";
            this.lblDir.Size = new System.Drawing.Size(53, 12);
            this.lblDir.TabIndex = 1;
            this.lblDir.Text = "文件路径";
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(12, 22);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(41, 12);
            this.lblFileName.TabIndex = 0;
            this.lblFileName.Text = "文件名";
            // 
            // gbParam
            // 
            this.gbParam.Controls.Add(this.advTreeExportParam);
            this.gbParam.Controls.Add(this.btnDown);
            this.gbParam.Controls.Add(this.btnUp);
            this.gbParam.Location = new System.Drawing.Point(12, 78);
            this.gbParam.Name = "gbParam";
            this.gbParam.Size = new System.Drawing.Size(341, 282);
            this.gbParam.TabIndex = 3;
            this.gbParam.TabStop = false;
            this.gbParam.Text = "导出字段";
            // 
            // advTreeExportParam
            // 
            this.advTreeExportParam.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTreeExportParam.AllowDrop = true;
            this.advTreeExportParam.AllowExternalDrop = false;
            this.advTreeExportParam.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.advTreeExportParam.BackColor = System.Drawing.SystemColors.Window;
            this.advTreeExportParam.BackgroundStyle.Class = "TreeBorderKey";
            this.advTreeExportParam.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTreeExportParam.Controls.Add(this.circularProgress1);
            this.advTreeExportParam.DragDropEnabled = false;
            this.advTreeExportParam.DragDropNodeCopyEnabled = false;
            this.advTreeExportParam.ExpandWidth = 10;
            this.advTreeExportParam.FormattingEnabled = true;
            this.advTreeExportParam.Location = new System.Drawing.Point(14, 18);
            this.advTreeExportParam.Name = "advTreeExportParam";
            this.advTreeExportParam.Nodes.AddRange(new DevComponents.AdvTree.Node[] {
            this.node1});
            this.advTreeExportParam.NodesConnector = this.nodeConnector1;
            this.advTreeExportParam.NodeStyle = this.elementStyle1;
            this.advTreeExportParam.PathSeparator = ";";
            this.advTreeExportParam.SelectionBoxStyle = DevComponents.AdvTree.eSelectionStyle.HighlightCells;
            this.advTreeExportParam.Size = new System.Drawing.Size(237, 256);
            this.advTreeExportParam.Styles.Add(this.elementStyle1);
            this.advTreeExportParam.TabIndex = 82;
            this.advTreeExportParam.Text = "advTree1";
            this.advTreeExportParam.NodeClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advTreeExportParam_NodeClick);
            this.advTreeExportParam.NodeDoubleClick += new DevComponents.AdvTree.TreeNodeMouseEventHandler(this.advTreeExportParam_NodeDoubleClick);
            this.advTreeExportParam.SelectedIndexChanged += new System.EventHandler(this.advTreeExportParam_SelectedIndexChanged);
            // 
            // circularProgress1
            // 
            this.circularProgress1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.circularProgress1.BackColor = System.Drawing.Color.White;
            this.circularProgress1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.circularProgress1.Location = new System.Drawing.Point(80, 83);
            this.circularProgress1.Name = "circularProgress1";
            this.circularProgress1.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.circularProgress1.ProgressColor = System.Drawing.Color.SpringGreen;
            this.circularProgress1.ProgressTextVisible = true;
            this.circularProgress1.Size = new System.Drawing.Size(74, 74);
            this.circularProgress1.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.circularProgress1.TabIndex = 7;
            this.circularProgress1.Visible = false;
            // 
            // node1
            // 
            this.node1.Expanded = true;
            this.node1.Name = "node1";
            this.node1.Text = "node1";
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // btnDown
            // 
            this.btnDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDown.Enabled = false;
            this.btnDown.Location = new System.Drawing.Point(259, 152);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(75, 23);
            this.btnDown.TabIndex = 81;
            this.btnDown.Text = "↓";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUp.Enabled = false;
            this.btnUp.Location = new System.Drawing.Point(259, 112);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(75, 23);
            this.btnUp.TabIndex = 80;
            this.btnUp.Text = "↑";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(145, 472);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "导出";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gbUnit
            // 
            this.gbUnit.Controls.Add(this.lblTime);
            this.gbUnit.Controls.Add(this.lblIr);
            this.gbUnit.Controls.Add(this.lblCap);
            this.gbUnit.Controls.Add(this.lblCurr);
            this.gbUnit.Controls.Add(this.lblVolt);
            this.gbUnit.Controls.Add(this.cbTime);
            this.gbUnit.Controls.Add(this.cbIr);
            this.gbUnit.Controls.Add(this.cbCap);
            this.gbUnit.Controls.Add(this.cbCurr);
            this.gbUnit.Controls.Add(this.cbVolt);
            this.gbUnit.Location = new System.Drawing.Point(12, 363);
            this.gbUnit.Name = "gbUnit";
            this.gbUnit.Size = new System.Drawing.Size(341, 103);
            this.gbUnit.TabIndex = 8;
            this.gbUnit.TabStop = false;
            this.gbUnit.Text = "单位";
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(181, 47);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(29, 12);
            this.lblTime.TabIndex = 10;
            this.lblTime.Text = "时间";
            // 
            // lblIr
            // 
            this.lblIr.AutoEllipsis = true;
            this.lblIr.Location = new System.Drawing.Point(11, 40);
            this.lblIr.Name = "lblIr";
            this.lblIr.Size = new System.Drawing.Size(66, 28);
            this.lblIr.TabIndex = 9;
            this.lblIr.Text = "内阻";
            this.lblIr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCap
            // 
            this.lblCap.AutoSize = true;
            this.lblCap.Location = new System.Drawing.Point(11, 75);
            this.lblCap.Name = "lblCap";
            this.lblCap.Size = new System.Drawing.Size(29, 12);
            this.lblCap.TabIndex = 8;
            this.lblCap.Text = "容量";
            // 
            // lblCurr
            // 
            this.lblCurr.AutoSize = true;
            this.lblCurr.Location = new System.Drawing.Point(181, 20);
            this.lblCurr.Name = "lblCurr";
            this.lblCurr.Size = new System.Drawing.Size(29, 12);
            this.lblCurr.TabIndex = 7;
            this.lblCurr.Text = "电流";
            // 
            // lblVolt
            // 
            this.lblVolt.AutoSize = true;
            this.lblVolt.Location = new System.Drawing.Point(11, 20);
            this.lblVolt.Name = "lblVolt";
            this.lblVolt.Size = new System.Drawing.Size(29, 12);
            this.lblVolt.TabIndex = 6;
            this.lblVolt.Text = "电压";
            // 
            // cbTime
            // 
            this.cbTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTime.FormattingEnabled = true;
            this.cbTime.Location = new System.Drawing.Point(249, 43);
            this.cbTime.Name = "cbTime";
            this.cbTime.Size = new System.Drawing.Size(75, 20);
            this.cbTime.TabIndex = 4;
            // 
            // cbIr
            // 
            this.cbIr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIr.FormattingEnabled = true;
            this.cbIr.Location = new System.Drawing.Point(79, 43);
            this.cbIr.Name = "cbIr";
            this.cbIr.Size = new System.Drawing.Size(75, 20);
            this.cbIr.TabIndex = 3;
            // 
            // cbCap
            // 
            this.cbCap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCap.FormattingEnabled = true;
            this.cbCap.Location = new System.Drawing.Point(79, 69);
            this.cbCap.Name = "cbCap";
            this.cbCap.Size = new System.Drawing.Size(75, 20);
            this.cbCap.TabIndex = 2;
            // 
            // cbCurr
            // 
            this.cbCurr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCurr.FormattingEnabled = true;
            this.cbCurr.Location = new System.Drawing.Point(249, 17);
            this.cbCurr.Name = "cbCurr";
            this.cbCurr.Size = new System.Drawing.Size(75, 20);
            this.cbCurr.TabIndex = 1;
            // 
            // cbVolt
            // 
            this.cbVolt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbVolt.FormattingEnabled = true;
            this.cbVolt.Location = new System.Drawing.Point(79, 17);
            this.cbVolt.Name = "cbVolt";
            this.cbVolt.Size = new System.Drawing.Size(75, 20);
            this.cbVolt.TabIndex = 0;
            // 
            // JMReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(365, 503);
            this.Controls.Add(this.gbUnit);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.gbParam);
            this.Controls.Add(this.gbPath);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JMReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "JM报表";
            this.Load += new System.EventHandler(this.JMReport_Load);
            this.gbPath.ResumeLayout(false);
            this.gbPath.PerformLayout();
            this.gbParam.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advTreeExportParam)).EndInit();
            this.advTreeExportParam.ResumeLayout(false);
            this.gbUnit.ResumeLayout(false);
            this.gbUnit.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gbPath;
        private System.Windows.Forms.Button btnSelectDir;
        private System.Windows.Forms.TextBox txtDir;
        private CommonCtrl.LimitTextBox txtFileName;
        private System.Windows.Forms.Label lblDir;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.GroupBox gbParam;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox gbUnit;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblIr;
        private System.Windows.Forms.Label lblCap;
        private System.Windows.Forms.Label lblCurr;
        private System.Windows.Forms.Label lblVolt;
        private System.Windows.Forms.ComboBox cbTime;
        private System.Windows.Forms.ComboBox cbIr;
        private System.Windows.Forms.ComboBox cbCap;
        private System.Windows.Forms.ComboBox cbCurr;
        private System.Windows.Forms.ComboBox cbVolt;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;
        private DevComponents.AdvTree.AdvTree advTreeExportParam;
        private DevComponents.AdvTree.Node node1;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.Controls.CircularProgress circularProgress1;
    }
}
