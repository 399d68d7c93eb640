/*
 * A dialog for viewing or editing one RecordStep. On Load it shows the record's type, its lower
 * and upper limits, and its optional time, current and voltage conditions, all in display units
 * from SysConfig. On OK it validates the boxes, converts them back to base values and stores a
 * newly built RecordStep in Record. The type combo sets the unit labels and the input mode of the
 * two limit boxes. SysConfig, Record and EnableEdit are read when the form loads, so set them
 * before showing it; afterwards Record holds the result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Common;
using Common.Resource;
using System.Windows.Forms;

namespace Steps
{
    public partial class SubRecordWnd : Form
    {
        #region 变量
        /// <summary>
        /// Supplies SysUnit, which does every conversion between stored base values and displayed
        /// text and gives the unit strings.
        /// </summary>
        private Common.SysConfigParam _sysConfig = new SysConfigParam();
        public SysConfigParam SysConfig
        {get { return _sysConfig; } set { _sysConfig = value; } }

        /// <summary>
        /// Holds the input record shown on Load; btnOK_Click replaces it with a newly built object
        /// instead of changing the one passed in.
        /// </summary>
        private Common.RecordStep _record = new RecordStep();
        public RecordStep Record
        { get { return _record; } set { _record = value; } }

        /// <summary>
        /// When false, Load locks every input and btnOK_Click does not set DialogResult to OK.
        /// </summary>
        private bool _enableEdit;
        public bool EnableEdit
        {get { return _enableEdit; } set { _enableEdit = value; } }

        #endregion 变量

        public SubRecordWnd()
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
        }

        private void SubRecordWnd_Load(object sender, EventArgs e)
        {
            // Resource strings are applied first; the unit labels are set separately below.
            RefreshLanguage();

            // The items must exist before Text is set below, because a DropDownList combo only
            // selects Text that matches an item.
            comboBoxType.Items.Add(RecordStep.Text(RecordStep.recordType.分档MLC取整));
            comboBoxType.Items.Add(RecordStep.Text(RecordStep.recordType.比例温度测试));
            comboBoxType.Items.Add(RecordStep.Text(RecordStep.recordType.无));

            // Selecting the type raises SelectedIndexChanged, which sets the limit unit labels and
            // input mode before the limit boxes are filled.
            comboBoxType.Text = RecordStep.Text(Record.RecordType);
            txtL.Text = _sysConfig.SysUnit.ToDisplayValueStr(Record.Low, RecordStep.UnitType(Record.RecordType));
            txtH.Text = _sysConfig.SysUnit.ToDisplayValueStr(Record.Upper, RecordStep.UnitType(Record.RecordType));

            // Each condition is optional; a null item leaves its box empty, and btnOK_Click reads
            // an empty box back as absent.
            if (Record.TimeRecord != null)
            {
                txtRecordTime.Text = _sysConfig.SysUnit.ToDisplayValueStr(Record.TimeRecord.Value, Common.Unit.type.无);
            }
            if (Record.VoltRecord != null)
            {
                txtRecordVolt.Text = _sysConfig.SysUnit.ToDisplayValueStr(Record.VoltRecord.Value, Common.Unit.type.电压);
            }
            if (Record.CurrRecord != null)
            {
                txtRecordCurr.Text = _sysConfig.SysUnit.ToDisplayValueStr(Record.CurrRecord.Value, Common.Unit.type.电流);
            }

            lblLUnit.Text = _sysConfig.SysUnit.GetUnitStr(Common.RecordStep.UnitType(Record.RecordType));
            lblHUnit.Text = lblLUnit.Text;
            lblRecordTimeUnit.Text = _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.无);
            lblRecordVoltUnit.Text = _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.电压);
            lblRecordCurrUnit.Text = _sysConfig.SysUnit.GetUnitStr(Common.Unit.type.电流);

            // Read-only boxes still show their values; only the type combo is fully disabled.
            if (!_enableEdit)
            {
                comboBoxType.Enabled = false;
                txtH.ReadOnly = true;
                txtL.ReadOnly = true;
                txtRecordTime.ReadOnly = true;
                txtRecordVolt.ReadOnly = true;
                txtRecordCurr.ReadOnly = true;
            }
        }
        private void RefreshLanguage()
        {
            this.Text = Resource.subRecord;
            lblType.Text = Resource.subType;
            lblL.Text = Resource.lower;
            lblH.Text = Resource.upper;
            lblRecordTime.Text = Resource.recordTime;
            lblRecordVolt.Text = Resource.recordVolt;
            lblRecordCurr.Text = Resource.recordCurr;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Checks run in order and stop at the first failure: lower limit, upper limit, then at
            // least one of the three conditions.
            if (string.IsNullOrWhiteSpace(txtL.Text))
            {
                MessageBox.Show(string.Format(Resource1.empty, Resource.lower));
                return;
            }

            if (string.IsNullOrWhiteSpace(txtH.Text))
            {
                MessageBox.Show(string.Format(Resource1.empty, Resource.upper));
                return;
            }

            if (string.IsNullOrWhiteSpace(txtRecordTime.Text) && string.IsNullOrWhiteSpace(txtRecordVolt.Text) && string.IsNullOrWhiteSpace(txtRecordCurr.Text))
            {
                MessageBox.Show(Resource.recordEmpty);
                return;
            }

            // The limits are converted with the unit of the type selected now, which may differ
            // from the type that was loaded.
            RecordStep.type t = RecordStep.TextToType(comboBoxType.Text);
            double low = _sysConfig.SysUnit.ToBaseValue(this.txtL.Text, RecordStep.UnitType(t));
            double upper = _sysConfig.SysUnit.ToBaseValue(this.txtH.Text, RecordStep.UnitType(t));

            // Equal limits are rejected too, e.g. lower 3 and upper 3.
            if (low >= upper)
            {
                MessageBox.Show(Resource.upperMustLargeThanLower);
                return;
            }

            // Because the record is rebuilt, a condition left empty keeps whatever a new
            // RecordStep holds, not its previous value.
            _record = new RecordStep();

            _record.RecordType = RecordStep.TextToType(comboBoxType.Text);

            // Stores the string form of the converted base values, not the text as typed.
            _record.Low = low.ToString();
            _record.Upper = upper.ToString();

            if (!string.IsNullOrWhiteSpace(txtRecordTime.Text))
            {
                _record.TimeRecord = new RecordStepItem();
                _record.TimeRecord.Value = BTS.ToInt32(_sysConfig.SysUnit.ToBaseValue(this.txtRecordTime.Text, Common.Unit.type.无));
            }

            if (!string.IsNullOrWhiteSpace(txtRecordCurr.Text))
            {
                _record.CurrRecord = new RecordStepItem();
                _record.CurrRecord.Value = BTS.ToInt32(_sysConfig.SysUnit.ToBaseValue(this.txtRecordCurr.Text, Common.Unit.type.电流));
            }

            if (!string.IsNullOrWhiteSpace(txtRecordVolt.Text))
            {
                _record.VoltRecord = new RecordStepItem();
                _record.VoltRecord.Value = BTS.ToInt32(_sysConfig.SysUnit.ToBaseValue(this.txtRecordVolt.Text, Common.Unit.type.电压));
            }

            // When editing is off, the record is still rebuilt, but the form does not report OK.
            if (_enableEdit)
            {
                this.DialogResult = DialogResult.OK;
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            RecordStep.type rt = RecordStep.TextToType(comboBoxType.Text);

            lblLUnit.Text = _sysConfig.SysUnit.GetUnitStr(RecordStep.UnitType(rt));
            lblHUnit.Text = lblLUnit.Text;

            // Only this type restricts the limits to positive numbers and clears any limit already
            // holding a negative value.
            if (rt == RecordStep.type.比例温度测试)
            {
                txtL.TextInputType = CommonCtrl.LimitTextBox.InputType.数字只能正数;
                txtH.TextInputType = txtL.TextInputType;

                double v = 0;
                // TryParse leaves v at 0 when parsing fails, so text such as abc is kept, while -5
                // parses to -5 and its box is cleared.
                double.TryParse(txtL.Text, out v);
                if (v < 0)
                {
                    this.txtL.Text = string.Empty;
                }

                double.TryParse(txtH.Text, out v);
                if (v < 0)
                {
                    this.txtH.Text = string.Empty;
                }
            }
            else
            {
                txtL.TextInputType = CommonCtrl.LimitTextBox.InputType.字母数字下划线;
                txtH.TextInputType = txtL.TextInputType;
            }
        }
    }
}
