/*
 * A grid that paints runs of rows as one merged cell in the columns listed in MergeColumnNames. In
 * the default mode, rows form fixed groups of MargeRowCount rows. The column whose name equals the
 * ResourceNum resource string uses groups of 6, and xjWriteHard shifts the grouping down by one
 * row. When IsMargeRowCountPlus is set, a caller-supplied delegate gives each row's position and
 * group size instead. Each cell in a group fills its own background, draws the text centred over
 * the whole group, and draws a bottom line only on the last row of the group.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace BTS.MiniCell352
{
    public partial class DataGridViewMerge : CommonCtrl.DataGridViewNF
    {
        /// <summary>
        /// For a row index, the delegate fills tpRes with Item1 = number of rows in that row's
        /// group and Item2 = 1-based position of the row in the group. Returning false leaves the
        /// cell to default painting.
        /// </summary>
        public delegate bool GetGridMergeRuleDelegate(int nGridIndex, ref Tuple<int, int> tpRes);
        public GetGridMergeRuleDelegate getGridMergeRuledelegate;
        #region 合并的列集合
        private List<string> _mergecolumnname = new List<string>();


        #endregion
        #region 合并的行数
        /// <summary>
        /// Rows per merged group in the default mode; a value of 1 or less turns merging off.
        /// </summary>
        private int _margeRowCount = 3;
        #endregion

        public DataGridViewMerge()
        {
            // Double buffering matters here because every cell in a group redraws the shared text,
            // so whole groups are repainted often.
            SetStyle(ControlStyles.AllPaintingInWmPaint |
          ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.EnableNotifyMessage, true);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }


        #region 绘图
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    // The delegate mode is used only when a delegate is assigned; otherwise
                    // DrawCellPlus returns and the base paints the cell normally.
                    if (IsMargeRowCountPlus)
                    {
                        DrawCellPlus(e);
                    }
                    else
                    {
                        DrawCell(e);
                    }
                }
                base.OnCellPainting(e);
            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// Selecting one row must re-highlight every row of its group, so the whole grid is
        /// invalidated instead of only the changed cells.
        /// </summary>
        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            Invalidate();
        }
        #endregion

        #region 绘图2
        private void DrawCell(DataGridViewCellPaintingEventArgs e)
        {
            if (_margeRowCount <= 1)
            {
                return;
            }
            //行是否隐藏
            if (!this.Rows[e.RowIndex].Visible)
            {
                return;
            }
            if (e.CellStyle.Alignment == DataGridViewContentAlignment.NotSet)
            {
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            Brush gridLineBrush = new SolidBrush(this.GridColor);//线颜色
            SolidBrush backGroudBrush = new SolidBrush(e.CellStyle.BackColor);//背景色
            SolidBrush foreGroudBrush = new SolidBrush(e.CellStyle.ForeColor);//文字色/单元格文字画刷
            int UpRows = 0;
            int DownRows = 0;
            int count = 0;
            bool bSelect = false;
            // With xjWriteHard set, row 0 gets default painting and grouping starts at row 1.
            if (xjWriteHard)
            {
                if (e.RowIndex == 0)
                {
                    return;
                }
            }
            //绘画边框
            if (MergeColumnNames.Contains(Columns[e.ColumnIndex].Name) && e.RowIndex != -1)
            {
                // The override is matched by comparing the column Name with the localized
                // ResourceNum string.
                int CellCount = _margeRowCount;
                if (Columns[e.ColumnIndex].Name == Common.Resource.Resource.ResourceNum)
                {
                    CellCount = 6;
                }
                Pen gridLinePen = new Pen(gridLineBrush);
                int Gap = 0;
                if (xjWriteHard)
                {
                    // Gap is this row's 0-based offset within its group; xjWriteHard subtracts one
                    // so that groups start at row 1.
                    Gap = (e.RowIndex - 1) % CellCount;
                }
                else
                {
                    Gap = (e.RowIndex) % CellCount;
                }
                UpRows = Gap + 1;
                DownRows = CellCount - Gap;
                // Counts this row plus the rows below it in the group, and stops at the grid end
                // or a hidden row. With CellCount 3 and row 4, Gap = 1, UpRows = 2 and DownRows
                // ends at 2, so the group is rows 3–5 and count = 3.
                for (int s = 0; s <= CellCount - Gap; s++)
                {
                    DownRows = s;
                    if (e.RowIndex + s >= this.RowCount || !this.Rows[e.RowIndex + s].Visible)
                        break;
                }
                count = DownRows + UpRows - 1;

                // If any cell of the group in this column is selected, the whole group is painted
                // in selection colours.
                for (int t = e.RowIndex - UpRows + 1; t <= e.RowIndex + DownRows - 1; t++)
                {
                    if (t < this.RowCount && this.Rows[t].Cells[e.ColumnIndex].Selected)
                    {
                        backGroudBrush.Color = e.CellStyle.SelectionBackColor;
                        foreGroudBrush.Color = e.CellStyle.SelectionForeColor;
                        bSelect = true;
                        break;
                    }
                }
                e.Graphics.FillRectangle(backGroudBrush, e.CellBounds);
                PaintingFont(e, UpRows, DownRows, count, bSelect);
                #region 绘画底线
                // DownRows == 1 marks the last row of the group, so a horizontal line is drawn
                // only below the group and not between its rows.
                if (DownRows == 1 || e.RowIndex == this.RowCount - 1)
                {
                    e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                    count = 0;
                }
                #endregion
                #region 绘画右线
                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);
                #endregion

                // Handled stops the base painter from redrawing the cell text and borders over the
                // merged rendering.
                e.Handled = true;
            }

        }

        //绘画文字
        private void PaintingFont(DataGridViewCellPaintingEventArgs e, int UpRows, int DownRows, int count, bool bSelect)
        {
            if (e.Value == null)
            {
                return;
            }
            SolidBrush gridBrushD = null;
            if (bSelect)
            {
                gridBrushD = new SolidBrush(e.CellStyle.SelectionForeColor);
            }
            else
            {
                gridBrushD = new SolidBrush(e.CellStyle.ForeColor);
            }
            int contenheight = (int)(e.Graphics.MeasureString(e.Value.ToString(), e.CellStyle.Font).Height);
            int contenWidth = (int)(e.Graphics.MeasureString(e.Value.ToString(), e.CellStyle.Font).Width);
            int heigth = e.CellBounds.Height;
            int left = (e.CellBounds.X + (e.CellBounds.Width - contenWidth) / 2) - 2;
            if (left < e.CellBounds.X)
                left = e.CellBounds.X;
            // Moves up to the group's first row and centres the text over count rows. With height
            // 23, UpRows 2, count 3 and text height 12, Top = Y - 23 + (69 - 12) / 2 = Y + 5.
            int Top = e.CellBounds.Y - (heigth) * (UpRows - 1) + ((heigth) * count - contenheight) / 2;
            // Text whose computed top falls at or above the column-header bottom is not drawn, so
            // a group scrolled partly under the header loses its label.
            if (Top <= this.ColumnHeadersHeight)
                return;

            Rectangle newRect = new Rectangle(left, Top, e.CellBounds.Width, contenheight);
            e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font, gridBrushD, newRect);
        }

        private void DrawCellPlus(DataGridViewCellPaintingEventArgs e)
        {
            if (getGridMergeRuledelegate == null)
            {
                return;
            }
            var txRes = new Tuple<int, int>(1, 1);
            if (!getGridMergeRuledelegate(e.RowIndex, ref txRes))
            {
                return;
            }
            // Item1 is the group size and Item2 the row's position, so count = rows below this
            // one; for Item1 = 4 and Item2 = 2, count = 2 and the group spans RowIndex-1 to
            // RowIndex+2.
            int DownRows = txRes.Item1;
            int UpRows = txRes.Item2;
            int count = DownRows - UpRows;
            if (e.CellStyle.Alignment == DataGridViewContentAlignment.NotSet)
            {
                e.CellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }

            Brush gridLineBrush = new SolidBrush(this.GridColor);//线颜色
            SolidBrush backGroudBrush = new SolidBrush(e.CellStyle.BackColor);//背景色
            SolidBrush foreGroudBrush = new SolidBrush(e.CellStyle.ForeColor);//文字色/单元格文字画刷
            bool bSelect = false;
            if (MergeColumnNames.Contains(Columns[e.ColumnIndex].Name) && e.RowIndex != -1)
            {
                Pen gridLinePen = new Pen(gridLineBrush);
                for (int t = e.RowIndex - UpRows + 1; t <= e.RowIndex + count; t++)
                {
                    if (t < this.RowCount && this.Rows[t].Cells[e.ColumnIndex].Selected)
                    {
                        backGroudBrush.Color = e.CellStyle.SelectionBackColor;
                        foreGroudBrush.Color = e.CellStyle.SelectionForeColor;
                        bSelect = true;
                        break;
                    }
                }
                e.Graphics.FillRectangle(backGroudBrush, e.CellBounds);
                // The arguments are arranged so that PaintingFont's count parameter receives the
                // group size (DownRows) for centring and its UpRows parameter receives the row's
                // position.
                PaintingFont(e, UpRows, count, DownRows, bSelect);
                #region 绘画底线
                // count == 0 means this row is the last in its group, so the bottom border closes
                // the group here.
                if (count == 0 || e.RowIndex == this.RowCount - 1)
                {
                    e.Graphics.DrawLine(gridLinePen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                    DownRows = 0;
                }
                #endregion
                #region 绘画右线
                e.Graphics.DrawLine(gridLinePen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom);
                #endregion

                e.Handled = true;
            }
        }
        #endregion

        #region 设置或获取合并列集合
        [Localizable(true)]
        [Category("单元格合并")]
        [Description("设置或获取合并列的集合")]
        [Browsable(true)]
        [MergableProperty(false)]
        [EditorAttribute("System.Windows.Forms.Design.ListControlStringCollectionEditor, " + "System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public List<string> MergeColumnNames
        {
            get
            {
                return _mergecolumnname;
            }
            set
            {
                _mergecolumnname = value;
            }
        }
        #endregion

        public int MargeRowCount
        {
            get { return _margeRowCount; }
            set { _margeRowCount = value; }
        }

        public bool IsMargeRowCountPlus
        {
            get;
            set;
        }

        /// <summary>
        /// Used only by the default DrawCell mode, where it offsets the groups by one row and
        /// leaves row 0 unmerged.
        /// </summary>
        public bool xjWriteHard
        {
            get;
            set;
        }
    }
}
