namespace Steps
{
    partial class AtlPrt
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
            this.tabControl1 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanelForm = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemFormation = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelCap = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemCap = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelFormRetest = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemFormationRetest = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelCapRetest = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItemCapRetest = new DevComponents.DotNetBar.TabItem(this.components);
            this.superTabControlPanel17 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem9 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel18 = new DevComponents.DotNetBar.SuperTabControlPanel();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.CanReorderTabs = true;
            this.tabControl1.ColorScheme.TabBackground = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabBackground2 = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabBorder = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tabControl1.ColorScheme.TabItemBackground = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabItemBackground2 = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabItemHotBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 253, 235), 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 236, 168), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 218, 89), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(255, 230, 141), 1F)});
            this.tabControl1.ColorScheme.TabItemSelectedBackground2 = System.Drawing.Color.White;
            this.tabControl1.ColorScheme.TabItemSelectedBackgroundColorBlend.AddRange(new DevComponents.DotNetBar.BackgroundColorBlend[] {
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.White, 0F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(253, 253, 254), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(253, 253, 254), 0.45F),
            new DevComponents.DotNetBar.BackgroundColorBlend(System.Drawing.Color.FromArgb(253, 253, 254), 1F)});
            this.tabControl1.ColorScheme.TabPanelBackground = System.Drawing.Color.White;
            this.tabControl1.Controls.Add(this.tabControlPanelForm);
            this.tabControl1.Controls.Add(this.tabControlPanelCap);
            this.tabControl1.Controls.Add(this.tabControlPanelFormRetest);
            this.tabControl1.Controls.Add(this.tabControlPanelCapRetest);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.tabControl1.SelectedTabIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(802, 570);
            this.tabControl1.Style = DevComponents.DotNetBar.eTabStripStyle.VS2005Document;
            this.tabControl1.TabIndex = 0;
            this.tabControl1.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControl1.Tabs.Add(this.tabItemFormation);
            this.tabControl1.Tabs.Add(this.tabItemCap);
            this.tabControl1.Tabs.Add(this.tabItemFormationRetest);
            this.tabControl1.Tabs.Add(this.tabItemCapRetest);
            this.tabControl1.Text = "tabControl1";
            this.tabControl1.SelectedTabChanged += new DevComponents.DotNetBar.TabStrip.SelectedTabChangedEventHandler(this.tabControl1_SelectedTabChanged);
            // 
            // tabControlPanelForm
            // 
            this.tabControlPanelForm.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanelForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelForm.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanelForm.Name = "tabControlPanelForm";
            this.tabControlPanelForm.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelForm.Size = new System.Drawing.Size(802, 545);
            this.tabControlPanelForm.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanelForm.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelForm.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelForm.Style.BorderColor.Color = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tabControlPanelForm.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanelForm.Style.GradientAngle = 90;
            this.tabControlPanelForm.TabIndex = 1;
            this.tabControlPanelForm.TabItem = this.tabItemFormation;
            // 
            // tabItemFormation
            // 
            this.tabItemFormation.AttachedControl = this.tabControlPanelForm;
            this.tabItemFormation.Name = "tabItemFormation";
            this.tabItemFormation.Text = "化成保护";
            // 
            // tabControlPanelCap
            // 
            this.tabControlPanelCap.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanelCap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelCap.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanelCap.Name = "tabControlPanelCap";
            this.tabControlPanelCap.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelCap.Size = new System.Drawing.Size(802, 545);
            this.tabControlPanelCap.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanelCap.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelCap.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelCap.Style.BorderColor.Color = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tabControlPanelCap.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanelCap.Style.GradientAngle = 90;
            this.tabControlPanelCap.TabIndex = 2;
            this.tabControlPanelCap.TabItem = this.tabItemCap;
            // 
            // tabItemCap
            // 
            this.tabItemCap.AttachedControl = this.tabControlPanelCap;
            this.tabItemCap.Name = "tabItemCap";
            this.tabItemCap.Text = "容量保护";
            // 
            // tabControlPanelFormRetest
            // 
            this.tabControlPanelFormRetest.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanelFormRetest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelFormRetest.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanelFormRetest.Name = "tabControlPanelFormRetest";
            this.tabControlPanelFormRetest.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelFormRetest.Size = new System.Drawing.Size(802, 545);
            this.tabControlPanelFormRetest.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanelFormRetest.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelFormRetest.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelFormRetest.Style.BorderColor.Color = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tabControlPanelFormRetest.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanelFormRetest.Style.GradientAngle = 90;
            this.tabControlPanelFormRetest.TabIndex = 3;
            this.tabControlPanelFormRetest.TabItem = this.tabItemFormationRetest;
            // 
            // tabItemFormationRetest
            // 
            this.tabItemFormationRetest.AttachedControl = this.tabControlPanelFormRetest;
            this.tabItemFormationRetest.Name = "tabItemFormationRetest";
            this.tabItemFormationRetest.Text = "化成复测保护";
            // 
            // tabControlPanelCapRetest
            // 
            this.tabControlPanelCapRetest.DisabledBackColor = System.Drawing.Color.Empty;
            this.tabControlPanelCapRetest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelCapRetest.Location = new System.Drawing.Point(0, 25);
            this.tabControlPanelCapRetest.Name = "tabControlPanelCapRetest";
            this.tabControlPanelCapRetest.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelCapRetest.Size = new System.Drawing.Size(802, 545);
            this.tabControlPanelCapRetest.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanelCapRetest.Style.BackColor2.Color = System.Drawing.Color.White;
            this.tabControlPanelCapRetest.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelCapRetest.Style.BorderColor.Color = System.Drawing.Color.FromArgb(224, 224, 224);
            this.tabControlPanelCapRetest.Style.BorderSide = DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right | DevComponents.DotNetBar.eBorderSide.Bottom;
            this.tabControlPanelCapRetest.Style.GradientAngle = 90;
            this.tabControlPanelCapRetest.TabIndex = 4;
            this.tabControlPanelCapRetest.TabItem = this.tabItemCapRetest;
            // 
            // tabItemCapRetest
            // 
            this.tabItemCapRetest.AttachedControl = this.tabControlPanelCapRetest;
            this.tabItemCapRetest.Name = "tabItemCapRetest";
            this.tabItemCapRetest.Text = "容量复测保护";
            // 
            // superTabControlPanel17
            // 
            this.superTabControlPanel17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel17.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel17.Name = "superTabControlPanel17";
            this.superTabControlPanel17.Size = new System.Drawing.Size(104, 486);
            this.superTabControlPanel17.TabIndex = 0;
            // 
            // superTabItem9
            // 
            this.superTabItem9.AttachedControl = this.superTabControlPanel18;
            this.superTabItem9.CanCustomize = false;
            this.superTabItem9.GlobalItem = false;
            this.superTabItem9.Name = "superTabItem9";
            this.superTabItem9.Text = "superTabItem9";
            // 
            // superTabControlPanel18
            // 
            this.superTabControlPanel18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControlPanel18.Location = new System.Drawing.Point(0, 0);
            this.superTabControlPanel18.Name = "superTabControlPanel18";
            this.superTabControlPanel18.Size = new System.Drawing.Size(104, 486);
            this.superTabControlPanel18.TabIndex = 0;
            this.superTabControlPanel18.TabItem = this.superTabItem9;
            // 
            // AtlPrt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(802, 570);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AtlPrt";
            this.Text = "AtlPrt";
            this.Load += new System.EventHandler(this.AtlPrt_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl1)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.TabControl tabControl1;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelForm;
        private DevComponents.DotNetBar.TabItem tabItemFormation;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelCap;
        private DevComponents.DotNetBar.TabItem tabItemCap;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel17;
        private DevComponents.DotNetBar.SuperTabItem superTabItem9;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel18;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelFormRetest;
        private DevComponents.DotNetBar.TabItem tabItemFormationRetest;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanelCapRetest;
        private DevComponents.DotNetBar.TabItem tabItemCapRetest;
    }
}
