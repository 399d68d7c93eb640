namespace Steps
{
    partial class MsgSigEdit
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panelMsgSigEdit = new System.Windows.Forms.Panel();
            this.splitContainerMsg = new System.Windows.Forms.SplitContainer();
            this.panelMsg = new System.Windows.Forms.Panel();
            this.dataGridViewMsg = new CommonCtrl.DataGridViewNF();
            this.colMsgIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMsgName = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colMsgID = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colFrameType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colFormat = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colDlc = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colTransmitter = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colMsgComment = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuStripMsg = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MsgMenuItemInsertUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MsgMenuItemInsertDown = new System.Windows.Forms.ToolStripMenuItem();
            this.MsgMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MsgMenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MsgMenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.MsgMenuItemNextLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MsgMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.panelLayout = new System.Windows.Forms.Panel();
            this.labSigLayout = new System.Windows.Forms.Label();
            this.dataGridViewSigLayout = new CommonCtrl.DataGridViewNF();
            this.ColBit1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColBit2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColBit3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColBit4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColBit5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColBit6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColBit7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColBit8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuStripLayout = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.LayoutMenuItemAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemIntel = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMotorola = new System.Windows.Forms.ToolStripMenuItem();
            this.panelSig = new System.Windows.Forms.Panel();
            this.dataGridViewSignal = new CommonCtrl.DataGridViewNF();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colStart = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colLen = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colOrder = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colFactor = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colOffset = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSigned = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colSigMin = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colSigMax = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colReceiver = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSigComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSigFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuStripSig = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemInsertUp = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemInsertDown = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemNextLine = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemSetReceiver = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDelReceiver = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.panelEcu = new System.Windows.Forms.Panel();
            this.dataGridViewEcu = new CommonCtrl.DataGridViewNF();
            this.colEcuIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEcu = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.colEcuFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MenuStripEcu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.EcuMenuItemInsertUp = new System.Windows.Forms.ToolStripMenuItem();
            this.EcuMenuItemInsertDown = new System.Windows.Forms.ToolStripMenuItem();
            this.EcuMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.EcuMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMsgSigEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMsg)).BeginInit();
            this.splitContainerMsg.Panel1.SuspendLayout();
            this.splitContainerMsg.Panel2.SuspendLayout();
            this.splitContainerMsg.SuspendLayout();
            this.panelMsg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMsg)).BeginInit();
            this.MenuStripMsg.SuspendLayout();
            this.panelLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSigLayout)).BeginInit();
            this.MenuStripLayout.SuspendLayout();
            this.panelSig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSignal)).BeginInit();
            this.MenuStripSig.SuspendLayout();
            this.panelEcu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEcu)).BeginInit();
            this.MenuStripEcu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMsgSigEdit
            // 
            this.panelMsgSigEdit.Controls.Add(this.splitContainerMsg);
            this.panelMsgSigEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMsgSigEdit.Location = new System.Drawing.Point(0, 0);
            this.panelMsgSigEdit.Name = "panelMsgSigEdit";
            this.panelMsgSigEdit.Size = new System.Drawing.Size(994, 551);
            this.panelMsgSigEdit.TabIndex = 0;
            // 
            // splitContainerMsg
            // 
            this.splitContainerMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMsg.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMsg.Name = "splitContainerMsg";
            // 
            // splitContainerMsg.Panel1
            // 
            this.splitContainerMsg.Panel1.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainerMsg.Panel1.Controls.Add(this.panelMsg);
            this.splitContainerMsg.Panel1MinSize = 150;
            // 
            // splitContainerMsg.Panel2
            // 
            this.splitContainerMsg.Panel2.BackColor = System.Drawing.SystemColors.Window;
            this.splitContainerMsg.Panel2.Controls.Add(this.panelLayout);
            this.splitContainerMsg.Panel2.Controls.Add(this.panelSig);
            this.splitContainerMsg.Panel2.Controls.Add(this.panelEcu);
            this.splitContainerMsg.Panel2MinSize = 450;
            this.splitContainerMsg.Size = new System.Drawing.Size(994, 551);
            this.splitContainerMsg.SplitterDistance = 454;
            this.splitContainerMsg.TabIndex = 76;
            // 
            // panelMsg
            // 
            this.panelMsg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMsg.Controls.Add(this.dataGridViewMsg);
            this.panelMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMsg.Location = new System.Drawing.Point(0, 0);
            this.panelMsg.Name = "panelMsg";
            this.panelMsg.Size = new System.Drawing.Size(454, 551);
            this.panelMsg.TabIndex = 3;
            // 
            // dataGridViewMsg
            // 
            this.dataGridViewMsg.AllowUserToAddRows = false;
            this.dataGridViewMsg.AllowUserToDeleteRows = false;
            this.dataGridViewMsg.AllowUserToResizeRows = false;
            this.dataGridViewMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewMsg.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewMsg.bIntervalColor = false;
            this.dataGridViewMsg.bNeedDisableGray = false;
            this.dataGridViewMsg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewMsg.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMsg.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridViewMsg.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMsg.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewMsg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMsg.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colMsgIndex,
            this.colMsgName,
            this.colMsgID,
            this.colFrameType,
            this.colFormat,
            this.colDlc,
            this.colTransmitter,
            this.colMsgComment,
            this.colFill});
            this.dataGridViewMsg.ContextMenuStrip = this.MenuStripMsg;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewMsg.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewMsg.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewMsg.EnableHeadersVisualStyles = false;
            this.dataGridViewMsg.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewMsg.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewMsg.Location = new System.Drawing.Point(2, 3);
            this.dataGridViewMsg.Name = "dataGridViewMsg";
            this.dataGridViewMsg.ReDrawHead = false;
            this.dataGridViewMsg.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMsg.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewMsg.RowHeadersVisible = false;
            this.dataGridViewMsg.RowHeadersWidth = 25;
            this.dataGridViewMsg.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewMsg.RowTemplate.Height = 23;
            this.dataGridViewMsg.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewMsg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewMsg.Size = new System.Drawing.Size(445, 541);
            this.dataGridViewMsg.TabIndex = 2;
            this.dataGridViewMsg.VirtualMode = true;
            this.dataGridViewMsg.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMsg_CellClick);
            this.dataGridViewMsg.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMsg_CellEndEdit);
            this.dataGridViewMsg.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewMsg_CellValueChanged);
            this.dataGridViewMsg.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewMsg_CellValueNeeded);
            this.dataGridViewMsg.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewMsg_CellValuePushed);
            this.dataGridViewMsg.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewMsg_ColumnHeaderMouseClick);
            this.dataGridViewMsg.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewMsg_DataError);
            this.dataGridViewMsg.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewMsg_EditingControlShowing);
            this.dataGridViewMsg.Validating += new System.ComponentModel.CancelEventHandler(this.dataGridViewMsg_Validating);
            // 
            // colMsgIndex
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colMsgIndex.DefaultCellStyle = dataGridViewCellStyle4;
            this.colMsgIndex.HeaderText = "序号";
            this.colMsgIndex.Name = "colMsgIndex";
            this.colMsgIndex.ReadOnly = true;
            this.colMsgIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMsgIndex.Width = 50;
            // 
            // colMsgName
            // 
            this.colMsgName.HeaderText = "消息名";
            this.colMsgName.Max = 4294967295D;
            this.colMsgName.MaxInputLength = 20;
            this.colMsgName.Min = 0D;
            this.colMsgName.Name = "colMsgName";
            this.colMsgName.RegexValue = "^[_a-zA-Z]\\w*$";
            this.colMsgName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colMsgName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMsgName.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            this.colMsgName.Width = 200;
            // 
            // colMsgID
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colMsgID.DefaultCellStyle = dataGridViewCellStyle5;
            this.colMsgID.HeaderText = "ID(Hex)";
            this.colMsgID.Max = 4294967295D;
            this.colMsgID.MaxInputLength = 8;
            this.colMsgID.Min = 0D;
            this.colMsgID.Name = "colMsgID";
            this.colMsgID.RegexValue = "^[0-9A-Fa-f]+$";
            this.colMsgID.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colMsgID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMsgID.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            this.colMsgID.Width = 75;
            // 
            // colFrameType
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colFrameType.DefaultCellStyle = dataGridViewCellStyle6;
            this.colFrameType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colFrameType.HeaderText = "帧类型";
            this.colFrameType.Name = "colFrameType";
            this.colFrameType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFrameType.Width = 70;
            // 
            // colFormat
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colFormat.DefaultCellStyle = dataGridViewCellStyle7;
            this.colFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colFormat.HeaderText = "帧格式";
            this.colFormat.Name = "colFormat";
            this.colFormat.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFormat.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colFormat.Width = 70;
            // 
            // colDlc
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colDlc.DefaultCellStyle = dataGridViewCellStyle8;
            this.colDlc.HeaderText = "DLC";
            this.colDlc.Max = 8D;
            this.colDlc.MaxInputLength = 1;
            this.colDlc.Min = 0D;
            this.colDlc.Name = "colDlc";
            this.colDlc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDlc.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            this.colDlc.Width = 60;
            // 
            // colTransmitter
            // 
            this.colTransmitter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colTransmitter.HeaderText = "发送者";
            this.colTransmitter.Name = "colTransmitter";
            this.colTransmitter.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colTransmitter.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // colMsgComment
            // 
            this.colMsgComment.HeaderText = "注释";
            this.colMsgComment.Name = "colMsgComment";
            this.colMsgComment.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colMsgComment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMsgComment.Width = 300;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            // 
            // MenuStripMsg
            // 
            this.MenuStripMsg.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MsgMenuItemInsertUp,
            this.MsgMenuItemInsertDown,
            this.MsgMenuItemDelete,
            this.toolStripSeparator2,
            this.MsgMenuItemCopy,
            this.MsgMenuItemPaste,
            this.MsgMenuItemNextLine,
            this.toolStripSeparator3,
            this.MsgMenuItemClear});
            this.MenuStripMsg.Name = "contextMenuStrip1";
            this.MenuStripMsg.Size = new System.Drawing.Size(240, 170);
            this.MenuStripMsg.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripMsg_Opening);
            // 
            // MsgMenuItemInsertUp
            // 
            this.MsgMenuItemInsertUp.Name = "MsgMenuItemInsertUp";
            this.MsgMenuItemInsertUp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.MsgMenuItemInsertUp.Size = new System.Drawing.Size(239, 22);
            this.MsgMenuItemInsertUp.Text = "向上插入";
            this.MsgMenuItemInsertUp.Click += new System.EventHandler(this.MsgMenuItemInsertUp_Click);
            // 
            // MsgMenuItemInsertDown
            // 
            this.MsgMenuItemInsertDown.Name = "MsgMenuItemInsertDown";
            this.MsgMenuItemInsertDown.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.MsgMenuItemInsertDown.Size = new System.Drawing.Size(239, 22);
            this.MsgMenuItemInsertDown.Text = "向下插入";
            this.MsgMenuItemInsertDown.Click += new System.EventHandler(this.MsgMenuItemInsertDown_Click);
            // 
            // MsgMenuItemDelete
            // 
            this.MsgMenuItemDelete.Name = "MsgMenuItemDelete";
            this.MsgMenuItemDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.MsgMenuItemDelete.Size = new System.Drawing.Size(239, 22);
            this.MsgMenuItemDelete.Text = "删除";
            this.MsgMenuItemDelete.Click += new System.EventHandler(this.MsgMenuItemDelete_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(236, 6);
            // 
            // MsgMenuItemCopy
            // 
            this.MsgMenuItemCopy.Name = "MsgMenuItemCopy";
            this.MsgMenuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.MsgMenuItemCopy.Size = new System.Drawing.Size(239, 22);
            this.MsgMenuItemCopy.Text = "复制";
            this.MsgMenuItemCopy.Click += new System.EventHandler(this.MsgMenuItemCopy_Click);
            // 
            // MsgMenuItemPaste
            // 
            this.MsgMenuItemPaste.Name = "MsgMenuItemPaste";
            this.MsgMenuItemPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.MsgMenuItemPaste.Size = new System.Drawing.Size(239, 22);
            this.MsgMenuItemPaste.Text = "粘贴";
            this.MsgMenuItemPaste.Click += new System.EventHandler(this.MsgMenuItemPaste_Click);
            // 
            // MsgMenuItemNextLine
            // 
            this.MsgMenuItemNextLine.Name = "MsgMenuItemNextLine";
            this.MsgMenuItemNextLine.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.V)));
            this.MsgMenuItemNextLine.Size = new System.Drawing.Size(239, 22);
            this.MsgMenuItemNextLine.Text = "下一行开始粘贴";
            this.MsgMenuItemNextLine.Click += new System.EventHandler(this.MsgMenuItemNextLine_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(236, 6);
            // 
            // MsgMenuItemClear
            // 
            this.MsgMenuItemClear.Name = "MsgMenuItemClear";
            this.MsgMenuItemClear.Size = new System.Drawing.Size(239, 22);
            this.MsgMenuItemClear.Text = "清除";
            this.MsgMenuItemClear.Click += new System.EventHandler(this.MsgMenuItemClear_Click);
            // 
            // panelLayout
            // 
            this.panelLayout.BackColor = System.Drawing.SystemColors.Control;
            this.panelLayout.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLayout.Controls.Add(this.labSigLayout);
            this.panelLayout.Controls.Add(this.dataGridViewSigLayout);
            this.panelLayout.Location = new System.Drawing.Point(0, 0);
            this.panelLayout.Name = "panelLayout";
            this.panelLayout.Size = new System.Drawing.Size(368, 261);
            this.panelLayout.TabIndex = 75;
            // 
            // labSigLayout
            // 
            this.labSigLayout.AutoSize = true;
            this.labSigLayout.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labSigLayout.Location = new System.Drawing.Point(154, 5);
            this.labSigLayout.Name = "labSigLayout";
            this.labSigLayout.Size = new System.Drawing.Size(56, 17);
            this.labSigLayout.TabIndex = 74;
            this.labSigLayout.Text = "信号布局";
            // 
            // dataGridViewSigLayout
            // 
            this.dataGridViewSigLayout.AllowUserToAddRows = false;
            this.dataGridViewSigLayout.AllowUserToDeleteRows = false;
            this.dataGridViewSigLayout.AllowUserToResizeColumns = false;
            this.dataGridViewSigLayout.AllowUserToResizeRows = false;
            this.dataGridViewSigLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewSigLayout.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewSigLayout.bIntervalColor = false;
            this.dataGridViewSigLayout.bNeedDisableGray = false;
            this.dataGridViewSigLayout.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewSigLayout.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSigLayout.CausesValidation = false;
            this.dataGridViewSigLayout.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle9.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSigLayout.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewSigLayout.ColumnHeadersHeight = 25;
            this.dataGridViewSigLayout.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewSigLayout.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColBit1,
            this.ColBit2,
            this.ColBit3,
            this.ColBit4,
            this.ColBit5,
            this.ColBit6,
            this.ColBit7,
            this.ColBit8});
            this.dataGridViewSigLayout.ContextMenuStrip = this.MenuStripLayout;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewSigLayout.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewSigLayout.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewSigLayout.EnableHeadersVisualStyles = false;
            this.dataGridViewSigLayout.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewSigLayout.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewSigLayout.Location = new System.Drawing.Point(3, 28);
            this.dataGridViewSigLayout.Name = "dataGridViewSigLayout";
            this.dataGridViewSigLayout.ReadOnly = true;
            this.dataGridViewSigLayout.ReDrawHead = false;
            this.dataGridViewSigLayout.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSigLayout.RowHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewSigLayout.RowHeadersWidth = 40;
            this.dataGridViewSigLayout.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewSigLayout.RowTemplate.Height = 25;
            this.dataGridViewSigLayout.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.dataGridViewSigLayout.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewSigLayout.Size = new System.Drawing.Size(360, 225);
            this.dataGridViewSigLayout.TabIndex = 73;
            this.dataGridViewSigLayout.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewSigLayout_CellPainting);
            // 
            // ColBit1
            // 
            this.ColBit1.HeaderText = "0";
            this.ColBit1.Name = "ColBit1";
            this.ColBit1.ReadOnly = true;
            this.ColBit1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColBit1.Width = 40;
            // 
            // ColBit2
            // 
            this.ColBit2.HeaderText = "1";
            this.ColBit2.Name = "ColBit2";
            this.ColBit2.ReadOnly = true;
            this.ColBit2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColBit2.Width = 40;
            // 
            // ColBit3
            // 
            this.ColBit3.HeaderText = "2";
            this.ColBit3.Name = "ColBit3";
            this.ColBit3.ReadOnly = true;
            this.ColBit3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColBit3.Width = 40;
            // 
            // ColBit4
            // 
            this.ColBit4.HeaderText = "3";
            this.ColBit4.Name = "ColBit4";
            this.ColBit4.ReadOnly = true;
            this.ColBit4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColBit4.Width = 40;
            // 
            // ColBit5
            // 
            this.ColBit5.HeaderText = "4";
            this.ColBit5.Name = "ColBit5";
            this.ColBit5.ReadOnly = true;
            this.ColBit5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColBit5.Width = 40;
            // 
            // ColBit6
            // 
            this.ColBit6.HeaderText = "5";
            this.ColBit6.Name = "ColBit6";
            this.ColBit6.ReadOnly = true;
            this.ColBit6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColBit6.Width = 40;
            // 
            // ColBit7
            // 
            this.ColBit7.HeaderText = "6";
            this.ColBit7.Name = "ColBit7";
            this.ColBit7.ReadOnly = true;
            this.ColBit7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColBit7.Width = 40;
            // 
            // ColBit8
            // 
            this.ColBit8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColBit8.HeaderText = "7";
            this.ColBit8.Name = "ColBit8";
            this.ColBit8.ReadOnly = true;
            this.ColBit8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MenuStripLayout
            // 
            this.MenuStripLayout.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.LayoutMenuItemAdd});
            this.MenuStripLayout.Name = "MenuStripLayout";
            this.MenuStripLayout.Size = new System.Drawing.Size(101, 26);
            this.MenuStripLayout.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripLayout_Opening);
            // 
            // LayoutMenuItemAdd
            // 
            this.LayoutMenuItemAdd.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemIntel,
            this.MenuItemMotorola});
            this.LayoutMenuItemAdd.Name = "LayoutMenuItemAdd";
            this.LayoutMenuItemAdd.Size = new System.Drawing.Size(100, 22);
            this.LayoutMenuItemAdd.Text = "添加";
            // 
            // MenuItemIntel
            // 
            this.MenuItemIntel.Name = "MenuItemIntel";
            this.MenuItemIntel.Size = new System.Drawing.Size(180, 22);
            this.MenuItemIntel.Text = "Intel";
            this.MenuItemIntel.Click += new System.EventHandler(this.MenuItemIntel_Click);
            // 
            // MenuItemMotorola
            // 
            this.MenuItemMotorola.Name = "MenuItemMotorola";
            this.MenuItemMotorola.Size = new System.Drawing.Size(180, 22);
            this.MenuItemMotorola.Text = "Motorola";
            this.MenuItemMotorola.Click += new System.EventHandler(this.MenuItemMotorola_Click);
            // 
            // panelSig
            // 
            this.panelSig.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSig.Controls.Add(this.dataGridViewSignal);
            this.panelSig.Location = new System.Drawing.Point(0, 266);
            this.panelSig.Name = "panelSig";
            this.panelSig.Size = new System.Drawing.Size(536, 285);
            this.panelSig.TabIndex = 75;
            // 
            // dataGridViewSignal
            // 
            this.dataGridViewSignal.AllowUserToAddRows = false;
            this.dataGridViewSignal.AllowUserToDeleteRows = false;
            this.dataGridViewSignal.AllowUserToResizeRows = false;
            this.dataGridViewSignal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewSignal.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewSignal.bIntervalColor = false;
            this.dataGridViewSignal.bNeedDisableGray = false;
            this.dataGridViewSignal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewSignal.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSignal.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle12.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSignal.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewSignal.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSignal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colName,
            this.colStart,
            this.colLen,
            this.colOrder,
            this.colFactor,
            this.colOffset,
            this.colUnit,
            this.colSigned,
            this.colSigMin,
            this.colSigMax,
            this.colReceiver,
            this.colSigComment,
            this.colSigFill});
            this.dataGridViewSignal.ContextMenuStrip = this.MenuStripSig;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewSignal.DefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewSignal.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewSignal.EnableHeadersVisualStyles = false;
            this.dataGridViewSignal.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewSignal.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewSignal.Location = new System.Drawing.Point(3, 5);
            this.dataGridViewSignal.Name = "dataGridViewSignal";
            this.dataGridViewSignal.ReDrawHead = false;
            this.dataGridViewSignal.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSignal.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewSignal.RowHeadersVisible = false;
            this.dataGridViewSignal.RowHeadersWidth = 20;
            this.dataGridViewSignal.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewSignal.RowTemplate.Height = 25;
            this.dataGridViewSignal.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewSignal.Size = new System.Drawing.Size(528, 273);
            this.dataGridViewSignal.TabIndex = 72;
            this.dataGridViewSignal.VirtualMode = true;
            this.dataGridViewSignal.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSignal_CellClick);
            this.dataGridViewSignal.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSignal_CellDoubleClick);
            this.dataGridViewSignal.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSignal_CellEndEdit);
            this.dataGridViewSignal.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewSignal_CellValueChanged);
            this.dataGridViewSignal.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewSignal_CellValueNeeded);
            this.dataGridViewSignal.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewSignal_CellValuePushed);
            this.dataGridViewSignal.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridViewSignal_ColumnHeaderMouseClick);
            this.dataGridViewSignal.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewSignal_DataError);
            this.dataGridViewSignal.Validating += new System.ComponentModel.CancelEventHandler(this.dataGridViewSignal_Validating);
            // 
            // colIndex
            // 
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 50;
            // 
            // colName
            // 
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colName.DefaultCellStyle = dataGridViewCellStyle15;
            this.colName.HeaderText = "信号名";
            this.colName.Name = "colName";
            this.colName.RegexValue = "^[_a-zA-Z]\\w*$";
            this.colName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colName.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            this.colName.Width = 200;
            // 
            // colStart
            // 
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colStart.DefaultCellStyle = dataGridViewCellStyle16;
            this.colStart.HeaderText = "起始位";
            this.colStart.Max = 63D;
            this.colStart.MaxInputLength = 2;
            this.colStart.Min = 0D;
            this.colStart.Name = "colStart";
            this.colStart.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colStart.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colStart.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            this.colStart.Width = 60;
            // 
            // colLen
            // 
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colLen.DefaultCellStyle = dataGridViewCellStyle17;
            this.colLen.HeaderText = "位宽";
            this.colLen.Max = 64D;
            this.colLen.MaxInputLength = 2;
            this.colLen.Min = 0D;
            this.colLen.Name = "colLen";
            this.colLen.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colLen.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLen.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            this.colLen.Width = 60;
            // 
            // colOrder
            // 
            this.colOrder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colOrder.HeaderText = "字节顺序";
            this.colOrder.Name = "colOrder";
            this.colOrder.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colOrder.Width = 80;
            // 
            // colFactor
            // 
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colFactor.DefaultCellStyle = dataGridViewCellStyle18;
            this.colFactor.HeaderText = "变化比例";
            this.colFactor.Name = "colFactor";
            this.colFactor.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colFactor.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colFactor.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            this.colFactor.Width = 80;
            // 
            // colOffset
            // 
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colOffset.DefaultCellStyle = dataGridViewCellStyle19;
            this.colOffset.HeaderText = "偏移量";
            this.colOffset.Name = "colOffset";
            this.colOffset.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colOffset.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colOffset.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            this.colOffset.Width = 80;
            // 
            // colUnit
            // 
            this.colUnit.HeaderText = "单位";
            this.colUnit.Name = "colUnit";
            this.colUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUnit.Width = 70;
            // 
            // colSigned
            // 
            this.colSigned.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colSigned.HeaderText = "符号";
            this.colSigned.Name = "colSigned";
            this.colSigned.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSigned.Width = 80;
            // 
            // colSigMin
            // 
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colSigMin.DefaultCellStyle = dataGridViewCellStyle20;
            this.colSigMin.HeaderText = "最小值";
            this.colSigMin.Name = "colSigMin";
            this.colSigMin.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSigMin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSigMin.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            this.colSigMin.Width = 60;
            // 
            // colSigMax
            // 
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colSigMax.DefaultCellStyle = dataGridViewCellStyle21;
            this.colSigMax.HeaderText = "最大值";
            this.colSigMax.Name = "colSigMax";
            this.colSigMax.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSigMax.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSigMax.TextInputType = CommonCtrl.LimitTextBox.InputType.Double;
            this.colSigMax.Width = 60;
            // 
            // colReceiver
            // 
            this.colReceiver.HeaderText = "接收者";
            this.colReceiver.Name = "colReceiver";
            this.colReceiver.ReadOnly = true;
            this.colReceiver.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colReceiver.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colReceiver.Width = 120;
            // 
            // colSigComment
            // 
            this.colSigComment.HeaderText = "注释";
            this.colSigComment.Name = "colSigComment";
            this.colSigComment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSigComment.Width = 300;
            // 
            // colSigFill
            // 
            this.colSigFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSigFill.HeaderText = "";
            this.colSigFill.Name = "colSigFill";
            this.colSigFill.ReadOnly = true;
            this.colSigFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MenuStripSig
            // 
            this.MenuStripSig.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemInsertUp,
            this.MenuItemInsertDown,
            this.MenuItemDelete,
            this.toolStripSeparator1,
            this.MenuItemCopy,
            this.MenuItemPaste,
            this.MenuItemNextLine,
            this.toolStripSeparator5,
            this.MenuItemSetReceiver,
            this.MenuItemDelReceiver,
            this.toolStripSeparator4,
            this.MenuItemClear});
            this.MenuStripSig.Name = "contextMenuStrip1";
            this.MenuStripSig.Size = new System.Drawing.Size(240, 220);
            this.MenuStripSig.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripSig_Opening);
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
            // MenuItemSetReceiver
            // 
            this.MenuItemSetReceiver.Name = "MenuItemSetReceiver";
            this.MenuItemSetReceiver.Size = new System.Drawing.Size(239, 22);
            this.MenuItemSetReceiver.Text = "设置接收者";
            this.MenuItemSetReceiver.Click += new System.EventHandler(this.MenuItemSetReceiver_Click);
            // 
            // MenuItemDelReceiver
            // 
            this.MenuItemDelReceiver.Name = "MenuItemDelReceiver";
            this.MenuItemDelReceiver.Size = new System.Drawing.Size(239, 22);
            this.MenuItemDelReceiver.Text = "删除接收者";
            this.MenuItemDelReceiver.Click += new System.EventHandler(this.MenuItemDelReceiver_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(236, 6);
            // 
            // MenuItemClear
            // 
            this.MenuItemClear.Name = "MenuItemClear";
            this.MenuItemClear.Size = new System.Drawing.Size(239, 22);
            this.MenuItemClear.Text = "清除";
            this.MenuItemClear.Click += new System.EventHandler(this.MenuItemClear_Click);
            // 
            // panelEcu
            // 
            this.panelEcu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEcu.BackColor = System.Drawing.SystemColors.Window;
            this.panelEcu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEcu.Controls.Add(this.dataGridViewEcu);
            this.panelEcu.Location = new System.Drawing.Point(373, 0);
            this.panelEcu.Name = "panelEcu";
            this.panelEcu.Size = new System.Drawing.Size(163, 261);
            this.panelEcu.TabIndex = 74;
            // 
            // dataGridViewEcu
            // 
            this.dataGridViewEcu.AllowUserToAddRows = false;
            this.dataGridViewEcu.AllowUserToDeleteRows = false;
            this.dataGridViewEcu.AllowUserToResizeRows = false;
            this.dataGridViewEcu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewEcu.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewEcu.bIntervalColor = false;
            this.dataGridViewEcu.bNeedDisableGray = false;
            this.dataGridViewEcu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewEcu.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewEcu.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle22.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle22.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle22.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle22.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewEcu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle22;
            this.dataGridViewEcu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEcu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colEcuIndex,
            this.colEcu,
            this.colEcuFill});
            this.dataGridViewEcu.ContextMenuStrip = this.MenuStripEcu;
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle23.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle23.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle23.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle23.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle23.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewEcu.DefaultCellStyle = dataGridViewCellStyle23;
            this.dataGridViewEcu.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewEcu.EnableHeadersVisualStyles = false;
            this.dataGridViewEcu.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewEcu.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewEcu.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewEcu.Name = "dataGridViewEcu";
            this.dataGridViewEcu.ReDrawHead = false;
            this.dataGridViewEcu.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle24.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle24.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle24.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(170)))), ((int)(((byte)(5)))));
            dataGridViewCellStyle24.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle24.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewEcu.RowHeadersDefaultCellStyle = dataGridViewCellStyle24;
            this.dataGridViewEcu.RowHeadersVisible = false;
            this.dataGridViewEcu.RowHeadersWidth = 40;
            this.dataGridViewEcu.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewEcu.RowTemplate.Height = 25;
            this.dataGridViewEcu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewEcu.Size = new System.Drawing.Size(155, 253);
            this.dataGridViewEcu.TabIndex = 74;
            this.dataGridViewEcu.VirtualMode = true;
            this.dataGridViewEcu.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewEcu_CellValueChanged);
            this.dataGridViewEcu.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewEcu_CellValueNeeded);
            this.dataGridViewEcu.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewEcu_CellValuePushed);
            this.dataGridViewEcu.Validating += new System.ComponentModel.CancelEventHandler(this.dataGridViewEcu_Validating);
            // 
            // colEcuIndex
            // 
            this.colEcuIndex.HeaderText = "序号";
            this.colEcuIndex.Name = "colEcuIndex";
            this.colEcuIndex.ReadOnly = true;
            this.colEcuIndex.Width = 60;
            // 
            // colEcu
            // 
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.colEcu.DefaultCellStyle = dataGridViewCellStyle25;
            this.colEcu.HeaderText = "ECU";
            this.colEcu.Name = "colEcu";
            this.colEcu.RegexValue = "^[_a-zA-Z]\\w*$";
            this.colEcu.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colEcu.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            this.colEcu.Width = 150;
            // 
            // colEcuFill
            // 
            this.colEcuFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colEcuFill.HeaderText = "";
            this.colEcuFill.Name = "colEcuFill";
            this.colEcuFill.ReadOnly = true;
            this.colEcuFill.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colEcuFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // MenuStripEcu
            // 
            this.MenuStripEcu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EcuMenuItemInsertUp,
            this.EcuMenuItemInsertDown,
            this.EcuMenuItemDelete,
            this.toolStripSeparator6,
            this.EcuMenuItemClear});
            this.MenuStripEcu.Name = "MenuStripEcu";
            this.MenuStripEcu.Size = new System.Drawing.Size(174, 98);
            this.MenuStripEcu.Opening += new System.ComponentModel.CancelEventHandler(this.MenuStripEcu_Opening);
            // 
            // EcuMenuItemInsertUp
            // 
            this.EcuMenuItemInsertUp.Name = "EcuMenuItemInsertUp";
            this.EcuMenuItemInsertUp.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Q)));
            this.EcuMenuItemInsertUp.Size = new System.Drawing.Size(173, 22);
            this.EcuMenuItemInsertUp.Text = "向上插入";
            this.EcuMenuItemInsertUp.Click += new System.EventHandler(this.EcuMenuItemInsertUp_Click);
            // 
            // EcuMenuItemInsertDown
            // 
            this.EcuMenuItemInsertDown.Name = "EcuMenuItemInsertDown";
            this.EcuMenuItemInsertDown.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.W)));
            this.EcuMenuItemInsertDown.Size = new System.Drawing.Size(173, 22);
            this.EcuMenuItemInsertDown.Text = "向下插入";
            this.EcuMenuItemInsertDown.Click += new System.EventHandler(this.EcuMenuItemInsertDown_Click);
            // 
            // EcuMenuItemDelete
            // 
            this.EcuMenuItemDelete.Name = "EcuMenuItemDelete";
            this.EcuMenuItemDelete.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.EcuMenuItemDelete.Size = new System.Drawing.Size(173, 22);
            this.EcuMenuItemDelete.Text = "删除";
            this.EcuMenuItemDelete.Click += new System.EventHandler(this.EcuMenuItemDelete_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(170, 6);
            // 
            // EcuMenuItemClear
            // 
            this.EcuMenuItemClear.Name = "EcuMenuItemClear";
            this.EcuMenuItemClear.Size = new System.Drawing.Size(173, 22);
            this.EcuMenuItemClear.Text = "清空";
            this.EcuMenuItemClear.Click += new System.EventHandler(this.EcuMenuItemClear_Click);
            // 
            // MsgSigEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 551);
            this.Controls.Add(this.panelMsgSigEdit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MsgSigEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MsgSigEdit";
            this.Load += new System.EventHandler(this.MsgSigEdit_Load);
            this.panelMsgSigEdit.ResumeLayout(false);
            this.splitContainerMsg.Panel1.ResumeLayout(false);
            this.splitContainerMsg.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMsg)).EndInit();
            this.splitContainerMsg.ResumeLayout(false);
            this.panelMsg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMsg)).EndInit();
            this.MenuStripMsg.ResumeLayout(false);
            this.panelLayout.ResumeLayout(false);
            this.panelLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSigLayout)).EndInit();
            this.MenuStripLayout.ResumeLayout(false);
            this.panelSig.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSignal)).EndInit();
            this.MenuStripSig.ResumeLayout(false);
            this.panelEcu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEcu)).EndInit();
            this.MenuStripEcu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panelMsgSigEdit;
        private System.Windows.Forms.SplitContainer splitContainerMsg;
        private CommonCtrl.DataGridViewNF dataGridViewMsg;
        private CommonCtrl.DataGridViewNF dataGridViewSignal;
        private System.Windows.Forms.ContextMenuStrip MenuStripMsg;
        private System.Windows.Forms.ToolStripMenuItem MsgMenuItemInsertUp;
        private System.Windows.Forms.ToolStripMenuItem MsgMenuItemInsertDown;
        private System.Windows.Forms.ToolStripMenuItem MsgMenuItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem MsgMenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem MsgMenuItemPaste;
        private System.Windows.Forms.ToolStripMenuItem MsgMenuItemClear;
        private System.Windows.Forms.ContextMenuStrip MenuStripSig;
        private System.Windows.Forms.ToolStripMenuItem MenuItemInsertUp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemInsertDown;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCopy;
        private System.Windows.Forms.ToolStripMenuItem MenuItemPaste;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem MenuItemClear;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSetReceiver;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private CommonCtrl.DataGridViewNF dataGridViewSigLayout;
        private System.Windows.Forms.Panel panelEcu;
        private CommonCtrl.DataGridViewNF dataGridViewEcu;
        private System.Windows.Forms.ContextMenuStrip MenuStripLayout;
        private System.Windows.Forms.ToolStripMenuItem LayoutMenuItemAdd;
        private System.Windows.Forms.Panel panelMsg;
        private System.Windows.Forms.Panel panelSig;
        private System.Windows.Forms.Panel panelLayout;
        private System.Windows.Forms.Label labSigLayout;
        private System.Windows.Forms.ContextMenuStrip MenuStripEcu;
        private System.Windows.Forms.ToolStripMenuItem EcuMenuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem EcuMenuItemClear;
        private System.Windows.Forms.ToolStripMenuItem MenuItemIntel;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMotorola;
        private System.Windows.Forms.ToolStripMenuItem MenuItemDelReceiver;
        private System.Windows.Forms.ToolStripMenuItem EcuMenuItemInsertUp;
        private System.Windows.Forms.ToolStripMenuItem EcuMenuItemInsertDown;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMsgIndex;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colMsgName;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colMsgID;
        private System.Windows.Forms.DataGridViewComboBoxColumn colFrameType;
        private System.Windows.Forms.DataGridViewComboBoxColumn colFormat;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colDlc;
        private System.Windows.Forms.DataGridViewComboBoxColumn colTransmitter;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colMsgComment;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colName;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colStart;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colLen;
        private System.Windows.Forms.DataGridViewComboBoxColumn colOrder;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colFactor;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colOffset;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnit;
        private System.Windows.Forms.DataGridViewComboBoxColumn colSigned;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colSigMin;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colSigMax;
        private System.Windows.Forms.DataGridViewTextBoxColumn colReceiver;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSigComment;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSigFill;
        private System.Windows.Forms.ToolStripMenuItem MsgMenuItemNextLine;
        private System.Windows.Forms.ToolStripMenuItem MenuItemNextLine;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEcuIndex;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colEcu;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEcuFill;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColBit1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColBit2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColBit3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColBit4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColBit5;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColBit6;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColBit7;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColBit8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    }
}
