namespace Interface.EntryInterface
{
    partial class mebPlusConfigWnd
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
            this.pnlSwitchMode = new System.Windows.Forms.Panel();
            this.ndEasyModeColWidthBar = new System.Windows.Forms.NumericUpDown();
            this.btnFullModeLayout = new System.Windows.Forms.Button();
            this.lblEasyModeColWidthBar = new System.Windows.Forms.Label();
            this.rbFullMode = new System.Windows.Forms.RadioButton();
            this.ndEasyModeColWidthIndex = new System.Windows.Forms.NumericUpDown();
            this.rbEasyMode = new System.Windows.Forms.RadioButton();
            this.lblEasyModeColWidthIndex = new System.Windows.Forms.Label();
            this.lblEasyModeRows = new System.Windows.Forms.Label();
            this.ndEasyModeRows = new System.Windows.Forms.NumericUpDown();
            this.pnlconfig = new CommonCtrl.PanelExBorder();
            this.txtBlank = new System.Windows.Forms.TextBox();
            this.lblTableHintColor = new System.Windows.Forms.Label();
            this.txtCorrect = new System.Windows.Forms.TextBox();
            this.txtError = new System.Windows.Forms.TextBox();
            this.lblCellFont = new System.Windows.Forms.Label();
            this.lblcolFont = new System.Windows.Forms.Label();
            this.ndCellHeight = new System.Windows.Forms.NumericUpDown();
            this.nucolHeight = new System.Windows.Forms.NumericUpDown();
            this.txtCellFont = new System.Windows.Forms.TextBox();
            this.txtcolFont = new System.Windows.Forms.TextBox();
            this.lblCellHeight = new System.Windows.Forms.Label();
            this.lblcolHeight = new System.Windows.Forms.Label();
            this.nudlength = new System.Windows.Forms.NumericUpDown();
            this.nudTotalNumberChannels = new System.Windows.Forms.NumericUpDown();
            this.lblTotalNumberChannels = new System.Windows.Forms.Label();
            this.ckbAntiCode = new System.Windows.Forms.CheckBox();
            this.ckbLength = new System.Windows.Forms.CheckBox();
            this.ckbRetest = new System.Windows.Forms.CheckBox();
            this.grbStore = new System.Windows.Forms.GroupBox();
            this.txtStoreFileName = new System.Windows.Forms.TextBox();
            this.lblStoreFileName = new System.Windows.Forms.Label();
            this.txtStoreDir = new System.Windows.Forms.TextBox();
            this.lblStoreDir = new System.Windows.Forms.Label();
            this.pnlSwitchMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ndEasyModeColWidthBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ndEasyModeColWidthIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ndEasyModeRows)).BeginInit();
            this.pnlconfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ndCellHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nucolHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudlength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTotalNumberChannels)).BeginInit();
            this.grbStore.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlSwitchMode
            // 
            this.pnlSwitchMode.Controls.Add(this.ndEasyModeColWidthBar);
            this.pnlSwitchMode.Controls.Add(this.btnFullModeLayout);
            this.pnlSwitchMode.Controls.Add(this.lblEasyModeColWidthBar);
            this.pnlSwitchMode.Controls.Add(this.rbFullMode);
            this.pnlSwitchMode.Controls.Add(this.ndEasyModeColWidthIndex);
            this.pnlSwitchMode.Controls.Add(this.rbEasyMode);
            this.pnlSwitchMode.Controls.Add(this.lblEasyModeColWidthIndex);
            this.pnlSwitchMode.Controls.Add(this.lblEasyModeRows);
            this.pnlSwitchMode.Controls.Add(this.ndEasyModeRows);
            this.pnlSwitchMode.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSwitchMode.Location = new System.Drawing.Point(0, 0);
            this.pnlSwitchMode.Name = "pnlSwitchMode";
            this.pnlSwitchMode.Size = new System.Drawing.Size(258, 204);
            this.pnlSwitchMode.TabIndex = 0;
            // 
            // ndEasyModeColWidthBar
            // 
            this.ndEasyModeColWidthBar.Location = new System.Drawing.Point(92, 166);
            this.ndEasyModeColWidthBar.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.ndEasyModeColWidthBar.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.ndEasyModeColWidthBar.Name = "ndEasyModeColWidthBar";
            this.ndEasyModeColWidthBar.Size = new System.Drawing.Size(74, 21);
            this.ndEasyModeColWidthBar.TabIndex = 51;
            this.ndEasyModeColWidthBar.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.ndEasyModeColWidthBar.ValueChanged += new System.EventHandler(this.ndCellHeight_ValueChanged);
            this.ndEasyModeColWidthBar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ndEasyModeRows_KeyPress);
            this.ndEasyModeColWidthBar.Leave += new System.EventHandler(this.ndEasyModeRows_Leave);
            // 
            // btnFullModeLayout
            // 
            this.btnFullModeLayout.Location = new System.Drawing.Point(93, 9);
            this.btnFullModeLayout.Name = "btnFullModeLayout";
            this.btnFullModeLayout.Size = new System.Drawing.Size(105, 23);
            this.btnFullModeLayout.TabIndex = 0;
            this.btnFullModeLayout.Text = "完整模式布局";
            this.btnFullModeLayout.UseVisualStyleBackColor = true;
            this.btnFullModeLayout.Click += new System.EventHandler(this.btnFullModeLayout_Click);
            // 
            // lblEasyModeColWidthBar
            // 
            this.lblEasyModeColWidthBar.AutoSize = true;
            this.lblEasyModeColWidthBar.Location = new System.Drawing.Point(41, 151);
            this.lblEasyModeColWidthBar.Name = "lblEasyModeColWidthBar";
            this.lblEasyModeColWidthBar.Size = new System.Drawing.Size(119, 12);
            this.lblEasyModeColWidthBar.TabIndex = 50;
            this.lblEasyModeColWidthBar.Text = "简易模式_列宽(条码)";
            // 
            // rbFullMode
            // 
            this.rbFullMode.AutoSize = true;
            this.rbFullMode.Checked = true;
            this.rbFullMode.Location = new System.Drawing.Point(12, 12);
            this.rbFullMode.Name = "rbFullMode";
            this.rbFullMode.Size = new System.Drawing.Size(71, 16);
            this.rbFullMode.TabIndex = 40;
            this.rbFullMode.TabStop = true;
            this.rbFullMode.Text = "完整模式";
            this.rbFullMode.UseVisualStyleBackColor = true;
            this.rbFullMode.CheckedChanged += new System.EventHandler(this.rbFullMode_CheckedChanged);
            // 
            // ndEasyModeColWidthIndex
            // 
            this.ndEasyModeColWidthIndex.Location = new System.Drawing.Point(92, 124);
            this.ndEasyModeColWidthIndex.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.ndEasyModeColWidthIndex.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.ndEasyModeColWidthIndex.Name = "ndEasyModeColWidthIndex";
            this.ndEasyModeColWidthIndex.Size = new System.Drawing.Size(74, 21);
            this.ndEasyModeColWidthIndex.TabIndex = 49;
            this.ndEasyModeColWidthIndex.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.ndEasyModeColWidthIndex.ValueChanged += new System.EventHandler(this.ndCellHeight_ValueChanged);
            this.ndEasyModeColWidthIndex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ndEasyModeRows_KeyPress);
            this.ndEasyModeColWidthIndex.Leave += new System.EventHandler(this.ndEasyModeRows_Leave);
            // 
            // rbEasyMode
            // 
            this.rbEasyMode.AutoSize = true;
            this.rbEasyMode.Location = new System.Drawing.Point(12, 39);
            this.rbEasyMode.Name = "rbEasyMode";
            this.rbEasyMode.Size = new System.Drawing.Size(71, 16);
            this.rbEasyMode.TabIndex = 41;
            this.rbEasyMode.Text = "简易模式";
            this.rbEasyMode.UseVisualStyleBackColor = true;
            // 
            // lblEasyModeColWidthIndex
            // 
            this.lblEasyModeColWidthIndex.AutoSize = true;
            this.lblEasyModeColWidthIndex.Location = new System.Drawing.Point(41, 109);
            this.lblEasyModeColWidthIndex.Name = "lblEasyModeColWidthIndex";
            this.lblEasyModeColWidthIndex.Size = new System.Drawing.Size(119, 12);
            this.lblEasyModeColWidthIndex.TabIndex = 48;
            this.lblEasyModeColWidthIndex.Text = "简易模式_列宽(序号)";
            // 
            // lblEasyModeRows
            // 
            this.lblEasyModeRows.AutoSize = true;
            this.lblEasyModeRows.Location = new System.Drawing.Point(41, 65);
            this.lblEasyModeRows.Name = "lblEasyModeRows";
            this.lblEasyModeRows.Size = new System.Drawing.Size(83, 12);
            this.lblEasyModeRows.TabIndex = 46;
            this.lblEasyModeRows.Text = "简易模式_行数";
            // 
            // ndEasyModeRows
            // 
            this.ndEasyModeRows.Location = new System.Drawing.Point(92, 80);
            this.ndEasyModeRows.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.ndEasyModeRows.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.ndEasyModeRows.Name = "ndEasyModeRows";
            this.ndEasyModeRows.Size = new System.Drawing.Size(74, 21);
            this.ndEasyModeRows.TabIndex = 47;
            this.ndEasyModeRows.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.ndEasyModeRows.ValueChanged += new System.EventHandler(this.ndCellHeight_ValueChanged);
            this.ndEasyModeRows.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ndEasyModeRows_KeyPress);
            this.ndEasyModeRows.Leave += new System.EventHandler(this.ndEasyModeRows_Leave);
            // 
            // pnlconfig
            // 
            this.pnlconfig.BorderColor = System.Drawing.Color.FromArgb(113, 147, 180);
            this.pnlconfig.Controls.Add(this.txtBlank);
            this.pnlconfig.Controls.Add(this.lblTableHintColor);
            this.pnlconfig.Controls.Add(this.txtCorrect);
            this.pnlconfig.Controls.Add(this.txtError);
            this.pnlconfig.Controls.Add(this.lblCellFont);
            this.pnlconfig.Controls.Add(this.lblcolFont);
            this.pnlconfig.Controls.Add(this.ndCellHeight);
            this.pnlconfig.Controls.Add(this.nucolHeight);
            this.pnlconfig.Controls.Add(this.txtCellFont);
            this.pnlconfig.Controls.Add(this.txtcolFont);
            this.pnlconfig.Controls.Add(this.lblCellHeight);
            this.pnlconfig.Controls.Add(this.lblcolHeight);
            this.pnlconfig.Controls.Add(this.nudlength);
            this.pnlconfig.Controls.Add(this.nudTotalNumberChannels);
            this.pnlconfig.Controls.Add(this.lblTotalNumberChannels);
            this.pnlconfig.Controls.Add(this.ckbAntiCode);
            this.pnlconfig.Controls.Add(this.ckbLength);
            this.pnlconfig.Controls.Add(this.ckbRetest);
            this.pnlconfig.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlconfig.Location = new System.Drawing.Point(0, 204);
            this.pnlconfig.Name = "pnlconfig";
            this.pnlconfig.Size = new System.Drawing.Size(258, 276);
            this.pnlconfig.TabIndex = 1;
            // 
            // txtBlank
            // 
            this.txtBlank.Location = new System.Drawing.Point(177, 241);
            this.txtBlank.Name = "txtBlank";
            this.txtBlank.ReadOnly = true;
            this.txtBlank.Size = new System.Drawing.Size(50, 21);
            this.txtBlank.TabIndex = 54;
            this.txtBlank.Text = "空白";
            this.txtBlank.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtBlank.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtError_MouseDoubleClick);
            // 
            // lblTableHintColor
            // 
            this.lblTableHintColor.AutoSize = true;
            this.lblTableHintColor.Location = new System.Drawing.Point(12, 218);
            this.lblTableHintColor.Name = "lblTableHintColor";
            this.lblTableHintColor.Size = new System.Drawing.Size(77, 12);
            this.lblTableHintColor.TabIndex = 55;
            this.lblTableHintColor.Text = "表格提示颜色";
            // 
            // txtCorrect
            // 
            this.txtCorrect.Location = new System.Drawing.Point(110, 241);
            this.txtCorrect.Name = "txtCorrect";
            this.txtCorrect.ReadOnly = true;
            this.txtCorrect.Size = new System.Drawing.Size(50, 21);
            this.txtCorrect.TabIndex = 53;
            this.txtCorrect.Text = "正确";
            this.txtCorrect.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCorrect.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtError_MouseDoubleClick);
            // 
            // txtError
            // 
            this.txtError.Location = new System.Drawing.Point(43, 241);
            this.txtError.Name = "txtError";
            this.txtError.ReadOnly = true;
            this.txtError.Size = new System.Drawing.Size(50, 21);
            this.txtError.TabIndex = 52;
            this.txtError.Text = "错误";
            this.txtError.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtError.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtError_MouseDoubleClick);
            // 
            // lblCellFont
            // 
            this.lblCellFont.AutoSize = true;
            this.lblCellFont.Location = new System.Drawing.Point(12, 193);
            this.lblCellFont.Name = "lblCellFont";
            this.lblCellFont.Size = new System.Drawing.Size(65, 12);
            this.lblCellFont.TabIndex = 51;
            this.lblCellFont.Text = "单元格字体";
            // 
            // lblcolFont
            // 
            this.lblcolFont.AutoSize = true;
            this.lblcolFont.Location = new System.Drawing.Point(12, 143);
            this.lblcolFont.Name = "lblcolFont";
            this.lblcolFont.Size = new System.Drawing.Size(65, 12);
            this.lblcolFont.TabIndex = 50;
            this.lblcolFont.Text = "表头列字体";
            // 
            // ndCellHeight
            // 
            this.ndCellHeight.Location = new System.Drawing.Point(93, 162);
            this.ndCellHeight.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.ndCellHeight.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.ndCellHeight.Name = "ndCellHeight";
            this.ndCellHeight.Size = new System.Drawing.Size(74, 21);
            this.ndCellHeight.TabIndex = 49;
            this.ndCellHeight.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.ndCellHeight.ValueChanged += new System.EventHandler(this.ndCellHeight_ValueChanged);
            this.ndCellHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ndEasyModeRows_KeyPress);
            this.ndCellHeight.Leave += new System.EventHandler(this.ndEasyModeRows_Leave);
            // 
            // nucolHeight
            // 
            this.nucolHeight.Location = new System.Drawing.Point(93, 112);
            this.nucolHeight.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nucolHeight.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            this.nucolHeight.Name = "nucolHeight";
            this.nucolHeight.Size = new System.Drawing.Size(74, 21);
            this.nucolHeight.TabIndex = 48;
            this.nucolHeight.Value = new decimal(new int[] { 4, 0, 0, 0 });
            this.nucolHeight.ValueChanged += new System.EventHandler(this.ndCellHeight_ValueChanged);
            this.nucolHeight.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ndEasyModeRows_KeyPress);
            this.nucolHeight.Leave += new System.EventHandler(this.ndEasyModeRows_Leave);
            // 
            // txtCellFont
            // 
            this.txtCellFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCellFont.Location = new System.Drawing.Point(93, 187);
            this.txtCellFont.Name = "txtCellFont";
            this.txtCellFont.ReadOnly = true;
            this.txtCellFont.Size = new System.Drawing.Size(154, 21);
            this.txtCellFont.TabIndex = 47;
            this.txtCellFont.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtcolFont_MouseDoubleClick);
            // 
            // txtcolFont
            // 
            this.txtcolFont.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtcolFont.Location = new System.Drawing.Point(93, 137);
            this.txtcolFont.Name = "txtcolFont";
            this.txtcolFont.ReadOnly = true;
            this.txtcolFont.Size = new System.Drawing.Size(153, 21);
            this.txtcolFont.TabIndex = 46;
            this.txtcolFont.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtcolFont_MouseDoubleClick);
            // 
            // lblCellHeight
            // 
            this.lblCellHeight.AutoSize = true;
            this.lblCellHeight.Location = new System.Drawing.Point(12, 168);
            this.lblCellHeight.Name = "lblCellHeight";
            this.lblCellHeight.Size = new System.Drawing.Size(65, 12);
            this.lblCellHeight.TabIndex = 45;
            this.lblCellHeight.Text = "单元格高度";
            // 
            // lblcolHeight
            // 
            this.lblcolHeight.AutoSize = true;
            this.lblcolHeight.Location = new System.Drawing.Point(12, 118);
            this.lblcolHeight.Name = "lblcolHeight";
            this.lblcolHeight.Size = new System.Drawing.Size(53, 12);
            this.lblcolHeight.TabIndex = 44;
            this.lblcolHeight.Text = "表头列高";
            // 
            // nudlength
            // 
            this.nudlength.Location = new System.Drawing.Point(93, 62);
            this.nudlength.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudlength.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudlength.Name = "nudlength";
            this.nudlength.Size = new System.Drawing.Size(74, 21);
            this.nudlength.TabIndex = 43;
            this.nudlength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudlength.ValueChanged += new System.EventHandler(this.ndCellHeight_ValueChanged);
            this.nudlength.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ndEasyModeRows_KeyPress);
            this.nudlength.Leave += new System.EventHandler(this.ndEasyModeRows_Leave);
            // 
            // nudTotalNumberChannels
            // 
            this.nudTotalNumberChannels.Location = new System.Drawing.Point(93, 87);
            this.nudTotalNumberChannels.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudTotalNumberChannels.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudTotalNumberChannels.Name = "nudTotalNumberChannels";
            this.nudTotalNumberChannels.Size = new System.Drawing.Size(74, 21);
            this.nudTotalNumberChannels.TabIndex = 42;
            this.nudTotalNumberChannels.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudTotalNumberChannels.ValueChanged += new System.EventHandler(this.ndCellHeight_ValueChanged);
            this.nudTotalNumberChannels.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ndEasyModeRows_KeyPress);
            this.nudTotalNumberChannels.Leave += new System.EventHandler(this.ndEasyModeRows_Leave);
            // 
            // lblTotalNumberChannels
            // 
            this.lblTotalNumberChannels.AutoSize = true;
            this.lblTotalNumberChannels.Location = new System.Drawing.Point(12, 93);
            this.lblTotalNumberChannels.Name = "lblTotalNumberChannels";
            this.lblTotalNumberChannels.Size = new System.Drawing.Size(59, 12);
            this.lblTotalNumberChannels.TabIndex = 41;
            this.lblTotalNumberChannels.Text = "总通道数 ";
            // 
            // ckbAntiCode
            // 
            this.ckbAntiCode.AutoSize = true;
            this.ckbAntiCode.Location = new System.Drawing.Point(12, 6);
            this.ckbAntiCode.Name = "ckbAntiCode";
            this.ckbAntiCode.Size = new System.Drawing.Size(60, 16);
            this.ckbAntiCode.TabIndex = 38;
            this.ckbAntiCode.Text = "防重码";
            this.ckbAntiCode.UseVisualStyleBackColor = true;
            this.ckbAntiCode.CheckedChanged += new System.EventHandler(this.ckbLength_CheckedChanged);
            // 
            // ckbLength
            // 
            this.ckbLength.AutoSize = true;
            this.ckbLength.Location = new System.Drawing.Point(12, 64);
            this.ckbLength.Name = "ckbLength";
            this.ckbLength.Size = new System.Drawing.Size(48, 16);
            this.ckbLength.TabIndex = 40;
            this.ckbLength.Text = "长度";
            this.ckbLength.UseVisualStyleBackColor = true;
            this.ckbLength.CheckedChanged += new System.EventHandler(this.ckbLength_CheckedChanged);
            // 
            // ckbRetest
            // 
            this.ckbRetest.AutoSize = true;
            this.ckbRetest.Location = new System.Drawing.Point(12, 35);
            this.ckbRetest.Name = "ckbRetest";
            this.ckbRetest.Size = new System.Drawing.Size(48, 16);
            this.ckbRetest.TabIndex = 39;
            this.ckbRetest.Text = "复测";
            this.ckbRetest.UseVisualStyleBackColor = true;
            this.ckbRetest.CheckedChanged += new System.EventHandler(this.ckbLength_CheckedChanged);
            // 
            // grbStore
            // 
            this.grbStore.Controls.Add(this.txtStoreFileName);
            this.grbStore.Controls.Add(this.lblStoreFileName);
            this.grbStore.Controls.Add(this.txtStoreDir);
            this.grbStore.Controls.Add(this.lblStoreDir);
            this.grbStore.Dock = System.Windows.Forms.DockStyle.Top;
            this.grbStore.Location = new System.Drawing.Point(0, 480);
            this.grbStore.Name = "grbStore";
            this.grbStore.Size = new System.Drawing.Size(258, 80);
            this.grbStore.TabIndex = 31;
            this.grbStore.TabStop = false;
            this.grbStore.Text = "储存";
            // 
            // txtStoreFileName
            // 
            this.txtStoreFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStoreFileName.Location = new System.Drawing.Point(93, 42);
            this.txtStoreFileName.Name = "txtStoreFileName";
            this.txtStoreFileName.ReadOnly = true;
            this.txtStoreFileName.Size = new System.Drawing.Size(153, 21);
            this.txtStoreFileName.TabIndex = 30;
            this.txtStoreFileName.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtStoreFileName_MouseDoubleClick);
            // 
            // lblStoreFileName
            // 
            this.lblStoreFileName.AutoSize = true;
            this.lblStoreFileName.Location = new System.Drawing.Point(11, 47);
            this.lblStoreFileName.Name = "lblStoreFileName";
            this.lblStoreFileName.Size = new System.Drawing.Size(65, 12);
            this.lblStoreFileName.TabIndex = 29;
            this.lblStoreFileName.Text = "储存文件名";
            // 
            // txtStoreDir
            // 
            this.txtStoreDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtStoreDir.Location = new System.Drawing.Point(93, 18);
            this.txtStoreDir.Name = "txtStoreDir";
            this.txtStoreDir.ReadOnly = true;
            this.txtStoreDir.Size = new System.Drawing.Size(153, 21);
            this.txtStoreDir.TabIndex = 28;
            this.txtStoreDir.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtStoreDir_MouseDoubleClick);
            // 
            // lblStoreDir
            // 
            this.lblStoreDir.AutoSize = true;
            this.lblStoreDir.Location = new System.Drawing.Point(11, 22);
            this.lblStoreDir.Name = "lblStoreDir";
            this.lblStoreDir.Size = new System.Drawing.Size(53, 12);
            this.lblStoreDir.TabIndex = 22;
            this.lblStoreDir.Text = "储存目录";
            // 
            // mebPlusConfigWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(258, 676);
            this.Controls.Add(this.grbStore);
            this.Controls.Add(this.pnlconfig);
            this.Controls.Add(this.pnlSwitchMode);
            this.Name = "mebPlusConfigWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "配置调试区";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mebPlusConfigWnd_FormClosing);
            this.Load += new System.EventHandler(this.mebPlusConfigWnd_Load);
            this.pnlSwitchMode.ResumeLayout(false);
            this.pnlSwitchMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ndEasyModeColWidthBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ndEasyModeColWidthIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ndEasyModeRows)).EndInit();
            this.pnlconfig.ResumeLayout(false);
            this.pnlconfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ndCellHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nucolHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudlength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTotalNumberChannels)).EndInit();
            this.grbStore.ResumeLayout(false);
            this.grbStore.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlSwitchMode;
        private System.Windows.Forms.RadioButton rbFullMode;
        private System.Windows.Forms.RadioButton rbEasyMode;
        private CommonCtrl.PanelExBorder pnlconfig;
        private System.Windows.Forms.Label lblCellFont;
        private System.Windows.Forms.Label lblcolFont;
        private System.Windows.Forms.NumericUpDown ndCellHeight;
        private System.Windows.Forms.NumericUpDown nucolHeight;
        private System.Windows.Forms.TextBox txtCellFont;
        private System.Windows.Forms.TextBox txtcolFont;
        private System.Windows.Forms.Label lblCellHeight;
        private System.Windows.Forms.Label lblcolHeight;
        private System.Windows.Forms.NumericUpDown nudlength;
        private System.Windows.Forms.NumericUpDown nudTotalNumberChannels;
        private System.Windows.Forms.Label lblTotalNumberChannels;
        private System.Windows.Forms.CheckBox ckbAntiCode;
        private System.Windows.Forms.CheckBox ckbLength;
        private System.Windows.Forms.CheckBox ckbRetest;
        private System.Windows.Forms.NumericUpDown ndEasyModeColWidthBar;
        private System.Windows.Forms.Label lblEasyModeColWidthBar;
        private System.Windows.Forms.NumericUpDown ndEasyModeColWidthIndex;
        private System.Windows.Forms.Label lblEasyModeColWidthIndex;
        private System.Windows.Forms.NumericUpDown ndEasyModeRows;
        private System.Windows.Forms.Label lblEasyModeRows;
        private System.Windows.Forms.TextBox txtBlank;
        private System.Windows.Forms.Label lblTableHintColor;
        private System.Windows.Forms.TextBox txtCorrect;
        private System.Windows.Forms.TextBox txtError;
        private System.Windows.Forms.GroupBox grbStore;
        private System.Windows.Forms.TextBox txtStoreFileName;
        private System.Windows.Forms.Label lblStoreFileName;
        private System.Windows.Forms.TextBox txtStoreDir;
        private System.Windows.Forms.Label lblStoreDir;
        private System.Windows.Forms.Button btnFullModeLayout;
    }
}
