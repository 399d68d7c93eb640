/*
 * A modal dialog for editing a SecondGroupV8 record's time, interval, idle and busy voltage
 * deviation. The caller sets Value and EnableEdit before showing it. On load, stored base-unit
 * strings are converted to display text, with the interval shown in whole minutes. OK validates
 * the inputs, converts them back and replaces Value with a new object, setting DialogResult to OK.
 * With editing disabled, OK only closes the dialog and Value is left untouched.
 */
using System;
using System.Windows.Forms;

namespace Steps.TelletiaProtect.N2Group
{
    public partial class N2GroupV8 : Form
    {
        /// <summary>
        /// Null until the caller assigns it; when null, the load step leaves the designer defaults
        /// in the boxes.
        /// </summary>
        private Common.SecondGroupV8 _value;

        public N2GroupV8()
        {
            InitializeComponent();
            Icon = Common.ProgramImage.Icon;
            // Runs after InitializeComponent, so the resource texts overwrite the designer's
            // hard-coded label and button captions.
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            lblTime.Text = Common.Resource.Resource.time;

            lblInterval.Text = Common.Resource.Resource.timeInterval;
            lblFreeVoltDiff.Text = Common.Resource.Resource.FreeVoltDiff;
            lblRunVoltDiff.Text = Common.Resource.Resource.RunVoltDiff;

            btnOK.Text = Common.Resource.Resource.ok;
            btnCancel.Text = Common.Resource.Resource.cancel;
        }

        /// <summary>
        /// 是否允许编辑
        /// </summary>
        private bool _enableEdit = true;

        /// <summary>
        /// 是否允许编辑
        /// </summary>
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set
            {
                _enableEdit = value;
            }
        }

        /// <summary>
        /// 数据
        /// </summary>
        public Common.SecondGroupV8 Value
        {
            get { return _value; }
            set { _value = value; }
        }

        private void N2GroupV8_Load(object sender, EventArgs e)
        {
            if (Value != null)
            {
                // Interval is stored in a base unit but shown in minutes: it is formatted as
                // seconds, parsed and divided by 60, e.g. "300" becomes 5. Integer division
                // truncates 90 to 1, and text that fails UInt32 parsing (such as a decimal) leaves
                // 0.
                string sTemp = Common.SystemUnit.ToDisplayValueStr(Value.Interval, Common.Unit.UnitIndex.Unit_Second, 1000, true);
                UInt32 nTemp = 0;
                UInt32.TryParse(sTemp, out nTemp);
                nTemp = nTemp / 60;

                txtTime.Text = Common.SystemUnit.ToDisplayValueStr(Value.Time, Common.Unit.UnitIndex.Unit_Second, 1000, true);
                txtInterval.Text = nTemp.ToString();
                txtFreeVoltDiff.Text = Common.SystemUnit.ToDisplayValueStr(Value.FreeVoltDiff, Common.Unit.UnitIndex.Unit_Volt, 1000, true);
                txtRunVoltDiff.Text = Common.SystemUnit.ToDisplayValueStr(Value.RunVoltDiff, Common.Unit.UnitIndex.Unit_Volt, 1000, true);
            }
            // ReadOnly is set after the texts are filled, so the values stay visible but cannot be
            // changed.
            if (!_enableEdit)
            {
                txtTime.ReadOnly = true;
                txtInterval.ReadOnly = true;
                txtFreeVoltDiff.ReadOnly = true;
                txtRunVoltDiff.ReadOnly = true;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // When editing is disabled, validation and rebuilding are skipped, and
                // DialogResult is never set to OK.
                if (_enableEdit)
                {
                    if (string.IsNullOrWhiteSpace(txtTime.Text))
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.time));
                        return;
                    }
                    if (string.IsNullOrWhiteSpace(txtInterval.Text))
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.timeInterval));
                        return;
                    }

                    if (string.IsNullOrWhiteSpace(txtFreeVoltDiff.Text))
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.FreeVoltDiff));
                        return;
                    }
                    // Values that fail to parse leave Temp at 0, which fails the range test. The
                    // lower bound 3 is fixed here, tighter than the box's Min of 0, while the
                    // upper bound comes from Max (100). For example, "2.5" is rejected.
                    double Temp = 0;
                    double.TryParse(txtFreeVoltDiff.Text, out Temp);
                    if (Temp < 3 || Temp > txtFreeVoltDiff.Max)
                    {
                        MessageBox.Show(Common.Resource.Resource.FreeVoltDiff + ": " + string.Format(Common.Resource.Resource2.InputRange, (int)( 3), txtFreeVoltDiff.Max));
                        return;
                    }

                    if (string.IsNullOrWhiteSpace(txtRunVoltDiff.Text))
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource1.empty, Common.Resource.Resource.RunVoltDiff));
                        return;
                    }
                    double.TryParse(txtRunVoltDiff.Text, out Temp);
                    if (Temp < 3 || Temp > txtRunVoltDiff.Max)
                    {
                        MessageBox.Show(Common.Resource.Resource.RunVoltDiff + ": " + string.Format(Common.Resource.Resource2.InputRange, (int)(3), txtRunVoltDiff.Max));
                        return;
                    }

                    // Minutes are converted back to seconds before the base-unit conversion, e.g.
                    // 5 becomes 300. The interval has no range check here beyond what the text box
                    // itself enforces.
                    UInt32 TempInterval = 0;
                    UInt32.TryParse(txtInterval.Text, out TempInterval);
                    TempInterval = TempInterval * 60 ;

                    // A new object replaces Value rather than editing the caller's instance, so
                    // the caller must read Value back after OK.
                    Value = new Common.SecondGroupV8();
                    // Time and Interval are reduced to UInt32 strings, whereas the voltage
                    // deviations keep ToBaseValue's own string form.
                    Value.Time = Common.BTS.ToUInt32(Common.SystemUnit.ToBaseValue(txtTime.Text, Common.Unit.UnitIndex.Unit_Second)).ToString();
                    Value.Interval = Common.BTS.ToUInt32(Common.SystemUnit.ToBaseValue(TempInterval.ToString(), Common.Unit.UnitIndex.Unit_Second)).ToString();
                    Value.FreeVoltDiff = Common.SystemUnit.ToBaseValue(txtFreeVoltDiff.Text, Common.Unit.UnitIndex.Unit_Volt).ToString();
                    Value.RunVoltDiff = Common.SystemUnit.ToBaseValue(txtRunVoltDiff.Text, Common.Unit.UnitIndex.Unit_Volt).ToString();

                    DialogResult = DialogResult.OK;
                }
                Close();
            }
            catch (Exception ex)
            {
                // Any failure during conversion is shown as a message, and the dialog stays open
                // because Close is skipped.
                MessageBox.Show(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
