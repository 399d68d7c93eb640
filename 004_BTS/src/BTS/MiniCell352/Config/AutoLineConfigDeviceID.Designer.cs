namespace BTS.MiniCell352.Config
{
    partial class AutoLineConfigDeviceID
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.groupBoxFixMapCell = new CommonCtrl.GroupBoxExBorder();
            this.dataGridViewDevicID = new CommonCtrl.DataGridViewNF();
            this.FixtureID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CellID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grpCommTerminal = new CommonCtrl.GroupBoxExBorder();
            this.checkNGBackupBox = new System.Windows.Forms.CheckBox();
            this.textNGBackUpBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textOperatorBox = new System.Windows.Forms.TextBox();
            this.lblOprear = new System.Windows.Forms.Label();
            this.lblCap = new System.Windows.Forms.Label();
            this.textCapacityBackUpBox = new System.Windows.Forms.TextBox();
            this.textFormBackUpBox = new System.Windows.Forms.TextBox();
            this.lblForm = new System.Windows.Forms.Label();
            this.checkBoxAddCap = new System.Windows.Forms.CheckBox();
            this.groupCapUpperLimitBox = new CommonCtrl.GroupBoxExBorder();
            this.groupBoxFixMapCell.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevicID)).BeginInit();
            this.grpCommTerminal.SuspendLayout();
            this.groupCapUpperLimitBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxFixMapCell
            // 
            this.groupBoxFixMapCell.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupBoxFixMapCell.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupBoxFixMapCell.Controls.Add(this.dataGridViewDevicID);
            this.groupBoxFixMapCell.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupBoxFixMapCell.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupBoxFixMapCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupBoxFixMapCell.Location = new System.Drawing.Point(2, 10);
            this.groupBoxFixMapCell.Name = "groupBoxFixMapCell";
            this.groupBoxFixMapCell.Size = new System.Drawing.Size(413, 256);
            this.groupBoxFixMapCell.TabIndex = 1;
            this.groupBoxFixMapCell.TabStop = false;
            this.groupBoxFixMapCell.Text = "配置设备编号";
            // 
            // dataGridViewDevicID
            // 
            this.dataGridViewDevicID.AllowUserToAddRows = false;
            this.dataGridViewDevicID.AllowUserToResizeRows = false;
            this.dataGridViewDevicID.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewDevicID.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridViewDevicID.bIntervalColor = false;
            this.dataGridViewDevicID.bNeedDisableGray = false;
            this.dataGridViewDevicID.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDevicID.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDevicID.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewDevicID.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDevicID.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FixtureID,
            this.CellID});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDevicID.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewDevicID.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewDevicID.EnableHeadersVisualStyles = false;
            this.dataGridViewDevicID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewDevicID.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewDevicID.Location = new System.Drawing.Point(7, 20);
            this.dataGridViewDevicID.Name = "dataGridViewDevicID";
            this.dataGridViewDevicID.ReDrawHead = false;
            this.dataGridViewDevicID.RowHeadersVisible = false;
            this.dataGridViewDevicID.RowTemplate.Height = 23;
            this.dataGridViewDevicID.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewDevicID.Size = new System.Drawing.Size(397, 221);
            this.dataGridViewDevicID.TabIndex = 20;
            // 
            // FixtureID
            // 
            this.FixtureID.HeaderText = "夹具号";
            this.FixtureID.Name = "FixtureID";
            this.FixtureID.ReadOnly = true;
            this.FixtureID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FixtureID.ToolTipText = "fixid";
            this.FixtureID.Width = 200;
            // 
            // CellID
            // 
            this.CellID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CellID.HeaderText = "设备编号";
            this.CellID.Name = "CellID";
            this.CellID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CellID.ToolTipText = "cell";
            // 
            // grpCommTerminal
            // 
            this.grpCommTerminal.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpCommTerminal.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpCommTerminal.Controls.Add(this.checkNGBackupBox);
            this.grpCommTerminal.Controls.Add(this.textNGBackUpBox);
            this.grpCommTerminal.Controls.Add(this.label3);
            this.grpCommTerminal.Controls.Add(this.textOperatorBox);
            this.grpCommTerminal.Controls.Add(this.lblOprear);
            this.grpCommTerminal.Controls.Add(this.lblCap);
            this.grpCommTerminal.Controls.Add(this.textCapacityBackUpBox);
            this.grpCommTerminal.Controls.Add(this.textFormBackUpBox);
            this.grpCommTerminal.Controls.Add(this.lblForm);
            this.grpCommTerminal.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpCommTerminal.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpCommTerminal.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.grpCommTerminal.Location = new System.Drawing.Point(2, 271);
            this.grpCommTerminal.Name = "grpCommTerminal";
            this.grpCommTerminal.Size = new System.Drawing.Size(413, 148);
            this.grpCommTerminal.TabIndex = 52;
            this.grpCommTerminal.TabStop = false;
            this.grpCommTerminal.Text = "备份导出数据路径";
            // 
            // checkNGBackupBox
            // 
            this.checkNGBackupBox.AutoSize = true;
            this.checkNGBackupBox.Location = new System.Drawing.Point(262, 23);
            this.checkNGBackupBox.Name = "checkNGBackupBox";
            this.checkNGBackupBox.Size = new System.Drawing.Size(118, 21);
            this.checkNGBackupBox.TabIndex = 21;
            this.checkNGBackupBox.Text = "执行NG条码备份";
            this.checkNGBackupBox.UseVisualStyleBackColor = true;
            this.checkNGBackupBox.CheckedChanged += new System.EventHandler(this.chkAutoLock_CheckedChanged);
            // 
            // textNGBackUpBox
            // 
            this.textNGBackUpBox.Location = new System.Drawing.Point(67, 20);
            this.textNGBackUpBox.Name = "textNGBackUpBox";
            this.textNGBackUpBox.Size = new System.Drawing.Size(166, 23);
            this.textNGBackUpBox.TabIndex = 54;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 17);
            this.label3.TabIndex = 53;
            this.label3.Text = "NG：";
            // 
            // textOperatorBox
            // 
            this.textOperatorBox.Location = new System.Drawing.Point(67, 116);
            this.textOperatorBox.Name = "textOperatorBox";
            this.textOperatorBox.Size = new System.Drawing.Size(303, 23);
            this.textOperatorBox.TabIndex = 52;
            // 
            // lblOprear
            // 
            this.lblOprear.AutoSize = true;
            this.lblOprear.Location = new System.Drawing.Point(16, 119);
            this.lblOprear.Name = "lblOprear";
            this.lblOprear.Size = new System.Drawing.Size(56, 17);
            this.lblOprear.TabIndex = 51;
            this.lblOprear.Text = "操作员：";
            // 
            // lblCap
            // 
            this.lblCap.AutoSize = true;
            this.lblCap.Location = new System.Drawing.Point(16, 86);
            this.lblCap.Name = "lblCap";
            this.lblCap.Size = new System.Drawing.Size(44, 17);
            this.lblCap.TabIndex = 50;
            this.lblCap.Text = "容量：";
            // 
            // textCapacityBackUpBox
            // 
            this.textCapacityBackUpBox.Location = new System.Drawing.Point(67, 83);
            this.textCapacityBackUpBox.Name = "textCapacityBackUpBox";
            this.textCapacityBackUpBox.Size = new System.Drawing.Size(303, 23);
            this.textCapacityBackUpBox.TabIndex = 49;
            // 
            // textFormBackUpBox
            // 
            this.textFormBackUpBox.Location = new System.Drawing.Point(67, 50);
            this.textFormBackUpBox.Name = "textFormBackUpBox";
            this.textFormBackUpBox.Size = new System.Drawing.Size(303, 23);
            this.textFormBackUpBox.TabIndex = 48;
            // 
            // lblForm
            // 
            this.lblForm.AutoSize = true;
            this.lblForm.Location = new System.Drawing.Point(16, 53);
            this.lblForm.Name = "lblForm";
            this.lblForm.Size = new System.Drawing.Size(44, 17);
            this.lblForm.TabIndex = 4;
            this.lblForm.Text = "化成：";
            // 
            // checkBoxAddCap
            // 
            this.checkBoxAddCap.AutoEllipsis = true;
            this.checkBoxAddCap.Checked = true;
            this.checkBoxAddCap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAddCap.Location = new System.Drawing.Point(21, 27);
            this.checkBoxAddCap.Name = "checkBoxAddCap";
            this.checkBoxAddCap.Size = new System.Drawing.Size(354, 28);
            this.checkBoxAddCap.TabIndex = 68;
            this.checkBoxAddCap.Text = "是否累加容量";
            this.checkBoxAddCap.UseVisualStyleBackColor = true;
            // 
            // groupCapUpperLimitBox
            // 
            this.groupCapUpperLimitBox.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.groupCapUpperLimitBox.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.groupCapUpperLimitBox.Controls.Add(this.checkBoxAddCap);
            this.groupCapUpperLimitBox.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.groupCapUpperLimitBox.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.groupCapUpperLimitBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.groupCapUpperLimitBox.Location = new System.Drawing.Point(2, 425);
            this.groupCapUpperLimitBox.Name = "groupCapUpperLimitBox";
            this.groupCapUpperLimitBox.Size = new System.Drawing.Size(413, 70);
            this.groupCapUpperLimitBox.TabIndex = 55;
            this.groupCapUpperLimitBox.TabStop = false;
            this.groupCapUpperLimitBox.Text = "参数";
            // 
            // AutoLineConfigDeviceID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 560);
            this.Controls.Add(this.groupCapUpperLimitBox);
            this.Controls.Add(this.grpCommTerminal);
            this.Controls.Add(this.groupBoxFixMapCell);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigDeviceID";
            this.Text = "AutoLineConfigDeviceID";
            this.groupBoxFixMapCell.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDevicID)).EndInit();
            this.grpCommTerminal.ResumeLayout(false);
            this.grpCommTerminal.PerformLayout();
            this.groupCapUpperLimitBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private CommonCtrl.GroupBoxExBorder groupBoxFixMapCell;
        private CommonCtrl.DataGridViewNF dataGridViewDevicID;
        private CommonCtrl.GroupBoxExBorder grpCommTerminal;
        private System.Windows.Forms.Label lblCap;
        private System.Windows.Forms.TextBox textCapacityBackUpBox;
        private System.Windows.Forms.TextBox textFormBackUpBox;
        private System.Windows.Forms.Label lblForm;
        private System.Windows.Forms.TextBox textOperatorBox;
        private System.Windows.Forms.Label lblOprear;
        private System.Windows.Forms.TextBox textNGBackUpBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkNGBackupBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn FixtureID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CellID;
        private System.Windows.Forms.CheckBox checkBoxAddCap;
        private CommonCtrl.GroupBoxExBorder groupCapUpperLimitBox;
    }
}
