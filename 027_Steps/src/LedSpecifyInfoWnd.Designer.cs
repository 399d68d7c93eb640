namespace Steps
{
    partial class LedSpecifyInfoWnd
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelBody = new System.Windows.Forms.Panel();
            this.dataGridViewTCLSpecifyProtoInfo = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLedType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colSendDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colTargetValue = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colFunType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colRegAddr = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colRegBitAddr = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemInsertUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemInsertDown = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemNextLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.panelBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTCLSpecifyProtoInfo)).BeginInit();
            this.MenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBody
            // 
            this.panelBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBody.BackColor = System.Drawing.SystemColors.Window;
            this.panelBody.Controls.Add(this.dataGridViewTCLSpecifyProtoInfo);
            this.panelBody.Location = new System.Drawing.Point(0, 0);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new System.Drawing.Size(1030, 470);
            this.panelBody.TabIndex = 72;
            // 
            // dataGridViewTCLSpecifyProtoInfo
            // 
            this.dataGridViewTCLSpecifyProtoInfo.AllowUserToAddRows = false;
            this.dataGridViewTCLSpecifyProtoInfo.AllowUserToDeleteRows = false;
            this.dataGridViewTCLSpecifyProtoInfo.AllowUserToResizeRows = false;
            this.dataGridViewTCLSpecifyProtoInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewTCLSpecifyProtoInfo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewTCLSpecifyProtoInfo.bIntervalColor = false;
            this.dataGridViewTCLSpecifyProtoInfo.bNeedDisableGray = false;
            this.dataGridViewTCLSpecifyProtoInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewTCLSpecifyProtoInfo.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTCLSpecifyProtoInfo.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewTCLSpecifyProtoInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTCLSpecifyProtoInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTCLSpecifyProtoInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTCLSpecifyProtoInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colLedType,
            this.colSendDataType,
            this.colTargetValue,
            this.colFunType,
            this.colRegAddr,
            this.colRegBitAddr,
            this.colFill});
            this.dataGridViewTCLSpecifyProtoInfo.ContextMenuStrip = this.MenuStrip;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTCLSpecifyProtoInfo.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTCLSpecifyProtoInfo.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewTCLSpecifyProtoInfo.EnableCellValueChanged = true;
            this.dataGridViewTCLSpecifyProtoInfo.EnableHeadersVisualStyles = false;
            this.dataGridViewTCLSpecifyProtoInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewTCLSpecifyProtoInfo.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewTCLSpecifyProtoInfo.Location = new System.Drawing.Point(1, 1);
            this.dataGridViewTCLSpecifyProtoInfo.MultiSelect = false;
            this.dataGridViewTCLSpecifyProtoInfo.Name = "dataGridViewTCLSpecifyProtoInfo";
            this.dataGridViewTCLSpecifyProtoInfo.ReDrawHead = false;
            this.dataGridViewTCLSpecifyProtoInfo.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTCLSpecifyProtoInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTCLSpecifyProtoInfo.RowHeadersVisible = false;
            this.dataGridViewTCLSpecifyProtoInfo.RowHeadersWidth = 40;
            this.dataGridViewTCLSpecifyProtoInfo.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewTCLSpecifyProtoInfo.RowTemplate.Height = 25;
            this.dataGridViewTCLSpecifyProtoInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewTCLSpecifyProtoInfo.Size = new System.Drawing.Size(1028, 466);
            this.dataGridViewTCLSpecifyProtoInfo.TabIndex = 79;
            this.dataGridViewTCLSpecifyProtoInfo.VirtualMode = true;
            this.dataGridViewTCLSpecifyProtoInfo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTCLSpecifyProtoInfo_CellClick);
            this.dataGridViewTCLSpecifyProtoInfo.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewTCLSpecifyProtoInfo_CellValueChanged);
            this.dataGridViewTCLSpecifyProtoInfo.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewTCLSpecifyProtoInfo_CellValueNeeded);
            this.dataGridViewTCLSpecifyProtoInfo.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewTCLSpecifyProtoInfo_CellValuePushed);
            this.dataGridViewTCLSpecifyProtoInfo.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewTCLSpecifyProtoInfo_DataError);
            this.dataGridViewTCLSpecifyProtoInfo.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridViewTCLSpecifyProtoInfo_Scroll);
            this.dataGridViewTCLSpecifyProtoInfo.Validating += new System.ComponentModel.CancelEventHandler(this.dataGridViewTCLSpecifyProtoInfo_Validating);
            // 
            // colIndex
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colIndex.DefaultCellStyle = dataGridViewCellStyle4;
            this.colIndex.HeaderText = "#";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 40;
            // 
            // colLedType
            // 
            this.colLedType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colLedType.HeaderText = "三色灯状态";
            this.colLedType.Name = "colLedType";
            this.colLedType.ReadOnly = true;
            this.colLedType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // colSendDataType
            // 
            this.colSendDataType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colSendDataType.HeaderText = "数据类型";
            this.colSendDataType.Name = "colSendDataType";
            this.colSendDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSendDataType.Width = 90;
            // 
            // colTargetValue
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colTargetValue.DefaultCellStyle = dataGridViewCellStyle5;
            this.colTargetValue.HeaderText = "发送数值";
            this.colTargetValue.Max = 4294967295D;
            this.colTargetValue.MaxInputLength = 10;
            this.colTargetValue.Min = -65535D;
            this.colTargetValue.Name = "colTargetValue";
            this.colTargetValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTargetValue.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // colFunType
            // 
            this.colFunType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colFunType.HeaderText = "功能码";
            this.colFunType.Name = "colFunType";
            this.colFunType.Width = 150;
            // 
            // colRegAddr
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colRegAddr.DefaultCellStyle = dataGridViewCellStyle6;
            this.colRegAddr.HeaderText = "寄存器地址";
            this.colRegAddr.Max = 2147483647D;
            this.colRegAddr.Min = 0D;
            this.colRegAddr.Name = "colRegAddr";
            this.colRegAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRegAddr.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignedInteger;
            this.colRegAddr.Width = 110;
            // 
            // colRegBitAddr
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colRegBitAddr.DefaultCellStyle = dataGridViewCellStyle7;
            this.colRegBitAddr.HeaderText = "寄存器位地址";
            this.colRegBitAddr.Max = 2147483647D;
            this.colRegBitAddr.Min = 0D;
            this.colRegBitAddr.Name = "colRegBitAddr";
            this.colRegBitAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRegBitAddr.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignedInteger;
            this.colRegBitAddr.Width = 120;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            this.colFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MenuStrip
            // 
            this.MenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemInsertUp,
            this.MenuItemInsertDown,
            this.MenuItemDelete,
            this.toolStripSeparator1,
            this.MenuItemCopy,
            this.MenuItemPaste,
            this.MenuItemNextLine,
            this.toolStripSeparator5,
            this.MenuItemClear});
            this.MenuStrip.Name = "contextMenuStrip1";
            this.MenuStrip.Size = new System.Drawing.Size(240, 170);
            this.MenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStrip_Opening);
            // 
            // MenuItemInsertUp
            // 
            this.MenuItemInsertUp.Name = "MenuItemInsertUp";
            this.MenuItemInsertUp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.MenuItemInsertUp.Size = new System.Drawing.Size(239, 22);
            this.MenuItemInsertUp.Text = "向上插入";
            this.MenuItemInsertUp.Click += new System.EventHandler(this.MenuItemInsertUp_Click);
            // 
            // MenuItemInsertDown
            // 
            this.MenuItemInsertDown.Name = "MenuItemInsertDown";
            this.MenuItemInsertDown.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.MenuItemInsertDown.Size = new System.Drawing.Size(239, 22);
            this.MenuItemInsertDown.Text = "向下插入";
            this.MenuItemInsertDown.Click += new System.EventHandler(this.MenuItemInsertDown_Click);
            // 
            // MenuItemDelete
            // 
            this.MenuItemDelete.Name = "MenuItemDelete";
            this.MenuItemDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.MenuItemDelete.Size = new System.Drawing.Size(239, 22);
            this.MenuItemDelete.Text = "删除";
            this.MenuItemDelete.Click += new System.EventHandler(this.MenuItemDelete_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(236, 6);
            // 
            // MenuItemCopy
            // 
            this.MenuItemCopy.Name = "MenuItemCopy";
            this.MenuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.MenuItemCopy.Size = new System.Drawing.Size(239, 22);
            this.MenuItemCopy.Text = "复制";
            this.MenuItemCopy.Click += new System.EventHandler(this.MenuItemCopy_Click);
            // 
            // MenuItemPaste
            // 
            this.MenuItemPaste.Name = "MenuItemPaste";
            this.MenuItemPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.MenuItemPaste.Size = new System.Drawing.Size(239, 22);
            this.MenuItemPaste.Text = "粘贴";
            this.MenuItemPaste.Click += new System.EventHandler(this.MenuItemPaste_Click);
            // 
            // MenuItemNextLine
            // 
            this.MenuItemNextLine.Name = "MenuItemNextLine";
            this.MenuItemNextLine.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.V)));
            this.MenuItemNextLine.Size = new System.Drawing.Size(239, 22);
            this.MenuItemNextLine.Text = "下一行开始粘贴";
            this.MenuItemNextLine.Click += new System.EventHandler(this.MenuItemNextLine_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(236, 6);
            // 
            // MenuItemClear
            // 
            this.MenuItemClear.Name = "MenuItemClear";
            this.MenuItemClear.Size = new System.Drawing.Size(239, 22);
            this.MenuItemClear.Text = "清除";
            this.MenuItemClear.Click += new System.EventHandler(this.MenuItemClear_Click);
            // 
            // LedSpecifyInfoWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1030, 470);
            this.Controls.Add(this.panelBody);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LedSpecifyInfoWnd";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LedSpecifyInfoWnd_FormClosing);
            this.Load += new System.EventHandler(this.LedSpecifyInfoWnd_Load);
            this.panelBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTCLSpecifyProtoInfo)).EndInit();
            this.MenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelBody;
        private System.Windows.Forms.ContextMenuStrip MenuStrip;
        private System.Windows.Forms.ToolStripMenuItem MenuItemInsertUp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemInsertDown;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemClear;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem MenuItemNextLine;
        private CommonCtrl.DataGridViewNF dataGridViewTCLSpecifyProtoInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewComboBoxColumn colLedType;
        private System.Windows.Forms.DataGridViewComboBoxColumn colSendDataType;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colTargetValue;
        private System.Windows.Forms.DataGridViewComboBoxColumn colFunType;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRegAddr;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRegBitAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
    }
}
