namespace Steps
{
    partial class CtrlStepWnd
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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlStepWnd));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblCtrlType = new DevComponents.DotNetBar.LabelX();
            this.comboBoxCtrlType = new System.Windows.Forms.ComboBox();
            this.comboBoxVacuumType = new System.Windows.Forms.ComboBox();
            this.comboBoxVacuumStyle = new System.Windows.Forms.ComboBox();
            this.lblVacuumType = new DevComponents.DotNetBar.LabelX();
            this.lblVacuumStyle = new DevComponents.DotNetBar.LabelX();
            this.lblValue = new DevComponents.DotNetBar.LabelX();
            this.lblOpenTime = new DevComponents.DotNetBar.LabelX();
            this.lblCloseTime = new DevComponents.DotNetBar.LabelX();
            this.comboBoxChlStatus = new System.Windows.Forms.ComboBox();
            this.lblChlStatus = new DevComponents.DotNetBar.LabelX();
            this.lblPolarStatus = new DevComponents.DotNetBar.LabelX();
            this.comboBoxPolar = new System.Windows.Forms.ComboBox();
            this.lblWhetherUsing = new DevComponents.DotNetBar.LabelX();
            this.comboBoxWhetherUsing = new System.Windows.Forms.ComboBox();
            this.labCanData = new DevComponents.DotNetBar.LabelX();
            this.dataGridViewCanData = new CommonCtrl.DataGridViewNF();
            this.colDbcData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtCloseTime = new CommonCtrl.LimitTextBox();
            this.txtOpenTime = new CommonCtrl.LimitTextBox();
            this.txtValue = new CommonCtrl.LimitTextBox();
            this.lblOcvTestMode = new DevComponents.DotNetBar.LabelX();
            this.panelOcvTestMode = new System.Windows.Forms.Panel();
            this.cbOcv1 = new System.Windows.Forms.CheckBox();
            this.cbOcv2 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCanData)).BeginInit();
            this.panelOcvTestMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(233, 437);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(95, 437);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblCtrlType
            // 
            this.lblCtrlType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCtrlType.Location = new System.Drawing.Point(29, 20);
            this.lblCtrlType.Name = "lblCtrlType";
            this.lblCtrlType.Size = new System.Drawing.Size(141, 30);
            this.lblCtrlType.TabIndex = 7;
            this.lblCtrlType.Text = "控制类型：";
            this.lblCtrlType.WordWrap = true;
            // 
            // comboBoxCtrlType
            // 
            this.comboBoxCtrlType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCtrlType.FormattingEnabled = true;
            this.comboBoxCtrlType.ItemHeight = 12;
            this.comboBoxCtrlType.Location = new System.Drawing.Point(176, 25);
            this.comboBoxCtrlType.Name = "comboBoxCtrlType";
            this.comboBoxCtrlType.Size = new System.Drawing.Size(169, 20);
            this.comboBoxCtrlType.TabIndex = 8;
            this.comboBoxCtrlType.SelectedIndexChanged += new System.EventHandler(this.comboBoxCtrlType_SelectedIndexChanged);
            // 
            // comboBoxVacuumType
            // 
            this.comboBoxVacuumType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVacuumType.FormattingEnabled = true;
            this.comboBoxVacuumType.ItemHeight = 12;
            this.comboBoxVacuumType.Location = new System.Drawing.Point(176, 60);
            this.comboBoxVacuumType.Name = "comboBoxVacuumType";
            this.comboBoxVacuumType.Size = new System.Drawing.Size(169, 20);
            this.comboBoxVacuumType.TabIndex = 11;
            this.comboBoxVacuumType.SelectedIndexChanged += new System.EventHandler(this.comboBoxVacuumType_SelectedIndexChanged);
            // 
            // comboBoxVacuumStyle
            // 
            this.comboBoxVacuumStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVacuumStyle.FormattingEnabled = true;
            this.comboBoxVacuumStyle.ItemHeight = 12;
            this.comboBoxVacuumStyle.Location = new System.Drawing.Point(176, 95);
            this.comboBoxVacuumStyle.Name = "comboBoxVacuumStyle";
            this.comboBoxVacuumStyle.Size = new System.Drawing.Size(169, 20);
            this.comboBoxVacuumStyle.TabIndex = 13;
            this.comboBoxVacuumStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxVacuumStyle_SelectedIndexChanged);
            // 
            // lblVacuumType
            // 
            this.lblVacuumType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVacuumType.Location = new System.Drawing.Point(29, 55);
            this.lblVacuumType.Name = "lblVacuumType";
            this.lblVacuumType.Size = new System.Drawing.Size(141, 30);
            this.lblVacuumType.TabIndex = 14;
            this.lblVacuumType.Text = "真空类型：";
            this.lblVacuumType.WordWrap = true;
            // 
            // lblVacuumStyle
            // 
            this.lblVacuumStyle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblVacuumStyle.Location = new System.Drawing.Point(29, 90);
            this.lblVacuumStyle.Name = "lblVacuumStyle";
            this.lblVacuumStyle.Size = new System.Drawing.Size(141, 30);
            this.lblVacuumStyle.TabIndex = 15;
            this.lblVacuumStyle.Text = "抽真空方式：";
            this.lblVacuumStyle.WordWrap = true;
            // 
            // lblValue
            // 
            this.lblValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblValue.Location = new System.Drawing.Point(29, 125);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(141, 30);
            this.lblValue.TabIndex = 16;
            this.lblValue.Text = "同步延时时间：";
            this.lblValue.WordWrap = true;
            // 
            // lblOpenTime
            // 
            this.lblOpenTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOpenTime.Location = new System.Drawing.Point(29, 160);
            this.lblOpenTime.Name = "lblOpenTime";
            this.lblOpenTime.Size = new System.Drawing.Size(141, 30);
            this.lblOpenTime.TabIndex = 18;
            this.lblOpenTime.Text = "电磁阀打开时间：";
            this.lblOpenTime.WordWrap = true;
            // 
            // lblCloseTime
            // 
            this.lblCloseTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblCloseTime.Location = new System.Drawing.Point(29, 195);
            this.lblCloseTime.Name = "lblCloseTime";
            this.lblCloseTime.Size = new System.Drawing.Size(141, 30);
            this.lblCloseTime.TabIndex = 20;
            this.lblCloseTime.Text = "电磁阀关闭时间";
            this.lblCloseTime.WordWrap = true;
            // 
            // comboBoxChlStatus
            // 
            this.comboBoxChlStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxChlStatus.FormattingEnabled = true;
            this.comboBoxChlStatus.ItemHeight = 12;
            this.comboBoxChlStatus.Location = new System.Drawing.Point(176, -1);
            this.comboBoxChlStatus.Name = "comboBoxChlStatus";
            this.comboBoxChlStatus.Size = new System.Drawing.Size(169, 20);
            this.comboBoxChlStatus.TabIndex = 21;
            this.comboBoxChlStatus.Visible = false;
            // 
            // lblChlStatus
            // 
            this.lblChlStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblChlStatus.Location = new System.Drawing.Point(29, -11);
            this.lblChlStatus.Name = "lblChlStatus";
            this.lblChlStatus.Size = new System.Drawing.Size(141, 30);
            this.lblChlStatus.TabIndex = 22;
            this.lblChlStatus.Text = "状态：";
            this.lblChlStatus.Visible = false;
            this.lblChlStatus.WordWrap = true;
            // 
            // lblPolarStatus
            // 
            this.lblPolarStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPolarStatus.Location = new System.Drawing.Point(29, 222);
            this.lblPolarStatus.Name = "lblPolarStatus";
            this.lblPolarStatus.Size = new System.Drawing.Size(141, 30);
            this.lblPolarStatus.TabIndex = 24;
            this.lblPolarStatus.Text = "极性状态：";
            this.lblPolarStatus.Visible = false;
            this.lblPolarStatus.WordWrap = true;
            // 
            // comboBoxPolar
            // 
            this.comboBoxPolar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPolar.FormattingEnabled = true;
            this.comboBoxPolar.ItemHeight = 12;
            this.comboBoxPolar.Location = new System.Drawing.Point(176, 227);
            this.comboBoxPolar.Name = "comboBoxPolar";
            this.comboBoxPolar.Size = new System.Drawing.Size(169, 20);
            this.comboBoxPolar.TabIndex = 23;
            this.comboBoxPolar.Visible = false;
            // 
            // lblWhetherUsing
            // 
            this.lblWhetherUsing.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWhetherUsing.Location = new System.Drawing.Point(29, 248);
            this.lblWhetherUsing.Name = "lblWhetherUsing";
            this.lblWhetherUsing.Size = new System.Drawing.Size(141, 30);
            this.lblWhetherUsing.TabIndex = 26;
            this.lblWhetherUsing.Text = "是否启用";
            this.lblWhetherUsing.Visible = false;
            this.lblWhetherUsing.WordWrap = true;
            // 
            // comboBoxWhetherUsing
            // 
            this.comboBoxWhetherUsing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWhetherUsing.FormattingEnabled = true;
            this.comboBoxWhetherUsing.ItemHeight = 12;
            this.comboBoxWhetherUsing.Location = new System.Drawing.Point(176, 253);
            this.comboBoxWhetherUsing.Name = "comboBoxWhetherUsing";
            this.comboBoxWhetherUsing.Size = new System.Drawing.Size(169, 20);
            this.comboBoxWhetherUsing.TabIndex = 25;
            this.comboBoxWhetherUsing.Visible = false;
            // 
            // labCanData
            // 
            this.labCanData.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labCanData.Location = new System.Drawing.Point(29, 279);
            this.labCanData.Name = "labCanData";
            this.labCanData.Size = new System.Drawing.Size(141, 30);
            this.labCanData.TabIndex = 30;
            this.labCanData.Text = "数据";
            this.labCanData.Visible = false;
            this.labCanData.WordWrap = true;
            // 
            // dataGridViewCanData
            // 
            this.dataGridViewCanData.AllowUserToAddRows = false;
            this.dataGridViewCanData.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewCanData.bIntervalColor = false;
            this.dataGridViewCanData.bNeedDisableGray = false;
            this.dataGridViewCanData.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCanData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCanData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewCanData.ColumnHeadersHeight = 20;
            this.dataGridViewCanData.ColumnHeadersVisible = false;
            this.dataGridViewCanData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDbcData});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCanData.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewCanData.EnableHeadersVisualStyles = false;
            this.dataGridViewCanData.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewCanData.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewCanData.Location = new System.Drawing.Point(176, 284);
            this.dataGridViewCanData.Name = "dataGridViewCanData";
            this.dataGridViewCanData.ReDrawHead = false;
            this.dataGridViewCanData.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCanData.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewCanData.RowHeadersVisible = false;
            this.dataGridViewCanData.RowHeadersWidth = 20;
            this.dataGridViewCanData.RowTemplate.Height = 19;
            this.dataGridViewCanData.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCanData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewCanData.Size = new System.Drawing.Size(169, 20);
            this.dataGridViewCanData.TabIndex = 31;
            this.dataGridViewCanData.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewDataEdit_CellMouseClick);
            // 
            // colDbcData
            // 
            this.colDbcData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDbcData.HeaderText = "CAN数据帧";
            this.colDbcData.Name = "colDbcData";
            this.colDbcData.ReadOnly = true;
            this.colDbcData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // txtCloseTime
            // 
            this.txtCloseTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCloseTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCloseTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCloseTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCloseTime.Location = new System.Drawing.Point(176, 200);
            this.txtCloseTime.Max = 99999999D;
            this.txtCloseTime.Min = -99999999D;
            this.txtCloseTime.Name = "txtCloseTime";
            this.txtCloseTime.Size = new System.Drawing.Size(169, 23);
            this.txtCloseTime.TabIndex = 19;
            this.txtCloseTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCloseTime.TextEncode")));
            this.txtCloseTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Time;
            // 
            // txtOpenTime
            // 
            this.txtOpenTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtOpenTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOpenTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtOpenTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtOpenTime.Location = new System.Drawing.Point(176, 165);
            this.txtOpenTime.Max = 99999999D;
            this.txtOpenTime.Min = -99999999D;
            this.txtOpenTime.Name = "txtOpenTime";
            this.txtOpenTime.Size = new System.Drawing.Size(169, 23);
            this.txtOpenTime.TabIndex = 17;
            this.txtOpenTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtOpenTime.TextEncode")));
            this.txtOpenTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Time;
            // 
            // txtValue
            // 
            this.txtValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtValue.Location = new System.Drawing.Point(176, 129);
            this.txtValue.Max = 99999999D;
            this.txtValue.Min = -99999999D;
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(169, 23);
            this.txtValue.TabIndex = 9;
            this.txtValue.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtValue.TextEncode")));
            this.txtValue.TextInputType = CommonCtrl.LimitTextBox.InputType.Time;
            // 
            // lblOcvTestMode
            // 
            this.lblOcvTestMode.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblOcvTestMode.Location = new System.Drawing.Point(29, 311);
            this.lblOcvTestMode.Name = "lblOcvTestMode";
            this.lblOcvTestMode.Size = new System.Drawing.Size(141, 22);
            this.lblOcvTestMode.TabIndex = 32;
            this.lblOcvTestMode.Text = "测试模块";
            this.lblOcvTestMode.Visible = false;
            this.lblOcvTestMode.WordWrap = true;
            // 
            // panelOcvTestMode
            // 
            this.panelOcvTestMode.Controls.Add(this.cbOcv2);
            this.panelOcvTestMode.Controls.Add(this.cbOcv1);
            this.panelOcvTestMode.Location = new System.Drawing.Point(176, 310);
            this.panelOcvTestMode.Name = "panelOcvTestMode";
            this.panelOcvTestMode.Size = new System.Drawing.Size(182, 22);
            this.panelOcvTestMode.TabIndex = 33;
            // 
            // cbOcv1
            // 
            this.cbOcv1.AutoSize = true;
            this.cbOcv1.Location = new System.Drawing.Point(8, 2);
            this.cbOcv1.Name = "cbOcv1";
            this.cbOcv1.Size = new System.Drawing.Size(48, 16);
            this.cbOcv1.TabIndex = 0;
            this.cbOcv1.Text = "OCV1";
            this.cbOcv1.UseVisualStyleBackColor = true;
            // 
            // cbOcv2
            // 
            this.cbOcv2.AutoSize = true;
            this.cbOcv2.Location = new System.Drawing.Point(98, 2);
            this.cbOcv2.Name = "cbOcv2";
            this.cbOcv2.Size = new System.Drawing.Size(48, 16);
            this.cbOcv2.TabIndex = 34;
            this.cbOcv2.Text = "OCV2";
            this.cbOcv2.UseVisualStyleBackColor = true;
            // 
            // CtrlStepWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(370, 473);
            this.Controls.Add(this.panelOcvTestMode);
            this.Controls.Add(this.lblOcvTestMode);
            this.Controls.Add(this.dataGridViewCanData);
            this.Controls.Add(this.labCanData);
            this.Controls.Add(this.lblWhetherUsing);
            this.Controls.Add(this.comboBoxWhetherUsing);
            this.Controls.Add(this.lblPolarStatus);
            this.Controls.Add(this.comboBoxPolar);
            this.Controls.Add(this.lblChlStatus);
            this.Controls.Add(this.comboBoxChlStatus);
            this.Controls.Add(this.lblCloseTime);
            this.Controls.Add(this.txtCloseTime);
            this.Controls.Add(this.lblOpenTime);
            this.Controls.Add(this.txtOpenTime);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lblVacuumStyle);
            this.Controls.Add(this.lblVacuumType);
            this.Controls.Add(this.comboBoxVacuumStyle);
            this.Controls.Add(this.comboBoxVacuumType);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.comboBoxCtrlType);
            this.Controls.Add(this.lblCtrlType);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CtrlStepWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "控制工步参数";
            this.Load += new System.EventHandler(this.CtrlStepWnd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCanData)).EndInit();
            this.panelOcvTestMode.ResumeLayout(false);
            this.panelOcvTestMode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private DevComponents.DotNetBar.LabelX lblCtrlType;
        private System.Windows.Forms.ComboBox comboBoxCtrlType;
        private CommonCtrl.LimitTextBox txtValue;
        private System.Windows.Forms.ComboBox comboBoxVacuumType;
        private System.Windows.Forms.ComboBox comboBoxVacuumStyle;
        private DevComponents.DotNetBar.LabelX lblVacuumType;
        private DevComponents.DotNetBar.LabelX lblVacuumStyle;
        private DevComponents.DotNetBar.LabelX lblValue;
        private DevComponents.DotNetBar.LabelX lblOpenTime;
        private CommonCtrl.LimitTextBox txtOpenTime;
        private DevComponents.DotNetBar.LabelX lblCloseTime;
        private CommonCtrl.LimitTextBox txtCloseTime;
        private System.Windows.Forms.ComboBox comboBoxChlStatus;
        private DevComponents.DotNetBar.LabelX lblChlStatus;
        private DevComponents.DotNetBar.LabelX lblPolarStatus;
        private System.Windows.Forms.ComboBox comboBoxPolar;
        private DevComponents.DotNetBar.LabelX lblWhetherUsing;
        private System.Windows.Forms.ComboBox comboBoxWhetherUsing;
        private DevComponents.DotNetBar.LabelX labCanData;
        private CommonCtrl.DataGridViewNF dataGridViewCanData;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDbcData;
        private DevComponents.DotNetBar.LabelX lblOcvTestMode;
        private System.Windows.Forms.Panel panelOcvTestMode;
        private System.Windows.Forms.CheckBox cbOcv2;
        private System.Windows.Forms.CheckBox cbOcv1;
    }
}
