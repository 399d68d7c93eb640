/*
 * A settings page for constant-capacity charge and discharge that moves multi-step start options
 * and capacity-start judgement values between the shared _sysConfig object and its controls.
 * SetConfig fills the controls from _sysConfig, GetConfig copies them back, and OnApply shows a
 * message and returns false when a checked option lacks what it needs. The checkbox handlers and
 * SetEnable keep each text box and the browse button enabled only while the boxes that govern them
 * are checked. The capacity-start group appears only when the system start mode is CapCh.
 */
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

using Common;
using Common.Resource;

namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// Reads and writes the _sysConfig, _sysConfigParam and _loading fields inherited from
    /// AutoLineConfigForm.
    /// </summary>
    public class AutoLineConfigConstCapChgOrDischg : AutoLineConfigForm
    {
        #region ctor
        public AutoLineConfigConstCapChgOrDischg()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the controls must exist before their designer
            // captions are replaced with resource strings.
            RefreshLanguage();
        }
        #endregion

        #region public

        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            grpPnlMultiStep.Text = Resource.LimCapChDisch;
            chkStartWithMultiStep.Text = Resource.MulStepEntCont;
            lblMultiStepPath.Text = Resource.MultiStepPathT;
            chkMultiStepCustom.Text = Resource.MultiStepCustom;
        }
        /// <summary>
        /// 确定按钮事件
        /// </summary>
        /// <returns></returns>
        public override bool OnApply()
        {
            try
            {
                // Multi-step start is accepted only when DevType equals "BTS82" exactly; the
                // comparison is case-sensitive, so any other value fails.
                if (this.chkStartWithMultiStep.Checked)
                {
                    if (_sysConfig.DevType != "BTS82")
                    {
                        MessageBox.Show(Resource.FeatureOnlySupDevBTS82);
                        return false;
                    }
                    else
                    {
                        // A custom template needs a path: a blank or whitespace-only path such as
                        // "  " is rejected, while an unchecked custom box skips this check.
                        if (this.chkMultiStepCustom.Checked && string.IsNullOrWhiteSpace(this.txtMultiStepTempletPath.Text))
                        {
                            MessageBox.Show(Resource.SetStepTemplet);
                            return false;
                        }
                    }
                }
                // The three values are only tested for emptiness, in this order, and the first
                // empty one stops the method; their text is not parsed, so "abc" passes.
                if (ckbMESStart.Checked)
                {
                    if (string.IsNullOrWhiteSpace(this.txtOCVvalue.Text))
                    {
                        MessageBox.Show("OCV绝对差值为空");
                        return false;
                    }
                    if (string.IsNullOrWhiteSpace(this.txtjudge.Text))
                    {
                        MessageBox.Show("OCV差异百分比为空");
                        return false;
                    }
                    if (string.IsNullOrWhiteSpace(this.txtTime.Text))
                    {
                        MessageBox.Show("定容时间上限为空");
                        return false;
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception is logged and reported as a failed apply.
                Common.LogFile.LogErr(ex.ToString());
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取参数配置，用于保存到sysConfig
        /// </summary>
        public override void GetConfig()
        {
            try
            {
                // Texts are stored exactly as typed, with no trimming or number parsing.
                _sysConfig.IsStartWithMultiStepWcs = chkStartWithMultiStep.Checked;
                _sysConfig.IsMultiStepCustom = chkMultiStepCustom.Checked;
                _sysConfig.MultiStepTempletPath = this.txtMultiStepTempletPath.Text;

                _sysConfig.IsjudgeCapStart = ckbMESStart.Checked;
                _sysConfig.StrOcvValue = this.txtOCVvalue.Text;
                _sysConfig.StrOcvValueJudg = this.txtjudge.Text;
                _sysConfig.StrOcvTime = this.txtTime.Text;
            }
            catch (System.Exception ex)
            {
                // The exception is logged and swallowed, so assignments made before it stay in
                // _sysConfig.
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 设置参数配置，用于显示sysConfig到界面
        /// </summary>
        public override void SetConfig()
        {
            // _loading stays true while the controls are filled, because setting Checked raises
            // the CheckedChanged handlers; it is reset after the catch, so an exception cannot
            // leave it set.
            _loading = true;
            try
            {
                chkStartWithMultiStep.Checked = _sysConfig.IsStartWithMultiStepWcs;
                this.chkMultiStepCustom.Checked = _sysConfig.IsMultiStepCustom;
                this.txtMultiStepTempletPath.Text = _sysConfig.MultiStepTempletPath;
              
                ckbMESStart.Checked = _sysConfig.IsjudgeCapStart;
                this.txtOCVvalue.Text = _sysConfig.StrOcvValue;
                this.txtjudge.Text = _sysConfig.StrOcvValueJudg;
                this.txtTime.Text = _sysConfig.StrOcvTime;
                // Called directly because CheckedChanged fires only when the value changes; if
                // ckbMESStart already matched the config, the text boxes would otherwise keep
                // their old enabled state.
                SetEnable();

                // The group is hidden in the designer and only made visible here; nothing in this
                // class hides it again, so a later call with another start mode leaves it shown.
                if(_sysConfigParam.sysSet.StartModee==Common.SystemSet.StartMode.CapCh)
                {
                    grpCapStartconfig.Visible = true;
                }
            }
            catch (System.Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
            _loading = false;
        }

        #endregion

        #region private

        private void chkStartWithMultiStep_CheckedChanged(object sender, EventArgs e)
        {
            chkMultiStepCustom.Enabled = chkStartWithMultiStep.Checked;
            // The path box and button need both boxes checked; for example, custom checked but
            // multi-step unchecked leaves both disabled.
            this.txtMultiStepTempletPath.Enabled = chkStartWithMultiStep.Checked && chkMultiStepCustom.Checked;
            this.btnSelMultiStepTemplet.Enabled = chkStartWithMultiStep.Checked && chkMultiStepCustom.Checked;
        }

        private void chkMultiStepCustom_CheckedChanged(object sender, EventArgs e)
        {
            this.txtMultiStepTempletPath.Enabled = chkStartWithMultiStep.Checked && chkMultiStepCustom.Checked;
            this.btnSelMultiStepTemplet.Enabled = chkStartWithMultiStep.Checked && chkMultiStepCustom.Checked;
        }

        private void btnSelMultiStepTemplet_Click(object sender, EventArgs e)
        {
            //选择文件
            System.Windows.Forms.OpenFileDialog switchTemplet = new OpenFileDialog();
            switchTemplet.Filter = "工步文件(*.xml)|*.xml";
            // The path changes only on OK; cancelling keeps the previous text.
            if (switchTemplet.ShowDialog() == DialogResult.OK)
                this.txtMultiStepTempletPath.Text = switchTemplet.FileName;
        }

        /// <summary>
        /// Despite its name, this handler is attached to ckbMESStart.CheckedChanged.
        /// </summary>
        private void ckbMESFinish_CheckedChanged(object sender, EventArgs e)
        {
            SetEnable();
        }

        /// <summary>
        /// Makes the three judgement text boxes editable exactly when ckbMESStart is checked, and
        /// disables them otherwise.
        /// </summary>
        private void SetEnable()
        {
            if(ckbMESStart.Checked)
            {
                txtOCVvalue.Enabled = true;
                txtjudge.Enabled = true;
                txtTime.Enabled = true;
            }
            else
            {
                txtOCVvalue.Enabled = false;
                txtjudge.Enabled = false;
                txtTime.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is released here; the base form disposes
            // its own controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Windows 窗体设计器生成的代码"
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigConstCapChgOrDischg));
            this.grpPnlMultiStep = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.chkMultiStepCustom = new System.Windows.Forms.CheckBox();
            this.btnSelMultiStepTemplet = new System.Windows.Forms.Button();
            this.txtMultiStepTempletPath = new CommonCtrl.LimitTextBox();
            this.lblMultiStepPath = new System.Windows.Forms.Label();
            this.chkStartWithMultiStep = new System.Windows.Forms.CheckBox();
            this.grpCapStartconfig = new CommonCtrl.GroupBoxExBorder();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTime = new CommonCtrl.LimitTextBox();
            this.txtjudge = new CommonCtrl.LimitTextBox();
            this.txtOCVvalue = new CommonCtrl.LimitTextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.ckbMESStart = new System.Windows.Forms.CheckBox();
            this.grpPnlMultiStep.SuspendLayout();
            this.grpCapStartconfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPnlMultiStep
            // 
            this.grpPnlMultiStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.grpPnlMultiStep.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpPnlMultiStep.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpPnlMultiStep.Controls.Add(this.chkMultiStepCustom);
            this.grpPnlMultiStep.Controls.Add(this.btnSelMultiStepTemplet);
            this.grpPnlMultiStep.Controls.Add(this.txtMultiStepTempletPath);
            this.grpPnlMultiStep.Controls.Add(this.lblMultiStepPath);
            this.grpPnlMultiStep.Controls.Add(this.chkStartWithMultiStep);
            this.grpPnlMultiStep.DisabledBackColor = System.Drawing.Color.Empty;
            this.grpPnlMultiStep.DrawTitleBox = false;
            this.grpPnlMultiStep.Location = new System.Drawing.Point(18, 17);
            this.grpPnlMultiStep.Name = "grpPnlMultiStep";
            this.grpPnlMultiStep.Size = new System.Drawing.Size(394, 84);
            this.grpPnlMultiStep.Style.BackColor = System.Drawing.SystemColors.Control;
            this.grpPnlMultiStep.Style.BackColor2 = System.Drawing.SystemColors.Control;
            this.grpPnlMultiStep.Style.BackColorGradientAngle = 90;
            this.grpPnlMultiStep.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlMultiStep.Style.BorderBottomWidth = 1;
            this.grpPnlMultiStep.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpPnlMultiStep.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlMultiStep.Style.BorderLeftWidth = 1;
            this.grpPnlMultiStep.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlMultiStep.Style.BorderRightWidth = 1;
            this.grpPnlMultiStep.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpPnlMultiStep.Style.BorderTopWidth = 1;
            this.grpPnlMultiStep.Style.CornerDiameter = 4;
            this.grpPnlMultiStep.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpPnlMultiStep.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpPnlMultiStep.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpPnlMultiStep.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPnlMultiStep.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.grpPnlMultiStep.TabIndex = 37;
            this.grpPnlMultiStep.Text = "定容充放电";
            // 
            // chkMultiStepCustom
            // 
            this.chkMultiStepCustom.AutoSize = true;
            this.chkMultiStepCustom.Location = new System.Drawing.Point(148, 8);
            this.chkMultiStepCustom.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.chkMultiStepCustom.Name = "chkMultiStepCustom";
            this.chkMultiStepCustom.Size = new System.Drawing.Size(156, 16);
            this.chkMultiStepCustom.TabIndex = 19;
            this.chkMultiStepCustom.Text = "工步模板从本地路径获取";
            this.chkMultiStepCustom.UseVisualStyleBackColor = true;
            this.chkMultiStepCustom.CheckedChanged += new System.EventHandler(this.chkMultiStepCustom_CheckedChanged);
            // 
            // btnSelMultiStepTemplet
            // 
            this.btnSelMultiStepTemplet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSelMultiStepTemplet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelMultiStepTemplet.Enabled = false;
            this.btnSelMultiStepTemplet.Location = new System.Drawing.Point(312, 27);
            this.btnSelMultiStepTemplet.Name = "btnSelMultiStepTemplet";
            this.btnSelMultiStepTemplet.Size = new System.Drawing.Size(28, 23);
            this.btnSelMultiStepTemplet.TabIndex = 18;
            this.btnSelMultiStepTemplet.Text = "...";
            this.btnSelMultiStepTemplet.Click += new System.EventHandler(this.btnSelMultiStepTemplet_Click);
            // 
            // txtMultiStepTempletPath
            // 
            this.txtMultiStepTempletPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMultiStepTempletPath.BackColor = System.Drawing.SystemColors.Control;
            this.txtMultiStepTempletPath.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMultiStepTempletPath.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtMultiStepTempletPath.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtMultiStepTempletPath.Location = new System.Drawing.Point(105, 28);
            this.txtMultiStepTempletPath.MaxLength = 200;
            this.txtMultiStepTempletPath.Name = "txtMultiStepTempletPath";
            this.txtMultiStepTempletPath.ReadOnly = true;
            this.txtMultiStepTempletPath.Size = new System.Drawing.Size(205, 23);
            this.txtMultiStepTempletPath.TabIndex = 17;
            this.txtMultiStepTempletPath.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtMultiStepTempletPath.TextEncode")));
            // 
            // lblMultiStepPath
            // 
            this.lblMultiStepPath.AutoSize = true;
            this.lblMultiStepPath.Location = new System.Drawing.Point(22, 31);
            this.lblMultiStepPath.Name = "lblMultiStepPath";
            this.lblMultiStepPath.Size = new System.Drawing.Size(77, 12);
            this.lblMultiStepPath.TabIndex = 1;
            this.lblMultiStepPath.Text = "工步模板路径";
            // 
            // chkStartWithMultiStep
            // 
            this.chkStartWithMultiStep.AutoSize = true;
            this.chkStartWithMultiStep.Location = new System.Drawing.Point(22, 8);
            this.chkStartWithMultiStep.Name = "chkStartWithMultiStep";
            this.chkStartWithMultiStep.Size = new System.Drawing.Size(108, 16);
            this.chkStartWithMultiStep.TabIndex = 0;
            this.chkStartWithMultiStep.Text = "多工步整柜启动";
            this.chkStartWithMultiStep.UseVisualStyleBackColor = true;
            this.chkStartWithMultiStep.CheckedChanged += new System.EventHandler(this.chkStartWithMultiStep_CheckedChanged);
            // 
            // grpCapStartconfig
            // 
            this.grpCapStartconfig.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpCapStartconfig.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpCapStartconfig.Controls.Add(this.label1);
            this.grpCapStartconfig.Controls.Add(this.label2);
            this.grpCapStartconfig.Controls.Add(this.label3);
            this.grpCapStartconfig.Controls.Add(this.txtTime);
            this.grpCapStartconfig.Controls.Add(this.txtjudge);
            this.grpCapStartconfig.Controls.Add(this.txtOCVvalue);
            this.grpCapStartconfig.Controls.Add(this.label7);
            this.grpCapStartconfig.Controls.Add(this.label8);
            this.grpCapStartconfig.Controls.Add(this.label9);
            this.grpCapStartconfig.Controls.Add(this.ckbMESStart);
            this.grpCapStartconfig.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpCapStartconfig.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpCapStartconfig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpCapStartconfig.Location = new System.Drawing.Point(18, 111);
            this.grpCapStartconfig.Name = "grpCapStartconfig";
            this.grpCapStartconfig.Size = new System.Drawing.Size(394, 134);
            this.grpCapStartconfig.TabIndex = 52;
            this.grpCapStartconfig.TabStop = false;
            this.grpCapStartconfig.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(246, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 17);
            this.label1.TabIndex = 45;
            this.label1.Text = "mv";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(246, 104);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 17);
            this.label2.TabIndex = 44;
            this.label2.Text = "s";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(246, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 17);
            this.label3.TabIndex = 43;
            this.label3.Text = "%";
            // 
            // txtTime
            // 
            this.txtTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtTime.BackColor = System.Drawing.SystemColors.Control;
            this.txtTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtTime.Location = new System.Drawing.Point(137, 97);
            this.txtTime.MaxLength = 200;
            this.txtTime.Name = "txtTime";
            this.txtTime.Size = new System.Drawing.Size(99, 23);
            this.txtTime.TabIndex = 42;
            this.txtTime.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtTime.TextEncode")));
            // 
            // txtjudge
            // 
            this.txtjudge.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtjudge.BackColor = System.Drawing.SystemColors.Control;
            this.txtjudge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtjudge.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtjudge.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtjudge.Location = new System.Drawing.Point(137, 66);
            this.txtjudge.MaxLength = 200;
            this.txtjudge.Name = "txtjudge";
            this.txtjudge.Size = new System.Drawing.Size(99, 23);
            this.txtjudge.TabIndex = 41;
            this.txtjudge.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtjudge.TextEncode")));
            // 
            // txtOCVvalue
            // 
            this.txtOCVvalue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOCVvalue.BackColor = System.Drawing.SystemColors.Control;
            this.txtOCVvalue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOCVvalue.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtOCVvalue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtOCVvalue.Location = new System.Drawing.Point(137, 31);
            this.txtOCVvalue.MaxLength = 200;
            this.txtOCVvalue.Name = "txtOCVvalue";
            this.txtOCVvalue.Size = new System.Drawing.Size(99, 23);
            this.txtOCVvalue.TabIndex = 40;
            this.txtOCVvalue.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtOCVvalue.TextEncode")));
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(24, 99);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(97, 17);
            this.label7.TabIndex = 39;
            this.label7.Text = "定容时间上限  >";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(24, 36);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(111, 17);
            this.label8.TabIndex = 38;
            this.label8.Text = "OCV差异绝对值 > ";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(24, 70);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(107, 17);
            this.label9.TabIndex = 37;
            this.label9.Text = "OCV差异百分比 >";
            // 
            // ckbMESStart
            // 
            this.ckbMESStart.AutoSize = true;
            this.ckbMESStart.ForeColor = System.Drawing.Color.Black;
            this.ckbMESStart.Location = new System.Drawing.Point(6, 2);
            this.ckbMESStart.Name = "ckbMESStart";
            this.ckbMESStart.Size = new System.Drawing.Size(135, 21);
            this.ckbMESStart.TabIndex = 36;
            this.ckbMESStart.Text = "定容不启动参数判断";
            this.ckbMESStart.UseVisualStyleBackColor = true;
            this.ckbMESStart.CheckedChanged += new System.EventHandler(this.ckbMESFinish_CheckedChanged);
            // 
            // AutoLineConfigConstCapChgOrDischg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 450);
            this.Controls.Add(this.grpCapStartconfig);
            this.Controls.Add(this.grpPnlMultiStep);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.Name = "AutoLineConfigConstCapChgOrDischg";
            this.Text = "AutoLineConfigConstCapChgOrDischg";
            this.grpPnlMultiStep.ResumeLayout(false);
            this.grpPnlMultiStep.PerformLayout();
            this.grpCapStartconfig.ResumeLayout(false);
            this.grpCapStartconfig.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Stays null unless the designer adds components that need it; Dispose checks for null
        /// before using it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.GroupPanel grpPnlMultiStep;
        private System.Windows.Forms.Button btnSelMultiStepTemplet;
        private CommonCtrl.LimitTextBox txtMultiStepTempletPath;
        private System.Windows.Forms.Label lblMultiStepPath;
        private System.Windows.Forms.CheckBox chkStartWithMultiStep;
        private System.Windows.Forms.CheckBox chkMultiStepCustom;
        private CommonCtrl.GroupBoxExBorder grpCapStartconfig;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private CommonCtrl.LimitTextBox txtTime;
        private CommonCtrl.LimitTextBox txtjudge;
        private CommonCtrl.LimitTextBox txtOCVvalue;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox ckbMESStart;
    }
}
