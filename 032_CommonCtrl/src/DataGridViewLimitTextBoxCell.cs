using System;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// Cell of DataGridViewLimitTextBoxColumn: edited in a DataGridViewLimitTextBoxEditingControl
    /// set up from its column.
    /// </summary>
    public class DataGridViewLimitTextBoxCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(DataGridViewLimitTextBoxEditingControl); }
        }

        /// <summary>
        /// Sets up the grid's editing control as the text box cell does, with the column's rules.
        /// The text box cell's own set-up is not called: under Mono it swaps in a plain text box.
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            DataGridViewLimitTextBoxEditingControl ctrl = DataGridView == null ? null : DataGridView.EditingControl as DataGridViewLimitTextBoxEditingControl;
            if (ctrl == null)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                return;
            }
            if (ctrl.Parent == null)
            {
                DataGridView.EditingPanel.Controls.Add(ctrl);
            }
            DataGridViewLimitTextBoxColumn col = OwningColumn as DataGridViewLimitTextBoxColumn;
            if (col != null)
            {
                // The rules go on before the cell's text, which is set as code text and so is
                // not checked.
                ctrl.TextInputType = col.TextInputType;
                ctrl.Min = col.Min;
                ctrl.Max = col.Max;
                ctrl.RegexValue = col.RegexValue;
                ctrl.ChDoubleLen = col.ChDoubleLen;
            }
            // The column's MaxInputLength: callers set it on the column, and Mono does not pass it
            // on to the cells.
            ctrl.MaxLength = col != null ? col.MaxInputLength : MaxInputLength;
            ctrl.BorderStyle = BorderStyle.None;
            bool wrap = dataGridViewCellStyle.WrapMode == DataGridViewTriState.True;
            ctrl.AcceptsReturn = wrap;
            ctrl.Multiline = wrap;
            ctrl.Text = initialFormattedValue as string ?? string.Empty;
            ctrl.EditingControlValueChanged = false;
        }
    }
}
