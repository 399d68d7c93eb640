namespace BTS.MiniCell352.LineAllLog
{
    partial class ShowPrintWnd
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

        private void InitializeComponent()
        {
            this.txtPrint = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtPrint
            // 
            this.txtPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPrint.Location = new System.Drawing.Point(0, 0);
            this.txtPrint.Multiline = true;
            this.txtPrint.Name = "txtPrint";
            this.txtPrint.ReadOnly = true;
            this.txtPrint.Size = new System.Drawing.Size(282, 330);
            this.txtPrint.TabIndex = 0;
            // 
            // ShowPrintWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 330);
            this.Controls.Add(this.txtPrint);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowPrintWnd";
            this.Text = "ShowPrintWnd";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShowPrintWnd_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtPrint;
    }
}
