namespace BTS.MiniCellPlus.Config.Page
{
    partial class DeviceMapping_RightMenu_MappingRelations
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
            this.txtOneUnitFewLines = new CommonCtrl.LimitTextBox();
            this.txtUnits = new CommonCtrl.LimitTextBox();
            this.lblOneUnitFewLines = new System.Windows.Forms.Label();
            this.lblUnits = new System.Windows.Forms.Label();
            this.txtStartingDevID = new CommonCtrl.LimitTextBox();
            this.txtStartingFixture = new CommonCtrl.LimitTextBox();
            this.benGenerate = new System.Windows.Forms.Button();
            this.txtExtendedNaming = new System.Windows.Forms.TextBox();
            this.lblExtendedNaming = new System.Windows.Forms.Label();
            this.lblStartingDevID = new System.Windows.Forms.Label();
            this.lblStartingFixture = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtOneUnitFewLines
            // 
            this.txtOneUnitFewLines.Location = new System.Drawing.Point(151, 40);
            this.txtOneUnitFewLines.Min = 1D;
            this.txtOneUnitFewLines.Name = "txtOneUnitFewLines";
            this.txtOneUnitFewLines.Size = new System.Drawing.Size(100, 21);
            this.txtOneUnitFewLines.TabIndex = 29;
            this.txtOneUnitFewLines.Text = "3";
            this.txtOneUnitFewLines.TextInputType = CommonCtrl.LimitTextBox.InputType.DigitalInput;
            // 
            // txtUnits
            // 
            this.txtUnits.Location = new System.Drawing.Point(151, 9);
            this.txtUnits.Min = 1D;
            this.txtUnits.Name = "txtUnits";
            this.txtUnits.Size = new System.Drawing.Size(100, 21);
            this.txtUnits.TabIndex = 28;
            this.txtUnits.Text = "1";
            this.txtUnits.TextInputType = CommonCtrl.LimitTextBox.InputType.DigitalInput;
            // 
            // lblOneUnitFewLines
            // 
            this.lblOneUnitFewLines.AutoSize = true;
            this.lblOneUnitFewLines.Location = new System.Drawing.Point(12, 44);
            this.lblOneUnitFewLines.Name = "lblOneUnitFewLines";
            this.lblOneUnitFewLines.Size = new System.Drawing.Size(89, 12);
            this.lblOneUnitFewLines.TabIndex = 27;
            this.lblOneUnitFewLines.Text = "一单元对应几行";
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.Location = new System.Drawing.Point(12, 12);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(41, 12);
            this.lblUnits.TabIndex = 26;
            this.lblUnits.Text = "单元数";
            // 
            // txtStartingDevID
            // 
            this.txtStartingDevID.Location = new System.Drawing.Point(151, 133);
            this.txtStartingDevID.Min = 1D;
            this.txtStartingDevID.Name = "txtStartingDevID";
            this.txtStartingDevID.Size = new System.Drawing.Size(100, 21);
            this.txtStartingDevID.TabIndex = 25;
            this.txtStartingDevID.Text = "1";
            this.txtStartingDevID.TextInputType = CommonCtrl.LimitTextBox.InputType.DigitalInput;
            // 
            // txtStartingFixture
            // 
            this.txtStartingFixture.Location = new System.Drawing.Point(151, 102);
            this.txtStartingFixture.Min = 1D;
            this.txtStartingFixture.Name = "txtStartingFixture";
            this.txtStartingFixture.Size = new System.Drawing.Size(100, 21);
            this.txtStartingFixture.TabIndex = 24;
            this.txtStartingFixture.Text = "1";
            this.txtStartingFixture.TextInputType = CommonCtrl.LimitTextBox.InputType.DigitalInput;
            // 
            // benGenerate
            // 
            this.benGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.benGenerate.Location = new System.Drawing.Point(288, 167);
            this.benGenerate.Name = "benGenerate";
            this.benGenerate.Size = new System.Drawing.Size(75, 23);
            this.benGenerate.TabIndex = 23;
            this.benGenerate.Text = "生成";
            this.benGenerate.UseVisualStyleBackColor = true;
            this.benGenerate.Click += new System.EventHandler(this.benGenerate_Click);
            // 
            // txtExtendedNaming
            // 
            this.txtExtendedNaming.Location = new System.Drawing.Point(151, 71);
            this.txtExtendedNaming.Name = "txtExtendedNaming";
            this.txtExtendedNaming.Size = new System.Drawing.Size(100, 21);
            this.txtExtendedNaming.TabIndex = 22;
            this.txtExtendedNaming.Text = "层号";
            // 
            // lblExtendedNaming
            // 
            this.lblExtendedNaming.AutoSize = true;
            this.lblExtendedNaming.Location = new System.Drawing.Point(12, 76);
            this.lblExtendedNaming.Name = "lblExtendedNaming";
            this.lblExtendedNaming.Size = new System.Drawing.Size(53, 12);
            this.lblExtendedNaming.TabIndex = 21;
            this.lblExtendedNaming.Text = "扩展命名";
            // 
            // lblStartingDevID
            // 
            this.lblStartingDevID.AutoSize = true;
            this.lblStartingDevID.Location = new System.Drawing.Point(12, 140);
            this.lblStartingDevID.Name = "lblStartingDevID";
            this.lblStartingDevID.Size = new System.Drawing.Size(65, 12);
            this.lblStartingDevID.TabIndex = 20;
            this.lblStartingDevID.Text = "起始设备号";
            // 
            // lblStartingFixture
            // 
            this.lblStartingFixture.AutoSize = true;
            this.lblStartingFixture.Location = new System.Drawing.Point(12, 108);
            this.lblStartingFixture.Name = "lblStartingFixture";
            this.lblStartingFixture.Size = new System.Drawing.Size(65, 12);
            this.lblStartingFixture.TabIndex = 19;
            this.lblStartingFixture.Text = "起始夹具号";
            // 
            // DeviceMapping_RightMenu_MappingRelations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 202);
            this.Controls.Add(this.txtOneUnitFewLines);
            this.Controls.Add(this.txtUnits);
            this.Controls.Add(this.lblOneUnitFewLines);
            this.Controls.Add(this.lblUnits);
            this.Controls.Add(this.txtStartingDevID);
            this.Controls.Add(this.txtStartingFixture);
            this.Controls.Add(this.benGenerate);
            this.Controls.Add(this.txtExtendedNaming);
            this.Controls.Add(this.lblExtendedNaming);
            this.Controls.Add(this.lblStartingDevID);
            this.Controls.Add(this.lblStartingFixture);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceMapping_RightMenu_MappingRelations";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设备映射关系";
            this.Shown += new System.EventHandler(this.DeviceMapping_RightMenu_MappingRelations_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CommonCtrl.LimitTextBox txtOneUnitFewLines;
        private CommonCtrl.LimitTextBox txtUnits;
        private System.Windows.Forms.Label lblOneUnitFewLines;
        private System.Windows.Forms.Label lblUnits;
        private CommonCtrl.LimitTextBox txtStartingDevID;
        private CommonCtrl.LimitTextBox txtStartingFixture;
        private System.Windows.Forms.Button benGenerate;
        private System.Windows.Forms.TextBox txtExtendedNaming;
        private System.Windows.Forms.Label lblExtendedNaming;
        private System.Windows.Forms.Label lblStartingDevID;
        private System.Windows.Forms.Label lblStartingFixture;
    }
}
