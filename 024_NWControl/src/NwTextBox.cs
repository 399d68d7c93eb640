/*
 * A TextBox coloured from the SkinControl singleton. UpdateConfig passes true to GetEnabledColor
 * while the box is Enabled and not ReadOnly, or always when bEnabledEffect is off. It runs at
 * creation, on skin updates and on Enabled or ReadOnly changes.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace NWControl
{
    public class NwTextBox : TextBox
    {
        /// <summary>
        /// 只读特效 ture 开启；false 关闭
        /// </summary>
        [Category("自定义")]
        [Description("只读特效 ture 开启；false 关闭")]
        public bool bEnabledEffect
        {
            get { return _bEnabledEffect; }
            // Stores the flag only; the colours follow at the next UpdateConfig.
            set { _bEnabledEffect = value; }
        }
        /// <summary>
        /// 只读特效
        /// </summary>
        private bool _bEnabledEffect = true;

        public NwTextBox()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.EnableNotifyMessage, true);

            SkinControl.GetInstance().actUpdateEvent += UpdateConfig;
            // Unsubscribing on Disposed keeps the singleton from holding and recolouring a
            // disposed box.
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
            // Example: a disabled box with the effect on gives false; the same box with the effect
            // off gives true.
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
