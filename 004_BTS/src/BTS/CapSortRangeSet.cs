/*
 * Modal dialog that collects a sort value type, a min/max range and a grade count for capacity
 * sorting, and validates them when OK is clicked. The constructor fills the type combo from
 * CapSort.CapSortTypes and applies localized texts. btnOK_Click writes the inputs into the fields
 * behind ValueType, Max, Min and GradeCount one at a time, showing an error and keeping the dialog
 * open at the first invalid input, so earlier fields may already be overwritten when a later check
 * fails.
 */
using Common;
using Common.Resource;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BTS
{
    public partial class CapSortRangeSet : Form
    {
        /// <summary>
        /// Holds the combo box display text of the chosen type, not a CapSort.type value;
        /// CapSort.TextToType converts it back.
        /// </summary>
        private string _valueType = string.Empty;
        public string ValueType
        {
            get { return _valueType; }
            set { _valueType = value; }
        }
        private double _max;
        public double Max
        {
            get { return _max; }
            set { _max = value; }
        }
        private double _min;
        public double Min
        {
            get { return _min; }
            set { _min = value; }
        }
        private int _gradeCount;
        public int GradeCount
        {
            get { return _gradeCount; }
            set { _gradeCount = value; }
        }
        public CapSortRangeSet()
        {
            InitializeComponent();
            InitSortTypeCombBox();
            this.Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            this.Text = Resource.addGradRange;
            lblParamType.Text = Resource.valueType;
            lblMin.Text = Resource.minValue;
            lblMax.Text = Resource.maxValue;
            // The limit shown here matches the 1..15 check in btnOK_Click.
            lblGradeCount.Text = Resource.gradeCount + "(<=15)";
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }

        private void InitSortTypeCombBox()
        {
            foreach (CapSort.type type in CapSort.CapSortTypes)
            {
                comboValueType.Items.Add(CapSort.Text(type));
            }
            // Requires CapSortTypes to yield at least one type; with an empty list, setting index
            // 0 throws.
            comboValueType.SelectedIndex = 0;
        }

        private void CapSortRangeSet_Load(object sender, EventArgs e)
        {

        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            _valueType = comboValueType.Text;
            if (string.IsNullOrWhiteSpace(txtMaxValue.Text))
            {
                MessageBox.Show(Resource.maxValueEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The TryParse result is ignored, so text that does not parse leaves _max at 0.
            double.TryParse(txtMaxValue.Text, out _max);
            if (string.IsNullOrWhiteSpace(txtMinValue.Text))
            {
                MessageBox.Show(Resource.minValueEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            double.TryParse(txtMinValue.Text, out _min);
            // Equal bounds are rejected too: min 5 and max 5 fail.
            if (_max <= _min)
            {
                MessageBox.Show(Resource.maxMustLargeThanMin, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (string.IsNullOrWhiteSpace(txtGradeCount.Text))
            {
                MessageBox.Show(Resource.gradeCountEmpty, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int.TryParse(txtGradeCount.Text, out _gradeCount);
            // Accepts 1 to 15 inclusive; "0" or "16" shows the range error.
            if (_gradeCount <= 0 || _gradeCount > 15)
            {
                MessageBox.Show(Resource.grageCountRande1To15, Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A negative minimum is allowed only for the four types listed below; any other type
            // shows an error naming the type.
            if (_min < 0)
            {
                CapSort.type type = CapSort.TextToType(_valueType);
                if (type != CapSort.type.CapacityDcir
                    && type != CapSort.type.CapacityVcir
                    && type != CapSort.type.StartVol
                    && type != CapSort.type.EndVol)
                {
                    MessageBox.Show(string.Format(Resource1.canNotNegative,_valueType), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            this.Close();
            this.DialogResult =DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Leaves the properties holding whatever an earlier rejected OK click wrote.
            this.Close();
        }
    }
}
