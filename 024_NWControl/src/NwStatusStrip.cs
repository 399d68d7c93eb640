/*
 * A StatusStrip whose background comes from the SkinControl singleton through GetEnabledColor and
 * the Enabled state. It is coloured in the constructor, on each skin update and on Enabled
 * changes, and unsubscribed on Disposed.
 */
using System.Windows.Forms;

namespace NWControl
{
    public class NwStatusStrip : StatusStrip
    {
        public NwStatusStrip()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.EnableNotifyMessage, true);
            UpdateConfig();
            SkinControl.GetInstance().actUpdateEvent += UpdateConfig;
            Disposed += (s, e) => SkinControl.GetInstance().actUpdateEvent -= UpdateConfig;

            this.EnabledChanged += (sender, e) =>
            {
                UpdateConfig();
            };
        }

        private void UpdateConfig()
        {
            this.BackColor = SkinControl.GetEnabledColor(SkinControl.GetInstance().background_Shallow, this.Enabled);
        }
    }
}
