/*
 * Leak-test settings page that moves ten values between the text boxes and the shared _configPlus
 * object, which is inherited from PageBasisWnd. LoadPageWnd fills the boxes, turning stored time
 * and pressure values into display units with SystemUnit.ToDisplayValue. VerifyParameIsLegal
 * checks only that no box is blank. SaveParame parses the text back into _configPlus through
 * SystemUnit.ToBaseValue. SaveParame has no exception handling, so callers should run
 * VerifyParameIsLegal first and save only when it returns true.
 */
using System;

namespace BTS.MiniCellPlus.Config.Page
{
    /// <summary>
    /// The base class drives this page through its overridden hooks; ShowHide is left empty, so the
    /// page never changes its own visibility.
    /// </summary>
    public class LeakDetectionWnd : PageBasisWnd
    {
        public LeakDetectionWnd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 验证参数合法性 
        /// </summary>
        /// <returns></returns>
        public override bool VerifyParameIsLegal()
        {
            // Any exception here is logged in full and its message is shown, and the page reports
            // itself as not legal rather than letting the error propagate.
            try
            {
                // Blankness is the only rule checked here. The hidden vacuum-value box is still
                // required, which works because LoadPageWnd always fills it. Numeric range and
                // format come only from each LimitTextBox's Min, Max and TextInputType settings.
                if (string.IsNullOrWhiteSpace(txtLeakRateValue.Text) ||
                 string.IsNullOrWhiteSpace(txtLeakRateVacuumTime.Text) ||
                 string.IsNullOrWhiteSpace(txtLeakRateSteadyTime.Text) ||
                 string.IsNullOrWhiteSpace(txtLeakRateDelayTime.Text) ||
                 string.IsNullOrWhiteSpace(txtLeakRateMaintainTime.Text) ||
                 string.IsNullOrWhiteSpace(txtLeakRatePressL.Text) ||
                 string.IsNullOrWhiteSpace(txtLeakRatePressH.Text) ||
                 string.IsNullOrWhiteSpace(txtLeakRateVacuumValue.Text) ||
                 string.IsNullOrWhiteSpace(txtHighVacuumH.Text) ||
                 string.IsNullOrWhiteSpace(txtHighVacuumL.Text)
                  )
                {
                    // One shared message covers all ten fields, so the user is not told which box
                    // is empty.
                    System.Windows.Forms.MessageBox.Show("测漏配置界面,文本框内容不能为空");
                    return false;
                }
                return true;
            }
            catch (Exception Exc)
            {
                Common.LogFile.LogErr(Exc.ToString());
                System.Windows.Forms.MessageBox.Show(Exc.Message);
                return false;
            }
        }

        /// <summary>
        /// 显示或者隐藏界面
        /// </summary>
        public override void ShowHide()
        {
        }

        /// <summary>
        /// 参数写入到界面
        /// </summary>
        public override void LoadPageWnd()
        {
            // The judged leak rate is copied as stored, with no unit conversion. Its label is the
            // fixed text "kPa/Min".
            txtLeakRateValue.Text = _configPlus.LeakRateValue.ToString();
            // Time values are converted with the Time unit index, and pressures below with the
            // Pressure index. The unit labels beside them are fixed "s" and "kPa" strings that do
            // not follow the conversion.
            txtLeakRateVacuumTime.Text = Common.SystemUnit.ToDisplayValue(_configPlus.LeakRateVacuumTime, Common.Unit.UnitIndex.Time).ToString();
            txtLeakRateSteadyTime.Text = Common.SystemUnit.ToDisplayValue(_configPlus.LeakRateSteadyTime, Common.Unit.UnitIndex.Time).ToString();
            txtLeakRateDelayTime.Text = Common.SystemUnit.ToDisplayValue(_configPlus.LeakRateDelayTime, Common.Unit.UnitIndex.Time).ToString();
            txtLeakRateMaintainTime.Text = Common.SystemUnit.ToDisplayValue(_configPlus.LeakRateMaintainTime, Common.Unit.UnitIndex.Time).ToString();
            txtLeakRatePressL.Text = Common.SystemUnit.ToDisplayValue(_configPlus.LeakRatePressL, Common.Unit.UnitIndex.Pressure).ToString();
            txtLeakRatePressH.Text = Common.SystemUnit.ToDisplayValue(_configPlus.LeakRatePressH, Common.Unit.UnitIndex.Pressure).ToString();
            txtLeakRateVacuumValue.Text = Common.SystemUnit.ToDisplayValue(_configPlus.LeakRateVacuumValue, Common.Unit.UnitIndex.Pressure).ToString();
            // The config properties are spelled HighVacumm while the boxes are spelled HighVacuum.
            // Both P6 and P5 use the Pressure unit, like P9 and P10.
            txtHighVacuumH.Text = Common.SystemUnit.ToDisplayValue(_configPlus.HighVacummH, Common.Unit.UnitIndex.Pressure).ToString();
            txtHighVacuumL.Text = Common.SystemUnit.ToDisplayValue(_configPlus.HighVacummL, Common.Unit.UnitIndex.Pressure).ToString();
        }

        /// <summary>
        /// 将参数保存到传引用的数据结构中
        /// </summary>
        public override void SaveParame()
        {
            _configPlus.LeakRateValue = Convert.ToDouble(txtLeakRateValue.Text);
            // Each ToBaseValue call reverses the ToDisplayValue call that LoadPageWnd made for the
            // same field. A load followed by a save keeps the stored value, apart from any
            // rounding in the displayed text.
            _configPlus.LeakRateVacuumTime = Common.SystemUnit.ToBaseValue(txtLeakRateVacuumTime.Text, Common.Unit.UnitIndex.Time);
            _configPlus.LeakRateSteadyTime = Common.SystemUnit.ToBaseValue(txtLeakRateSteadyTime.Text, Common.Unit.UnitIndex.Time);
            _configPlus.LeakRateDelayTime = Common.SystemUnit.ToBaseValue(txtLeakRateDelayTime.Text, Common.Unit.UnitIndex.Time);
            _configPlus.LeakRateMaintainTime = Common.SystemUnit.ToBaseValue(txtLeakRateMaintainTime.Text, Common.Unit.UnitIndex.Time);
            _configPlus.LeakRatePressL = Common.SystemUnit.ToBaseValue(txtLeakRatePressL.Text, Common.Unit.UnitIndex.Pressure);
            _configPlus.LeakRatePressH = Common.SystemUnit.ToBaseValue(txtLeakRatePressH.Text, Common.Unit.UnitIndex.Pressure);
            _configPlus.LeakRateVacuumValue = Common.SystemUnit.ToBaseValue(txtLeakRateVacuumValue.Text, Common.Unit.UnitIndex.Pressure);
            _configPlus.HighVacummH = Common.SystemUnit.ToBaseValue(txtHighVacuumH.Text, Common.Unit.UnitIndex.Pressure);
            _configPlus.HighVacummL = Common.SystemUnit.ToBaseValue(txtHighVacuumL.Text, Common.Unit.UnitIndex.Pressure);
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose (disposing true), and
            // base.Dispose always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxLeakRate = new CommonCtrl.GroupBoxExSingleLine();
            this.lblHighVacuumHUnit = new System.Windows.Forms.Label();
            this.txtHighVacuumL = new CommonCtrl.LimitTextBox();
            this.lblHighVacuumL = new System.Windows.Forms.Label();
            this.lblHighVacuumLUnit = new System.Windows.Forms.Label();
            this.lblHighVacuumH = new System.Windows.Forms.Label();
            this.txtHighVacuumH = new CommonCtrl.LimitTextBox();
            this.lblLeakRatePressHUnit = new System.Windows.Forms.Label();
            this.lblLeakRatePressLUnit = new System.Windows.Forms.Label();
            this.txtLeakRateValue = new CommonCtrl.LimitTextBox();
            this.lblLeakRateValue = new System.Windows.Forms.Label();
            this.lblLeakRateSteadyTimeUnit = new System.Windows.Forms.Label();
            this.lblLeakRateValueUnit = new System.Windows.Forms.Label();
            this.lblLeakRateDelayTimeUnit = new System.Windows.Forms.Label();
            this.txtLeakRateMaintainTime = new CommonCtrl.LimitTextBox();
            this.lblLeakRateMaintainTime = new System.Windows.Forms.Label();
            this.lblLeakRateVacuumTimeUnit = new System.Windows.Forms.Label();
            this.lblLeakRateMaintainTimeUnit = new System.Windows.Forms.Label();
            this.lblLeakRateVacuumValueUnit = new System.Windows.Forms.Label();
            this.lblLeakRatePressH = new System.Windows.Forms.Label();
            this.txtLeakRatePressH = new CommonCtrl.LimitTextBox();
            this.lblLeakRatePressL = new System.Windows.Forms.Label();
            this.txtLeakRatePressL = new CommonCtrl.LimitTextBox();
            this.lblLeakRateSteadyTime = new System.Windows.Forms.Label();
            this.txtLeakRateSteadyTime = new CommonCtrl.LimitTextBox();
            this.lblLeakRateDelayTime = new System.Windows.Forms.Label();
            this.txtLeakRateDelayTime = new CommonCtrl.LimitTextBox();
            this.lblLeakRateVacuumTime = new System.Windows.Forms.Label();
            this.txtLeakRateVacuumTime = new CommonCtrl.LimitTextBox();
            this.lblLeakRateVacuumValue = new System.Windows.Forms.Label();
            this.txtLeakRateVacuumValue = new CommonCtrl.LimitTextBox();
            this.groupBoxLeakRate.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxLeakRate
            // 
            this.groupBoxLeakRate.Controls.Add(this.lblHighVacuumHUnit);
            this.groupBoxLeakRate.Controls.Add(this.txtHighVacuumL);
            this.groupBoxLeakRate.Controls.Add(this.lblHighVacuumL);
            this.groupBoxLeakRate.Controls.Add(this.lblHighVacuumLUnit);
            this.groupBoxLeakRate.Controls.Add(this.lblHighVacuumH);
            this.groupBoxLeakRate.Controls.Add(this.txtHighVacuumH);
            this.groupBoxLeakRate.Controls.Add(this.lblLeakRatePressHUnit);
            this.groupBoxLeakRate.Controls.Add(this.lblLeakRatePressLUnit);
            this.groupBoxLeakRate.Controls.Add(this.txtLeakRateValue);
            this.groupBoxLeakRate.Controls.Add(this.lblLeakRateValue);
            this.groupBoxLeakRate.Controls.Add(this.lblLeakRateSteadyTimeUnit);
            this.groupBoxLeakRate.Controls.Add(this.lblLeakRateValueUnit);
            this.groupBoxLeakRate.Controls.Add(this.lblLeakRateDelayTimeUnit);
            this.groupBoxLeakRate.Controls.Add(this.txtLeakRateMaintainTime);
            this.groupBoxLeakRate.Controls.Add(this.lblLeakRateMaintainTime);
            this.groupBoxLeakRate.Controls.Add(this.lblLeakRateVacuumTimeUnit);
            this.groupBoxLeakRate.Controls.Add(this.lblLeakRateMaintainTimeUnit);
            this.groupBoxLeakRate.Controls.Add(this.lblLeakRateVacuumValueUnit);
            this.groupBoxLeakRate.Controls.Add(this.lblLeakRatePressH);
            this.groupBoxLeakRate.Controls.Add(this.txtLeakRatePressH);
            this.groupBoxLeakRate.Controls.Add(this.lblLeakRatePressL);
            this.groupBoxLeakRate.Controls.Add(this.txtLeakRatePressL);
            this.groupBoxLeakRate.Controls.Add(this.lblLeakRateSteadyTime);
            this.groupBoxLeakRate.Controls.Add(this.txtLeakRateSteadyTime);
            this.groupBoxLeakRate.Controls.Add(this.lblLeakRateDelayTime);
            this.groupBoxLeakRate.Controls.Add(this.txtLeakRateDelayTime);
            this.groupBoxLeakRate.Controls.Add(this.lblLeakRateVacuumTime);
            this.groupBoxLeakRate.Controls.Add(this.txtLeakRateVacuumTime);
            this.groupBoxLeakRate.Controls.Add(this.lblLeakRateVacuumValue);
            this.groupBoxLeakRate.Controls.Add(this.txtLeakRateVacuumValue);
            this.groupBoxLeakRate.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxLeakRate.Location = new System.Drawing.Point(10, 10);
            this.groupBoxLeakRate.Name = "groupBoxLeakRate";
            this.groupBoxLeakRate.Size = new System.Drawing.Size(495, 188);
            this.groupBoxLeakRate.TabIndex = 6;
            this.groupBoxLeakRate.TabStop = false;
            this.groupBoxLeakRate.Text = "测漏";
            // 
            // lblHighVacuumHUnit
            // 
            this.lblHighVacuumHUnit.AutoSize = true;
            this.lblHighVacuumHUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHighVacuumHUnit.Location = new System.Drawing.Point(409, 120);
            this.lblHighVacuumHUnit.Name = "lblHighVacuumHUnit";
            this.lblHighVacuumHUnit.Size = new System.Drawing.Size(23, 12);
            this.lblHighVacuumHUnit.TabIndex = 73;
            this.lblHighVacuumHUnit.Text = "kPa";
            // 
            // txtHighVacuumL
            // 
            this.txtHighVacuumL.Location = new System.Drawing.Point(118, 114);
            this.txtHighVacuumL.Max = 99999D;
            this.txtHighVacuumL.Min = 0D;
            this.txtHighVacuumL.Name = "txtHighVacuumL";
            this.txtHighVacuumL.Size = new System.Drawing.Size(45, 21);
            this.txtHighVacuumL.TabIndex = 69;
            this.txtHighVacuumL.TextInputType = CommonCtrl.LimitTextBox.InputType.FloatNumber;
            // 
            // lblHighVacuumL
            // 
            this.lblHighVacuumL.AutoSize = true;
            this.lblHighVacuumL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHighVacuumL.Location = new System.Drawing.Point(10, 119);
            this.lblHighVacuumL.Name = "lblHighVacuumL";
            this.lblHighVacuumL.Size = new System.Drawing.Size(89, 12);
            this.lblHighVacuumL.TabIndex = 68;
            this.lblHighVacuumL.Text = "P5(高真空下限)";
            // 
            // lblHighVacuumLUnit
            // 
            this.lblHighVacuumLUnit.AutoSize = true;
            this.lblHighVacuumLUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHighVacuumLUnit.Location = new System.Drawing.Point(176, 119);
            this.lblHighVacuumLUnit.Name = "lblHighVacuumLUnit";
            this.lblHighVacuumLUnit.Size = new System.Drawing.Size(23, 12);
            this.lblHighVacuumLUnit.TabIndex = 72;
            this.lblHighVacuumLUnit.Text = "kPa";
            // 
            // lblHighVacuumH
            // 
            this.lblHighVacuumH.AutoSize = true;
            this.lblHighVacuumH.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHighVacuumH.Location = new System.Drawing.Point(229, 116);
            this.lblHighVacuumH.Name = "lblHighVacuumH";
            this.lblHighVacuumH.Size = new System.Drawing.Size(89, 12);
            this.lblHighVacuumH.TabIndex = 70;
            this.lblHighVacuumH.Text = "P6(高真空上限)";
            // 
            // txtHighVacuumH
            // 
            this.txtHighVacuumH.Location = new System.Drawing.Point(348, 114);
            this.txtHighVacuumH.Max = 99999D;
            this.txtHighVacuumH.Min = 0D;
            this.txtHighVacuumH.Name = "txtHighVacuumH";
            this.txtHighVacuumH.Size = new System.Drawing.Size(45, 21);
            this.txtHighVacuumH.TabIndex = 71;
            this.txtHighVacuumH.TextInputType = CommonCtrl.LimitTextBox.InputType.FloatNumber;
            // 
            // lblLeakRatePressHUnit
            // 
            this.lblLeakRatePressHUnit.AutoSize = true;
            this.lblLeakRatePressHUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLeakRatePressHUnit.Location = new System.Drawing.Point(409, 153);
            this.lblLeakRatePressHUnit.Name = "lblLeakRatePressHUnit";
            this.lblLeakRatePressHUnit.Size = new System.Drawing.Size(23, 12);
            this.lblLeakRatePressHUnit.TabIndex = 67;
            this.lblLeakRatePressHUnit.Text = "kPa";
            // 
            // lblLeakRatePressLUnit
            // 
            this.lblLeakRatePressLUnit.AutoSize = true;
            this.lblLeakRatePressLUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLeakRatePressLUnit.Location = new System.Drawing.Point(176, 151);
            this.lblLeakRatePressLUnit.Name = "lblLeakRatePressLUnit";
            this.lblLeakRatePressLUnit.Size = new System.Drawing.Size(23, 12);
            this.lblLeakRatePressLUnit.TabIndex = 66;
            this.lblLeakRatePressLUnit.Text = "kPa";
            // 
            // txtLeakRateValue
            // 
            this.txtLeakRateValue.Location = new System.Drawing.Point(118, 18);
            this.txtLeakRateValue.Max = 99999D;
            this.txtLeakRateValue.Min = 0D;
            this.txtLeakRateValue.Name = "txtLeakRateValue";
            this.txtLeakRateValue.Size = new System.Drawing.Size(45, 21);
            this.txtLeakRateValue.TabIndex = 45;
            this.txtLeakRateValue.TextInputType = CommonCtrl.LimitTextBox.InputType.FloatNumber;
            // 
            // lblLeakRateValue
            // 
            this.lblLeakRateValue.AutoSize = true;
            this.lblLeakRateValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLeakRateValue.Location = new System.Drawing.Point(10, 23);
            this.lblLeakRateValue.Name = "lblLeakRateValue";
            this.lblLeakRateValue.Size = new System.Drawing.Size(83, 12);
            this.lblLeakRateValue.TabIndex = 44;
            this.lblLeakRateValue.Text = "ΔP(判定压力)";
            // 
            // lblLeakRateSteadyTimeUnit
            // 
            this.lblLeakRateSteadyTimeUnit.AutoSize = true;
            this.lblLeakRateSteadyTimeUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLeakRateSteadyTimeUnit.Location = new System.Drawing.Point(409, 54);
            this.lblLeakRateSteadyTimeUnit.Name = "lblLeakRateSteadyTimeUnit";
            this.lblLeakRateSteadyTimeUnit.Size = new System.Drawing.Size(11, 12);
            this.lblLeakRateSteadyTimeUnit.TabIndex = 65;
            this.lblLeakRateSteadyTimeUnit.Text = "s";
            // 
            // lblLeakRateValueUnit
            // 
            this.lblLeakRateValueUnit.AutoSize = true;
            this.lblLeakRateValueUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLeakRateValueUnit.Location = new System.Drawing.Point(176, 23);
            this.lblLeakRateValueUnit.Name = "lblLeakRateValueUnit";
            this.lblLeakRateValueUnit.Size = new System.Drawing.Size(47, 12);
            this.lblLeakRateValueUnit.TabIndex = 60;
            this.lblLeakRateValueUnit.Text = "kPa/Min";
            // 
            // lblLeakRateDelayTimeUnit
            // 
            this.lblLeakRateDelayTimeUnit.AutoSize = true;
            this.lblLeakRateDelayTimeUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLeakRateDelayTimeUnit.Location = new System.Drawing.Point(176, 87);
            this.lblLeakRateDelayTimeUnit.Name = "lblLeakRateDelayTimeUnit";
            this.lblLeakRateDelayTimeUnit.Size = new System.Drawing.Size(11, 12);
            this.lblLeakRateDelayTimeUnit.TabIndex = 64;
            this.lblLeakRateDelayTimeUnit.Text = "s";
            // 
            // txtLeakRateMaintainTime
            // 
            this.txtLeakRateMaintainTime.Location = new System.Drawing.Point(348, 82);
            this.txtLeakRateMaintainTime.Max = 999999D;
            this.txtLeakRateMaintainTime.Min = 1D;
            this.txtLeakRateMaintainTime.Name = "txtLeakRateMaintainTime";
            this.txtLeakRateMaintainTime.Size = new System.Drawing.Size(45, 21);
            this.txtLeakRateMaintainTime.TabIndex = 47;
            this.txtLeakRateMaintainTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // lblLeakRateMaintainTime
            // 
            this.lblLeakRateMaintainTime.AutoSize = true;
            this.lblLeakRateMaintainTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLeakRateMaintainTime.Location = new System.Drawing.Point(229, 85);
            this.lblLeakRateMaintainTime.Name = "lblLeakRateMaintainTime";
            this.lblLeakRateMaintainTime.Size = new System.Drawing.Size(77, 12);
            this.lblLeakRateMaintainTime.TabIndex = 46;
            this.lblLeakRateMaintainTime.Text = "T5(检测时间)";
            // 
            // lblLeakRateVacuumTimeUnit
            // 
            this.lblLeakRateVacuumTimeUnit.AutoSize = true;
            this.lblLeakRateVacuumTimeUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLeakRateVacuumTimeUnit.Location = new System.Drawing.Point(176, 55);
            this.lblLeakRateVacuumTimeUnit.Name = "lblLeakRateVacuumTimeUnit";
            this.lblLeakRateVacuumTimeUnit.Size = new System.Drawing.Size(11, 12);
            this.lblLeakRateVacuumTimeUnit.TabIndex = 63;
            this.lblLeakRateVacuumTimeUnit.Text = "s";
            // 
            // lblLeakRateMaintainTimeUnit
            // 
            this.lblLeakRateMaintainTimeUnit.AutoSize = true;
            this.lblLeakRateMaintainTimeUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLeakRateMaintainTimeUnit.Location = new System.Drawing.Point(409, 87);
            this.lblLeakRateMaintainTimeUnit.Name = "lblLeakRateMaintainTimeUnit";
            this.lblLeakRateMaintainTimeUnit.Size = new System.Drawing.Size(11, 12);
            this.lblLeakRateMaintainTimeUnit.TabIndex = 61;
            this.lblLeakRateMaintainTimeUnit.Text = "s";
            // 
            // lblLeakRateVacuumValueUnit
            // 
            this.lblLeakRateVacuumValueUnit.AutoSize = true;
            this.lblLeakRateVacuumValueUnit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLeakRateVacuumValueUnit.Location = new System.Drawing.Point(409, 21);
            this.lblLeakRateVacuumValueUnit.Name = "lblLeakRateVacuumValueUnit";
            this.lblLeakRateVacuumValueUnit.Size = new System.Drawing.Size(23, 12);
            this.lblLeakRateVacuumValueUnit.TabIndex = 62;
            this.lblLeakRateVacuumValueUnit.Text = "kPa";
            this.lblLeakRateVacuumValueUnit.Visible = false;
            // 
            // lblLeakRatePressH
            // 
            this.lblLeakRatePressH.AutoSize = true;
            this.lblLeakRatePressH.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLeakRatePressH.Location = new System.Drawing.Point(229, 147);
            this.lblLeakRatePressH.Name = "lblLeakRatePressH";
            this.lblLeakRatePressH.Size = new System.Drawing.Size(107, 12);
            this.lblLeakRatePressH.TabIndex = 58;
            this.lblLeakRatePressH.Text = "P10(检测气压上限)";
            // 
            // txtLeakRatePressH
            // 
            this.txtLeakRatePressH.Location = new System.Drawing.Point(348, 146);
            this.txtLeakRatePressH.Max = 99999D;
            this.txtLeakRatePressH.Min = 0D;
            this.txtLeakRatePressH.Name = "txtLeakRatePressH";
            this.txtLeakRatePressH.Size = new System.Drawing.Size(45, 21);
            this.txtLeakRatePressH.TabIndex = 59;
            this.txtLeakRatePressH.TextInputType = CommonCtrl.LimitTextBox.InputType.FloatNumber;
            // 
            // lblLeakRatePressL
            // 
            this.lblLeakRatePressL.AutoSize = true;
            this.lblLeakRatePressL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLeakRatePressL.Location = new System.Drawing.Point(10, 151);
            this.lblLeakRatePressL.Name = "lblLeakRatePressL";
            this.lblLeakRatePressL.Size = new System.Drawing.Size(101, 12);
            this.lblLeakRatePressL.TabIndex = 56;
            this.lblLeakRatePressL.Text = "P9(检测气压下限)";
            // 
            // txtLeakRatePressL
            // 
            this.txtLeakRatePressL.Location = new System.Drawing.Point(118, 146);
            this.txtLeakRatePressL.Max = 99999D;
            this.txtLeakRatePressL.Min = 0D;
            this.txtLeakRatePressL.Name = "txtLeakRatePressL";
            this.txtLeakRatePressL.Size = new System.Drawing.Size(45, 21);
            this.txtLeakRatePressL.TabIndex = 57;
            this.txtLeakRatePressL.TextInputType = CommonCtrl.LimitTextBox.InputType.FloatNumber;
            // 
            // lblLeakRateSteadyTime
            // 
            this.lblLeakRateSteadyTime.AutoSize = true;
            this.lblLeakRateSteadyTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLeakRateSteadyTime.Location = new System.Drawing.Point(229, 54);
            this.lblLeakRateSteadyTime.Name = "lblLeakRateSteadyTime";
            this.lblLeakRateSteadyTime.Size = new System.Drawing.Size(113, 12);
            this.lblLeakRateSteadyTime.TabIndex = 54;
            this.lblLeakRateSteadyTime.Text = "T3(延时关闭高真空)";
            // 
            // txtLeakRateSteadyTime
            // 
            this.txtLeakRateSteadyTime.Location = new System.Drawing.Point(348, 50);
            this.txtLeakRateSteadyTime.Max = 999999D;
            this.txtLeakRateSteadyTime.Min = 1D;
            this.txtLeakRateSteadyTime.Name = "txtLeakRateSteadyTime";
            this.txtLeakRateSteadyTime.Size = new System.Drawing.Size(45, 21);
            this.txtLeakRateSteadyTime.TabIndex = 55;
            this.txtLeakRateSteadyTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // lblLeakRateDelayTime
            // 
            this.lblLeakRateDelayTime.AutoSize = true;
            this.lblLeakRateDelayTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLeakRateDelayTime.Location = new System.Drawing.Point(10, 87);
            this.lblLeakRateDelayTime.Name = "lblLeakRateDelayTime";
            this.lblLeakRateDelayTime.Size = new System.Drawing.Size(77, 12);
            this.lblLeakRateDelayTime.TabIndex = 52;
            this.lblLeakRateDelayTime.Text = "T4(保压时间)";
            // 
            // txtLeakRateDelayTime
            // 
            this.txtLeakRateDelayTime.Location = new System.Drawing.Point(118, 82);
            this.txtLeakRateDelayTime.Max = 999999D;
            this.txtLeakRateDelayTime.Min = 1D;
            this.txtLeakRateDelayTime.Name = "txtLeakRateDelayTime";
            this.txtLeakRateDelayTime.Size = new System.Drawing.Size(45, 21);
            this.txtLeakRateDelayTime.TabIndex = 53;
            this.txtLeakRateDelayTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // lblLeakRateVacuumTime
            // 
            this.lblLeakRateVacuumTime.AutoSize = true;
            this.lblLeakRateVacuumTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLeakRateVacuumTime.Location = new System.Drawing.Point(10, 55);
            this.lblLeakRateVacuumTime.Name = "lblLeakRateVacuumTime";
            this.lblLeakRateVacuumTime.Size = new System.Drawing.Size(89, 12);
            this.lblLeakRateVacuumTime.TabIndex = 50;
            this.lblLeakRateVacuumTime.Text = "T0(抽真空时间)";
            // 
            // txtLeakRateVacuumTime
            // 
            this.txtLeakRateVacuumTime.Location = new System.Drawing.Point(118, 50);
            this.txtLeakRateVacuumTime.Max = 999999D;
            this.txtLeakRateVacuumTime.Min = 1D;
            this.txtLeakRateVacuumTime.Name = "txtLeakRateVacuumTime";
            this.txtLeakRateVacuumTime.Size = new System.Drawing.Size(45, 21);
            this.txtLeakRateVacuumTime.TabIndex = 51;
            this.txtLeakRateVacuumTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Integer;
            // 
            // lblLeakRateVacuumValue
            // 
            this.lblLeakRateVacuumValue.AutoSize = true;
            this.lblLeakRateVacuumValue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLeakRateVacuumValue.Location = new System.Drawing.Point(229, 23);
            this.lblLeakRateVacuumValue.Name = "lblLeakRateVacuumValue";
            this.lblLeakRateVacuumValue.Size = new System.Drawing.Size(83, 12);
            this.lblLeakRateVacuumValue.TabIndex = 48;
            this.lblLeakRateVacuumValue.Text = "P11(抽真空值)";
            this.lblLeakRateVacuumValue.Visible = false;
            // 
            // txtLeakRateVacuumValue
            // 
            this.txtLeakRateVacuumValue.Location = new System.Drawing.Point(348, 18);
            this.txtLeakRateVacuumValue.Max = 99999D;
            this.txtLeakRateVacuumValue.Min = 0D;
            this.txtLeakRateVacuumValue.Name = "txtLeakRateVacuumValue";
            this.txtLeakRateVacuumValue.Size = new System.Drawing.Size(45, 21);
            this.txtLeakRateVacuumValue.TabIndex = 49;
            this.txtLeakRateVacuumValue.TextInputType = CommonCtrl.LimitTextBox.InputType.FloatNumber;
            this.txtLeakRateVacuumValue.Visible = false;
            // 
            // LeakDetectionWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 370);
            this.Controls.Add(this.groupBoxLeakRate);
            this.Name = "LeakDetectionWnd";
            this.Text = "LeakDetection";
            this.Controls.SetChildIndex(this.groupBoxLeakRate, 0);
            this.groupBoxLeakRate.ResumeLayout(false);
            this.groupBoxLeakRate.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Designer container that Dispose releases when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CommonCtrl.GroupBoxExSingleLine groupBoxLeakRate;
        private System.Windows.Forms.Label lblLeakRatePressHUnit;
        private System.Windows.Forms.Label lblLeakRatePressLUnit;
        /// <summary>
        /// The float pressure and leak-rate boxes are configured for 0 to 99999. The integer time
        /// boxes are configured for 1 to 999999.
        /// </summary>
        private CommonCtrl.LimitTextBox txtLeakRateValue;
        private System.Windows.Forms.Label lblLeakRateValue;
        private System.Windows.Forms.Label lblLeakRateSteadyTimeUnit;
        private System.Windows.Forms.Label lblLeakRateValueUnit;
        private System.Windows.Forms.Label lblLeakRateDelayTimeUnit;
        private CommonCtrl.LimitTextBox txtLeakRateMaintainTime;
        private System.Windows.Forms.Label lblLeakRateMaintainTime;
        private System.Windows.Forms.Label lblLeakRateVacuumTimeUnit;
        private System.Windows.Forms.Label lblLeakRateMaintainTimeUnit;
        private System.Windows.Forms.Label lblLeakRateVacuumValueUnit;
        private System.Windows.Forms.Label lblLeakRatePressH;
        private CommonCtrl.LimitTextBox txtLeakRatePressH;
        private System.Windows.Forms.Label lblLeakRatePressL;
        private CommonCtrl.LimitTextBox txtLeakRatePressL;
        private System.Windows.Forms.Label lblLeakRateSteadyTime;
        private CommonCtrl.LimitTextBox txtLeakRateSteadyTime;
        private System.Windows.Forms.Label lblLeakRateDelayTime;
        private CommonCtrl.LimitTextBox txtLeakRateDelayTime;
        private System.Windows.Forms.Label lblLeakRateVacuumTime;
        private CommonCtrl.LimitTextBox txtLeakRateVacuumTime;
        private System.Windows.Forms.Label lblLeakRateVacuumValue;
        /// <summary>
        /// Vacuum-value box, hidden together with its label and unit label but still loaded,
        /// checked and saved like the visible ones.
        /// </summary>
        private CommonCtrl.LimitTextBox txtLeakRateVacuumValue;
        private System.Windows.Forms.Label lblHighVacuumHUnit;
        private CommonCtrl.LimitTextBox txtHighVacuumL;
        private System.Windows.Forms.Label lblHighVacuumL;
        private System.Windows.Forms.Label lblHighVacuumLUnit;
        private System.Windows.Forms.Label lblHighVacuumH;
        private CommonCtrl.LimitTextBox txtHighVacuumH;
    }
}
