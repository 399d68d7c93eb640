/*
 * Shows a protection alert whose text is taken from StrProtectMsg when the form loads; the label
 * is moved up and the form grows taller if needed to fit it. The OK button only closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BTS.Manual.PIEF
{
    public partial class ProtectTip : Form
    {
        public string StrProtectMsg
        {
            get { return _strProtectMsg; }

            set
            {
                _strProtectMsg = value;
            }
        }
        public string _strProtectMsg = string.Empty;

        public ProtectTip()
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
        }

        private void ProtectTip_Load(object sender, EventArgs e)
        {
            this.SetLocation();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void SetLocation()
        {
            this.label1.Location = new System.Drawing.Point(25, 30);

            this.label1.Text = this._strProtectMsg;

            // Leaves 100 pixels below the label for the button. For example, a label at Y 30 with
            // height 19 gives 149, below the designer height, so the form only grows for
            // multi-line messages and never shrinks.
            var tmp = label1.Location.Y + label1.Size.Height + 100;
            if (tmp > this.Height)
            {
                this.Height = tmp;
            }
        }
    }
}
