/*
 * A borderless settings page that edits the color of each channel type and two background-color
 * options on a system settings object. SetConfigToDisplay keeps the settings and fills the grid
 * with one row per default channel type. Double-clicking a color cell opens a color picker that
 * writes only into that cell's style, so the cell styles hold the edited colors until
 * GetConfigFromDisplay copies them and the checkboxes back into a settings object. Clicks on the
 * form and on most of its controls are passed on through OnClicked, and the reset button resets
 * the stored settings and redraws the grid.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace BTS.MenuBarView.Config
{
    public partial class ConfigDisplay2 : Form
    {

        /// <summary>
        /// Settings object from the last SetConfigToDisplay call, kept so the reset button can
        /// change it in place and redraw from it; while it is null, reset does nothing.
        /// </summary>
        Common.SystemSet _sysSet;
        #region 请求事件
        /// <summary>
        /// Raised with the original sender for clicks on the form, the label, both checkboxes and
        /// the grid, so a host can react to any click on this page.
        /// </summary>
        public event EventHandler OnClicked;
        #endregion
        public ConfigDisplay2()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it writes into the controls created there.
            RefreshLanguage();
        }

        
        /// <summary>
        /// Replaces the designer captions with texts from the resource class.
        /// </summary>
        private void RefreshLanguage()
        {
            lblDesplayChlColor.Text = Common.Resource.Resource.setChlColor;
            checkBoxDesplayAllowChgChlBalckColor.Text = Common.Resource.Resource.allowModifyInChlView;
            checkBoxDesplayAllowListViewlBalckColor.Text = Common.Resource.Resource.backColorInList;

            colDisplayChlColorSelect.HeaderText = Common.Resource.Resource.display;
            colDisplayChlForeColor.HeaderText = Common.Resource.Resource.foreColor;
            colDisplayChlBlackColor.HeaderText = Common.Resource.Resource.balckColor;

            btnReset.Text = Common.Resource.Resource.RestDefault;
        }

        //----------------------------------------------------------------------------
        //功能：将系统配置信息显示到界面
        //----------------------------------------------------------------------------
        public void SetConfigToDisplay(Common.SystemSet sysSet)
        {
            // Kept for btnReset_Click, which resets and redraws this same object.
            _sysSet = sysSet;
            SetConfigToDisplay_sys(_sysSet);
        }

        private void SetConfigToDisplay_sys(Common.SystemSet sysSet)
        {
            // Clearing first keeps repeated calls, such as the one after a reset, from stacking
            // duplicate rows.
            this.dataGridViewDisplayChlColor.Rows.Clear();
            // Rows follow DefaultType in its order, whatever DicChlColor holds; a type missing
            // from the dictionary gets an unchecked Show box and the default colors.
            foreach (Common.ChlColor.type typ in Common.ChlColor.DefaultType)
            {
                this.dataGridViewDisplayChlColor.Rows.Add();
                // Rows.Add() appends, so the new row is the last one.
                DataGridViewRow row = this.dataGridViewDisplayChlColor.Rows[this.dataGridViewDisplayChlColor.RowCount - 1];
                if (sysSet.ChlColorInfo.DicChlColor.ContainsKey(typ) && sysSet.ChlColorInfo.DicChlColor[typ].Show)
                {
                    row.Cells[colDisplayChlColorSelect.Name].Value = true;
                }
                else
                {
                    row.Cells[colDisplayChlColorSelect.Name].Value = false;
                }
                // Both color columns show the type's text as a preview, and GetConfigFromDisplay
                // turns the font-color text back into the type with TextToType.
                row.Cells[colDisplayChlForeColor.Name].Value = Common.ChlColor.Text(typ);
                row.Cells[colDisplayChlBlackColor.Name].Value = Common.ChlColor.Text(typ);

                if (sysSet.ChlColorInfo.DicChlColor.ContainsKey(typ))
                {
                    // The font color also goes to the background cell so it previews text on that
                    // background; selection colors match the normal ones so that selecting a cell
                    // does not change the preview.
                    row.Cells[colDisplayChlForeColor.Name].Style.ForeColor = sysSet.ChlColorInfo.DicChlColor[typ].ForeColor;
                    row.Cells[colDisplayChlForeColor.Name].Style.SelectionForeColor = sysSet.ChlColorInfo.DicChlColor[typ].ForeColor;
                    row.Cells[colDisplayChlBlackColor.Name].Style.ForeColor = sysSet.ChlColorInfo.DicChlColor[typ].ForeColor;
                    row.Cells[colDisplayChlBlackColor.Name].Style.SelectionForeColor = sysSet.ChlColorInfo.DicChlColor[typ].ForeColor;

                    row.Cells[colDisplayChlBlackColor.Name].Style.BackColor = sysSet.ChlColorInfo.DicChlColor[typ].BlackColor;
                    row.Cells[colDisplayChlBlackColor.Name].Style.SelectionBackColor = sysSet.ChlColorInfo.DicChlColor[typ].BlackColor;

                    // An empty Color means no color was set, so the defaults replace the values
                    // assigned just above.
                    if (sysSet.ChlColorInfo.DicChlColor[typ].ForeColor.IsEmpty)
                    {
                        row.Cells[colDisplayChlForeColor.Name].Style.ForeColor = Common.ChlColor.ChlColorItem.DefalutForeColor;
                        row.Cells[colDisplayChlForeColor.Name].Style.SelectionForeColor = Common.ChlColor.ChlColorItem.DefalutForeColor;
                        row.Cells[colDisplayChlBlackColor.Name].Style.ForeColor = Common.ChlColor.ChlColorItem.DefalutForeColor;
                        row.Cells[colDisplayChlBlackColor.Name].Style.SelectionForeColor = Common.ChlColor.ChlColorItem.DefalutForeColor;
                    }
                    if (sysSet.ChlColorInfo.DicChlColor[typ].BlackColor.IsEmpty)
                    {
                        row.Cells[colDisplayChlBlackColor.Name].Style.BackColor = Common.ChlColor.ChlColorItem.DefaultBlackColor;
                        row.Cells[colDisplayChlBlackColor.Name].Style.SelectionBackColor = Common.ChlColor.ChlColorItem.DefaultBlackColor;
                    }
                }
                else
                {
                    row.Cells[colDisplayChlForeColor.Name].Style.ForeColor = Common.ChlColor.ChlColorItem.DefalutForeColor;
                    row.Cells[colDisplayChlForeColor.Name].Style.SelectionForeColor = Common.ChlColor.ChlColorItem.DefalutForeColor;
                    row.Cells[colDisplayChlBlackColor.Name].Style.ForeColor = Common.ChlColor.ChlColorItem.DefalutForeColor;
                    row.Cells[colDisplayChlBlackColor.Name].Style.SelectionForeColor = Common.ChlColor.ChlColorItem.DefalutForeColor;
                    row.Cells[colDisplayChlBlackColor.Name].Style.BackColor = Common.ChlColor.ChlColorItem.DefaultBlackColor;
                    row.Cells[colDisplayChlBlackColor.Name].Style.SelectionBackColor = Common.ChlColor.ChlColorItem.DefaultBlackColor;
                }
            }
            checkBoxDesplayAllowChgChlBalckColor.Checked = sysSet.AllowChangeChlBlackColor;
            checkBoxDesplayAllowListViewlBalckColor.Checked = sysSet.EnableBackColorInListView;
        }
        //----------------------------------------------------------------------------
        //功能：从界面获取系统配置信息
        //----------------------------------------------------------------------------
        public void GetConfigFromDisplay(Common.SystemSet sysSet)
        {
            // Every row replaces its type's dictionary entry with a new item built from the cell
            // styles and the Show checkbox; entries for types not shown in the grid are left as
            // they are.
            foreach (DataGridViewRow row in this.dataGridViewDisplayChlColor.Rows)
            {
                Common.ChlColor.type typ = Common.ChlColor.TextToType(row.Cells[colDisplayChlForeColor.Name].Value.ToString());
                sysSet.ChlColorInfo.DicChlColor[typ] = new Common.ChlColor.ChlColorItem(typ,
                                                                            row.Cells[colDisplayChlForeColor.Name].Style.ForeColor,
                                                                            row.Cells[colDisplayChlBlackColor.Name].Style.BackColor,
                                                                            (bool)row.Cells[colDisplayChlColorSelect.Name].Value);
            }

            sysSet.AllowChangeChlBlackColor = checkBoxDesplayAllowChgChlBalckColor.Checked;
            sysSet.EnableBackColorInListView = checkBoxDesplayAllowListViewlBalckColor.Checked;
        }

        /// <summary>
        /// Passes any click on the page to OnClicked subscribers.
        /// </summary>
        private void ConfigDisplay2_Click(object sender, EventArgs e)
        {
            if (OnClicked != null)
            {
                OnClicked(sender, e);
            }
        }

        /// <summary>
        /// Draws each data cell itself: it fills the style's back color, draws grid lines and a
        /// dim-gray frame when selected, and paints only the content, so the standard selection
        /// highlight is never drawn; header cells (index -1) keep default painting.
        /// </summary>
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

            //created a new Rectangle to allow the drawing of the border
            Rectangle newRect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);

            Brush brush = new SolidBrush(e.CellStyle.BackColor);
            e.Graphics.FillRectangle(brush, e.CellBounds);

            Pen p = new Pen(dataGridView.GridColor, 1);
            // The top line lies one pixel above the cell, in the row above; for row 0 that space
            // belongs to the header, so it is skipped.
            if (e.RowIndex != 0)
            {
                e.Graphics.DrawLine(p, e.CellBounds.Left, e.CellBounds.Top - 1, e.CellBounds.Right - 1, e.CellBounds.Top - 1);
            }

            e.Graphics.DrawLine(p, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
            e.Graphics.DrawLine(p, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);

            if (dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected)
            {
                p = new Pen(Color.DimGray, 1);
                // For a 160x23 cell the frame is 158x21 from the cell corner; a 1-pixel pen draws
                // it from X to X+158, inside the right grid line at X+159.
                newRect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 2, e.CellBounds.Height - 2);
                e.Graphics.DrawRectangle(p, newRect);
            }

            if (e.Value != null)
            {

                e.PaintContent(newRect);
            }

            // Stops the grid from painting over this drawing.
            e.Handled = true;
        }

        /// <summary>
        /// Only the two color columns respond; the chosen color changes cell styles alone, and the
        /// settings change only when GetConfigFromDisplay is called.
        /// </summary>
        private void dataGridViewDisplayChlColor_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            DataGridViewCell cell = this.dataGridViewDisplayChlColor.Rows[e.RowIndex].Cells[e.ColumnIndex];

            if (e.ColumnIndex == colDisplayChlForeColor.Index)
            {
                ColorDialog dlg = new ColorDialog();
                // The picker opens with the cell's current color.
                dlg.Color = cell.Style.ForeColor;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    cell.Style.ForeColor = dlg.Color;
                    cell.Style.SelectionForeColor = dlg.Color;
                    // Mirrors the font color into the background cell, as SetConfigToDisplay_sys
                    // does, so that cell keeps previewing the text color.
                    this.dataGridViewDisplayChlColor.Rows[e.RowIndex].Cells[colDisplayChlBlackColor.Index].Style.ForeColor = dlg.Color;
                    this.dataGridViewDisplayChlColor.Rows[e.RowIndex].Cells[colDisplayChlBlackColor.Index].Style.SelectionForeColor = dlg.Color;
                }
            }
            else if (e.ColumnIndex == colDisplayChlBlackColor.Index)
            {
                ColorDialog dlg = new ColorDialog();
                dlg.Color = cell.Style.BackColor;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    cell.Style.BackColor = dlg.Color;
                    cell.Style.SelectionBackColor = dlg.Color;
                }
            }
        }
        /// <summary>
        /// Works on the stored settings object itself and then refills the grid, which drops any
        /// grid edits not yet read back; exceptions are logged and not rethrown.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            try
            {
                if (_sysSet == null)
                {
                    return;
                }
                _sysSet.Def_chlColor();
                SetConfigToDisplay_sys(_sysSet);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
    }
}
