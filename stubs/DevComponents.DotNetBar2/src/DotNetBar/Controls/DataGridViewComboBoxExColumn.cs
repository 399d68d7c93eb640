// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A column of combo box cells that offer the column's Items.</summary>
    public class DataGridViewComboBoxExColumn : DataGridViewColumn
    {
        /// <summary>
        /// A grid column whose cells are DataGridViewComboBoxExCell; Clone copies the Items list
        /// and every drop-down setting onto the copy.
        /// </summary>
        public DataGridViewComboBoxExColumn() : base(new DataGridViewComboBoxExCell())
        {
        }

        public List<object> Items { get; } = new List<object>();

        public string DisplayMember { get; set; } = "";

        public ComboBoxStyle DropDownStyle { get; set; } = ComboBoxStyle.DropDown;

        public int DropDownHeight { get; set; } = 106;

        public int DropDownWidth { get; set; } = 121;

        public FlatStyle FlatStyle { get; set; } = FlatStyle.Standard;

        public ImeMode ImeMode { get; set; }

        public bool IntegralHeight { get; set; } = true;

        public int ItemHeight { get; set; } = 16;

        public int MaxInputLength { get; set; }

        public RightToLeft RightToLeft { get; set; }

        public override object Clone()
        {
            DataGridViewComboBoxExColumn column = (DataGridViewComboBoxExColumn)base.Clone();
            column.Items.AddRange(Items);
            column.DisplayMember = DisplayMember;
            column.DropDownStyle = DropDownStyle;
            column.DropDownHeight = DropDownHeight;
            column.DropDownWidth = DropDownWidth;
            column.FlatStyle = FlatStyle;
            column.ImeMode = ImeMode;
            column.IntegralHeight = IntegralHeight;
            column.ItemHeight = ItemHeight;
            column.MaxInputLength = MaxInputLength;
            column.RightToLeft = RightToLeft;
            return column;
        }
    }
}
