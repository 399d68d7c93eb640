// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A text cell of a DataGridViewComboBoxExColumn, edited through a combo box of the column's items.</summary>
    internal class DataGridViewComboBoxExCell : DataGridViewTextBoxCell
    {
        public override Type EditType
        {
            get { return typeof(DataGridViewComboBoxExEditingControl); }
        }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            DataGridViewComboBoxExEditingControl combo = DataGridView.EditingControl as DataGridViewComboBoxExEditingControl;
            DataGridViewComboBoxExColumn column = OwningColumn as DataGridViewComboBoxExColumn;
            if (combo == null)
            {
                return;
            }
            combo.Items.Clear();
            if (column != null)
            {
                combo.DropDownStyle = column.DropDownStyle;
                combo.DropDownWidth = Math.Max(1, column.DropDownWidth);
                combo.MaxLength = column.MaxInputLength;
                combo.DisplayMember = column.DisplayMember;
                combo.Items.AddRange(column.Items.ToArray());
            }
            string text = Convert.ToString(initialFormattedValue);
            int index = combo.FindStringExact(text);
            if (index >= 0)
            {
                combo.SelectedIndex = index;
            }
            else if (combo.DropDownStyle != ComboBoxStyle.DropDownList)
            {
                combo.Text = text;
            }
        }
    }
}
