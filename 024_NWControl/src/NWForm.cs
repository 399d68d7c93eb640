/*
 * Borderless form with its own title bar: a panel that holds an icon, a title label and minimize,
 * maximize and close buttons, plus a context menu on the panel, label and icon that offers the
 * same three actions. Colors, icon and menu images are taken from the SkinControl singleton on
 * Load and again each time its actUpdateEvent fires. Dragging and double-click behaviour go
 * through MoveForm, MaxForm and MinForm, which are inherited from FormPack. The Text setter also
 * writes to lblTitle, so it only works once InitializeComponent has created the label.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NWControl.FontGra;

namespace NWControl
{
	/// <summary>
	/// 自定义窗体
	/// </summary>
	public class NwForm : FormPack
	{
		#region 控件

		private NwLabel lblTitle;
		private PictureBox pbIco;
		private NwFromButton btnMin;
		private NwFromButton btnMax;
		private NwFromButton btnClose;
		protected Panel pnlTitle;
		private NwContextMenuStrip MenuStripClickManagement;
		private IContainer components;
		private NwToolStripMenuItem ToolStripMin;
		private NwToolStripMenuItem ToolStripMax;
		private NwToolStripSeparator nwToolStripSeparator1;
		private NwToolStripMenuItem ToolStripClose;

		#endregion

		#region 设计器属性

		/// <summary>
		/// 顶部图标，为空时使用窗体图标
		/// </summary>
		public Image ImageIco;

		/// <summary>
		/// ico是否是正方形，如果不是，则调整文字位置
		/// </summary>
		[Category("自定义")]
		[Description("ico是否是正方形")]
		public bool IsIcoSquare { get { return _bIcoSquare; } set { _bIcoSquare = value; } }

		//对象
		protected bool _bIcoSquare { get; set; } = true;

		/// <summary>
		/// 获取或设置与控件关联的文本。
		/// </summary>
		public new string Text
		{
			get { return base.Text; }
			set { base.Text = value; lblTitle.Text = value; }
		}

		#endregion

		/// <summary>
		/// InitializeComponent runs first because the handlers and properties set below refer to
		/// controls it creates.
		/// </summary>
		public NwForm()
		{
			InitializeComponent();

			//皮肤修改
			SkinControl.GetInstance().actUpdateEvent += UpdateColor;
			// The singleton's event holds a delegate to this form, so the handler is removed on
			// dispose to stop skin updates from reaching a disposed form.
			Disposed += (s, e) => SkinControl.GetInstance().actUpdateEvent -= UpdateColor;
			//窗口是否启用阴影
			IsOpenShadow = true;
			IsWindowsStretch = true;
			//无边框
			FormBorderStyle = FormBorderStyle.None;

			//菜单 按键 操作
			MenuStripClickManagement.KeyDown += MenuStripClickManagement_KeyDown;
		}

		private void NwForm_Load(object sender, EventArgs e)
		{
			UpdateColor();
		}

		/// <summary>
		/// The icon falls back to the form's Icon when ImageIco is null. A square icon gets a 28x28
		/// box and the title starts at x=37 (3 + 28 + 6 gap). Otherwise the box is 86x28 and the
		/// title moves to x=95 (3 + 86 + 6).
		/// </summary>
		private void UpdateColor()
		{
			// The title panel has no BackColor of its own here, so it follows this value as a
			// WinForms ambient property. The buttons, icon and label below copy the panel's color.
			this.BackColor = SkinControl.GetInstance().background_Deep;
			//顶部图片
			if (ImageIco == null) { pbIco.Image = Image.FromHbitmap(this.Icon.ToBitmap().GetHbitmap()); }
			else { pbIco.Image = ImageIco; }
			//3个按钮颜色
			btnMin.BackColor = pnlTitle.BackColor;
			btnMax.BackColor = pnlTitle.BackColor;
			btnClose.BackColor = pnlTitle.BackColor;
			pbIco.BackColor = pnlTitle.BackColor;
			lblTitle.BackColor = pnlTitle.BackColor;
			//图标区域 
			if (_bIcoSquare)
			{
				//图标区域大小
				this.pbIco.Size = new System.Drawing.Size(28, 28);
				//文字区域
				this.lblTitle.Location = new System.Drawing.Point(37, 3);
			}
			else
			{
				//图标区域大小
				this.pbIco.Size = new System.Drawing.Size(86, 28);
				//文字区域
				this.lblTitle.Location = new System.Drawing.Point(95, 3);
			}

			//菜单图片
			ToolStripMin.Image = FontImages.GetImage(FontIcons.Minimize, 8f, 32, SkinControl.GetInstance().fontColor);
			ToolStripMax.Image = FontImages.GetImage(FontIcons.Enlarge, 8f, 32, SkinControl.GetInstance().fontColor);
			ToolStripClose.Image = FontImages.GetImage(FontIcons.ShutDown, 8f, 32, SkinControl.GetInstance().fontColor);
		}

		#region 设计器代码

		/// <summary>
		/// The panel, label and icon share MenuStripClickManagement as their context menu. The
		/// panel and label share the drag handler, and the icon has its own handler. Both menu
		/// items and buttons route to the same Min/Max/Close handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.pnlTitle = new Panel();
			this.MenuStripClickManagement = new NwContextMenuStrip(this.components);
			this.ToolStripMin = new NwToolStripMenuItem();
			this.ToolStripMax = new NwToolStripMenuItem();
			this.nwToolStripSeparator1 = new NwToolStripSeparator();
			this.ToolStripClose = new NwToolStripMenuItem();
			this.btnMin = new NwFromButton();
			this.btnMax = new NwFromButton();
			this.btnClose = new NwFromButton();
			this.lblTitle = new NwLabel();
			this.pbIco = new PictureBox();
			this.pnlTitle.SuspendLayout();
			this.MenuStripClickManagement.SuspendLayout();
			((ISupportInitialize)(this.pbIco)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlTitle
			// 
			this.pnlTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pnlTitle.ContextMenuStrip = this.MenuStripClickManagement;
			this.pnlTitle.Controls.Add(this.btnMin);
			this.pnlTitle.Controls.Add(this.btnMax);
			this.pnlTitle.Controls.Add(this.btnClose);
			this.pnlTitle.Controls.Add(this.lblTitle);
			this.pnlTitle.Controls.Add(this.pbIco);
			this.pnlTitle.Location = new Point(1, 1);
			this.pnlTitle.Name = "pnlTitle";
			this.pnlTitle.Size = new Size(535, 34);
			this.pnlTitle.TabIndex = 0;
			this.pnlTitle.MouseDown += new MouseEventHandler(this.MoveForm_MouseDown);
			// 
			// MenuStripClickManagement
			// 
			this.MenuStripClickManagement.BackColor = SystemColors.Control;
			this.MenuStripClickManagement.ForeColor = SystemColors.ControlText;
			this.MenuStripClickManagement.Items.AddRange(new ToolStripItem[] {
				this.ToolStripMin,
				this.ToolStripMax,
				this.nwToolStripSeparator1,
				this.ToolStripClose});
			this.MenuStripClickManagement.Name = "nwContextMenuStrip1";
			this.MenuStripClickManagement.Size = new Size(182, 76);
			// 
			// ToolStripMin
			// 
			this.ToolStripMin.BackColor = Color.FromArgb(74, 83, 96);
			this.ToolStripMin.Font = new Font("微软雅黑", 9F);
			this.ToolStripMin.ForeColor = Color.FromArgb(255, 255, 255);
			this.ToolStripMin.Name = "ToolStripMin";
			this.ToolStripMin.SelectColor = Color.FromArgb(248, 181, 0);
			this.ToolStripMin.Size = new Size(181, 22);
			this.ToolStripMin.Text = "最小化(N)";
			this.ToolStripMin.Click += new EventHandler(this.MinForm_Click);
			// 
			// ToolStripMax
			// 
			this.ToolStripMax.BackColor = Color.FromArgb(74, 83, 96);
			this.ToolStripMax.Font = new Font("微软雅黑", 9F);
			this.ToolStripMax.ForeColor = Color.FromArgb(255, 255, 255);
			this.ToolStripMax.Name = "ToolStripMax";
			this.ToolStripMax.SelectColor = Color.FromArgb(248, 181, 0);
			this.ToolStripMax.Size = new Size(181, 22);
			this.ToolStripMax.Text = "最大化(X)";
			this.ToolStripMax.Click += new EventHandler(this.MaxForm_Click);
			// 
			// nwToolStripSeparator1
			// 
			this.nwToolStripSeparator1.BackColor = Color.FromArgb(74, 83, 96);
			this.nwToolStripSeparator1.ForeColor = Color.FromArgb(255, 255, 255);
			this.nwToolStripSeparator1.Name = "nwToolStripSeparator1";
			this.nwToolStripSeparator1.Size = new Size(178, 6);
			// 
			// ToolStripClose
			// 
			this.ToolStripClose.BackColor = Color.FromArgb(74, 83, 96);
			this.ToolStripClose.Font = new Font("微软雅黑", 9F);
			this.ToolStripClose.ForeColor = Color.FromArgb(255, 255, 255);
			this.ToolStripClose.Name = "ToolStripClose";
			this.ToolStripClose.SelectColor = Color.FromArgb(248, 181, 0);
			this.ToolStripClose.Size = new Size(181, 22);
			this.ToolStripClose.Text = "关闭(C)       Alt+F4";
			this.ToolStripClose.Click += new EventHandler(this.Close_Click);
			// 
			// btnMin
			// 
			this.btnMin.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnMin.BackColor = Color.Maroon;
			this.btnMin.Font = new Font("微软雅黑", 9F);
			this.btnMin.fontIcons = FontIcons.Minimize;
			this.btnMin.ForeColor = Color.FromArgb(255, 255, 255);
			this.btnMin.IsCloseBtn = false;
			this.btnMin.Location = new Point(438, 2);
			this.btnMin.Name = "btnMin";
			this.btnMin.Size = new Size(29, 29);
			this.btnMin.TabIndex = 7;
			this.btnMin.Text = "小";
			this.btnMin.UseVisualStyleBackColor = false;
			this.btnMin.Click += new EventHandler(this.MinForm_Click);
			// 
			// btnMax
			// 
			this.btnMax.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnMax.BackColor = Color.Maroon;
			this.btnMax.Font = new Font("微软雅黑", 9F);
			this.btnMax.fontIcons = FontIcons.Enlarge;
			this.btnMax.ForeColor = Color.FromArgb(255, 255, 255);
			this.btnMax.IsCloseBtn = false;
			this.btnMax.Location = new Point(471, 2);
			this.btnMax.Name = "btnMax";
			this.btnMax.Size = new Size(29, 29);
			this.btnMax.TabIndex = 6;
			this.btnMax.Text = "大";
			this.btnMax.UseVisualStyleBackColor = false;
			this.btnMax.Click += new EventHandler(this.MaxForm_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnClose.BackColor = Color.Maroon;
			this.btnClose.Font = new Font("微软雅黑", 9F);
			this.btnClose.fontIcons = FontIcons.ShutDown;
			this.btnClose.ForeColor = Color.White;
			this.btnClose.IsCloseBtn = true;
			this.btnClose.Location = new Point(504, 2);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(29, 29);
			this.btnClose.TabIndex = 5;
			this.btnClose.Text = "x";
			this.btnClose.UseVisualStyleBackColor = false;
			this.btnClose.Click += new EventHandler(this.Close_Click);
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = Color.Coral;
			this.lblTitle.ContextMenuStrip = this.MenuStripClickManagement;
			this.lblTitle.Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
			this.lblTitle.ForeColor = Color.FromArgb(255, 255, 255);
			this.lblTitle.Location = new Point(95, 3);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new Size(340, 28);
			this.lblTitle.TabIndex = 4;
			this.lblTitle.Text = "nwLabel1";
			this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
			this.lblTitle.MouseDown += new MouseEventHandler(this.MoveForm_MouseDown);
			// 
			// pbIco
			// 
			this.pbIco.BackColor = SystemColors.ActiveCaption;
			this.pbIco.ContextMenuStrip = this.MenuStripClickManagement;
			this.pbIco.Location = new Point(3, 3);
			this.pbIco.Name = "pbIco";
			this.pbIco.Size = new Size(86, 28);
			this.pbIco.SizeMode = PictureBoxSizeMode.Zoom;
			this.pbIco.TabIndex = 3;
			this.pbIco.TabStop = false;
			this.pbIco.MouseDown += new MouseEventHandler(this.pbIcoMoveForm_MouseDown);
			// 
			// NwForm
			// 
			this.ClientSize = new Size(537, 261);
			this.Controls.Add(this.pnlTitle);
			this.FormBorderStyle = FormBorderStyle.None;
			this.Name = "NwForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Load += new EventHandler(this.NwForm_Load);
			this.KeyDown += new KeyEventHandler(this.NwForm_KeyDown);
			this.pnlTitle.ResumeLayout(false);
			this.MenuStripClickManagement.ResumeLayout(false);
			((ISupportInitialize)(this.pbIco)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		#region 事件
		//关闭
		private void Close_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void MinForm_Click(object sender, EventArgs e)
		{
			MinForm();
		}

		/// <summary>
		/// Shared by pnlTitle and lblTitle. A second click (Clicks &gt; 1) maximizes instead of
		/// starting a drag, and the return keeps MoveForm from running as well.
		/// </summary>
		private void MoveForm_MouseDown(object sender, MouseEventArgs e)
		{
			//双击最大化
			if (e.Clicks > 1)
			{
				MaxForm();
				return;
			}
			MoveForm();
		}

		/// <summary>
		/// Double-clicking the icon closes the form. A single press drags it like the title bar
		/// does.
		/// </summary>
		private void pbIcoMoveForm_MouseDown(object sender, MouseEventArgs e)
		{
			//双击关闭
			if (e.Clicks > 1)
			{
				Close();
				return;
			}
			MoveForm();
		}

		private void MaxForm_Click(object sender, System.EventArgs e)
		{
			MaxForm();
		}

		/// <summary>
		/// The keys match the mnemonics in the menu texts. The menu is hidden explicitly after N or
		/// X, while C closes the whole form.
		/// </summary>
		private void MenuStripClickManagement_KeyDown(object sender, KeyEventArgs e)
		{
			//N
			if (e.KeyCode == Keys.N)
			{
				MinForm();
				MenuStripClickManagement.Hide();
				return;
			}
			//X
			else if (e.KeyCode == Keys.X)
			{
				MaxForm();
				MenuStripClickManagement.Hide();
				return;
			}
			else if (e.KeyCode == Keys.C)
			{
				Close();
				return;
			}
		}

		#endregion

		#region 快捷键

		private void NwForm_KeyDown(object sender, KeyEventArgs e)
		{
			//Alt+F4
			if (e.KeyCode == Keys.F4 && e.Alt)
			{
				Close();
			}
		}
		#endregion
	}
}
