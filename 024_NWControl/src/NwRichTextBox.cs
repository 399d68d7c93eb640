/*
 * A RichTextBox coloured from the SkinControl singleton. It uses normal colours while Enabled and
 * not ReadOnly, or always when bEnabledEffect is off. UpdateConfig runs at creation, on skin
 * updates and on Enabled or ReadOnly changes, and is unsubscribed on Disposed.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace NWControl
{
    public class NwRichTextBox : RichTextBox
    {
        /// <summary>
        /// 只读特效 ture 开启；false 关闭
        /// </summary>
        [Category("自定义")]
        [Description("只读特效 ture 开启；false 关闭")]
        public bool bEnabledEffect
        {
            get { return _bEnabledEffect; }
            // Only stores the flag; the colours change at the next UpdateConfig call.
            set { _bEnabledEffect = value; }
        }
        /// <summary>
        /// 只读特效
        /// </summary>
        private bool _bEnabledEffect = true;

        public NwRichTextBox()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.EnableNotifyMessage, true);

            SkinControl.GetInstance().actUpdateEvent += UpdateConfig;
            Disposed += (s, e) => SkinControl.GetInstance().actUpdateEvent -= UpdateConfig;

            EnabledChanged += (sender, e) =>
            {
                UpdateConfig();
            };

            ReadOnlyChanged += (sender, e) =>
            {
                UpdateConfig();
            };
        }

        private void UpdateConfig()
        {
            // Example: an enabled but ReadOnly box with the effect on passes false to
            // GetEnabledColor; turning the effect off makes it pass true.
            bool enbaled = false;
            if (Enabled && !ReadOnly)
            {
                enbaled = true;
            }

            if (!_bEnabledEffect)
            {
                enbaled = true;
            }

            BackColor = SkinControl.GetEnabledColor(SkinControl.GetInstance().background_Shallow, enbaled);
            ForeColor = SkinControl.GetEnabledColor(SkinControl.GetInstance().fontColor, enbaled);
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            UpdateConfig();
        }
    }
}
