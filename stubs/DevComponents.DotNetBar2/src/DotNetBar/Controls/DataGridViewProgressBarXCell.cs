// Stand-in for the DevComponents DotNetBar control suite (written from the callers).
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.Controls
{
    /// <summary>A cell that paints its value (0 to 100) as the filled share of a bar, with the column's text or the percentage on it.</summary>
    internal class DataGridViewProgressBarXCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Paints the cell without its text, then fills number/100 (clamped to 0–1) of a bar inset
        /// 3 pixels, labelled with the column's Text or else the rounded percentage; a value that
        /// is not a number draws no bar.
        /// </summary>
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, "", errorText, cellStyle,
                advancedBorderStyle, paintParts & ~DataGridViewPaintParts.ContentForeground);
            DataGridViewProgressBarXColumn column = OwningColumn as DataGridViewProgressBarXColumn;
            double number;
            if (value == null || !double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return;
            }
            double share = Math.Max(0, Math.Min(1, number / 100));
            Rectangle bar = Rectangle.Inflate(cellBounds, -3, -3);
            if (bar.Width <= 0 || bar.Height <= 0)
            {
                return;
            }
            graphics.DrawRectangle(SystemPens.ControlDark, bar);
            graphics.FillRectangle(Brushes.LimeGreen, bar.X + 1, bar.Y + 1, (int)((bar.Width - 1) * share), bar.Height - 1);
            string text = column?.Text ?? ((int)Math.Round(share * 100)).ToString(CultureInfo.InvariantCulture) + "%";
            TextRenderer.DrawText(graphics, text, cellStyle.Font, bar, cellStyle.ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
