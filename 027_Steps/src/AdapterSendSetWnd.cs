/*
 * Shows the keys of a client dictionary as a server list on the left and the default PLC
 * connections in a grid, one row per entry with IP, port and device address. The caller sets
 * ListDefaultPlcComm and, optionally, AllPlc, DicClient and EnableEdit. On OK the grid's cells are
 * written back into the same AdapterPlcComm objects by row position, and the list is handed to
 * AllPlc.SetAdapterPlcComm. Cancel writes nothing back.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common;
using Common.ExternalAdapter;

namespace Steps
{
    /// <summary>
    /// The send settings the adapter editor asks before it closes with OK: the adapter to send
    /// (a clone), the known servers and each PLC's default connection (IP, port, device address),
    /// which may be edited here and are taken into the adapter on OK.
    /// </summary>
    public class AdapterSendSetWnd : Form
    {
        private readonly DataGridView dataGridViewComm = new DataGridView();
        private readonly ListBox listBoxSvr = new ListBox();
        private List<AdapterPlcComm> _listDefaultPlcComm = new List<AdapterPlcComm>();

        public AdapterSendSetWnd()
        {
            Text = Common.Resource.Resource.ExternalAdapter;
            ClientSize = new Size(460, 320);
            StartPosition = FormStartPosition.CenterParent;
            dataGridViewComm.Dock = DockStyle.Fill;
            dataGridViewComm.AllowUserToAddRows = false;
            dataGridViewComm.AllowUserToDeleteRows = false;
            dataGridViewComm.Columns.Add("colIp", "IP");
            dataGridViewComm.Columns.Add("colPort", Common.Resource.Resource.Port);
            dataGridViewComm.Columns.Add("colDevAddr", Common.Resource.Resource.ExtDevAddr);
            listBoxSvr.Dock = DockStyle.Left;
            listBoxSvr.Width = 140;
            // RightToLeft flow puts Cancel, added first, at the far right, with OK to its left.
            FlowLayoutPanel panelBtn = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button btnCancel = new Button { Text = Common.Resource.Resource.cancel, DialogResult = DialogResult.Cancel };
            // OK carries DialogResult.OK, so the form closes after the Click handler OnOK has
            // copied the edits back.
            Button btnOK = new Button { Text = Common.Resource.Resource.ok, DialogResult = DialogResult.OK };
            btnOK.Click += (s, e) => OnOK();
            panelBtn.Controls.Add(btnCancel);
            panelBtn.Controls.Add(btnOK);
            // Docked controls are laid out from the last added to the first: the bottom panel and
            // the left list take their space first, and the grid, added first, fills what remains.
            Controls.Add(dataGridViewComm);
            Controls.Add(listBoxSvr);
            Controls.Add(panelBtn);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        public AdapterInfo AllPlc { get; set; }

        public bool EnableEdit
        {
            get { return !dataGridViewComm.ReadOnly; }
            // Only the grid is locked; OK stays enabled, so OK in view-only mode writes the
            // unchanged cell values back.
            set { dataGridViewComm.ReadOnly = !value; }
        }

        public Dictionary<string, Network.Client> DicClient
        {
            // Write-only; only the dictionary's keys are shown, and the clients themselves are not
            // kept.
            set
            {
                listBoxSvr.Items.Clear();
                if (value != null)
                {
                    foreach (string ip in value.Keys)
                    {
                        listBoxSvr.Items.Add(ip);
                    }
                }
            }
        }

        public List<AdapterPlcComm> ListDefaultPlcComm
        {
            get { return _listDefaultPlcComm; }
            set
            {
                // Keeps the caller's list itself, so OnOK edits the caller's AdapterPlcComm
                // objects in place. Null becomes an empty list and an empty grid.
                _listDefaultPlcComm = value ?? new List<AdapterPlcComm>();
                dataGridViewComm.Rows.Clear();
                foreach (AdapterPlcComm comm in _listDefaultPlcComm)
                {
                    dataGridViewComm.Rows.Add(comm.Ip, comm.Port, comm.DevAddr);
                }
            }
        }

        private void OnOK()
        {
            // Rows and list entries are matched by position; users cannot add or delete rows, so
            // the two counts stay equal. Empty cells become empty strings, and Port is stored as
            // text without parsing.
            for (int i = 0; i < _listDefaultPlcComm.Count && i < dataGridViewComm.Rows.Count; i++)
            {
                DataGridViewRow row = dataGridViewComm.Rows[i];
                _listDefaultPlcComm[i].Ip = (row.Cells[0].Value ?? "").ToString();
                _listDefaultPlcComm[i].Port = (row.Cells[1].Value ?? "").ToString();
                _listDefaultPlcComm[i].DevAddr = (row.Cells[2].Value ?? "").ToString();
            }
            // Without AllPlc, the edits reach only the list objects.
            if (AllPlc != null)
            {
                AllPlc.SetAdapterPlcComm(_listDefaultPlcComm);
            }
        }
    }
}
