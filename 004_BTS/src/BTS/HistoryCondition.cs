using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Network;
using r = Common.Resource.Resource;

namespace BTS
{
    /// <summary>
    /// The condition pane of the history view (MainFrame.InitHisWnd docks it beside the results):
    /// device type, device/unit/channel, SN, creator, remark, barcode, how many rows at most, the
    /// start-time range and, in union mode, the server ("allip" for all of them). Query hands the
    /// conditions to the result window (HistoryResult.Query), which reads them from here.
    /// </summary>
    public class HistoryCondition : Form
    {
        /// <summary>The server item that stands for every server of the list.</summary>
        public const string AllIP = "allip";

        private readonly Label lblSvrIP = new Label();
        private readonly ComboBox comboBoxSvrIP = new ComboBox();
        private readonly Label lblDevID = new Label();
        private readonly TextBox txtDevID = new TextBox();
        private readonly Label lblUnitID = new Label();
        private readonly TextBox txtUnitID = new TextBox();
        private readonly Label lblChlID = new Label();
        private readonly TextBox txtChlID = new TextBox();
        private readonly Label lblSN = new Label();
        private readonly TextBox txtSN = new TextBox();
        private readonly Label lblCreator = new Label();
        private readonly TextBox txtCreator = new TextBox();
        private readonly Label lblRemark = new Label();
        private readonly TextBox txtRemark = new TextBox();
        private readonly Label lblBarcode = new Label();
        private readonly TextBox txtBarcode = new TextBox();
        private readonly Label lblLimitCount = new Label();
        private readonly TextBox txtLimitCount = new TextBox();
        private readonly Label lblStartTime = new Label();
        private readonly DateTimePicker dateTimeStart = new DateTimePicker();
        private readonly Label lblEndTime = new Label();
        private readonly DateTimePicker dateTimeEnd = new DateTimePicker();
        private readonly Button btnQuery = new Button();

        private List<string> _sreverIPlist = new List<string>();

        public HistoryCondition()
        {
            FormBorderStyle = FormBorderStyle.None;
            AutoScroll = true;
            comboBoxSvrIP.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (DateTimePicker picker in new[] { dateTimeStart, dateTimeEnd })
            {
                picker.Format = DateTimePickerFormat.Custom;
                picker.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            }
            // By default the last week is searched.
            dateTimeEnd.Value = DateTime.Now.Date.AddDays(1);
            dateTimeStart.Value = DateTime.Now.Date.AddDays(-7);

            Control[,] rows =
            {
                { lblSvrIP, comboBoxSvrIP },
                { lblDevID, txtDevID },
                { lblUnitID, txtUnitID },
                { lblChlID, txtChlID },
                { lblSN, txtSN },
                { lblCreator, txtCreator },
                { lblRemark, txtRemark },
                { lblBarcode, txtBarcode },
                { lblLimitCount, txtLimitCount },
                { lblStartTime, dateTimeStart },
                { lblEndTime, dateTimeEnd },
            };
            int y = 8;
            for (int i = 0; i < rows.GetLength(0); i++)
            {
                rows[i, 0].SetBounds(8, y + 3, 80, 20);
                rows[i, 1].SetBounds(92, y, 150, 22);
                Controls.Add(rows[i, 0]);
                Controls.Add(rows[i, 1]);
                y += 28;
            }
            btnQuery.SetBounds(92, y + 4, 90, 26);
            btnQuery.Click += btnQuery_Click;
            Controls.Add(btnQuery);
            lblSvrIP.Visible = comboBoxSvrIP.Visible = false;
            RefreshLanguage();
        }

        /// <summary>The result window the query goes to.</summary>
        public HistoryResult ResultWnd { get; set; }

        /// <summary>The connection of the server the history is read from.</summary>
        public Client Client { get; private set; }

        /// <summary>The device type of the node selected in the tree (DevType.type as a byte).</summary>
        public byte DeviceType { get; private set; }

        public string DevID { get { return txtDevID.Text.Trim(); } }

        public string UnitID { get { return txtUnitID.Text.Trim(); } }

        public string ChlID { get { return txtChlID.Text.Trim(); } }

        public string SN { get { return txtSN.Text.Trim(); } }

        public string Creator { get { return txtCreator.Text.Trim(); } }

        public string Remark { get { return txtRemark.Text.Trim(); } }

        public string Barcode { get { return txtBarcode.Text.Trim(); } }

        /// <summary>The most rows to fetch, as typed (the result window parses it).</summary>
        public string LimitCount { get { return txtLimitCount.Text.Trim(); } }

        public DateTime StartTime { get { return dateTimeStart.Value; } }

        public DateTime EndTime { get { return dateTimeEnd.Value; } }

        /// <summary>The server chosen in union mode, or AllIP for all of them.</summary>
        public string SreverIP { get { return comboBoxSvrIP.SelectedItem as string ?? string.Empty; } }

        /// <summary>The servers AllIP stands for.</summary>
        public List<string> SreverIPlist { get { return _sreverIPlist; } }

        /// <summary>
        /// Takes the connection and the device type of the tree's current node.
        /// </summary>
        public void Refresh(Client client, DevType.type devType)
        {
            Client = client;
            DeviceType = (byte)devType;
            Refresh();
        }

        /// <summary>
        /// Fills the server choice with the servers of the tree. Only the union start mode queries
        /// other servers than the current one, so only there the choice is shown.
        /// </summary>
        public void InitSeriplist(Dictionary<string, Client> dicClient, SystemSet.StartMode startMode)
        {
            _sreverIPlist = new List<string>(dicClient.Keys);
            comboBoxSvrIP.Items.Clear();
            comboBoxSvrIP.Items.Add(AllIP);
            foreach (string ip in _sreverIPlist)
            {
                comboBoxSvrIP.Items.Add(ip);
            }
            comboBoxSvrIP.SelectedIndex = 0;
            bool bUnion = startMode == SystemSet.StartMode.SYSTEM_START_MODE_UNION;
            lblSvrIP.Visible = comboBoxSvrIP.Visible = bUnion;
        }

        public void RefreshLanguage()
        {
            lblSvrIP.Text = r.svrIP;
            lblDevID.Text = r.devID;
            lblUnitID.Text = r.unitID;
            lblChlID.Text = r.chlID;
            lblSN.Text = "SN";
            lblCreator.Text = r.creator;
            lblRemark.Text = r.remark;
            lblBarcode.Text = r.barcode;
            lblLimitCount.Text = "Count";
            lblStartTime.Text = r.StartTime;
            lblEndTime.Text = r.endTime;
            btnQuery.Text = r.query;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            if (ResultWnd != null)
            {
                ResultWnd.Query();
            }
        }
    }
}
