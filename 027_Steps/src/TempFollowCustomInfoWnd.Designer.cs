namespace Steps
{
    partial class TempFollowCustomInfoWnd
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelBody = new System.Windows.Forms.Panel();
            this.dataGridViewCustomProtoInfo = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSendHeadBuf = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colSendTailBuf = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colRespLen = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colRespHeadBuf = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colRespTailBuf = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colFactor = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colOffset = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colDataContentFormat = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colInputType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colDataInsertFormat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCheck = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCustomProtoInfo)).BeginInit();
            this.MenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBody
            // 
            this.panelBody.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelBody.BackColor = System.Drawing.SystemColors.Window;
            this.panelBody.Controls.Add(this.dataGridViewCustomProtoInfo);
            this.panelBody.Location = new System.Drawing.Point(0, 0);
            this.panelBody.Margin = new System.Windows.Forms.Padding(0);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new System.Drawing.Size(1030, 470);
            this.panelBody.TabIndex = 72;
            // 
            // dataGridViewCustomProtoInfo
            // 
            this.dataGridViewCustomProtoInfo.AllowUserToAddRows = false;
            this.dataGridViewCustomProtoInfo.AllowUserToDeleteRows = false;
            this.dataGridViewCustomProtoInfo.AllowUserToResizeRows = false;
            this.dataGridViewCustomProtoInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
                | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dataGridViewCustomProtoInfo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewCustomProtoInfo.bIntervalColor = false;
            this.dataGridViewCustomProtoInfo.bNeedDisableGray = false;
            this.dataGridViewCustomProtoInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewCustomProtoInfo.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCustomProtoInfo.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewCustomProtoInfo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCustomProtoInfo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewCustomProtoInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCustomProtoInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colSendHeadBuf,
            this.colSendTailBuf,
            this.colRespLen,
            this.colRespHeadBuf,
            this.colRespTailBuf,
            this.colFactor,
            this.colOffset,
            this.colDataContentFormat,
            this.colInputType,
            this.colDataInsertFormat,
            this.colCheck,
            this.colExtraOperation,
            this.colFill});
            this.dataGridViewCustomProtoInfo.ContextMenuStrip = this.MenuStrip;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCustomProtoInfo.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewCustomProtoInfo.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewCustomProtoInfo.EnableCellValueChanged = true;
            this.dataGridViewCustomProtoInfo.EnableHeadersVisualStyles = false;
            this.dataGridViewCustomProtoInfo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewCustomProtoInfo.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewCustomProtoInfo.Location = new System.Drawing.Point(1, 1);
            this.dataGridViewCustomProtoInfo.MultiSelect = false;
            this.dataGridViewCustomProtoInfo.Name = "dataGridViewCustomProtoInfo";
            this.dataGridViewCustomProtoInfo.ReDrawHead = false;
            this.dataGridViewCustomProtoInfo.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCustomProtoInfo.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewCustomProtoInfo.RowHeadersVisible = false;
            this.dataGridViewCustomProtoInfo.RowHeadersWidth = 40;
            this.dataGridViewCustomProtoInfo.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewCustomProtoInfo.RowTemplate.Height = 25;
            this.dataGridViewCustomProtoInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewCustomProtoInfo.Size = new System.Drawing.Size(1028, 466);
            this.dataGridViewCustomProtoInfo.TabIndex = 78;
            this.dataGridViewCustomProtoInfo.VirtualMode = true;
            this.dataGridViewCustomProtoInfo.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCustomProtoInfo_CellClick);
            this.dataGridViewCustomProtoInfo.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCustomProtoInfo_CellDoubleClick);
            this.dataGridViewCustomProtoInfo.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCustomProtoInfo_CellEndEdit);
            this.dataGridViewCustomProtoInfo.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewCustomProtoInfo_CellValueChanged);
            this.dataGridViewCustomProtoInfo.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewCustomProtoInfo_CellValueNeeded);
            this.dataGridViewCustomProtoInfo.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewCustomProtoInfo_CellValuePushed);
            this.dataGridViewCustomProtoInfo.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewCustomProtoInfo_DataError);
            this.dataGridViewCustomProtoInfo.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewCustomProtoInfo_EditingControlShowing);
            this.dataGridViewCustomProtoInfo.Scroll += new System.Windows.Forms.ScrollEventHandler(this.dataGridViewCustomProtoInfo_Scroll);
            this.dataGridViewCustomProtoInfo.Validating += new System.ComponentModel.CancelEventHandler(this.dataGridViewCustomProtoInfo_Validating);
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
            // colSendHeadBuf
            // 
            this.colSendHeadBuf.HeaderText = "请求帧头(Hex)";
            this.colSendHeadBuf.Name = "colSendHeadBuf";
            this.colSendHeadBuf.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.colSendHeadBuf.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSendHeadBuf.TextInputType = CommonCtrl.LimitTextBox.InputType.AsciiString;
            this.colSendHeadBuf.Width = 160;
            // 
            // colSendTailBuf
            // 
            this.colSendTailBuf.HeaderText = "请求帧尾(Hex)";
            this.colSendTailBuf.Name = "colSendTailBuf";
            this.colSendTailBuf.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.colSendTailBuf.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSendTailBuf.TextInputType = CommonCtrl.LimitTextBox.InputType.AsciiString;
            this.colSendTailBuf.Width = 150;
            // 
            // colRespLen
            // 
            this.colRespLen.HeaderText = "回应帧长";
            this.colRespLen.Max = 4294967295D;
            this.colRespLen.MaxInputLength = 10;
            this.colRespLen.Min = 0D;
            this.colRespLen.Name = "colRespLen";
            this.colRespLen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRespLen.TextInputType = CommonCtrl.LimitTextBox.InputType.UnsignedInt;
            // 
            // colRespHeadBuf
            // 
            this.colRespHeadBuf.HeaderText = "回应帧头(Hex)";
            this.colRespHeadBuf.Name = "colRespHeadBuf";
            this.colRespHeadBuf.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.colRespHeadBuf.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRespHeadBuf.TextInputType = CommonCtrl.LimitTextBox.InputType.AsciiString;
            this.colRespHeadBuf.Width = 120;
            // 
            // colRespTailBuf
            // 
            this.colRespTailBuf.HeaderText = "回应帧尾(Hex)";
            this.colRespTailBuf.Name = "colRespTailBuf";
            this.colRespTailBuf.RegexValue = "^[0-9A-Fa-f\\s]+$";
            this.colRespTailBuf.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colRespTailBuf.TextInputType = CommonCtrl.LimitTextBox.InputType.AsciiString;
            this.colRespTailBuf.Width = 120;
            // 
            // colFactor
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colFactor.DefaultCellStyle = dataGridViewCellStyle5;
            this.colFactor.HeaderText = "变化比例";
            this.colFactor.Name = "colFactor";
            this.colFactor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFactor.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // colOffset
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colOffset.DefaultCellStyle = dataGridViewCellStyle6;
            this.colOffset.HeaderText = "偏移量";
            this.colOffset.Name = "colOffset";
            this.colOffset.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colOffset.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // colDataContentFormat
            // 
            this.colDataContentFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colDataContentFormat.HeaderText = "数据内容类型";
            this.colDataContentFormat.Name = "colDataContentFormat";
            // 
            // colInputType
            // 
            this.colInputType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colInputType.HeaderText = "字符串输入方式";
            this.colInputType.Name = "colInputType";
            this.colInputType.Width = 110;
            // 
            // colDataInsertFormat
            // 
            this.colDataInsertFormat.HeaderText = "数值写入格式转换";
            this.colDataInsertFormat.Name = "colDataInsertFormat";
            this.colDataInsertFormat.ReadOnly = true;
            this.colDataInsertFormat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDataInsertFormat.Width = 150;
            // 
            // colCheck
            // 
            this.colCheck.HeaderText = "校验";
            this.colCheck.Name = "colCheck";
            this.colCheck.ReadOnly = true;
            this.colCheck.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colExtraOperation
            // 
            this.colExtraOperation.HeaderText = "附加动作";
            this.colExtraOperation.Name = "colExtraOperation";
            this.colExtraOperation.ReadOnly = true;
            this.colExtraOperation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            this.MenuItemInsertDown.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W;
            this.MenuItemInsertDown.Size = new System.Drawing.Size(239, 22);
            this.MenuItemInsertDown.Text = "向下插入";
            this.MenuItemInsertDown.Click += new System.EventHandler(this.MenuItemInsertDown_Click);
            // 
            // MenuItemInsertUp
            // 
            this.MenuItemInsertUp.Name = "MenuItemInsertUp";
            this.MenuItemInsertUp.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q;
            this.MenuItemInsertUp.Size = new System.Drawing.Size(239, 22);
            this.MenuItemInsertUp.Text = "向上插入";
            this.MenuItemInsertUp.Click += new System.EventHandler(this.MenuItemInsertUp_Click);
            // 
            // MenuItemDelete
            // 
            this.MenuItemDelete.Name = "MenuItemDelete";
            this.MenuItemDelete.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D;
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
            this.MenuItemCopy.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C;
            this.MenuItemCopy.Size = new System.Drawing.Size(239, 22);
            this.MenuItemCopy.Text = "复制";
            this.MenuItemCopy.Click += new System.EventHandler(this.MenuItemCopy_Click);
            // 
            // MenuItemPaste
            // 
            this.MenuItemPaste.Name = "MenuItemPaste";
            this.MenuItemPaste.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V;
            this.MenuItemPaste.Size = new System.Drawing.Size(239, 22);
            this.MenuItemPaste.Text = "粘贴";
            this.MenuItemPaste.Click += new System.EventHandler(this.MenuItemPaste_Click);
            // 
            // MenuItemNextLine
            // 
            this.MenuItemNextLine.Name = "MenuItemNextLine";
            this.MenuItemNextLine.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.V;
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
            // TempFollowCustomInfoWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(1030, 470);
            this.Controls.Add(this.panelBody);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TempFollowCustomInfoWnd";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TempFollowCustomInfoWnd_FormClosing);
            this.Load += new System.EventHandler(this.TempFollowCustomInfoWnd_Load);
            this.panelBody.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCustomProtoInfo)).EndInit();
            this.MenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }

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
        private CommonCtrl.DataGridViewNF dataGridViewCustomProtoInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colSendHeadBuf;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colSendTailBuf;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRespLen;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRespHeadBuf;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colRespTailBuf;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colFactor;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colOffset;
        private System.Windows.Forms.DataGridViewComboBoxColumn colDataContentFormat;
        private System.Windows.Forms.DataGridViewComboBoxColumn colInputType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataInsertFormat;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCheck;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExtraOperation;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
    }
}
