/*
 * Three modal dialogs each let the user view or edit one two-value settings record: a pressure or
 * temperature limit plus a time. A caller assigns Value, and optionally EnableEdit, before showing
 * the form. On Load the stored integers are turned into display text through Common.SystemUnit,
 * and the boxes are locked when editing is off. On OK the text is checked as non-empty, converted
 * back with the same unit indexes, packed into a fresh record that replaces Value, and
 * DialogResult becomes OK. The forms differ only in record type, first field and its unit index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Steps.TelletiaProtect.N2Group
{
    /// <summary>
    /// Dialog for a Common.SecondGroupP1 record: a pressure field (unit index 压力1, shown beside a
    /// Kpa label) and a time field (unit index 时间1, shown beside an s label).
    /// </summary>
    public class N2GroupP1 : Form
    {
        /// <summary>
        /// Holds the record passed in by the caller and, after an edited OK, the newly built record
        /// the caller reads back.
        /// </summary>
        private Common.SecondGroupP1 _value;
        /// <summary>
        /// 是否启用编辑
        /// </summary>
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { this._enableEdit = value; }
        }
        /// <summary>
        /// Defaults to true. It is read in the Load handler and in btnOK_Click, so setting it after
        /// Load no longer locks the boxes but still changes what OK does.
        /// </summary>
        private bool _enableEdit = true;
        /// <summary>
        /// 结果
        /// </summary>
        public Common.SecondGroupP1 Value
        {
            get { return _value; }
            set { this._value = value; }
        }

        public N2GroupP1()
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            // Must run after InitializeComponent, because it writes into controls that the
            // designer code creates.
            RefreshLanguage();
        }
        #region 变量定义
        private IContainer components;
        private DevComponents.DotNetBar.LabelX lblTimeUnit;
        private CommonCtrl.LimitTextBox txtTime;
        private DevComponents.DotNetBar.LabelX lblTime;
        private DevComponents.DotNetBar.LabelX lblPressHUnit;
        private CommonCtrl.LimitTextBox txtPressH;
        private DevComponents.DotNetBar.LabelX lblPressH;
        private Button btnCancel;
        private Button btnOK;
        #endregion

        #region 基本方法
        /// <summary>
        /// Replaces the designer's captions on the field labels and buttons with resource strings;
        /// the unit labels and the form title keep their designer text.
        /// </summary>
        private void RefreshLanguage()
        {
            lblPressH.Text = Common.Resource.Resource.pressH;
            lblTime.Text = Common.Resource.Resource.time;
            this.btnOK.Text = Common.Resource.Resource.ok;
            this.btnCancel.Text = Common.Resource.Resource.cancel;
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// Load fires once, before the form first appears, so Value and EnableEdit have to be set
        /// before Show or ShowDialog. A null Value leaves both boxes empty, which OK rejects while
        /// editing is on.
        /// </summary>
        private void N2GroupP1_Load(object sender, EventArgs e)
        {
            if (Value != null)
            {
                // The unit index passed here for each field is the same one btnOK_Click passes to
                // ToBaseValue, so the display and base conversions stay paired.
                this.txtPressH.Text = Common.SystemUnit.ToDisplayValueStr(Value.PressH, Common.Unit.UnitIndex.压力1, 1000f, true);
                this.txtTime.Text = Common.SystemUnit.ToDisplayValueStr(Value.Time, Common.Unit.UnitIndex.时间1, 1000f, true);
            }
            // Read-only boxes still show the values; OK then only closes.
            if (!this._enableEdit)
            {
                this.txtPressH.ReadOnly = true;
                this.txtTime.ReadOnly = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // With editing off this branch is skipped: Value stays as passed in and
                // DialogResult is not set to OK, so a modal caller gets Cancel after Close.
                if (this._enableEdit)
                {
                    //判断输入的有效性
                    if (string.IsNullOrWhiteSpace(this.txtPressH.Text))
                    {
                        // Only empty or whitespace text is caught here. Each failed check names
                        // the field in a message and returns, leaving the dialog open and Value
                        // untouched.
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.pressH));
                        return;
                    }

                    if (string.IsNullOrWhiteSpace(this.txtTime.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.time));
                        return;
                    }
                    // A new record replaces Value instead of the caller's object being changed. It
                    // is assigned before the conversions run, so if one throws, the catch reports
                    // it and Value already points at this partly filled record.
                    Value = new Common.SecondGroupP1();
                    Value.PressH = Common.BTS.ToInt32(Common.SystemUnit.ToBaseValue(this.txtPressH.Text, Common.Unit.UnitIndex.压力1));
                    // Pressure is stored through BTS.ToInt32 but time through BTS.ToUInt32.
                    Value.Time = Common.BTS.ToUInt32(Common.SystemUnit.ToBaseValue(this.txtTime.Text, Common.Unit.UnitIndex.时间1));

                    // On a modal form this alone ends ShowDialog; the Close below also closes a
                    // form opened with Show.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                this.Close();
            }
            catch (Exception ex)
            {
                // Any exception from the conversions is reported only by its message, and the
                // dialog stays open for correction.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without setting DialogResult, so Value keeps whatever it held and a modal
            // caller sees Cancel.
            this.Close();
        }
        #endregion

        #region 组件自动产生
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose; base.Dispose then
            // releases the form's controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTimeUnit = new DevComponents.DotNetBar.LabelX();
            this.txtTime = new CommonCtrl.LimitTextBox();
            this.lblTime = new DevComponents.DotNetBar.LabelX();
            this.lblPressHUnit = new DevComponents.DotNetBar.LabelX();
            this.txtPressH = new CommonCtrl.LimitTextBox();
            this.lblPressH = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTimeUnit
            // 
            this.lblTimeUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblTimeUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTimeUnit.Location = new System.Drawing.Point(307, 112);
            this.lblTimeUnit.Name = "lblTimeUnit";
            this.lblTimeUnit.Size = new System.Drawing.Size(13, 16);
            this.lblTimeUnit.TabIndex = 30;
            this.lblTimeUnit.Text = "s";
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(198, 106);
            this.txtTime.MaxLength = 7;
            this.txtTime.Name = "txtTime";
            this.txtTime.TextInputType = CommonCtrl.LimitTextBox.InputType.NumberPoint;
            this.txtTime.Size = new System.Drawing.Size(100, 21);
            this.txtTime.TabIndex = 29;
            this.txtTime.Max = 60;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            // 
            // 
            // 
            this.lblTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTime.Location = new System.Drawing.Point(83, 112);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(31, 18);
            this.lblTime.TabIndex = 28;
            this.lblTime.Text = "时间";
            // 
            // lblPressHUnit
            // 
            this.lblPressHUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblPressHUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPressHUnit.Location = new System.Drawing.Point(307, 48);
            this.lblPressHUnit.Name = "lblPressHUnit";
            this.lblPressHUnit.Size = new System.Drawing.Size(25, 16);
            this.lblPressHUnit.TabIndex = 25;
            this.lblPressHUnit.Text = "Kpa";
            // 
            // txtPressH
            // 
            this.txtPressH.Location = new System.Drawing.Point(198, 42);
            this.txtPressH.MaxLength = 7;
            this.txtPressH.Name = "txtPressH";
            this.txtPressH.TextInputType = CommonCtrl.LimitTextBox.InputType.NumberPoint;
            this.txtPressH.Size = new System.Drawing.Size(100, 21);
            this.txtPressH.TabIndex = 24;
            this.txtPressH.Max = 9999;
            // 
            // lblPressH
            // 
            this.lblPressH.AutoSize = true;
            // 
            // 
            // 
            this.lblPressH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPressH.Location = new System.Drawing.Point(83, 48);
            this.lblPressH.Name = "lblPressH";
            this.lblPressH.Size = new System.Drawing.Size(68, 18);
            this.lblPressH.TabIndex = 23;
            this.lblPressH.Text = "抽真空上限";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Location = new System.Drawing.Point(226, 176);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Location = new System.Drawing.Point(85, 176);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 21;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // N2GroupP1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(387, 230);
            this.Controls.Add(this.lblTimeUnit);
            this.Controls.Add(this.txtTime);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblPressHUnit);
            this.Controls.Add(this.txtPressH);
            this.Controls.Add(this.lblPressH);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "N2GroupP1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "P1";
            this.Load += new System.EventHandler(this.N2GroupP1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

    /// <summary>
    /// Same flow as N2GroupP1, editing a Common.SecondGroupT2 record whose first field is a
    /// temperature rise converted with unit index 温度5 beside a ℃ label; time still uses 时间1.
    /// </summary>
    public class N2GroupT2 : Form
    {
        private Common.SecondGroupT2 _value;
        /// <summary>
        /// 是否启用编辑
        /// </summary>
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { this._enableEdit = value; }
        }
        /// <summary>
        /// Read in the Load handler and in btnOK_Click, as in N2GroupP1.
        /// </summary>
        private bool _enableEdit = true;
        /// <summary>
        /// 结果
        /// </summary>
        public Common.SecondGroupT2 Value
        {
            get { return _value; }
            set { this._value = value; }
        }

        public N2GroupT2()
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            // Runs after InitializeComponent so the labels and buttons it sets already exist.
            RefreshLanguage();
        }
        #region 变量定义
        private IContainer components;
        private DevComponents.DotNetBar.LabelX lblTimeUnit;
        private CommonCtrl.LimitTextBox txtTime;
        private DevComponents.DotNetBar.LabelX lblTime;
        private DevComponents.DotNetBar.LabelX lblTempRiseUnit;
        private CommonCtrl.LimitTextBox txtTempRise;
        private DevComponents.DotNetBar.LabelX lblTempRise;
        private Button btnCancel;
        private Button btnOK;
        #endregion

        #region 基本方法
        private void RefreshLanguage()
        {
            lblTempRise.Text = Common.Resource.Resource.tempRise;
            lblTime.Text = Common.Resource.Resource.time;
            this.btnOK.Text = Common.Resource.Resource.ok;
            this.btnCancel.Text = Common.Resource.Resource.cancel;
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// Value and EnableEdit must be set before the form is shown; a null Value leaves both
        /// boxes empty.
        /// </summary>
        private void N2GroupT2_Load(object sender, EventArgs e)
        {
            if (Value != null)
            {
                // Uses unit index 温度5, the same index that btnOK_Click passes to ToBaseValue for
                // this field.
                this.txtTempRise.Text = Common.SystemUnit.ToDisplayValueStr(Value.TempRise, Common.Unit.UnitIndex.温度5, 1000f, true);
                this.txtTime.Text = Common.SystemUnit.ToDisplayValueStr(Value.Time, Common.Unit.UnitIndex.时间1, 1000f, true);
            }
            if (!_enableEdit)
            {
                this.txtTempRise.ReadOnly = true;
                this.txtTime.ReadOnly = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // With editing off, OK only closes, and a modal caller gets Cancel.
                if (_enableEdit)
                {
                    //判断输入的有效性
                    if (string.IsNullOrWhiteSpace(txtTempRise.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.tempRise));
                        return;
                    }

                    if (string.IsNullOrWhiteSpace(txtTime.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.time));
                        return;
                    }

                    // The fresh record replaces Value before conversion, so a throwing conversion
                    // leaves Value partly filled while the dialog stays open.
                    Value = new Common.SecondGroupT2();
                    Value.TempRise = Common.BTS.ToInt32(Common.SystemUnit.ToBaseValue(this.txtTempRise.Text, Common.Unit.UnitIndex.温度5));
                    Value.Time = Common.BTS.ToUInt32(Common.SystemUnit.ToBaseValue(this.txtTime.Text, Common.Unit.UnitIndex.时间1));

                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                this.Close();
            }
            catch (Exception ex)
            {
                // Shows only the exception message; no DialogResult is set.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves Value unchanged and DialogResult unset.
            this.Close();
        }
        #endregion
        #region 组件自动产生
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTimeUnit = new DevComponents.DotNetBar.LabelX();
            this.txtTime = new CommonCtrl.LimitTextBox();
            this.lblTime = new DevComponents.DotNetBar.LabelX();
            this.lblTempRiseUnit = new DevComponents.DotNetBar.LabelX();
            this.txtTempRise = new CommonCtrl.LimitTextBox();
            this.lblTempRise = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTimeUnit
            // 
            this.lblTimeUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblTimeUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTimeUnit.Location = new System.Drawing.Point(281, 104);
            this.lblTimeUnit.Name = "lblTimeUnit";
            this.lblTimeUnit.Size = new System.Drawing.Size(13, 16);
            this.lblTimeUnit.TabIndex = 30;
            this.lblTimeUnit.Text = "s";
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(172, 98);
            this.txtTime.MaxLength = 7;
            this.txtTime.Name = "txtTime";
            this.txtTime.TextInputType = CommonCtrl.LimitTextBox.InputType.NumberPoint;
            this.txtTime.Size = new System.Drawing.Size(100, 21);
            this.txtTime.TabIndex = 29;
            this.txtTime.Max = 60;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            // 
            // 
            // 
            this.lblTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTime.Location = new System.Drawing.Point(91, 104);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(31, 18);
            this.lblTime.TabIndex = 28;
            this.lblTime.Text = "时间";
            // 
            // lblTempRiseUnit
            // 
            this.lblTempRiseUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblTempRiseUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTempRiseUnit.Location = new System.Drawing.Point(281, 44);
            this.lblTempRiseUnit.Name = "lblTempRiseUnit";
            this.lblTempRiseUnit.Size = new System.Drawing.Size(19, 16);
            this.lblTempRiseUnit.TabIndex = 25;
            this.lblTempRiseUnit.Text = "℃";
            // 
            // txtTempRise
            // 
            this.txtTempRise.Location = new System.Drawing.Point(172, 38);
            this.txtTempRise.MaxLength = 7;
            this.txtTempRise.Name = "txtTempRise";
            this.txtTempRise.TextInputType = CommonCtrl.LimitTextBox.InputType.NumberPoint;
            this.txtTempRise.Size = new System.Drawing.Size(100, 21);
            this.txtTempRise.TabIndex = 24;
            // 
            // lblTempRise
            // 
            this.lblTempRise.AutoSize = true;
            // 
            // 
            // 
            this.lblTempRise.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTempRise.Location = new System.Drawing.Point(91, 44);
            this.lblTempRise.Name = "lblTempRise";
            this.lblTempRise.Size = new System.Drawing.Size(56, 18);
            this.lblTempRise.TabIndex = 23;
            this.lblTempRise.Text = "温度突升";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Location = new System.Drawing.Point(225, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Location = new System.Drawing.Point(84, 172);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 21;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // N2GroupT2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(385, 222);
            this.Controls.Add(this.lblTimeUnit);
            this.Controls.Add(this.txtTime);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblTempRiseUnit);
            this.Controls.Add(this.txtTempRise);
            this.Controls.Add(this.lblTempRise);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "N2GroupT2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "T2";
            this.Load += new System.EventHandler(this.N2GroupT2_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }

    /// <summary>
    /// Same flow again, editing a Common.SecondGroupT3 record whose first field is an
    /// auxiliary-channel temperature upper limit, also converted with unit index 温度5.
    /// </summary>
    public class N2GroupT3 : Form
    {
        private Common.SecondGroupT3 _value;
        /// <summary>
        /// 是否启用编辑
        /// </summary>
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { this._enableEdit = value; }
        }
        /// <summary>
        /// Defaults to true; it only takes effect on the boxes if it is set before Load.
        /// </summary>
        private bool _enableEdit = true;
        /// <summary>
        /// 结果
        /// </summary>
        public Common.SecondGroupT3 Value
        {
            get { return _value; }
            set { this._value = value; }
        }

        public N2GroupT3()
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            // Needs the controls created by InitializeComponent above it.
            RefreshLanguage();
        }
        #region 变量定义
        private IContainer components;
        private DevComponents.DotNetBar.LabelX lblTimeUnit;
        private CommonCtrl.LimitTextBox txtTime;
        private DevComponents.DotNetBar.LabelX lblTime;
        private DevComponents.DotNetBar.LabelX lblAuxTempHUnit;
        private CommonCtrl.LimitTextBox txtAuxTempH;
        private DevComponents.DotNetBar.LabelX lblAuxTempH;
        private Button btnCancel;
        private Button btnOK;
        #endregion

        #region 基本方法
        private void RefreshLanguage()
        {
            lblAuxTempH.Text = Common.Resource.Resource.auxTempH;
            lblTime.Text = Common.Resource.Resource.time;
            this.btnOK.Text = Common.Resource.Resource.ok;
            this.btnCancel.Text = Common.Resource.Resource.cancel;
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// Fills the boxes only when Value is non-null, then locks them if editing is off.
        /// </summary>
        private void N2GroupT3_Load(object sender, EventArgs e)
        {
            if (Value != null)
            {
                // The temperature field shares unit index 温度5 with N2GroupT2, and btnOK_Click
                // converts it back with that same index.
                this.txtAuxTempH.Text = Common.SystemUnit.ToDisplayValueStr(Value.AuxTempH, Common.Unit.UnitIndex.温度5, 1000f, true);
                this.txtTime.Text = Common.SystemUnit.ToDisplayValueStr(Value.Time, Common.Unit.UnitIndex.时间1, 1000f, true);
            }
            if (!this._enableEdit)
            {
                this.txtAuxTempH.ReadOnly = true;
                this.txtTime.ReadOnly = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // When editing is disabled, Value is kept as passed in and DialogResult stays
                // unset.
                if (this._enableEdit)
                {
                    //判断输入的有效性
                    if (string.IsNullOrWhiteSpace(this.txtAuxTempH.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.auxTempH));
                        return;
                    }

                    if (string.IsNullOrWhiteSpace(txtTime.Text))
                    {
                        System.Windows.Forms.MessageBox.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.time));
                        return;
                    }

                    // Replaces Value before converting, so a failed conversion leaves a partly
                    // filled record in Value.
                    Value = new Common.SecondGroupT3();
                    Value.AuxTempH = Common.BTS.ToInt32(Common.SystemUnit.ToBaseValue(this.txtAuxTempH.Text, Common.Unit.UnitIndex.温度5));
                    // Time goes through BTS.ToUInt32, while the temperature above goes through
                    // BTS.ToInt32.
                    Value.Time = Common.BTS.ToUInt32(Common.SystemUnit.ToBaseValue(this.txtTime.Text, Common.Unit.UnitIndex.时间1));

                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                }
                this.Close();
            }
            catch (Exception ex)
            {
                // Reports the failure and keeps the dialog open so the text can be corrected.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel never touches Value.
            this.Close();
        }
        #endregion
        #region 组件自动产生
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container only on an explicit Dispose, then defers to Form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblTimeUnit = new DevComponents.DotNetBar.LabelX();
            this.txtTime = new CommonCtrl.LimitTextBox();
            this.lblTime = new DevComponents.DotNetBar.LabelX();
            this.lblAuxTempHUnit = new DevComponents.DotNetBar.LabelX();
            this.txtAuxTempH = new CommonCtrl.LimitTextBox();
            this.lblAuxTempH = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTimeUnit
            // 
            this.lblTimeUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblTimeUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTimeUnit.Location = new System.Drawing.Point(307, 105);
            this.lblTimeUnit.Name = "lblTimeUnit";
            this.lblTimeUnit.Size = new System.Drawing.Size(13, 16);
            this.lblTimeUnit.TabIndex = 30;
            this.lblTimeUnit.Text = "s";
            // 
            // txtTime
            // 
            this.txtTime.Location = new System.Drawing.Point(198, 99);
            this.txtTime.MaxLength = 7;
            this.txtTime.Name = "txtTime";
            this.txtTime.TextInputType = CommonCtrl.LimitTextBox.InputType.NumberPoint;
            this.txtTime.Size = new System.Drawing.Size(100, 21);
            this.txtTime.TabIndex = 29;
            this.txtTime.Max = 60;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            // 
            // 
            // 
            this.lblTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTime.Location = new System.Drawing.Point(87, 103);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(31, 18);
            this.lblTime.TabIndex = 28;
            this.lblTime.Text = "时间";
            // 
            // lblAuxTempHUnit
            // 
            this.lblAuxTempHUnit.AutoSize = true;
            // 
            // 
            // 
            this.lblAuxTempHUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAuxTempHUnit.Location = new System.Drawing.Point(307, 46);
            this.lblAuxTempHUnit.Name = "lblAuxTempHUnit";
            this.lblAuxTempHUnit.Size = new System.Drawing.Size(19, 16);
            this.lblAuxTempHUnit.TabIndex = 25;
            this.lblAuxTempHUnit.Text = "℃";
            // 
            // txtAuxTempH
            // 
            this.txtAuxTempH.Location = new System.Drawing.Point(198, 40);
            this.txtAuxTempH.MaxLength = 7;
            this.txtAuxTempH.Name = "txtAuxTempH";
            this.txtAuxTempH.TextInputType = CommonCtrl.LimitTextBox.InputType.NumberPoint;
            this.txtAuxTempH.Size = new System.Drawing.Size(100, 21);
            this.txtAuxTempH.TabIndex = 24;
            // 
            // lblAuxTempH
            // 
            this.lblAuxTempH.AutoSize = true;
            // 
            // 
            // 
            this.lblAuxTempH.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAuxTempH.Location = new System.Drawing.Point(87, 44);
            this.lblAuxTempH.Name = "lblAuxTempH";
            this.lblAuxTempH.Size = new System.Drawing.Size(105, 18);
            this.lblAuxTempH.TabIndex = 23;
            this.lblAuxTempH.Text = "辅助通道温度上限";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Location = new System.Drawing.Point(227, 172);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Location = new System.Drawing.Point(86, 172);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 21;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // N2GroupT3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(388, 222);
            this.Controls.Add(this.lblTimeUnit);
            this.Controls.Add(this.txtTime);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.lblAuxTempHUnit);
            this.Controls.Add(this.txtAuxTempH);
            this.Controls.Add(this.lblAuxTempH);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "N2GroupT3";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "T3";
            this.Load += new System.EventHandler(this.N2GroupT3_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

}
