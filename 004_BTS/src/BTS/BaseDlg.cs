using System;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Network;

namespace BTS
{
    /// <summary>
    /// A modeless window on one channel of a device: the channel's values as the client holds
    /// them, refreshed each second while the window is open.
    /// </summary>
    public class BaseDlg : Form
    {
        private readonly PropertyGrid _grid = new PropertyGrid();
        private readonly Timer _timer = new Timer();

        protected Client _client;
        protected DevType.type _devType;
        protected int _devID;
        protected int _unitID;
        protected int _chlID;

        public BaseDlg()
        {
            _grid.Dock = DockStyle.Fill;
            _grid.HelpVisible = false;
            _grid.ToolbarVisible = false;
            Controls.Add(_grid);
            ClientSize = new Size(420, 560);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            _timer.Interval = 1000;
            _timer.Tick += (s, e) => RefreshChl();
            FormClosed += (s, e) => _timer.Stop();
        }

        /// <summary>
        /// Points the window at a channel; it stays on top of the others when bTopMost is set.
        /// </summary>
        protected void SetChl(Client client, DevType.type devType, int nDevID, int nUnitID, int nChlID, bool bTopMost)
        {
            _client = client;
            _devType = devType;
            _devID = nDevID;
            _unitID = nUnitID;
            _chlID = nChlID;
            TopMost = bTopMost;
            RefreshChl();
            _timer.Start();
        }

        /// <summary>
        /// The device, unit and channel the window shows, for its title.
        /// </summary>
        protected string ChlText()
        {
            return string.Format("{0}-{1}-{2}", _devID, _unitID, _chlID);
        }

        private void RefreshChl()
        {
            Channel chl = null;
            if (_client != null && _client.Connected)
            {
                chl = _client.LookForChl(_devType, _devID, _unitID, _chlID);
            }
            if (!ReferenceEquals(_grid.SelectedObject, chl))
            {
                _grid.SelectedObject = chl;
            }
            else if (chl != null)
            {
                _grid.Refresh();
            }
        }
    }
}
