namespace BTS.CurrentView
{
    partial class LgCurver
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LgCurver));
            this.panelCurve = new System.Windows.Forms.Panel();
            this.progressLoadFile = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.imageListOnline = new System.Windows.Forms.ImageList(this.components);
            this.advTree = new DevComponents.AdvTree.AdvTree();
            this.nodeConnector1 = new DevComponents.AdvTree.NodeConnector();
            this.elementStyle1 = new DevComponents.DotNetBar.ElementStyle();
            this.elementStyle2 = new DevComponents.DotNetBar.ElementStyle();
            ((System.ComponentModel.ISupportInitialize)(this.advTree)).BeginInit();
            this.SuspendLayout();
            // 
            // panelCurve
            // 
            this.panelCurve.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCurve.Location = new System.Drawing.Point(180, 7);
            this.panelCurve.Name = "panelCurve";
            this.panelCurve.Size = new System.Drawing.Size(622, 583);
            this.panelCurve.TabIndex = 0;
            // 
            // progressLoadFile
            // 
            this.progressLoadFile.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.progressLoadFile.BackColor = System.Drawing.Color.White;
            this.progressLoadFile.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.progressLoadFile.Location = new System.Drawing.Point(427, 235);
            this.progressLoadFile.Name = "progressLoadFile";
            this.progressLoadFile.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Pie;
            this.progressLoadFile.ProgressColor = System.Drawing.Color.LawnGreen;
            this.progressLoadFile.Size = new System.Drawing.Size(115, 115);
            this.progressLoadFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.progressLoadFile.TabIndex = 27;
            // 
            // imageListOnline
            // 
            this.imageListOnline.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListOnline.ImageStream")));
            this.imageListOnline.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListOnline.Images.SetKeyName(0, "OnlineClose");
            this.imageListOnline.Images.SetKeyName(1, "OnlineOpen");
            // 
            // advTree
            // 
            this.advTree.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.advTree.AllowDrop = true;
            this.advTree.AllowExternalDrop = false;
            this.advTree.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.advTree.BackColor = System.Drawing.Color.White;
            this.advTree.BackgroundStyle.Class = "TreeBorderKey";
            this.advTree.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.advTree.Cursor = System.Windows.Forms.Cursors.Default;
            this.advTree.DragDropEnabled = false;
            this.advTree.DragDropNodeCopyEnabled = false;
            this.advTree.ImageList = this.imageListOnline;
            this.advTree.Location = new System.Drawing.Point(7, 7);
            this.advTree.Name = "advTree";
            this.advTree.NodesConnector = this.nodeConnector1;
            this.advTree.NodeStyle = this.elementStyle1;
            this.advTree.NodeStyleMouseOver = this.elementStyle2;
            this.advTree.NodeStyleSelected = this.elementStyle2;
            this.advTree.PathSeparator = ";";
            this.advTree.Size = new System.Drawing.Size(167, 581);
            this.advTree.Styles.Add(this.elementStyle1);
            this.advTree.Styles.Add(this.elementStyle2);
            this.advTree.TabIndex = 1;
            this.advTree.Text = "advTree1";
            this.advTree.AfterCheck += new DevComponents.AdvTree.AdvTreeCellEventHandler(this.advTree_AfterCheck);
            // 
            // nodeConnector1
            // 
            this.nodeConnector1.LineColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle1
            // 
            this.elementStyle1.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle1.Name = "elementStyle1";
            this.elementStyle1.TextColor = System.Drawing.SystemColors.ControlText;
            // 
            // elementStyle2
            // 
            this.elementStyle2.BackColor = System.Drawing.Color.Gold;
            this.elementStyle2.BackColor2 = System.Drawing.Color.Bisque;
            this.elementStyle2.BackColorGradientAngle = 90;
            this.elementStyle2.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.elementStyle2.Name = "elementStyle2";
            this.elementStyle2.TextColor = System.Drawing.Color.Black;
            // 
            // LgCurver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(814, 602);
            this.Controls.Add(this.progressLoadFile);
            this.Controls.Add(this.advTree);
            this.Controls.Add(this.panelCurve);
            this.Name = "LgCurver";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "曲线显示";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.LgCurver_Load);
            ((System.ComponentModel.ISupportInitialize)(this.advTree)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelCurve;
        private System.Windows.Forms.ImageList imageListOnline;
        private DevComponents.AdvTree.AdvTree advTree;
        private DevComponents.AdvTree.NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        private DevComponents.DotNetBar.ElementStyle elementStyle2;
        private DevComponents.DotNetBar.Controls.CircularProgress progressLoadFile;
    }
}
