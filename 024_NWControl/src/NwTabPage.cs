/*
 * A TabPage whose background and text colours come from the SkinControl singleton through
 * GetEnabledColor and the Enabled state. They are applied at creation, on skin updates and on
 * Enabled changes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NWControl
{
    public class NwTabPage : TabPage
    {
        public NwTabPage()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.EnableNotifyMessage, true);
            SkinControl.GetInstance().actUpdateEvent += UpdateConfig;
            Disposed += (s, e) => SkinControl.GetInstance().actUpdateEvent -= UpdateConfig;
            this.EnabledChanged += (sender, e) =>
            {
                UpdateConfig();
            };
        }

        private void UpdateConfig()
        {
            this.BackColor = SkinControl.GetEnabledColor(SkinControl.GetInstance().background_Deep, this.Enabled);
            this.ForeColor = SkinControl.GetEnabledColor(SkinControl.GetInstance().fontColor, this.Enabled);
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            UpdateConfig();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // Paints only a BackColor fill, through a buffer allocated over a Graphics from
            // CreateGraphics rather than the one in e. base.OnPaint is not called, so Paint
            // handlers are not raised.
            using (Graphics g = CreateGraphics())
            {
                using (BufferedGraphics myBuffer = BufferedGraphicsManager.Current.Allocate(g, ClientRectangle))
                {
                    using (Graphics myGraphic = myBuffer.Graphics)
                    {
                        myGraphic.Clear(BackColor);
                        myBuffer.Render(g);
                    }
                }
            }
        }
    }
}
