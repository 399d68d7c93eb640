/*
 * Group box drawn as its caption followed by a horizontal rule, with styling from SkinControl.
 * Colors and font are refreshed on handle creation, skin updates and Enabled changes, and painting
 * goes through a buffer over the parent's background.
 */
using System.Windows.Forms;
using System.Drawing;

namespace NWControl
{
	/// <summary>
	/// 单行框
	/// </summary>
	public class NwGroupBoxSingleLine : GroupBox
	{
		public NwGroupBoxSingleLine()
		{
			SkinControl.GetInstance().actUpdateEvent += UpdateConfig;
			this.EnabledChanged += delegate { UpdateConfig(); };
		}

		private void UpdateConfig()
		{
			this.ForeColor = SkinControl.GetEnabledColor(SkinControl.GetInstance().fontColor, this.Enabled);
			this.Font = SkinControl.GetInstance().TextFont9;
			this.Invalidate();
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

		protected override void OnPaint(PaintEventArgs e)
		{
			using (Graphics g = this.CreateGraphics())
			using (BufferedGraphics m = BufferedGraphicsManager.Current.Allocate(g, this.ClientRectangle))
			using (Graphics buffGra = m.Graphics)
			{
				buffGra.Clear(this.Parent.BackColor);
				this.BackColor = this.Parent.BackColor;

				using (Pen p = new Pen(this.ForeColor, 1))
				{
					using (Brush brush = new SolidBrush(this.ForeColor))
					{
						buffGra.DrawString(this.Text, this.Font, brush, 0, 1);
					}
					using (Pen p1 = new Pen(SkinControl.GetEnabledColor(Color.White, this.Enabled), 1))
					{
						// The rule starts where the measured caption ends, runs at y=10 and stops
						// two pixels short of the right edge. An empty caption gives a line
						// starting at x=0.
						buffGra.DrawLine(p1, buffGra.MeasureString(this.Text, this.Font).Width, 10, this.Width - 2, 10);
					}
				}
				m.Render(g);
			}
		}

	}
}
