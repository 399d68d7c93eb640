namespace Steps
{
    partial class BinDataEditItem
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.superTabControl = new DevComponents.DotNetBar.SuperTabControl();
            this.tabPanelCan1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemCan1 = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelCan2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemCan2 = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelCan3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemCan3 = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelCan4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemCan4 = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelCan5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemCan5 = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelCan6 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemCan6 = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelCan7 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemCan7 = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelCan8 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemCan8 = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelRs485_1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemRs485_1 = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelRs485_2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemRs485_2 = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelRs485_3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemRs485_3 = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelRs485_4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemRs485_4 = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelRs485_5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemRs485_5 = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelRs485_6 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemRs485_6 = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelRs485_7 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemRs485_7 = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelRs485_8 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemRs485_8 = new DevComponents.DotNetBar.SuperTabItem();
            this.tabPanelSmbus = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.tabItemSmbus = new DevComponents.DotNetBar.SuperTabItem();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl)).BeginInit();
            this.superTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // superTabControl
            // 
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
            this.superTabControl.Controls.Add(this.tabPanelCan1);
            this.superTabControl.Controls.Add(this.tabPanelCan2);
            this.superTabControl.Controls.Add(this.tabPanelCan3);
            this.superTabControl.Controls.Add(this.tabPanelCan4);
            this.superTabControl.Controls.Add(this.tabPanelCan5);
            this.superTabControl.Controls.Add(this.tabPanelCan6);
            this.superTabControl.Controls.Add(this.tabPanelCan7);
            this.superTabControl.Controls.Add(this.tabPanelCan8);
            this.superTabControl.Controls.Add(this.tabPanelRs485_1);
            this.superTabControl.Controls.Add(this.tabPanelRs485_2);
            this.superTabControl.Controls.Add(this.tabPanelRs485_3);
            this.superTabControl.Controls.Add(this.tabPanelRs485_4);
            this.superTabControl.Controls.Add(this.tabPanelRs485_5);
            this.superTabControl.Controls.Add(this.tabPanelRs485_6);
            this.superTabControl.Controls.Add(this.tabPanelRs485_7);
            this.superTabControl.Controls.Add(this.tabPanelRs485_8);
            this.superTabControl.Controls.Add(this.tabPanelSmbus);
            this.superTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.superTabControl.Location = new System.Drawing.Point(0, 0);
            this.superTabControl.Name = "superTabControl";
            this.superTabControl.ReorderTabsEnabled = true;
            this.superTabControl.SelectedTabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.superTabControl.SelectedTabIndex = 0;
            this.superTabControl.Size = new System.Drawing.Size(698, 541);
            this.superTabControl.TabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Left;
            this.superTabControl.TabFont = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.superTabControl.TabHorizontalSpacing = 15;
            this.superTabControl.TabIndex = 0;
            this.superTabControl.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tabItemCan1,
            this.tabItemCan2,
            this.tabItemCan3,
            this.tabItemCan4,
            this.tabItemCan5,
            this.tabItemCan6,
            this.tabItemCan7,
            this.tabItemCan8,
            this.tabItemRs485_1,
            this.tabItemRs485_2,
            this.tabItemRs485_3,
            this.tabItemRs485_4,
            this.tabItemRs485_5,
            this.tabItemRs485_6,
            this.tabItemRs485_7,
            this.tabItemRs485_8,
            this.tabItemSmbus});
            this.superTabControl.TabVerticalSpacing = 10;
            this.superTabControl.Text = "superTabControl1";
            this.superTabControl.SelectedTabChanged += new System.EventHandler<DevComponents.DotNetBar.SuperTabStripSelectedTabChangedEventArgs>(this.superTabControl_SelectedTabChanged);
            // 
            // tabPanelCan1
            // 
            this.tabPanelCan1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelCan1.Location = new System.Drawing.Point(85, 0);
            this.tabPanelCan1.Name = "tabPanelCan1";
            this.tabPanelCan1.Padding = new System.Windows.Forms.Padding(1);
            this.tabPanelCan1.Size = new System.Drawing.Size(613, 541);
            this.tabPanelCan1.TabIndex = 0;
            this.tabPanelCan1.TabItem = this.tabItemCan1;
            // 
            // tabItemCan1
            // 
            this.tabItemCan1.AttachedControl = this.tabPanelCan1;
            this.tabItemCan1.CanCustomize = false;
            this.tabItemCan1.GlobalItem = false;
            this.tabItemCan1.Name = "tabItemCan1";
            this.tabItemCan1.Text = "CAN";
            // 
            // tabPanelCan2
            // 
            this.tabPanelCan2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelCan2.Location = new System.Drawing.Point(85, 0);
            this.tabPanelCan2.Name = "tabPanelCan2";
            this.tabPanelCan2.Padding = new System.Windows.Forms.Padding(1);
            this.tabPanelCan2.Size = new System.Drawing.Size(613, 541);
            this.tabPanelCan2.TabIndex = 1;
            this.tabPanelCan2.TabItem = this.tabItemCan2;
            // 
            // tabItemCan2
            // 
            this.tabItemCan2.AttachedControl = this.tabPanelCan2;
            this.tabItemCan2.CanCustomize = false;
            this.tabItemCan2.GlobalItem = false;
            this.tabItemCan2.Name = "tabItemCan2";
            this.tabItemCan2.Text = "CAN";
            // 
            // tabPanelCan3
            // 
            this.tabPanelCan3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelCan3.Location = new System.Drawing.Point(85, 0);
            this.tabPanelCan3.Name = "tabPanelCan3";
            this.tabPanelCan3.Padding = new System.Windows.Forms.Padding(1);
            this.tabPanelCan3.Size = new System.Drawing.Size(613, 541);
            this.tabPanelCan3.TabIndex = 2;
            this.tabPanelCan3.TabItem = this.tabItemCan3;
            // 
            // tabItemCan3
            // 
            this.tabItemCan3.AttachedControl = this.tabPanelCan3;
            this.tabItemCan3.CanCustomize = false;
            this.tabItemCan3.GlobalItem = false;
            this.tabItemCan3.Name = "tabItemCan3";
            this.tabItemCan3.Text = "CAN";
            // 
            // tabPanelCan4
            // 
            this.tabPanelCan4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelCan4.Location = new System.Drawing.Point(85, 0);
            this.tabPanelCan4.Name = "tabPanelCan4";
            this.tabPanelCan4.Padding = new System.Windows.Forms.Padding(1);
            this.tabPanelCan4.Size = new System.Drawing.Size(613, 541);
            this.tabPanelCan4.TabIndex = 3;
            this.tabPanelCan4.TabItem = this.tabItemCan4;
            // 
            // tabItemCan4
            // 
            this.tabItemCan4.AttachedControl = this.tabPanelCan4;
            this.tabItemCan4.CanCustomize = false;
            this.tabItemCan4.GlobalItem = false;
            this.tabItemCan4.Name = "tabItemCan4";
            this.tabItemCan4.Text = "CAN";
            // 
            // tabPanelCan5
            // 
            this.tabPanelCan5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelCan5.Location = new System.Drawing.Point(85, 0);
            this.tabPanelCan5.Name = "tabPanelCan5";
            this.tabPanelCan5.Padding = new System.Windows.Forms.Padding(1);
            this.tabPanelCan5.Size = new System.Drawing.Size(613, 541);
            this.tabPanelCan5.TabIndex = 4;
            this.tabPanelCan5.TabItem = this.tabItemCan5;
            // 
            // tabItemCan5
            // 
            this.tabItemCan5.AttachedControl = this.tabPanelCan5;
            this.tabItemCan5.CanCustomize = false;
            this.tabItemCan5.GlobalItem = false;
            this.tabItemCan5.Name = "tabItemCan5";
            this.tabItemCan5.Text = "CAN";
            // 
            // tabPanelCan6
            // 
            this.tabPanelCan6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelCan6.Location = new System.Drawing.Point(85, 0);
            this.tabPanelCan6.Name = "tabPanelCan6";
            this.tabPanelCan6.Padding = new System.Windows.Forms.Padding(1);
            this.tabPanelCan6.Size = new System.Drawing.Size(613, 541);
            this.tabPanelCan6.TabIndex = 5;
            this.tabPanelCan6.TabItem = this.tabItemCan6;
            // 
            // tabItemCan6
            // 
            this.tabItemCan6.AttachedControl = this.tabPanelCan6;
            this.tabItemCan6.CanCustomize = false;
            this.tabItemCan6.GlobalItem = false;
            this.tabItemCan6.Name = "tabItemCan6";
            this.tabItemCan6.Text = "CAN";
            // 
            // tabPanelCan7
            // 
            this.tabPanelCan7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelCan7.Location = new System.Drawing.Point(85, 0);
            this.tabPanelCan7.Name = "tabPanelCan7";
            this.tabPanelCan7.Padding = new System.Windows.Forms.Padding(1);
            this.tabPanelCan7.Size = new System.Drawing.Size(613, 541);
            this.tabPanelCan7.TabIndex = 6;
            this.tabPanelCan7.TabItem = this.tabItemCan7;
            // 
            // tabItemCan7
            // 
            this.tabItemCan7.AttachedControl = this.tabPanelCan7;
            this.tabItemCan7.CanCustomize = false;
            this.tabItemCan7.GlobalItem = false;
            this.tabItemCan7.Name = "tabItemCan7";
            this.tabItemCan7.Text = "CAN";
            // 
            // tabPanelCan8
            // 
            this.tabPanelCan8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelCan8.Location = new System.Drawing.Point(85, 0);
            this.tabPanelCan8.Name = "tabPanelCan8";
            this.tabPanelCan8.Padding = new System.Windows.Forms.Padding(1);
            this.tabPanelCan8.Size = new System.Drawing.Size(613, 541);
            this.tabPanelCan8.TabIndex = 7;
            this.tabPanelCan8.TabItem = this.tabItemCan8;
            // 
            // tabItemCan8
            // 
            this.tabItemCan8.AttachedControl = this.tabPanelCan8;
            this.tabItemCan8.CanCustomize = false;
            this.tabItemCan8.GlobalItem = false;
            this.tabItemCan8.Name = "tabItemCan8";
            this.tabItemCan8.Text = "CAN";
            // 
            // tabPanelRs485_1
            // 
            this.tabPanelRs485_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelRs485_1.Location = new System.Drawing.Point(85, 0);
            this.tabPanelRs485_1.Name = "tabPanelRs485_1";
            this.tabPanelRs485_1.Padding = new System.Windows.Forms.Padding(1);
            this.tabPanelRs485_1.Size = new System.Drawing.Size(613, 541);
            this.tabPanelRs485_1.TabIndex = 8;
            this.tabPanelRs485_1.TabItem = this.tabItemRs485_1;
            // 
            // tabItemRs485_1
            // 
            this.tabItemRs485_1.AttachedControl = this.tabPanelRs485_1;
            this.tabItemRs485_1.CanCustomize = false;
            this.tabItemRs485_1.GlobalItem = false;
            this.tabItemRs485_1.Name = "tabItemRs485_1";
            this.tabItemRs485_1.Text = "RS485";
            // 
            // tabPanelRs485_2
            // 
            this.tabPanelRs485_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelRs485_2.Location = new System.Drawing.Point(85, 0);
            this.tabPanelRs485_2.Name = "tabPanelRs485_2";
            this.tabPanelRs485_2.Padding = new System.Windows.Forms.Padding(1);
            this.tabPanelRs485_2.Size = new System.Drawing.Size(613, 541);
            this.tabPanelRs485_2.TabIndex = 9;
            this.tabPanelRs485_2.TabItem = this.tabItemRs485_2;
            // 
            // tabItemRs485_2
            // 
            this.tabItemRs485_2.AttachedControl = this.tabPanelRs485_2;
            this.tabItemRs485_2.CanCustomize = false;
            this.tabItemRs485_2.GlobalItem = false;
            this.tabItemRs485_2.Name = "tabItemRs485_2";
            this.tabItemRs485_2.Text = "RS485";
            // 
            // tabPanelRs485_3
            // 
            this.tabPanelRs485_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelRs485_3.Location = new System.Drawing.Point(85, 0);
            this.tabPanelRs485_3.Name = "tabPanelRs485_3";
            this.tabPanelRs485_3.Padding = new System.Windows.Forms.Padding(1);
            this.tabPanelRs485_3.Size = new System.Drawing.Size(613, 541);
            this.tabPanelRs485_3.TabIndex = 10;
            this.tabPanelRs485_3.TabItem = this.tabItemRs485_3;
            // 
            // tabItemRs485_3
            // 
            this.tabItemRs485_3.AttachedControl = this.tabPanelRs485_3;
            this.tabItemRs485_3.CanCustomize = false;
            this.tabItemRs485_3.GlobalItem = false;
            this.tabItemRs485_3.Name = "tabItemRs485_3";
            this.tabItemRs485_3.Text = "RS485";
            // 
            // tabPanelRs485_4
            // 
            this.tabPanelRs485_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelRs485_4.Location = new System.Drawing.Point(85, 0);
            this.tabPanelRs485_4.Name = "tabPanelRs485_4";
            this.tabPanelRs485_4.Padding = new System.Windows.Forms.Padding(1);
            this.tabPanelRs485_4.Size = new System.Drawing.Size(613, 541);
            this.tabPanelRs485_4.TabIndex = 11;
            this.tabPanelRs485_4.TabItem = this.tabItemRs485_4;
            // 
            // tabItemRs485_4
            // 
            this.tabItemRs485_4.AttachedControl = this.tabPanelRs485_4;
            this.tabItemRs485_4.CanCustomize = false;
            this.tabItemRs485_4.GlobalItem = false;
            this.tabItemRs485_4.Name = "tabItemRs485_4";
            this.tabItemRs485_4.Text = "RS485";
            // 
            // tabPanelRs485_5
            // 
            this.tabPanelRs485_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelRs485_5.Location = new System.Drawing.Point(85, 0);
            this.tabPanelRs485_5.Name = "tabPanelRs485_5";
            this.tabPanelRs485_5.Padding = new System.Windows.Forms.Padding(1);
            this.tabPanelRs485_5.Size = new System.Drawing.Size(613, 541);
            this.tabPanelRs485_5.TabIndex = 12;
            this.tabPanelRs485_5.TabItem = this.tabItemRs485_5;
            // 
            // tabItemRs485_5
            // 
            this.tabItemRs485_5.AttachedControl = this.tabPanelRs485_5;
            this.tabItemRs485_5.CanCustomize = false;
            this.tabItemRs485_5.GlobalItem = false;
            this.tabItemRs485_5.Name = "tabItemRs485_5";
            this.tabItemRs485_5.Text = "RS485";
            // 
            // tabPanelRs485_6
            // 
            this.tabPanelRs485_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelRs485_6.Location = new System.Drawing.Point(85, 0);
            this.tabPanelRs485_6.Name = "tabPanelRs485_6";
            this.tabPanelRs485_6.Padding = new System.Windows.Forms.Padding(1);
            this.tabPanelRs485_6.Size = new System.Drawing.Size(613, 541);
            this.tabPanelRs485_6.TabIndex = 13;
            this.tabPanelRs485_6.TabItem = this.tabItemRs485_6;
            // 
            // tabItemRs485_6
            // 
            this.tabItemRs485_6.AttachedControl = this.tabPanelRs485_6;
            this.tabItemRs485_6.CanCustomize = false;
            this.tabItemRs485_6.GlobalItem = false;
            this.tabItemRs485_6.Name = "tabItemRs485_6";
            this.tabItemRs485_6.Text = "RS485";
            // 
            // tabPanelRs485_7
            // 
            this.tabPanelRs485_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelRs485_7.Location = new System.Drawing.Point(85, 0);
            this.tabPanelRs485_7.Name = "tabPanelRs485_7";
            this.tabPanelRs485_7.Padding = new System.Windows.Forms.Padding(1);
            this.tabPanelRs485_7.Size = new System.Drawing.Size(613, 541);
            this.tabPanelRs485_7.TabIndex = 14;
            this.tabPanelRs485_7.TabItem = this.tabItemRs485_7;
            // 
            // tabItemRs485_7
            // 
            this.tabItemRs485_7.AttachedControl = this.tabPanelRs485_7;
            this.tabItemRs485_7.CanCustomize = false;
            this.tabItemRs485_7.GlobalItem = false;
            this.tabItemRs485_7.Name = "tabItemRs485_7";
            this.tabItemRs485_7.Text = "RS485";
            // 
            // tabPanelRs485_8
            // 
            this.tabPanelRs485_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelRs485_8.Location = new System.Drawing.Point(85, 0);
            this.tabPanelRs485_8.Name = "tabPanelRs485_8";
            this.tabPanelRs485_8.Padding = new System.Windows.Forms.Padding(1);
            this.tabPanelRs485_8.Size = new System.Drawing.Size(613, 541);
            this.tabPanelRs485_8.TabIndex = 15;
            this.tabPanelRs485_8.TabItem = this.tabItemRs485_8;
            // 
            // tabItemRs485_8
            // 
            this.tabItemRs485_8.AttachedControl = this.tabPanelRs485_8;
            this.tabItemRs485_8.CanCustomize = false;
            this.tabItemRs485_8.GlobalItem = false;
            this.tabItemRs485_8.Name = "tabItemRs485_8";
            this.tabItemRs485_8.Text = "RS485";
            // 
            // tabPanelSmbus
            // 
            this.tabPanelSmbus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPanelSmbus.Location = new System.Drawing.Point(85, 0);
            this.tabPanelSmbus.Name = "tabPanelSmbus";
            this.tabPanelSmbus.Padding = new System.Windows.Forms.Padding(1);
            this.tabPanelSmbus.Size = new System.Drawing.Size(613, 541);
            this.tabPanelSmbus.TabIndex = 15;
            this.tabPanelSmbus.TabItem = this.tabItemSmbus;
            // 
            // tabItemSmbus
            // 
            this.tabItemSmbus.AttachedControl = this.tabPanelSmbus;
            this.tabItemSmbus.CanCustomize = false;
            this.tabItemSmbus.GlobalItem = false;
            this.tabItemSmbus.Name = "tabItemSmbus";
            this.tabItemSmbus.Text = "SMBUS";
            // 
            // BinDataEditItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(698, 541);
            this.Controls.Add(this.superTabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "NetCommItem";
            this.Text = "NetCommItem";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NetCommItem_FormClosing);
            this.Load += new System.EventHandler(this.NetCommItem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl)).EndInit();
            this.superTabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.SuperTabControl superTabControl;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelCan1;
        private DevComponents.DotNetBar.SuperTabItem tabItemCan1;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelCan2;
        private DevComponents.DotNetBar.SuperTabItem tabItemCan2;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelCan3;
        private DevComponents.DotNetBar.SuperTabItem tabItemCan3;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelCan4;
        private DevComponents.DotNetBar.SuperTabItem tabItemCan4;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelCan5;
        private DevComponents.DotNetBar.SuperTabItem tabItemCan5;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelCan6;
        private DevComponents.DotNetBar.SuperTabItem tabItemCan6;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelCan7;
        private DevComponents.DotNetBar.SuperTabItem tabItemCan7;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelCan8;
        private DevComponents.DotNetBar.SuperTabItem tabItemCan8;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelRs485_1;
        private DevComponents.DotNetBar.SuperTabItem tabItemRs485_1;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelRs485_2;
        private DevComponents.DotNetBar.SuperTabItem tabItemRs485_2;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelRs485_3;
        private DevComponents.DotNetBar.SuperTabItem tabItemRs485_3;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelRs485_4;
        private DevComponents.DotNetBar.SuperTabItem tabItemRs485_4;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelRs485_5;
        private DevComponents.DotNetBar.SuperTabItem tabItemRs485_5;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelRs485_6;
        private DevComponents.DotNetBar.SuperTabItem tabItemRs485_6;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelRs485_7;
        private DevComponents.DotNetBar.SuperTabItem tabItemRs485_7;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelRs485_8;
        private DevComponents.DotNetBar.SuperTabItem tabItemRs485_8;
        private DevComponents.DotNetBar.SuperTabControlPanel tabPanelSmbus;
        private DevComponents.DotNetBar.SuperTabItem tabItemSmbus;
    }
}
