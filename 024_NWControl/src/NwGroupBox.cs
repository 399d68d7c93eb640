/*
 * Group box that paints only a colored title strip with its caption centered, on a background
 * copied from its parent. Skin updates, Enabled changes and handle creation all reset the title
 * color, text color and font from SkinControl and repaint. Because of this, a value given to
 * titleColor lasts only until the next UpdateConfig.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NWControl
{
	/// <summary>
	/// 标题框
	/// </summary>
	public class NwGroupBox : GroupBox
	{
		#region 设计器类型

		/// <summary>
		/// 标题背景色
		/// </summary>
		[Category("自定义")]
		[Description("标题色")]
		public Color titleColor { get { return _titleColor; } set { _titleColor = value; } }

		/// <summary>
		/// 标题位置
		/// </summary>
		[Category("自定义")]
		[Description("标题位置")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public eTitlePosition titlePosition { get { return _titlePosition; } set { _titlePosition = value; } }
		//对象
		private eTitlePosition _titlePosition;
		#endregion

		private Color _titleColor = Color.Yellow;
		public NwGroupBox()
		{
			SkinControl.GetInstance().actUpdateEvent += UpdateConfig;
			this.EnabledChanged += delegate { UpdateConfig(); };
		}

		/// <summary>
		/// This overwrites any titleColor set by the designer or code with the skin's titleColor.
		/// </summary>
		private void UpdateConfig()
		{
			_titleColor = SkinControl.GetEnabledColor(SkinControl.GetInstance().titleColor, this.Enabled);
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

		/// <summary>
		/// Drawing goes to an off-screen buffer from CreateGraphics and is copied to the window at
		/// the end. base.OnPaint is not called, so no standard group box frame is drawn.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			using (Graphics g = CreateGraphics())
			using (BufferedGraphics m = BufferedGraphicsManager.Current.Allocate(g, ClientRectangle))
			using (Graphics buffGra = m.Graphics)
			{
				buffGra.Clear(this.Parent.BackColor);
				this.BackColor = this.Parent.BackColor;
				// By default the strip is 18 pixels tall and spans the full width.
				Rectangle tagRtangle = new Rectangle(0, 0, this.Size.Width, 18);

				//调整标题尺寸
				if (_titlePosition == eTitlePosition.Left)
				{
					// With Left position the strip fits the text. For example, a caption measured
					// at 50.7 wide truncates to 50 and gives a strip 54 wide.
					SizeF sizeF = buffGra.MeasureString(this.Text, this.Font);
					tagRtangle = new Rectangle(0, 0, (int)sizeF.Width + 4, 18);
				}

				//绘制背景
				using (Brush titleBrush = new SolidBrush(SkinControl.GetEnabledColor(_titleColor, this.Enabled)))
				{
					buffGra.FillRectangle(titleBrush, tagRtangle);
				}
				//绘制文字
				using (StringFormat format = new StringFormat())
				{
					format.Alignment = StringAlignment.Center;//中心对齐
					format.LineAlignment = StringAlignment.Center;//纵向对齐
					using (Brush brush = new SolidBrush(SkinControl.GetEnabledColor(this.ForeColor, this.Enabled)))
					{
						buffGra.DrawString(this.Text, this.Font, brush, tagRtangle, format);
					}

				}
				m.Render(g);
			}
		}

	}
}
