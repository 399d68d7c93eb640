namespace BTS.MiniCell352
{
    partial class ModifyPLC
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModifyPLC));
            this.groupPanelSerialNumQuery = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.textFixtureBox = new CommonCtrl.LimitTextBox();
            this.textUseCountBox = new CommonCtrl.LimitTextBox();
            this.textSerialNumBox = new CommonCtrl.LimitTextBox();
            this.textFormNameBox = new System.Windows.Forms.TextBox();
            this.labeltextFormname = new System.Windows.Forms.Label();
            this.labeltextUseCount = new System.Windows.Forms.Label();
            this.OKbutton = new System.Windows.Forms.Button();
            this.labeltextFixtureID = new System.Windows.Forms.Label();
            this.Inquirebutton = new System.Windows.Forms.Button();
            this.labeltextSerialNum = new System.Windows.Forms.Label();
            this.Cancelbutton = new System.Windows.Forms.Button();
            this.groupPanelSerialNumQuery.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupPanelSerialNumQuery
            // 
            this.groupPanelSerialNumQuery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupPanelSerialNumQuery.AutoSize = true;
            this.groupPanelSerialNumQuery.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanelSerialNumQuery.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanelSerialNumQuery.Controls.Add(this.textFixtureBox);
            this.groupPanelSerialNumQuery.Controls.Add(this.textUseCountBox);
            this.groupPanelSerialNumQuery.Controls.Add(this.textSerialNumBox);
            this.groupPanelSerialNumQuery.Controls.Add(this.textFormNameBox);
            this.groupPanelSerialNumQuery.Controls.Add(this.labeltextFormname);
            this.groupPanelSerialNumQuery.Controls.Add(this.labeltextUseCount);
            this.groupPanelSerialNumQuery.Controls.Add(this.OKbutton);
            this.groupPanelSerialNumQuery.Controls.Add(this.labeltextFixtureID);
            this.groupPanelSerialNumQuery.Controls.Add(this.Inquirebutton);
            this.groupPanelSerialNumQuery.Controls.Add(this.labeltextSerialNum);
            this.groupPanelSerialNumQuery.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanelSerialNumQuery.DrawTitleBox = false;
            this.groupPanelSerialNumQuery.Location = new System.Drawing.Point(3, 12);
            this.groupPanelSerialNumQuery.Name = "groupPanelSerialNumQuery";
            this.groupPanelSerialNumQuery.Size = new System.Drawing.Size(446, 171);
            this.groupPanelSerialNumQuery.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupPanelSerialNumQuery.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupPanelSerialNumQuery.Style.BackColorGradientAngle = 90;
            this.groupPanelSerialNumQuery.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSerialNumQuery.Style.BorderBottomWidth = 1;
            this.groupPanelSerialNumQuery.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanelSerialNumQuery.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSerialNumQuery.Style.BorderLeftWidth = 1;
            this.groupPanelSerialNumQuery.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSerialNumQuery.Style.BorderRightWidth = 1;
            this.groupPanelSerialNumQuery.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanelSerialNumQuery.Style.BorderTopWidth = 1;
            this.groupPanelSerialNumQuery.Style.CornerDiameter = 4;
            this.groupPanelSerialNumQuery.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanelSerialNumQuery.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanelSerialNumQuery.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanelSerialNumQuery.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelSerialNumQuery.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanelSerialNumQuery.TabIndex = 71;
            this.groupPanelSerialNumQuery.Text = "查序列号";
            // 
            // textFixtureBox
            // 
            this.textFixtureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textFixtureBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.textFixtureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textFixtureBox.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textFixtureBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.textFixtureBox.Location = new System.Drawing.Point(283, 82);
            this.textFixtureBox.Name = "textFixtureBox";
            this.textFixtureBox.ReadOnly = true;
            this.textFixtureBox.Size = new System.Drawing.Size(140, 23);
            this.textFixtureBox.TabIndex = 97;
            this.textFixtureBox.TextEncode = ((System.Text.Encoding)(resources.GetObject("textFixtureBox.TextEncode")));
            this.textFixtureBox.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // textUseCountBox
            // 
            this.textUseCountBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textUseCountBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.textUseCountBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textUseCountBox.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textUseCountBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.textUseCountBox.Location = new System.Drawing.Point(65, 82);
            this.textUseCountBox.Name = "textUseCountBox";
            this.textUseCountBox.ReadOnly = true;
            this.textUseCountBox.Size = new System.Drawing.Size(140, 23);
            this.textUseCountBox.TabIndex = 96;
            this.textUseCountBox.TextEncode = ((System.Text.Encoding)(resources.GetObject("textUseCountBox.TextEncode")));
            this.textUseCountBox.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // textSerialNumBox
            // 
            this.textSerialNumBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textSerialNumBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.textSerialNumBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textSerialNumBox.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.textSerialNumBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.textSerialNumBox.Location = new System.Drawing.Point(65, 8);
            this.textSerialNumBox.Max = 1000D;
            this.textSerialNumBox.Min = 0D;
            this.textSerialNumBox.Name = "textSerialNumBox";
            this.textSerialNumBox.Size = new System.Drawing.Size(358, 23);
            this.textSerialNumBox.TabIndex = 95;
            this.textSerialNumBox.TextEncode = ((System.Text.Encoding)(resources.GetObject("textSerialNumBox.TextEncode")));
            this.textSerialNumBox.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // textFormNameBox
            // 
            this.textFormNameBox.Location = new System.Drawing.Point(65, 46);
            this.textFormNameBox.Name = "textFormNameBox";
            this.textFormNameBox.ReadOnly = true;
            this.textFormNameBox.Size = new System.Drawing.Size(358, 21);
            this.textFormNameBox.TabIndex = 80;
            // 
            // labeltextFormname
            // 
            this.labeltextFormname.AutoSize = true;
            this.labeltextFormname.Location = new System.Drawing.Point(6, 46);
            this.labeltextFormname.Name = "labeltextFormname";
            this.labeltextFormname.Size = new System.Drawing.Size(53, 12);
            this.labeltextFormname.TabIndex = 79;
            this.labeltextFormname.Text = "化成名：";
            // 
            // labeltextUseCount
            // 
            this.labeltextUseCount.AutoSize = true;
            this.labeltextUseCount.Location = new System.Drawing.Point(6, 85);
            this.labeltextUseCount.Name = "labeltextUseCount";
            this.labeltextUseCount.Size = new System.Drawing.Size(65, 12);
            this.labeltextUseCount.TabIndex = 77;
            this.labeltextUseCount.Text = "使用次数：";
            // 
            // OKbutton
            // 
            this.OKbutton.Location = new System.Drawing.Point(228, 119);
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.Size = new System.Drawing.Size(75, 23);
            this.OKbutton.TabIndex = 76;
            this.OKbutton.Text = "确认";
            this.OKbutton.UseVisualStyleBackColor = true;
            this.OKbutton.Click += new System.EventHandler(this.OKbutton1_Click);
            // 
            // labeltextFixtureID
            // 
            this.labeltextFixtureID.AutoSize = true;
            this.labeltextFixtureID.Location = new System.Drawing.Point(226, 85);
            this.labeltextFixtureID.Name = "labeltextFixtureID";
            this.labeltextFixtureID.Size = new System.Drawing.Size(53, 12);
            this.labeltextFixtureID.TabIndex = 74;
            this.labeltextFixtureID.Text = "夹具号：";
            // 
            // Inquirebutton
            // 
            this.Inquirebutton.Location = new System.Drawing.Point(348, 119);
            this.Inquirebutton.Name = "Inquirebutton";
            this.Inquirebutton.Size = new System.Drawing.Size(75, 23);
            this.Inquirebutton.TabIndex = 73;
            this.Inquirebutton.Text = "查询";
            this.Inquirebutton.UseVisualStyleBackColor = true;
            this.Inquirebutton.Click += new System.EventHandler(this.buttonInquire_Click);
            // 
            // labeltextSerialNum
            // 
            this.labeltextSerialNum.AutoSize = true;
            this.labeltextSerialNum.Location = new System.Drawing.Point(6, 12);
            this.labeltextSerialNum.Name = "labeltextSerialNum";
            this.labeltextSerialNum.Size = new System.Drawing.Size(53, 12);
            this.labeltextSerialNum.TabIndex = 54;
            this.labeltextSerialNum.Text = "序列号：";
            // 
            // Cancelbutton
            // 
            this.Cancelbutton.Location = new System.Drawing.Point(354, 193);
            this.Cancelbutton.Name = "Cancelbutton";
            this.Cancelbutton.Size = new System.Drawing.Size(75, 23);
            this.Cancelbutton.TabIndex = 82;
            this.Cancelbutton.Text = "关闭";
            this.Cancelbutton.UseVisualStyleBackColor = true;
            this.Cancelbutton.Click += new System.EventHandler(this.Cancelbutton_Click);
            // 
            // ModifyPLC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.ClientSize = new System.Drawing.Size(452, 226);
            this.Controls.Add(this.Cancelbutton);
            this.Controls.Add(this.groupPanelSerialNumQuery);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ModifyPLC";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "修改PLC";
            this.groupPanelSerialNumQuery.ResumeLayout(false);
            this.groupPanelSerialNumQuery.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevComponents.DotNetBar.Controls.GroupPanel groupPanelSerialNumQuery;
        private System.Windows.Forms.Label labeltextSerialNum;
        private System.Windows.Forms.TextBox textFormNameBox;
        private System.Windows.Forms.Label labeltextFormname;
        private System.Windows.Forms.Label labeltextUseCount;
        private System.Windows.Forms.Button OKbutton;
        private System.Windows.Forms.Label labeltextFixtureID;
        private System.Windows.Forms.Button Inquirebutton;
        private System.Windows.Forms.Button Cancelbutton;
        private CommonCtrl.LimitTextBox textSerialNumBox;
        private CommonCtrl.LimitTextBox textFixtureBox;
        private CommonCtrl.LimitTextBox textUseCountBox;
    }
}
