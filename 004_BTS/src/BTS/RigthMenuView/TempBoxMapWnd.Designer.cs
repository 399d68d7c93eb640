namespace BTS.RigthMenuView
{
    partial class TempBoxMapWnd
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
            this.lblTempBoxID = new System.Windows.Forms.Label();
            this.txtTempBoxID = new System.Windows.Forms.TextBox();
            this.lblFloorID = new System.Windows.Forms.Label();
            this.txtFloorID = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTempBoxID
            // 
            this.lblTempBoxID.Location = new System.Drawing.Point(12, 15);
            this.lblTempBoxID.Name = "lblTempBoxID";
            this.lblTempBoxID.Size = new System.Drawing.Size(100, 20);
            this.lblTempBoxID.Text = "tempBoxID";
            // 
            // txtTempBoxID
            // 
            this.txtTempBoxID.Location = new System.Drawing.Point(118, 12);
            this.txtTempBoxID.Name = "txtTempBoxID";
            this.txtTempBoxID.Size = new System.Drawing.Size(120, 21);
            this.txtTempBoxID.TabIndex = 0;
            this.txtTempBoxID.Validated += new System.EventHandler(this.txtTempBoxID_Validated);
            // 
            // lblFloorID
            // 
            this.lblFloorID.Location = new System.Drawing.Point(12, 45);
            this.lblFloorID.Name = "lblFloorID";
            this.lblFloorID.Size = new System.Drawing.Size(100, 20);
            this.lblFloorID.Text = "floorID";
            // 
            // txtFloorID
            // 
            this.txtFloorID.Location = new System.Drawing.Point(118, 42);
            this.txtFloorID.Name = "txtFloorID";
            this.txtFloorID.Size = new System.Drawing.Size(120, 21);
            this.txtFloorID.TabIndex = 1;
            this.txtFloorID.Validated += new System.EventHandler(this.txtFloorID_Validated);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(82, 78);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(163, 78);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // TempBoxMapWnd
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(252, 115);
            this.Controls.Add(this.lblTempBoxID);
            this.Controls.Add(this.txtTempBoxID);
            this.Controls.Add(this.lblFloorID);
            this.Controls.Add(this.txtFloorID);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TempBoxMapWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TempBoxMapWnd";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblTempBoxID;
        private System.Windows.Forms.TextBox txtTempBoxID;
        private System.Windows.Forms.Label lblFloorID;
        private System.Windows.Forms.TextBox txtFloorID;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
