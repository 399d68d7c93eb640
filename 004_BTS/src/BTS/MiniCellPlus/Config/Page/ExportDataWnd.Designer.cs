namespace BTS.MiniCellPlus.Config.Page
{
    partial class ExportDataWnd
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
            this.txtDetailedDataInterval = new CommonCtrl.LimitTextBox();
            this.lblDetailedDataInterval = new System.Windows.Forms.Label();
            this.lblExportThreadCndDefe = new System.Windows.Forms.Label();
            this.txtExportThreadCndDefe = new CommonCtrl.LimitTextBox();
            this.pnlCustomExport = new System.Windows.Forms.Panel();
            this.btnExportPath = new System.Windows.Forms.Button();
            this.txtExportPath = new CommonCtrl.LimitTextBox();
            this.lblExportPath = new System.Windows.Forms.Label();
            this.tabControlExport = new System.Windows.Forms.TabControl();
            this.tabCustomExport = new System.Windows.Forms.TabPage();
            this.grpCustomExport = new System.Windows.Forms.GroupBox();
            this.grpDefe = new System.Windows.Forms.GroupBox();
            this.tabOther = new System.Windows.Forms.TabPage();
            this.lblCustomCode = new System.Windows.Forms.Label();
            this.tabControlExport.SuspendLayout();
            this.tabCustomExport.SuspendLayout();
            this.grpCustomExport.SuspendLayout();
            this.grpDefe.SuspendLayout();
            this.tabOther.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDetailedDataInterval
            // 
            this.txtDetailedDataInterval.Location = new System.Drawing.Point(160, 43);
            this.txtDetailedDataInterval.Name = "txtDetailedDataInterval";
            this.txtDetailedDataInterval.Size = new System.Drawing.Size(100, 21);
            this.txtDetailedDataInterval.TabIndex = 5;
            this.txtDetailedDataInterval.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // lblDetailedDataInterval
            // 
            this.lblDetailedDataInterval.AutoSize = true;
            this.lblDetailedDataInterval.Location = new System.Drawing.Point(12, 45);
            this.lblDetailedDataInterval.Name = "lblDetailedDataInterval";
            this.lblDetailedDataInterval.Size = new System.Drawing.Size(113, 12);
            this.lblDetailedDataInterval.TabIndex = 4;
            this.lblDetailedDataInterval.Text = "记录层详细数据间隔";
            // 
            // lblExportThreadCndDefe
            // 
            this.lblExportThreadCndDefe.AutoSize = true;
            this.lblExportThreadCndDefe.Location = new System.Drawing.Point(12, 23);
            this.lblExportThreadCndDefe.Name = "lblExportThreadCndDefe";
            this.lblExportThreadCndDefe.Size = new System.Drawing.Size(77, 12);
            this.lblExportThreadCndDefe.TabIndex = 3;
            this.lblExportThreadCndDefe.Text = "导出线程数量";
            // 
            // txtExportThreadCndDefe
            // 
            this.txtExportThreadCndDefe.Location = new System.Drawing.Point(160, 18);
            this.txtExportThreadCndDefe.Min = 1D;
            this.txtExportThreadCndDefe.Name = "txtExportThreadCndDefe";
            this.txtExportThreadCndDefe.Size = new System.Drawing.Size(100, 21);
            this.txtExportThreadCndDefe.TabIndex = 2;
            this.txtExportThreadCndDefe.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // pnlCustomExport
            // 
            this.pnlCustomExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCustomExport.Location = new System.Drawing.Point(3, 17);
            this.pnlCustomExport.Name = "pnlCustomExport";
            this.pnlCustomExport.Size = new System.Drawing.Size(542, 228);
            this.pnlCustomExport.TabIndex = 0;
            // 
            // btnExportPath
            // 
            this.btnExportPath.Location = new System.Drawing.Point(464, 46);
            this.btnExportPath.Name = "btnExportPath";
            this.btnExportPath.Size = new System.Drawing.Size(36, 23);
            this.btnExportPath.TabIndex = 8;
            this.btnExportPath.Text = "...";
            this.btnExportPath.UseVisualStyleBackColor = true;
            this.btnExportPath.Click += new System.EventHandler(this.btnExportPath_Click);
            // 
            // txtExportPath
            // 
            this.txtExportPath.Location = new System.Drawing.Point(122, 47);
            this.txtExportPath.Min = 0D;
            this.txtExportPath.Name = "txtExportPath";
            this.txtExportPath.ReadOnly = true;
            this.txtExportPath.Size = new System.Drawing.Size(319, 21);
            this.txtExportPath.TabIndex = 7;
            // 
            // lblExportPath
            // 
            this.lblExportPath.AutoSize = true;
            this.lblExportPath.Location = new System.Drawing.Point(15, 50);
            this.lblExportPath.Name = "lblExportPath";
            this.lblExportPath.Size = new System.Drawing.Size(77, 12);
            this.lblExportPath.TabIndex = 6;
            this.lblExportPath.Text = "其他导出路径";
            // 
            // tabControlExport
            // 
            this.tabControlExport.Controls.Add(this.tabCustomExport);
            this.tabControlExport.Controls.Add(this.tabOther);
            this.tabControlExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlExport.Location = new System.Drawing.Point(10, 10);
            this.tabControlExport.Name = "tabControlExport";
            this.tabControlExport.SelectedIndex = 0;
            this.tabControlExport.Size = new System.Drawing.Size(562, 352);
            this.tabControlExport.TabIndex = 26;
            // 
            // tabCustomExport
            // 
            this.tabCustomExport.BackColor = System.Drawing.SystemColors.Control;
            this.tabCustomExport.Controls.Add(this.grpCustomExport);
            this.tabCustomExport.Controls.Add(this.grpDefe);
            this.tabCustomExport.Location = new System.Drawing.Point(4, 22);
            this.tabCustomExport.Name = "tabCustomExport";
            this.tabCustomExport.Padding = new System.Windows.Forms.Padding(3);
            this.tabCustomExport.Size = new System.Drawing.Size(554, 326);
            this.tabCustomExport.TabIndex = 0;
            this.tabCustomExport.Text = "自定义";
            // 
            // grpCustomExport
            // 
            this.grpCustomExport.Controls.Add(this.pnlCustomExport);
            this.grpCustomExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpCustomExport.Location = new System.Drawing.Point(3, 75);
            this.grpCustomExport.Name = "grpCustomExport";
            this.grpCustomExport.Size = new System.Drawing.Size(548, 248);
            this.grpCustomExport.TabIndex = 1;
            this.grpCustomExport.TabStop = false;
            this.grpCustomExport.Text = "自定义导出";
            // 
            // grpDefe
            // 
            this.grpDefe.Controls.Add(this.txtDetailedDataInterval);
            this.grpDefe.Controls.Add(this.lblExportThreadCndDefe);
            this.grpDefe.Controls.Add(this.lblDetailedDataInterval);
            this.grpDefe.Controls.Add(this.txtExportThreadCndDefe);
            this.grpDefe.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpDefe.Location = new System.Drawing.Point(3, 3);
            this.grpDefe.Name = "grpDefe";
            this.grpDefe.Size = new System.Drawing.Size(548, 72);
            this.grpDefe.TabIndex = 0;
            this.grpDefe.TabStop = false;
            this.grpDefe.Text = "防呆";
            // 
            // tabOther
            // 
            this.tabOther.BackColor = System.Drawing.SystemColors.Control;
            this.tabOther.Controls.Add(this.lblCustomCode);
            this.tabOther.Controls.Add(this.btnExportPath);
            this.tabOther.Controls.Add(this.lblExportPath);
            this.tabOther.Controls.Add(this.txtExportPath);
            this.tabOther.Location = new System.Drawing.Point(4, 22);
            this.tabOther.Name = "tabOther";
            this.tabOther.Padding = new System.Windows.Forms.Padding(3);
            this.tabOther.Size = new System.Drawing.Size(554, 326);
            this.tabOther.TabIndex = 1;
            this.tabOther.Text = "其他";
            // 
            // lblCustomCode
            // 
            this.lblCustomCode.AutoSize = true;
            this.lblCustomCode.Location = new System.Drawing.Point(15, 20);
            this.lblCustomCode.Name = "lblCustomCode";
            this.lblCustomCode.Size = new System.Drawing.Size(59, 12);
            this.lblCustomCode.TabIndex = 9;
            this.lblCustomCode.Text = "定制信息:";
            // 
            // ExportDataWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(582, 372);
            this.Controls.Add(this.tabControlExport);
            this.Name = "ExportDataWnd";
            this.Text = "ExportDataWnd";
            this.Controls.SetChildIndex(this.tabControlExport, 0);
            this.tabControlExport.ResumeLayout(false);
            this.tabCustomExport.ResumeLayout(false);
            this.grpCustomExport.ResumeLayout(false);
            this.grpDefe.ResumeLayout(false);
            this.grpDefe.PerformLayout();
            this.tabOther.ResumeLayout(false);
            this.tabOther.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblExportThreadCndDefe;
        private CommonCtrl.LimitTextBox txtExportThreadCndDefe;
        private System.Windows.Forms.Panel pnlCustomExport;
        private CommonCtrl.LimitTextBox txtDetailedDataInterval;
        private System.Windows.Forms.Label lblDetailedDataInterval;
        private System.Windows.Forms.Button btnExportPath;
        private CommonCtrl.LimitTextBox txtExportPath;
        private System.Windows.Forms.Label lblExportPath;
        private System.Windows.Forms.TabControl tabControlExport;
        private System.Windows.Forms.TabPage tabCustomExport;
        private System.Windows.Forms.GroupBox grpCustomExport;
        private System.Windows.Forms.GroupBox grpDefe;
        private System.Windows.Forms.TabPage tabOther;
        private System.Windows.Forms.Label lblCustomCode;
    }
}
