namespace BTS.DownLoad
{
    partial class DownLoadWnd
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownLoadWnd));
            this.panel_Title = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pictureBoxTitle = new System.Windows.Forms.PictureBox();
            this.pictureBox_Close = new System.Windows.Forms.PictureBox();
            this.pictureBox_Min = new System.Windows.Forms.PictureBox();
            this.pictureBox_Max = new System.Windows.Forms.PictureBox();
            this.imageListMaxMin = new System.Windows.Forms.ImageList(this.components);
            this.panelBottom = new System.Windows.Forms.Panel();
            this.pictureBox_set = new System.Windows.Forms.PictureBox();
            this.pictureBox_add = new System.Windows.Forms.PictureBox();
            this.panelBtnClear = new System.Windows.Forms.Panel();
            this.lblBtnClear = new System.Windows.Forms.Label();
            this.imageListBtnClear = new System.Windows.Forms.ImageList(this.components);
            this.imageListSet = new System.Windows.Forms.ImageList(this.components);
            this.panelTask = new CommonCtrl.PanelNF();
            this.contextMenuStripProgressItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.StripMenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemOpenFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.StripSeparatorOpen = new System.Windows.Forms.ToolStripSeparator();
            this.StripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.StripMenuItemDeleteFile = new System.Windows.Forms.ToolStripMenuItem();
            this.StripSeparatorDelete = new System.Windows.Forms.ToolStripSeparator();
            this.StripMenuItemReDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_Title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Min)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Max)).BeginInit();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_set)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_add)).BeginInit();
            this.panelBtnClear.SuspendLayout();
            this.contextMenuStripProgressItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_Title
            // 
            this.panel_Title.BackColor = System.Drawing.Color.Transparent;
            this.panel_Title.Controls.Add(this.lblTitle);
            this.panel_Title.Controls.Add(this.pictureBoxTitle);
            this.panel_Title.Controls.Add(this.pictureBox_Close);
            this.panel_Title.Controls.Add(this.pictureBox_Min);
            this.panel_Title.Controls.Add(this.pictureBox_Max);
            this.panel_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Title.Location = new System.Drawing.Point(0, 0);
            this.panel_Title.Name = "panel_Title";
            this.panel_Title.Size = new System.Drawing.Size(560, 31);
            this.panel_Title.TabIndex = 4;
            this.panel_Title.DoubleClick += new System.EventHandler(this.panel_Title_DoubleClick);
            this.panel_Title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_Title_MouseDown);
            this.panel_Title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_Title_MouseMove);
            this.panel_Title.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.panelTask_PreviewKeyDown);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(27, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(65, 12);
            this.lblTitle.TabIndex = 5;
            this.lblTitle.Text = "下载管理器";
            this.lblTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_Title_MouseDown);
            this.lblTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_Title_MouseMove);
            // 
            // pictureBoxTitle
            // 
            this.pictureBoxTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureBoxTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxTitle.BackgroundImage")));
            this.pictureBoxTitle.ErrorImage = null;
            this.pictureBoxTitle.InitialImage = null;
            this.pictureBoxTitle.Location = new System.Drawing.Point(5, 5);
            this.pictureBoxTitle.Name = "pictureBoxTitle";
            this.pictureBoxTitle.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxTitle.TabIndex = 4;
            this.pictureBoxTitle.TabStop = false;
            this.pictureBoxTitle.Tag = "0";
            this.pictureBoxTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_Title_MouseDown);
            this.pictureBoxTitle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_Title_MouseMove);
            // 
            // pictureBox_Close
            // 
            this.pictureBox_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_Close.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_Close.BackgroundImage")));
            this.pictureBox_Close.ErrorImage = null;
            this.pictureBox_Close.InitialImage = null;
            this.pictureBox_Close.Location = new System.Drawing.Point(521, 5);
            this.pictureBox_Close.Name = "pictureBox_Close";
            this.pictureBox_Close.Size = new System.Drawing.Size(30, 18);
            this.pictureBox_Close.TabIndex = 3;
            this.pictureBox_Close.TabStop = false;
            this.pictureBox_Close.Tag = "2";
            this.pictureBox_Close.Click += new System.EventHandler(this.pictureBox_Close_Click);
            this.pictureBox_Close.MouseEnter += new System.EventHandler(this.pictureBox_Close_MouseEnter);
            this.pictureBox_Close.MouseLeave += new System.EventHandler(this.pictureBox_Close_MouseLeave);
            // 
            // pictureBox_Min
            // 
            this.pictureBox_Min.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_Min.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_Min.BackgroundImage")));
            this.pictureBox_Min.ErrorImage = null;
            this.pictureBox_Min.InitialImage = null;
            this.pictureBox_Min.Location = new System.Drawing.Point(459, 5);
            this.pictureBox_Min.Name = "pictureBox_Min";
            this.pictureBox_Min.Size = new System.Drawing.Size(30, 18);
            this.pictureBox_Min.TabIndex = 2;
            this.pictureBox_Min.TabStop = false;
            this.pictureBox_Min.Tag = "0";
            this.pictureBox_Min.Click += new System.EventHandler(this.pictureBox_Min_Click);
            this.pictureBox_Min.MouseEnter += new System.EventHandler(this.pictureBox_Min_MouseEnter);
            this.pictureBox_Min.MouseLeave += new System.EventHandler(this.pictureBox_Min_MouseLeave);
            // 
            // pictureBox_Max
            // 
            this.pictureBox_Max.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_Max.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_Max.BackgroundImage")));
            this.pictureBox_Max.ErrorImage = null;
            this.pictureBox_Max.InitialImage = null;
            this.pictureBox_Max.Location = new System.Drawing.Point(490, 5);
            this.pictureBox_Max.Name = "pictureBox_Max";
            this.pictureBox_Max.Size = new System.Drawing.Size(30, 18);
            this.pictureBox_Max.TabIndex = 0;
            this.pictureBox_Max.TabStop = false;
            this.pictureBox_Max.Tag = "1";
            this.pictureBox_Max.Click += new System.EventHandler(this.pictureBox_Max_Click);
            this.pictureBox_Max.MouseEnter += new System.EventHandler(this.pictureBox_Max_MouseEnter);
            this.pictureBox_Max.MouseLeave += new System.EventHandler(this.pictureBox_Max_MouseLeave);
            // 
            // imageListMaxMin
            // 
            this.imageListMaxMin.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMaxMin.ImageStream")));
            this.imageListMaxMin.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListMaxMin.Images.SetKeyName(0, "close_mousein");
            this.imageListMaxMin.Images.SetKeyName(1, "close");
            this.imageListMaxMin.Images.SetKeyName(2, "max_mousein");
            this.imageListMaxMin.Images.SetKeyName(3, "max");
            this.imageListMaxMin.Images.SetKeyName(4, "min_mousein");
            this.imageListMaxMin.Images.SetKeyName(5, "min");
            // 
            // panelBottom
            // 
            this.panelBottom.BackColor = System.Drawing.Color.Transparent;
            this.panelBottom.Controls.Add(this.pictureBox_set);
            this.panelBottom.Controls.Add(this.pictureBox_add);
            this.panelBottom.Controls.Add(this.panelBtnClear);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 331);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(560, 51);
            this.panelBottom.TabIndex = 0;
            this.panelBottom.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.panelTask_PreviewKeyDown);
            // 
            // pictureBox_set
            // 
            this.pictureBox_set.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_set.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_set.BackgroundImage")));
            this.pictureBox_set.ErrorImage = null;
            this.pictureBox_set.InitialImage = null;
            this.pictureBox_set.Location = new System.Drawing.Point(523, 15);
            this.pictureBox_set.Name = "pictureBox_set";
            this.pictureBox_set.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_set.TabIndex = 6;
            this.pictureBox_set.TabStop = false;
            this.pictureBox_set.Tag = "0";
            this.pictureBox_set.Visible = false;
            this.pictureBox_set.Click += new System.EventHandler(this.pictureBox_set_Click);
            this.pictureBox_set.MouseEnter += new System.EventHandler(this.pictureBox_set_MouseEnter);
            this.pictureBox_set.MouseLeave += new System.EventHandler(this.pictureBox_set_MouseLeave);
            // 
            // pictureBox_add
            // 
            this.pictureBox_add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox_add.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_add.BackgroundImage")));
            this.pictureBox_add.ErrorImage = null;
            this.pictureBox_add.InitialImage = null;
            this.pictureBox_add.Location = new System.Drawing.Point(492, 15);
            this.pictureBox_add.Name = "pictureBox_add";
            this.pictureBox_add.Size = new System.Drawing.Size(16, 16);
            this.pictureBox_add.TabIndex = 5;
            this.pictureBox_add.TabStop = false;
            this.pictureBox_add.Tag = "0";
            this.pictureBox_add.Visible = false;
            this.pictureBox_add.Click += new System.EventHandler(this.pictureBox_add_Click);
            this.pictureBox_add.MouseEnter += new System.EventHandler(this.pictureBox_add_MouseEnter);
            this.pictureBox_add.MouseLeave += new System.EventHandler(this.pictureBox_add_MouseLeave);
            // 
            // panelBtnClear
            // 
            this.panelBtnClear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelBtnClear.BackgroundImage")));
            this.panelBtnClear.Controls.Add(this.lblBtnClear);
            this.panelBtnClear.Location = new System.Drawing.Point(29, 13);
            this.panelBtnClear.Name = "panelBtnClear";
            this.panelBtnClear.Size = new System.Drawing.Size(76, 26);
            this.panelBtnClear.TabIndex = 4;
            // 
            // lblBtnClear
            // 
            this.lblBtnClear.Location = new System.Drawing.Point(2, 2);
            this.lblBtnClear.Name = "lblBtnClear";
            this.lblBtnClear.Size = new System.Drawing.Size(72, 22);
            this.lblBtnClear.TabIndex = 5;
            this.lblBtnClear.Text = "清空列表";
            this.lblBtnClear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblBtnClear.Click += new System.EventHandler(this.lblBtnClear_Click);
            this.lblBtnClear.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblBtnClear_MouseDown);
            this.lblBtnClear.MouseEnter += new System.EventHandler(this.lblBtnClear_MouseEnter);
            this.lblBtnClear.MouseLeave += new System.EventHandler(this.lblBtnClear_MouseLeave);
            this.lblBtnClear.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblBtnClear_MouseUp);
            // 
            // imageListBtnClear
            // 
            this.imageListBtnClear.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListBtnClear.ImageStream")));
            this.imageListBtnClear.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListBtnClear.Images.SetKeyName(0, "button");
            this.imageListBtnClear.Images.SetKeyName(1, "button_mousein");
            // 
            // imageListSet
            // 
            this.imageListSet.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSet.ImageStream")));
            this.imageListSet.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListSet.Images.SetKeyName(0, "add");
            this.imageListSet.Images.SetKeyName(1, "add_mousein");
            this.imageListSet.Images.SetKeyName(2, "set");
            this.imageListSet.Images.SetKeyName(3, "set_mousein");
            // 
            // panelTask
            // 
            this.panelTask.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTask.AutoScroll = true;
            this.panelTask.BackColor = System.Drawing.Color.Transparent;
            this.panelTask.Location = new System.Drawing.Point(1, 31);
            this.panelTask.Name = "panelTask";
            this.panelTask.Size = new System.Drawing.Size(558, 300);
            this.panelTask.TabIndex = 5;
            this.panelTask.Click += new System.EventHandler(this.panelTask_Click);
            this.panelTask.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.panelTask_PreviewKeyDown);
            // 
            // contextMenuStripProgressItem
            // 
            this.contextMenuStripProgressItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.StripMenuItemOpen,
            this.StripMenuItemOpenFolder,
            this.StripSeparatorOpen,
            this.StripMenuItemDelete,
            this.StripMenuItemDeleteFile,
            this.StripSeparatorDelete,
            this.StripMenuItemReDownload});
            this.contextMenuStripProgressItem.Name = "contextMenuStripProgressItem";
            this.contextMenuStripProgressItem.Size = new System.Drawing.Size(161, 126);
            this.contextMenuStripProgressItem.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripProgressItem_Opening);
            // 
            // StripMenuItemOpen
            // 
            this.StripMenuItemOpen.Name = "StripMenuItemOpen";
            this.StripMenuItemOpen.Size = new System.Drawing.Size(160, 22);
            this.StripMenuItemOpen.Text = "打开";
            this.StripMenuItemOpen.Click += new System.EventHandler(this.StripMenuItemOpen_Click);
            // 
            // StripMenuItemOpenFolder
            // 
            this.StripMenuItemOpenFolder.Name = "StripMenuItemOpenFolder";
            this.StripMenuItemOpenFolder.Size = new System.Drawing.Size(160, 22);
            this.StripMenuItemOpenFolder.Text = "打开文件夹";
            this.StripMenuItemOpenFolder.Click += new System.EventHandler(this.StripMenuItemOpenFolder_Click);
            // 
            // StripSeparatorOpen
            // 
            this.StripSeparatorOpen.Name = "StripSeparatorOpen";
            this.StripSeparatorOpen.Size = new System.Drawing.Size(157, 6);
            // 
            // StripMenuItemDelete
            // 
            this.StripMenuItemDelete.Name = "StripMenuItemDelete";
            this.StripMenuItemDelete.Size = new System.Drawing.Size(160, 22);
            this.StripMenuItemDelete.Text = "删除任务";
            this.StripMenuItemDelete.Click += new System.EventHandler(this.StripMenuItemDelete_Click);
            // 
            // StripMenuItemDeleteFile
            // 
            this.StripMenuItemDeleteFile.Name = "StripMenuItemDeleteFile";
            this.StripMenuItemDeleteFile.Size = new System.Drawing.Size(160, 22);
            this.StripMenuItemDeleteFile.Text = "删除任务和文件";
            this.StripMenuItemDeleteFile.Click += new System.EventHandler(this.StripMenuItemDeleteFile_Click);
            // 
            // StripSeparatorDelete
            // 
            this.StripSeparatorDelete.Name = "StripSeparatorDelete";
            this.StripSeparatorDelete.Size = new System.Drawing.Size(157, 6);
            // 
            // StripMenuItemReDownload
            // 
            this.StripMenuItemReDownload.Name = "StripMenuItemReDownload";
            this.StripMenuItemReDownload.Size = new System.Drawing.Size(160, 22);
            this.StripMenuItemReDownload.Text = "重新下载";
            this.StripMenuItemReDownload.Click += new System.EventHandler(this.StripMenuItemReDownload_Click);
            // 
            // DownLoadWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(560, 382);
            this.Controls.Add(this.panelTask);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panel_Title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DownLoadWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "下载管理器";
            this.Load += new System.EventHandler(this.DownLoadWnd_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DownLoadWnd_KeyDown);
            this.panel_Title.ResumeLayout(false);
            this.panel_Title.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Close)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Min)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Max)).EndInit();
            this.panelBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_set)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_add)).EndInit();
            this.panelBtnClear.ResumeLayout(false);
            this.contextMenuStripProgressItem.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox_Close;
        private System.Windows.Forms.Panel panel_Title;
        private System.Windows.Forms.PictureBox pictureBox_Min;
        private System.Windows.Forms.PictureBox pictureBox_Max;
        private CommonCtrl.PanelNF panelTask;
        private System.Windows.Forms.ImageList imageListMaxMin;
        private System.Windows.Forms.PictureBox pictureBoxTitle;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ImageList imageListBtnClear;
        private System.Windows.Forms.Panel panelBtnClear;
        private System.Windows.Forms.Label lblBtnClear;
        private System.Windows.Forms.PictureBox pictureBox_add;
        private System.Windows.Forms.PictureBox pictureBox_set;
        private System.Windows.Forms.ImageList imageListSet;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripProgressItem;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemOpen;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemOpenFolder;
        private System.Windows.Forms.ToolStripSeparator StripSeparatorOpen;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemDeleteFile;
        private System.Windows.Forms.ToolStripSeparator StripSeparatorDelete;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemReDownload;
    }
}
