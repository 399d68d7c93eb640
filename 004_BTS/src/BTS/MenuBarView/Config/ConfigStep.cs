/*
 * Lets the user choose which step parameter columns are shown and in what order, and which menu
 * items are hidden, then writes those choices back into a Common.SystemSet. SetConfigToDisplay
 * fills the left (shown) and right (hidden) column grids from the settings and rebuilds the
 * hide-item list. The arrow buttons then move rows between the grids or reorder them, and
 * GetConfigFromDisplay reads the result back. The first five shown rows are fixed: they are drawn
 * gray, and the move-right and reorder handlers refuse to touch them. The hide-item grid runs in
 * virtual mode over the listSysHide field, so SetConfigToDisplay must run before
 * GetConfigFromDisplay, or the hidden-item list comes back empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BTS.MenuBarView.Config
{
    public partial class ConfigStep : Form
    {
        /// <summary>
        /// Raised through ConfigStep_Click when the form, its labels, the two column grids or a
        /// move button is clicked, so a host can react to activity on this page.
        /// </summary>
        public event EventHandler OnClicked;
        /// <summary>
        /// Holds one entry per Common.SysHideItem.DefaultHideItem value and is rebuilt by
        /// InitHideItem; the virtual grid reads and edits these entries directly, and
        /// GetConfigFromDisplay collects the ones marked hidden.
        /// </summary>
        List<Common.SysHideItem> listSysHide = new List<Common.SysHideItem>();

        public ConfigStep()
        {
            InitializeComponent();
            // Replaces the designer's fixed header and label texts with resource strings.
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            lblStep.Text = Common.Resource.Resource.editStepFile;
            this.lblStepColSet.Text = Common.Resource.Resource.stepValueSet;
            this.colStepColShow.HeaderText = Common.Resource.Resource.display;
            this.colStepColHide.HeaderText = Common.Resource.Resource.hide;

            this.colName.HeaderText = Common.Resource.Resource.Name;
            this.colHide.HeaderText = Common.Resource.Resource.hide;
        }

        /// <summary>
        /// Suspends init and layout on all three grids while they are cleared and refilled, and
        /// resumes them only after InitHideItem has sized the hide-item grid.
        /// </summary>
        public void SetConfigToDisplay(Common.SystemSet sysSet)
        {
            ((ISupportInitialize)this.dataGridViewStepColHide).BeginInit();
            ((ISupportInitialize)this.dataGridViewStepColShow).BeginInit();
            ((ISupportInitialize)this.dataGridViewTabHide).BeginInit();
            this.SuspendLayout();
            this.dataGridViewStepColShow.Rows.Clear();

            for (int i = 0; i < sysSet.ListSysStepLimit.Count; i++)
            {
                this.dataGridViewStepColShow.Rows.Add();
                this.dataGridViewStepColShow.Rows[this.dataGridViewStepColShow.RowCount - 1].Cells[0].Value = Common.SysStepLimit.Text(sysSet.ListSysStepLimit[i]);
                // Rows 0 to 4 are the fixed columns; they stay gray even when selected, which
                // matches the index checks in the move and reorder handlers.
                if (i <= 4)
                {
                    this.dataGridViewStepColShow.Rows[this.dataGridViewStepColShow.RowCount - 1].Cells[0].Style.ForeColor = Color.Gray;
                    this.dataGridViewStepColShow.Rows[this.dataGridViewStepColShow.RowCount - 1].Cells[0].Style.SelectionForeColor = Color.Gray;
                }
            }

            Common.SysStepLimit.type[] tmp_type = Common.SysStepLimit.AllType;
            this.dataGridViewStepColHide.Rows.Clear();
            // The hidden grid receives every known type that is not already in the shown list, in
            // AllType order.
            for (int i = 0; i < tmp_type.Count(); i++)
            {
                if (!sysSet.ListSysStepLimit.Contains(tmp_type[i]))
                {
                    this.dataGridViewStepColHide.Rows.Add();
                    this.dataGridViewStepColHide.Rows[this.dataGridViewStepColHide.RowCount - 1].Cells[0].Value = Common.SysStepLimit.Text(tmp_type[i]);
                }
            }

            InitHideItem(sysSet);

            ((ISupportInitialize)this.dataGridViewStepColHide).EndInit();
            ((ISupportInitialize)this.dataGridViewStepColShow).EndInit();
            ((ISupportInitialize)this.dataGridViewTabHide).EndInit();

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Reads the shown grid from top to bottom into sysSet.ListSysStepLimit, then replaces
        /// sysSet.ListSysHideItem with the items marked as hidden.
        /// </summary>
        public void GetConfigFromDisplay(Common.SystemSet sysSet)
        {
            List<Common.SysStepLimit.type> listShow = new List<Common.SysStepLimit.type>();

            foreach (DataGridViewRow row in this.dataGridViewStepColShow.Rows)
            {
                // Each cell's text is mapped back to its type; END rows and repeated types are
                // dropped, so each type appears at most once.
                Common.SysStepLimit.type type = Common.SysStepLimit.TextToType(row.Cells[0].Value.ToString());

                if (type != Common.SysStepLimit.type.END && !listShow.Contains(type))
                {
                    listShow.Add(type);
                }
            }

            // The new order is applied only when it has more than four types. For example, three
            // recognised rows give a count of 3, so the existing ListSysStepLimit stays unchanged,
            // but the hide-item list below is still written.
            if (listShow.Count > 4)
            {
                sysSet.ListSysStepLimit.Clear();
                sysSet.ListSysStepLimit.AddRange(listShow);
            }

            // Built from listSysHide rather than from the grid cells; if SetConfigToDisplay has
            // not run yet, the list is empty and so is the result.
            sysSet.ListSysHideItem = listSysHide.Where(p => p.bHide).Select(p => p.HideItem).ToList<Common.SysHideItem.HideType>();
        }

        /// <summary>
        /// Passes the click on to OnClicked subscribers with the original sender, and does nothing
        /// when there are none.
        /// </summary>
        private void ConfigStep_Click(object sender, EventArgs e)
        {
            if (this.OnClicked != null)
            {
                this.OnClicked(sender, e);
            }
        }

        private void btnStepColUp_Click(object sender, EventArgs e)
        {
            DataGridViewCell cell = this.dataGridViewStepColShow.CurrentCell;
            // Rows 0 to 5 cannot move up: row 6 swaps with row 5, but row 5 would swap into the
            // fixed row 4.
            if (cell == null || cell.RowIndex <= 5)
            {
                return;
            }
            // Only the cell values are swapped, not the rows. The current cell follows the moved
            // value, so repeated clicks keep moving the same entry.
            DataGridViewCell lastCell = this.dataGridViewStepColShow.Rows[cell.RowIndex - 1].Cells[cell.ColumnIndex];
            object value = lastCell.Value;
            lastCell.Value = cell.Value;
            cell.Value = value;
            this.dataGridViewStepColShow.CurrentCell = lastCell;
        }
        private void btnStepColDown_Click(object sender, EventArgs e)
        {
            DataGridViewCell cell = this.dataGridViewStepColShow.CurrentCell;
            // Rows 0 to 4 are fixed and the last row has no row below it; with 8 rows, for
            // example, rows 5 and 6 can move down but row 7 cannot.
            if (cell == null || cell.RowIndex <= 4 || cell.RowIndex >= this.dataGridViewStepColShow.RowCount - 1)
            {
                return;
            }

            DataGridViewCell lastCell = this.dataGridViewStepColShow.Rows[cell.RowIndex + 1].Cells[cell.ColumnIndex];
            object value = lastCell.Value;
            lastCell.Value = cell.Value;
            cell.Value = value;
            this.dataGridViewStepColShow.CurrentCell = lastCell;
        }

        private void btnToRigth_Click(object sender, EventArgs e)
        {
            // Raises OnClicked first, before any rows move.
            ConfigStep_Click(sender, e);
            List<DataGridViewRow> listRow = new List<DataGridViewRow>();

            // Rows are collected first because ToRight removes them from the grid being
            // enumerated; rows at index 4 or below are never moved.
            foreach (DataGridViewRow row in this.dataGridViewStepColShow.SelectedRows)
            {
                if (row.Index > 4)
                {
                    listRow.Add(row);
                }
            }

            foreach (DataGridViewRow row in listRow)
            {
                this.ToRight(row);
            }
        }
        private void btnToRightAll_Click(object sender, EventArgs e)
        {
            ConfigStep_Click(sender, e);
            List<DataGridViewRow> listRow = new List<DataGridViewRow>();

            // Every row past the fixed five is collected before any removal, for the same reason
            // as in btnToRigth_Click.
            foreach (DataGridViewRow row in this.dataGridViewStepColShow.Rows)
            {
                if (row.Index > 4)
                {
                    listRow.Add(row);
                }
            }

            foreach (DataGridViewRow row in listRow)
            {
                this.ToRight(row);
            }
        }

        /// <summary>
        /// Appends the row's text to the end of the hidden grid and removes the row from the shown
        /// grid; a row whose value is not a non-blank string stays where it is.
        /// </summary>
        private void ToRight(DataGridViewRow row)
        {
            if (string.IsNullOrWhiteSpace(row.Cells[0].Value as String))
            {
                return;
            }
            this.dataGridViewStepColHide.Rows.Add();
            this.dataGridViewStepColHide.Rows[this.dataGridViewStepColHide.RowCount - 1].Cells[0].Value = row.Cells[0].Value;
            this.dataGridViewStepColShow.Rows.Remove(row);
        }

        /// <summary>
        /// The hidden grid has no fixed rows, so every selected row is moved; rows are listed first
        /// because ToLeft removes them during the move.
        /// </summary>
        private void btnToLeft_Click(object sender, EventArgs e)
        {
            ConfigStep_Click(sender, e);
            List<DataGridViewRow> listRow = new List<DataGridViewRow>();

            foreach (DataGridViewRow row in this.dataGridViewStepColHide.SelectedRows)
            {
                listRow.Add(row);
            }

            foreach (DataGridViewRow row in listRow)
            {
                this.ToLeft(row);
            }
        }
        private void btnToLeftAll_Click(object sender, EventArgs e)
        {
            ConfigStep_Click(sender, e);
            List<DataGridViewRow> listRow = new List<DataGridViewRow>();

            foreach (DataGridViewRow row in this.dataGridViewStepColHide.Rows)
            {
                listRow.Add(row);
            }

            foreach (DataGridViewRow row in listRow)
            {
                this.ToLeft(row);
            }
        }

        /// <summary>
        /// Adds the row at the bottom of the shown grid; when five or more rows are already there,
        /// it lands after the fixed rows and can be reordered or moved back.
        /// </summary>
        private void ToLeft(DataGridViewRow row)
        {
            if (string.IsNullOrWhiteSpace(row.Cells[0].Value as String))
            {
                return;
            }
            this.dataGridViewStepColShow.Rows.Add();
            this.dataGridViewStepColShow.Rows[this.dataGridViewStepColShow.RowCount - 1].Cells[0].Value = row.Cells[0].Value;
            this.dataGridViewStepColHide.Rows.Remove(row);
        }

        #region 样式设置
        private void dataGridViewDisplayChlColor_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            DataGridView dataGridView = sender as DataGridView;
            if (dataGridView == null)
            {
                return;
            }

            Rectangle cellRectangle = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
            Brush brush = new SolidBrush(e.CellStyle.BackColor);
            e.Graphics.FillRectangle(brush, e.CellBounds);
            Pen pen = new Pen(dataGridView.GridColor, 1);

            if (e.RowIndex != 0)
            {
                e.Graphics.DrawLine(pen, e.CellBounds.Left, e.CellBounds.Top - 1, e.CellBounds.Right - 1, e.CellBounds.Top - 1);
            }
            e.Graphics.DrawLine(pen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
            e.Graphics.DrawLine(pen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);

            if (dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected)
            {
                pen = new Pen(Color.DimGray, 1);
                cellRectangle = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 2, e.CellBounds.Height - 2);
                e.Graphics.DrawRectangle(pen, cellRectangle);
            }
            if (e.Value != null)
            {
                e.PaintContent(cellRectangle);
            }
            e.Handled = true;
        }
        #endregion

        #region 隐藏菜单项
        /// <summary>
        /// Rebuilds listSysHide from DefaultHideItem, marking as hidden each type that sysSet
        /// lists; types in sysSet.ListSysHideItem that are not in DefaultHideItem are dropped. It
        /// then loads the combo choices and sizes the virtual grid, and any exception is logged,
        /// leaving the list as built so far.
        /// </summary>
        private void InitHideItem(Common.SystemSet sysSet)
        {
            try
            {
                listSysHide = new List<Common.SysHideItem>();

                foreach (Common.SysHideItem.HideType type in Common.SysHideItem.DefaultHideItem)
                {
                    Common.SysHideItem item = new Common.SysHideItem();
                    item.bHide = false;
                    item.HideItem = type;
                    if (sysSet.ListSysHideItem.Contains(type))
                    {
                        item.bHide = true;
                    }

                    listSysHide.Add(item);
                }

                this.colHide.Items.Clear();
                // Order is no, then yes; CellValueNeeded and CellValuePushed compare against these
                // same resource strings, so each shown value matches a combo item.
                this.colHide.Items.Add(Common.Resource.Resource.no);
                this.colHide.Items.Add(Common.Resource.Resource.yes);

                // Setting the count to zero first discards the existing virtual rows, so the grid
                // asks CellValueNeeded again for fresh values even when the count is unchanged.
                this.dataGridViewTabHide.RowCount = 0;
                this.dataGridViewTabHide.RowCount = listSysHide.Count;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridViewTabHide_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Skips header cells and indices beyond listSysHide, which can occur while the row
                // count and list are out of step.
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= listSysHide.Count)
                {
                    return;
                }

                Common.SysHideItem item = listSysHide[e.RowIndex];
                // The name column shows the item's text, and the hide column shows the yes or no
                // resource string that matches bHide.
                if (e.ColumnIndex == this.colName.Index)
                {
                    e.Value = item.Text();
                }
                else if (e.ColumnIndex == this.colHide.Index)
                {
                    e.Value = item.bHide ? Common.Resource.Resource.yes : Common.Resource.Resource.no;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Writes edits to the hide column back into listSysHide; edits to any other column are
        /// ignored.
        /// </summary>
        private void dataGridViewTabHide_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= listSysHide.Count)
                {
                    return;
                }

                if (e.ColumnIndex == this.colHide.Index)
                {
                    string value = string.Empty;
                    if (e.Value != null)
                    {
                        value = e.Value.ToString();
                    }

                    // Only an exact match with the yes string sets bHide; anything else, including
                    // a null value turned into an empty string, clears it.
                    if (value.Equals(Common.Resource.Resource.yes))
                    {
                        listSysHide[e.RowIndex].bHide = true;
                    }
                    else
                    {
                        listSysHide[e.RowIndex].bHide = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
    }
}
