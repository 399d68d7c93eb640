namespace Steps
{
    partial class BinDataWnd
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BinDataWnd));
            this.MenuStripSet = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.MenuItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.btnNew = new DevComponents.DotNetBar.ButtonItem();
            this.btnOpenStep = new DevComponents.DotNetBar.ButtonItem();
            this.btnSaveStep = new DevComponents.DotNetBar.ButtonItem();
            this.btnSaveAs = new DevComponents.DotNetBar.ButtonItem();
            this.panelTabCtrl = new System.Windows.Forms.Panel();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.comboBoxCtrlJump = new System.Windows.Forms.ComboBox();
            this.labCtrlJump = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new CommonCtrl.ButtonEx();
            this.panelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).BeginInit();
            this.MenuStripSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTitle
            // 
            this.panelTitle.Size = new System.Drawing.Size(1299, 43);
            // 
            // lblTitle
            // 
            this.lblTitle.Size = new System.Drawing.Size(65, 12);
            this.lblTitle.Text = "BinDataWnd";
            // 
            // MenuStripSet
            // 
            this.MenuStripSet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemNew,
            this.MenuItemOpen,
            this.toolStripSeparator1,
            this.MenuItemSave,
            this.MenuItemSaveAs});
            this.MenuStripSet.Name = "contextMenuStripSet";
            this.MenuStripSet.Size = new System.Drawing.Size(113, 98);
            // 
            // MenuItemNew
            // 
            this.MenuItemNew.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemNew.Image")));
            this.MenuItemNew.Name = "MenuItemNew";
            this.MenuItemNew.Size = new System.Drawing.Size(112, 22);
            this.MenuItemNew.Text = "新建";
            this.MenuItemNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // MenuItemOpen
            // 
            this.MenuItemOpen.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemOpen.Image")));
            this.MenuItemOpen.Name = "MenuItemOpen";
            this.MenuItemOpen.Size = new System.Drawing.Size(112, 22);
            this.MenuItemOpen.Text = "打开";
            this.MenuItemOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(109, 6);
            // 
            // MenuItemSave
            // 
            this.MenuItemSave.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemSave.Image")));
            this.MenuItemSave.Name = "MenuItemSave";
            this.MenuItemSave.Size = new System.Drawing.Size(112, 22);
            this.MenuItemSave.Text = "保存";
            this.MenuItemSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // MenuItemSaveAs
            // 
            this.MenuItemSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemSaveAs.Image")));
            this.MenuItemSaveAs.Name = "MenuItemSaveAs";
            this.MenuItemSaveAs.Size = new System.Drawing.Size(112, 22);
            this.MenuItemSaveAs.Text = "另存为";
            this.MenuItemSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // bar1
            // 
            this.bar1.AntiAlias = true;
            this.bar1.BackColor = System.Drawing.Color.Transparent;
            this.bar1.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
            this.bar1.CanCustomize = false;
            this.bar1.ColorScheme.BarBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.bar1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnNew,
            this.btnOpenStep,
            this.btnSaveStep,
            this.btnSaveAs});
            this.bar1.Location = new System.Drawing.Point(415, 12);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(113, 24);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar1.TabIndex = 86;
            this.bar1.TabStop = false;
            // 
            // btnNew
            // 
            this.btnNew.CanCustomize = false;
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.Name = "btnNew";
            this.btnNew.Text = "新建";
            this.btnNew.Tooltip = "新建";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnOpenStep
            // 
            this.btnOpenStep.CanCustomize = false;
            this.btnOpenStep.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenStep.Image")));
            this.btnOpenStep.Name = "btnOpenStep";
            this.btnOpenStep.Text = "打开";
            this.btnOpenStep.Tooltip = "打开";
            this.btnOpenStep.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnSaveStep
            // 
            this.btnSaveStep.CanCustomize = false;
            this.btnSaveStep.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveStep.Image")));
            this.btnSaveStep.Name = "btnSaveStep";
            this.btnSaveStep.Text = "保存";
            this.btnSaveStep.Tooltip = "保存";
            this.btnSaveStep.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.CanCustomize = false;
            this.btnSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveAs.Image")));
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Text = "另存为";
            this.btnSaveAs.Tooltip = "另存为";
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // panelTabCtrl
            // 
            this.panelTabCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTabCtrl.BackColor = System.Drawing.SystemColors.Control;
            this.panelTabCtrl.Location = new System.Drawing.Point(2, 47);
            this.panelTabCtrl.Name = "panelTabCtrl";
            this.panelTabCtrl.Padding = new System.Windows.Forms.Padding(3);
            this.panelTabCtrl.Size = new System.Drawing.Size(1298, 571);
            this.panelTabCtrl.TabIndex = 87;
            // 
            // panelBottom
            // 
            this.panelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBottom.BackColor = System.Drawing.SystemColors.Window;
            this.panelBottom.Controls.Add(this.comboBoxCtrlJump);
            this.panelBottom.Controls.Add(this.bar1);
            this.panelBottom.Controls.Add(this.labCtrlJump);
            this.panelBottom.Controls.Add(this.btnOK);
            this.panelBottom.Location = new System.Drawing.Point(2, 617);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1298, 43);
            this.panelBottom.TabIndex = 88;
            // 
            // comboBoxCtrlJump
            // 
            this.comboBoxCtrlJump.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxCtrlJump.FormattingEnabled = true;
            this.comboBoxCtrlJump.ItemHeight = 12;
            this.comboBoxCtrlJump.Location = new System.Drawing.Point(115, 12);
            this.comboBoxCtrlJump.Name = "comboBoxCtrlJump";
            this.comboBoxCtrlJump.Size = new System.Drawing.Size(244, 20);
            this.comboBoxCtrlJump.TabIndex = 177;
            // 
            // labCtrlJump
            // 
            this.labCtrlJump.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labCtrlJump.ForeColor = System.Drawing.SystemColors.WindowText;
            this.labCtrlJump.Location = new System.Drawing.Point(18, 7);
            this.labCtrlJump.Name = "labCtrlJump";
            this.labCtrlJump.Size = new System.Drawing.Size(95, 30);
            this.labCtrlJump.TabIndex = 176;
            this.labCtrlJump.Text = "工步跳转";
            this.labCtrlJump.WordWrap = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOK.Location = new System.Drawing.Point(1188, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(68, 23);
            this.btnOK.TabIndex = 79;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // BinDataWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(1302, 663);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTabCtrl);
            this.MinimumSize = new System.Drawing.Size(1200, 500);
            this.Name = "BinDataWnd";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.Text = "BinDataWnd";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BinDataWnd_FormClosing);
            this.Load += new System.EventHandler(this.BinDataWnd_Load);
            this.Controls.SetChildIndex(this.panelTitle, 0);
            this.Controls.SetChildIndex(this.panelTabCtrl, 0);
            this.Controls.SetChildIndex(this.panelBottom, 0);
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).EndInit();
            this.MenuStripSet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip MenuStripSet;
        private System.Windows.Forms.ToolStripMenuItem MenuItemNew;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSave;
        private System.Windows.Forms.ToolStripMenuItem MenuItemSaveAs;
        private DevComponents.DotNetBar.Bar bar1;
        private DevComponents.DotNetBar.ButtonItem btnNew;
        private DevComponents.DotNetBar.ButtonItem btnOpenStep;
        private DevComponents.DotNetBar.ButtonItem btnSaveStep;
        private DevComponents.DotNetBar.ButtonItem btnSaveAs;
        private System.Windows.Forms.Panel panelTabCtrl;
        private System.Windows.Forms.Panel panelBottom;
        private CommonCtrl.ButtonEx btnOK;
        private System.Windows.Forms.ComboBox comboBoxCtrlJump;
        private DevComponents.DotNetBar.LabelX labCtrlJump;
    }
}
