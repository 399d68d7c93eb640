/*
 * Shows a fixed-size modal box with one label holding the program's assembly version and build
 * date, and an OK button that closes it with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Common;
using Common.Resource;

namespace BTS
{
    /// <summary>
    /// The client's about window: its software version (assembly version and build date).
    /// </summary>
    public class AboutWnd : Form
    {
        private readonly Label lblVersion = new Label();
        private readonly Button btnOK = new Button();

        public AboutWnd()
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
        }

        /// <summary>
        /// "version_builddate", as the window shows it.
        /// </summary>
        private static string VersionText()
        {
            System.Version ver = Assembly.GetExecutingAssembly().GetName().Version;
            return string.Format("{0}_{1}", ver, AutoVersion.BUILD_DATA.Replace(".", ""));
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            lblVersion.AutoSize = true;
            lblVersion.Location = new Point(24, 28);
            lblVersion.Text = Resource.SoftwareVersion + ": " + VersionText();
            btnOK.Location = new Point(180, 70);
            btnOK.Size = new Size(85, 28);
            btnOK.Text = Resource.ok;
            btnOK.DialogResult = DialogResult.OK;
            AcceptButton = btnOK;
            ClientSize = new Size(290, 115);
            Controls.Add(lblVersion);
            Controls.Add(btnOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Resource.SoftwareVersion;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
