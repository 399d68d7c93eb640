/*
 * Configures the step editor's bottom input fields, toolbar, and settings menu with its language
 * choices, adds them to the form, then ends layout suspension and initialization for its panels,
 * grids and bars.
 */
namespace Steps
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Data.Common;
  using System.Drawing;
  using System.Text;
  using System.Windows.Forms;
  using Common;
  using CommonCtrl;
  using DevComponents.DotNetBar;
  using DevComponents.DotNetBar.Controls;
  using Microsoft.WindowsAPICodePack.Dialogs;
  using NPOI.HSSF.UserModel;
  using NPOI.OpenXmlFormats.Dml.Spreadsheet;
  using NPOI.SS.Formula.Functions;
  using NPOI.SS.UserModel;

  /// <summary>
  /// 工步编辑界面
  /// </summary>
  public partial class StepEdit : FormEx, IStepDownloadStepGuidFile, ISubStep
  {
    /// <summary>
    /// Each SetChildIndex(…, 0) brings that control to the front, so btnPrtSet, set last, ends up
    /// topmost.
    /// </summary>
    private void InitializeComponentPart5()
    {
      ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StepEdit));
      this.txtSN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtSN.ChDoubleLen = true;
      this.txtSN.Font = new System.Drawing.Font("微软雅黑", 9F);
      this.txtSN.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
      this.txtSN.Location = new System.Drawing.Point(254, 576);
      this.txtSN.MaxLength = 40;
      this.txtSN.Name = "txtSN";
      this.txtSN.RegexValue = "^\\/:*?\\\"<>|";
      this.txtSN.Size = new System.Drawing.Size(119, 23);
      this.txtSN.TabIndex = 61;
      this.txtSN.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSN.TextEncode")));
      this.txtSN.TextInputType = CommonCtrl.LimitTextBox.InputType.ChineseAscii;
      this.txtSN.TextChanged += new System.EventHandler(this.txt_TextChanged);
      // 
      // txtBatteryMass
      // 
      this.txtBatteryMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.txtBatteryMass.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
      this.txtBatteryMass.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtBatteryMass.Font = new System.Drawing.Font("微软雅黑", 9F);
      this.txtBatteryMass.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
      this.txtBatteryMass.Location = new System.Drawing.Point(450, 576);
      this.txtBatteryMass.MaxLength = 20;
      this.txtBatteryMass.Name = "txtBatteryMass";
      this.txtBatteryMass.Size = new System.Drawing.Size(56, 23);
      this.txtBatteryMass.TabIndex = 64;
      this.txtBatteryMass.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtBatteryMass.TextEncode")));
      this.txtBatteryMass.TextInputType = CommonCtrl.LimitTextBox.InputType.ForceDouble;
      this.txtBatteryMass.TextChanged += new System.EventHandler(this.txtBatteryMass_TextChanged);
      // 
      // lblRemark
      // 
      this.lblRemark.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblRemark.AutoSize = true;
      this.lblRemark.Location = new System.Drawing.Point(7, 610);
      this.lblRemark.Name = "lblRemark";
      this.lblRemark.Size = new System.Drawing.Size(29, 12);
      this.lblRemark.TabIndex = 60;
      this.lblRemark.Text = "备注";
      this.lblRemark.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
      // 
      // txtRemark
      // 
      this.txtRemark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.txtRemark.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
      this.txtRemark.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtRemark.ChDoubleLen = true;
      this.txtRemark.Font = new System.Drawing.Font("微软雅黑", 9F);
      this.txtRemark.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
      this.txtRemark.Location = new System.Drawing.Point(58, 606);
      this.txtRemark.MaxLength = 100;
      this.txtRemark.Name = "txtRemark";
      this.txtRemark.RegexValue = "^\\/:*?\\\"<>|";
      this.txtRemark.Size = new System.Drawing.Size(607, 23);
      this.txtRemark.TabIndex = 65;
      this.txtRemark.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtRemark.TextEncode")));
      this.txtRemark.TextInputType = CommonCtrl.LimitTextBox.InputType.ChineseAscii;
      this.txtRemark.TextChanged += new System.EventHandler(this.txt_TextChanged);
      // 
      // bar1
      // 
      this.bar1.AntiAlias = true;
      this.bar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.bar1.BackColor = System.Drawing.Color.Transparent;
      this.bar1.BarType = DevComponents.DotNetBar.eBarType.StatusBar;
      this.bar1.CanCustomize = false;
      this.bar1.ColorScheme.BarBackground2 = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
      this.bar1.ContextMenuStrip = this.contextMenuStripToolBar;
      this.bar1.Font = new System.Drawing.Font("微软雅黑", 9F);
      this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnNew,
            this.btnOpenStep,
            this.btnSaveStep,
            this.btnSaveAs,
            this.btnSet});
      this.bar1.Location = new System.Drawing.Point(367, 619);
      this.bar1.Name = "bar1";
      this.bar1.Size = new System.Drawing.Size(208, 24);
      this.bar1.Stretch = true;
      this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
      this.bar1.TabIndex = 67;
      this.bar1.TabStop = false;
      // 
      // contextMenuStripToolBar
      // 
      this.contextMenuStripToolBar.ImageScalingSize = new System.Drawing.Size(24, 24);
      this.contextMenuStripToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemToolbarCustom});
      this.contextMenuStripToolBar.Name = "contextMenuStripToolBar";
      this.contextMenuStripToolBar.Size = new System.Drawing.Size(113, 26);
      // 
      // MenuItemToolbarCustom
      // 
      this.MenuItemToolbarCustom.Name = "MenuItemToolbarCustom";
      this.MenuItemToolbarCustom.Size = new System.Drawing.Size(112, 22);
      this.MenuItemToolbarCustom.Text = "自定义";
      this.MenuItemToolbarCustom.Click += new System.EventHandler(this.MenuItemToolbarCustom_Click);
      // 
      // btnNew
      // 
      this.btnNew.CanCustomize = false;
      this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
      this.btnNew.Name = "btnNew";
      this.btnNew.Text = "新建工步";
      this.btnNew.Tooltip = "新建工步";
      this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
      // 
      // btnOpenStep
      // 
      this.btnOpenStep.CanCustomize = false;
      this.btnOpenStep.Image = ((System.Drawing.Image)(resources.GetObject("btnOpenStep.Image")));
      this.btnOpenStep.Name = "btnOpenStep";
      this.btnOpenStep.Text = "打开工步";
      this.btnOpenStep.Tooltip = "打开工步";
      this.btnOpenStep.Click += new System.EventHandler(this.btnLoad_Click);
      // 
      // btnSaveStep
      // 
      this.btnSaveStep.CanCustomize = false;
      this.btnSaveStep.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveStep.Image")));
      this.btnSaveStep.Name = "btnSaveStep";
      this.btnSaveStep.Text = "保存工步";
      this.btnSaveStep.Tooltip = "保存工步";
      this.btnSaveStep.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // btnSaveAs
      // 
      this.btnSaveAs.CanCustomize = false;
      this.btnSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveAs.Image")));
      this.btnSaveAs.Name = "btnSaveAs";
      this.btnSaveAs.Text = "另存为";
      this.btnSaveAs.Tooltip = "另存为";
      this.btnSaveAs.Click += new System.EventHandler(this.MenuItemSaveAs_Click);
      // 
      // btnSet
      // 
      this.btnSet.CanCustomize = false;
      this.btnSet.Image = ((System.Drawing.Image)(resources.GetObject("btnSet.Image")));
      this.btnSet.Name = "btnSet";
      this.btnSet.Text = "设置";
      this.btnSet.Tooltip = "设置";
      this.btnSet.Visible = false;
      this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
      // 
      // buttonItem1
      // 
      this.buttonItem1.CanCustomize = false;
      this.buttonItem1.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem1.Image")));
      this.buttonItem1.Name = "buttonItem1";
      this.buttonItem1.Text = "打开工步";
      this.buttonItem1.Tooltip = "打开工步";
      // 
      // contextMenuStripSet
      // 
      this.contextMenuStripSet.ImageScalingSize = new System.Drawing.Size(24, 24);
      this.contextMenuStripSet.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemNew,
            this.MenuItemOpen,
            this.MenuItemSave,
            this.MenuItemSaveAs,
            this.toolStripSeparator1,
            this.MenuItemLanguage,
            this.MenuItemSet});
      this.contextMenuStripSet.Name = "contextMenuStripSet";
      this.contextMenuStripSet.Size = new System.Drawing.Size(121, 190);
      this.contextMenuStripSet.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStripSet_Closed);
      this.contextMenuStripSet.Opened += new System.EventHandler(this.contextMenuStripSet_Opened);
      // 
      // MenuItemNew
      // 
      this.MenuItemNew.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemNew.Image")));
      this.MenuItemNew.Name = "MenuItemNew";
      this.MenuItemNew.Size = new System.Drawing.Size(120, 30);
      this.MenuItemNew.Text = "新建";
      this.MenuItemNew.Click += new System.EventHandler(this.btnNew_Click);
      // 
      // MenuItemOpen
      // 
      this.MenuItemOpen.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemOpen.Image")));
      this.MenuItemOpen.Name = "MenuItemOpen";
      this.MenuItemOpen.Size = new System.Drawing.Size(120, 30);
      this.MenuItemOpen.Text = "打开";
      this.MenuItemOpen.Click += new System.EventHandler(this.btnLoad_Click);
      // 
      // MenuItemSave
      // 
      this.MenuItemSave.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemSave.Image")));
      this.MenuItemSave.Name = "MenuItemSave";
      this.MenuItemSave.Size = new System.Drawing.Size(120, 30);
      this.MenuItemSave.Text = "保存";
      this.MenuItemSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // MenuItemSaveAs
      // 
      this.MenuItemSaveAs.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemSaveAs.Image")));
      this.MenuItemSaveAs.Name = "MenuItemSaveAs";
      this.MenuItemSaveAs.Size = new System.Drawing.Size(120, 30);
      this.MenuItemSaveAs.Text = "另存为";
      this.MenuItemSaveAs.Click += new System.EventHandler(this.MenuItemSaveAs_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(117, 6);
      // 
      // MenuItemLanguage
      // 
      this.MenuItemLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemChineseSimplified,
            this.MenuItemChineseTraditional,
            this.MenuItemEnglish,
            this.MenuItemKorean});
      this.MenuItemLanguage.Name = "MenuItemLanguage";
      this.MenuItemLanguage.Size = new System.Drawing.Size(120, 30);
      this.MenuItemLanguage.Text = "语言";
      // 
      // MenuItemChineseSimplified
      // 
      this.MenuItemChineseSimplified.Name = "MenuItemChineseSimplified";
      this.MenuItemChineseSimplified.Size = new System.Drawing.Size(132, 22);
      this.MenuItemChineseSimplified.Text = "中文(简体)";
      this.MenuItemChineseSimplified.Click += new System.EventHandler(this.MenuItemChineseSimplified_Click);
      // 
      // MenuItemChineseTraditional
      // 
      this.MenuItemChineseTraditional.Name = "MenuItemChineseTraditional";
      this.MenuItemChineseTraditional.Size = new System.Drawing.Size(132, 22);
      this.MenuItemChineseTraditional.Text = "中文(繁體)";
      this.MenuItemChineseTraditional.Click += new System.EventHandler(this.MenuItemChineseTraditional_Click);
      // 
      // MenuItemEnglish
      // 
      this.MenuItemEnglish.Name = "MenuItemEnglish";
      this.MenuItemEnglish.Size = new System.Drawing.Size(132, 22);
      this.MenuItemEnglish.Text = "English";
      this.MenuItemEnglish.Click += new System.EventHandler(this.MenuItemEnglish_Click);
      // 
      // MenuItemKorean
      // 
      this.MenuItemKorean.Name = "MenuItemKorean";
      this.MenuItemKorean.Size = new System.Drawing.Size(132, 22);
      this.MenuItemKorean.Text = "한국어";
      this.MenuItemKorean.Click += new System.EventHandler(this.MenuItemKorean_Click);
      // 
      // MenuItemSet
      // 
      this.MenuItemSet.Image = ((System.Drawing.Image)(resources.GetObject("MenuItemSet.Image")));
      this.MenuItemSet.Name = "MenuItemSet";
      this.MenuItemSet.Size = new System.Drawing.Size(120, 30);
      this.MenuItemSet.Text = "设置";
      this.MenuItemSet.Click += new System.EventHandler(this.btnSet_Click);
      // 
      // line1
      // 
      this.line1.Dock = System.Windows.Forms.DockStyle.Top;
      this.line1.ForeColor = System.Drawing.SystemColors.ControlLight;
      this.line1.Location = new System.Drawing.Point(0, 0);
      this.line1.Name = "line1";
      this.line1.Size = new System.Drawing.Size(1096, 1);
      this.line1.TabIndex = 68;
      this.line1.Text = "line1";
      // 
      // btnTestName
      // 
      this.btnTestName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnTestName.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnTestName.Location = new System.Drawing.Point(822, 606);
      this.btnTestName.Name = "btnTestName";
      this.btnTestName.Size = new System.Drawing.Size(80, 23);
      this.btnTestName.TabIndex = 69;
      this.btnTestName.Text = "测试名";
      this.btnTestName.UseVisualStyleBackColor = true;
      this.btnTestName.Visible = false;
      this.btnTestName.Click += new System.EventHandler(this.btnTestName_Click);
      // 
      // checkBoxUpload
      // 
      this.checkBoxUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.checkBoxUpload.AutoSize = true;
      this.checkBoxUpload.Location = new System.Drawing.Point(597, 626);
      this.checkBoxUpload.Name = "checkBoxUpload";
      this.checkBoxUpload.Size = new System.Drawing.Size(96, 16);
      this.checkBoxUpload.TabIndex = 70;
      this.checkBoxUpload.Text = "是否上传数据";
      this.checkBoxUpload.UseVisualStyleBackColor = true;
      this.checkBoxUpload.Visible = false;
      // 
      // txtMultCap
      // 
      this.txtMultCap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.txtMultCap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
      this.txtMultCap.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.txtMultCap.Font = new System.Drawing.Font("微软雅黑", 9F);
      this.txtMultCap.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
      this.txtMultCap.Location = new System.Drawing.Point(620, 577);
      this.txtMultCap.MaxLength = 7;
      this.txtMultCap.Name = "txtMultCap";
      this.txtMultCap.Size = new System.Drawing.Size(56, 23);
      this.txtMultCap.TabIndex = 73;
      this.txtMultCap.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtMultCap.TextEncode")));
      this.txtMultCap.TextInputType = CommonCtrl.LimitTextBox.InputType.ForceDouble;
      this.txtMultCap.TextChanged += new System.EventHandler(this.txtMultCap_TextChanged);
      // 
      // checkBoxBackup
      // 
      this.checkBoxBackup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.checkBoxBackup.AutoSize = true;
      this.checkBoxBackup.Location = new System.Drawing.Point(854, 579);
      this.checkBoxBackup.Name = "checkBoxBackup";
      this.checkBoxBackup.Size = new System.Drawing.Size(72, 16);
      this.checkBoxBackup.TabIndex = 74;
      this.checkBoxBackup.Text = "自动备份";
      this.checkBoxBackup.UseVisualStyleBackColor = true;
      this.checkBoxBackup.CheckedChanged += new System.EventHandler(this.checkBoxBackup_CheckedChanged);
      // 
      // checkBoxRateMode
      // 
      this.checkBoxRateMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.checkBoxRateMode.AutoSize = true;
      this.checkBoxRateMode.Location = new System.Drawing.Point(710, 580);
      this.checkBoxRateMode.Name = "checkBoxRateMode";
      this.checkBoxRateMode.Size = new System.Drawing.Size(72, 16);
      this.checkBoxRateMode.TabIndex = 75;
      this.checkBoxRateMode.Text = "倍率模式";
      this.checkBoxRateMode.UseVisualStyleBackColor = true;
      this.checkBoxRateMode.CheckedChanged += new System.EventHandler(this.checkBoxRateMode_CheckedChanged);
      // 
      // lblSN
      // 
      this.lblSN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblSN.AutoSize = true;
      this.lblSN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblSN.ForeColor = System.Drawing.Color.Black;
      this.lblSN.Location = new System.Drawing.Point(179, 579);
      this.lblSN.Name = "lblSN";
      this.lblSN.Size = new System.Drawing.Size(56, 18);
      this.lblSN.TabIndex = 77;
      this.lblSN.Text = "电池批号";
      this.lblSN.TextAlignment = System.Drawing.StringAlignment.Far;
      // 
      // lblBatteryMass
      // 
      this.lblBatteryMass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblBatteryMass.AutoSize = true;
      this.lblBatteryMass.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblBatteryMass.ForeColor = System.Drawing.Color.Black;
      this.lblBatteryMass.Location = new System.Drawing.Point(377, 579);
      this.lblBatteryMass.Name = "lblBatteryMass";
      this.lblBatteryMass.Size = new System.Drawing.Size(56, 18);
      this.lblBatteryMass.TabIndex = 78;
      this.lblBatteryMass.Text = "活性物质";
      this.lblBatteryMass.TextAlignment = System.Drawing.StringAlignment.Far;
      // 
      // lblCapMult
      // 
      this.lblCapMult.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblCapMult.AutoSize = true;
      this.lblCapMult.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblCapMult.ForeColor = System.Drawing.Color.Black;
      this.lblCapMult.Location = new System.Drawing.Point(532, 579);
      this.lblCapMult.Name = "lblCapMult";
      this.lblCapMult.Size = new System.Drawing.Size(56, 18);
      this.lblCapMult.TabIndex = 79;
      this.lblCapMult.Text = "标称容量";
      this.lblCapMult.TextAlignment = System.Drawing.StringAlignment.Far;
      // 
      // lblCreator
      // 
      this.lblCreator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblCreator.AutoSize = true;
      this.lblCreator.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblCreator.ForeColor = System.Drawing.Color.Black;
      this.lblCreator.Location = new System.Drawing.Point(3, 579);
      this.lblCreator.Name = "lblCreator";
      this.lblCreator.Size = new System.Drawing.Size(44, 18);
      this.lblCreator.TabIndex = 80;
      this.lblCreator.Text = "创建者";
      this.lblCreator.TextAlignment = System.Drawing.StringAlignment.Far;
      // 
      // lblBatteryMassUnit
      // 
      this.lblBatteryMassUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblBatteryMassUnit.AutoSize = true;
      this.lblBatteryMassUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblBatteryMassUnit.ForeColor = System.Drawing.Color.Black;
      this.lblBatteryMassUnit.Location = new System.Drawing.Point(512, 579);
      this.lblBatteryMassUnit.Name = "lblBatteryMassUnit";
      this.lblBatteryMassUnit.Size = new System.Drawing.Size(19, 16);
      this.lblBatteryMassUnit.TabIndex = 81;
      this.lblBatteryMassUnit.Text = "mg";
      // 
      // lblMultCapUnit
      // 
      this.lblMultCapUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lblMultCapUnit.AutoSize = true;
      this.lblMultCapUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblMultCapUnit.ForeColor = System.Drawing.Color.Black;
      this.lblMultCapUnit.Location = new System.Drawing.Point(682, 579);
      this.lblMultCapUnit.Name = "lblMultCapUnit";
      this.lblMultCapUnit.Size = new System.Drawing.Size(25, 16);
      this.lblMultCapUnit.TabIndex = 82;
      this.lblMultCapUnit.Text = "mAh";
      // 
      // btnPrtSet
      // 
      this.btnPrtSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnPrtSet.Cursor = System.Windows.Forms.Cursors.Hand;
      this.btnPrtSet.Location = new System.Drawing.Point(730, 605);
      this.btnPrtSet.Name = "btnPrtSet";
      this.btnPrtSet.Size = new System.Drawing.Size(80, 23);
      this.btnPrtSet.TabIndex = 83;
      this.btnPrtSet.Text = "保护设置";
      this.btnPrtSet.UseVisualStyleBackColor = true;
      this.btnPrtSet.Visible = false;
      this.btnPrtSet.Click += new System.EventHandler(this.btnPrtSet_Click);
      // 
      // StepEdit
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Window);
      this.ClientSize = new System.Drawing.Size(1096, 639);
      this.Controls.Add(this.btnPrtSet);
      this.Controls.Add(this.lblMultCapUnit);
      this.Controls.Add(this.lblBatteryMassUnit);
      this.Controls.Add(this.lblCreator);
      this.Controls.Add(this.lblCapMult);
      this.Controls.Add(this.lblBatteryMass);
      this.Controls.Add(this.lblSN);
      this.Controls.Add(this.checkBoxRateMode);
      this.Controls.Add(this.checkBoxBackup);
      this.Controls.Add(this.txtMultCap);
      this.Controls.Add(this.checkBoxUpload);
      this.Controls.Add(this.btnTestName);
      this.Controls.Add(this.line1);
      this.Controls.Add(this.bar1);
      this.Controls.Add(this.txtRemark);
      this.Controls.Add(this.lblRemark);
      this.Controls.Add(this.txtBatteryMass);
      this.Controls.Add(this.txtSN);
      this.Controls.Add(this.txtCreator);
      this.Controls.Add(this.numericUpDownStartStepID);
      this.Controls.Add(this.lblStartStepID);
      this.Controls.Add(this.panelBody);
      this.Controls.Add(this.btnStart);
      this.Controls.Add(this.btnSelChl);
      this.Margin = new System.Windows.Forms.Padding(4);
      this.MaximumSize = new System.Drawing.Size(2880, 1530);
      this.Name = "StepEdit";
      this.Text = "启动测试";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.StepEdit_FormClosing);
      this.Load += new System.EventHandler(this.StepEdit_Load);
      this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.StepEdit_MouseClick);
      this.Resize += new System.EventHandler(this.StepEdit_Resize);
      this.Controls.SetChildIndex(this.panelTitle, 0);
      this.Controls.SetChildIndex(this.btnSelChl, 0);
      this.Controls.SetChildIndex(this.btnStart, 0);
      this.Controls.SetChildIndex(this.panelBody, 0);
      this.Controls.SetChildIndex(this.lblStartStepID, 0);
      this.Controls.SetChildIndex(this.numericUpDownStartStepID, 0);
      this.Controls.SetChildIndex(this.txtCreator, 0);
      this.Controls.SetChildIndex(this.txtSN, 0);
      this.Controls.SetChildIndex(this.txtBatteryMass, 0);
      this.Controls.SetChildIndex(this.lblRemark, 0);
      this.Controls.SetChildIndex(this.txtRemark, 0);
      this.Controls.SetChildIndex(this.bar1, 0);
      this.Controls.SetChildIndex(this.line1, 0);
      this.Controls.SetChildIndex(this.btnTestName, 0);
      this.Controls.SetChildIndex(this.checkBoxUpload, 0);
      this.Controls.SetChildIndex(this.txtMultCap, 0);
      this.Controls.SetChildIndex(this.checkBoxBackup, 0);
      this.Controls.SetChildIndex(this.checkBoxRateMode, 0);
      this.Controls.SetChildIndex(this.lblSN, 0);
      this.Controls.SetChildIndex(this.lblBatteryMass, 0);
      this.Controls.SetChildIndex(this.lblCapMult, 0);
      this.Controls.SetChildIndex(this.lblCreator, 0);
      this.Controls.SetChildIndex(this.lblBatteryMassUnit, 0);
      this.Controls.SetChildIndex(this.lblMultCapUnit, 0);
      this.Controls.SetChildIndex(this.btnPrtSet, 0);
      this.panelTitle.ResumeLayout(false);
      this.panelTitle.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTitle)).EndInit();
      this.panelBody.ResumeLayout(false);
      this.barLeftDockSite.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.barLeft)).EndInit();
      this.barLeft.ResumeLayout(false);
      this.panelDockContainerStepManager.ResumeLayout(false);
      this.panelStepManager.ResumeLayout(false);
      this.panelStepManager.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewStep)).EndInit();
      this.contextMenuStripStepManager.ResumeLayout(false);
      this.panelDockContainerBarcodeManager.ResumeLayout(false);
      this.panelBarcodeManager.ResumeLayout(false);
      this.panelBarcodeManager.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBarcode)).EndInit();
      this.contextMenuStripBarocde.ResumeLayout(false);
      this.panelDockContainerDBC.ResumeLayout(false);
      this.panelDBC.ResumeLayout(false);
      this.splitContainerDbc.Panel1.ResumeLayout(false);
      this.splitContainerDbc.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerDbc)).EndInit();
      this.splitContainerDbc.ResumeLayout(false);
      this.panelListDbc.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewListDbc)).EndInit();
      this.contextMenuStripDelete.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCurDbc)).EndInit();
      this.panelDockContainerSMBUS.ResumeLayout(false);
      this.panelSMBUS.ResumeLayout(false);
      this.panelSMBUS.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSMBUS)).EndInit();
      this.barRightDockSite.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.barRight)).EndInit();
      this.barRight.ResumeLayout(false);
      this.panelDockContainerMain.ResumeLayout(false);
      this.panelMain.ResumeLayout(false);
      this.panelMain.PerformLayout();
      this.panelDockContainerAux.ResumeLayout(false);
      this.panelAux.ResumeLayout(false);
      this.panelAux.PerformLayout();
      this.panelDockContainerAux2.ResumeLayout(false);
      this.panelAux2.ResumeLayout(false);
      this.panelAux2.PerformLayout();
      this.panelDockContainer1.ResumeLayout(false);
      this.panelPreset.ResumeLayout(false);
      this.panelPreset.PerformLayout();
      this.panelDockContainerTempBox.ResumeLayout(false);
      this.panelTempBox.ResumeLayout(false);
      this.panelTempBox.PerformLayout();
      this.panelDockContainerOther.ResumeLayout(false);
      this.PanelOther.ResumeLayout(false);
      this.PanelOther.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStartStepID)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
      this.contextMenuStripToolBar.ResumeLayout(false);
      this.contextMenuStripSet.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
