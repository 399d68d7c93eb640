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

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            DataGridViewLimitTextBoxEditingControl ctrl = DataGridView.EditingControl as DataGridViewLimitTextBoxEditingControl;
            DataGridViewLimitTextBoxColumn col = OwningColumn as DataGridViewLimitTextBoxColumn;
            if (ctrl != null && col != null)
            {
                // The rules go on before the base puts the cell's text in, which is set as code
                // text and so is not checked.
                ctrl.TextInputType = col.TextInputType;
                ctrl.Min = col.Min;
                ctrl.Max = col.Max;
                ctrl.RegexValue = col.RegexValue;
                ctrl.ChDoubleLen = col.ChDoubleLen;
            }
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            if (ctrl != null)
            {
                ctrl.MaxLength = MaxInputLength;
            }
        }
    }
}
