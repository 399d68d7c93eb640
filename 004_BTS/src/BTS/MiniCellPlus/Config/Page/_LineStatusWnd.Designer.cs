namespace BTS.MiniCellPlus.Config.Page
{
    partial class _LineStatusWnd
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnColDown = new System.Windows.Forms.Button();
            this.btnColUp = new System.Windows.Forms.Button();
            this.lblLineStatus = new DevComponents.DotNetBar.LabelX();
            this.btnColToRigth = new System.Windows.Forms.Button();
            this.btnColToLeft = new System.Windows.Forms.Button();
            this.dataGridViewNoUse = new CommonCtrl.DataGridViewNF();
            this.colnoUse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewUse = new CommonCtrl.DataGridViewNF();
            this.coluse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnToRightAll = new System.Windows.Forms.Button();
            this.btnToLeftAll = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNoUse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUse)).BeginInit();
            this.SuspendLayout();
            // 
            // btnColDown
            // 
            this.btnColDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnColDown.Location = new System.Drawing.Point(188, 214);
            this.btnColDown.Name = "btnColDown";
            this.btnColDown.Size = new System.Drawing.Size(61, 23);
            this.btnColDown.TabIndex = 88;
            this.btnColDown.Text = "↓";
            this.btnColDown.Click += new System.EventHandler(this.btnColDown_Click);
            // 
            // btnColUp
            // 
            this.btnColUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnColUp.Location = new System.Drawing.Point(188, 177);
            this.btnColUp.Name = "btnColUp";
            this.btnColUp.Size = new System.Drawing.Size(61, 23);
            this.btnColUp.TabIndex = 87;
            this.btnColUp.Text = "↑";
            this.btnColUp.Click += new System.EventHandler(this.btnColUp_Click);
            // 
            // lblLineStatus
            // 
            this.lblLineStatus.AutoSize = true;
            // 
            // 
            // 
            this.lblLineStatus.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblLineStatus.Location = new System.Drawing.Point(29, 29);
            this.lblLineStatus.Name = "lblLineStatus";
            this.lblLineStatus.Size = new System.Drawing.Size(105, 18);
            this.lblLineStatus.TabIndex = 86;
            this.lblLineStatus.Text = "产线状态顺序设置";
            // 
            // btnColToRigth
            // 
            this.btnColToRigth.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnColToRigth.Location = new System.Drawing.Point(188, 103);
            this.btnColToRigth.Name = "btnColToRigth";
            this.btnColToRigth.Size = new System.Drawing.Size(61, 23);
            this.btnColToRigth.TabIndex = 84;
            this.btnColToRigth.Text = ">";
            this.btnColToRigth.Click += new System.EventHandler(this.btnColToRigth_Click);
            // 
            // btnColToLeft
            // 
            this.btnColToLeft.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnColToLeft.Location = new System.Drawing.Point(188, 251);
            this.btnColToLeft.Name = "btnColToLeft";
            this.btnColToLeft.Size = new System.Drawing.Size(61, 23);
            this.btnColToLeft.TabIndex = 82;
            this.btnColToLeft.Text = "<";
            this.btnColToLeft.Click += new System.EventHandler(this.btnColToLeft_Click);
            // 
            // dataGridViewNoUse
            // 
            this.dataGridViewNoUse.AllowUserToAddRows = false;
            this.dataGridViewNoUse.AllowUserToDeleteRows = false;
            this.dataGridViewNoUse.AllowUserToResizeColumns = false;
            this.dataGridViewNoUse.AllowUserToResizeRows = false;
            this.dataGridViewNoUse.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewNoUse.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colnoUse});
            this.dataGridViewNoUse.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewNoUse.Location = new System.Drawing.Point(265, 53);
            this.dataGridViewNoUse.MultiSelect = false;
            this.dataGridViewNoUse.Name = "dataGridViewNoUse";
            this.dataGridViewNoUse.ReDrawHead = false;
            this.dataGridViewNoUse.RowHeadersVisible = false;
            this.dataGridViewNoUse.RowTemplate.Height = 23;
            this.dataGridViewNoUse.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewNoUse.Size = new System.Drawing.Size(151, 301);
            this.dataGridViewNoUse.TabIndex = 81;
            // 
            // colnoUse
            // 
            this.colnoUse.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colnoUse.HeaderText = "不用";
            this.colnoUse.Name = "colnoUse";
            this.colnoUse.ReadOnly = true;
            this.colnoUse.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewUse
            // 
            this.dataGridViewUse.AllowUserToAddRows = false;
            this.dataGridViewUse.AllowUserToDeleteRows = false;
            this.dataGridViewUse.AllowUserToResizeColumns = false;
            this.dataGridViewUse.AllowUserToResizeRows = false;
            this.dataGridViewUse.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewUse.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.coluse});
            this.dataGridViewUse.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewUse.Location = new System.Drawing.Point(29, 53);
            this.dataGridViewUse.MultiSelect = false;
            this.dataGridViewUse.Name = "dataGridViewUse";
            this.dataGridViewUse.ReDrawHead = false;
            this.dataGridViewUse.RowHeadersVisible = false;
            this.dataGridViewUse.RowTemplate.Height = 23;
            this.dataGridViewUse.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewUse.Size = new System.Drawing.Size(147, 301);
            this.dataGridViewUse.TabIndex = 80;
            this.dataGridViewUse.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridViewUse_CellPainting);
            // 
            // coluse
            // 
            this.coluse.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.coluse.DefaultCellStyle = dataGridViewCellStyle1;
            this.coluse.HeaderText = "使用";
            this.coluse.Name = "coluse";
            this.coluse.ReadOnly = true;
            this.coluse.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnToRightAll
            // 
            this.btnToRightAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnToRightAll.Location = new System.Drawing.Point(188, 140);
            this.btnToRightAll.Name = "btnToRightAll";
            this.btnToRightAll.Size = new System.Drawing.Size(61, 23);
            this.btnToRightAll.TabIndex = 90;
            this.btnToRightAll.Text = ">>";
            this.btnToRightAll.Click += new System.EventHandler(this.btnToRightAll_Click);
            // 
            // btnToLeftAll
            // 
            this.btnToLeftAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnToLeftAll.Location = new System.Drawing.Point(188, 288);
            this.btnToLeftAll.Name = "btnToLeftAll";
            this.btnToLeftAll.Size = new System.Drawing.Size(61, 23);
            this.btnToLeftAll.TabIndex = 89;
            this.btnToLeftAll.Text = "<<";
            this.btnToLeftAll.Click += new System.EventHandler(this.btnToLeftAll_Click);
            // 
            // LineStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 370);
            this.Controls.Add(this.btnToRightAll);
            this.Controls.Add(this.btnToLeftAll);
            this.Controls.Add(this.btnColDown);
            this.Controls.Add(this.btnColUp);
            this.Controls.Add(this.lblLineStatus);
            this.Controls.Add(this.btnColToRigth);
            this.Controls.Add(this.btnColToLeft);
            this.Controls.Add(this.dataGridViewNoUse);
            this.Controls.Add(this.dataGridViewUse);
            this.Name = "LineStatus";
            this.Text = "LineStatus";
            this.Controls.SetChildIndex(this.dataGridViewUse, 0);
            this.Controls.SetChildIndex(this.dataGridViewNoUse, 0);
            this.Controls.SetChildIndex(this.btnColToLeft, 0);
            this.Controls.SetChildIndex(this.btnColToRigth, 0);
            this.Controls.SetChildIndex(this.lblLineStatus, 0);
            this.Controls.SetChildIndex(this.btnColUp, 0);
            this.Controls.SetChildIndex(this.btnColDown, 0);
            this.Controls.SetChildIndex(this.btnToLeftAll, 0);
            this.Controls.SetChildIndex(this.btnToRightAll, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewNoUse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUse)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Button btnColDown;
        private System.Windows.Forms.Button btnColUp;
        private DevComponents.DotNetBar.LabelX lblLineStatus;
        private System.Windows.Forms.Button btnColToRigth;
        private System.Windows.Forms.Button btnColToLeft;
        private CommonCtrl.DataGridViewNF dataGridViewNoUse;
        private System.Windows.Forms.DataGridViewTextBoxColumn colnoUse;
        private CommonCtrl.DataGridViewNF dataGridViewUse;
        private System.Windows.Forms.DataGridViewTextBoxColumn coluse;
        private System.Windows.Forms.Button btnToRightAll;
        private System.Windows.Forms.Button btnToLeftAll;
    }
}
