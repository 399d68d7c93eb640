/*
 * Defines a DataGridView text column that carries LimitTextBox settings (input type, range,
 * pattern and the ChDoubleLen flag) and installs a DataGridViewLimitTextBoxCell as the template
 * for its cells.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// Text column whose cells are edited in a LimitTextBox: the column's input type, range,
    /// pattern and MaxInputLength apply to every edit.
    /// </summary>
    public class DataGridViewLimitTextBoxColumn : DataGridViewTextBoxColumn
    {
        public DataGridViewLimitTextBoxColumn()
        {
            // New cells in this column are copies of this template, so every row gets the limit
            // cell type.
            CellTemplate = new DataGridViewLimitTextBoxCell();
        }

        [DefaultValue(LimitTextBox.InputType.String)]
        public LimitTextBox.InputType TextInputType { get; set; } = LimitTextBox.InputType.String;

        /// <summary>
        /// The defaults span the whole double range, so a column with no Min and Max set puts no
        /// bounds of its own on the value.
        /// </summary>
        [DefaultValue(double.MinValue)]
        public double Min { get; set; } = double.MinValue;

        [DefaultValue(double.MaxValue)]
        public double Max { get; set; } = double.MaxValue;

        [DefaultValue("")]
        public string RegexValue { get; set; } = string.Empty;

        [DefaultValue(true)]
        public bool ChDoubleLen { get; set; } = true;

        public override object Clone()
        {
            // base.Clone copies only the state of DataGridViewTextBoxColumn; each property added
            // here has to be copied by hand, or a cloned column falls back to the defaults.
            DataGridViewLimitTextBoxColumn col = (DataGridViewLimitTextBoxColumn)base.Clone();
            col.TextInputType = TextInputType;
            col.Min = Min;
            col.Max = Max;
            col.RegexValue = RegexValue;
            col.ChDoubleLen = ChDoubleLen;
            return col;
        }
    }
}
