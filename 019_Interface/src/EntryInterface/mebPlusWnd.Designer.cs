namespace Interface.EntryInterface
{
    partial class mebPlusWnd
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
            this.dataGridViewManualEntryBarcodePlus = new CommonCtrl.DataGridViewNF();
            this.colSerialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBarcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRetest = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colunit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coloter1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coloter2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.coloter3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnGenerateBarcode = new System.Windows.Forms.Button();
            this.statusStripManualEntryBarcodePlus = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelBarcode = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnOpenConfig = new System.Windows.Forms.Button();
            this.pnlPreviewArea = new CommonCtrl.PanelExBorder();
            this.pnlblank = new System.Windows.Forms.Panel();
            this.txtblank = new System.Windows.Forms.TextBox();
            this.lblblank = new System.Windows.Forms.Label();
            this.pnlCorrect = new System.Windows.Forms.Panel();
            this.txtCorrect = new System.Windows.Forms.TextBox();
            this.lblCorrect = new System.Windows.Forms.Label();
            this.pnlError = new System.Windows.Forms.Panel();
            this.txtError = new System.Windows.Forms.TextBox();
            this.lblError = new System.Windows.Forms.Label();
            this.pnlTableArea = new System.Windows.Forms.Panel();
            this.dataGridViewEasyMode = new CommonCtrl.DataGridViewNF();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewManualEntryBarcodePlus)).BeginInit();
            this.statusStripManualEntryBarcodePlus.SuspendLayout();
            this.pnlPreviewArea.SuspendLayout();
            this.pnlblank.SuspendLayout();
            this.pnlCorrect.SuspendLayout();
            this.pnlError.SuspendLayout();
            this.pnlTableArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEasyMode)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewManualEntryBarcodePlus
            // 
            this.dataGridViewManualEntryBarcodePlus.AllowUserToAddRows = false;
            this.dataGridViewManualEntryBarcodePlus.AllowUserToResizeRows = false;
            this.dataGridViewManualEntryBarcodePlus.ColumnHeadersHeight = 25;
            this.dataGridViewManualEntryBarcodePlus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSerialNumber,
            this.colBarcode,
            this.colRetest,
            this.colunit,
            this.colChl,
            this.coloter1,
            this.coloter2,
            this.coloter3,
            this.Column7});
            this.dataGridViewManualEntryBarcodePlus.EnableHeadersVisualStyles = false;
            this.dataGridViewManualEntryBarcodePlus.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewManualEntryBarcodePlus.Location = new System.Drawing.Point(3, 8);
            this.dataGridViewManualEntryBarcodePlus.Name = "dataGridViewManualEntryBarcodePlus";
            this.dataGridViewManualEntryBarcodePlus.RowHeadersVisible = false;
            this.dataGridViewManualEntryBarcodePlus.RowHeadersWidth = 40;
            this.dataGridViewManualEntryBarcodePlus.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewManualEntryBarcodePlus.RowTemplate.Height = 30;
            this.dataGridViewManualEntryBarcodePlus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewManualEntryBarcodePlus.Size = new System.Drawing.Size(713, 558);
            this.dataGridViewManualEntryBarcodePlus.TabIndex = 11;
            this.dataGridViewManualEntryBarcodePlus.VirtualMode = true;
            this.dataGridViewManualEntryBarcodePlus.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewManualEntryBarcodePlus_CellValidating);
            this.dataGridViewManualEntryBarcodePlus.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewManualEntryBarcodePlus_CellValueNeeded);
            // 
            // colSerialNumber
            // 
            this.colSerialNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colSerialNumber.HeaderText = "序号";
            this.colSerialNumber.Name = "colSerialNumber";
            this.colSerialNumber.ReadOnly = true;
            this.colSerialNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colBarcode
            // 
            this.colBarcode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colBarcode.HeaderText = "条码";
            this.colBarcode.Name = "colBarcode";
            this.colBarcode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colRetest
            // 
            this.colRetest.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colRetest.HeaderText = "复测";
            this.colRetest.Name = "colRetest";
            this.colRetest.ReadOnly = true;
            this.colRetest.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colunit
            // 
            this.colunit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colunit.HeaderText = "单元号";
            this.colunit.Name = "colunit";
            this.colunit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colChl
            // 
            this.colChl.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colChl.HeaderText = "通道号";
            this.colChl.Name = "colChl";
            this.colChl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // coloter1
            // 
            this.coloter1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.coloter1.HeaderText = "其他1";
            this.coloter1.Name = "coloter1";
            this.coloter1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // coloter2
            // 
            this.coloter2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.coloter2.HeaderText = "其他2";
            this.coloter2.Name = "coloter2";
            this.coloter2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // coloter3
            // 
            this.coloter3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.coloter3.HeaderText = "其他3";
            this.coloter3.Name = "coloter3";
            this.coloter3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column7
            // 
            this.Column7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column7.HeaderText = "";
            this.Column7.Name = "Column7";
            this.Column7.ReadOnly = true;
            // 
            // btnGenerateBarcode
            // 
            this.btnGenerateBarcode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenerateBarcode.Location = new System.Drawing.Point(853, 6);
            this.btnGenerateBarcode.Name = "btnGenerateBarcode";
            this.btnGenerateBarcode.Size = new System.Drawing.Size(187, 45);
            this.btnGenerateBarcode.TabIndex = 13;
            this.btnGenerateBarcode.Text = "生成条码";
            this.btnGenerateBarcode.UseVisualStyleBackColor = true;
            this.btnGenerateBarcode.Click += new System.EventHandler(this.btnGenerateBarcode_Click);
            // 
            // statusStripManualEntryBarcodePlus
            // 
            this.statusStripManualEntryBarcodePlus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelBarcode});
            this.statusStripManualEntryBarcodePlus.Location = new System.Drawing.Point(0, 654);
            this.statusStripManualEntryBarcodePlus.Name = "statusStripManualEntryBarcodePlus";
            this.statusStripManualEntryBarcodePlus.Size = new System.Drawing.Size(1067, 22);
            this.statusStripManualEntryBarcodePlus.TabIndex = 14;
            this.statusStripManualEntryBarcodePlus.Text = "statusStrip1";
            // 
            // toolStripStatusLabelBarcode
            // 
            this.toolStripStatusLabelBarcode.Name = "toolStripStatusLabelBarcode";
            this.toolStripStatusLabelBarcode.Size = new System.Drawing.Size(131, 17);
            this.toolStripStatusLabelBarcode.Text = "toolStripStatusLabel1";
            // 
            // btnOpenConfig
            // 
            this.btnOpenConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenConfig.Location = new System.Drawing.Point(1019, 655);
            this.btnOpenConfig.Name = "btnOpenConfig";
            this.btnOpenConfig.Size = new System.Drawing.Size(32, 20);
            this.btnOpenConfig.TabIndex = 46;
            this.btnOpenConfig.Text = "✍";
            this.btnOpenConfig.UseVisualStyleBackColor = true;
            this.btnOpenConfig.Click += new System.EventHandler(this.btnOpenConfig_Click);
            // 
            // pnlPreviewArea
            // 
            this.pnlPreviewArea.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPreviewArea.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlPreviewArea.Controls.Add(this.pnlblank);
            this.pnlPreviewArea.Controls.Add(this.pnlCorrect);
            this.pnlPreviewArea.Controls.Add(this.pnlError);
            this.pnlPreviewArea.Controls.Add(this.btnGenerateBarcode);
            this.pnlPreviewArea.Location = new System.Drawing.Point(12, 12);
            this.pnlPreviewArea.Name = "pnlPreviewArea";
            this.pnlPreviewArea.Size = new System.Drawing.Size(1043, 58);
            this.pnlPreviewArea.TabIndex = 12;
            // 
            // pnlblank
            // 
            this.pnlblank.Controls.Add(this.txtblank);
            this.pnlblank.Controls.Add(this.lblblank);
            this.pnlblank.Location = new System.Drawing.Point(584, 3);
            this.pnlblank.Name = "pnlblank";
            this.pnlblank.Size = new System.Drawing.Size(202, 52);
            this.pnlblank.TabIndex = 2;
            // 
            // txtblank
            // 
            this.txtblank.Location = new System.Drawing.Point(16, 16);
            this.txtblank.Name = "txtblank";
            this.txtblank.ReadOnly = true;
            this.txtblank.Size = new System.Drawing.Size(84, 21);
            this.txtblank.TabIndex = 3;
            this.txtblank.Text = "空白";
            this.txtblank.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtblank.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtblank_MouseDoubleClick);
            // 
            // lblblank
            // 
            this.lblblank.AutoSize = true;
            this.lblblank.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblblank.Location = new System.Drawing.Point(119, 10);
            this.lblblank.Name = "lblblank";
            this.lblblank.Size = new System.Drawing.Size(29, 29);
            this.lblblank.TabIndex = 2;
            this.lblblank.Text = "1";
            // 
            // pnlCorrect
            // 
            this.pnlCorrect.Controls.Add(this.txtCorrect);
            this.pnlCorrect.Controls.Add(this.lblCorrect);
            this.pnlCorrect.Location = new System.Drawing.Point(307, 3);
            this.pnlCorrect.Name = "pnlCorrect";
            this.pnlCorrect.Size = new System.Drawing.Size(202, 52);
            this.pnlCorrect.TabIndex = 1;
            // 
            // txtCorrect
            // 
            this.txtCorrect.Location = new System.Drawing.Point(16, 16);
            this.txtCorrect.Name = "txtCorrect";
            this.txtCorrect.ReadOnly = true;
            this.txtCorrect.Size = new System.Drawing.Size(84, 21);
            this.txtCorrect.TabIndex = 3;
            this.txtCorrect.Text = "正确";
            this.txtCorrect.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCorrect.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtCorrect_MouseDoubleClick);
            // 
            // lblCorrect
            // 
            this.lblCorrect.AutoSize = true;
            this.lblCorrect.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCorrect.Location = new System.Drawing.Point(119, 10);
            this.lblCorrect.Name = "lblCorrect";
            this.lblCorrect.Size = new System.Drawing.Size(29, 29);
            this.lblCorrect.TabIndex = 2;
            this.lblCorrect.Text = "1";
            // 
            // pnlError
            // 
            this.pnlError.Controls.Add(this.txtError);
            this.pnlError.Controls.Add(this.lblError);
            this.pnlError.Location = new System.Drawing.Point(30, 3);
            this.pnlError.Name = "pnlError";
            this.pnlError.Size = new System.Drawing.Size(202, 52);
            this.pnlError.TabIndex = 0;
            // 
            // txtError
            // 
            this.txtError.Location = new System.Drawing.Point(16, 16);
            this.txtError.Name = "txtError";
            this.txtError.ReadOnly = true;
            this.txtError.Size = new System.Drawing.Size(84, 21);
            this.txtError.TabIndex = 3;
            this.txtError.Text = "错误";
            this.txtError.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtError.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtError_MouseDoubleClick);
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblError.Location = new System.Drawing.Point(119, 10);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(29, 29);
            this.lblError.TabIndex = 2;
            this.lblError.Text = "1";
            // 
            // pnlTableArea
            // 
            this.pnlTableArea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTableArea.Controls.Add(this.dataGridViewEasyMode);
            this.pnlTableArea.Controls.Add(this.dataGridViewManualEntryBarcodePlus);
            this.pnlTableArea.Location = new System.Drawing.Point(12, 76);
            this.pnlTableArea.Name = "pnlTableArea";
            this.pnlTableArea.Size = new System.Drawing.Size(1043, 569);
            this.pnlTableArea.TabIndex = 22;
            // 
            // dataGridViewEasyMode
            // 
            this.dataGridViewEasyMode.AllowUserToAddRows = false;
            this.dataGridViewEasyMode.AllowUserToResizeRows = false;
            this.dataGridViewEasyMode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewEasyMode.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridViewEasyMode.ColumnHeadersHeight = 25;
            this.dataGridViewEasyMode.EnableHeadersVisualStyles = false;
            this.dataGridViewEasyMode.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewEasyMode.Location = new System.Drawing.Point(722, 8);
            this.dataGridViewEasyMode.Name = "dataGridViewEasyMode";
            this.dataGridViewEasyMode.RowHeadersVisible = false;
            this.dataGridViewEasyMode.RowHeadersWidth = 40;
            this.dataGridViewEasyMode.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewEasyMode.RowTemplate.Height = 30;
            this.dataGridViewEasyMode.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewEasyMode.Size = new System.Drawing.Size(302, 558);
            this.dataGridViewEasyMode.TabIndex = 12;
            this.dataGridViewEasyMode.VirtualMode = true;
            this.dataGridViewEasyMode.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewEasyMode_CellValidating);
            this.dataGridViewEasyMode.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewEasyMode_CellValueNeeded);
            // 
            // mebPlusWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1067, 676);
            this.Controls.Add(this.btnOpenConfig);
            this.Controls.Add(this.pnlTableArea);
            this.Controls.Add(this.statusStripManualEntryBarcodePlus);
            this.Controls.Add(this.pnlPreviewArea);
            this.Name = "mebPlusWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "手动录入条码";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mebPlusWnd_FormClosing);
            this.Load += new System.EventHandler(this.mebPlusWnd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewManualEntryBarcodePlus)).EndInit();
            this.statusStripManualEntryBarcodePlus.ResumeLayout(false);
            this.statusStripManualEntryBarcodePlus.PerformLayout();
            this.pnlPreviewArea.ResumeLayout(false);
            this.pnlblank.ResumeLayout(false);
            this.pnlblank.PerformLayout();
            this.pnlCorrect.ResumeLayout(false);
            this.pnlCorrect.PerformLayout();
            this.pnlError.ResumeLayout(false);
            this.pnlError.PerformLayout();
            this.pnlTableArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEasyMode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CommonCtrl.DataGridViewNF dataGridViewManualEntryBarcodePlus;
        private CommonCtrl.PanelExBorder pnlPreviewArea;
        private System.Windows.Forms.Button btnGenerateBarcode;
        private System.Windows.Forms.StatusStrip statusStripManualEntryBarcodePlus;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelBarcode;
        private System.Windows.Forms.Panel pnlError;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.TextBox txtError;
        private System.Windows.Forms.Panel pnlblank;
        private System.Windows.Forms.TextBox txtblank;
        private System.Windows.Forms.Label lblblank;
        private System.Windows.Forms.Panel pnlCorrect;
        private System.Windows.Forms.TextBox txtCorrect;
        private System.Windows.Forms.Label lblCorrect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSerialNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBarcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRetest;
        private System.Windows.Forms.DataGridViewTextBoxColumn colunit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChl;
        private System.Windows.Forms.DataGridViewTextBoxColumn coloter1;
        private System.Windows.Forms.DataGridViewTextBoxColumn coloter2;
        private System.Windows.Forms.DataGridViewTextBoxColumn coloter3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.Panel pnlTableArea;
        private CommonCtrl.DataGridViewNF dataGridViewEasyMode;
        private System.Windows.Forms.Button btnOpenConfig;
    }
}
