using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BTS
{
    partial class StartFloor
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
            this.lblTime = new DevComponents.DotNetBar.LabelX();
            this.lblStartPath = new DevComponents.DotNetBar.LabelX();
            this.lblStart4 = new DevComponents.DotNetBar.LabelX();
            this.lblStart3 = new DevComponents.DotNetBar.LabelX();
            this.lblStart2 = new DevComponents.DotNetBar.LabelX();
            this.lblStart1 = new DevComponents.DotNetBar.LabelX();
            this.txtTime = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtStartPath = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPath4 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPath3 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPath2 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtPath1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnSelectPath = new System.Windows.Forms.Button();
            this.btnStart4 = new System.Windows.Forms.Button();
            this.btnStart3 = new System.Windows.Forms.Button();
            this.btnStart2 = new System.Windows.Forms.Button();
            this.btnStart1 = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblMin = new DevComponents.DotNetBar.LabelX();
            this.ckbIsTestBuLr = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblTime
            // 
            // 
            // 
            // 
            this.lblTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTime.Location = new System.Drawing.Point(17, 38);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(138, 18);
            this.lblTime.TabIndex = 0;
            this.lblTime.Text = "文件更新时间：";
            this.lblTime.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblStartPath
            // 
            // 
            // 
            // 
            this.lblStartPath.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStartPath.Location = new System.Drawing.Point(17, 87);
            this.lblStartPath.Name = "lblStartPath";
            this.lblStartPath.Size = new System.Drawing.Size(138, 18);
            this.lblStartPath.TabIndex = 1;
            this.lblStartPath.Text = "启动路径：";
            this.lblStartPath.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblStart4
            // 
            // 
            // 
            // 
            this.lblStart4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStart4.Location = new System.Drawing.Point(3, 146);
            this.lblStart4.Name = "lblStart4";
            this.lblStart4.Size = new System.Drawing.Size(152, 18);
            this.lblStart4.TabIndex = 2;
            this.lblStart4.Text = "第四层启动路径：";
            this.lblStart4.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblStart3
            // 
            // 
            // 
            // 
            this.lblStart3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStart3.Location = new System.Drawing.Point(3, 199);
            this.lblStart3.Name = "lblStart3";
            this.lblStart3.Size = new System.Drawing.Size(152, 18);
            this.lblStart3.TabIndex = 3;
            this.lblStart3.Text = "第三层启动路径：";
            this.lblStart3.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblStart2
            // 
            // 
            // 
            // 
            this.lblStart2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStart2.Location = new System.Drawing.Point(3, 259);
            this.lblStart2.Name = "lblStart2";
            this.lblStart2.Size = new System.Drawing.Size(152, 18);
            this.lblStart2.TabIndex = 4;
            this.lblStart2.Text = "第二层启动路径：";
            this.lblStart2.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblStart1
            // 
            // 
            // 
            // 
            this.lblStart1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStart1.Location = new System.Drawing.Point(3, 318);
            this.lblStart1.Name = "lblStart1";
            this.lblStart1.Size = new System.Drawing.Size(152, 18);
            this.lblStart1.TabIndex = 5;
            this.lblStart1.Text = "第一层启动路径：";
            this.lblStart1.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtTime
            // 
            // 
            // 
            // 
            this.txtTime.Border.Class = "TextBoxBorder";
            this.txtTime.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtTime.Location = new System.Drawing.Point(161, 35);
            this.txtTime.Name = "txtTime";
            this.txtTime.PreventEnterBeep = true;
            this.txtTime.ReadOnly = true;
            this.txtTime.Size = new System.Drawing.Size(128, 21);
            this.txtTime.TabIndex = 6;
            // 
            // txtStartPath
            // 
            // 
            // 
            // 
            this.txtStartPath.Border.Class = "TextBoxBorder";
            this.txtStartPath.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtStartPath.Location = new System.Drawing.Point(161, 84);
            this.txtStartPath.Name = "txtStartPath";
            this.txtStartPath.PreventEnterBeep = true;
            this.txtStartPath.ReadOnly = true;
            this.txtStartPath.Size = new System.Drawing.Size(370, 21);
            this.txtStartPath.TabIndex = 7;
            // 
            // txtPath4
            // 
            // 
            // 
            // 
            this.txtPath4.Border.Class = "TextBoxBorder";
            this.txtPath4.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPath4.Location = new System.Drawing.Point(161, 143);
            this.txtPath4.Name = "txtPath4";
            this.txtPath4.PreventEnterBeep = true;
            this.txtPath4.ReadOnly = true;
            this.txtPath4.Size = new System.Drawing.Size(370, 21);
            this.txtPath4.TabIndex = 8;
            // 
            // txtPath3
            // 
            // 
            // 
            // 
            this.txtPath3.Border.Class = "TextBoxBorder";
            this.txtPath3.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPath3.Location = new System.Drawing.Point(161, 199);
            this.txtPath3.Name = "txtPath3";
            this.txtPath3.PreventEnterBeep = true;
            this.txtPath3.ReadOnly = true;
            this.txtPath3.Size = new System.Drawing.Size(370, 21);
            this.txtPath3.TabIndex = 9;
            // 
            // txtPath2
            // 
            // 
            // 
            // 
            this.txtPath2.Border.Class = "TextBoxBorder";
            this.txtPath2.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPath2.Location = new System.Drawing.Point(161, 256);
            this.txtPath2.Name = "txtPath2";
            this.txtPath2.PreventEnterBeep = true;
            this.txtPath2.ReadOnly = true;
            this.txtPath2.Size = new System.Drawing.Size(370, 21);
            this.txtPath2.TabIndex = 10;
            // 
            // txtPath1
            // 
            // 
            // 
            // 
            this.txtPath1.Border.Class = "TextBoxBorder";
            this.txtPath1.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtPath1.Location = new System.Drawing.Point(161, 315);
            this.txtPath1.Name = "txtPath1";
            this.txtPath1.PreventEnterBeep = true;
            this.txtPath1.ReadOnly = true;
            this.txtPath1.Size = new System.Drawing.Size(370, 21);
            this.txtPath1.TabIndex = 11;
            // 
            // btnSelectPath
            // 
            this.btnSelectPath.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelectPath.Location = new System.Drawing.Point(544, 76);
            this.btnSelectPath.Name = "btnSelectPath";
            this.btnSelectPath.Size = new System.Drawing.Size(103, 39);
            this.btnSelectPath.TabIndex = 12;
            this.btnSelectPath.Text = "浏览";
            this.btnSelectPath.Click += new System.EventHandler(this.btnSelectPath_Click);
            // 
            // btnStart4
            // 
            this.btnStart4.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStart4.Location = new System.Drawing.Point(544, 132);
            this.btnStart4.Name = "btnStart4";
            this.btnStart4.Size = new System.Drawing.Size(103, 39);
            this.btnStart4.TabIndex = 13;
            this.btnStart4.Text = "启动第四层";
            this.btnStart4.Click += new System.EventHandler(this.btnStart4_Click);
            // 
            // btnStart3
            // 
            this.btnStart3.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStart3.Location = new System.Drawing.Point(544, 189);
            this.btnStart3.Name = "btnStart3";
            this.btnStart3.Size = new System.Drawing.Size(103, 39);
            this.btnStart3.TabIndex = 14;
            this.btnStart3.Text = "启动第三层";
            this.btnStart3.Click += new System.EventHandler(this.btnStart3_Click);
            // 
            // btnStart2
            // 
            this.btnStart2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStart2.Location = new System.Drawing.Point(544, 248);
            this.btnStart2.Name = "btnStart2";
            this.btnStart2.Size = new System.Drawing.Size(103, 39);
            this.btnStart2.TabIndex = 15;
            this.btnStart2.Text = "启动第二层";
            this.btnStart2.Click += new System.EventHandler(this.btnStart2_Click);
            // 
            // btnStart1
            // 
            this.btnStart1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnStart1.Location = new System.Drawing.Point(544, 308);
            this.btnStart1.Name = "btnStart1";
            this.btnStart1.Size = new System.Drawing.Size(103, 39);
            this.btnStart1.TabIndex = 16;
            this.btnStart1.Text = "启动第一层";
            this.btnStart1.Click += new System.EventHandler(this.btnStart1_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Location = new System.Drawing.Point(544, 366);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(103, 39);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblMin
            // 
            this.lblMin.AutoSize = true;
            // 
            // 
            // 
            this.lblMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMin.Location = new System.Drawing.Point(295, 36);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(31, 18);
            this.lblMin.TabIndex = 18;
            this.lblMin.Text = "分钟";
            // 
            // ckbIsTestBuLr
            // 
            this.ckbIsTestBuLr.AutoSize = true;
            this.ckbIsTestBuLr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(87)))), ((int)(((byte)(152)))));
            this.ckbIsTestBuLr.Location = new System.Drawing.Point(459, 37);
            this.ckbIsTestBuLr.Name = "ckbIsTestBuLr";
            this.ckbIsTestBuLr.Size = new System.Drawing.Size(72, 16);
            this.ckbIsTestBuLr.TabIndex = 19;
            this.ckbIsTestBuLr.Text = "测堵侧漏";
            this.ckbIsTestBuLr.UseVisualStyleBackColor = true;
            // 
            // StartFloor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(674, 435);
            this.Controls.Add(this.ckbIsTestBuLr);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnStart1);
            this.Controls.Add(this.btnStart2);
            this.Controls.Add(this.btnStart3);
            this.Controls.Add(this.btnStart4);
            this.Controls.Add(this.btnSelectPath);
            this.Controls.Add(this.txtPath1);
            this.Controls.Add(this.txtPath2);
            this.Controls.Add(this.txtPath3);
            this.Controls.Add(this.txtPath4);
            this.Controls.Add(this.txtStartPath);
            this.Controls.Add(this.txtTime);
            this.Controls.Add(this.lblStart1);
            this.Controls.Add(this.lblStart2);
            this.Controls.Add(this.lblStart3);
            this.Controls.Add(this.lblStart4);
            this.Controls.Add(this.lblStartPath);
            this.Controls.Add(this.lblTime);
            this.MinimizeBox = false;
            this.Name = "StartFloor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "按层启动";
            this.Load += new System.EventHandler(this.StartFloor_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private DevComponents.DotNetBar.LabelX lblTime;
        private DevComponents.DotNetBar.LabelX lblStartPath;
        private DevComponents.DotNetBar.LabelX lblStart4;
        private DevComponents.DotNetBar.LabelX lblStart3;
        private DevComponents.DotNetBar.LabelX lblStart2;
        private DevComponents.DotNetBar.LabelX lblStart1;
        private DevComponents.DotNetBar.Controls.TextBoxX txtTime;
        private DevComponents.DotNetBar.Controls.TextBoxX txtStartPath;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPath4;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPath3;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPath2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtPath1;
        private System.Windows.Forms.Button btnSelectPath;
        private System.Windows.Forms.Button btnStart4;
        private System.Windows.Forms.Button btnStart3;
        private System.Windows.Forms.Button btnStart2;
        private System.Windows.Forms.Button btnStart1;
        private System.Windows.Forms.Button btnCancel;
        private DevComponents.DotNetBar.LabelX lblMin;
        private CheckBox ckbIsTestBuLr;
    }
}
