using System.Windows.Forms;
using Common;

namespace AutoLine
{
    partial class Warning1230Wnd
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblWarning = new System.Windows.Forms.Label();
            this.btnSend1230 = new System.Windows.Forms.Button();
            this.btnIgnore = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblWarning
            // 
            this.lblWarning.BackColor = System.Drawing.SystemColors.Control;
            this.lblWarning.Font = new System.Drawing.Font("宋体", 42F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWarning.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Location = new System.Drawing.Point(13, 13);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(749, 268);
            this.lblWarning.TabIndex = 0;
            this.lblWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSend1230
            // 
            this.btnSend1230.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSend1230.Location = new System.Drawing.Point(188, 294);
            this.btnSend1230.Name = "btnSend1230";
            this.btnSend1230.Size = new System.Drawing.Size(75, 23);
            this.btnSend1230.TabIndex = 13;
            this.btnSend1230.Text = "启用喷淋";
            this.btnSend1230.Click += new System.EventHandler(this.btnSend1230_Click);
            // 
            // btnIgnore
            // 
            this.btnIgnore.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnIgnore.Location = new System.Drawing.Point(514, 294);
            this.btnIgnore.Name = "btnIgnore";
            this.btnIgnore.Size = new System.Drawing.Size(75, 23);
            this.btnIgnore.TabIndex = 13;
            this.btnIgnore.Text = "忽略";
            this.btnIgnore.Click += new System.EventHandler(this.btnIgnore_Click);
            // 
            // Warning1230Wnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(774, 329);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.btnIgnore);
            this.Controls.Add(this.btnSend1230);
            this.Name = "Warning1230Wnd";
            this.Text = "警告";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.Warning1230Wnd_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private Label lblWarning;
        private Button btnSend1230;
        private Button btnIgnore;
    }
}
