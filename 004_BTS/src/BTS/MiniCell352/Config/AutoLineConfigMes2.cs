/*
 * A settings page that copies MES and press-line options between the shared _sysConfig object and
 * its own controls. SetConfig first shows or hides sections for the current start mode, then fills
 * the controls while _loading is true. OnApply checks that the two count boxes hold integers, but
 * only when their checkboxes are ticked. GetConfig writes every control back into _sysConfig. The
 * two checkbox handlers keep each count box enabled only while its checkbox is ticked.
 */
using System;
using System.Windows.Forms;
using Common;

namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 压床(压接)配置窗体界面类
    /// </summary>
    public class AutoLineConfigMes2 : AutoLineConfigForm
    {
        /// <summary>
        /// Owns the ToolTip created in InitializeComponent, so Dispose releases it through this
        /// container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CommonCtrl.GroupBoxExBorder grpM2WCFconfig;
        private System.Windows.Forms.Label lblChlOkNumbel;
        private CommonCtrl.LimitTextBox txtChlOkNumbel;
        private System.Windows.Forms.CheckBox ckbMESFinish;
        private System.Windows.Forms.ToolTip toolTipMES2;
        private System.Windows.Forms.CheckBox ckbFixErrorNoLoop;
        private CommonCtrl.LimitTextBox txtFixErrorNoLoop;
        private System.Windows.Forms.Label lbFixErrorNoLoop;
        private System.Windows.Forms.CheckBox ckbJudgeOperatPress;
        private System.Windows.Forms.CheckBox ckbManualLockNoStart;
        private CommonCtrl.PanelExBorder pnlFixErrorNoLoop;
        private CommonCtrl.PanelExBorder pnlJudgeOperatPress;
        private CommonCtrl.PanelExBorder pnlManualLockNoStart;
        
        public AutoLineConfigMes2()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the localized resource captions, including the
            // label's tooltip, replace the designer's Chinese text.
            RefreshLanguage();
        }

        /// <summary>每个子界面必须实现该虚函数,数据保存失败返回 fase</summary>
        /// <returns>数据保存失败,返回false</returns>
        public override bool OnApply()
        {
            // An unticked option is not validated, so a disabled box may hold any text. Only the
            // integer format is tested here: "12a" fails with ConfigMes2Box2, while a value above
            // the box's Max of 99999 is not rejected by this method.
            if (ckbMESFinish.Checked)
            {
                if (string.IsNullOrWhiteSpace(txtChlOkNumbel.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.ConfigMes2Box1, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                int mSet;
                if (!int.TryParse(txtChlOkNumbel.Text, out mSet))
                {
                    MessageBox.Show(Common.Resource.Resource.ConfigMes2Box2, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            // Follows the same two steps as the OK-count check, but its error messages are literal
            // strings rather than resource entries.
            if (ckbFixErrorNoLoop.Checked)
            {
                if (string.IsNullOrWhiteSpace(txtFixErrorNoLoop.Text))
                {
                    MessageBox.Show("启用产线错误执行次数不能为空", Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                int mSet;
                if (!int.TryParse(txtFixErrorNoLoop.Text, out mSet))
                {
                    MessageBox.Show("启用产线错误执行次数格式不正确", Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            return true;
        }

        /// <summary>GetConfig 从界面获取数据保存到_sysConfig</summary>
        public override void GetConfig()
        {
            // Any exception is logged and swallowed, and fields assigned before the failure stay
            // written to _sysConfig.
            try
            {
                _sysConfig.IsMESFinish = ckbMESFinish.Checked;
                // Stored as raw text, even when unticked and unvalidated.
                _sysConfig.strChlOkNumbel = txtChlOkNumbel.Text;

                _sysConfig.IsFixErrorNoLoop = ckbFixErrorNoLoop.Checked;
                // This parse runs even when the retry limit is unchecked; an empty or non-numeric
                // box keeps the stored count, and the press and manual-lock settings are still saved.
                int nFixErrorNoLoopCount;
                if (int.TryParse(txtFixErrorNoLoop.Text, out nFixErrorNoLoopCount))
                {
                    _sysConfig.nFixErrorNoLoopCount = nFixErrorNoLoopCount;
                }
                _sysConfig.JudgeOperatPress = ckbJudgeOperatPress.Checked;
                _sysConfig.IsManualLockNoStart = ckbManualLockNoStart.Checked;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(Common.Resource.Resource.ConfigMes2Logfile1 + ex.ToString());
            }
        }

        /// <summary>SetConfig 用数据sysConfig设置界面数据是否启用</summary>
        public override void SetConfig()
        {
            // The flag is cleared after the catch, so it returns to false even when loading
            // throws.
            _loading = true;
            try
            {
                // Visibility is settled before any values are loaded.
                ControlHidingSettings();

                ckbMESFinish.Checked = _sysConfig.IsMESFinish;
                // Called directly because assigning the same Checked value raises no
                // CheckedChanged, and the box would otherwise keep its previous enabled state.
                ckbMESFinish_Check();
                // An empty stored value is replaced with "0" in _sysConfig itself, so loading
                // changes the config object.
                if (string.IsNullOrWhiteSpace(_sysConfig.strChlOkNumbel))
                {
                    _sysConfig.strChlOkNumbel = "0";
                }
                txtChlOkNumbel.Text = _sysConfig.strChlOkNumbel;

                // Runs against the old Checked value. If the next line changes the value,
                // CheckedChanged corrects the enabled state; if it does not change, the state set
                // here already matches, so the box ends up correct either way.
                ckbFixErrorNoLoop_Check();
                ckbFixErrorNoLoop.Checked = _sysConfig.IsFixErrorNoLoop;
                // Overwrites the designer default of "1" with the stored count in decimal.
                txtFixErrorNoLoop.Text = _sysConfig.nFixErrorNoLoopCount.ToString();

                ckbJudgeOperatPress.Checked = _sysConfig.JudgeOperatPress;

                ckbManualLockNoStart.Checked = _sysConfig.IsManualLockNoStart;
            }
            catch (System.Exception ex)
            {
                LogFile.LogErr(Common.Resource.Resource.ConfigMes2Logfile1+ex.ToString());
            }
            _loading = false;
        }

        #region MES2完成数目设置 相关代码
        private void ckbMESFinish_CheckedChanged(object sender, EventArgs e)
        {
            ckbMESFinish_Check();
        }

        /// <summary>
        /// Disabling the box leaves its text in place, and GetConfig still saves that text.
        /// </summary>
        private void ckbMESFinish_Check()
        {
            if (ckbMESFinish.Checked)
            {
                this.txtChlOkNumbel.Enabled = true;
            }
            else
            {
                this.txtChlOkNumbel.Enabled = false;
            }
        }
        #endregion

        /// <summary>
        /// Sets captions for only the controls listed here; ckbManualLockNoStart keeps its designer
        /// text.
        /// </summary>
        private void RefreshLanguage()
        {
            lblChlOkNumbel.Text = Common.Resource.Resource.ConfigMes2LogText1;
            ckbMESFinish.Text = Common.Resource.Resource.ConfigMes2LogText2;
            toolTipMES2.SetToolTip(lblChlOkNumbel, Common.Resource.Resource.ConfigMes2LogText3);

            ckbFixErrorNoLoop.Text = Common.Resource.Resource.enableProduction;
            lbFixErrorNoLoop.Text = Common.Resource.Resource.longerExecuted;
            ckbJudgeOperatPress.Text = Common.Resource.Resource.pressNotAllowed;
        }

        #region 产线错误执行次数 相关代码
        private void ckbFixErrorNoLoop_CheckedChanged(object sender, EventArgs e)
        {
            ckbFixErrorNoLoop_Check();
        }

        private void ckbFixErrorNoLoop_Check()
        {
            if (ckbFixErrorNoLoop.Checked)
            {
                this.txtFixErrorNoLoop.Enabled = true;
            }
            else
            {
                this.txtFixErrorNoLoop.Enabled = false;
            }

        }
        #endregion
        /// <summary>
        /// 窗体通过控制显示
        /// </summary>
        private void ControlHidingSettings()
        {
            // The hidden group's values are still loaded by SetConfig and saved by GetConfig.
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.CDACDCUTLINE || _sysConfigParam.sysSet.StartModee == SystemSet.StartMode.XJ800)
            {
                this.grpM2WCFconfig.Visible = false;
            }
            else
            {
                this.grpM2WCFconfig.Visible = true;
            }
            // The manual-lock panel appears for QHAUTOLINE and for any mode that one of the three
            // SystemSet predicates accepts.
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QHAUTOLINE
               || SystemSet.IsQHAutoProject(_sysConfigParam.sysSet.StartModee)
               || SystemSet.IsL52AutoProject(_sysConfigParam.sysSet.StartModee)
               || SystemSet.IsC2AutoProject(_sysConfigParam.sysSet.StartModee))
            {
                pnlManualLockNoStart.Visible = true;

            }
            else
            {
                pnlManualLockNoStart.Visible = false;
            }
            // Called last, so the base layout step sees the final visibility of both the group and
            // the panel.
            InitHideAutomaticLayout(this);

        }

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, only the base class runs, and the component container is
            // left alone.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器生成的代码。
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoLineConfigMes2));
            this.grpM2WCFconfig = new CommonCtrl.GroupBoxExBorder();
            this.lblChlOkNumbel = new System.Windows.Forms.Label();
            this.txtChlOkNumbel = new CommonCtrl.LimitTextBox();
            this.ckbMESFinish = new System.Windows.Forms.CheckBox();
            this.toolTipMES2 = new System.Windows.Forms.ToolTip(this.components);
            this.lbFixErrorNoLoop = new System.Windows.Forms.Label();
            this.ckbFixErrorNoLoop = new System.Windows.Forms.CheckBox();
            this.txtFixErrorNoLoop = new CommonCtrl.LimitTextBox();
            this.ckbJudgeOperatPress = new System.Windows.Forms.CheckBox();
            this.ckbManualLockNoStart = new System.Windows.Forms.CheckBox();
            this.pnlFixErrorNoLoop = new CommonCtrl.PanelExBorder();
            this.pnlJudgeOperatPress = new CommonCtrl.PanelExBorder();
            this.pnlManualLockNoStart = new CommonCtrl.PanelExBorder();
            this.grpM2WCFconfig.SuspendLayout();
            this.pnlFixErrorNoLoop.SuspendLayout();
            this.pnlJudgeOperatPress.SuspendLayout();
            this.pnlManualLockNoStart.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpM2WCFconfig
            // 
            this.grpM2WCFconfig.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.grpM2WCFconfig.BorderFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpM2WCFconfig.Controls.Add(this.lblChlOkNumbel);
            this.grpM2WCFconfig.Controls.Add(this.txtChlOkNumbel);
            this.grpM2WCFconfig.Controls.Add(this.ckbMESFinish);
            this.grpM2WCFconfig.DefaultBackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.grpM2WCFconfig.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.grpM2WCFconfig.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(25)))), ((int)(((byte)(65)))), ((int)(((byte)(112)))));
            this.grpM2WCFconfig.Location = new System.Drawing.Point(5, 7);
            this.grpM2WCFconfig.Name = "grpM2WCFconfig";
            this.grpM2WCFconfig.Size = new System.Drawing.Size(418, 54);
            this.grpM2WCFconfig.TabIndex = 51;
            this.grpM2WCFconfig.TabStop = false;
            // 
            // lblChlOkNumbel
            // 
            this.lblChlOkNumbel.AutoEllipsis = true;
            this.lblChlOkNumbel.ForeColor = System.Drawing.Color.Black;
            this.lblChlOkNumbel.Location = new System.Drawing.Point(21, 25);
            this.lblChlOkNumbel.Name = "lblChlOkNumbel";
            this.lblChlOkNumbel.Size = new System.Drawing.Size(125, 17);
            this.lblChlOkNumbel.TabIndex = 27;
            this.lblChlOkNumbel.Text = "每个压床通道OK个数:";
            this.toolTipMES2.SetToolTip(this.lblChlOkNumbel, "ok个数少于设定值时，不调用MES完成接口；设置值为0时，始终调用MES完成接口");
            // 
            // txtChlOkNumbel
            // 
            this.txtChlOkNumbel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtChlOkNumbel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtChlOkNumbel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChlOkNumbel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtChlOkNumbel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtChlOkNumbel.Location = new System.Drawing.Point(146, 22);
            this.txtChlOkNumbel.Max = 99999D;
            this.txtChlOkNumbel.MaxLength = 100;
            this.txtChlOkNumbel.Min = 0D;
            this.txtChlOkNumbel.Name = "txtChlOkNumbel";
            this.txtChlOkNumbel.Size = new System.Drawing.Size(92, 23);
            this.txtChlOkNumbel.TabIndex = 29;
            this.txtChlOkNumbel.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtChlOkNumbel.TextEncode")));
            this.txtChlOkNumbel.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // ckbMESFinish
            // 
            this.ckbMESFinish.AutoSize = true;
            this.ckbMESFinish.ForeColor = System.Drawing.Color.Black;
            this.ckbMESFinish.Location = new System.Drawing.Point(6, 2);
            this.ckbMESFinish.Name = "ckbMESFinish";
            this.ckbMESFinish.Size = new System.Drawing.Size(137, 21);
            this.ckbMESFinish.TabIndex = 36;
            this.ckbMESFinish.Text = "启用调MES完成接口";
            this.ckbMESFinish.UseVisualStyleBackColor = true;
            this.ckbMESFinish.CheckedChanged += new System.EventHandler(this.ckbMESFinish_CheckedChanged);
            // 
            // toolTipMES2
            // 
            this.toolTipMES2.IsBalloon = true;
            // 
            // lbFixErrorNoLoop
            // 
            this.lbFixErrorNoLoop.AutoSize = true;
            this.lbFixErrorNoLoop.ForeColor = System.Drawing.Color.Black;
            this.lbFixErrorNoLoop.Location = new System.Drawing.Point(200, 9);
            this.lbFixErrorNoLoop.Name = "lbFixErrorNoLoop";
            this.lbFixErrorNoLoop.Size = new System.Drawing.Size(65, 12);
            this.lbFixErrorNoLoop.TabIndex = 53;
            this.lbFixErrorNoLoop.Text = "次不再执行";
            // 
            // ckbFixErrorNoLoop
            // 
            this.ckbFixErrorNoLoop.AutoEllipsis = true;
            this.ckbFixErrorNoLoop.ForeColor = System.Drawing.Color.Black;
            this.ckbFixErrorNoLoop.Location = new System.Drawing.Point(9, 7);
            this.ckbFixErrorNoLoop.Name = "ckbFixErrorNoLoop";
            this.ckbFixErrorNoLoop.Size = new System.Drawing.Size(126, 16);
            this.ckbFixErrorNoLoop.TabIndex = 36;
            this.ckbFixErrorNoLoop.Text = "启用产线错误,执行";
            this.ckbFixErrorNoLoop.UseVisualStyleBackColor = true;
            this.ckbFixErrorNoLoop.CheckedChanged += new System.EventHandler(this.ckbFixErrorNoLoop_CheckedChanged);
            // 
            // txtFixErrorNoLoop
            // 
            this.txtFixErrorNoLoop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFixErrorNoLoop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(240)))), ((int)(((byte)(158)))));
            this.txtFixErrorNoLoop.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFixErrorNoLoop.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtFixErrorNoLoop.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(47)))), ((int)(((byte)(68)))));
            this.txtFixErrorNoLoop.Location = new System.Drawing.Point(139, 4);
            this.txtFixErrorNoLoop.Max = 100D;
            this.txtFixErrorNoLoop.MaxLength = 100;
            this.txtFixErrorNoLoop.Min = 1D;
            this.txtFixErrorNoLoop.Name = "txtFixErrorNoLoop";
            this.txtFixErrorNoLoop.Size = new System.Drawing.Size(53, 23);
            this.txtFixErrorNoLoop.TabIndex = 52;
            this.txtFixErrorNoLoop.Text = "1";
            this.txtFixErrorNoLoop.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtFixErrorNoLoop.TextEncode")));
            this.txtFixErrorNoLoop.TextInputType = CommonCtrl.LimitTextBox.InputType.UInt;
            // 
            // ckbJudgeOperatPress
            // 
            this.ckbJudgeOperatPress.AutoEllipsis = true;
            this.ckbJudgeOperatPress.ForeColor = System.Drawing.Color.Black;
            this.ckbJudgeOperatPress.Location = new System.Drawing.Point(6, 5);
            this.ckbJudgeOperatPress.Name = "ckbJudgeOperatPress";
            this.ckbJudgeOperatPress.Size = new System.Drawing.Size(384, 16);
            this.ckbJudgeOperatPress.TabIndex = 54;
            this.ckbJudgeOperatPress.Text = "通道未完成状态下不允许操作压床,未完成状态为:运行中,保护,停止";
            this.ckbJudgeOperatPress.UseVisualStyleBackColor = true;
            // 
            // ckbManualLockNoStart
            // 
            this.ckbManualLockNoStart.AutoSize = true;
            this.ckbManualLockNoStart.ForeColor = System.Drawing.Color.Black;
            this.ckbManualLockNoStart.Location = new System.Drawing.Point(6, 5);
            this.ckbManualLockNoStart.Name = "ckbManualLockNoStart";
            this.ckbManualLockNoStart.Size = new System.Drawing.Size(180, 16);
            this.ckbManualLockNoStart.TabIndex = 55;
            this.ckbManualLockNoStart.Text = "手动锁定通道,不调start接口";
            this.ckbManualLockNoStart.UseVisualStyleBackColor = true;
            // 
            // pnlFixErrorNoLoop
            // 
            this.pnlFixErrorNoLoop.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlFixErrorNoLoop.Controls.Add(this.ckbFixErrorNoLoop);
            this.pnlFixErrorNoLoop.Controls.Add(this.txtFixErrorNoLoop);
            this.pnlFixErrorNoLoop.Controls.Add(this.lbFixErrorNoLoop);
            this.pnlFixErrorNoLoop.Location = new System.Drawing.Point(5, 67);
            this.pnlFixErrorNoLoop.Name = "pnlFixErrorNoLoop";
            this.pnlFixErrorNoLoop.Size = new System.Drawing.Size(418, 30);
            this.pnlFixErrorNoLoop.TabIndex = 56;
            // 
            // pnlJudgeOperatPress
            // 
            this.pnlJudgeOperatPress.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlJudgeOperatPress.Controls.Add(this.ckbJudgeOperatPress);
            this.pnlJudgeOperatPress.Location = new System.Drawing.Point(5, 103);
            this.pnlJudgeOperatPress.Name = "pnlJudgeOperatPress";
            this.pnlJudgeOperatPress.Size = new System.Drawing.Size(418, 26);
            this.pnlJudgeOperatPress.TabIndex = 57;
            // 
            // pnlManualLockNoStart
            // 
            this.pnlManualLockNoStart.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(147)))), ((int)(((byte)(180)))));
            this.pnlManualLockNoStart.Controls.Add(this.ckbManualLockNoStart);
            this.pnlManualLockNoStart.Location = new System.Drawing.Point(5, 135);
            this.pnlManualLockNoStart.Name = "pnlManualLockNoStart";
            this.pnlManualLockNoStart.Size = new System.Drawing.Size(418, 26);
            this.pnlManualLockNoStart.TabIndex = 58;
            // 
            // AutoLineConfigMes2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(427, 554);
            this.Controls.Add(this.grpM2WCFconfig);
            this.Controls.Add(this.pnlFixErrorNoLoop);
            this.Controls.Add(this.pnlJudgeOperatPress);
            this.Controls.Add(this.pnlManualLockNoStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AutoLineConfigMes2";
            this.Text = "AutoLineConfigMes2";
            this.grpM2WCFconfig.ResumeLayout(false);
            this.grpM2WCFconfig.PerformLayout();
            this.pnlFixErrorNoLoop.ResumeLayout(false);
            this.pnlFixErrorNoLoop.PerformLayout();
            this.pnlJudgeOperatPress.ResumeLayout(false);
            this.pnlManualLockNoStart.ResumeLayout(false);
            this.pnlManualLockNoStart.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
