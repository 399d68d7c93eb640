/*
 * Edits three protection settings: record interval in minutes, time interval in hours and voltage
 * offset in millivolts. SetValue and GetValue convert between stored base values and the text
 * boxes through SystemUnit. The OK button validates the input and closes with DialogResult.OK.
 * EnableEdit must be set before the form loads, because the Load handler reads it once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.Resource;

namespace Steps {
    public partial class VoltIntervalDiffWnd : Form {
        /// <summary>
        /// Read only at Load and on OK. Changing it after the form is shown does not re-enable or
        /// disable the boxes.
        /// </summary>
        public bool EnableEdit {
            set {
                _enableEdit = value;
            }
            get {
                return _enableEdit;
            }
        }
        private bool _enableEdit = true;

        public VoltIntervalDiffWnd() {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        private void RefreshLanguage() {
            this.Text = Resource.VoltIntervalDiff;
            lblRecordTime.Text = Resource.recordInterval;
            lblIntervalTime.Text = Resource.timeInterval;
            lblVoltDiff.Text = Resource.voltOffset;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }

        /// <summary>
        /// Runs after the constructor, so read-only mode set via EnableEdit between construction
        /// and ShowDialog takes effect here.
        /// </summary>
        private void VoltIntervalDiffWnd_Load(object sender, EventArgs e) {
            if (!_enableEdit) {
                txtRecordTime.Enabled = false;
                txtIntervalTime.Enabled = false;
                txtVoltDiff.Enabled = false;
            }
        }

        /// <summary>
        /// Each stored value goes to ToDisplayValueStr with the unit its box shows (min, h, mV),
        /// and the same extra arguments for all three.
        /// </summary>
        public void SetValue(VoltIntervalDiffParam param) {
            txtRecordTime.Text = SystemUnit.ToDisplayValueStr(param.RecordTime, Unit.UnitIndex.TIME_MIN, 1000f, true);
            txtIntervalTime.Text = SystemUnit.ToDisplayValueStr(param.IntervalTime, Unit.UnitIndex.TIME_H, 1000f, true); ;
            txtVoltDiff.Text = SystemUnit.ToDisplayValueStr(param.DiffVolt, Unit.UnitIndex.VOLT_mV, 1000f, true);
        }

        /// <summary>
        /// Converts the current box text without checking it, so read it only after the dialog
        /// returned OK.
        /// </summary>
        public VoltIntervalDiffParam GetValue() {
            return new VoltIntervalDiffParam() {
                RecordTime = SystemUnit.ToBaseValue(txtRecordTime.Text, Unit.UnitIndex.TIME_MIN),
                IntervalTime = SystemUnit.ToBaseValue(txtIntervalTime.Text, Unit.UnitIndex.TIME_H),
                DiffVolt = SystemUnit.ToBaseValue(txtVoltDiff.Text, Unit.UnitIndex.VOLT_mV)
            };
        }

        private void btnCancel_Click(object sender, EventArgs e) {
            Close();
        }

        /// <summary>
        /// In read-only mode OK just closes and leaves DialogResult unset, so the caller does not
        /// treat the values as accepted.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            if (_enableEdit) {
                if (string.IsNullOrWhiteSpace(txtRecordTime.Text)) {
                    MessageBox.Show(string.Format(Resource1.empty, lblRecordTime.Text));
                    return;
                }
                if (string.IsNullOrWhiteSpace(txtIntervalTime.Text)) {
                    MessageBox.Show(string.Format(Resource1.empty, lblIntervalTime.Text));
                    return;
                }
                if (string.IsNullOrWhiteSpace(txtVoltDiff.Text)) {
                    MessageBox.Show(string.Format(Resource1.empty, lblVoltDiff.Text));
                    return;
                }
                int recordTime = 0;
                // A failed parse leaves recordTime at 0, so non-integer text and zero get the same
                // "cannot be zero" message.
                int.TryParse(txtRecordTime.Text, out recordTime);
                if (recordTime == 0) {
                    MessageBox.Show(string.Format(Resource1.canNotZero, lblRecordTime.Text));
                    return;
                }
                double intervalTime;
                if (!double.TryParse(txtIntervalTime.Text, out intervalTime)) {
                    MessageBox.Show(string.Format(Resource1.empty, lblIntervalTime.Text));
                    return;
                }
                // Caps the records per interval at 120. For example, 2 h at 1 min gives 120, which
                // is accepted, while 2.5 h gives 150, which is rejected. The cast truncates, so
                // 120.9 still passes.
                if ((int)(intervalTime * 60 / recordTime) > 120) {
                    MessageBox.Show(string.Format(Resource1.RecordCountCanNotLargeThan, 120));
                    return;
                }
                this.DialogResult = DialogResult.OK;
            }
            Close();
        }
    }
}
