using CommonCtrl;
using DevComponents.DotNetBar;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BTS
{
    partial class CapSortRangeSet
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
            this.lblParamType = new DevComponents.DotNetBar.LabelX();
            this.txtMaxValue = new CommonCtrl.LimitTextBox();
            this.comboValueType = new System.Windows.Forms.ComboBox();
            this.lblMax = new DevComponents.DotNetBar.LabelX();
            this.lblMin = new DevComponents.DotNetBar.LabelX();
            this.txtMinValue = new CommonCtrl.LimitTextBox();
            this.lblGradeCount = new DevComponents.DotNetBar.LabelX();
            this.txtGradeCount = new CommonCtrl.LimitTextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblParamType
            // 
            // 
            // 
            // 
            this.lblParamType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblParamType.Location = new System.Drawing.Point(12, 31);
            this.lblParamType.Name = "lblParamType";
            this.lblParamType.Size = new System.Drawing.Size(150, 23);
            this.lblParamType.TabIndex = 0;
            this.lblParamType.Text = "参数类型：";
            this.lblParamType.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtMaxValue
            // 
            // 
            // 
            // 
            this.txtMaxValue.Location = new System.Drawing.Point(210, 129);
            this.txtMaxValue.Name = "txtMaxValue";
            this.txtMaxValue.Size = new System.Drawing.Size(121, 21);
            this.txtMaxValue.TabIndex = 3;
            this.txtMaxValue.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // comboValueType
            // 
            this.comboValueType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboValueType.FormattingEnabled = true;
            this.comboValueType.ItemHeight = 12;
            this.comboValueType.Location = new System.Drawing.Point(210, 31);
            this.comboValueType.Name = "comboValueType";
            this.comboValueType.Size = new System.Drawing.Size(121, 20);
            this.comboValueType.TabIndex = 1;
            // 
            // lblMax
            // 
            // 
            // 
            // 
            this.lblMax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMax.Location = new System.Drawing.Point(12, 129);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(150, 23);
            this.lblMax.TabIndex = 3;
            this.lblMax.Text = "最大值：";
            this.lblMax.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblMin
            // 
            // 
            // 
            // 
            this.lblMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMin.Location = new System.Drawing.Point(12, 82);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(150, 23);
            this.lblMin.TabIndex = 5;
            this.lblMin.Text = "最小值：";
            this.lblMin.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtMinValue
            // 
            // 
            // 
            // 
            this.txtMinValue.Location = new System.Drawing.Point(210, 82);
            this.txtMinValue.Name = "txtMinValue";
            this.txtMinValue.Size = new System.Drawing.Size(121, 21);
            this.txtMinValue.TabIndex = 2;
            this.txtMinValue.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblGradeCount
            // 
            // 
            // 
            // 
            this.lblGradeCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblGradeCount.Location = new System.Drawing.Point(12, 178);
            this.lblGradeCount.Name = "lblGradeCount";
            this.lblGradeCount.Size = new System.Drawing.Size(150, 23);
            this.lblGradeCount.TabIndex = 7;
            this.lblGradeCount.Text = "等级个数(<=15)：";
            this.lblGradeCount.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // txtGradeCount
            // 
            // 
            // 
            // 
            this.txtGradeCount.Location = new System.Drawing.Point(210, 178);
            this.txtGradeCount.Name = "txtGradeCount";
            this.txtGradeCount.Size = new System.Drawing.Size(121, 21);
            this.txtGradeCount.TabIndex = 4;
            this.txtGradeCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Int;
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Location = new System.Drawing.Point(237, 233);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Location = new System.Drawing.Point(87, 233);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // CapSortRangeSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(405, 287);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblGradeCount);
            this.Controls.Add(this.txtGradeCount);
            this.Controls.Add(this.lblMin);
            this.Controls.Add(this.txtMinValue);
            this.Controls.Add(this.lblMax);
            this.Controls.Add(this.comboValueType);
            this.Controls.Add(this.txtMaxValue);
            this.Controls.Add(this.lblParamType);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CapSortRangeSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "分选区间设置";
            this.Load += new System.EventHandler(this.CapSortRangeSet_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private LabelX lblParamType;
        private LimitTextBox txtMaxValue;
        private System.Windows.Forms.ComboBox comboValueType;
        private LabelX lblMax;
        private LabelX lblMin;
        private LimitTextBox txtMinValue;
        private LabelX lblGradeCount;
        private LimitTextBox txtGradeCount;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
    }
}
