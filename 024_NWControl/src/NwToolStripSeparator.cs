/*
 * A tool strip separator that re-reads its font and colours from the SkinControl singleton on
 * every paint. It then draws a 1 px line at y 3 from the end of its text to the right edge.
 */
using System.Windows.Forms;

namespace NWControl
{
    public class NwToolStripSeparator : ToolStripSeparator
    {
        public NwToolStripSeparator()
        {
            UpdateConfig();
        }
        /// <summary>
        /// 更新样式
        /// </summary>
        private void UpdateConfig()
        {
            ForeColor = SkinControl.GetEnabledColor(SkinControl.GetInstance().fontColor, Enabled);
            BackColor = SkinControl.GetEnabledColor(SkinControl.GetInstance().background_Shallow, Enabled);
            Font = SkinControl.GetInstance().TextFont9;
        }
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            // There is no skin-update subscription here; skin changes show because every paint
            // re-reads the skin.
            UpdateConfig();
            var g = e.Graphics;
            g.Clear(this.BackColor);
            using (var sp = new System.Drawing.Pen(ForeColor, 1))
            {
                g.DrawLine(sp, g.MeasureString(Text, Font).Width, 3, this.Width, 3);
            }
        }

    }
}
