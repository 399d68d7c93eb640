namespace BTS.MiniCell352.Config
{
    partial class StepProcessWnd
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
            this.grpStepNameBarJudge = new System.Windows.Forms.GroupBox();
            this.dataGridViewStepNameBarJudge = new CommonCtrl.DataGridViewNF();
            this.colBarcodeLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colStartingPoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ckbtepNameBarJudge = new System.Windows.Forms.CheckBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.grpStepNameBarJudge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStepNameBarJudge)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpStepNameBarJudge
            // 
            this.grpStepNameBarJudge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpStepNameBarJudge.Controls.Add(this.dataGridViewStepNameBarJudge);
            this.grpStepNameBarJudge.Controls.Add(this.ckbtepNameBarJudge);
            this.grpStepNameBarJudge.Location = new System.Drawing.Point(12, 12);
            this.grpStepNameBarJudge.Name = "grpStepNameBarJudge";
            this.grpStepNameBarJudge.Size = new System.Drawing.Size(396, 199);
            this.grpStepNameBarJudge.TabIndex = 0;
            this.grpStepNameBarJudge.TabStop = false;
            // 
            // dataGridViewStepNameBarJudge
            // 
            this.dataGridViewStepNameBarJudge.AllowUserToResizeRows = false;
            this.dataGridViewStepNameBarJudge.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewStepNameBarJudge.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewStepNameBarJudge.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewStepNameBarJudge.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colBarcodeLength,
            this.colStartingPoint});
            this.dataGridViewStepNameBarJudge.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridViewStepNameBarJudge.Location = new System.Drawing.Point(6, 22);
            this.dataGridViewStepNameBarJudge.Name = "dataGridViewStepNameBarJudge";
            this.dataGridViewStepNameBarJudge.RowHeadersVisible = false;
            this.dataGridViewStepNameBarJudge.RowTemplate.Height = 23;
            this.dataGridViewStepNameBarJudge.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewStepNameBarJudge.Size = new System.Drawing.Size(384, 171);
            this.dataGridViewStepNameBarJudge.TabIndex = 7;
            // 
            // colBarcodeLength
            // 
            this.colBarcodeLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colBarcodeLength.HeaderText = "条码长度";
            this.colBarcodeLength.Name = "colBarcodeLength";
            this.colBarcodeLength.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colStartingPoint
            // 
            this.colStartingPoint.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colStartingPoint.HeaderText = "起始点";
            this.colStartingPoint.Name = "colStartingPoint";
            this.colStartingPoint.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ckbtepNameBarJudge
            // 
            this.ckbtepNameBarJudge.AutoSize = true;
            this.ckbtepNameBarJudge.Location = new System.Drawing.Point(6, 0);
            this.ckbtepNameBarJudge.Name = "ckbtepNameBarJudge";
            this.ckbtepNameBarJudge.Size = new System.Drawing.Size(120, 16);
            this.ckbtepNameBarJudge.TabIndex = 0;
            this.ckbtepNameBarJudge.Text = "工步名条码位判断";
            this.ckbtepNameBarJudge.UseVisualStyleBackColor = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripDelete});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 48);
            // 
            // ToolStripDelete
            // 
            this.ToolStripDelete.Name = "ToolStripDelete";
            this.ToolStripDelete.Size = new System.Drawing.Size(152, 22);
            this.ToolStripDelete.Text = "删除";
            this.ToolStripDelete.Click += new System.EventHandler(this.ToolStripDelete_Click);
            // 
            // StepProcessWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(421, 535);
            this.Controls.Add(this.grpStepNameBarJudge);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "StepProcessWnd";
            this.Text = "StepProcessWnd";
            this.grpStepNameBarJudge.ResumeLayout(false);
            this.grpStepNameBarJudge.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStepNameBarJudge)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox grpStepNameBarJudge;
        private System.Windows.Forms.CheckBox ckbtepNameBarJudge;
        private CommonCtrl.DataGridViewNF dataGridViewStepNameBarJudge;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBarcodeLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn colStartingPoint;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripDelete;
    }
}
