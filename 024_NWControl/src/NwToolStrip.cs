/*
 * A ToolStrip coloured from the SkinControl singleton through GetEnabledColor with its Enabled
 * state. Colours are set in the constructor, on each skin update and on Enabled changes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NWControl
{
    public class NwToolStrip : ToolStrip
    {
        public NwToolStrip()
        {
            UpdateConfig();
            SkinControl.GetInstance().actUpdateEvent += UpdateConfig;
            Disposed += (s, e) => SkinControl.GetInstance().actUpdateEvent -= UpdateConfig;

            EnabledChanged += (sender, e) =>
            {
                UpdateConfig();
            };
        }

        private void UpdateConfig()
        {
            BackColor = SkinControl.GetEnabledColor(SkinControl.GetInstance().background_Shallow, Enabled);
            ForeColor = SkinControl.GetEnabledColor(SkinControl.GetInstance().fontColor, Enabled);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // In System render mode the clip ends at Height - 2, so base.OnPaint leaves the bottom
            // two pixel rows unpainted.
            if (RenderMode == ToolStripRenderMode.System)
            {
                Rectangle clientRect = new Rectangle(0, 0, Width, Height - 2);
                e.Graphics.SetClip(clientRect);
            }

            base.OnPaint(e);
        }
    }
}
