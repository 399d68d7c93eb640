namespace BTS.MiniCell352.Config
{
    partial class AutoLineConfigCfg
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
            this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lmtxtMaxLocateTimeOut = new CommonCtrl.LimitTextBox();
            this.lmtxtLocateDelay = new CommonCtrl.LimitTextBox();
            this.lblMaxLocateTimeOut2 = new System.Windows.Forms.Label();
            this.lblLocateDelay2 = new System.Windows.Forms.Label();
            this.lblMaxLocateTimeOut1 = new System.Windows.Forms.Label();
            this.lblLocateDelay1 = new System.Windows.Forms.Label();
            this.chkTimeoutAlarm = new System.Windows.Forms.CheckBox();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.radioL49 = new System.Windows.Forms.RadioButton();
            this.radioL48 = new System.Windows.Forms.RadioButton();
            this.dataGridMapLocatNo = new CommonCtrl.DataGridViewNF();
            this.ColFixNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColLocatZone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColLocatRowNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColLocatColNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColLocatLayerNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblMap = new System.Windows.Forms.Label();
            this.grpPnlMultiStep = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.btnSelMultiStepTemplet = new System.Windows.Forms.Button();
            this.txtMultiStepTempletPath = new CommonCtrl.LimitTextBox();
            this.lblMultiStepPath = new System.Windows.Forms.Label();
            this.chkStartWithMultiStep = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupPanel4.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMapLocatNo)).BeginInit();
            this.grpPnlMultiStep.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanel4
            // 
            this.groupPanel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel4.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel4.Controls.Add(this.lmtxtMaxLocateTimeOut);
            this.groupPanel4.Controls.Add(this.lmtxtLocateDelay);
            this.groupPanel4.Controls.Add(this.lblMaxLocateTimeOut2);
            this.groupPanel4.Controls.Add(this.lblLocateDelay2);
            this.groupPanel4.Controls.Add(this.lblMaxLocateTimeOut1);
            this.groupPanel4.Controls.Add(this.lblLocateDelay1);
            this.groupPanel4.Controls.Add(this.chkTimeoutAlarm);
            this.groupPanel4.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel4.DrawTitleBox = false;
            this.groupPanel4.Location = new System.Drawing.Point(20, 347);
            this.groupPanel4.Name = "groupPanel4";
            this.groupPanel4.Size = new System.Drawing.Size(394, 111);
            this.groupPanel4.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel4.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanel4.Style.BackColorGradientAngle = 90;
            this.groupPanel4.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderBottomWidth = 1;
            this.groupPanel4.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel4.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderLeftWidth = 1;
            this.groupPanel4.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderRightWidth = 1;
            this.groupPanel4.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderTopWidth = 1;
            this.groupPanel4.Style.CornerDiameter = 4;
            this.groupPanel4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel4.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.TabIndex = 36;
            this.groupPanel4.Text = "超时报警";
            // 
            // lmtxtMaxLocateTimeOut
            // 
            this.lmtxtMaxLocateTimeOut.Location = new System.Drawing.Point(169, 58);
            this.lmtxtMaxLocateTimeOut.Name = "lmtxtMaxLocateTimeOut";
            this.lmtxtMaxLocateTimeOut.Size = new System.Drawing.Size(45, 21);
            this.lmtxtMaxLocateTimeOut.TabIndex = 5;
            this.lmtxtMaxLocateTimeOut.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // lmtxtLocateDelay
            // 
            this.lmtxtLocateDelay.Location = new System.Drawing.Point(169, 35);
            this.lmtxtLocateDelay.Name = "lmtxtLocateDelay";
            this.lmtxtLocateDelay.Size = new System.Drawing.Size(45, 21);
            this.lmtxtLocateDelay.TabIndex = 5;
            this.lmtxtLocateDelay.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // lblMaxLocateTimeOut2
            // 
            this.lblMaxLocateTimeOut2.AutoSize = true;
            this.lblMaxLocateTimeOut2.Location = new System.Drawing.Point(220, 61);
            this.lblMaxLocateTimeOut2.Name = "lblMaxLocateTimeOut2";
            this.lblMaxLocateTimeOut2.Size = new System.Drawing.Size(29, 12);
            this.lblMaxLocateTimeOut2.TabIndex = 4;
            this.lblMaxLocateTimeOut2.Text = "分钟";
            // 
            // lblLocateDelay2
            // 
            this.lblLocateDelay2.AutoSize = true;
            this.lblLocateDelay2.Location = new System.Drawing.Point(220, 39);
            this.lblLocateDelay2.Name = "lblLocateDelay2";
            this.lblLocateDelay2.Size = new System.Drawing.Size(17, 12);
            this.lblLocateDelay2.TabIndex = 3;
            this.lblLocateDelay2.Text = "秒";
            // 
            // lblMaxLocateTimeOut1
            // 
            this.lblMaxLocateTimeOut1.AutoSize = true;
            this.lblMaxLocateTimeOut1.Location = new System.Drawing.Point(22, 61);
            this.lblMaxLocateTimeOut1.Name = "lblMaxLocateTimeOut1";
            this.lblMaxLocateTimeOut1.Size = new System.Drawing.Size(143, 12);
            this.lblMaxLocateTimeOut1.TabIndex = 2;
            this.lblMaxLocateTimeOut1.Text = "通知放盘\\取盘超时时间：";
            // 
            // lblLocateDelay1
            // 
            this.lblLocateDelay1.AutoSize = true;
            this.lblLocateDelay1.Location = new System.Drawing.Point(22, 39);
            this.lblLocateDelay1.Name = "lblLocateDelay1";
            this.lblLocateDelay1.Size = new System.Drawing.Size(137, 12);
            this.lblLocateDelay1.TabIndex = 1;
            this.lblLocateDelay1.Text = "查询货位状态间隔时间：";
            // 
            // chkTimeoutAlarm
            // 
            this.chkTimeoutAlarm.AutoSize = true;
            this.chkTimeoutAlarm.Location = new System.Drawing.Point(22, 13);
            this.chkTimeoutAlarm.Name = "chkTimeoutAlarm";
            this.chkTimeoutAlarm.Size = new System.Drawing.Size(174, 16);
            this.chkTimeoutAlarm.TabIndex = 0;
            this.chkTimeoutAlarm.Text = "物流放盘\\取盘超时是否报警";
            this.chkTimeoutAlarm.UseVisualStyleBackColor = true;
            this.chkTimeoutAlarm.CheckedChanged += new System.EventHandler(this.chkTimeoutAlarm_CheckedChanged);
            // 
            // groupPanel1
            // 
            this.groupPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.radioL49);
            this.groupPanel1.Controls.Add(this.radioL48);
            this.groupPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel1.DrawTitleBox = false;
            this.groupPanel1.Location = new System.Drawing.Point(20, 268);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(394, 65);
            this.groupPanel1.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 37;
            this.groupPanel1.Text = "拉线类型";
            // 
            // radioL49
            // 
            this.radioL49.AutoSize = true;
            this.radioL49.Location = new System.Drawing.Point(177, 14);
            this.radioL49.Name = "radioL49";
            this.radioL49.Size = new System.Drawing.Size(41, 16);
            this.radioL49.TabIndex = 1;
            this.radioL49.TabStop = true;
            this.radioL49.Text = "L49";
            this.radioL49.UseVisualStyleBackColor = true;
            // 
            // radioL48
            // 
            this.radioL48.AutoSize = true;
            this.radioL48.Location = new System.Drawing.Point(22, 14);
            this.radioL48.Name = "radioL48";
            this.radioL48.Size = new System.Drawing.Size(41, 16);
            this.radioL48.TabIndex = 0;
            this.radioL48.TabStop = true;
            this.radioL48.Text = "L48";
            this.radioL48.UseVisualStyleBackColor = true;
            // 
            // dataGridMapLocatNo
            // 
            this.dataGridMapLocatNo.AllowUserToResizeRows = false;
            this.dataGridMapLocatNo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridMapLocatNo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColFixNo,
            this.ColLocatZone,
            this.ColLocatRowNo,
            this.ColLocatColNo,
            this.ColLocatLayerNo});
            this.dataGridMapLocatNo.Location = new System.Drawing.Point(20, 42);
            this.dataGridMapLocatNo.Name = "dataGridMapLocatNo";
            this.dataGridMapLocatNo.RowHeadersVisible = false;
            this.dataGridMapLocatNo.RowTemplate.Height = 23;
            this.dataGridMapLocatNo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridMapLocatNo.Size = new System.Drawing.Size(394, 225);
            this.dataGridMapLocatNo.TabIndex = 34;
            // 
            // ColFixNo
            // 
            this.ColFixNo.HeaderText = "夹具号";
            this.ColFixNo.Name = "ColFixNo";
            this.ColFixNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColFixNo.Width = 60;
            // 
            // ColLocatZone
            // 
            this.ColLocatZone.HeaderText = "区域编号";
            this.ColLocatZone.Name = "ColLocatZone";
            this.ColLocatZone.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColLocatZone.Width = 80;
            // 
            // ColLocatRowNo
            // 
            this.ColLocatRowNo.HeaderText = "货位排编号";
            this.ColLocatRowNo.Name = "ColLocatRowNo";
            this.ColLocatRowNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColLocatRowNo.Width = 90;
            // 
            // ColLocatColNo
            // 
            this.ColLocatColNo.HeaderText = "货位列编号";
            this.ColLocatColNo.Name = "ColLocatColNo";
            this.ColLocatColNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColLocatColNo.Width = 90;
            // 
            // ColLocatLayerNo
            // 
            this.ColLocatLayerNo.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColLocatLayerNo.HeaderText = "货位层编号";
            this.ColLocatLayerNo.Name = "ColLocatLayerNo";
            this.ColLocatLayerNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblMap
            // 
            this.lblMap.AutoSize = true;
            this.lblMap.Location = new System.Drawing.Point(18, 17);
            this.lblMap.Name = "lblMap";
            this.lblMap.Size = new System.Drawing.Size(173, 12);
            this.lblMap.TabIndex = 35;
            this.lblMap.Text = "夹具号和货位编号关系映射表：";
            // 
            // grpPnlMultiStep
            // 
            this.grpPnlMultiStep.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPnlMultiStep.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpPnlMultiStep.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpPnlMultiStep.Controls.Add(this.btnSelMultiStepTemplet);
            this.grpPnlMultiStep.Controls.Add(this.txtMultiStepTempletPath);
            this.grpPnlMultiStep.Controls.Add(this.lblMultiStepPath);
            this.grpPnlMultiStep.Controls.Add(this.chkStartWithMultiStep);
            this.grpPnlMultiStep.DisabledBackColor = System.Drawing.Color.Empty;
            this.grpPnlMultiStep.DrawTitleBox = false;
            this.grpPnlMultiStep.Location = new System.Drawing.Point(20, 464);
            this.grpPnlMultiStep.Name = "grpPnlMultiStep";
            this.grpPnlMultiStep.Size = new System.Drawing.Size(394, 84);
            this.grpPnlMultiStep.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpPnlMultiStep.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpPnlMultiStep.Style.BackColorGradientAngle = 90;
            this.grpPnlMultiStep.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlMultiStep.Style.BorderBottomWidth = 1;
            this.grpPnlMultiStep.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpPnlMultiStep.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlMultiStep.Style.BorderLeftWidth = 1;
            this.grpPnlMultiStep.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlMultiStep.Style.BorderRightWidth = 1;
            this.grpPnlMultiStep.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlMultiStep.Style.BorderTopWidth = 1;
            this.grpPnlMultiStep.Style.CornerDiameter = 4;
            this.grpPnlMultiStep.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpPnlMultiStep.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpPnlMultiStep.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpPnlMultiStep.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPnlMultiStep.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPnlMultiStep.TabIndex = 36;
            this.grpPnlMultiStep.Text = "定容充放电";
            // 
            // btnSelMultiStepTemplet
            // 
            this.btnSelMultiStepTemplet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelMultiStepTemplet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelMultiStepTemplet.Enabled = false;
            this.btnSelMultiStepTemplet.Location = new System.Drawing.Point(316, 27);
            this.btnSelMultiStepTemplet.Name = "btnSelMultiStepTemplet";
            this.btnSelMultiStepTemplet.Size = new System.Drawing.Size(28, 23);
            this.btnSelMultiStepTemplet.TabIndex = 18;
            this.btnSelMultiStepTemplet.Text = "...";
            this.btnSelMultiStepTemplet.Click += new System.EventHandler(this.btnSelMultiStepTemplet_Click);
            // 
            // txtMultiStepTempletPath
            // 
            this.txtMultiStepTempletPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMultiStepTempletPath.BackColor = System.Drawing.SystemColors.Control;
            this.txtMultiStepTempletPath.Location = new System.Drawing.Point(105, 28);
            this.txtMultiStepTempletPath.MaxLength = 200;
            this.txtMultiStepTempletPath.Name = "txtMultiStepTempletPath";
            this.txtMultiStepTempletPath.ReadOnly = true;
            this.txtMultiStepTempletPath.Size = new System.Drawing.Size(210, 21);
            this.txtMultiStepTempletPath.TabIndex = 17;
            // 
            // lblMultiStepPath
            // 
            this.lblMultiStepPath.AutoSize = true;
            this.lblMultiStepPath.Location = new System.Drawing.Point(22, 31);
            this.lblMultiStepPath.Name = "lblMultiStepPath";
            this.lblMultiStepPath.Size = new System.Drawing.Size(77, 12);
            this.lblMultiStepPath.TabIndex = 1;
            this.lblMultiStepPath.Text = "工步模板路径";
            // 
            // chkStartWithMultiStep
            // 
            this.chkStartWithMultiStep.AutoSize = true;
            this.chkStartWithMultiStep.Location = new System.Drawing.Point(22, 8);
            this.chkStartWithMultiStep.Name = "chkStartWithMultiStep";
            this.chkStartWithMultiStep.Size = new System.Drawing.Size(108, 16);
            this.chkStartWithMultiStep.TabIndex = 0;
            this.chkStartWithMultiStep.Text = "多工步整柜启动";
            this.chkStartWithMultiStep.UseVisualStyleBackColor = true;
            this.chkStartWithMultiStep.CheckedChanged += new System.EventHandler(this.chkStartWithMultiStep_CheckedChanged);
            // 
            // toolTip1
            // 
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            // 
            // AutoLineConfigCfg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(433, 560);
            this.Controls.Add(this.grpPnlMultiStep);
            this.Controls.Add(this.groupPanel4);
            this.Controls.Add(this.groupPanel1);
            this.Controls.Add(this.dataGridMapLocatNo);
            this.Controls.Add(this.lblMap);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigCfg";
            this.Text = "AutoLineConfigCfg";
            this.groupPanel4.ResumeLayout(false);
            this.groupPanel4.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridMapLocatNo)).EndInit();
            this.grpPnlMultiStep.ResumeLayout(false);
            this.grpPnlMultiStep.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private CommonCtrl.LimitTextBox lmtxtMaxLocateTimeOut;
        private CommonCtrl.LimitTextBox lmtxtLocateDelay;
        private System.Windows.Forms.Label lblMaxLocateTimeOut2;
        private System.Windows.Forms.Label lblLocateDelay2;
        private System.Windows.Forms.Label lblMaxLocateTimeOut1;
        private System.Windows.Forms.Label lblLocateDelay1;
        private System.Windows.Forms.CheckBox chkTimeoutAlarm;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private System.Windows.Forms.RadioButton radioL49;
        private System.Windows.Forms.RadioButton radioL48;
        private CommonCtrl.DataGridViewNF dataGridMapLocatNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColFixNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColLocatZone;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColLocatRowNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColLocatColNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColLocatLayerNo;
        private System.Windows.Forms.Label lblMap;
        private DevComponents.DotNetBar.Controls.GroupPanel grpPnlMultiStep;
        private System.Windows.Forms.CheckBox chkStartWithMultiStep;
        private System.Windows.Forms.Label lblMultiStepPath;
        private System.Windows.Forms.Button btnSelMultiStepTemplet;
        private CommonCtrl.LimitTextBox txtMultiStepTempletPath;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
