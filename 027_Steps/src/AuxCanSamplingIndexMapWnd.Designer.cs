namespace Steps
{
    partial class AuxCanSamplingIndexMapWnd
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dataGridViewBusIndexMap = new CommonCtrl.DataGridViewNF();
            this.colDevID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnitID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChlID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSamplingIndex = new CommonCtrl.DataGridViewLimitTextBoxColumn();
            this.contextMenuStripBusIndex = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemAverageMapCan = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAverageMapAuxChl = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAuxTypeVoltTemp16 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAuxTypeTemp60 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAuxPress = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemCustomCan = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCan1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCan2 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCan3 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCan4 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCan5 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCan6 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCan7 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCan8 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCustomMapAuxChlCount = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemCancelMap = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCancelCanMap = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCancelAuxChlMap = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemClearMap = new System.Windows.Forms.ToolStripMenuItem();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBusIndexMap)).BeginInit();
            this.contextMenuStripBusIndex.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(10);
            this.panel1.Size = new System.Drawing.Size(701, 416);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.SystemColors.Window;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.dataGridViewBusIndexMap);
            this.panel2.Location = new System.Drawing.Point(10, 10);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(5);
            this.panel2.Size = new System.Drawing.Size(681, 355);
            this.panel2.TabIndex = 79;
            // 
            // dataGridViewBusIndexMap
            // 
            this.dataGridViewBusIndexMap.AllowUserToAddRows = false;
            this.dataGridViewBusIndexMap.AllowUserToDeleteRows = false;
            this.dataGridViewBusIndexMap.AllowUserToResizeRows = false;
            this.dataGridViewBusIndexMap.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewBusIndexMap.bIntervalColor = false;
            this.dataGridViewBusIndexMap.bNeedDisableGray = false;
            this.dataGridViewBusIndexMap.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewBusIndexMap.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBusIndexMap.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridViewBusIndexMap.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBusIndexMap.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewBusIndexMap.ColumnHeadersHeight = 25;
            this.dataGridViewBusIndexMap.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewBusIndexMap.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDevID,
            this.colUnitID,
            this.colChlID,
            this.colCan,
            this.colSamplingIndex});
            this.dataGridViewBusIndexMap.ContextMenuStrip = this.contextMenuStripBusIndex;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewBusIndexMap.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewBusIndexMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewBusIndexMap.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewBusIndexMap.EnableCellValueChanged = true;
            this.dataGridViewBusIndexMap.EnableHeadersVisualStyles = false;
            this.dataGridViewBusIndexMap.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewBusIndexMap.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewBusIndexMap.Location = new System.Drawing.Point(5, 5);
            this.dataGridViewBusIndexMap.Name = "dataGridViewBusIndexMap";
            this.dataGridViewBusIndexMap.ReDrawHead = false;
            this.dataGridViewBusIndexMap.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBusIndexMap.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewBusIndexMap.RowHeadersVisible = false;
            this.dataGridViewBusIndexMap.RowHeadersWidth = 40;
            this.dataGridViewBusIndexMap.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.dataGridViewBusIndexMap.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewBusIndexMap.RowTemplate.Height = 25;
            this.dataGridViewBusIndexMap.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewBusIndexMap.Size = new System.Drawing.Size(669, 343);
            this.dataGridViewBusIndexMap.TabIndex = 76;
            this.dataGridViewBusIndexMap.VirtualMode = true;
            this.dataGridViewBusIndexMap.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewBusIndexMap_CellValueNeeded);
            this.dataGridViewBusIndexMap.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewBusIndexMap_CellValuePushed);
            this.dataGridViewBusIndexMap.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewBusIndexMap_DataError);
            // 
            // colDevID
            // 
            this.colDevID.Frozen = true;
            this.colDevID.HeaderText = "设备号";
            this.colDevID.Name = "colDevID";
            this.colDevID.ReadOnly = true;
            this.colDevID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDevID.Width = 80;
            // 
            // colUnitID
            // 
            this.colUnitID.Frozen = true;
            this.colUnitID.HeaderText = "单元号";
            this.colUnitID.Name = "colUnitID";
            this.colUnitID.ReadOnly = true;
            this.colUnitID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUnitID.Width = 80;
            // 
            // colChlID
            // 
            this.colChlID.Frozen = true;
            this.colChlID.HeaderText = "通道号";
            this.colChlID.Name = "colChlID";
            this.colChlID.ReadOnly = true;
            this.colChlID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChlID.Width = 80;
            // 
            // colCan
            // 
            this.colCan.HeaderText = "CAN";
            this.colCan.Name = "colCan";
            this.colCan.ReadOnly = true;
            this.colCan.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colCan.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colCan.Width = 150;
            // 
            // colSamplingIndex
            // 
            this.colSamplingIndex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSamplingIndex.HeaderText = "采样点";
            this.colSamplingIndex.Max = 65535D;
            this.colSamplingIndex.Min = 0D;
            this.colSamplingIndex.Name = "colSamplingIndex";
            this.colSamplingIndex.RegexValue = "0123456789,";
            this.colSamplingIndex.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSamplingIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colSamplingIndex.TextInputType = CommonCtrl.LimitTextBox.InputType.Regex;
            // 
            // contextMenuStripBusIndex
            // 
            this.contextMenuStripBusIndex.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemAverageMapCan,
            this.MenuItemAverageMapAuxChl,
            this.toolStripSeparator1,
            this.MenuItemCustomCan,
            this.MenuItemCustomMapAuxChlCount,
            this.toolStripSeparator2,
            this.MenuItemCancelMap,
            this.MenuItemCancelCanMap,
            this.MenuItemCancelAuxChlMap,
            this.toolStripSeparator3,
            this.MenuItemClearMap});
            this.contextMenuStripBusIndex.Name = "contextMenuStripBusIndex";
            this.contextMenuStripBusIndex.Size = new System.Drawing.Size(161, 198);
            // 
            // MenuItemAverageMapCan
            // 
            this.MenuItemAverageMapCan.Name = "MenuItemAverageMapCan";
            this.MenuItemAverageMapCan.Size = new System.Drawing.Size(160, 22);
            this.MenuItemAverageMapCan.Text = "平均映射CAN";
            this.MenuItemAverageMapCan.Click += new System.EventHandler(this.MenuItemAverageMapCan_Click);
            // 
            // MenuItemAverageMapAuxChl
            // 
            this.MenuItemAverageMapAuxChl.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemAuxTypeVoltTemp16,
            this.MenuItemAuxTypeTemp60,
            this.MenuItemAuxPress});
            this.MenuItemAverageMapAuxChl.Name = "MenuItemAverageMapAuxChl";
            this.MenuItemAverageMapAuxChl.Size = new System.Drawing.Size(160, 22);
            this.MenuItemAverageMapAuxChl.Text = "平均映射采样点";
            this.MenuItemAverageMapAuxChl.Click += new System.EventHandler(this.MenuItemAverageMapAuxchl_Click);
            // 
            // MenuItemAuxTypeVoltTemp16
            // 
            this.MenuItemAuxTypeVoltTemp16.Name = "MenuItemAuxTypeVoltTemp16";
            this.MenuItemAuxTypeVoltTemp16.Size = new System.Drawing.Size(161, 22);
            this.MenuItemAuxTypeVoltTemp16.Text = "16电压+16温度";
            this.MenuItemAuxTypeVoltTemp16.Click += new System.EventHandler(this.MenuItemAuxTypeVoltTemp16_Click);
            // 
            // MenuItemAuxTypeTemp60
            // 
            this.MenuItemAuxTypeTemp60.Name = "MenuItemAuxTypeTemp60";
            this.MenuItemAuxTypeTemp60.Size = new System.Drawing.Size(161, 22);
            this.MenuItemAuxTypeTemp60.Text = "60温度";
            this.MenuItemAuxTypeTemp60.Click += new System.EventHandler(this.MenuItemAuxTypeTemp60_Click);
            // 
            // MenuItemAuxPress
            // 
            this.MenuItemAuxPress.Name = "MenuItemAuxPress";
            this.MenuItemAuxPress.Size = new System.Drawing.Size(161, 22);
            this.MenuItemAuxPress.Text = "8压力";
            this.MenuItemAuxPress.Click += new System.EventHandler(this.MenuItemAuxPress_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // MenuItemCustomCan
            // 
            this.MenuItemCustomCan.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemCan1,
            this.MenuItemCan2,
            this.MenuItemCan3,
            this.MenuItemCan4,
            this.MenuItemCan5,
            this.MenuItemCan6,
            this.MenuItemCan7,
            this.MenuItemCan8});
            this.MenuItemCustomCan.Name = "MenuItemCustomCan";
            this.MenuItemCustomCan.Size = new System.Drawing.Size(160, 22);
            this.MenuItemCustomCan.Text = "自定义CAN";
            this.MenuItemCustomCan.Click += new System.EventHandler(this.MenuItemCanBusIndex_Click);
            // 
            // MenuItemCan1
            // 
            this.MenuItemCan1.Name = "MenuItemCan1";
            this.MenuItemCan1.Size = new System.Drawing.Size(83, 22);
            this.MenuItemCan1.Text = "1";
            this.MenuItemCan1.Click += new System.EventHandler(this.MenuItemCanBusIndex_Click);
            // 
            // MenuItemCan2
            // 
            this.MenuItemCan2.Name = "MenuItemCan2";
            this.MenuItemCan2.Size = new System.Drawing.Size(83, 22);
            this.MenuItemCan2.Text = "2";
            this.MenuItemCan2.Click += new System.EventHandler(this.MenuItemCanBusIndex_Click);
            // 
            // MenuItemCan3
            // 
            this.MenuItemCan3.Name = "MenuItemCan3";
            this.MenuItemCan3.Size = new System.Drawing.Size(83, 22);
            this.MenuItemCan3.Text = "3";
            this.MenuItemCan3.Click += new System.EventHandler(this.MenuItemCanBusIndex_Click);
            // 
            // MenuItemCan4
            // 
            this.MenuItemCan4.Name = "MenuItemCan4";
            this.MenuItemCan4.Size = new System.Drawing.Size(83, 22);
            this.MenuItemCan4.Text = "4";
            this.MenuItemCan4.Click += new System.EventHandler(this.MenuItemCanBusIndex_Click);
            // 
            // MenuItemCan5
            // 
            this.MenuItemCan5.Name = "MenuItemCan5";
            this.MenuItemCan5.Size = new System.Drawing.Size(83, 22);
            this.MenuItemCan5.Text = "5";
            this.MenuItemCan5.Click += new System.EventHandler(this.MenuItemCanBusIndex_Click);
            // 
            // MenuItemCan6
            // 
            this.MenuItemCan6.Name = "MenuItemCan6";
            this.MenuItemCan6.Size = new System.Drawing.Size(83, 22);
            this.MenuItemCan6.Text = "6";
            this.MenuItemCan6.Click += new System.EventHandler(this.MenuItemCanBusIndex_Click);
            // 
            // MenuItemCan7
            // 
            this.MenuItemCan7.Name = "MenuItemCan7";
            this.MenuItemCan7.Size = new System.Drawing.Size(83, 22);
            this.MenuItemCan7.Text = "7";
            this.MenuItemCan7.Click += new System.EventHandler(this.MenuItemCanBusIndex_Click);
            // 
            // MenuItemCan8
            // 
            this.MenuItemCan8.Name = "MenuItemCan8";
            this.MenuItemCan8.Size = new System.Drawing.Size(83, 22);
            this.MenuItemCan8.Text = "8";
            this.MenuItemCan8.Click += new System.EventHandler(this.MenuItemCanBusIndex_Click);
            // 
            // MenuItemCustomMapAuxChlCount
            // 
            this.MenuItemCustomMapAuxChlCount.Name = "MenuItemCustomMapAuxChlCount";
            this.MenuItemCustomMapAuxChlCount.Size = new System.Drawing.Size(160, 22);
            this.MenuItemCustomMapAuxChlCount.Text = "自定义采样点";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(157, 6);
            // 
            // MenuItemCancelMap
            // 
            this.MenuItemCancelMap.Name = "MenuItemCancelMap";
            this.MenuItemCancelMap.Size = new System.Drawing.Size(160, 22);
            this.MenuItemCancelMap.Text = "撤销映射";
            this.MenuItemCancelMap.Click += new System.EventHandler(this.MenuItemCancelMap_Click);
            // 
            // MenuItemCancelCanMap
            // 
            this.MenuItemCancelCanMap.Name = "MenuItemCancelCanMap";
            this.MenuItemCancelCanMap.Size = new System.Drawing.Size(160, 22);
            this.MenuItemCancelCanMap.Text = "撤销CAN映射";
            this.MenuItemCancelCanMap.Click += new System.EventHandler(this.MenuItemCancelCanMap_Click);
            // 
            // MenuItemCancelAuxChlMap
            // 
            this.MenuItemCancelAuxChlMap.Name = "MenuItemCancelAuxChlMap";
            this.MenuItemCancelAuxChlMap.Size = new System.Drawing.Size(160, 22);
            this.MenuItemCancelAuxChlMap.Text = "撤销采样点映射";
            this.MenuItemCancelAuxChlMap.Click += new System.EventHandler(this.MenuItemCancelAuxchlMap_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(157, 6);
            // 
            // MenuItemClearMap
            // 
            this.MenuItemClearMap.Name = "MenuItemClearMap";
            this.MenuItemClearMap.Size = new System.Drawing.Size(160, 22);
            this.MenuItemClearMap.Text = "全部清空";
            this.MenuItemClearMap.Click += new System.EventHandler(this.MenuItemClearMap_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(247, 379);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 27);
            this.btnCancel.TabIndex = 78;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(393, 379);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 27);
            this.btnOK.TabIndex = 77;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // AuxCanSamplingIndexMapWnd
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(701, 416);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AuxCanSamplingIndexMapWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "辅助通道采样点映射";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AuxCanIndexMapWnd_FormClosing);
            this.Load += new System.EventHandler(this.BusIndexMapWnd_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBusIndexMap)).EndInit();
            this.contextMenuStripBusIndex.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private CommonCtrl.DataGridViewNF dataGridViewBusIndexMap;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripBusIndex;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCancelCanMap;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCancelAuxChlMap;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemClearMap;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAverageMapCan;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAverageMapAuxChl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCustomMapAuxChlCount;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCancelMap;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCustomCan;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCan1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCan2;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCan3;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCan4;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCan5;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCan6;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCan7;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCan8;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnitID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChlID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCan;
        private CommonCtrl.DataGridViewLimitTextBoxColumn colSamplingIndex;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAuxTypeVoltTemp16;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAuxTypeTemp60;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAuxPress;
    }
}
