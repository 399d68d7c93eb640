using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// Double-buffered grid (NF: no flicker) with the forms' look: its own flat column headers,
    /// alternate row colour, grey cells while disabled, a wrap mode for every cell, and an option
    /// to commit each edit at once so CellValueChanged fires while typing or clicking.
    /// </summary>
    public class DataGridViewNF : DataGridView
    {
        /// <summary>
        /// Back colour of every second row while bIntervalColor is on.
        /// </summary>
        private static readonly Color IntervalColor = Color.FromArgb(240, 245, 252);
        private static readonly Color HeadBorderColor = Color.FromArgb(160, 175, 195);

        private bool _reDrawHead = true;
        private DataGridViewTriState _whetherWrap = DataGridViewTriState.NotSet;

        public DataGridViewNF()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// Column headers are painted flat in ColumnHeadersDefaultCellStyle's colours.
        /// </summary>
        [DefaultValue(true)]
        public bool ReDrawHead
        {
            get { return _reDrawHead; }
            set
            {
                _reDrawHead = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Cells are drawn grey while the grid is disabled.
        /// </summary>
        [DefaultValue(true)]
        public bool bNeedDisableGray { get; set; } = true;

        /// <summary>
        /// Every second row gets IntervalColor as back colour.
        /// </summary>
        [DefaultValue(true)]
        public bool bIntervalColor { get; set; } = true;

        /// <summary>
        /// Wrap mode of every cell; NotSet leaves the cell styles' own.
        /// </summary>
        [DefaultValue(DataGridViewTriState.NotSet)]
        public DataGridViewTriState bWhetherWrap
        {
            get { return _whetherWrap; }
            set
            {
                _whetherWrap = value;
                Invalidate();
            }
        }

        /// <summary>
        /// A dirty cell is committed at once, so CellValueChanged fires before the cell is left.
        /// </summary>
        [DefaultValue(false)]
        public bool EnableCellValueChanged { get; set; }

        public void BeginInit()
        {
            ((ISupportInitialize)this).BeginInit();
        }

        public void EndInit()
        {
            ((ISupportInitialize)this).EndInit();
        }

        /// <summary>
        /// A new grid with this grid's settings, styles and columns (no rows).
        /// </summary>
        public DataGridViewNF Clone()
        {
            DataGridViewNF dgv = new DataGridViewNF();
            dgv.ReDrawHead = ReDrawHead;
            dgv.bNeedDisableGray = bNeedDisableGray;
            dgv.bIntervalColor = bIntervalColor;
            dgv.bWhetherWrap = bWhetherWrap;
            dgv.EnableCellValueChanged = EnableCellValueChanged;
            dgv.AllowUserToAddRows = AllowUserToAddRows;
            dgv.AllowUserToDeleteRows = AllowUserToDeleteRows;
            dgv.AllowUserToResizeRows = AllowUserToResizeRows;
            dgv.AllowUserToResizeColumns = AllowUserToResizeColumns;
            dgv.AutoSizeColumnsMode = AutoSizeColumnsMode;
            dgv.AutoSizeRowsMode = AutoSizeRowsMode;
            dgv.BackgroundColor = BackgroundColor;
            dgv.BorderStyle = BorderStyle;
            dgv.CellBorderStyle = CellBorderStyle;
            dgv.ColumnHeadersBorderStyle = ColumnHeadersBorderStyle;
            dgv.ColumnHeadersDefaultCellStyle = ColumnHeadersDefaultCellStyle.Clone();
            dgv.ColumnHeadersHeight = ColumnHeadersHeight;
            dgv.ColumnHeadersHeightSizeMode = ColumnHeadersHeightSizeMode;
            dgv.ColumnHeadersVisible = ColumnHeadersVisible;
            dgv.DefaultCellStyle = DefaultCellStyle.Clone();
            dgv.Dock = Dock;
            dgv.EditMode = EditMode;
            dgv.EnableHeadersVisualStyles = EnableHeadersVisualStyles;
            dgv.Font = Font;
            dgv.GridColor = GridColor;
            dgv.MultiSelect = MultiSelect;
            dgv.ReadOnly = ReadOnly;
            dgv.RowHeadersDefaultCellStyle = RowHeadersDefaultCellStyle.Clone();
            dgv.RowHeadersVisible = RowHeadersVisible;
            dgv.RowHeadersWidth = RowHeadersWidth;
            dgv.RowsDefaultCellStyle = RowsDefaultCellStyle.Clone();
            dgv.RowTemplate = (DataGridViewRow)RowTemplate.Clone();
            dgv.ScrollBars = ScrollBars;
            dgv.SelectionMode = SelectionMode;
            dgv.Size = Size;
            foreach (DataGridViewColumn col in Columns)
            {
                dgv.Columns.Add((DataGridViewColumn)col.Clone());
            }
            return dgv;
        }

        protected override void OnCurrentCellDirtyStateChanged(System.EventArgs e)
        {
            base.OnCurrentCellDirtyStateChanged(e);
            if (EnableCellValueChanged && IsCurrentCellDirty)
            {
                CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// A cell set writable inside a read-only row or column unlocks that row or column and locks
        /// its other cells one by one, as .NET's grid does; Mono's grid keeps the row's or column's
        /// lock, so the cell could not be edited.
        /// </summary>
        protected override void OnCellStateChanged(DataGridViewCellStateChangedEventArgs e)
        {
            base.OnCellStateChanged(e);
            DataGridViewCell cell = e.Cell;
            if (cell == null || cell.OwningRow == null || cell.OwningColumn == null || cell.RowIndex < 0 || cell.ReadOnly)
            {
                return;
            }
            if (cell.OwningRow.ReadOnly)
            {
                cell.OwningRow.ReadOnly = false;
                foreach (DataGridViewCell other in cell.OwningRow.Cells)
                {
                    other.ReadOnly = other != cell;
                }
            }
            if (cell.OwningColumn.ReadOnly)
            {
                cell.OwningColumn.ReadOnly = false;
                foreach (DataGridViewRow row in Rows)
                {
                    row.Cells[cell.ColumnIndex].ReadOnly = row.Index != cell.RowIndex;
                }
            }
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.CellStyle == null)
            {
                return;
            }
            if (_whetherWrap != DataGridViewTriState.NotSet)
            {
                e.CellStyle.WrapMode = _whetherWrap;
            }
            if (bIntervalColor && e.RowIndex >= 0 && e.RowIndex % 2 == 1)
            {
                e.CellStyle.BackColor = IntervalColor;
            }
            if (bNeedDisableGray && !Enabled)
            {
                e.CellStyle.ForeColor = SystemColors.GrayText;
                e.CellStyle.BackColor = SystemColors.Control;
            }
        }

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (bNeedDisableGray)
            {
                Invalidate();
            }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled || !_reDrawHead || e.RowIndex != -1 || e.ColumnIndex < 0)
            {
                return;
            }
            DataGridViewCellStyle style = ColumnHeadersDefaultCellStyle;
            Color back = style.BackColor.IsEmpty ? SystemColors.Control : style.BackColor;
            Color fore = style.ForeColor.IsEmpty ? ForeColor : style.ForeColor;
            if (bNeedDisableGray && !Enabled)
            {
                fore = SystemColors.GrayText;
            }
            using (Brush backBrush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(backBrush, e.CellBounds);
            }
            using (Pen pen = new Pen(HeadBorderColor))
            {
                Rectangle r = e.CellBounds;
                e.Graphics.DrawLine(pen, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                e.Graphics.DrawLine(pen, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
            }
            string text = e.FormattedValue == null ? string.Empty : e.FormattedValue.ToString();
            TextRenderer.DrawText(e.Graphics, text, style.Font ?? Font, e.CellBounds, fore,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
            e.Handled = true;
        }
    }
}
