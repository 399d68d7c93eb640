/*
 * Hosts a borderless form that is not top-level, so it can sit inside another container, and keeps
 * its background in step with the deep background colour of the SkinControl singleton. The colour
 * is applied once at construction and again on each skin update event, until disposal detaches the
 * handler.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NWControl
{
    public class NwFormNone : Form
    {
        public NwFormNone()
        {
            InitializeComponent();
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
            UpdateColor();
            // Without this subscription the colour would stay fixed at its construction value.
            SkinControl.GetInstance().actUpdateEvent += UpdateColor;
        }

        private void UpdateColor()
        {
            BackColor = SkinControl.GetInstance().background_Deep;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (var g = CreateGraphics())
            {
                // Clears an off-screen buffer the size of the client area to BackColor and then
                // renders it to the form in one step.
                using (var space = BufferedGraphicsManager.Current.Allocate(g, ClientRectangle))
                {
                    using (var g1 = space.Graphics)
                    {
                        g1.Clear(BackColor);
                        space.Render(g);
                    }
                }
            }
        }

        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Detaching here stops the long-lived singleton from keeping a reference to a
                // disposed form.
                SkinControl.GetInstance().actUpdateEvent -= UpdateColor;
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // NwFormNone
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new System.Drawing.Size(284, 261);
            FormBorderStyle = FormBorderStyle.None;
            Name = "NwFormNone";
            Text = "NwFormNone";
            ResumeLayout(false);
        }
    }
}
