/*
 * Label whose ForeColor follows the skin's fontColor, passed through GetEnabledColor with the
 * current Enabled state. The color is refreshed when the handle is created, on each skin update
 * and on each Enabled change, and the skin handler is removed on dispose.
 */
using System.Windows.Forms;

namespace NWControl
{
	/// <summary>
	/// 自制标签
	/// </summary>
	public class NwLabel : Label
	{
		public NwLabel()
		{
			SkinControl.GetInstance().actUpdateEvent += UpdateConfig;
			this.EnabledChanged += delegate { UpdateConfig(); };
		}

		private void UpdateConfig()
		{
			this.ForeColor = SkinControl.GetEnabledColor(SkinControl.GetInstance().fontColor, this.Enabled);
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			UpdateConfig();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				SkinControl.GetInstance().actUpdateEvent -= UpdateConfig;
			}
			base.Dispose(disposing);
		}

	}
}
