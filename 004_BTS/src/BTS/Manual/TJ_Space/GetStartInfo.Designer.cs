namespace BTS.Manual.TJ_Space
{
    partial class GetStartInfo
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
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupPanelTestSet = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.dataGridViewTestSet = new CommonCtrl.DataGridViewNF();
            this.btnOK = new System.Windows.Forms.Button();
            this.lb_formationTips = new System.Windows.Forms.Label();
            this.colFixtrueID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProcessPath = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeftTray = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RightTray = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFormOrCap = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupPanelTestSet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTestSet)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // groupPanelTestSet
            // 
            this.groupPanelTestSet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelTestSet.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelTestSet.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelTestSet.Controls.Add(this.dataGridViewTestSet);
            this.groupPanelTestSet.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelTestSet.DrawTitleBox = false;
            this.groupPanelTestSet.Location = new System.Drawing.Point(12, 12);
            this.groupPanelTestSet.Name = "groupPanelTestSet";
            this.groupPanelTestSet.Size = new System.Drawing.Size(566, 342);
            this.groupPanelTestSet.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelTestSet.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelTestSet.Style.BackColorGradientAngle = 90;
            this.groupPanelTestSet.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTestSet.Style.BorderBottomWidth = 1;
            this.groupPanelTestSet.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelTestSet.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTestSet.Style.BorderLeftWidth = 1;
            this.groupPanelTestSet.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTestSet.Style.BorderRightWidth = 1;
            this.groupPanelTestSet.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelTestSet.Style.BorderTopWidth = 1;
            this.groupPanelTestSet.Style.CornerDiameter = 4;
            this.groupPanelTestSet.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelTestSet.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelTestSet.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelTestSet.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelTestSet.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelTestSet.TabIndex = 78;
            this.groupPanelTestSet.Text = "测试设置";
            // 
            // dataGridViewTestSet
            // 
            this.dataGridViewTestSet.AllowUserToAddRows = false;
            this.dataGridViewTestSet.AllowUserToResizeColumns = false;
            this.dataGridViewTestSet.AllowUserToResizeRows = false;
            this.dataGridViewTestSet.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTestSet.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFixtrueID,
            this.ProcessPath,
            this.LeftTray,
            this.RightTray,
            this.colFormOrCap,
            this.colFill});
            this.dataGridViewTestSet.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewTestSet.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewTestSet.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewTestSet.Name = "dataGridViewTestSet";
            this.dataGridViewTestSet.ReDrawHead = false;
            this.dataGridViewTestSet.RowHeadersVisible = false;
            this.dataGridViewTestSet.RowTemplate.Height = 23;
            this.dataGridViewTestSet.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewTestSet.Size = new System.Drawing.Size(554, 299);
            this.dataGridViewTestSet.TabIndex = 71;
            this.dataGridViewTestSet.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridViewTestSet_MouseDoubleClick);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(497, 384);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 79;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lb_formationTips
            // 
            this.lb_formationTips.AutoEllipsis = true;
            this.lb_formationTips.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_formationTips.ForeColor = System.Drawing.Color.Red;
            this.lb_formationTips.Location = new System.Drawing.Point(10, 384);
            this.lb_formationTips.Name = "lb_formationTips";
            this.lb_formationTips.Size = new System.Drawing.Size(259, 18);
            this.lb_formationTips.TabIndex = 80;
            this.lb_formationTips.Text = "注:修改配置之后请点击确定按钮";
            // 
            // colFixtrueID
            // 
            this.colFixtrueID.FillWeight = 91.37056F;
            this.colFixtrueID.HeaderText = "夹具号";
            this.colFixtrueID.Name = "colFixtrueID";
            this.colFixtrueID.ReadOnly = true;
            this.colFixtrueID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.colFixtrueID.Width = 70;
            // 
            // ProcessPath
            // 
            this.ProcessPath.HeaderText = "流程路径";
            this.ProcessPath.Name = "ProcessPath";
            this.ProcessPath.ReadOnly = true;
            this.ProcessPath.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.ProcessPath.Width = 180;
            // 
            // LeftTray
            // 
            this.LeftTray.HeaderText = "左托盘码";
            this.LeftTray.Name = "LeftTray";
            this.LeftTray.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // RightTray
            // 
            this.RightTray.HeaderText = "右托盘码";
            this.RightTray.Name = "RightTray";
            this.RightTray.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // colFormOrCap
            // 
            this.colFormOrCap.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.colFormOrCap.FillWeight = 108.6294F;
            this.colFormOrCap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.colFormOrCap.HeaderText = "化成/容量";
            this.colFormOrCap.MinimumWidth = 10;
            this.colFormOrCap.Name = "colFormOrCap";
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            this.colFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // GetStartInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(590, 428);
            this.Controls.Add(this.lb_formationTips);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupPanelTestSet);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "GetStartInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "测试设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GetStartInfo_FormClosing);
            this.Load += new System.EventHandler(this.GetStartInfo_Load);
            this.groupPanelTestSet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTestSet)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer timer1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelTestSet;
        private CommonCtrl.DataGridViewNF dataGridViewTestSet;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lb_formationTips;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFixtrueID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ProcessPath;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeftTray;
        private System.Windows.Forms.DataGridViewTextBoxColumn RightTray;
        private System.Windows.Forms.DataGridViewComboBoxColumn colFormOrCap;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;
    }
}
