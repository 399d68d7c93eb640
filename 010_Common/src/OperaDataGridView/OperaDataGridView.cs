using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Common.OperaDataGridView
{
    /// <summary>
    /// Actions of a grid's context menu: the menu item that was clicked leads back to the grid the
    /// menu was opened on.
    /// </summary>
    public static class OperaDataGridView
    {
        /// <summary>
        /// The grid whose context menu holds the clicked item (sender), or null.
        /// </summary>
        public static DataGridView GetMenuDataGridView(object sender)
        {
            ToolStripItem item = sender as ToolStripItem;
            if (item == null)
            {
                return null;
            }
            ToolStrip owner = item.Owner;
            // An item of a sub-menu leads up to the menu that was opened on the grid.
            while (owner is ToolStripDropDownMenu && ((ToolStripDropDownMenu)owner).OwnerItem != null)
            {
                owner = ((ToolStripDropDownMenu)owner).OwnerItem.Owner;
            }
            ContextMenuStrip menu = owner as ContextMenuStrip;
            if (menu == null)
            {
                return null;
            }
            return menu.SourceControl as DataGridView;
        }

        /// <summary>
        /// Deletes the selected rows (the rows of the selected cells) of the grid the menu was opened
        /// on; the grid's new-row placeholder stays.
        /// </summary>
        public static void DeleteDataGridViewRow(object sender, EventArgs e)
        {
            DataGridView dgv = GetMenuDataGridView(sender);
            if (dgv == null)
            {
                return;
            }
            SortedSet<int> rows = new SortedSet<int>();
            foreach (DataGridViewRow row in dgv.SelectedRows)
            {
                rows.Add(row.Index);
            }
            foreach (DataGridViewCell cell in dgv.SelectedCells)
            {
                rows.Add(cell.RowIndex);
            }
            if (rows.Count == 0 && dgv.CurrentCell != null)
            {
                rows.Add(dgv.CurrentCell.RowIndex);
            }
            List<int> list = new List<int>(rows);
            for (int i = list.Count - 1; i >= 0; i--)
            {
                int index = list[i];
                if (index >= 0 && index < dgv.Rows.Count && !dgv.Rows[index].IsNewRow)
                {
                    dgv.Rows.RemoveAt(index);
                }
            }
        }
    }
}
