/*
 * A Panel that takes its background from the SkinControl singleton and its text colour through
 * GetEnabledColor with its Enabled state. Both are applied at creation and on each skin update,
 * and the handler is removed on dispose.
 */
using System.Windows.Forms;

namespace NWControl
{
    public class NwPanel : Panel
    {
        public NwPanel()
        {
            SkinControl.GetInstance().actUpdateEvent += UpdateConfig;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                SkinControl.GetInstance().actUpdateEvent -= UpdateConfig;
            base.Dispose(disposing);
        }
        private void UpdateConfig()
        {
            BackColor = SkinControl.GetInstance().background_Shallow;
            ForeColor = SkinControl.GetEnabledColor(SkinControl.GetInstance().fontColor, Enabled);
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            UpdateConfig();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // Only fills BackColor; base.OnPaint is not called, so Paint handlers are not raised.
            e.Graphics.Clear(BackColor);
        }
    }
}
