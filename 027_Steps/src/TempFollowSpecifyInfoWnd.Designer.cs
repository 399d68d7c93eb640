namespace Steps
{
    partial class TempFollowSpecifyInfoWnd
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

        #region Windows 窗体设计器生成的代码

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelBody = new System.Windows.Forms.Panel();
            this.dataGridViewSpecifyProtoInfo = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFunType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colRegAddr = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colRegBitAddr = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colWriteRegCount = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colFactor = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colOffset = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colDataInsertFormat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExtraOperation = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemInsertDown = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemInsertUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemNextLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.panelBody.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSpecifyProtoInfo)).BeginInit();
            this.MenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBody
            // 
            this.panelBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBody.BackColor = System.Drawing.SystemColors.Window;
            this.panelBody.Controls.Add(this.dataGridViewSpecifyProtoInfo);
            this.panelBody.Location = new System.Drawing.Point(0, 0);
            this.panelBody.Margin = new System.Windows.Forms.Padding(0);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new System.Drawing.Size(1030, 470);
            this.panelBody.TabIndex = 72;
            // 
            // dataGridViewSpecifyProtoInfo
            // 
            this.dataGridViewSpecifyProtoInfo.AllowUserToAddRows = false;
            this.dataGridViewSpecifyProtoInfo.AllowUserToDeleteRows = false;
            this.dataGridViewSpecifyProtoInfo.AllowUserToResizeRows = false;
            this.dataGridViewSpecifyProtoInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewSpecifyProtoInfo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewSpecifyProtoInfo.bIntervalColor = false;
            this.dataGridViewSpecifyProtoInfo.bNeedDisableGray = false;
            this.dataGridViewSpecifyProtoInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewSpecifyProtoInfo.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSpecifyProtoInfo.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewSpecifyProtoInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSpecifyProtoInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewSpecifyProtoInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSpecifyProtoInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colFunType,
            this.colRegAddr,
            this.colRegBitAddr,
            this.colWriteRegCount,
            this.colFactor,
            this.colOffset,
            this.colDataInsertFormat,
            this.colExtraOperation,
            this.colFill});
            this.dataGridViewSpecifyProtoInfo.ContextMenuStrip = this.MenuStrip;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewSpecifyProtoInfo.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewSpecifyProtoInfo.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewSpecifyProtoInfo.EnableCellValueChanged = true;
            this.dataGridViewSpecifyProtoInfo.EnableHeadersVisualStyles = false;
            this.dataGridViewSpecifyProtoInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewSpecifyProtoInfo.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewSpecifyProtoInfo.Location = new System.Drawing.Point(1, 1);
            this.dataGridViewSpecifyProtoInfo.MultiSelect = false;
            this.dataGridViewSpecifyProtoInfo.Name = "dataGridViewSpecifyProtoInfo";
            this.dataGridViewSpecifyProtoInfo.ReDrawHead = false;
            this.dataGridViewSpecifyProtoInfo.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSpecifyProtoInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewSpecifyProtoInfo.RowHeadersVisible = false;
            this.dataGridViewSpecifyProtoInfo.RowHeadersWidth = 40;
            this.dataGridViewSpecifyProtoInfo.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewSpecifyProtoInfo.RowTemplate.Height = 25;
            this.dataGridViewSpecifyProtoInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSpecifyProtoInfo.Size = new System.Drawing.Size(1028, 466);
            this.dataGridViewSpecifyProtoInfo.TabIndex = 79;
            this.dataGridViewSpecifyProtoInfo.VirtualMode = true;
            this.dataGridViewSpecifyProtoInfo.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSpecifyProtoInfo_CellDoubleClick);
            this.dataGridViewSpecifyProtoInfo.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSpecifyProtoInfo_CellValueChanged);
            this.dataGridViewSpecifyProtoInfo.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewSpecifyProtoInfo_CellValueNeeded);
            this.dataGridViewSpecifyProtoInfo.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewSpecifyProtoInfo_CellValuePushed);
            this.dataGridViewSpecifyProtoInfo.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewSpecifyProtoInfo_DataError);
            this.dataGridViewSpecifyProtoInfo.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridViewSpecifyProtoInfo_Scroll);
            this.dataGridViewSpecifyProtoInfo.Validating += new System.ComponentModel.CancelEventHandler(this.dataGridViewSpecifyProtoInfo_Validating);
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
            // colFunType
            // 
            this.colFunType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colFunType.HeaderText = "功能码";
            this.colFunType.Name = "colFunType";
            this.colFunType.Width = 150;
            // 
            // colRegAddr
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colRegAddr.DefaultCellStyle = dataGridViewCellStyle5;
            this.colRegAddr.HeaderText = "寄存器地址";
            this.colRegAddr.Max = 2147483647D;
            this.colRegAddr.Min = 0D;
            this.colRegAddr.Name = "colRegAddr";
            this.colRegAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRegAddr.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.colRegAddr.Width = 110;
            // 
            // colRegBitAddr
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colRegBitAddr.DefaultCellStyle = dataGridViewCellStyle6;
            this.colRegBitAddr.HeaderText = "寄存器位地址";
            this.colRegBitAddr.Max = 2147483647D;
            this.colRegBitAddr.Min = 0D;
            this.colRegBitAddr.Name = "colRegBitAddr";
            this.colRegBitAddr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRegBitAddr.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.colRegBitAddr.Width = 120;
            // 
            // colWriteRegCount
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colWriteRegCount.DefaultCellStyle = dataGridViewCellStyle7;
            this.colWriteRegCount.HeaderText = "写寄存器个数";
            this.colWriteRegCount.Max = 64D;
            this.colWriteRegCount.Min = 0D;
            this.colWriteRegCount.Name = "colWriteRegCount";
            this.colWriteRegCount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colWriteRegCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colWriteRegCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // colFactor
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colFactor.DefaultCellStyle = dataGridViewCellStyle8;
            this.colFactor.HeaderText = "变化比例";
            this.colFactor.Name = "colFactor";
            this.colFactor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFactor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFactor.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            this.colFactor.Width = 90;
            // 
            // colOffset
            // 
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colOffset.DefaultCellStyle = dataGridViewCellStyle9;
            this.colOffset.HeaderText = "偏移量";
            this.colOffset.Name = "colOffset";
            this.colOffset.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colOffset.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colOffset.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            this.colOffset.Width = 90;
            // 
            // colDataInsertFormat
            // 
            this.colDataInsertFormat.HeaderText = "数值写入格式转换";
            this.colDataInsertFormat.Name = "colDataInsertFormat";
            this.colDataInsertFormat.ReadOnly = true;
            this.colDataInsertFormat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDataInsertFormat.Width = 150;
            // 
            // colExtraOperation
            // 
            this.colExtraOperation.HeaderText = "附加动作";
            this.colExtraOperation.Name = "colExtraOperation";
            this.colExtraOperation.ReadOnly = true;
            this.colExtraOperation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colExtraOperation.Width = 120;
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
            this.MenuItemInsertDown,
            this.MenuItemInsertUp,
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
            // MenuItemInsertDown
            // 
            this.MenuItemInsertDown.Name = "MenuItemInsertDown";
            this.MenuItemInsertDown.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.MenuItemInsertDown.Size = new System.Drawing.Size(239, 22);
            this.MenuItemInsertDown.Text = "向下插入";
            this.MenuItemInsertDown.Click += new System.EventHandler(this.MenuItemInsertDown_Click);
            // 
            // MenuItemInsertUp
            // 
            this.MenuItemInsertUp.Name = "MenuItemInsertUp";
            this.MenuItemInsertUp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.MenuItemInsertUp.Size = new System.Drawing.Size(239, 22);
            this.MenuItemInsertUp.Text = "向上插入";
            this.MenuItemInsertUp.Click += new System.EventHandler(this.MenuItemInsertUp_Click);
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
            // TempFollowSpecifyInfoWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1030, 470);
            this.Controls.Add(this.panelBody);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TempFollowSpecifyInfoWnd";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TempFollowSpecifyInfoWnd_FormClosing);
            this.Load += new System.EventHandler(this.TempFollowSpecifyInfoWnd_Load);
            this.panelBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSpecifyProtoInfo)).EndInit();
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
        private CommonCtrl.DataGridViewNF dataGridViewSpecifyProtoInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewComboBoxColumn colFunType;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRegAddr;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRegBitAddr;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colWriteRegCount;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colFactor;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colOffset;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataInsertFormat;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExtraOperation;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
    }
}
