using System.Collections.Generic;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// Column menu of a grid's header: one checked item per column that shows or hides the
    /// column. Frozen columns are listed but cannot be hidden; hidden-list columns are left out
    /// of the menu (and out of the grid).
    /// </summary>
    public class DataGridViewHeadMenu : ContextMenuStrip
    {
        private readonly DataGridView _dataGridView;
        private readonly List<string> _listDisplay;
        private readonly List<string> _listFreeze;
        private readonly List<string> _listHidden;

        /// <param name="dataGridView">The grid whose columns the menu lists.</param>
        /// <param name="listDisplay">Names of the columns shown; empty shows them all.</param>
        /// <param name="listFreeze">Names of the columns that are always shown.</param>
        public DataGridViewHeadMenu(DataGridView dataGridView, List<string> listDisplay, List<string> listFreeze)
            : this(dataGridView, listDisplay, listFreeze, new List<string>())
        {
        }

        /// <param name="listHidden">Names of the columns that are never shown nor listed.</param>
        public DataGridViewHeadMenu(DataGridView dataGridView, List<string> listDisplay, List<string> listFreeze, List<string> listHidden)
        {
            _dataGridView = dataGridView;
            _listDisplay = listDisplay ?? new List<string>();
            _listFreeze = listFreeze ?? new List<string>();
            _listHidden = listHidden ?? new List<string>();
            BuildItems();
        }

        private void BuildItems()
        {
            Items.Clear();
            foreach (DataGridViewColumn col in _dataGridView.Columns)
            {
                if (_listHidden.Contains(col.Name))
                {
                    col.Visible = false;
                    continue;
                }
                bool frozen = _listFreeze.Contains(col.Name);
                bool shown = frozen || _listDisplay.Count == 0 || _listDisplay.Contains(col.Name);
                col.Visible = shown;

                ToolStripMenuItem item = new ToolStripMenuItem(string.IsNullOrEmpty(col.HeaderText) ? col.Name : col.HeaderText);
                item.Name = col.Name;
                item.Checked = shown;
                item.CheckOnClick = !frozen;
                item.Enabled = !frozen;
                DataGridViewColumn column = col;
                item.CheckedChanged += (sender, e) => column.Visible = ((ToolStripMenuItem)sender).Checked;
                Items.Add(item);
            }
        }
    }
}
