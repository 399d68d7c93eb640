using System.ComponentModel;

namespace Steps
{
    partial class TelletiaPrtItem
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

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
            this.superTabControl = new DevComponents.DotNetBar.SuperTabControl();
            this.tabPanelCCChg = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemCCChg = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelSafe2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemSafe2 = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelLead = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemLead = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelSafe = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemSafe = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelRest = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemRest = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelCCCVChg = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemCCCVChg = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelCVChg = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemCVChg = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelBed = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemBed = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelRecord = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemRecord = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelWhole = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemWhole = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelCCDChg = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemCCDChg = new DevComponents.DotNetBar.SuperTabItem();
            this.panelFlowType = new DevComponents.DotNetBar.PanelEx();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl)).BeginInit();
            this.superTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // superTabControl
            // 
            this.superTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // 
            // 
            this.superTabControl.ControlBox.CanCustomize = false;
            // 
            // 
            // 
            this.superTabControl.ControlBox.CloseBox.CanCustomize = false;
            this.superTabControl.ControlBox.CloseBox.Name = "";
            // 
            // 
            // 
            this.superTabControl.ControlBox.MenuBox.CanCustomize = false;
            this.superTabControl.ControlBox.MenuBox.Name = "";
            this.superTabControl.ControlBox.Name = "";
            this.superTabControl.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl.ControlBox.MenuBox,
            this.superTabControl.ControlBox.CloseBox});
            this.superTabControl.ControlBox.Visible = false;
            this.superTabControl.Controls.Add(this.tabPanelCCChg);
            this.superTabControl.Controls.Add(this.tabPanelSafe2);
            this.superTabControl.Controls.Add(this.tabPanelLead);
            this.superTabControl.Controls.Add(this.tabPanelSafe);
            this.superTabControl.Controls.Add(this.tabPanelRest);
            this.superTabControl.Controls.Add(this.tabPanelCCCVChg);
            this.superTabControl.Controls.Add(this.tabPanelCVChg);
            this.superTabControl.Controls.Add(this.tabPanelBed);
            this.superTabControl.Controls.Add(this.tabPanelRecord);
            this.superTabControl.Controls.Add(this.tabPanelWhole);
            this.superTabControl.Controls.Add(this.tabPanelCCDChg);
            this.superTabControl.Location = new System.Drawing.Point(0, 44);
            this.superTabControl.Name = "superTabControl";
            this.superTabControl.ReorderTabsEnabled = true;
            this.superTabControl.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl.SelectedTabIndex = 0;
            this.superTabControl.Size = new System.Drawing.Size(697, 495);
            this.superTabControl.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
            this.superTabControl.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControl.TabIndex = 0;
            this.superTabControl.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabItemCCChg,
            this.tabItemCVChg,
            this.tabItemCCCVChg,
            this.tabItemCCDChg,
            this.tabItemRest,
            this.tabItemWhole,
            this.tabItemRecord,
            this.tabItemBed,
            this.tabItemSafe,
            this.tabItemSafe2,
            this.tabItemLead});
            this.superTabControl.TabVerticalSpacing = 10;
            this.superTabControl.Text = "superTabControl1";
            // 
            // tabPanelCCChg
            // 
            this.tabPanelCCChg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelCCChg.Location = new System.Drawing.Point(99, 0);
            this.tabPanelCCChg.Name = "tabPanelCCChg";
            this.tabPanelCCChg.Size = new System.Drawing.Size(598, 495);
            this.tabPanelCCChg.TabIndex = 1;
            this.tabPanelCCChg.TabItem = this.tabItemCCChg;
            // 
            // tabItemCCChg
            // 
            this.tabItemCCChg.AttachedControl = this.tabPanelCCChg;
            // 
            // 
            // 
            this.tabItemCCChg.CanCustomize = false;
            this.tabItemCCChg.GlobalItem = false;
            this.tabItemCCChg.Name = "tabItemCCChg";
            this.tabItemCCChg.Text = "恒流充电";
            // 
            // tabPanelSafe2
            // 
            this.tabPanelSafe2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelSafe2.Location = new System.Drawing.Point(99, 0);
            this.tabPanelSafe2.Name = "tabPanelSafe2";
            this.tabPanelSafe2.Size = new System.Drawing.Size(598, 495);
            this.tabPanelSafe2.TabIndex = 0;
            this.tabPanelSafe2.TabItem = this.tabItemSafe2;
            // 
            // tabItemSafe2
            // 
            this.tabItemSafe2.AttachedControl = this.tabPanelSafe2;
            // 
            // 
            // 
            this.tabItemSafe2.CanCustomize = false;
            this.tabItemSafe2.GlobalItem = false;
            this.tabItemSafe2.Name = "tabItemSafe2";
            this.tabItemSafe2.Text = "安全保护2";
            // 
            // tabPanelLead
            // 
            this.tabPanelLead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelLead.Location = new System.Drawing.Point(99, 0);
            this.tabPanelLead.Name = "tabPanelLead";
            this.tabPanelLead.Size = new System.Drawing.Size(598, 495);
            this.tabPanelLead.TabIndex = 0;
            this.tabPanelLead.TabItem = this.tabItemLead;
            // 
            // tabItemLead
            // 
            this.tabItemLead.AttachedControl = this.tabPanelLead;
            // 
            // 
            // 
            this.tabItemLead.CanCustomize = false;
            this.tabItemLead.GlobalItem = false;
            this.tabItemLead.Name = "tabItemLead";
            this.tabItemLead.Text = "极耳温度";
            // 
            // tabPanelSafe
            // 
            this.tabPanelSafe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelSafe.Location = new System.Drawing.Point(99, 0);
            this.tabPanelSafe.Name = "tabPanelSafe";
            this.tabPanelSafe.Size = new System.Drawing.Size(598, 495);
            this.tabPanelSafe.TabIndex = 0;
            this.tabPanelSafe.TabItem = this.tabItemSafe;
            // 
            // tabItemSafe
            // 
            this.tabItemSafe.AttachedControl = this.tabPanelSafe;
            // 
            // 
            // 
            this.tabItemSafe.CanCustomize = false;
            this.tabItemSafe.GlobalItem = false;
            this.tabItemSafe.Name = "tabItemSafe";
            this.tabItemSafe.Text = "安全保护1";
            // 
            // tabPanelRest
            // 
            this.tabPanelRest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelRest.Location = new System.Drawing.Point(99, 0);
            this.tabPanelRest.Name = "tabPanelRest";
            this.tabPanelRest.Size = new System.Drawing.Size(598, 495);
            this.tabPanelRest.TabIndex = 0;
            this.tabPanelRest.TabItem = this.tabItemRest;
            // 
            // tabItemRest
            // 
            this.tabItemRest.AttachedControl = this.tabPanelRest;
            // 
            // 
            // 
            this.tabItemRest.CanCustomize = false;
            this.tabItemRest.GlobalItem = false;
            this.tabItemRest.Name = "tabItemRest";
            this.tabItemRest.Text = "搁置";
            // 
            // tabPanelCCCVChg
            // 
            this.tabPanelCCCVChg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelCCCVChg.Location = new System.Drawing.Point(99, 0);
            this.tabPanelCCCVChg.Name = "tabPanelCCCVChg";
            this.tabPanelCCCVChg.Size = new System.Drawing.Size(598, 495);
            this.tabPanelCCCVChg.TabIndex = 0;
            this.tabPanelCCCVChg.TabItem = this.tabItemCCCVChg;
            // 
            // tabItemCCCVChg
            // 
            this.tabItemCCCVChg.AttachedControl = this.tabPanelCCCVChg;
            // 
            // 
            // 
            this.tabItemCCCVChg.CanCustomize = false;
            this.tabItemCCCVChg.GlobalItem = false;
            this.tabItemCCCVChg.Name = "tabItemCCCVChg";
            this.tabItemCCCVChg.Text = "恒流恒压充电";
            // 
            // tabPanelCVChg
            // 
            this.tabPanelCVChg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelCVChg.Location = new System.Drawing.Point(99, 0);
            this.tabPanelCVChg.Name = "tabPanelCVChg";
            this.tabPanelCVChg.Size = new System.Drawing.Size(598, 495);
            this.tabPanelCVChg.TabIndex = 0;
            this.tabPanelCVChg.TabItem = this.tabItemCVChg;
            // 
            // tabItemCVChg
            // 
            this.tabItemCVChg.AttachedControl = this.tabPanelCVChg;
            // 
            // 
            // 
            this.tabItemCVChg.CanCustomize = false;
            this.tabItemCVChg.GlobalItem = false;
            this.tabItemCVChg.Name = "tabItemCVChg";
            this.tabItemCVChg.Text = "恒压充电";
            // 
            // tabPanelBed
            // 
            this.tabPanelBed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelBed.Location = new System.Drawing.Point(99, 0);
            this.tabPanelBed.Name = "tabPanelBed";
            this.tabPanelBed.Size = new System.Drawing.Size(598, 495);
            this.tabPanelBed.TabIndex = 0;
            this.tabPanelBed.TabItem = this.tabItemBed;
            // 
            // tabItemBed
            // 
            this.tabItemBed.AttachedControl = this.tabPanelBed;
            // 
            // 
            // 
            this.tabItemBed.CanCustomize = false;
            this.tabItemBed.GlobalItem = false;
            this.tabItemBed.Name = "tabItemBed";
            this.tabItemBed.Text = "压床保护";
            // 
            // tabPanelRecord
            // 
            this.tabPanelRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelRecord.Location = new System.Drawing.Point(99, 0);
            this.tabPanelRecord.Name = "tabPanelRecord";
            this.tabPanelRecord.Size = new System.Drawing.Size(598, 495);
            this.tabPanelRecord.TabIndex = 2;
            this.tabPanelRecord.TabItem = this.tabItemRecord;
            // 
            // tabItemRecord
            // 
            this.tabItemRecord.AttachedControl = this.tabPanelRecord;
            // 
            // 
            // 
            this.tabItemRecord.CanCustomize = false;
            this.tabItemRecord.GlobalItem = false;
            this.tabItemRecord.Name = "tabItemRecord";
            this.tabItemRecord.Text = "记录条件";
            // 
            // tabPanelWhole
            // 
            this.tabPanelWhole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelWhole.Location = new System.Drawing.Point(99, 0);
            this.tabPanelWhole.Name = "tabPanelWhole";
            this.tabPanelWhole.Size = new System.Drawing.Size(598, 495);
            this.tabPanelWhole.TabIndex = 0;
            this.tabPanelWhole.TabItem = this.tabItemWhole;
            // 
            // tabItemWhole
            // 
            this.tabItemWhole.AttachedControl = this.tabPanelWhole;
            // 
            // 
            // 
            this.tabItemWhole.CanCustomize = false;
            this.tabItemWhole.GlobalItem = false;
            this.tabItemWhole.Name = "tabItemWhole";
            this.tabItemWhole.Text = "全局保护";
            // 
            // tabPanelCCDChg
            // 
            this.tabPanelCCDChg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelCCDChg.Location = new System.Drawing.Point(99, 0);
            this.tabPanelCCDChg.Name = "tabPanelCCDChg";
            this.tabPanelCCDChg.Size = new System.Drawing.Size(598, 495);
            this.tabPanelCCDChg.TabIndex = 0;
            this.tabPanelCCDChg.TabItem = this.tabItemCCDChg;
            // 
            // tabItemCCDChg
            // 
            this.tabItemCCDChg.AttachedControl = this.tabPanelCCDChg;
            // 
            // 
            // 
            this.tabItemCCDChg.CanCustomize = false;
            this.tabItemCCDChg.GlobalItem = false;
            this.tabItemCCDChg.Name = "tabItemCCDChg";
            this.tabItemCCDChg.Text = "恒流放电";
            // 
            // panelFlowType
            // 
            this.panelFlowType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFlowType.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.panelFlowType.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelFlowType.Location = new System.Drawing.Point(1, 10);
            this.panelFlowType.Name = "panelFlowType";
            this.panelFlowType.Size = new System.Drawing.Size(693, 33);
            // 
            // 
            // 
            this.panelFlowType.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelFlowType.Style.BackColor1.Color = System.Drawing.Color.WhiteSmoke;
            this.panelFlowType.Style.BackColor2.Color = System.Drawing.Color.WhiteSmoke;
            this.panelFlowType.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelFlowType.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelFlowType.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelFlowType.Style.GradientAngle = 90;
            this.panelFlowType.TabIndex = 1;
            // 
            // TelletiaPrtItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(698, 541);
            this.Controls.Add(this.panelFlowType);
            this.Controls.Add(this.superTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TelletiaPrtItem";
            this.Text = "TelletiaPrtItem";
            this.Load += new System.EventHandler(this.TelletiaPrtItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl)).EndInit();
            this.superTabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.SuperTabControl superTabControl;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelCCChg;
        private DevComponents.DotNetBar.SuperTabItem tabItemCCChg;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelWhole;
        private DevComponents.DotNetBar.SuperTabItem tabItemWhole;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelRecord;
        private DevComponents.DotNetBar.SuperTabItem tabItemRecord;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelLead;
        private DevComponents.DotNetBar.SuperTabItem tabItemLead;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelRest;
        private DevComponents.DotNetBar.SuperTabItem tabItemRest;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelCCDChg;
        private DevComponents.DotNetBar.SuperTabItem tabItemCCDChg;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelCVChg;
        private DevComponents.DotNetBar.SuperTabItem tabItemCVChg;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelBed;
        private DevComponents.DotNetBar.SuperTabItem tabItemBed;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelSafe;
        private DevComponents.DotNetBar.SuperTabItem tabItemSafe;        
        private DevComponents.DotNetBar.PanelEx panelFlowType;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelCCCVChg;
        private DevComponents.DotNetBar.SuperTabItem tabItemCCCVChg;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelSafe2;
        private DevComponents.DotNetBar.SuperTabItem tabItemSafe2;

    }
}
