// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.ComponentModel;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>
    /// A combo box cell of a DataGridViewComboBoxExColumn: it offers the column's items, and a value the code sets that is
    /// not one of them is kept and shown (it is added to the cell's items).
    /// </summary>
    internal class DataGridViewComboBoxExCell : DataGridViewComboBoxCell
    {
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
            TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            TakeItems(value);
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        protected override void OnEnter(int rowIndex, bool throughMouseClick)
        {
            // Before an edit begins (changing the items while the editing control is set up ends the edit under Mono).
            TakeItems(rowIndex >= 0 ? GetValue(rowIndex) : null);
            base.OnEnter(rowIndex, throughMouseClick);
        }

        /// <summary>Makes the cell's items the column's items, with the value among them.</summary>
        private void TakeItems(object value)
        {
            DataGridViewComboBoxExColumn column = OwningColumn as DataGridViewComboBoxExColumn;
            if (column == null)
            {
                return;
            }
            bool same = Items.Count >= column.Items.Count;
            for (int i = 0; same && i < column.Items.Count; i++)
            {
                same = Equals(Items[i], column.Items[i]);
            }
            if (!same)
            {
                Items.Clear();
                Items.AddRange(column.Items.ToArray());
            }
            if (value != null && !Items.Contains(value))
            {
                Items.Add(value);
            }
        }
    }
}
