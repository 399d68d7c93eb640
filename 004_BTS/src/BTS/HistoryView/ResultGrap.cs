/*
 * A 60x80 tile: a full-size flat button with a number label over it. Setting Subscript updates the
 * label and copies the control's background image onto the button. Clicking the button invokes
 * myEven_click with this control as sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BTS.HistoryView
{
    public class ResultGrap : UserControl
    {
        #region 变量

        /// <summary>
        /// Stays null until a caller assigns it; btnChl_Click checks for null first, so clicks with
        /// no handler do nothing.
        /// </summary>
        public MyDelegate myEven_click;

        private string subscript = "1";
        private Common.Channel chl = new Common.Channel();

        public delegate void MyDelegate(object sender, EventArgs e);

        #endregion

        #region 属性

        [CategoryAttribute("自定义属性"), DisplayName("序号")]
        public string Subscript
        {
            get { return subscript; }
            set
            {
                subscript = value;
                this.lblNum.Text = subscript;
                // The image is copied only here, so a BackgroundImage set after Subscript does not
                // reach the button.
                this.btnChl.BackgroundImage = this.BackgroundImage;
            }
        }

        /// <summary>
        /// Subscript对应的道
        /// </summary>
        public Common.Channel Chl
        {
            get { return chl; }
            set { chl = value; }
        }

        #endregion



        public ResultGrap()
        {
            InitializeComponent();
        }

        private void btnChl_Click(object sender, EventArgs e)
        {
            if (myEven_click != null)
            { myEven_click(this, e); }
        }

        private void btnChl_MouseMove(object sender, MouseEventArgs e)
        {
            //控制文字的背景颜色变成鼠标按下时的颜色
            this.lblNum.BackColor = btnChl.FlatAppearance.MouseDownBackColor;
        }

        private void btnChl_MouseLeave(object sender, EventArgs e)
        {
            this.lblNum.BackColor = btnChl.FlatAppearance.MouseOverBackColor;
        }

        #region 组件

        private IContainer components = null;
        private Label lblNum;
        private Button btnChl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// lblNum is added to Controls before btnChl, so it sits above the docked button in z-order
        /// and stays visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNum = new Label();
            this.btnChl = new Button();
            this.SuspendLayout();
            // 
            // lblNum
            // 
            this.lblNum.Anchor = AnchorStyles.Bottom;
            this.lblNum.AutoSize = true;
            this.lblNum.ImageAlign = ContentAlignment.BottomCenter;
            this.lblNum.Location = new Point(24, 65);
            this.lblNum.Name = "lblNum";
            this.lblNum.Size = new Size(11, 12);
            this.lblNum.TabIndex = 1;
            this.lblNum.Text = "1";
            this.lblNum.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnChl
            // 
            this.btnChl.BackColor = Color.White;
            this.btnChl.BackgroundImageLayout = ImageLayout.Zoom;
            this.btnChl.Dock = DockStyle.Fill;
            this.btnChl.FlatAppearance.BorderSize = 0;
            this.btnChl.FlatAppearance.MouseDownBackColor = SystemColors.ControlLight;
            this.btnChl.FlatStyle = FlatStyle.Flat;
            this.btnChl.Location = new Point(0, 0);
            this.btnChl.Name = "btnChl";
            this.btnChl.Size = new Size(60, 80);
            this.btnChl.TabIndex = 0;
            this.btnChl.UseVisualStyleBackColor = false;
            this.btnChl.Click += new EventHandler(this.btnChl_Click);
            this.btnChl.MouseLeave += new EventHandler(this.btnChl_MouseLeave);
            this.btnChl.MouseMove += new MouseEventHandler(this.btnChl_MouseMove);
            // 
            // ResultGrap
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.lblNum);
            this.Controls.Add(this.btnChl);
            this.Name = "ResultGrap";
            this.Size = new Size(60, 80);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
