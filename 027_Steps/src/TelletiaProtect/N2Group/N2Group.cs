/*
 * Two fixed-size modal dialogs for editing step parameters. The first edits a high/low pressure
 * pair and a time; the second edits a pressure difference, an error count and a time. The caller
 * sets EnableEdit and Value before showing a form. On Load, stored values are turned into display
 * text through the unit conversion, and the boxes become read-only when editing is off. On OK with
 * editing on, every field must be non-blank, a new Value is built from the converted text and
 * DialogResult becomes OK; any exception is shown in a message box and the form stays open.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Steps.TelletiaProtect.N2Group
{
    public class N2GroupFP1 : Form
    {
        #region IsEnableEdit

        /// <summary>
        /// Defaults to true. When false, Load locks the three boxes and OK closes without
        /// validating or touching Value.
        /// </summary>
        private bool _enableEdit = true;
        public bool EnableEdit
        {
            get
            {
                return _enableEdit;
            }
            set
            {
                _enableEdit = value;
            }
        }
        #endregion

        #region Value

        /// <summary>
        /// Serves as both input and output. A null value at Load leaves the boxes empty. A
        /// successful OK replaces the reference with a new object instead of writing into the one
        /// the caller passed.
        /// </summary>
        private Common.SecondGroupFP1 _value;
        public Common.SecondGroupFP1 Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent must run first because it creates the labels and buttons that
        /// RefreshLanguage writes to. RefreshLanguage then replaces the designer's captions with
        /// resource strings; the unit labels keep their designer text.
        /// </summary>
        public N2GroupFP1()
        {
            InitializeComponent();
            Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
        }
        #endregion
        #region RefreshLanguage
        private void RefreshLanguage()
        {
            lblPressH.Text = Common.Resource.Resource.pressKgH;
            lblPressL.Text = Common.Resource.Resource.pressKgL;
            lblTime.Text = Common.Resource.Resource.time;
            btnOK.Text = Common.Resource.Resource.ok;
            btnCancel.Text = Common.Resource.Resource.cancel;
        }
        #endregion

        #region N2GroupP1_Load

        /// <summary>
        /// Stored integers go through the pressure or time unit with the same arguments that are
        /// used for both kinds.
        /// </summary>
        private void N2GroupP1_Load(object sender, EventArgs e)
        {
            if (Value != null)
            {
                txtPressH.Text = Common.SystemUnit.ToDisplayValueStr(
                    Value.PressH, Common.Unit.UnitIndex.Press, 1000, true);

                txtPressL.Text = Common.SystemUnit.ToDisplayValueStr(
                    Value.PressL, Common.Unit.UnitIndex.Press, 1000, true);

                txtTime.Text = Common.SystemUnit.ToDisplayValueStr(
                     Value.Time, Common.Unit.UnitIndex.Time, 1000, true);

            }
            // Runs after filling so the values stay visible but cannot be changed.
            if (!_enableEdit)
            {
                txtPressH.ReadOnly = true;
                txtPressL.ReadOnly = true;
                txtTime.ReadOnly = true;
            }
        }

        #endregion

        #region btnOK_Click

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (_enableEdit)
                {
                    // Checks run in field order, and the first blank one shows its message and
                    // returns. The form stays open and Value is not replaced.
                    if (string.IsNullOrWhiteSpace(txtPressH.Text))
                    {
                        MessageBox.Show(
                            string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.pressKgH));
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(txtPressL.Text))
                    {
                        MessageBox.Show(
                        string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.pressKgL));
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(txtTime.Text))
                    {
                        MessageBox.Show(
                        string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.time));
                        return;
                    }
                    // Value is replaced before the range check below. A rejected pair is therefore
                    // already stored in Value while the dialog stays open, though DialogResult is
                    // not set to OK.
                    Value = new Common.SecondGroupFP1();
                    Value.PressH = Common.BTS.ToInt32(Common.SystemUnit.ToBaseValue(txtPressH.Text, Common.Unit.UnitIndex.Press));
                    Value.PressL = Common.BTS.ToInt32(Common.SystemUnit.ToBaseValue(txtPressL.Text, Common.Unit.UnitIndex.Press));
                    Value.Time = Common.BTS.ToUInt32(Common.SystemUnit.ToBaseValue(txtTime.Text, Common.Unit.UnitIndex.Time));

                    // The comparison is on base-unit integers after conversion and requires a
                    // strict inequality. Entering 50 for both limits is rejected, and so is a low
                    // of 60 with a high of 50.
                    if (Value.PressL >= Value.PressH)
                    {
                        MessageBox.Show(Common.Resource.Resource.upperMustLargeThanLower);
                        return;
                    }
                    // Only this path reports OK, so a caller that checks for OK sees only values
                    // that passed every check.
                    DialogResult = DialogResult.OK;
                }
                Close();
            }
            catch (Exception ex)
            {
                // Conversion failures from the text, such as non-numeric input, land here and
                // leave the form open for correction.
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region btnCancel_Click

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
        #region InitializeComponent
        private DevComponents.DotNetBar.LabelX lblTimeUnit;
        private CommonCtrl.LimitTextBox txtTime;
        private DevComponents.DotNetBar.LabelX lblTime;
        private DevComponents.DotNetBar.LabelX lblPressHUnit;
        private CommonCtrl.LimitTextBox txtPressH;
        private DevComponents.DotNetBar.LabelX lblPressH;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private IContainer components;
        private DevComponents.DotNetBar.LabelX lblPressLUnit;
        private CommonCtrl.LimitTextBox txtPressL;
        private DevComponents.DotNetBar.LabelX lblPressL;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The boxes limit input to numbers of at most seven characters, with bounds of -99999 to
        /// 99999 for both pressures and 0 to 60 for time.
        /// </summary>
        private void InitializeComponent()
        {
            lblTimeUnit = new DevComponents.DotNetBar.LabelX();
            txtTime = new CommonCtrl.LimitTextBox();
            lblTime = new DevComponents.DotNetBar.LabelX();
            lblPressHUnit = new DevComponents.DotNetBar.LabelX();
            txtPressH = new CommonCtrl.LimitTextBox();
            lblPressH = new DevComponents.DotNetBar.LabelX();
            btnCancel = new Button();
            btnOK = new Button();
            lblPressLUnit = new DevComponents.DotNetBar.LabelX();
            txtPressL = new CommonCtrl.LimitTextBox();
            lblPressL = new DevComponents.DotNetBar.LabelX();
            SuspendLayout();
            // 
            // lblTimeUnit
            // 
            lblTimeUnit.AutoSize = true;
            // 
            // 
            // 
            lblTimeUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblTimeUnit.Location = new Point(307, 124);
            lblTimeUnit.Name = "lblTimeUnit";
            lblTimeUnit.Size = new Size(13, 16);
            lblTimeUnit.TabIndex = 30;
            lblTimeUnit.Text = "s";
            // 
            // txtTime
            // 
            txtTime.Location = new Point(198, 118);
            txtTime.Max = 60D;
            txtTime.MaxLength = 7;
            txtTime.Min = 0D;
            txtTime.Name = "txtTime";
            txtTime.Size = new Size(100, 21);
            txtTime.TabIndex = 29;
            txtTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Numeric;
            // 
            // lblTime
            // 
            lblTime.AutoSize = true;
            // 
            // 
            // 
            lblTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblTime.Location = new Point(83, 124);
            lblTime.Name = "lblTime";
            lblTime.Size = new Size(31, 18);
            lblTime.TabIndex = 28;
            lblTime.Text = "时间";
            // 
            // lblPressHUnit
            // 
            lblPressHUnit.AutoSize = true;
            // 
            // 
            // 
            lblPressHUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblPressHUnit.Location = new Point(307, 46);
            lblPressHUnit.Name = "lblPressHUnit";
            lblPressHUnit.Size = new Size(19, 16);
            lblPressHUnit.TabIndex = 25;
            lblPressHUnit.Text = "kg";
            // 
            // txtPressH
            // 
            txtPressH.Location = new Point(198, 40);
            txtPressH.Max = 99999D;
            txtPressH.MaxLength = 7;
            txtPressH.Min = -99999D;
            txtPressH.Name = "txtPressH";
            txtPressH.Size = new Size(100, 21);
            txtPressH.TabIndex = 24;
            txtPressH.TextInputType = CommonCtrl.LimitTextBox.InputType.Numeric;
            // 
            // lblPressH
            // 
            lblPressH.AutoSize = true;
            // 
            // 
            // 
            lblPressH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblPressH.Location = new Point(83, 46);
            lblPressH.Name = "lblPressH";
            lblPressH.Size = new Size(56, 18);
            lblPressH.TabIndex = 23;
            lblPressH.Text = "压力上限";
            // 
            // btnCancel
            // 
            btnCancel.AccessibleRole = AccessibleRole.PushButton;
            btnCancel.Location = new Point(226, 176);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 22;
            btnCancel.Text = "取消";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnOK
            // 
            btnOK.AccessibleRole = AccessibleRole.PushButton;
            btnOK.Location = new Point(85, 176);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 21;
            btnOK.Text = "确定";
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // lblPressLUnit
            // 
            lblPressLUnit.AutoSize = true;
            // 
            // 
            // 
            lblPressLUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblPressLUnit.Location = new Point(307, 84);
            lblPressLUnit.Name = "lblPressLUnit";
            lblPressLUnit.Size = new Size(19, 16);
            lblPressLUnit.TabIndex = 33;
            lblPressLUnit.Text = "kg";
            // 
            // txtPressL
            // 
            txtPressL.Location = new Point(198, 78);
            txtPressL.Max = 99999D;
            txtPressL.MaxLength = 7;
            txtPressL.Min = -99999D;
            txtPressL.Name = "txtPressL";
            txtPressL.Size = new Size(100, 21);
            txtPressL.TabIndex = 32;
            txtPressL.TextInputType = CommonCtrl.LimitTextBox.InputType.Numeric;
            // 
            // lblPressL
            // 
            lblPressL.AutoSize = true;
            // 
            // 
            // 
            lblPressL.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblPressL.Location = new Point(83, 84);
            lblPressL.Name = "lblPressL";
            lblPressL.Size = new Size(56, 18);
            lblPressL.TabIndex = 31;
            lblPressL.Text = "压力下限";
            // 
            // N2GroupFP1
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            ClientSize = new Size(387, 230);
            Controls.Add(lblPressLUnit);
            Controls.Add(txtPressL);
            Controls.Add(lblPressL);
            Controls.Add(lblTimeUnit);
            Controls.Add(txtTime);
            Controls.Add(lblTime);
            Controls.Add(lblPressHUnit);
            Controls.Add(txtPressH);
            Controls.Add(lblPressH);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "N2GroupFP1";
            StartPosition = FormStartPosition.CenterParent;
            Text = "FP1";
            Load += new EventHandler(N2GroupP1_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
    /// <summary>
    /// Follows the same load, validate and close flow as the form above, for a pressure difference,
    /// an error count and a time. No check relates one field to another here.
    /// </summary>
    public class N2GroupFP3 : Form
    {
        #region IsEnableEdit

        private bool _enableEdit = true;
        public bool EnableEdit
        {
            get
            {
                return _enableEdit;
            }
            set
            {
                _enableEdit = value;
            }
        }
        #endregion

        #region Value

        private Common.SecondGroupFP3 _value;
        public Common.SecondGroupFP3 Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }
        #endregion

        #region Constructor

        public N2GroupFP3()
        {
            InitializeComponent();
            Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
        }
        #endregion
        #region RefreshLanguage
        private void RefreshLanguage()
        {
            lblErrCount.Text = Common.Resource.Resource.errCount; ;
            lblTime.Text = Common.Resource.Resource.time;
            btnOK.Text = Common.Resource.Resource.ok;
            btnCancel.Text = Common.Resource.Resource.cancel;
        }
        #endregion

        #region N2GroupP1_Load

        private void N2GroupP1_Load(object sender, EventArgs e)
        {
            if (Value != null)
            {
                txtDP.Text = Common.SystemUnit.ToDisplayValueStr(
                    Value.DP, Common.Unit.UnitIndex.Press, 1000, true);

                // The count is shown as a plain integer with no unit conversion, matching how OK
                // reads it back.
                txtErrCount.Text = Value.ErrCount.ToString();

                txtTime.Text = Common.SystemUnit.ToDisplayValueStr(
                     Value.Time, Common.Unit.UnitIndex.Time, 1000, true);

            }
            if (!_enableEdit)
            {
                txtDP.ReadOnly = true;
                txtErrCount.ReadOnly = true;
                txtTime.ReadOnly = true;
            }
        }

        #endregion

        #region btnOK_Click

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (_enableEdit)
                {
                    // The blank-field message for this box names it with the literal "DP", while
                    // the other two use resource strings.
                    if (string.IsNullOrWhiteSpace(txtDP.Text))
                    {
                        MessageBox.Show(
                            string.Format(Common.Resource.Resource1.empty, "DP"));
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(txtErrCount.Text))
                    {
                        MessageBox.Show(
                        string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.errCount));
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(txtTime.Text))
                    {
                        MessageBox.Show(
                        string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.time));
                        return;
                    }
                    // Value is replaced before the three conversions. If a later conversion
                    // throws, Value keeps a partly filled new object even though the dialog stays
                    // open.
                    Value = new Common.SecondGroupFP3();
                    Value.DP = Common.BTS.ToInt32(Common.SystemUnit.ToBaseValue(txtDP.Text, Common.Unit.UnitIndex.Press));
                    // The text is parsed as a double and then cast to ushort in a checked context.
                    // "3.7" becomes 3, but "-1" throws OverflowException, which the catch shows.
                    // The box allows values down to -99, so negative entries do reach this line.
                    Value.ErrCount = checked((ushort)double.Parse(txtErrCount.Text));
                    Value.Time = Common.BTS.ToUInt32(Common.SystemUnit.ToBaseValue(txtTime.Text, Common.Unit.UnitIndex.Time));

                    // This is reached only after all three fields converted without an exception.
                    DialogResult = DialogResult.OK;
                }
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        #endregion

        #region btnCancel_Click

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
        #region InitializeComponent
        private DevComponents.DotNetBar.LabelX lblTimeUnit;
        private CommonCtrl.LimitTextBox txtTime;
        private DevComponents.DotNetBar.LabelX lblTime;
        private DevComponents.DotNetBar.LabelX lblDPUnit;
        private CommonCtrl.LimitTextBox txtDP;
        private DevComponents.DotNetBar.LabelX lblDP;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private IContainer components;
        private CommonCtrl.LimitTextBox txtErrCount;
        private DevComponents.DotNetBar.LabelX lblErrCount;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The count box allows -99 to 99, the pressure difference -9999 to 9999 and the time 0 to
        /// 60, each limited to seven characters.
        /// </summary>
        private void InitializeComponent()
        {
            lblTimeUnit = new DevComponents.DotNetBar.LabelX();
            txtTime = new CommonCtrl.LimitTextBox();
            lblTime = new DevComponents.DotNetBar.LabelX();
            lblDPUnit = new DevComponents.DotNetBar.LabelX();
            txtDP = new CommonCtrl.LimitTextBox();
            lblDP = new DevComponents.DotNetBar.LabelX();
            btnCancel = new Button();
            btnOK = new Button();
            txtErrCount = new CommonCtrl.LimitTextBox();
            lblErrCount = new DevComponents.DotNetBar.LabelX();
            SuspendLayout();
            // 
            // lblTimeUnit
            // 
            lblTimeUnit.AutoSize = true;
            // 
            // 
            // 
            lblTimeUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblTimeUnit.Location = new Point(307, 124);
            lblTimeUnit.Name = "lblTimeUnit";
            lblTimeUnit.Size = new Size(13, 16);
            lblTimeUnit.TabIndex = 30;
            lblTimeUnit.Text = "s";
            // 
            // txtTime
            // 
            txtTime.Location = new Point(198, 118);
            txtTime.Max = 60D;
            txtTime.MaxLength = 7;
            txtTime.Min = 0D;
            txtTime.Name = "txtTime";
            txtTime.Size = new Size(100, 21);
            txtTime.TabIndex = 29;
            txtTime.TextInputType = CommonCtrl.LimitTextBox.InputType.Numeric;
            // 
            // lblTime
            // 
            lblTime.AutoSize = true;
            // 
            // 
            // 
            lblTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblTime.Location = new Point(83, 124);
            lblTime.Name = "lblTime";
            lblTime.Size = new Size(31, 18);
            lblTime.TabIndex = 28;
            lblTime.Text = "时间";
            // 
            // lblDPUnit
            // 
            lblDPUnit.AutoSize = true;
            // 
            // 
            // 
            lblDPUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblDPUnit.Location = new Point(307, 46);
            lblDPUnit.Name = "lblDPUnit";
            lblDPUnit.Size = new Size(19, 16);
            lblDPUnit.TabIndex = 25;
            lblDPUnit.Text = "Kg";
            // 
            // txtDP
            // 
            txtDP.Location = new Point(198, 40);
            txtDP.Max = 9999D;
            txtDP.MaxLength = 7;
            txtDP.Min = -9999D;
            txtDP.Name = "txtDP";
            txtDP.Size = new Size(100, 21);
            txtDP.TabIndex = 24;
            txtDP.TextInputType = CommonCtrl.LimitTextBox.InputType.Numeric;
            // 
            // lblDP
            // 
            lblDP.AutoSize = true;
            // 
            // 
            // 
            lblDP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblDP.Location = new Point(83, 46);
            lblDP.Name = "lblDP";
            lblDP.Size = new Size(25, 16);
            lblDP.TabIndex = 23;
            lblDP.Text = "ΔP";
            // 
            // btnCancel
            // 
            btnCancel.AccessibleRole = AccessibleRole.PushButton;
            btnCancel.Location = new Point(226, 176);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 22;
            btnCancel.Text = "取消";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnOK
            // 
            btnOK.AccessibleRole = AccessibleRole.PushButton;
            btnOK.Location = new Point(85, 176);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 21;
            btnOK.Text = "确定";
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // txtErrCount
            // 
            txtErrCount.Location = new Point(198, 78);
            txtErrCount.Max = 99D;
            txtErrCount.MaxLength = 7;
            txtErrCount.Min = -99D;
            txtErrCount.Name = "txtErrCount";
            txtErrCount.Size = new Size(100, 21);
            txtErrCount.TabIndex = 32;
            txtErrCount.TextInputType = CommonCtrl.LimitTextBox.InputType.Numeric;
            // 
            // lblErrCount
            // 
            lblErrCount.AutoSize = true;
            // 
            // 
            // 
            lblErrCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            lblErrCount.Location = new Point(83, 84);
            lblErrCount.Name = "lblErrCount";
            lblErrCount.Size = new Size(68, 18);
            lblErrCount.TabIndex = 31;
            lblErrCount.Text = "异常点个数";
            // 
            // N2GroupFP3
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            ClientSize = new Size(387, 230);
            Controls.Add(lblDPUnit);
            Controls.Add(txtErrCount);
            Controls.Add(lblErrCount);
            Controls.Add(lblTimeUnit);
            Controls.Add(txtTime);
            Controls.Add(lblTime);
            Controls.Add(txtDP);
            Controls.Add(lblDP);
            Controls.Add(btnCancel);
            Controls.Add(btnOK);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "N2GroupFP3";
            StartPosition = FormStartPosition.CenterParent;
            Text = "FP3";
            Load += new EventHandler(N2GroupP1_Load);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

    }
}
