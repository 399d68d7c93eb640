using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Common;
using Common.Resource;

namespace UpdateForm
{
    /// <summary>
    /// The update window of the client: what the update server offers for the client and for the
    /// local BtsServer, and the button that hands the update to Updater\BTSUpdater.exe.
    /// </summary>
    public class UpdateInfoForm : Form
    {
        private readonly Label lblClient = new Label();
        private readonly Label lblClientMsg = new Label();
        private readonly Label lblServer = new Label();
        private readonly Label lblServerMsg = new Label();
        private readonly Button btnUpdate = new Button();
        private readonly Button btnClose = new Button();

        private string _svrName = string.Empty;
        private VersionInfoModel _newServer;
        private VersionInfoModel _newClient;

        /// <summary>
        /// The updater the update button starts.
        /// </summary>
        public static readonly string UpdaterExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Updater", "BTSUpdater.exe");

        /// <summary>
        /// The window opened by hand before the check has answered: nothing to update yet.
        /// </summary>
        public UpdateInfoForm()
        {
            InitializeComponent();
            InitVersionInfo(string.Empty, null, string.Empty, null, string.Empty);
        }

        public UpdateInfoForm(string svrName, VersionInfoModel newServer, string svrMsg, VersionInfoModel newClient, string clientMsg)
        {
            InitializeComponent();
            InitVersionInfo(svrName, newServer, svrMsg, newClient, clientMsg);
        }

        /// <summary>
        /// Shows the outcome of a version check: the client's and the server's message, and the new
        /// versions (null: none). The update button is on while either has a new version.
        /// </summary>
        public void InitVersionInfo(string svrName, VersionInfoModel newServer, string svrMsg, VersionInfoModel newClient, string clientMsg)
        {
            _svrName = svrName ?? string.Empty;
            _newServer = newServer;
            _newClient = newClient;
            lblClientMsg.Text = clientMsg ?? string.Empty;
            lblServerMsg.Text = svrMsg ?? string.Empty;
            lblServer.Visible = lblServerMsg.Visible = !string.IsNullOrEmpty(_svrName);
            btnUpdate.Enabled = HasUpdate;
        }

        /// <summary>
        /// Whether the check found a new client or server version.
        /// </summary>
        private bool HasUpdate
        {
            get { return _newClient != null || _newServer != null; }
        }

        /// <summary>
        /// The updater's five arguments: the client's version type (empty when only the server has
        /// a new version), the client's build date, the update server, this program and the
        /// BtsServer service name.
        /// </summary>
        private string[] UpdaterArgs()
        {
            Common.SysSet.UpdateConfig config = Common.SysSet.UpdateConfig.Instance;
            return new string[]
            {
                _newClient != null ? (_newClient.Type ?? string.Empty) : string.Empty,
                BTS.AutoVersion.BUILD_DATA,
                string.Format("{0}:{1}", config.ServerIp, config.Port),
                Application.ExecutablePath,
                _newServer != null ? _svrName : string.Empty,
            };
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                if (!File.Exists(UpdaterExe))
                {
                    MessageBox.Show(UpdaterExe, Resource.checkUpdateFailed);
                    return;
                }
                ProcessStartInfo info = new ProcessStartInfo(UpdaterExe);
                info.Arguments = string.Join(" ", Array.ConvertAll(UpdaterArgs(), a => "\"" + a + "\""));
                info.WorkingDirectory = Path.GetDirectoryName(UpdaterExe);
                Process.Start(info);
                Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr("UpdateInfoForm " + ex.ToString());
                MessageBox.Show(ex.Message, Resource.checkUpdateFailed);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            lblClient.AutoSize = true;
            lblClient.Location = new Point(20, 20);
            lblClient.Text = Resource.ClientVersion;
            lblClientMsg.AutoSize = true;
            lblClientMsg.Location = new Point(40, 45);
            lblServer.AutoSize = true;
            lblServer.Location = new Point(20, 80);
            lblServer.Text = Resource.ServerVersion;
            lblServerMsg.AutoSize = true;
            lblServerMsg.Location = new Point(40, 105);
            btnUpdate.Location = new Point(200, 150);
            btnUpdate.Size = new Size(90, 28);
            btnUpdate.Text = Resource.Update;
            btnUpdate.Click += btnUpdate_Click;
            btnClose.Location = new Point(300, 150);
            btnClose.Size = new Size(90, 28);
            btnClose.Text = Resource.close;
            btnClose.Click += btnClose_Click;
            ClientSize = new Size(420, 195);
            Controls.Add(lblClient);
            Controls.Add(lblClientMsg);
            Controls.Add(lblServer);
            Controls.Add(lblServerMsg);
            Controls.Add(btnUpdate);
            Controls.Add(btnClose);
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            Text = Resource.checkVersion;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
