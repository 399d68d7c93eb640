/*
 * Lays out the main-channel unit labels and inputs, then two docked panels of record, protection
 * and limit fields, wiring shared text-change and click handlers.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.ComponentModel;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using CommonCtrl;
using Common;
using System.Drawing;

namespace Steps
{
    /// <summary>
    /// 编辑步次
    /// </summary>
    public partial class StepEdit : FormEx, IStepDownloadStepGuidFile, ISubStep
    {
        /// <summary>
        /// Each TextEncode is looked up in the resources by control name, so renaming a control
        /// also means renaming its resource key; fields on panelAux2 get no event handlers.
        /// </summary>
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Steps.StepEdit));
            this.txtPrtMainCurrH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrtMainCurrH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPrtMainCurrH.TextEncode")));
            this.txtPrtMainCurrH.TextInputType = CommonCtrl.LimitTextBox.InputType.Digit;
            this.txtPrtMainCurrH.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtPrtMainCurrH.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtIsSimpProExists_MouseDown);
            this.lblPrtMainCurrL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtMainCurrL.AutoSize = true;
            this.lblPrtMainCurrL.Location = new System.Drawing.Point(208, 184);
            this.lblPrtMainCurrL.Name = "lblPrtMainCurrL";
            this.lblPrtMainCurrL.Size = new System.Drawing.Size(17, 12);
            this.lblPrtMainCurrL.TabIndex = 30;
            this.lblPrtMainCurrL.Text = "mA";
            this.lblPrtMainCurrL.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            this.txtPrtMainVoltH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrtMainVoltH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPrtMainVoltH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrtMainVoltH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPrtMainVoltH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPrtMainVoltH.Location = new System.Drawing.Point(125, 153);
            this.txtPrtMainVoltH.MaxLength = 7;
            this.txtPrtMainVoltH.Name = "txtPrtMainVoltH";
            this.txtPrtMainVoltH.Size = new System.Drawing.Size(75, 23);
            this.txtPrtMainVoltH.TabIndex = 29;
            this.txtPrtMainVoltH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrtMainVoltH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPrtMainVoltH.TextEncode")));
            this.txtPrtMainVoltH.TextInputType = CommonCtrl.LimitTextBox.InputType.Digit;
            this.txtPrtMainVoltH.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtPrtMainVoltH.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtIsSimpProExists_MouseDown);
            this.lblPrtMainVoltH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtMainVoltH.AutoSize = true;
            this.lblPrtMainVoltH.Location = new System.Drawing.Point(208, 158);
            this.lblPrtMainVoltH.Name = "lblPrtMainVoltH";
            this.lblPrtMainVoltH.Size = new System.Drawing.Size(17, 12);
            this.lblPrtMainVoltH.TabIndex = 27;
            this.lblPrtMainVoltH.Text = "mV";
            this.lblPrtMainVoltH.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            this.txtPrtMainVoltL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrtMainVoltL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPrtMainVoltL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrtMainVoltL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPrtMainVoltL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPrtMainVoltL.Location = new System.Drawing.Point(125, 126);
            this.txtPrtMainVoltL.MaxLength = 7;
            this.txtPrtMainVoltL.Name = "txtPrtMainVoltL";
            this.txtPrtMainVoltL.Size = new System.Drawing.Size(75, 23);
            this.txtPrtMainVoltL.TabIndex = 26;
            this.txtPrtMainVoltL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrtMainVoltL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPrtMainVoltL.TextEncode")));
            this.txtPrtMainVoltL.TextInputType = CommonCtrl.LimitTextBox.InputType.Digit;
            this.txtPrtMainVoltL.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtPrtMainVoltL.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtIsSimpProExists_MouseDown);
            this.lblPrtMainVoltL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtMainVoltL.AutoSize = true;
            this.lblPrtMainVoltL.Location = new System.Drawing.Point(208, 132);
            this.lblPrtMainVoltL.Name = "lblPrtMainVoltL";
            this.lblPrtMainVoltL.Size = new System.Drawing.Size(17, 12);
            this.lblPrtMainVoltL.TabIndex = 24;
            this.lblPrtMainVoltL.Text = "mV";
            this.lblPrtMainVoltL.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            this.lblRecordMainCurr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecordMainCurr.AutoSize = true;
            this.lblRecordMainCurr.Location = new System.Drawing.Point(208, 86);
            this.lblRecordMainCurr.Name = "lblRecordMainCurr";
            this.lblRecordMainCurr.Size = new System.Drawing.Size(17, 12);
            this.lblRecordMainCurr.TabIndex = 23;
            this.lblRecordMainCurr.Text = "mA";
            this.lblRecordMainCurr.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            this.lblRecordMainVolt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecordMainVolt.AutoSize = true;
            this.lblRecordMainVolt.Location = new System.Drawing.Point(208, 63);
            this.lblRecordMainVolt.Name = "lblRecordMainVolt";
            this.lblRecordMainVolt.Size = new System.Drawing.Size(17, 12);
            this.lblRecordMainVolt.TabIndex = 22;
            this.lblRecordMainVolt.Text = "mV";
            this.lblRecordMainVolt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            this.lblRecordMainTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecordMainTime.AutoSize = true;
            this.lblRecordMainTime.Location = new System.Drawing.Point(208, 37);
            this.lblRecordMainTime.Name = "lblRecordMainTime";
            this.lblRecordMainTime.Size = new System.Drawing.Size(23, 12);
            this.lblRecordMainTime.TabIndex = 15;
            this.lblRecordMainTime.Text = "sec";
            this.lblRecordMainTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            this.txtRecordMainCurr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRecordMainCurr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRecordMainCurr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecordMainCurr.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRecordMainCurr.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRecordMainCurr.Location = new System.Drawing.Point(125, 82);
            this.txtRecordMainCurr.MaxLength = 7;
            this.txtRecordMainCurr.Name = "txtRecordMainCurr";
            this.txtRecordMainCurr.Size = new System.Drawing.Size(75, 23);
            this.txtRecordMainCurr.TabIndex = 21;
            this.txtRecordMainCurr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRecordMainCurr.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRecordMainCurr.TextEncode")));
            this.txtRecordMainCurr.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.txtRecordMainCurr.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtRecordMainCurr.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtIsSimpProExists_MouseDown);
            this.txtRecordMainVolt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRecordMainVolt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRecordMainVolt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecordMainVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRecordMainVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRecordMainVolt.Location = new System.Drawing.Point(125, 57);
            this.txtRecordMainVolt.MaxLength = 7;
            this.txtRecordMainVolt.Name = "txtRecordMainVolt";
            this.txtRecordMainVolt.Size = new System.Drawing.Size(75, 23);
            this.txtRecordMainVolt.TabIndex = 19;
            this.txtRecordMainVolt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRecordMainVolt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRecordMainVolt.TextEncode")));
            this.txtRecordMainVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.txtRecordMainVolt.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtRecordMainVolt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtIsSimpProExists_MouseDown);
            this.txtRecordMainTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRecordMainTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRecordMainTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecordMainTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRecordMainTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRecordMainTime.Location = new System.Drawing.Point(125, 32);
            this.txtRecordMainTime.MaxLength = 7;
            this.txtRecordMainTime.Name = "txtRecordMainTime";
            this.txtRecordMainTime.Size = new System.Drawing.Size(75, 23);
            this.txtRecordMainTime.TabIndex = 17;
            this.txtRecordMainTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRecordMainTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRecordMainTime.TextEncode")));
            this.txtRecordMainTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.txtRecordMainTime.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txtRecordMainTime.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtIsSimpProExists_MouseDown);
            // 
            // panelDockContainerAux
            // 
            this.panelDockContainerAux.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelDockContainerAux.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelDockContainerAux.Controls.Add(this.panelAux);
            this.panelDockContainerAux.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerAux.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerAux.Name = "panelDockContainerAux";
            this.panelDockContainerAux.Size = new System.Drawing.Size(254, 467);
            this.panelDockContainerAux.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerAux.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerAux.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerAux.Style.GradientAngle = 90;
            this.panelDockContainerAux.TabIndex = 1;
            this.panelDockContainerAux.Text = "辅助通道";
            // 
            // panelAux
            // 
            this.panelAux.BackColor = System.Drawing.SystemColors.Control;
            this.panelAux.Controls.Add(this.lblPrtAuxDiffVoltType);
            this.panelAux.Controls.Add(this.lblPrtAuxTempHType);
            this.panelAux.Controls.Add(this.lblPrtAuxTempLType);
            this.panelAux.Controls.Add(this.lblRecordAuxType);
            this.panelAux.Controls.Add(this.lblRecordAuxVoltType);
            this.panelAux.Controls.Add(this.lblRecordAuxTimeType);
            this.panelAux.Controls.Add(this.lblPrtAuxVoltHType);
            this.panelAux.Controls.Add(this.lblPrtAuxVoltLType);
            this.panelAux.Controls.Add(this.lblPrtAuxDiffVolt);
            this.panelAux.Controls.Add(this.lblPrtAuxType);
            this.panelAux.Controls.Add(this.txtPrtAuxDiffVolt);
            this.panelAux.Controls.Add(this.lblRecordAuxTempType);
            this.panelAux.Controls.Add(this.lblPrtAuxTempH);
            this.panelAux.Controls.Add(this.txtPrtAuxTempH);
            this.panelAux.Controls.Add(this.lblPrtAuxTempL);
            this.panelAux.Controls.Add(this.txtPrtAuxTempL);
            this.panelAux.Controls.Add(this.txtPrtAuxVoltL);
            this.panelAux.Controls.Add(this.lblPrtAuxVoltL);
            this.panelAux.Controls.Add(this.txtPrtAuxVoltH);
            this.panelAux.Controls.Add(this.lblPrtAuxVoltH);
            this.panelAux.Controls.Add(this.lblRecordAuxTemp);
            this.panelAux.Controls.Add(this.lblRecordAuxVolt);
            this.panelAux.Controls.Add(this.lblRecordAuxTime);
            this.panelAux.Controls.Add(this.txtRecordAuxTemp);
            this.panelAux.Controls.Add(this.txtRecordAuxVolt);
            this.panelAux.Controls.Add(this.txtRecordAuxTime);
            this.panelAux.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAux.Location = new System.Drawing.Point(0, 0);
            this.panelAux.Name = "panelAux";
            this.panelAux.Size = new System.Drawing.Size(254, 467);
            this.panelAux.TabIndex = 1;
            // 
            // lblPrtAuxDiffVoltType
            // 
            this.lblPrtAuxDiffVoltType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtAuxDiffVoltType.AutoSize = true;
            this.lblPrtAuxDiffVoltType.Location = new System.Drawing.Point(32, 238);
            this.lblPrtAuxDiffVoltType.Name = "lblPrtAuxDiffVoltType";
            this.lblPrtAuxDiffVoltType.Size = new System.Drawing.Size(41, 12);
            this.lblPrtAuxDiffVoltType.TabIndex = 90;
            this.lblPrtAuxDiffVoltType.Text = "电压差";
            this.lblPrtAuxDiffVoltType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblPrtAuxTempHType
            // 
            this.lblPrtAuxTempHType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtAuxTempHType.AutoSize = true;
            this.lblPrtAuxTempHType.Location = new System.Drawing.Point(32, 211);
            this.lblPrtAuxTempHType.Name = "lblPrtAuxTempHType";
            this.lblPrtAuxTempHType.Size = new System.Drawing.Size(53, 12);
            this.lblPrtAuxTempHType.TabIndex = 88;
            this.lblPrtAuxTempHType.Text = "温度上限";
            this.lblPrtAuxTempHType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblPrtAuxTempLType
            // 
            this.lblPrtAuxTempLType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtAuxTempLType.AutoSize = true;
            this.lblPrtAuxTempLType.Location = new System.Drawing.Point(32, 184);
            this.lblPrtAuxTempLType.Name = "lblPrtAuxTempLType";
            this.lblPrtAuxTempLType.Size = new System.Drawing.Size(53, 12);
            this.lblPrtAuxTempLType.TabIndex = 89;
            this.lblPrtAuxTempLType.Text = "温度下限";
            this.lblPrtAuxTempLType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblRecordAuxType
            // 
            this.lblRecordAuxType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecordAuxType.AutoSize = true;
            this.lblRecordAuxType.Location = new System.Drawing.Point(32, 11);
            this.lblRecordAuxType.Name = "lblRecordAuxType";
            this.lblRecordAuxType.Size = new System.Drawing.Size(53, 12);
            this.lblRecordAuxType.TabIndex = 80;
            this.lblRecordAuxType.Text = "记录条件";
            this.lblRecordAuxType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblRecordAuxVoltType
            // 
            this.lblRecordAuxVoltType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecordAuxVoltType.AutoSize = true;
            this.lblRecordAuxVoltType.Location = new System.Drawing.Point(32, 63);
            this.lblRecordAuxVoltType.Name = "lblRecordAuxVoltType";
            this.lblRecordAuxVoltType.Size = new System.Drawing.Size(29, 12);
            this.lblRecordAuxVoltType.TabIndex = 86;
            this.lblRecordAuxVoltType.Text = "电压";
            this.lblRecordAuxVoltType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblRecordAuxTimeType
            // 
            this.lblRecordAuxTimeType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecordAuxTimeType.AutoSize = true;
            this.lblRecordAuxTimeType.Location = new System.Drawing.Point(32, 37);
            this.lblRecordAuxTimeType.Name = "lblRecordAuxTimeType";
            this.lblRecordAuxTimeType.Size = new System.Drawing.Size(29, 12);
            this.lblRecordAuxTimeType.TabIndex = 87;
            this.lblRecordAuxTimeType.Text = "时间";
            this.lblRecordAuxTimeType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblPrtAuxVoltHType
            // 
            this.lblPrtAuxVoltHType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtAuxVoltHType.AutoSize = true;
            this.lblPrtAuxVoltHType.Location = new System.Drawing.Point(32, 158);
            this.lblPrtAuxVoltHType.Name = "lblPrtAuxVoltHType";
            this.lblPrtAuxVoltHType.Size = new System.Drawing.Size(53, 12);
            this.lblPrtAuxVoltHType.TabIndex = 82;
            this.lblPrtAuxVoltHType.Text = "电压上限";
            this.lblPrtAuxVoltHType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblPrtAuxVoltLType
            // 
            this.lblPrtAuxVoltLType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtAuxVoltLType.AutoSize = true;
            this.lblPrtAuxVoltLType.Location = new System.Drawing.Point(32, 132);
            this.lblPrtAuxVoltLType.Name = "lblPrtAuxVoltLType";
            this.lblPrtAuxVoltLType.Size = new System.Drawing.Size(53, 12);
            this.lblPrtAuxVoltLType.TabIndex = 83;
            this.lblPrtAuxVoltLType.Text = "电压下限";
            this.lblPrtAuxVoltLType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblPrtAuxDiffVolt
            // 
            this.lblPrtAuxDiffVolt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtAuxDiffVolt.AutoSize = true;
            this.lblPrtAuxDiffVolt.Location = new System.Drawing.Point(209, 238);
            this.lblPrtAuxDiffVolt.Name = "lblPrtAuxDiffVolt";
            this.lblPrtAuxDiffVolt.Size = new System.Drawing.Size(17, 12);
            this.lblPrtAuxDiffVolt.TabIndex = 76;
            this.lblPrtAuxDiffVolt.Text = "mV";
            this.lblPrtAuxDiffVolt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblPrtAuxType
            // 
            this.lblPrtAuxType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtAuxType.AutoSize = true;
            this.lblPrtAuxType.Location = new System.Drawing.Point(32, 110);
            this.lblPrtAuxType.Name = "lblPrtAuxType";
            this.lblPrtAuxType.Size = new System.Drawing.Size(53, 12);
            this.lblPrtAuxType.TabIndex = 81;
            this.lblPrtAuxType.Text = "保护条件";
            this.lblPrtAuxType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // txtPrtAuxDiffVolt
            // 
            this.txtPrtAuxDiffVolt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrtAuxDiffVolt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPrtAuxDiffVolt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrtAuxDiffVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPrtAuxDiffVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPrtAuxDiffVolt.Location = new System.Drawing.Point(126, 235);
            this.txtPrtAuxDiffVolt.MaxLength = 7;
            this.txtPrtAuxDiffVolt.Name = "txtPrtAuxDiffVolt";
            this.txtPrtAuxDiffVolt.Size = new System.Drawing.Size(75, 23);
            this.txtPrtAuxDiffVolt.TabIndex = 78;
            this.txtPrtAuxDiffVolt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrtAuxDiffVolt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPrtAuxDiffVolt.TextEncode")));
            this.txtPrtAuxDiffVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.txtPrtAuxDiffVolt.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblRecordAuxTempType
            // 
            this.lblRecordAuxTempType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecordAuxTempType.AutoSize = true;
            this.lblRecordAuxTempType.Location = new System.Drawing.Point(32, 86);
            this.lblRecordAuxTempType.Name = "lblRecordAuxTempType";
            this.lblRecordAuxTempType.Size = new System.Drawing.Size(29, 12);
            this.lblRecordAuxTempType.TabIndex = 80;
            this.lblRecordAuxTempType.Text = "温度";
            this.lblRecordAuxTempType.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblPrtAuxTempH
            // 
            this.lblPrtAuxTempH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtAuxTempH.AutoSize = true;
            this.lblPrtAuxTempH.Location = new System.Drawing.Point(209, 211);
            this.lblPrtAuxTempH.Name = "lblPrtAuxTempH";
            this.lblPrtAuxTempH.Size = new System.Drawing.Size(17, 12);
            this.lblPrtAuxTempH.TabIndex = 71;
            this.lblPrtAuxTempH.Text = "℃";
            this.lblPrtAuxTempH.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // txtPrtAuxTempH
            // 
            this.txtPrtAuxTempH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrtAuxTempH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPrtAuxTempH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrtAuxTempH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPrtAuxTempH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPrtAuxTempH.Location = new System.Drawing.Point(126, 208);
            this.txtPrtAuxTempH.MaxLength = 7;
            this.txtPrtAuxTempH.Name = "txtPrtAuxTempH";
            this.txtPrtAuxTempH.Size = new System.Drawing.Size(75, 23);
            this.txtPrtAuxTempH.TabIndex = 75;
            this.txtPrtAuxTempH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrtAuxTempH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPrtAuxTempH.TextEncode")));
            this.txtPrtAuxTempH.TextInputType = CommonCtrl.LimitTextBox.InputType.Digit;
            this.txtPrtAuxTempH.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblPrtAuxTempL
            // 
            this.lblPrtAuxTempL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtAuxTempL.AutoSize = true;
            this.lblPrtAuxTempL.Location = new System.Drawing.Point(209, 184);
            this.lblPrtAuxTempL.Name = "lblPrtAuxTempL";
            this.lblPrtAuxTempL.Size = new System.Drawing.Size(17, 12);
            this.lblPrtAuxTempL.TabIndex = 70;
            this.lblPrtAuxTempL.Text = "℃";
            this.lblPrtAuxTempL.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // txtPrtAuxTempL
            // 
            this.txtPrtAuxTempL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrtAuxTempL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPrtAuxTempL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrtAuxTempL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPrtAuxTempL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPrtAuxTempL.Location = new System.Drawing.Point(126, 180);
            this.txtPrtAuxTempL.MaxLength = 7;
            this.txtPrtAuxTempL.Name = "txtPrtAuxTempL";
            this.txtPrtAuxTempL.Size = new System.Drawing.Size(75, 23);
            this.txtPrtAuxTempL.TabIndex = 73;
            this.txtPrtAuxTempL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrtAuxTempL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPrtAuxTempL.TextEncode")));
            this.txtPrtAuxTempL.TextInputType = CommonCtrl.LimitTextBox.InputType.Digit;
            this.txtPrtAuxTempL.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txtPrtAuxVoltL
            // 
            this.txtPrtAuxVoltL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrtAuxVoltL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPrtAuxVoltL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrtAuxVoltL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPrtAuxVoltL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPrtAuxVoltL.Location = new System.Drawing.Point(126, 126);
            this.txtPrtAuxVoltL.MaxLength = 7;
            this.txtPrtAuxVoltL.Name = "txtPrtAuxVoltL";
            this.txtPrtAuxVoltL.Size = new System.Drawing.Size(75, 23);
            this.txtPrtAuxVoltL.TabIndex = 67;
            this.txtPrtAuxVoltL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrtAuxVoltL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPrtAuxVoltL.TextEncode")));
            this.txtPrtAuxVoltL.TextInputType = CommonCtrl.LimitTextBox.InputType.Digit;
            this.txtPrtAuxVoltL.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblPrtAuxVoltL
            // 
            this.lblPrtAuxVoltL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtAuxVoltL.AutoSize = true;
            this.lblPrtAuxVoltL.Location = new System.Drawing.Point(209, 132);
            this.lblPrtAuxVoltL.Name = "lblPrtAuxVoltL";
            this.lblPrtAuxVoltL.Size = new System.Drawing.Size(17, 12);
            this.lblPrtAuxVoltL.TabIndex = 64;
            this.lblPrtAuxVoltL.Text = "mV";
            this.lblPrtAuxVoltL.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // txtPrtAuxVoltH
            // 
            this.txtPrtAuxVoltH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPrtAuxVoltH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtPrtAuxVoltH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPrtAuxVoltH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtPrtAuxVoltH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtPrtAuxVoltH.Location = new System.Drawing.Point(126, 153);
            this.txtPrtAuxVoltH.MaxLength = 7;
            this.txtPrtAuxVoltH.Name = "txtPrtAuxVoltH";
            this.txtPrtAuxVoltH.Size = new System.Drawing.Size(75, 23);
            this.txtPrtAuxVoltH.TabIndex = 69;
            this.txtPrtAuxVoltH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPrtAuxVoltH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtPrtAuxVoltH.TextEncode")));
            this.txtPrtAuxVoltH.TextInputType = CommonCtrl.LimitTextBox.InputType.Digit;
            this.txtPrtAuxVoltH.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lblPrtAuxVoltH
            // 
            this.lblPrtAuxVoltH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPrtAuxVoltH.AutoSize = true;
            this.lblPrtAuxVoltH.Location = new System.Drawing.Point(209, 158);
            this.lblPrtAuxVoltH.Name = "lblPrtAuxVoltH";
            this.lblPrtAuxVoltH.Size = new System.Drawing.Size(17, 12);
            this.lblPrtAuxVoltH.TabIndex = 65;
            this.lblPrtAuxVoltH.Text = "mV";
            this.lblPrtAuxVoltH.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblRecordAuxTemp
            // 
            this.lblRecordAuxTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecordAuxTemp.AutoSize = true;
            this.lblRecordAuxTemp.Location = new System.Drawing.Point(209, 86);
            this.lblRecordAuxTemp.Name = "lblRecordAuxTemp";
            this.lblRecordAuxTemp.Size = new System.Drawing.Size(17, 12);
            this.lblRecordAuxTemp.TabIndex = 57;
            this.lblRecordAuxTemp.Text = "mA";
            this.lblRecordAuxTemp.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblRecordAuxVolt
            // 
            this.lblRecordAuxVolt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecordAuxVolt.AutoSize = true;
            this.lblRecordAuxVolt.Location = new System.Drawing.Point(209, 63);
            this.lblRecordAuxVolt.Name = "lblRecordAuxVolt";
            this.lblRecordAuxVolt.Size = new System.Drawing.Size(17, 12);
            this.lblRecordAuxVolt.TabIndex = 56;
            this.lblRecordAuxVolt.Text = "mV";
            this.lblRecordAuxVolt.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // lblRecordAuxTime
            // 
            this.lblRecordAuxTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRecordAuxTime.AutoSize = true;
            this.lblRecordAuxTime.Location = new System.Drawing.Point(209, 37);
            this.lblRecordAuxTime.Name = "lblRecordAuxTime";
            this.lblRecordAuxTime.Size = new System.Drawing.Size(23, 12);
            this.lblRecordAuxTime.TabIndex = 55;
            this.lblRecordAuxTime.Text = "sec";
            this.lblRecordAuxTime.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
            // 
            // txtRecordAuxTemp
            // 
            this.txtRecordAuxTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRecordAuxTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRecordAuxTemp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecordAuxTemp.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRecordAuxTemp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRecordAuxTemp.Location = new System.Drawing.Point(126, 82);
            this.txtRecordAuxTemp.MaxLength = 7;
            this.txtRecordAuxTemp.Name = "txtRecordAuxTemp";
            this.txtRecordAuxTemp.Size = new System.Drawing.Size(75, 23);
            this.txtRecordAuxTemp.TabIndex = 63;
            this.txtRecordAuxTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRecordAuxTemp.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRecordAuxTemp.TextEncode")));
            this.txtRecordAuxTemp.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.txtRecordAuxTemp.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txtRecordAuxVolt
            // 
            this.txtRecordAuxVolt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRecordAuxVolt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRecordAuxVolt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecordAuxVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRecordAuxVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRecordAuxVolt.Location = new System.Drawing.Point(126, 57);
            this.txtRecordAuxVolt.MaxLength = 7;
            this.txtRecordAuxVolt.Name = "txtRecordAuxVolt";
            this.txtRecordAuxVolt.Size = new System.Drawing.Size(75, 23);
            this.txtRecordAuxVolt.TabIndex = 61;
            this.txtRecordAuxVolt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRecordAuxVolt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRecordAuxVolt.TextEncode")));
            this.txtRecordAuxVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.txtRecordAuxVolt.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // txtRecordAuxTime
            // 
            this.txtRecordAuxTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRecordAuxTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtRecordAuxTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRecordAuxTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRecordAuxTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtRecordAuxTime.Location = new System.Drawing.Point(126, 32);
            this.txtRecordAuxTime.MaxLength = 7;
            this.txtRecordAuxTime.Name = "txtRecordAuxTime";
            this.txtRecordAuxTime.Size = new System.Drawing.Size(75, 23);
            this.txtRecordAuxTime.TabIndex = 59;
            this.txtRecordAuxTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRecordAuxTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRecordAuxTime.TextEncode")));
            this.txtRecordAuxTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            this.txtRecordAuxTime.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // panelDockContainerAux2
            // 
            this.panelDockContainerAux2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.panelDockContainerAux2.Controls.Add(this.panelAux2);
            this.panelDockContainerAux2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelDockContainerAux2.Location = new System.Drawing.Point(3, 26);
            this.panelDockContainerAux2.Name = "panelDockContainerAux2";
            this.panelDockContainerAux2.Size = new System.Drawing.Size(254, 467);
            this.panelDockContainerAux2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelDockContainerAux2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.panelDockContainerAux2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.panelDockContainerAux2.Style.GradientAngle = 90;
            this.panelDockContainerAux2.TabIndex = 8;
            // 
            // panelAux2
            // 
            this.panelAux2.BackColor = System.Drawing.SystemColors.Control;
            this.panelAux2.Controls.Add(this.lblTempBoxDtdt);
            this.panelAux2.Controls.Add(this.lblTempBoxDTime);
            this.panelAux2.Controls.Add(this.lblTempBoxDTemp);
            this.panelAux2.Controls.Add(this.lblTempBoxDTempUnit);
            this.panelAux2.Controls.Add(this.txtTempBoxDTemp);
            this.panelAux2.Controls.Add(this.txtTempBoxDTime);
            this.panelAux2.Controls.Add(this.lblTempBoxDTimeUnit);
            this.panelAux2.Controls.Add(this.lblCycleIRDiffVolt);
            this.panelAux2.Controls.Add(this.lblCycleIRDiffVoltUnit);
            this.panelAux2.Controls.Add(this.txtCycleIRMainAuxDiffVolt);
            this.panelAux2.Controls.Add(this.lblCycleIRDiffVoltAux);
            this.panelAux2.Controls.Add(this.lblCycleIRValue);
            this.panelAux2.Controls.Add(this.lblCycleIRDiffVoltAuxUnit);
            this.panelAux2.Controls.Add(this.txtCycleIRDiffVoltAux);
            this.panelAux2.Controls.Add(this.lblCycleIRUnit);
            this.panelAux2.Controls.Add(this.txtCycleIRValue);
            this.panelAux2.Controls.Add(this.lblCycleIR);
            this.panelAux2.Controls.Add(this.lblTempContinueH);
            this.panelAux2.Controls.Add(this.lblTempContinueL);
            this.panelAux2.Controls.Add(this.lblTempContinueUnitH);
            this.panelAux2.Controls.Add(this.txtTempContinueH);
            this.panelAux2.Controls.Add(this.lblTempContinueUnitL);
            this.panelAux2.Controls.Add(this.txtTempContinueL);
            this.panelAux2.Controls.Add(this.lblTempContinue);
            this.panelAux2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAux2.Location = new System.Drawing.Point(0, 0);
            this.panelAux2.Name = "panelAux2";
            this.panelAux2.Size = new System.Drawing.Size(254, 467);
            this.panelAux2.TabIndex = 2;
            // 
            // lblTempBoxDtdt
            // 
            this.lblTempBoxDtdt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTempBoxDtdt.AutoSize = true;
            this.lblTempBoxDtdt.Location = new System.Drawing.Point(26, 209);
            this.lblTempBoxDtdt.Name = "lblTempBoxDtdt";
            this.lblTempBoxDtdt.Size = new System.Drawing.Size(35, 12);
            this.lblTempBoxDtdt.TabIndex = 129;
            this.lblTempBoxDtdt.Text = "dT/dt";
            // 
            // lblTempBoxDTime
            // 
            this.lblTempBoxDTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTempBoxDTime.AutoSize = true;
            this.lblTempBoxDTime.Location = new System.Drawing.Point(26, 261);
            this.lblTempBoxDTime.Name = "lblTempBoxDTime";
            this.lblTempBoxDTime.Size = new System.Drawing.Size(77, 12);
            this.lblTempBoxDTime.TabIndex = 130;
            this.lblTempBoxDTime.Text = "时间间隔(dt)";
            // 
            // lblTempBoxDTemp
            // 
            this.lblTempBoxDTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTempBoxDTemp.AutoSize = true;
            this.lblTempBoxDTemp.Location = new System.Drawing.Point(26, 235);
            this.lblTempBoxDTemp.Name = "lblTempBoxDTemp";
            this.lblTempBoxDTemp.Size = new System.Drawing.Size(65, 12);
            this.lblTempBoxDTemp.TabIndex = 131;
            this.lblTempBoxDTemp.Text = "温度差(dT)";
            // 
            // lblTempBoxDTempUnit
            // 
            this.lblTempBoxDTempUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTempBoxDTempUnit.AutoSize = true;
            this.lblTempBoxDTempUnit.Location = new System.Drawing.Point(213, 235);
            this.lblTempBoxDTempUnit.Name = "lblTempBoxDTempUnit";
            this.lblTempBoxDTempUnit.Size = new System.Drawing.Size(17, 12);
            this.lblTempBoxDTempUnit.TabIndex = 126;
            this.lblTempBoxDTempUnit.Text = "℃";
            // 
            // txtTempBoxDTemp
            // 
            this.txtTempBoxDTemp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTempBoxDTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTempBoxDTemp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTempBoxDTemp.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTempBoxDTemp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTempBoxDTemp.Location = new System.Drawing.Point(132, 230);
            this.txtTempBoxDTemp.MaxLength = 7;
            this.txtTempBoxDTemp.Name = "txtTempBoxDTemp";
            this.txtTempBoxDTemp.Size = new System.Drawing.Size(75, 23);
            this.txtTempBoxDTemp.TabIndex = 127;
            this.txtTempBoxDTemp.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTempBoxDTemp.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTempBoxDTemp.TextEncode")));
            this.txtTempBoxDTemp.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // txtTempBoxDTime
            // 
            this.txtTempBoxDTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTempBoxDTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTempBoxDTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTempBoxDTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTempBoxDTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTempBoxDTime.Location = new System.Drawing.Point(132, 258);
            this.txtTempBoxDTime.MaxLength = 7;
            this.txtTempBoxDTime.Name = "txtTempBoxDTime";
            this.txtTempBoxDTime.Size = new System.Drawing.Size(75, 23);
            this.txtTempBoxDTime.TabIndex = 128;
            this.txtTempBoxDTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTempBoxDTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTempBoxDTime.TextEncode")));
            this.txtTempBoxDTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // lblTempBoxDTimeUnit
            // 
            this.lblTempBoxDTimeUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTempBoxDTimeUnit.AutoSize = true;
            this.lblTempBoxDTimeUnit.Location = new System.Drawing.Point(213, 261);
            this.lblTempBoxDTimeUnit.Name = "lblTempBoxDTimeUnit";
            this.lblTempBoxDTimeUnit.Size = new System.Drawing.Size(11, 12);
            this.lblTempBoxDTimeUnit.TabIndex = 125;
            this.lblTempBoxDTimeUnit.Text = "s";
            // 
            // lblCycleIRDiffVolt
            // 
            this.lblCycleIRDiffVolt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCycleIRDiffVolt.AutoSize = true;
            this.lblCycleIRDiffVolt.Location = new System.Drawing.Point(26, 179);
            this.lblCycleIRDiffVolt.Name = "lblCycleIRDiffVolt";
            this.lblCycleIRDiffVolt.Size = new System.Drawing.Size(41, 12);
            this.lblCycleIRDiffVolt.TabIndex = 124;
            this.lblCycleIRDiffVolt.Text = "主辅差";
            // 
            // lblCycleIRDiffVoltUnit
            // 
            this.lblCycleIRDiffVoltUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCycleIRDiffVoltUnit.AutoSize = true;
            this.lblCycleIRDiffVoltUnit.Location = new System.Drawing.Point(213, 179);
            this.lblCycleIRDiffVoltUnit.Name = "lblCycleIRDiffVoltUnit";
            this.lblCycleIRDiffVoltUnit.Size = new System.Drawing.Size(11, 12);
            this.lblCycleIRDiffVoltUnit.TabIndex = 122;
            this.lblCycleIRDiffVoltUnit.Text = "V";
            // 
            // txtCycleIRMainAuxDiffVolt
            // 
            this.txtCycleIRMainAuxDiffVolt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCycleIRMainAuxDiffVolt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCycleIRMainAuxDiffVolt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCycleIRMainAuxDiffVolt.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCycleIRMainAuxDiffVolt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCycleIRMainAuxDiffVolt.Location = new System.Drawing.Point(132, 176);
            this.txtCycleIRMainAuxDiffVolt.MaxLength = 7;
            this.txtCycleIRMainAuxDiffVolt.Name = "txtCycleIRMainAuxDiffVolt";
            this.txtCycleIRMainAuxDiffVolt.Size = new System.Drawing.Size(75, 23);
            this.txtCycleIRMainAuxDiffVolt.TabIndex = 123;
            this.txtCycleIRMainAuxDiffVolt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCycleIRMainAuxDiffVolt.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCycleIRMainAuxDiffVolt.TextEncode")));
            this.txtCycleIRMainAuxDiffVolt.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // lblCycleIRDiffVoltAux
            // 
            this.lblCycleIRDiffVoltAux.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCycleIRDiffVoltAux.AutoSize = true;
            this.lblCycleIRDiffVoltAux.Location = new System.Drawing.Point(26, 153);
            this.lblCycleIRDiffVoltAux.Name = "lblCycleIRDiffVoltAux";
            this.lblCycleIRDiffVoltAux.Size = new System.Drawing.Size(65, 12);
            this.lblCycleIRDiffVoltAux.TabIndex = 120;
            this.lblCycleIRDiffVoltAux.Text = "辅助电压差";
            // 
            // lblCycleIRValue
            // 
            this.lblCycleIRValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCycleIRValue.AutoSize = true;
            this.lblCycleIRValue.Location = new System.Drawing.Point(26, 126);
            this.lblCycleIRValue.Name = "lblCycleIRValue";
            this.lblCycleIRValue.Size = new System.Drawing.Size(41, 12);
            this.lblCycleIRValue.TabIndex = 121;
            this.lblCycleIRValue.Text = "阻抗值";
            // 
            // lblCycleIRDiffVoltAuxUnit
            // 
            this.lblCycleIRDiffVoltAuxUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCycleIRDiffVoltAuxUnit.AutoSize = true;
            this.lblCycleIRDiffVoltAuxUnit.Location = new System.Drawing.Point(213, 153);
            this.lblCycleIRDiffVoltAuxUnit.Name = "lblCycleIRDiffVoltAuxUnit";
            this.lblCycleIRDiffVoltAuxUnit.Size = new System.Drawing.Size(11, 12);
            this.lblCycleIRDiffVoltAuxUnit.TabIndex = 117;
            this.lblCycleIRDiffVoltAuxUnit.Text = "V";
            // 
            // txtCycleIRDiffVoltAux
            // 
            this.txtCycleIRDiffVoltAux.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCycleIRDiffVoltAux.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCycleIRDiffVoltAux.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCycleIRDiffVoltAux.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCycleIRDiffVoltAux.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCycleIRDiffVoltAux.Location = new System.Drawing.Point(132, 150);
            this.txtCycleIRDiffVoltAux.MaxLength = 7;
            this.txtCycleIRDiffVoltAux.Name = "txtCycleIRDiffVoltAux";
            this.txtCycleIRDiffVoltAux.Size = new System.Drawing.Size(75, 23);
            this.txtCycleIRDiffVoltAux.TabIndex = 119;
            this.txtCycleIRDiffVoltAux.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCycleIRDiffVoltAux.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCycleIRDiffVoltAux.TextEncode")));
            this.txtCycleIRDiffVoltAux.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // lblCycleIRUnit
            // 
            this.lblCycleIRUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCycleIRUnit.AutoSize = true;
            this.lblCycleIRUnit.Location = new System.Drawing.Point(213, 126);
            this.lblCycleIRUnit.Name = "lblCycleIRUnit";
            this.lblCycleIRUnit.Size = new System.Drawing.Size(17, 12);
            this.lblCycleIRUnit.TabIndex = 116;
            this.lblCycleIRUnit.Text = "Ω";
            // 
            // txtCycleIRValue
            // 
            this.txtCycleIRValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCycleIRValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtCycleIRValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCycleIRValue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtCycleIRValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtCycleIRValue.Location = new System.Drawing.Point(132, 123);
            this.txtCycleIRValue.MaxLength = 7;
            this.txtCycleIRValue.Name = "txtCycleIRValue";
            this.txtCycleIRValue.Size = new System.Drawing.Size(75, 23);
            this.txtCycleIRValue.TabIndex = 118;
            this.txtCycleIRValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCycleIRValue.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtCycleIRValue.TextEncode")));
            this.txtCycleIRValue.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // lblCycleIR
            // 
            this.lblCycleIR.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCycleIR.AutoSize = true;
            this.lblCycleIR.Location = new System.Drawing.Point(26, 98);
            this.lblCycleIR.Name = "lblCycleIR";
            this.lblCycleIR.Size = new System.Drawing.Size(53, 12);
            this.lblCycleIR.TabIndex = 115;
            this.lblCycleIR.Text = "回路阻抗";
            // 
            // lblTempContinueH
            // 
            this.lblTempContinueH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTempContinueH.AutoSize = true;
            this.lblTempContinueH.Location = new System.Drawing.Point(26, 69);
            this.lblTempContinueH.Name = "lblTempContinueH";
            this.lblTempContinueH.Size = new System.Drawing.Size(53, 12);
            this.lblTempContinueH.TabIndex = 113;
            this.lblTempContinueH.Text = "温度上限";
            // 
            // lblTempContinueL
            // 
            this.lblTempContinueL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTempContinueL.AutoSize = true;
            this.lblTempContinueL.Location = new System.Drawing.Point(26, 40);
            this.lblTempContinueL.Name = "lblTempContinueL";
            this.lblTempContinueL.Size = new System.Drawing.Size(53, 12);
            this.lblTempContinueL.TabIndex = 114;
            this.lblTempContinueL.Text = "温度下限";
            // 
            // lblTempContinueUnitH
            // 
            this.lblTempContinueUnitH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTempContinueUnitH.AutoSize = true;
            this.lblTempContinueUnitH.Location = new System.Drawing.Point(213, 69);
            this.lblTempContinueUnitH.Name = "lblTempContinueUnitH";
            this.lblTempContinueUnitH.Size = new System.Drawing.Size(17, 12);
            this.lblTempContinueUnitH.TabIndex = 110;
            this.lblTempContinueUnitH.Text = "℃";
            // 
            // txtTempContinueH
            // 
            this.txtTempContinueH.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTempContinueH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTempContinueH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTempContinueH.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTempContinueH.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTempContinueH.Location = new System.Drawing.Point(132, 66);
            this.txtTempContinueH.MaxLength = 7;
            this.txtTempContinueH.Name = "txtTempContinueH";
            this.txtTempContinueH.Size = new System.Drawing.Size(75, 23);
            this.txtTempContinueH.TabIndex = 112;
            this.txtTempContinueH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTempContinueH.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTempContinueH.TextEncode")));
            this.txtTempContinueH.TextInputType = CommonCtrl.LimitTextBox.InputType.Digit;
            // 
            // lblTempContinueUnitL
            // 
            this.lblTempContinueUnitL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTempContinueUnitL.AutoSize = true;
            this.lblTempContinueUnitL.Location = new System.Drawing.Point(213, 40);
            this.lblTempContinueUnitL.Name = "lblTempContinueUnitL";
            this.lblTempContinueUnitL.Size = new System.Drawing.Size(17, 12);
            this.lblTempContinueUnitL.TabIndex = 109;
            this.lblTempContinueUnitL.Text = "℃";
            // 
            // txtTempContinueL
            // 
            this.txtTempContinueL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTempContinueL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtTempContinueL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTempContinueL.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTempContinueL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTempContinueL.Location = new System.Drawing.Point(132, 37);
            this.txtTempContinueL.MaxLength = 7;
            this.txtTempContinueL.Name = "txtTempContinueL";
            this.txtTempContinueL.Size = new System.Drawing.Size(75, 23);
            this.txtTempContinueL.TabIndex = 111;
            this.txtTempContinueL.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTempContinueL.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTempContinueL.TextEncode")));
            this.txtTempContinueL.TextInputType = CommonCtrl.LimitTextBox.InputType.Digit;
            // 
            // lblTempContinue
            // 
            this.lblTempContinue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTempContinue.AutoSize = true;
            this.lblTempContinue.Location = new System.Drawing.Point(26, 12);
            this.lblTempContinue.Name = "lblTempContinue";
            this.lblTempContinue.Size = new System.Drawing.Size(53, 12);
            this.lblTempContinue.TabIndex = 108;
            this.lblTempContinue.Text = "温度接续";
            // 
            // panelDockContainer1
            // 
            this.panelDockContainer1.CanvasColor = System.Drawing.SystemColors.Control;
        }
    }
}
