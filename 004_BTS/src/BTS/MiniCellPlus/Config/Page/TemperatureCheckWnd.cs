/*
 * Settings page for a temperature check whose values live in the inherited _configPlus. Four
 * LimitTextBox fields hold an upper and a lower temperature limit, a stability time and a timeout.
 * LoadPageWnd converts each stored value to its display unit with SystemUnit.ToDisplayValue.
 * VerifyParameIsLegal rejects any blank box, and SaveParame converts the text back with
 * SystemUnit.ToBaseValue. ShowHide has nothing to toggle.
 */
using Common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BTS.MiniCellPlus.Config.Page
{
    /// <summary>
    /// 温度检测配置
    /// </summary>
    public class TemperatureCheckWnd : PageBasisWnd
    {
        private System.ComponentModel.IContainer components = null;
        private CommonCtrl.GroupBoxExSingleLine grbTempCheck;
        private Label lblTempCheckHUnit;
        private Label lblTempCheckLUnit;
        private Label lblOutTimeUnit;
        private CommonCtrl.LimitTextBox txtCheckStabilityTime;
        private Label lblCheckStabilityTime;
        private Label lblCheckStabilityTimeUnit;
        private Label lblTempCheckH;
        private CommonCtrl.LimitTextBox txtTempCheckH;
        private Label lblTempCheckL;
        private CommonCtrl.LimitTextBox txtTempCheckL;
        private Label lblOutTime;
        private CommonCtrl.LimitTextBox txtOutTime;

        public TemperatureCheckWnd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 参数合法性检查
        /// </summary>
        public override bool VerifyParameIsLegal()
        {
            // Only blankness is checked here; value ranges come from the Min and Max set on each
            // box in InitializeComponent.
            try
            {
                if (string.IsNullOrWhiteSpace(txtTempCheckH.Text) || 
                    string.IsNullOrWhiteSpace(txtTempCheckL.Text) || 
                    string.IsNullOrWhiteSpace(txtCheckStabilityTime.Text) || 
                    string.IsNullOrWhiteSpace(txtOutTime.Text))
                {
                    MessageBox.Show("温度检测界面,文本框内容不能为空");
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged in full and shown by its message, and the page then
                // counts as invalid.
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 显示隐藏变化
        /// </summary>
        public override void ShowHide()
        {
            
        }

        /// <summary>
        /// 加载
        /// </summary>
        public override void LoadPageWnd()
        {
            txtTempCheckH.Text = SystemUnit.ToDisplayValue(_configPlus.TempCheckH, Unit.UnitIndex.Temperature).ToString();
            txtTempCheckL.Text = SystemUnit.ToDisplayValue(_configPlus.TempCheckL, Unit.UnitIndex.Temperature).ToString();
            // Temperatures and times are different unit kinds, so each field passes its own
            // UnitIndex. SaveParame must use the same kind for each field, or values would shift
            // between units on every load and save.
            txtCheckStabilityTime.Text = SystemUnit.ToDisplayValue(_configPlus.CheckStabilityTime, Unit.UnitIndex.Time).ToString();
            txtOutTime.Text = SystemUnit.ToDisplayValue(_configPlus.OutTime, Unit.UnitIndex.Time).ToString();
        }

        /// <summary>
        /// 保存
        /// </summary>
        public override void SaveParame()
        {
            // No blank check is made here; empty text is passed to ToBaseValue as it is.
            _configPlus.TempCheckH = SystemUnit.ToBaseValue(txtTempCheckH.Text, Unit.UnitIndex.Temperature);
            _configPlus.TempCheckL = SystemUnit.ToBaseValue(txtTempCheckL.Text, Unit.UnitIndex.Temperature);
            _configPlus.CheckStabilityTime = SystemUnit.ToBaseValue(txtCheckStabilityTime.Text, Unit.UnitIndex.Time);
            _configPlus.OutTime = SystemUnit.ToBaseValue(txtOutTime.Text, Unit.UnitIndex.Time);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: both temperature boxes accept floats in 0..99999 and both time boxes accept
        /// positive integers in 1..999999. The unit labels are fixed text.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbTempCheck = new CommonCtrl.GroupBoxExSingleLine();
            this.lblTempCheckHUnit = new Label();
            this.lblTempCheckLUnit = new Label();
            this.lblOutTimeUnit = new Label();
            this.txtCheckStabilityTime = new CommonCtrl.LimitTextBox();
            this.lblCheckStabilityTime = new Label();
            this.lblCheckStabilityTimeUnit = new Label();
            this.lblTempCheckH = new Label();
            this.txtTempCheckH = new CommonCtrl.LimitTextBox();
            this.lblTempCheckL = new Label();
            this.txtTempCheckL = new CommonCtrl.LimitTextBox();
            this.lblOutTime = new Label();
            this.txtOutTime = new CommonCtrl.LimitTextBox();
            this.grbTempCheck.SuspendLayout();
            this.SuspendLayout();

            this.grbTempCheck.Controls.Add(this.lblTempCheckHUnit);
            this.grbTempCheck.Controls.Add(this.lblTempCheckLUnit);
            this.grbTempCheck.Controls.Add(this.lblOutTimeUnit);
            this.grbTempCheck.Controls.Add(this.txtCheckStabilityTime);
            this.grbTempCheck.Controls.Add(this.lblCheckStabilityTime);
            this.grbTempCheck.Controls.Add(this.lblCheckStabilityTimeUnit);
            this.grbTempCheck.Controls.Add(this.lblTempCheckH);
            this.grbTempCheck.Controls.Add(this.txtTempCheckH);
            this.grbTempCheck.Controls.Add(this.lblTempCheckL);
            this.grbTempCheck.Controls.Add(this.txtTempCheckL);
            this.grbTempCheck.Controls.Add(this.lblOutTime);
            this.grbTempCheck.Controls.Add(this.txtOutTime);
            this.grbTempCheck.Dock = DockStyle.Top;
            this.grbTempCheck.Location = new Point(10, 10);
            this.grbTempCheck.Name = "grbTempCheck";
            this.grbTempCheck.Size = new Size(495, 78);
            this.grbTempCheck.TabIndex = 7;
            this.grbTempCheck.TabStop = false;
            this.grbTempCheck.Text = "温度检测";

            this.lblTempCheckHUnit.AutoSize = true;
            this.lblTempCheckHUnit.ForeColor = SystemColors.ControlText;
            this.lblTempCheckHUnit.Location = new Point(172, 21);
            this.lblTempCheckHUnit.Name = "lblTempCheckHUnit";
            this.lblTempCheckHUnit.Size = new Size(17, 12);
            this.lblTempCheckHUnit.TabIndex = 67;
            this.lblTempCheckHUnit.Text = "℃";

            this.lblTempCheckLUnit.AutoSize = true;
            this.lblTempCheckLUnit.ForeColor = SystemColors.ControlText;
            this.lblTempCheckLUnit.Location = new Point(370, 21);
            this.lblTempCheckLUnit.Name = "lblTempCheckLUnit";
            this.lblTempCheckLUnit.Size = new Size(17, 12);
            this.lblTempCheckLUnit.TabIndex = 66;
            this.lblTempCheckLUnit.Text = "℃";

            this.lblOutTimeUnit.AutoSize = true;
            this.lblOutTimeUnit.ForeColor = SystemColors.ControlText;
            this.lblOutTimeUnit.Location = new Point(370, 48);
            this.lblOutTimeUnit.Name = "lblOutTimeUnit";
            this.lblOutTimeUnit.Size = new Size(11, 12);
            this.lblOutTimeUnit.TabIndex = 64;
            this.lblOutTimeUnit.Text = "s";

            this.txtCheckStabilityTime.Location = new Point(125, 44);
            this.txtCheckStabilityTime.Max = 999999D;
            this.txtCheckStabilityTime.Min = 1D;
            this.txtCheckStabilityTime.Name = "txtCheckStabilityTime";
            this.txtCheckStabilityTime.Size = new Size(45, 21);
            this.txtCheckStabilityTime.TabIndex = 47;
            this.txtCheckStabilityTime.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;

            this.lblCheckStabilityTime.AutoSize = true;
            this.lblCheckStabilityTime.ForeColor = SystemColors.ControlText;
            this.lblCheckStabilityTime.Location = new Point(10, 48);
            this.lblCheckStabilityTime.Name = "lblCheckStabilityTime";
            this.lblCheckStabilityTime.Size = new Size(77, 12);
            this.lblCheckStabilityTime.TabIndex = 46;
            this.lblCheckStabilityTime.Text = "检测稳定时间";

            this.lblCheckStabilityTimeUnit.AutoSize = true;
            this.lblCheckStabilityTimeUnit.ForeColor = SystemColors.ControlText;
            this.lblCheckStabilityTimeUnit.Location = new Point(172, 48);
            this.lblCheckStabilityTimeUnit.Name = "lblCheckStabilityTimeUnit";
            this.lblCheckStabilityTimeUnit.Size = new Size(11, 12);
            this.lblCheckStabilityTimeUnit.TabIndex = 61;
            this.lblCheckStabilityTimeUnit.Text = "s";

            this.lblTempCheckH.AutoSize = true;
            this.lblTempCheckH.ForeColor = SystemColors.ControlText;
            this.lblTempCheckH.Location = new Point(10, 21);
            this.lblTempCheckH.Name = "lblTempCheckH";
            this.lblTempCheckH.Size = new Size(77, 12);
            this.lblTempCheckH.TabIndex = 58;
            this.lblTempCheckH.Text = "检测温度上限";

            this.txtTempCheckH.Location = new Point(125, 17);
            this.txtTempCheckH.Max = 99999D;
            this.txtTempCheckH.Min = 0D;
            this.txtTempCheckH.Name = "txtTempCheckH";
            this.txtTempCheckH.Size = new Size(45, 21);
            this.txtTempCheckH.TabIndex = 59;
            this.txtTempCheckH.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;

            this.lblTempCheckL.AutoSize = true;
            this.lblTempCheckL.ForeColor = SystemColors.ControlText;
            this.lblTempCheckL.Location = new Point(207, 21);
            this.lblTempCheckL.Name = "lblTempCheckL";
            this.lblTempCheckL.Size = new Size(77, 12);
            this.lblTempCheckL.TabIndex = 56;
            this.lblTempCheckL.Text = "检测温度下限";

            this.txtTempCheckL.Location = new Point(320, 17);
            this.txtTempCheckL.Max = 99999D;
            this.txtTempCheckL.Min = 0D;
            this.txtTempCheckL.Name = "txtTempCheckL";
            this.txtTempCheckL.Size = new Size(45, 21);
            this.txtTempCheckL.TabIndex = 57;
            this.txtTempCheckL.TextInputType = CommonCtrl.LimitTextBox.InputType.Float;

            this.lblOutTime.AutoSize = true;
            this.lblOutTime.ForeColor = SystemColors.ControlText;
            this.lblOutTime.Location = new Point(207, 48);
            this.lblOutTime.Name = "lblOutTime";
            this.lblOutTime.Size = new Size(53, 12);
            this.lblOutTime.TabIndex = 52;
            this.lblOutTime.Text = "超时时间";

            this.txtOutTime.Location = new Point(320, 44);
            this.txtOutTime.Max = 999999D;
            this.txtOutTime.Min = 1D;
            this.txtOutTime.Name = "txtOutTime";
            this.txtOutTime.Size = new Size(45, 21);
            this.txtOutTime.TabIndex = 53;
            this.txtOutTime.TextInputType = CommonCtrl.LimitTextBox.InputType.PositiveInteger;

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(515, 370);
            this.Controls.Add(this.grbTempCheck);
            this.Name = "TemperatureCheckWnd";
            this.Text = "TemperatureCheckWnd";
            this.Controls.SetChildIndex(this.grbTempCheck, 0);
            this.grbTempCheck.ResumeLayout(false);
            this.grbTempCheck.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
