using CommonCtrl;
namespace Steps.TelletiaProtect
{
    partial class TelletiaPrtPressure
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TelletiaPrtPressure));
            this.panelBed = new DevComponents.DotNetBar.PanelEx();
            this.lblBedPressurePrt = new DevComponents.DotNetBar.LabelX();
            this.groupBedPressurePrt = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblStablePressureTime = new DevComponents.DotNetBar.LabelX();
            this.lblStablePressureTimeUnit = new DevComponents.DotNetBar.LabelX();
            this.txtStablePressureTime = new CommonCtrl.LimitTextBox();
            this.lblBedHoldStartDelayTime = new DevComponents.DotNetBar.LabelX();
            this.lblBedVaccumTime = new DevComponents.DotNetBar.LabelX();
            this.lblBedUnitHoldStartDelayTime = new DevComponents.DotNetBar.LabelX();
            this.txtBedHoldStartDelayTime = new CommonCtrl.LimitTextBox();
            this.lblBedHoldTime = new DevComponents.DotNetBar.LabelX();
            this.lblBedContinueDelay = new DevComponents.DotNetBar.LabelX();
            this.lblBedVaccumL = new DevComponents.DotNetBar.LabelX();
            this.lblBedReleaseTime = new DevComponents.DotNetBar.LabelX();
            this.lblBedVaccumValue = new DevComponents.DotNetBar.LabelX();
            this.txtBedVaccumH = new CommonCtrl.LimitTextBox();
            this.lblBedUnitReleaseTime = new DevComponents.DotNetBar.LabelX();
            this.lblBedUnitVaccumH = new DevComponents.DotNetBar.LabelX();
            this.lblBedLeakage = new DevComponents.DotNetBar.LabelX();
            this.txtBedReleaseTime = new CommonCtrl.LimitTextBox();
            this.lblBedPrtDelay = new DevComponents.DotNetBar.LabelX();
            this.lblBedVaccumH = new DevComponents.DotNetBar.LabelX();
            this.lblBedUnitVaccumTime = new DevComponents.DotNetBar.LabelX();
            this.txtBedVaccumTime = new CommonCtrl.LimitTextBox();
            this.lblBedUnitVaccumValue = new DevComponents.DotNetBar.LabelX();
            this.txtBedVaccumValue = new CommonCtrl.LimitTextBox();
            this.lblBedUnitHoldTime = new DevComponents.DotNetBar.LabelX();
            this.txtBedHoldTime = new CommonCtrl.LimitTextBox();
            this.lblBedUnitLeakage = new DevComponents.DotNetBar.LabelX();
            this.txtBedLeakage = new CommonCtrl.LimitTextBox();
            this.lblBedUnitContinueDelay = new DevComponents.DotNetBar.LabelX();
            this.txtBedContinueDelay = new CommonCtrl.LimitTextBox();
            this.lblBedUnitPrtDelay = new DevComponents.DotNetBar.LabelX();
            this.txtBedPrtDelay = new CommonCtrl.LimitTextBox();
            this.lblBedUnitVaccumL = new DevComponents.DotNetBar.LabelX();
            this.txtBedVaccumL = new CommonCtrl.LimitTextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelBed.SuspendLayout();
            this.groupBedPressurePrt.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBed
            // 
            this.panelBed.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelBed.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Metro;
            this.panelBed.Controls.Add(this.lblBedPressurePrt);
            this.panelBed.Controls.Add(this.groupBedPressurePrt);
            this.panelBed.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelBed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBed.Location = new System.Drawing.Point(0, 0);
            this.panelBed.Name = "panelBed";
            this.panelBed.Size = new System.Drawing.Size(670, 576);
            this.panelBed.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelBed.Style.BackColor1.Color = System.Drawing.SystemColors.Control;
            this.panelBed.Style.BackColor2.Color = System.Drawing.SystemColors.Control;
            this.panelBed.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelBed.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelBed.Style.GradientAngle = 90;
            this.panelBed.TabIndex = 4;
            // 
            // lblBedPressurePrt
            // 
            this.lblBedPressurePrt.AutoSize = true;
            // 
            // 
            // 
            this.lblBedPressurePrt.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBedPressurePrt.Location = new System.Drawing.Point(18, 26);
            this.lblBedPressurePrt.Name = "lblBedPressurePrt";
            this.lblBedPressurePrt.Size = new System.Drawing.Size(56, 18);
            this.lblBedPressurePrt.TabIndex = 38;
            this.lblBedPressurePrt.Text = "气压保护";
            // 
            // groupBedPressurePrt
            // 
            this.groupBedPressurePrt.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupBedPressurePrt.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupBedPressurePrt.Controls.Add(this.lblStablePressureTime);
            this.groupBedPressurePrt.Controls.Add(this.lblStablePressureTimeUnit);
            this.groupBedPressurePrt.Controls.Add(this.txtStablePressureTime);
            this.groupBedPressurePrt.Controls.Add(this.lblBedHoldStartDelayTime);
            this.groupBedPressurePrt.Controls.Add(this.lblBedVaccumTime);
            this.groupBedPressurePrt.Controls.Add(this.lblBedUnitHoldStartDelayTime);
            this.groupBedPressurePrt.Controls.Add(this.txtBedHoldStartDelayTime);
            this.groupBedPressurePrt.Controls.Add(this.lblBedHoldTime);
            this.groupBedPressurePrt.Controls.Add(this.lblBedContinueDelay);
            this.groupBedPressurePrt.Controls.Add(this.lblBedVaccumL);
            this.groupBedPressurePrt.Controls.Add(this.lblBedReleaseTime);
            this.groupBedPressurePrt.Controls.Add(this.lblBedVaccumValue);
            this.groupBedPressurePrt.Controls.Add(this.txtBedVaccumH);
            this.groupBedPressurePrt.Controls.Add(this.lblBedUnitReleaseTime);
            this.groupBedPressurePrt.Controls.Add(this.lblBedUnitVaccumH);
            this.groupBedPressurePrt.Controls.Add(this.lblBedLeakage);
            this.groupBedPressurePrt.Controls.Add(this.txtBedReleaseTime);
            this.groupBedPressurePrt.Controls.Add(this.lblBedPrtDelay);
            this.groupBedPressurePrt.Controls.Add(this.lblBedVaccumH);
            this.groupBedPressurePrt.Controls.Add(this.lblBedUnitVaccumTime);
            this.groupBedPressurePrt.Controls.Add(this.txtBedVaccumTime);
            this.groupBedPressurePrt.Controls.Add(this.lblBedUnitVaccumValue);
            this.groupBedPressurePrt.Controls.Add(this.txtBedVaccumValue);
            this.groupBedPressurePrt.Controls.Add(this.lblBedUnitHoldTime);
            this.groupBedPressurePrt.Controls.Add(this.txtBedHoldTime);
            this.groupBedPressurePrt.Controls.Add(this.lblBedUnitLeakage);
            this.groupBedPressurePrt.Controls.Add(this.txtBedLeakage);
            this.groupBedPressurePrt.Controls.Add(this.lblBedUnitContinueDelay);
            this.groupBedPressurePrt.Controls.Add(this.txtBedContinueDelay);
            this.groupBedPressurePrt.Controls.Add(this.lblBedUnitPrtDelay);
            this.groupBedPressurePrt.Controls.Add(this.txtBedPrtDelay);
            this.groupBedPressurePrt.Controls.Add(this.lblBedUnitVaccumL);
            this.groupBedPressurePrt.Controls.Add(this.txtBedVaccumL);
            // 
            // 
            // 
            this.groupBedPressurePrt.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupBedPressurePrt.DrawTitleBox = false;
            this.groupBedPressurePrt.Location = new System.Drawing.Point(9, 34);
            this.groupBedPressurePrt.Name = "groupBedPressurePrt";
            this.groupBedPressurePrt.Size = new System.Drawing.Size(649, 221);
            this.groupBedPressurePrt.Style.BackColor = System.Drawing.SystemColors.Control;
            this.groupBedPressurePrt.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.groupBedPressurePrt.Style.BackColorGradientAngle = 90;
            this.groupBedPressurePrt.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBedPressurePrt.Style.BorderBottomWidth = 1;
            this.groupBedPressurePrt.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupBedPressurePrt.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBedPressurePrt.Style.BorderLeftWidth = 1;
            this.groupBedPressurePrt.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBedPressurePrt.Style.BorderRightWidth = 1;
            this.groupBedPressurePrt.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupBedPressurePrt.Style.BorderTopWidth = 1;
            this.groupBedPressurePrt.Style.CornerDiameter = 4;
            this.groupBedPressurePrt.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupBedPressurePrt.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupBedPressurePrt.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            // 
            // 
            // 
            this.groupBedPressurePrt.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.groupBedPressurePrt.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupBedPressurePrt.TabIndex = 25;
            // 
            // lblStablePressureTime
            // 
            this.lblStablePressureTime.AutoSize = true;
            // 
            // 
            // 
            this.lblStablePressureTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStablePressureTime.Location = new System.Drawing.Point(18, 187);
            this.lblStablePressureTime.Name = "lblStablePressureTime";
            this.lblStablePressureTime.Size = new System.Drawing.Size(56, 18);
            this.lblStablePressureTime.TabIndex = 46;
            this.lblStablePressureTime.Text = "稳压时间";
            // 
            // lblStablePressureTimeUnit
            // 
            this.lblStablePressureTimeUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblStablePressureTimeUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblStablePressureTimeUnit.Location = new System.Drawing.Point(284, 187);
            this.lblStablePressureTimeUnit.Name = "lblStablePressureTimeUnit";
            this.lblStablePressureTimeUnit.Size = new System.Drawing.Size(19, 16);
            this.lblStablePressureTimeUnit.TabIndex = 47;
            this.lblStablePressureTimeUnit.Text = "ms";
            // 
            // txtStablePressureTime
            // 
            this.txtStablePressureTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtStablePressureTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStablePressureTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtStablePressureTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtStablePressureTime.Location = new System.Drawing.Point(205, 184);
            this.txtStablePressureTime.MaxLength = 5;
            this.txtStablePressureTime.Name = "txtStablePressureTime";
            this.txtStablePressureTime.Size = new System.Drawing.Size(70, 23);
            this.txtStablePressureTime.TabIndex = 45;
            this.txtStablePressureTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtStablePressureTime.TextEncode")));
            this.txtStablePressureTime.TextInputType = CommonCtrl.LimitTextBox.InputType.FLOAT;
            // 
            // lblBedHoldStartDelayTime
            // 
            this.lblBedHoldStartDelayTime.AutoSize = true;
            // 
            // 
            // 
            this.lblBedHoldStartDelayTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBedHoldStartDelayTime.Location = new System.Drawing.Point(339, 152);
            this.lblBedHoldStartDelayTime.Name = "lblBedHoldStartDelayTime";
            this.lblBedHoldStartDelayTime.Size = new System.Drawing.Size(105, 18);
            this.lblBedHoldStartDelayTime.TabIndex = 39;
            this.lblBedHoldStartDelayTime.Text = "保压起始延时时间";
            // 
            // lblBedVaccumTime
            // 
            this.lblBedVaccumTime.AutoSize = true;
            // 
            // 
            // 
            this.lblBedVaccumTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBedVaccumTime.Location = new System.Drawing.Point(339, 116);
            this.lblBedVaccumTime.Name = "lblBedVaccumTime";
            this.lblBedVaccumTime.Size = new System.Drawing.Size(68, 18);
            this.lblBedVaccumTime.TabIndex = 40;
            this.lblBedVaccumTime.Text = "抽真空时间";
            // 
            // lblBedUnitHoldStartDelayTime
            // 
            this.lblBedUnitHoldStartDelayTime.AutoSize = true;
            // 
            // 
            // 
            this.lblBedUnitHoldStartDelayTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBedUnitHoldStartDelayTime.Location = new System.Drawing.Point(607, 153);
            this.lblBedUnitHoldStartDelayTime.Name = "lblBedUnitHoldStartDelayTime";
            this.lblBedUnitHoldStartDelayTime.Size = new System.Drawing.Size(19, 16);
            this.lblBedUnitHoldStartDelayTime.TabIndex = 44;
            this.lblBedUnitHoldStartDelayTime.Text = "ms";
            // 
            // txtBedHoldStartDelayTime
            // 
            this.txtBedHoldStartDelayTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBedHoldStartDelayTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBedHoldStartDelayTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBedHoldStartDelayTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBedHoldStartDelayTime.Location = new System.Drawing.Point(525, 150);
            this.txtBedHoldStartDelayTime.MaxLength = 7;
            this.txtBedHoldStartDelayTime.Name = "txtBedHoldStartDelayTime";
            this.txtBedHoldStartDelayTime.Size = new System.Drawing.Size(70, 23);
            this.txtBedHoldStartDelayTime.TabIndex = 12;
            this.txtBedHoldStartDelayTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBedHoldStartDelayTime.TextEncode")));
            this.txtBedHoldStartDelayTime.TextInputType = CommonCtrl.LimitTextBox.InputType.FLOAT;
            // 
            // lblBedHoldTime
            // 
            this.lblBedHoldTime.AutoSize = true;
            // 
            // 
            // 
            this.lblBedHoldTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBedHoldTime.Location = new System.Drawing.Point(339, 80);
            this.lblBedHoldTime.Name = "lblBedHoldTime";
            this.lblBedHoldTime.Size = new System.Drawing.Size(56, 18);
            this.lblBedHoldTime.TabIndex = 38;
            this.lblBedHoldTime.Text = "保压时间";
            // 
            // lblBedContinueDelay
            // 
            this.lblBedContinueDelay.AutoSize = true;
            // 
            // 
            // 
            this.lblBedContinueDelay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBedContinueDelay.Location = new System.Drawing.Point(339, 47);
            this.lblBedContinueDelay.Name = "lblBedContinueDelay";
            this.lblBedContinueDelay.Size = new System.Drawing.Size(81, 18);
            this.lblBedContinueDelay.TabIndex = 31;
            this.lblBedContinueDelay.Text = "气压持续延时";
            // 
            // lblBedVaccumL
            // 
            this.lblBedVaccumL.AutoSize = true;
            // 
            // 
            // 
            this.lblBedVaccumL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBedVaccumL.Location = new System.Drawing.Point(339, 18);
            this.lblBedVaccumL.Name = "lblBedVaccumL";
            this.lblBedVaccumL.Size = new System.Drawing.Size(130, 18);
            this.lblBedVaccumL.TabIndex = 35;
            this.lblBedVaccumL.Text = "抽真空下限(绝对值)<=";
            // 
            // lblBedReleaseTime
            // 
            this.lblBedReleaseTime.AutoSize = true;
            // 
            // 
            // 
            this.lblBedReleaseTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBedReleaseTime.Location = new System.Drawing.Point(18, 152);
            this.lblBedReleaseTime.Name = "lblBedReleaseTime";
            this.lblBedReleaseTime.Size = new System.Drawing.Size(130, 18);
            this.lblBedReleaseTime.TabIndex = 36;
            this.lblBedReleaseTime.Text = "泄真空真空值(绝对值)";
            // 
            // lblBedVaccumValue
            // 
            this.lblBedVaccumValue.AutoSize = true;
            // 
            // 
            // 
            this.lblBedVaccumValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBedVaccumValue.Location = new System.Drawing.Point(18, 116);
            this.lblBedVaccumValue.Name = "lblBedVaccumValue";
            this.lblBedVaccumValue.Size = new System.Drawing.Size(130, 18);
            this.lblBedVaccumValue.TabIndex = 37;
            this.lblBedVaccumValue.Text = "抽真空真空值(绝对值)";
            // 
            // txtBedVaccumH
            // 
            this.txtBedVaccumH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBedVaccumH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBedVaccumH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBedVaccumH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBedVaccumH.Location = new System.Drawing.Point(205, 15);
            this.txtBedVaccumH.MaxLength = 5;
            this.txtBedVaccumH.Name = "txtBedVaccumH";
            this.txtBedVaccumH.Size = new System.Drawing.Size(70, 23);
            this.txtBedVaccumH.TabIndex = 4;
            this.txtBedVaccumH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBedVaccumH.TextEncode")));
            this.txtBedVaccumH.TextInputType = CommonCtrl.LimitTextBox.InputType.FLOAT;
            // 
            // lblBedUnitReleaseTime
            // 
            this.lblBedUnitReleaseTime.AutoSize = true;
            // 
            // 
            // 
            this.lblBedUnitReleaseTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBedUnitReleaseTime.Location = new System.Drawing.Point(284, 152);
            this.lblBedUnitReleaseTime.Name = "lblBedUnitReleaseTime";
            this.lblBedUnitReleaseTime.Size = new System.Drawing.Size(25, 16);
            this.lblBedUnitReleaseTime.TabIndex = 41;
            this.lblBedUnitReleaseTime.Text = "KPa";
            // 
            // lblBedUnitVaccumH
            // 
            this.lblBedUnitVaccumH.AutoSize = true;
            // 
            // 
            // 
            this.lblBedUnitVaccumH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBedUnitVaccumH.Location = new System.Drawing.Point(284, 18);
            this.lblBedUnitVaccumH.Name = "lblBedUnitVaccumH";
            this.lblBedUnitVaccumH.Size = new System.Drawing.Size(25, 16);
            this.lblBedUnitVaccumH.TabIndex = 20;
            this.lblBedUnitVaccumH.Text = "KPa";
            // 
            // lblBedLeakage
            // 
            this.lblBedLeakage.AutoSize = true;
            // 
            // 
            // 
            this.lblBedLeakage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBedLeakage.Location = new System.Drawing.Point(18, 80);
            this.lblBedLeakage.Name = "lblBedLeakage";
            this.lblBedLeakage.Size = new System.Drawing.Size(56, 18);
            this.lblBedLeakage.TabIndex = 34;
            this.lblBedLeakage.Text = "气压漏率";
            // 
            // txtBedReleaseTime
            // 
            this.txtBedReleaseTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBedReleaseTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBedReleaseTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBedReleaseTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBedReleaseTime.Location = new System.Drawing.Point(205, 149);
            this.txtBedReleaseTime.MaxLength = 5;
            this.txtBedReleaseTime.Name = "txtBedReleaseTime";
            this.txtBedReleaseTime.Size = new System.Drawing.Size(70, 23);
            this.txtBedReleaseTime.TabIndex = 11;
            this.txtBedReleaseTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBedReleaseTime.TextEncode")));
            this.txtBedReleaseTime.TextInputType = CommonCtrl.LimitTextBox.InputType.FLOAT;
            // 
            // lblBedPrtDelay
            // 
            this.lblBedPrtDelay.AutoSize = true;
            // 
            // 
            // 
            this.lblBedPrtDelay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBedPrtDelay.Location = new System.Drawing.Point(18, 47);
            this.lblBedPrtDelay.Name = "lblBedPrtDelay";
            this.lblBedPrtDelay.Size = new System.Drawing.Size(81, 18);
            this.lblBedPrtDelay.TabIndex = 32;
            this.lblBedPrtDelay.Text = "气压保护延时";
            // 
            // lblBedVaccumH
            // 
            this.lblBedVaccumH.AutoSize = true;
            // 
            // 
            // 
            this.lblBedVaccumH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBedVaccumH.Location = new System.Drawing.Point(18, 18);
            this.lblBedVaccumH.Name = "lblBedVaccumH";
            this.lblBedVaccumH.Size = new System.Drawing.Size(130, 18);
            this.lblBedVaccumH.TabIndex = 33;
            this.lblBedVaccumH.Text = "抽真空上限(绝对值)>=";
            // 
            // lblBedUnitVaccumTime
            // 
            this.lblBedUnitVaccumTime.AutoSize = true;
            // 
            // 
            // 
            this.lblBedUnitVaccumTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBedUnitVaccumTime.Location = new System.Drawing.Point(607, 117);
            this.lblBedUnitVaccumTime.Name = "lblBedUnitVaccumTime";
            this.lblBedUnitVaccumTime.Size = new System.Drawing.Size(19, 16);
            this.lblBedUnitVaccumTime.TabIndex = 38;
            this.lblBedUnitVaccumTime.Text = "ms";
            // 
            // txtBedVaccumTime
            // 
            this.txtBedVaccumTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBedVaccumTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBedVaccumTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBedVaccumTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBedVaccumTime.Location = new System.Drawing.Point(525, 114);
            this.txtBedVaccumTime.MaxLength = 7;
            this.txtBedVaccumTime.Name = "txtBedVaccumTime";
            this.txtBedVaccumTime.Size = new System.Drawing.Size(70, 23);
            this.txtBedVaccumTime.TabIndex = 10;
            this.txtBedVaccumTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBedVaccumTime.TextEncode")));
            this.txtBedVaccumTime.TextInputType = CommonCtrl.LimitTextBox.InputType.FLOAT;
            // 
            // lblBedUnitVaccumValue
            // 
            this.lblBedUnitVaccumValue.AutoSize = true;
            // 
            // 
            // 
            this.lblBedUnitVaccumValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBedUnitVaccumValue.Location = new System.Drawing.Point(284, 116);
            this.lblBedUnitVaccumValue.Name = "lblBedUnitVaccumValue";
            this.lblBedUnitVaccumValue.Size = new System.Drawing.Size(25, 16);
            this.lblBedUnitVaccumValue.TabIndex = 35;
            this.lblBedUnitVaccumValue.Text = "KPa";
            // 
            // txtBedVaccumValue
            // 
            this.txtBedVaccumValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBedVaccumValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBedVaccumValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBedVaccumValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBedVaccumValue.Location = new System.Drawing.Point(205, 113);
            this.txtBedVaccumValue.MaxLength = 5;
            this.txtBedVaccumValue.Name = "txtBedVaccumValue";
            this.txtBedVaccumValue.Size = new System.Drawing.Size(70, 23);
            this.txtBedVaccumValue.TabIndex = 9;
            this.txtBedVaccumValue.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBedVaccumValue.TextEncode")));
            this.txtBedVaccumValue.TextInputType = CommonCtrl.LimitTextBox.InputType.FLOAT;
            // 
            // lblBedUnitHoldTime
            // 
            this.lblBedUnitHoldTime.AutoSize = true;
            // 
            // 
            // 
            this.lblBedUnitHoldTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBedUnitHoldTime.Location = new System.Drawing.Point(607, 84);
            this.lblBedUnitHoldTime.Name = "lblBedUnitHoldTime";
            this.lblBedUnitHoldTime.Size = new System.Drawing.Size(19, 16);
            this.lblBedUnitHoldTime.TabIndex = 32;
            this.lblBedUnitHoldTime.Text = "ms";
            // 
            // txtBedHoldTime
            // 
            this.txtBedHoldTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBedHoldTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBedHoldTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBedHoldTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBedHoldTime.Location = new System.Drawing.Point(525, 81);
            this.txtBedHoldTime.MaxLength = 7;
            this.txtBedHoldTime.Name = "txtBedHoldTime";
            this.txtBedHoldTime.Size = new System.Drawing.Size(70, 23);
            this.txtBedHoldTime.TabIndex = 8;
            this.txtBedHoldTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBedHoldTime.TextEncode")));
            this.txtBedHoldTime.TextInputType = CommonCtrl.LimitTextBox.InputType.FLOAT;
            // 
            // lblBedUnitLeakage
            // 
            this.lblBedUnitLeakage.AutoSize = true;
            // 
            // 
            // 
            this.lblBedUnitLeakage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBedUnitLeakage.Location = new System.Drawing.Point(284, 83);
            this.lblBedUnitLeakage.Name = "lblBedUnitLeakage";
            this.lblBedUnitLeakage.Size = new System.Drawing.Size(50, 16);
            this.lblBedUnitLeakage.TabIndex = 29;
            this.lblBedUnitLeakage.Text = "KPa/min";
            // 
            // txtBedLeakage
            // 
            this.txtBedLeakage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBedLeakage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBedLeakage.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBedLeakage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBedLeakage.Location = new System.Drawing.Point(205, 80);
            this.txtBedLeakage.MaxLength = 7;
            this.txtBedLeakage.Name = "txtBedLeakage";
            this.txtBedLeakage.Size = new System.Drawing.Size(70, 23);
            this.txtBedLeakage.TabIndex = 7;
            this.txtBedLeakage.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBedLeakage.TextEncode")));
            this.txtBedLeakage.TextInputType = CommonCtrl.LimitTextBox.InputType.FLOAT;
            // 
            // lblBedUnitContinueDelay
            // 
            this.lblBedUnitContinueDelay.AutoSize = true;
            // 
            // 
            // 
            this.lblBedUnitContinueDelay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBedUnitContinueDelay.Location = new System.Drawing.Point(607, 48);
            this.lblBedUnitContinueDelay.Name = "lblBedUnitContinueDelay";
            this.lblBedUnitContinueDelay.Size = new System.Drawing.Size(19, 16);
            this.lblBedUnitContinueDelay.TabIndex = 26;
            this.lblBedUnitContinueDelay.Text = "ms";
            // 
            // txtBedContinueDelay
            // 
            this.txtBedContinueDelay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBedContinueDelay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBedContinueDelay.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBedContinueDelay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBedContinueDelay.Location = new System.Drawing.Point(525, 45);
            this.txtBedContinueDelay.MaxLength = 7;
            this.txtBedContinueDelay.Name = "txtBedContinueDelay";
            this.txtBedContinueDelay.Size = new System.Drawing.Size(70, 23);
            this.txtBedContinueDelay.TabIndex = 6;
            this.txtBedContinueDelay.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBedContinueDelay.TextEncode")));
            this.txtBedContinueDelay.TextInputType = CommonCtrl.LimitTextBox.InputType.FLOAT;
            // 
            // lblBedUnitPrtDelay
            // 
            this.lblBedUnitPrtDelay.AutoSize = true;
            // 
            // 
            // 
            this.lblBedUnitPrtDelay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBedUnitPrtDelay.Location = new System.Drawing.Point(284, 47);
            this.lblBedUnitPrtDelay.Name = "lblBedUnitPrtDelay";
            this.lblBedUnitPrtDelay.Size = new System.Drawing.Size(19, 16);
            this.lblBedUnitPrtDelay.TabIndex = 23;
            this.lblBedUnitPrtDelay.Text = "ms";
            // 
            // txtBedPrtDelay
            // 
            this.txtBedPrtDelay.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBedPrtDelay.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBedPrtDelay.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBedPrtDelay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBedPrtDelay.Location = new System.Drawing.Point(205, 44);
            this.txtBedPrtDelay.MaxLength = 7;
            this.txtBedPrtDelay.Name = "txtBedPrtDelay";
            this.txtBedPrtDelay.Size = new System.Drawing.Size(70, 23);
            this.txtBedPrtDelay.TabIndex = 5;
            this.txtBedPrtDelay.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBedPrtDelay.TextEncode")));
            this.txtBedPrtDelay.TextInputType = CommonCtrl.LimitTextBox.InputType.FLOAT;
            // 
            // lblBedUnitVaccumL
            // 
            this.lblBedUnitVaccumL.AutoSize = true;
            // 
            // 
            // 
            this.lblBedUnitVaccumL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblBedUnitVaccumL.Location = new System.Drawing.Point(607, 18);
            this.lblBedUnitVaccumL.Name = "lblBedUnitVaccumL";
            this.lblBedUnitVaccumL.Size = new System.Drawing.Size(25, 16);
            this.lblBedUnitVaccumL.TabIndex = 17;
            this.lblBedUnitVaccumL.Text = "KPa";
            // 
            // txtBedVaccumL
            // 
            this.txtBedVaccumL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBedVaccumL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBedVaccumL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBedVaccumL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBedVaccumL.Location = new System.Drawing.Point(525, 15);
            this.txtBedVaccumL.MaxLength = 5;
            this.txtBedVaccumL.Name = "txtBedVaccumL";
            this.txtBedVaccumL.Size = new System.Drawing.Size(70, 23);
            this.txtBedVaccumL.TabIndex = 3;
            this.txtBedVaccumL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBedVaccumL.TextEncode")));
            this.txtBedVaccumL.TextInputType = CommonCtrl.LimitTextBox.InputType.FLOAT;
            // 
            // TelletiaPrtPressure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(670, 576);
            this.Controls.Add(this.panelBed);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TelletiaPrtPressure";
            this.Text = "TelletiaPrtPressure";
            this.panelBed.ResumeLayout(false);
            this.panelBed.PerformLayout();
            this.groupBedPressurePrt.ResumeLayout(false);
            this.groupBedPressurePrt.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private DevComponents.DotNetBar.PanelEx panelBed;
        private DevComponents.DotNetBar.Controls.GroupPanel groupBedPressurePrt;
        private DevComponents.DotNetBar.LabelX lblBedUnitHoldStartDelayTime;
        private LimitTextBox txtBedHoldStartDelayTime;
        private DevComponents.DotNetBar.LabelX lblBedUnitReleaseTime;
        private LimitTextBox txtBedReleaseTime;
        private DevComponents.DotNetBar.LabelX lblBedUnitVaccumTime;
        private LimitTextBox txtBedVaccumTime;
        private DevComponents.DotNetBar.LabelX lblBedUnitVaccumValue;
        private LimitTextBox txtBedVaccumValue;
        private DevComponents.DotNetBar.LabelX lblBedUnitHoldTime;
        private LimitTextBox txtBedHoldTime;
        private DevComponents.DotNetBar.LabelX lblBedUnitLeakage;
        private LimitTextBox txtBedLeakage;
        private DevComponents.DotNetBar.LabelX lblBedUnitContinueDelay;
        private LimitTextBox txtBedContinueDelay;
        private DevComponents.DotNetBar.LabelX lblBedUnitPrtDelay;
        private LimitTextBox txtBedPrtDelay;
        private DevComponents.DotNetBar.LabelX lblBedUnitVaccumH;
        private LimitTextBox txtBedVaccumH;
        private DevComponents.DotNetBar.LabelX lblBedUnitVaccumL;
        private LimitTextBox txtBedVaccumL;
        private DevComponents.DotNetBar.LabelX lblBedHoldStartDelayTime;
        private DevComponents.DotNetBar.LabelX lblBedVaccumTime;
        private DevComponents.DotNetBar.LabelX lblBedHoldTime;
        private DevComponents.DotNetBar.LabelX lblBedContinueDelay;
        private DevComponents.DotNetBar.LabelX lblBedVaccumL;
        private DevComponents.DotNetBar.LabelX lblBedReleaseTime;
        private DevComponents.DotNetBar.LabelX lblBedVaccumValue;
        private DevComponents.DotNetBar.LabelX lblBedLeakage;
        private DevComponents.DotNetBar.LabelX lblBedPrtDelay;
        private DevComponents.DotNetBar.LabelX lblBedVaccumH;
        private DevComponents.DotNetBar.LabelX lblBedPressurePrt;
        private System.Windows.Forms.ToolTip toolTip1;
        #region 气压页面

        DevComponents.DotNetBar.LabelX lblStablePressureTime;
        DevComponents.DotNetBar.LabelX lblStablePressureTimeUnit;
        private LimitTextBox txtStablePressureTime;

        #endregion
    }
}
