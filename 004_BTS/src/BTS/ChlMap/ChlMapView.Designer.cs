namespace BTS.ChlMap
{
    partial class ChlMapView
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChlMapView));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dataGridViewChlInfo = new CommonCtrl.DataGridViewNF();
            this.colChlID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChlType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStripMain = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.StripMenuItemUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.StripMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.StripMenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemSaveAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.StripMenuItemMain = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemMain8 = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemMain16 = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItem24 = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemMain32 = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemMainCustom = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemAux = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemAuxAvg = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemAuxPriority = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemAuxCustom = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemTemp = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemTempAvg = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemTempPriority = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.contextMenuStripAux = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.StripMenuItemAuxDel = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemAuxClear = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemAuxDefault = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripPlusAux = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemMapToAllChl = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMapToCustomChl = new System.Windows.Forms.ToolStripMenuItem();
            this.panelMap = new BTS.ChlMap.MapPanel();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewChlInfo)).BeginInit();
            this.contextMenuStripMain.SuspendLayout();
            this.contextMenuStripAux.SuspendLayout();
            this.contextMenuStripPlusAux.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dataGridViewChlInfo);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.panelMap);
            // 
            // dataGridViewChlInfo
            // 
            this.dataGridViewChlInfo.AllowUserToAddRows = false;
            this.dataGridViewChlInfo.AllowUserToResizeRows = false;
            this.dataGridViewChlInfo.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewChlInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewChlInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChlID,
            this.colChlType});
            this.dataGridViewChlInfo.ContextMenuStrip = this.contextMenuStripPlusAux;
            resources.ApplyResources(this.dataGridViewChlInfo, "dataGridViewChlInfo");
            this.dataGridViewChlInfo.MultiSelect = false;
            this.dataGridViewChlInfo.Name = "dataGridViewChlInfo";
            this.dataGridViewChlInfo.ReadOnly = true;
            this.dataGridViewChlInfo.ReDrawHead = false;
            this.dataGridViewChlInfo.RowHeadersVisible = false;
            this.dataGridViewChlInfo.RowTemplate.Height = 30;
            this.dataGridViewChlInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewChlInfo.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDown);
            this.dataGridViewChlInfo.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            this.dataGridViewChlInfo.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseMove);
            this.dataGridViewChlInfo.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseUp);
            this.dataGridViewChlInfo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.dataGridViewChlInfo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            // 
            // colChlID
            // 
            resources.ApplyResources(this.colChlID, "colChlID");
            this.colChlID.Name = "colChlID";
            this.colChlID.ReadOnly = true;
            this.colChlID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colChlType
            // 
            this.colChlType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.colChlType, "colChlType");
            this.colChlType.Name = "colChlType";
            this.colChlType.ReadOnly = true;
            // 
            // contextMenuStripMain
            // 
            this.contextMenuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuItemUndo,
            this.toolStripSeparator1,
            this.StripMenuItemClear,
            this.toolStripSeparator2,
            this.StripMenuItemSave,
            this.StripMenuItemSaveAll,
            this.toolStripSeparator3,
            this.StripMenuItemMain,
            this.StripMenuItemAux,
            this.StripMenuItemTemp});
            this.contextMenuStripMain.Name = "contextMenuStripBatteryView";
            resources.ApplyResources(this.contextMenuStripMain, "contextMenuStripMain");
            this.contextMenuStripMain.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripBatteryView_Opening);
            // 
            // StripMenuItemUndo
            // 
            this.StripMenuItemUndo.Name = "StripMenuItemUndo";
            resources.ApplyResources(this.StripMenuItemUndo, "StripMenuItemUndo");
            this.StripMenuItemUndo.Click += new System.EventHandler(this.StripMenuItemUndo_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // StripMenuItemClear
            // 
            this.StripMenuItemClear.Name = "StripMenuItemClear";
            resources.ApplyResources(this.StripMenuItemClear, "StripMenuItemClear");
            this.StripMenuItemClear.Click += new System.EventHandler(this.StripMenuItemClear_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // StripMenuItemSave
            // 
            this.StripMenuItemSave.Name = "StripMenuItemSave";
            resources.ApplyResources(this.StripMenuItemSave, "StripMenuItemSave");
            this.StripMenuItemSave.Click += new System.EventHandler(this.StripMenuItemSave_Click);
            // 
            // StripMenuItemSaveAll
            // 
            this.StripMenuItemSaveAll.Name = "StripMenuItemSaveAll";
            resources.ApplyResources(this.StripMenuItemSaveAll, "StripMenuItemSaveAll");
            this.StripMenuItemSaveAll.Click += new System.EventHandler(this.StripMenuItemSaveAll_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // StripMenuItemMain
            // 
            this.StripMenuItemMain.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuItemMain8,
            this.StripMenuItemMain16,
            this.StripMenuItem24,
            this.StripMenuItemMain32,
            this.StripMenuItemMainCustom});
            this.StripMenuItemMain.Name = "StripMenuItemMain";
            resources.ApplyResources(this.StripMenuItemMain, "StripMenuItemMain");
            // 
            // StripMenuItemMain8
            // 
            this.StripMenuItemMain8.Name = "StripMenuItemMain8";
            resources.ApplyResources(this.StripMenuItemMain8, "StripMenuItemMain8");
            this.StripMenuItemMain8.Click += new System.EventHandler(this.StripMenuItemMain8_Click);
            // 
            // StripMenuItemMain16
            // 
            this.StripMenuItemMain16.Name = "StripMenuItemMain16";
            resources.ApplyResources(this.StripMenuItemMain16, "StripMenuItemMain16");
            this.StripMenuItemMain16.Click += new System.EventHandler(this.StripMenuItemMain16_Click);
            // 
            // StripMenuItem24
            // 
            this.StripMenuItem24.Name = "StripMenuItem24";
            resources.ApplyResources(this.StripMenuItem24, "StripMenuItem24");
            this.StripMenuItem24.Click += new System.EventHandler(this.StripMenuItem24_Click);
            // 
            // StripMenuItemMain32
            // 
            this.StripMenuItemMain32.Name = "StripMenuItemMain32";
            resources.ApplyResources(this.StripMenuItemMain32, "StripMenuItemMain32");
            this.StripMenuItemMain32.Click += new System.EventHandler(this.StripMenuItemMain32_Click);
            // 
            // StripMenuItemMainCustom
            // 
            this.StripMenuItemMainCustom.Name = "StripMenuItemMainCustom";
            resources.ApplyResources(this.StripMenuItemMainCustom, "StripMenuItemMainCustom");
            this.StripMenuItemMainCustom.Click += new System.EventHandler(this.StripMenuItemMainCustom_Click);
            // 
            // StripMenuItemAux
            // 
            this.StripMenuItemAux.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuItemAuxAvg,
            this.StripMenuItemAuxPriority,
            this.StripMenuItemAuxCustom});
            this.StripMenuItemAux.Name = "StripMenuItemAux";
            resources.ApplyResources(this.StripMenuItemAux, "StripMenuItemAux");
            // 
            // StripMenuItemAuxAvg
            // 
            this.StripMenuItemAuxAvg.Name = "StripMenuItemAuxAvg";
            resources.ApplyResources(this.StripMenuItemAuxAvg, "StripMenuItemAuxAvg");
            this.StripMenuItemAuxAvg.Click += new System.EventHandler(this.StripMenuItemAuxAvg_Click);
            // 
            // StripMenuItemAuxPriority
            // 
            this.StripMenuItemAuxPriority.Name = "StripMenuItemAuxPriority";
            resources.ApplyResources(this.StripMenuItemAuxPriority, "StripMenuItemAuxPriority");
            this.StripMenuItemAuxPriority.Click += new System.EventHandler(this.StripMenuItemAuxPriority_Click);
            // 
            // StripMenuItemAuxCustom
            // 
            this.StripMenuItemAuxCustom.Name = "StripMenuItemAuxCustom";
            resources.ApplyResources(this.StripMenuItemAuxCustom, "StripMenuItemAuxCustom");
            this.StripMenuItemAuxCustom.Click += new System.EventHandler(this.StripMenuItemAuxCustom_Click);
            // 
            // StripMenuItemTemp
            // 
            this.StripMenuItemTemp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuItemTempAvg,
            this.StripMenuItemTempPriority});
            this.StripMenuItemTemp.Name = "StripMenuItemTemp";
            resources.ApplyResources(this.StripMenuItemTemp, "StripMenuItemTemp");
            // 
            // StripMenuItemTempAvg
            // 
            this.StripMenuItemTempAvg.Name = "StripMenuItemTempAvg";
            resources.ApplyResources(this.StripMenuItemTempAvg, "StripMenuItemTempAvg");
            this.StripMenuItemTempAvg.Click += new System.EventHandler(this.StripMenuItemTempAvg_Click);
            // 
            // StripMenuItemTempPriority
            // 
            this.StripMenuItemTempPriority.Name = "StripMenuItemTempPriority";
            resources.ApplyResources(this.StripMenuItemTempPriority, "StripMenuItemTempPriority");
            this.StripMenuItemTempPriority.Click += new System.EventHandler(this.StripMenuItemTempPriority_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "main1");
            this.imageList1.Images.SetKeyName(1, "main2");
            this.imageList1.Images.SetKeyName(2, "aux1");
            this.imageList1.Images.SetKeyName(3, "aux2");
            // 
            // contextMenuStripAux
            // 
            this.contextMenuStripAux.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuItemAuxDel,
            this.StripMenuItemAuxClear,
            this.StripMenuItemAuxDefault});
            this.contextMenuStripAux.Name = "contextMenuStripAux";
            resources.ApplyResources(this.contextMenuStripAux, "contextMenuStripAux");
            this.contextMenuStripAux.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripAux_Opening);
            // 
            // StripMenuItemAuxDel
            // 
            this.StripMenuItemAuxDel.Name = "StripMenuItemAuxDel";
            resources.ApplyResources(this.StripMenuItemAuxDel, "StripMenuItemAuxDel");
            this.StripMenuItemAuxDel.Click += new System.EventHandler(this.StripMenuItemAuxDel_Click);
            // 
            // StripMenuItemAuxClear
            // 
            this.StripMenuItemAuxClear.Name = "StripMenuItemAuxClear";
            resources.ApplyResources(this.StripMenuItemAuxClear, "StripMenuItemAuxClear");
            this.StripMenuItemAuxClear.Click += new System.EventHandler(this.StripMenuItemAuxClear_Click);
            // 
            // StripMenuItemAuxDefault
            // 
            this.StripMenuItemAuxDefault.Name = "StripMenuItemAuxDefault";
            resources.ApplyResources(this.StripMenuItemAuxDefault, "StripMenuItemAuxDefault");
            this.StripMenuItemAuxDefault.Click += new System.EventHandler(this.StripMenuItemAuxDefault_Click);
            // 
            // contextMenuStripPlusAux
            // 
            this.contextMenuStripPlusAux.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemMapToAllChl,
            this.MenuItemMapToCustomChl});
            this.contextMenuStripPlusAux.Name = "contextMenuStripPlusAux";
            this.contextMenuStripPlusAux.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripPlusAux_Opening);
            resources.ApplyResources(this.contextMenuStripPlusAux, "contextMenuStripPlusAux");
            // 
            // MenuItemMapToAllChl
            // 
            this.MenuItemMapToAllChl.Name = "MenuItemMapToAllChl";
            resources.ApplyResources(this.MenuItemMapToAllChl, "MenuItemMapToAllChl");
            this.MenuItemMapToAllChl.Click += new System.EventHandler(this.MenuItemMapToAllChl_Click);
            // 
            // MenuItemMapToCustomChl
            // 
            this.MenuItemMapToCustomChl.Name = "MenuItemMapToCustomChl";
            resources.ApplyResources(this.MenuItemMapToCustomChl, "MenuItemMapToCustomChl");
            this.MenuItemMapToCustomChl.Click += new System.EventHandler(this.MenuItemMapToCustomChl_Click);
            // 
            // panelMap
            // 
            this.panelMap.AllowDrop = true;
            this.panelMap.AuxHeight = 60;
            this.panelMap.AuxWidth = 36;
            this.panelMap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.panelMap.ChlCountEachRow = 16;
            this.panelMap.ContextMenuStrip = this.contextMenuStripMain;
            this.panelMap.DevTypee = Common.DevType.type.NONE;
            resources.ApplyResources(this.panelMap, "panelMap");
            this.panelMap.MainHeight = 144;
            this.panelMap.MainWidth = 144;
            this.panelMap.Name = "panelMap";
            this.panelMap.Click += new System.EventHandler(this.panelMap_Click);
            this.panelMap.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panelMap_MouseDoubleClick);
            this.panelMap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panelMap_MouseDown);
            this.panelMap.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.panelMap.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            // 
            // ChlMapView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.MinimizeBox = false;
            this.Name = "ChlMapView";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ChlMapView_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseUp);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewChlInfo)).EndInit();
            this.contextMenuStripMain.ResumeLayout(false);
            this.contextMenuStripAux.ResumeLayout(false);
            this.contextMenuStripPlusAux.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private MapPanel panelMap;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChlType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChlID;
        private CommonCtrl.DataGridViewNF dataGridViewChlInfo;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMain;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemUndo;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemClear;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemSave;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemMain;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemMain8;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemMain16;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItem24;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemMain32;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemMainCustom;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemAux;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemAuxAvg;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemAuxPriority;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemTemp;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemTempAvg;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemTempPriority;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemAuxCustom;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripAux;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemAuxDel;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemAuxClear;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemAuxDefault;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemSaveAll;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPlusAux;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMapToAllChl;
        private System.Windows.Forms.ToolStripMenuItem MenuItemMapToCustomChl;

    }
}
