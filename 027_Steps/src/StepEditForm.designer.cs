using System;
using System.ComponentModel;

using System.Windows.Forms;
using System.Drawing;

using DevComponents;
using DevComponents.DotNetBar;
using DevComponents.Editors.DateTimeAdv;
using CommonCtrl;

using Common;
namespace Steps
{
    public partial class StepEdit : FormEx, IStepDownloadStepGuidFile, ISubStep
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Steps.StepEdit));
            
            panelDockContainer1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
            panelDockContainer1.Controls.Add(this.panelPreset);
            panelDockContainer1.DisabledBackColor = System.Drawing.Color.Empty;
            panelDockContainer1.Location = new System.Drawing.Point(3, 26);
            panelDockContainer1.Name = "panelDockContainer1";
            panelDockContainer1.Size = new System.Drawing.Size(254, 467);
            panelDockContainer1.Style.Alignment = System.Drawing.StringAlignment.Center;
            panelDockContainer1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            panelDockContainer1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            panelDockContainer1.Style.GradientAngle = 90;
            panelDockContainer1.TabIndex = 10;
            // 
            // panelPreset
            // 
            this.panelPreset.Controls.Add(this.labelTempTolerance);
            this.panelPreset.Controls.Add(this.txtTempTolerance);
            this.panelPreset.Controls.Add(this.labelTempToleranceUnit);
            this.panelPreset.Controls.Add(this.labelPressTolerance);
            this.panelPreset.Controls.Add(this.txtPressTolerance);
            this.panelPreset.Controls.Add(this.labelPressToleranceUnit);
            this.panelPreset.Controls.Add(this.labelPreTemperature);
            this.panelPreset.Controls.Add(this.txtPreTemperature);
            this.panelPreset.Controls.Add(this.labelPreTemperatureUnit);
            this.panelPreset.Controls.Add(this.labelPrePressure);
            this.panelPreset.Controls.Add(this.txtPrePressure);
            this.panelPreset.Controls.Add(this.labelPrePressureUnit);
            this.panelPreset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPreset.Location = new System.Drawing.Point(0, 0);
            this.panelPreset.Name = "panelPreset";
            this.panelPreset.Size = new System.Drawing.Size(254, 467);
            this.panelPreset.TabIndex = 0;
            // 
            // labelTempTolerance
            // 
            this.labelTempTolerance.AutoSize = true;
            this.labelTempTolerance.Location = new System.Drawing.Point(14, 125);
            this.labelTempTolerance.Name = "labelTempTolerance";
            this.labelTempTolerance.Size = new System.Drawing.Size(53, 12);
            this.labelTempTolerance.TabIndex = 104;
            this.labelTempTolerance.Text = "温度公差";
            this.labelTempTolerance.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // txtTempTolerance
            // 
            this.txtTempTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTempTolerance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTempTolerance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTempTolerance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTempTolerance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTempTolerance.Location = new System.Drawing.Point(107, 121);
            this.txtTempTolerance.MaxLength = 7;
            this.txtTempTolerance.Name = "txtTempTolerance";
            this.txtTempTolerance.Size = new System.Drawing.Size(102, 23);
            this.txtTempTolerance.TabIndex = 103;
            this.txtTempTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTempTolerance.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTempTolerance.TextEncode")));
            this.txtTempTolerance.TextInputType = CommonCtrl.LimitTextBox.InputType.SignedFloat;
            this.txtTempTolerance.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // labelTempToleranceUnit
            // 
            this.labelTempToleranceUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTempToleranceUnit.AutoSize = true;
            this.labelTempToleranceUnit.Location = new System.Drawing.Point(214, 127);
            this.labelTempToleranceUnit.Name = "labelTempToleranceUnit";
            this.labelTempToleranceUnit.Size = new System.Drawing.Size(17, 12);
            this.labelTempToleranceUnit.TabIndex = 102;
            this.labelTempToleranceUnit.Text = "℃";
            this.labelTempToleranceUnit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // labelPressTolerance
            // 
            this.labelPressTolerance.AutoSize = true;
            this.labelPressTolerance.Location = new System.Drawing.Point(14, 90);
            this.labelPressTolerance.Name = "labelPressTolerance";
            this.labelPressTolerance.Size = new System.Drawing.Size(53, 12);
            this.labelPressTolerance.TabIndex = 101;
            this.labelPressTolerance.Text = "压力公差";
            this.labelPressTolerance.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // txtPressTolerance
            // 
            this.txtPressTolerance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPressTolerance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPressTolerance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPressTolerance.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPressTolerance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPressTolerance.Location = new System.Drawing.Point(107, 86);
            this.txtPressTolerance.MaxLength = 7;
            this.txtPressTolerance.Name = "txtPressTolerance";
            this.txtPressTolerance.Size = new System.Drawing.Size(102, 23);
            this.txtPressTolerance.TabIndex = 100;
            this.txtPressTolerance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPressTolerance.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPressTolerance.TextEncode")));
            this.txtPressTolerance.TextInputType = CommonCtrl.LimitTextBox.InputType.SignedFloat;
            this.txtPressTolerance.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // labelPressToleranceUnit
            // 
            this.labelPressToleranceUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPressToleranceUnit.AutoSize = true;
            this.labelPressToleranceUnit.Location = new System.Drawing.Point(214, 92);
            this.labelPressToleranceUnit.Name = "labelPressToleranceUnit";
            this.labelPressToleranceUnit.Size = new System.Drawing.Size(17, 12);
            this.labelPressToleranceUnit.TabIndex = 99;
            this.labelPressToleranceUnit.Text = "Kg";
            this.labelPressToleranceUnit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // labelPreTemperature
            // 
            this.labelPreTemperature.AutoSize = true;
            this.labelPreTemperature.Location = new System.Drawing.Point(14, 55);
            this.labelPreTemperature.Name = "labelPreTemperature";
            this.labelPreTemperature.Size = new System.Drawing.Size(53, 12);
            this.labelPreTemperature.TabIndex = 98;
            this.labelPreTemperature.Text = "预设温度";
            this.labelPreTemperature.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // txtPreTemperature
            // 
            this.txtPreTemperature.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPreTemperature.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPreTemperature.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPreTemperature.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPreTemperature.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPreTemperature.Location = new System.Drawing.Point(107, 51);
            this.txtPreTemperature.MaxLength = 7;
            this.txtPreTemperature.Name = "txtPreTemperature";
            this.txtPreTemperature.Size = new System.Drawing.Size(102, 23);
            this.txtPreTemperature.TabIndex = 97;
            this.txtPreTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPreTemperature.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPreTemperature.TextEncode")));
            this.txtPreTemperature.TextInputType = CommonCtrl.LimitTextBox.InputType.SignedFloat;
            this.txtPreTemperature.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // labelPreTemperatureUnit
            // 
            this.labelPreTemperatureUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPreTemperatureUnit.AutoSize = true;
            this.labelPreTemperatureUnit.Location = new System.Drawing.Point(214, 57);
            this.labelPreTemperatureUnit.Name = "labelPreTemperatureUnit";
            this.labelPreTemperatureUnit.Size = new System.Drawing.Size(17, 12);
            this.labelPreTemperatureUnit.TabIndex = 96;
            this.labelPreTemperatureUnit.Text = "℃";
            this.labelPreTemperatureUnit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // labelPrePressure
            // 
            this.labelPrePressure.AutoSize = true;
            this.labelPrePressure.Location = new System.Drawing.Point(14, 20);
            this.labelPrePressure.Name = "labelPrePressure";
            this.labelPrePressure.Size = new System.Drawing.Size(53, 12);
            this.labelPrePressure.TabIndex = 95;
            this.labelPrePressure.Text = "预设压力";
            this.labelPrePressure.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // txtPrePressure
            // 
            this.txtPrePressure.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrePressure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPrePressure.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrePressure.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPrePressure.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPrePressure.Location = new System.Drawing.Point(107, 16);
            this.txtPrePressure.MaxLength = 7;
            this.txtPrePressure.Name = "txtPrePressure";
            this.txtPrePressure.Size = new System.Drawing.Size(102, 23);
            this.txtPrePressure.TabIndex = 94;
            this.txtPrePressure.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrePressure.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPrePressure.TextEncode")));
            this.txtPrePressure.TextInputType = CommonCtrl.LimitTextBox.InputType.SignedFloat;
            this.txtPrePressure.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // labelPrePressureUnit
            // 
            this.labelPrePressureUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelPrePressureUnit.AutoSize = true;
            this.labelPrePressureUnit.Location = new System.Drawing.Point(214, 22);
            this.labelPrePressureUnit.Name = "labelPrePressureUnit";
            this.labelPrePressureUnit.Size = new System.Drawing.Size(17, 12);
            this.labelPrePressureUnit.TabIndex = 93;
            this.labelPrePressureUnit.Text = "Kg";
            this.labelPrePressureUnit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // panelDockContainerTempBox
            // 
            this.panelDockContainerTempBox.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
            this.panelDockContainerTempBox.Controls.Add(this.panelTempBox);
            this.panelDockContainerTempBox.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerTempBox.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerTempBox.Name = "panelDockContainerTempBox";
            this.panelDockContainerTempBox.Size = new System.Drawing.Size(254, 467);
            this.panelDockContainerTempBox.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerTempBox.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.panelDockContainerTempBox.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainerTempBox.Style.GradientAngle = 90;
            this.panelDockContainerTempBox.TabIndex = 6;
            // 
            // panelTempBox
            // 
            this.panelTempBox.BackColor = System.Drawing.SystemColors.Control;
            this.panelTempBox.Controls.Add(this.lblTempBoxPressL);
            this.panelTempBox.Controls.Add(this.lblTempBoxPressLUnit);
            this.panelTempBox.Controls.Add(this.txtTempBoxPressL);
            this.panelTempBox.Controls.Add(this.lblTempBoxTempL);
            this.panelTempBox.Controls.Add(this.lblTempBoxTempH);
            this.panelTempBox.Controls.Add(this.lblTempBoxPressH);
            this.panelTempBox.Controls.Add(this.lblTempBoxPrt);
            this.panelTempBox.Controls.Add(this.lblTempBoxTempHUnit);
            this.panelTempBox.Controls.Add(this.txtTempBoxTempH);
            this.panelTempBox.Controls.Add(this.txtTempBoxTempL);
            this.panelTempBox.Controls.Add(this.lblTempBoxPressHUnit);
            this.panelTempBox.Controls.Add(this.lblTempBoxTempLUnit);
            this.panelTempBox.Controls.Add(this.txtTempBoxPressH);
            this.panelTempBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTempBox.Location = new System.Drawing.Point(0, 0);
            this.panelTempBox.Name = "panelTempBox";
            this.panelTempBox.Size = new System.Drawing.Size(254, 467);
            this.panelTempBox.TabIndex = 2;
            // 
            // lblTempBoxPressL
            // 
            this.lblTempBoxPressL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTempBoxPressL.AutoSize = true;
            this.lblTempBoxPressL.Location = new System.Drawing.Point(29, 111);
            this.lblTempBoxPressL.Name = "lblTempBoxPressL";
            this.lblTempBoxPressL.Size = new System.Drawing.Size(53, 12);
            this.lblTempBoxPressL.TabIndex = 97;
            this.lblTempBoxPressL.Text = "压力下限";
            // 
            // lblTempBoxPressLUnit
            // 
            this.lblTempBoxPressLUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTempBoxPressLUnit.AutoSize = true;
            this.lblTempBoxPressLUnit.Location = new System.Drawing.Point(206, 111);
            this.lblTempBoxPressLUnit.Name = "lblTempBoxPressLUnit";
            this.lblTempBoxPressLUnit.Size = new System.Drawing.Size(17, 12);
            this.lblTempBoxPressLUnit.TabIndex = 95;
            this.lblTempBoxPressLUnit.Text = "Kg";
            // 
            // txtTempBoxPressL
            // 
            this.txtTempBoxPressL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTempBoxPressL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTempBoxPressL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTempBoxPressL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTempBoxPressL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTempBoxPressL.Location = new System.Drawing.Point(122, 107);
            this.txtTempBoxPressL.MaxLength = 7;
            this.txtTempBoxPressL.Name = "txtTempBoxPressL";
            this.txtTempBoxPressL.Size = new System.Drawing.Size(75, 23);
            this.txtTempBoxPressL.TabIndex = 96;
            this.txtTempBoxPressL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTempBoxPressL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTempBoxPressL.TextEncode")));
            this.txtTempBoxPressL.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // lblTempBoxTempL
            // 
            this.lblTempBoxTempL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTempBoxTempL.AutoSize = true;
            this.lblTempBoxTempL.Location = new System.Drawing.Point(29, 63);
            this.lblTempBoxTempL.Name = "lblTempBoxTempL";
            this.lblTempBoxTempL.Size = new System.Drawing.Size(53, 12);
            this.lblTempBoxTempL.TabIndex = 89;
            this.lblTempBoxTempL.Text = "温度下限";
            // 
            // lblTempBoxTempH
            // 
            this.lblTempBoxTempH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTempBoxTempH.AutoSize = true;
            this.lblTempBoxTempH.Location = new System.Drawing.Point(29, 37);
            this.lblTempBoxTempH.Name = "lblTempBoxTempH";
            this.lblTempBoxTempH.Size = new System.Drawing.Size(53, 12);
            this.lblTempBoxTempH.TabIndex = 90;
            this.lblTempBoxTempH.Text = "温度上限";
            // 
            // lblTempBoxPressH
            // 
            this.lblTempBoxPressH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTempBoxPressH.AutoSize = true;
            this.lblTempBoxPressH.Location = new System.Drawing.Point(29, 86);
            this.lblTempBoxPressH.Name = "lblTempBoxPressH";
            this.lblTempBoxPressH.Size = new System.Drawing.Size(53, 12);
            this.lblTempBoxPressH.TabIndex = 88;
            this.lblTempBoxPressH.Text = "压力上限";
            // 
            // lblTempBoxPrt
            // 
            this.lblTempBoxPrt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTempBoxPrt.AutoSize = true;
            this.lblTempBoxPrt.Location = new System.Drawing.Point(29, 11);
            this.lblTempBoxPrt.Name = "lblTempBoxPrt";
            this.lblTempBoxPrt.Size = new System.Drawing.Size(53, 12);
            this.lblTempBoxPrt.TabIndex = 81;
            this.lblTempBoxPrt.Text = "温箱保护";
            // 
            // lblTempBoxTempHUnit
            // 
            this.lblTempBoxTempHUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTempBoxTempHUnit.AutoSize = true;
            this.lblTempBoxTempHUnit.Location = new System.Drawing.Point(206, 37);
            this.lblTempBoxTempHUnit.Name = "lblTempBoxTempHUnit";
            this.lblTempBoxTempHUnit.Size = new System.Drawing.Size(17, 12);
            this.lblTempBoxTempHUnit.TabIndex = 23;
            this.lblTempBoxTempHUnit.Text = "℃";
            // 
            // txtTempBoxTempH
            // 
            this.txtTempBoxTempH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTempBoxTempH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTempBoxTempH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTempBoxTempH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTempBoxTempH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTempBoxTempH.Location = new System.Drawing.Point(122, 32);
            this.txtTempBoxTempH.MaxLength = 7;
            this.txtTempBoxTempH.Name = "txtTempBoxTempH";
            this.txtTempBoxTempH.Size = new System.Drawing.Size(75, 23);
            this.txtTempBoxTempH.TabIndex = 21;
            this.txtTempBoxTempH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTempBoxTempH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTempBoxTempH.TextEncode")));
            this.txtTempBoxTempH.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // txtTempBoxTempL
            // 
            this.txtTempBoxTempL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTempBoxTempL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTempBoxTempL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTempBoxTempL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTempBoxTempL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTempBoxTempL.Location = new System.Drawing.Point(122, 57);
            this.txtTempBoxTempL.MaxLength = 7;
            this.txtTempBoxTempL.Name = "txtTempBoxTempL";
            this.txtTempBoxTempL.Size = new System.Drawing.Size(75, 23);
            this.txtTempBoxTempL.TabIndex = 24;
            this.txtTempBoxTempL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTempBoxTempL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTempBoxTempL.TextEncode")));
            this.txtTempBoxTempL.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            // 
            // lblTempBoxPressHUnit
            // 
            this.lblTempBoxPressHUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTempBoxPressHUnit.AutoSize = true;
            this.lblTempBoxPressHUnit.Location = new System.Drawing.Point(206, 86);
            this.lblTempBoxPressHUnit.Name = "lblTempBoxPressHUnit";
            this.lblTempBoxPressHUnit.Size = new System.Drawing.Size(17, 12);
            this.lblTempBoxPressHUnit.TabIndex = 20;
            this.lblTempBoxPressHUnit.Text = "Kg";
            // 
            // lblTempBoxTempLUnit
            // 
            this.lblTempBoxTempLUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTempBoxTempLUnit.AutoSize = true;
            this.lblTempBoxTempLUnit.Location = new System.Drawing.Point(206, 63);
            this.lblTempBoxTempLUnit.Name = "lblTempBoxTempLUnit";
            this.lblTempBoxTempLUnit.Size = new System.Drawing.Size(17, 12);
            this.lblTempBoxTempLUnit.TabIndex = 18;
            this.lblTempBoxTempLUnit.Text = "℃";
            // 
            // txtTempBoxPressH
            // 
            this.txtTempBoxPressH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTempBoxPressH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTempBoxPressH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTempBoxPressH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTempBoxPressH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTempBoxPressH.Location = new System.Drawing.Point(122, 82);
            this.txtTempBoxPressH.MaxLength = 7;
            this.txtTempBoxPressH.Name = "txtTempBoxPressH";
            this.txtTempBoxPressH.Size = new System.Drawing.Size(75, 23);
            this.txtTempBoxPressH.TabIndex = 26;
            this.txtTempBoxPressH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTempBoxPressH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTempBoxPressH.TextEncode")));
            this.txtTempBoxPressH.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // panelDockContainerOther
            // 
            this.panelDockContainerOther.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
            this.panelDockContainerOther.Controls.Add(this.PanelOther);
            this.panelDockContainerOther.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerOther.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerOther.Name = "panelDockContainerOther";
            this.panelDockContainerOther.Size = new System.Drawing.Size(254, 467);
            this.panelDockContainerOther.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerOther.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.panelDockContainerOther.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelDockContainerOther.Style.GradientAngle = 90;
            this.panelDockContainerOther.TabIndex = 4;
            this.panelDockContainerOther.Text = "其他";
            // 
            // PanelOther
            // 
            this.PanelOther.BackColor = System.Drawing.SystemColors.Control;
            this.PanelOther.Controls.Add(this.lblPlatVolt);
            this.PanelOther.Controls.Add(this.lblPlatType2);
            this.PanelOther.Controls.Add(this.lblPlatType1);
            this.PanelOther.Controls.Add(this.lblPlatType3);
            this.PanelOther.Controls.Add(this.lblBfgs);
            this.PanelOther.Controls.Add(this.lblDelayContinueType);
            this.PanelOther.Controls.Add(this.lblDelayStepType);
            this.PanelOther.Controls.Add(this.lblDelayMainAuxType);
            this.PanelOther.Controls.Add(this.lblDelayType);
            this.PanelOther.Controls.Add(this.lblPlat1);
            this.PanelOther.Controls.Add(this.txtPlat1);
            this.PanelOther.Controls.Add(this.txtPlat2);
            this.PanelOther.Controls.Add(this.lblPlat3);
            this.PanelOther.Controls.Add(this.lblPlat2);
            this.PanelOther.Controls.Add(this.txtPlat3);
            this.PanelOther.Controls.Add(this.lblBfgsVoltUnit);
            this.PanelOther.Controls.Add(this.txtBfgsVolt);
            this.PanelOther.Controls.Add(this.lblBfgsTime);
            this.PanelOther.Controls.Add(this.lblBfgsTimeUnit);
            this.PanelOther.Controls.Add(this.lblBfgsVolt);
            this.PanelOther.Controls.Add(this.txtBfgsTime);
            this.PanelOther.Controls.Add(this.lblDelayStep);
            this.PanelOther.Controls.Add(this.txtDelayStep);
            this.PanelOther.Controls.Add(this.txtDelayContinue);
            this.PanelOther.Controls.Add(this.lblDelayMainAux);
            this.PanelOther.Controls.Add(this.lblDelayContinue);
            this.PanelOther.Controls.Add(this.txtDelayMainAux);
            this.PanelOther.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelOther.Location = new System.Drawing.Point(0, 0);
            this.PanelOther.Name = "PanelOther";
            this.PanelOther.Size = new System.Drawing.Size(254, 467);
            this.PanelOther.TabIndex = 1;
            // 
            // lblPlatVolt
            // 
            this.lblPlatVolt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlatVolt.AutoSize = true;
            this.lblPlatVolt.Location = new System.Drawing.Point(32, 187);
            this.lblPlatVolt.Name = "lblPlatVolt";
            this.lblPlatVolt.Size = new System.Drawing.Size(53, 12);
            this.lblPlatVolt.TabIndex = 88;
            this.lblPlatVolt.Text = "平台电压";
            this.lblPlatVolt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblPlatType2
            // 
            this.lblPlatType2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlatType2.AutoSize = true;
            this.lblPlatType2.Location = new System.Drawing.Point(32, 241);
            this.lblPlatType2.Name = "lblPlatType2";
            this.lblPlatType2.Size = new System.Drawing.Size(35, 12);
            this.lblPlatType2.TabIndex = 93;
            this.lblPlatType2.Text = "平台2";
            this.lblPlatType2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblPlatType1
            // 
            this.lblPlatType1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlatType1.AutoSize = true;
            this.lblPlatType1.Location = new System.Drawing.Point(32, 214);
            this.lblPlatType1.Name = "lblPlatType1";
            this.lblPlatType1.Size = new System.Drawing.Size(35, 12);
            this.lblPlatType1.TabIndex = 94;
            this.lblPlatType1.Text = "平台1";
            this.lblPlatType1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblPlatType3
            // 
            this.lblPlatType3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlatType3.AutoSize = true;
            this.lblPlatType3.Location = new System.Drawing.Point(32, 270);
            this.lblPlatType3.Name = "lblPlatType3";
            this.lblPlatType3.Size = new System.Drawing.Size(35, 12);
            this.lblPlatType3.TabIndex = 92;
            this.lblPlatType3.Text = "平台3";
            this.lblPlatType3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblBfgs
            // 
            this.lblBfgs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBfgs.AutoSize = true;
            this.lblBfgs.Location = new System.Drawing.Point(32, 113);
            this.lblBfgs.Name = "lblBfgs";
            this.lblBfgs.Size = new System.Drawing.Size(89, 12);
            this.lblBfgs.TabIndex = 91;
            this.lblBfgs.Text = "化成电压变化率";
            this.lblBfgs.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblDelayContinueType
            // 
            this.lblDelayContinueType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDelayContinueType.AutoSize = true;
            this.lblDelayContinueType.Location = new System.Drawing.Point(32, 63);
            this.lblDelayContinueType.Name = "lblDelayContinueType";
            this.lblDelayContinueType.Size = new System.Drawing.Size(53, 12);
            this.lblDelayContinueType.TabIndex = 89;
            this.lblDelayContinueType.Text = "接续延时";
            this.lblDelayContinueType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblDelayStepType
            // 
            this.lblDelayStepType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDelayStepType.AutoSize = true;
            this.lblDelayStepType.Location = new System.Drawing.Point(32, 37);
            this.lblDelayStepType.Name = "lblDelayStepType";
            this.lblDelayStepType.Size = new System.Drawing.Size(53, 12);
            this.lblDelayStepType.TabIndex = 90;
            this.lblDelayStepType.Text = "工步延时";
            this.lblDelayStepType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblDelayMainAuxType
            // 
            this.lblDelayMainAuxType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDelayMainAuxType.AutoSize = true;
            this.lblDelayMainAuxType.Location = new System.Drawing.Point(32, 86);
            this.lblDelayMainAuxType.Name = "lblDelayMainAuxType";
            this.lblDelayMainAuxType.Size = new System.Drawing.Size(53, 12);
            this.lblDelayMainAuxType.TabIndex = 88;
            this.lblDelayMainAuxType.Text = "主辅延时";
            this.lblDelayMainAuxType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblDelayType
            // 
            this.lblDelayType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDelayType.AutoSize = true;
            this.lblDelayType.Location = new System.Drawing.Point(32, 11);
            this.lblDelayType.Name = "lblDelayType";
            this.lblDelayType.Size = new System.Drawing.Size(53, 12);
            this.lblDelayType.TabIndex = 81;
            this.lblDelayType.Text = "延时保护";
            this.lblDelayType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblPlat1
            // 
            this.lblPlat1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlat1.AutoSize = true;
            this.lblPlat1.Location = new System.Drawing.Point(209, 214);
            this.lblPlat1.Name = "lblPlat1";
            this.lblPlat1.Size = new System.Drawing.Size(17, 12);
            this.lblPlat1.TabIndex = 41;
            this.lblPlat1.Text = "mV";
            this.lblPlat1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // txtPlat1
            // 
            this.txtPlat1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPlat1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPlat1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPlat1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPlat1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPlat1.Location = new System.Drawing.Point(126, 211);
            this.txtPlat1.MaxLength = 7;
            this.txtPlat1.Name = "txtPlat1";
            this.txtPlat1.Size = new System.Drawing.Size(75, 23);
            this.txtPlat1.TabIndex = 43;
            this.txtPlat1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPlat1.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPlat1.TextEncode")));
            this.txtPlat1.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.txtPlat1.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txtPlat2
            // 
            this.txtPlat2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPlat2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPlat2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPlat2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPlat2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPlat2.Location = new System.Drawing.Point(126, 238);
            this.txtPlat2.MaxLength = 7;
            this.txtPlat2.Name = "txtPlat2";
            this.txtPlat2.Size = new System.Drawing.Size(75, 23);
            this.txtPlat2.TabIndex = 45;
            this.txtPlat2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPlat2.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPlat2.TextEncode")));
            this.txtPlat2.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.txtPlat2.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblPlat3
            // 
            this.lblPlat3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlat3.AutoSize = true;
            this.lblPlat3.Location = new System.Drawing.Point(209, 270);
            this.lblPlat3.Name = "lblPlat3";
            this.lblPlat3.Size = new System.Drawing.Size(17, 12);
            this.lblPlat3.TabIndex = 40;
            this.lblPlat3.Text = "mV";
            this.lblPlat3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblPlat2
            // 
            this.lblPlat2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPlat2.AutoSize = true;
            this.lblPlat2.Location = new System.Drawing.Point(209, 241);
            this.lblPlat2.Name = "lblPlat2";
            this.lblPlat2.Size = new System.Drawing.Size(17, 12);
            this.lblPlat2.TabIndex = 39;
            this.lblPlat2.Text = "mV";
            this.lblPlat2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // txtPlat3
            // 
            this.txtPlat3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPlat3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPlat3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPlat3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPlat3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPlat3.Location = new System.Drawing.Point(126, 267);
            this.txtPlat3.MaxLength = 7;
            this.txtPlat3.Name = "txtPlat3";
            this.txtPlat3.Size = new System.Drawing.Size(75, 23);
            this.txtPlat3.TabIndex = 47;
            this.txtPlat3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPlat3.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPlat3.TextEncode")));
            this.txtPlat3.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.txtPlat3.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblBfgsVoltUnit
            // 
            this.lblBfgsVoltUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBfgsVoltUnit.AutoSize = true;
            this.lblBfgsVoltUnit.Location = new System.Drawing.Point(209, 161);
            this.lblBfgsVoltUnit.Name = "lblBfgsVoltUnit";
            this.lblBfgsVoltUnit.Size = new System.Drawing.Size(23, 12);
            this.lblBfgsVoltUnit.TabIndex = 33;
            this.lblBfgsVoltUnit.Text = "sec";
            this.lblBfgsVoltUnit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // txtBfgsVolt
            // 
            this.txtBfgsVolt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBfgsVolt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBfgsVolt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBfgsVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBfgsVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBfgsVolt.Location = new System.Drawing.Point(126, 156);
            this.txtBfgsVolt.MaxLength = 7;
            this.txtBfgsVolt.Name = "txtBfgsVolt";
            this.txtBfgsVolt.Size = new System.Drawing.Size(75, 23);
            this.txtBfgsVolt.TabIndex = 31;
            this.txtBfgsVolt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBfgsVolt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBfgsVolt.TextEncode")));
            this.txtBfgsVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;
            this.txtBfgsVolt.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblBfgsTime
            // 
            this.lblBfgsTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBfgsTime.AutoSize = true;
            this.lblBfgsTime.Location = new System.Drawing.Point(32, 135);
            this.lblBfgsTime.Name = "lblBfgsTime";
            this.lblBfgsTime.Size = new System.Drawing.Size(53, 12);
            this.lblBfgsTime.TabIndex = 27;
            this.lblBfgsTime.Text = "检测时间";
            this.lblBfgsTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblBfgsTimeUnit
            // 
            this.lblBfgsTimeUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBfgsTimeUnit.AutoSize = true;
            this.lblBfgsTimeUnit.Location = new System.Drawing.Point(209, 135);
            this.lblBfgsTimeUnit.Name = "lblBfgsTimeUnit";
            this.lblBfgsTimeUnit.Size = new System.Drawing.Size(23, 12);
            this.lblBfgsTimeUnit.TabIndex = 32;
            this.lblBfgsTimeUnit.Text = "sec";
            this.lblBfgsTimeUnit.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblBfgsVolt
            // 
            this.lblBfgsVolt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBfgsVolt.AutoSize = true;
            this.lblBfgsVolt.Location = new System.Drawing.Point(32, 161);
            this.lblBfgsVolt.Name = "lblBfgsVolt";
            this.lblBfgsVolt.Size = new System.Drawing.Size(41, 12);
            this.lblBfgsVolt.TabIndex = 29;
            this.lblBfgsVolt.Text = "电压值";
            this.lblBfgsVolt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // txtBfgsTime
            // 
            this.txtBfgsTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBfgsTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtBfgsTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBfgsTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtBfgsTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtBfgsTime.Location = new System.Drawing.Point(126, 129);
            this.txtBfgsTime.MaxLength = 7;
            this.txtBfgsTime.Name = "txtBfgsTime";
            this.txtBfgsTime.Size = new System.Drawing.Size(75, 23);
            this.txtBfgsTime.TabIndex = 30;
            this.txtBfgsTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBfgsTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBfgsTime.TextEncode")));
            this.txtBfgsTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.txtBfgsTime.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblDelayStep
            // 
            this.lblDelayStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDelayStep.AutoSize = true;
            this.lblDelayStep.Location = new System.Drawing.Point(209, 37);
            this.lblDelayStep.Name = "lblDelayStep";
            this.lblDelayStep.Size = new System.Drawing.Size(23, 12);
            this.lblDelayStep.TabIndex = 23;
            this.lblDelayStep.Text = "sec";
            this.lblDelayStep.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // txtDelayStep
            // 
            this.txtDelayStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDelayStep.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDelayStep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDelayStep.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDelayStep.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDelayStep.Location = new System.Drawing.Point(126, 32);
            this.txtDelayStep.MaxLength = 7;
            this.txtDelayStep.Name = "txtDelayStep";
            this.txtDelayStep.Size = new System.Drawing.Size(75, 23);
            this.txtDelayStep.TabIndex = 21;
            this.txtDelayStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDelayStep.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDelayStep.TextEncode")));
            this.txtDelayStep.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.txtDelayStep.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txtDelayContinue
            // 
            this.txtDelayContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDelayContinue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDelayContinue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDelayContinue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDelayContinue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDelayContinue.Location = new System.Drawing.Point(126, 57);
            this.txtDelayContinue.MaxLength = 7;
            this.txtDelayContinue.Name = "txtDelayContinue";
            this.txtDelayContinue.Size = new System.Drawing.Size(75, 23);
            this.txtDelayContinue.TabIndex = 24;
            this.txtDelayContinue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDelayContinue.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDelayContinue.TextEncode")));
            this.txtDelayContinue.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.txtDelayContinue.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblDelayMainAux
            // 
            this.lblDelayMainAux.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDelayMainAux.AutoSize = true;
            this.lblDelayMainAux.Location = new System.Drawing.Point(209, 86);
            this.lblDelayMainAux.Name = "lblDelayMainAux";
            this.lblDelayMainAux.Size = new System.Drawing.Size(23, 12);
            this.lblDelayMainAux.TabIndex = 20;
            this.lblDelayMainAux.Text = "sec";
            this.lblDelayMainAux.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblDelayContinue
            // 
            this.lblDelayContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDelayContinue.AutoSize = true;
            this.lblDelayContinue.Location = new System.Drawing.Point(209, 63);
            this.lblDelayContinue.Name = "lblDelayContinue";
            this.lblDelayContinue.Size = new System.Drawing.Size(23, 12);
            this.lblDelayContinue.TabIndex = 18;
            this.lblDelayContinue.Text = "sec";
            this.lblDelayContinue.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // txtDelayMainAux
            // 
            this.txtDelayMainAux.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDelayMainAux.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtDelayMainAux.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDelayMainAux.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDelayMainAux.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtDelayMainAux.Location = new System.Drawing.Point(126, 82);
            this.txtDelayMainAux.MaxLength = 7;
            this.txtDelayMainAux.Name = "txtDelayMainAux";
            this.txtDelayMainAux.Size = new System.Drawing.Size(75, 23);
            this.txtDelayMainAux.TabIndex = 26;
            this.txtDelayMainAux.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDelayMainAux.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDelayMainAux.TextEncode")));
            this.txtDelayMainAux.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            this.txtDelayMainAux.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // dockContainerItemMain
            // 
            this.dockContainerItemMain.Control = this.panelDockContainerMain;
            this.dockContainerItemMain.DefaultFloatingSize = new System.Drawing.Size(193, 290);
            this.dockContainerItemMain.GlobalItem = true;
            this.dockContainerItemMain.GlobalName = "TaskPane1";
            this.dockContainerItemMain.Name = "dockContainerItemMain";
            this.dockContainerItemMain.Text = "主通道";
            // 
            // dockContainerItemAux
            // 
            this.dockContainerItemAux.Control = this.panelDockContainerAux;
            this.dockContainerItemAux.DefaultFloatingSize = new System.Drawing.Size(193, 290);
            this.dockContainerItemAux.GlobalItem = true;
            this.dockContainerItemAux.GlobalName = "TaskPane2";
            this.dockContainerItemAux.Name = "dockContainerItemAux";
            this.dockContainerItemAux.Text = "辅助通道1";
            // 
            // dockContainerItemAux2
            // 
            this.dockContainerItemAux2.Control = this.panelDockContainerAux2;
            this.dockContainerItemAux2.Name = "dockContainerItemAux2";
            this.dockContainerItemAux2.Text = "辅助通道2";
            // 
            // dockContainerPreset
            // 
            this.dockContainerPreset.Control = this.panelDockContainer1;
            this.dockContainerPreset.Name = "dockContainerPreset";
            this.dockContainerPreset.Text = "预设压力温度";
            // 
            // dockContainerItemTempBox
            // 
            this.dockContainerItemTempBox.Control = this.panelDockContainerTempBox;
            this.dockContainerItemTempBox.Name = "dockContainerItemTempBox";
            this.dockContainerItemTempBox.Text = "温箱";
            // 
            // dockContainerItemOther
            // 
            this.dockContainerItemOther.Control = this.panelDockContainerOther;
            this.dockContainerItemOther.Name = "dockContainerItemOther";
            this.dockContainerItemOther.Text = "其他";
            // 
            // dockSiteRigth
            // 
            this.dockSiteRigth.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteRigth.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSiteRigth.Location = new System.Drawing.Point(1088, 0);
            this.dockSiteRigth.Name = "dockSiteRigth";
            this.dockSiteRigth.Size = new System.Drawing.Size(0, 521);
            this.dockSiteRigth.TabIndex = 17;
            this.dockSiteRigth.TabStop = false;
            // 
            // dockSiteLeft
            // 
            this.dockSiteLeft.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSiteLeft.Location = new System.Drawing.Point(0, 0);
            this.dockSiteLeft.Name = "dockSiteLeft";
            this.dockSiteLeft.Size = new System.Drawing.Size(0, 521);
            this.dockSiteLeft.TabIndex = 16;
            this.dockSiteLeft.TabStop = false;
            // 
            // dockSiteTop
            // 
            this.dockSiteTop.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSiteTop.Location = new System.Drawing.Point(0, 0);
            this.dockSiteTop.Name = "dockSiteTop";
            this.dockSiteTop.Size = new System.Drawing.Size(1088, 0);
            this.dockSiteTop.TabIndex = 18;
            this.dockSiteTop.TabStop = false;
            // 
            // dockSiteBottom
            // 
            this.dockSiteBottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSiteBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSiteBottom.Location = new System.Drawing.Point(0, 521);
            this.dockSiteBottom.Name = "dockSiteBottom";
            this.dockSiteBottom.Size = new System.Drawing.Size(1088, 0);
            this.dockSiteBottom.TabIndex = 19;
            this.dockSiteBottom.TabStop = false;
            // 
            // dockContainerItem2
            // 
            this.dockContainerItem2.DefaultFloatingSize = new System.Drawing.Size(193, 290);
            this.dockContainerItem2.GlobalItem = true;
            this.dockContainerItem2.GlobalName = "TaskPane2";
            this.dockContainerItem2.Name = "dockContainerItem2";
            this.dockContainerItem2.Text = "Research";
            // 
            // dotNetBarManager1
            // 
            this.dotNetBarManager1.AllowUserBarCustomize = false;
            this.dotNetBarManager1.BottomDockSite = this.barBottomDockSite;
            this.dotNetBarManager1.LeftDockSite = this.barLeftDockSite;
            this.dotNetBarManager1.MdiSystemItemVisible = false;
            this.dotNetBarManager1.ParentForm = null;
            this.dotNetBarManager1.RightDockSite = this.barRightDockSite;
            this.dotNetBarManager1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
            this.dotNetBarManager1.ToolbarBottomDockSite = this.dockSiteBottom;
            this.dotNetBarManager1.ToolbarLeftDockSite = this.dockSiteLeft;
            this.dotNetBarManager1.ToolbarRightDockSite = this.dockSiteRigth;
            this.dotNetBarManager1.ToolbarTopDockSite = this.dockSiteTop;
            this.dotNetBarManager1.TopDockSite = this.barTopDockSite;
            // 
            // numericUpDownStartStepID
            // 
            this.numericUpDownStartStepID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.numericUpDownStartStepID.Location = new System.Drawing.Point(1025, 574);
            this.numericUpDownStartStepID.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDownStartStepID.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownStartStepID.Name = "numericUpDownStartStepID";
            this.numericUpDownStartStepID.Size = new System.Drawing.Size(56, 21);
            this.numericUpDownStartStepID.TabIndex = 57;
            this.numericUpDownStartStepID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownStartStepID.ValueChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblStartStepID
            // 
            this.lblStartStepID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStartStepID.AutoSize = true;
            this.lblStartStepID.Location = new System.Drawing.Point(940, 579);
            this.lblStartStepID.Name = "lblStartStepID";
            this.lblStartStepID.Size = new System.Drawing.Size(53, 12);
            this.lblStartStepID.TabIndex = 56;
            this.lblStartStepID.Text = "起始工步";
            this.lblStartStepID.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // txtCreator
            // 
            this.txtCreator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtCreator.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCreator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCreator.ChDoubleLen = true;
            this.txtCreator.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCreator.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCreator.Location = new System.Drawing.Point(54, 577);
            this.txtCreator.MaxLength = 40;
            this.txtCreator.Name = "txtCreator";
            this.txtCreator.RegexValue = "^\\/:*?\\\"<>|";
            this.txtCreator.Size = new System.Drawing.Size(119, 23);
            this.txtCreator.TabIndex = 59;
            this.txtCreator.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCreator.TextEncode")));
            this.txtCreator.TextInputType = CommonCtrl.LimitTextBox.InputType.Filename;
            this.txtCreator.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txtSN
            // 
            this.txtSN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtSN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
        }
    }
}
