/*
 * A status label whose text colour comes from the SkinControl singleton through GetEnabledColor
 * and the Enabled state. It is set in the constructor, on skin updates and on Enabled changes, and
 * unsubscribed on Disposed.
 */
using System.Windows.Forms;

namespace NWControl
{
    /// <summary>
    /// 工具栏状态标签
    /// </summary>
    public class NwToolStripStatusLabel : ToolStripStatusLabel
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public NwToolStripStatusLabel()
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
            ForeColor = SkinControl.GetEnabledColor(SkinControl.GetInstance().fontColor, Enabled);
        }
    }
}
