/*
 * Adapts LimitTextBox to the IDataGridViewEditingControl contract, so the grid can host it inside
 * a cell while it is being edited. The grid sets the grid and row index, writes and reads the text
 * through EditingControlFormattedValue, and copies the cell style across before the edit begins.
 * Typing by the user sets _valueChanged and marks the current cell dirty, and
 * EditingControlWantsInputKey decides whether arrow and other keys stay in the box or go to the
 * grid.
 */
using System.Windows.Forms;

namespace CommonCtrl
{
    /// <summary>
    /// LimitTextBox hosted by a DataGridView as the editing control of DataGridViewLimitTextBoxCell.
    /// </summary>
    public class DataGridViewLimitTextBoxEditingControl : LimitTextBox, IDataGridViewEditingControl
    {
        private DataGridView _dataGridView;
        private bool _valueChanged;
        private int _rowIndex;

        public DataGridViewLimitTextBoxEditingControl()
        {
            // The grid handles Tab between cells itself, so the hosted box must not take a tab
            // stop.
            TabStop = false;
            // With no border the box fills the cell and its edges line up with the grid's lines.
            BorderStyle = BorderStyle.None;
        }

        public DataGridView EditingControlDataGridView
        {
            get { return _dataGridView; }
            set { _dataGridView = value; }
        }

        public object EditingControlFormattedValue
        {
            get { return Text; }
            // A null cell value becomes empty text rather than throwing.
            set { Text = value == null ? string.Empty : value.ToString(); }
        }

        public int EditingControlRowIndex
        {
            get { return _rowIndex; }
            set { _rowIndex = value; }
        }

        public bool EditingControlValueChanged
        {
            get { return _valueChanged; }
            set { _valueChanged = value; }
        }

        public Cursor EditingPanelCursor
        {
            get { return Cursors.IBeam; }
        }

        public bool RepositionEditingControlOnValueChange
        {
            // With false the grid keeps the control's position and size when its value changes.
            get { return false; }
        }

        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            Font = dataGridViewCellStyle.Font;
            // A TextBox throws if given a partly transparent BackColor, so the colour is made
            // fully opaque with the same RGB values.
            if (dataGridViewCellStyle.BackColor.A < 255)
            {
                BackColor = System.Drawing.Color.FromArgb(255, dataGridViewCellStyle.BackColor);
            }
            else
            {
                BackColor = dataGridViewCellStyle.BackColor;
            }
            ForeColor = dataGridViewCellStyle.ForeColor;
            TextAlign = TranslateAlignment(dataGridViewCellStyle.Alignment);
        }

        public bool EditingControlWantsInputKey(Keys keyData, bool dataGridViewWantsInputKey)
        {
            // The mask strips Shift, Ctrl and Alt, so Shift+Right is handled the same way as
            // Right.
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Right:
                    // Stays in the box until the caret is at the end.
                    return !(SelectionLength == 0 && SelectionStart == Text.Length);
                // Mirrors Right: with the text "abc" and the caret at 0 and nothing selected, this
                // returns false and the grid moves to the previous cell; at caret 1 the box keeps
                // the key.
                case Keys.Left:
                    return !(SelectionLength == 0 && SelectionStart == 0);
                case Keys.Home:
                case Keys.End:
                case Keys.Delete:
                    return true;
                default:
                    // Any other key stays in the box unless the grid asks for it itself.
                    return !dataGridViewWantsInputKey;
            }
        }

        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        public void PrepareEditingControlForEdit(bool selectAll)
        {
            if (selectAll)
            {
                SelectAll();
            }
            else
            {
                // Without select-all the caret goes to the end of the existing text.
                SelectionStart = Text.Length;
            }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            // The Focused check means text set from code, such as the grid writing the starting
            // value, does not count as a user edit.
            if (_dataGridView != null && Focused)
            {
                _valueChanged = true;
                // Marks the cell dirty so that the grid commits the new value when the edit ends.
                _dataGridView.NotifyCurrentCellDirty(true);
            }
        }

        /// <summary>
        /// Only the horizontal part of the cell alignment is used, because a single-line TextBox
        /// has no vertical alignment; Top, Middle and Bottom map to the same value.
        /// </summary>
        private static HorizontalAlignment TranslateAlignment(DataGridViewContentAlignment align)
        {
            switch (align)
            {
                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    return HorizontalAlignment.Right;
                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.BottomCenter:
                    return HorizontalAlignment.Center;
                default:
                    return HorizontalAlignment.Left;
            }
        }
    }
}
