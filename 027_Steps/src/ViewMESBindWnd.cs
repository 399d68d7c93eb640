/*
 * Shows the MES binding rows of a set of channels in a read-only dialog, and stamps a binding with
 * a test id. On Load, the form reads all rows for the first listed channel's device, filters them
 * per channel and adds one grid row per channel that has a binding. RefreshLanguage rebuilds the
 * headers from SysSet's start mode, so CurrentClient, ListChls and SysSet must be set before the
 * form is shown. Both paths first check that the table exists and only log failures.
 */
extern alias mysqldata;

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Common;
using MySqlParameter = mysqldata::MySql.Data.MySqlClient.MySqlParameter;

namespace Steps
{
    /// <summary>
    /// The MES bindings of a device's channels (the server's quavilormesbindinfo table: lot,
    /// batch, cell, sample, the last uploaded cycle and step, and the test the binding was used
    /// by), opened from the device's right-click menu; OK lets the channel list read them again.
    /// WriteHistoryBindInfo records, when a test starts in a scan-bind mode, which test the
    /// channel's binding went to: a binding with a test is taken, and the start checks refuse it.
    /// Written from its callers (MainFrame.DsStatusTftp and MainFrame.PopedomPrtEvents).
    /// </summary>
    public class ViewMESBindWnd : Form
    {
        /// <summary>
        /// Concatenated into the SQL rather than bound, since a table name cannot be a
        /// MySqlParameter. It contains no underscore or percent sign, so the LIKE in
        /// BindTableExists matches only this exact name.
        /// </summary>
        private const string BindTable = "quavilormesbindinfo";

        private DataGridView dataGridViewBind;
        private Button buttonOK;

        public Network.Client CurrentClient { get; set; }

        public List<Channel> ListChls { get; set; } = new List<Channel>();

        public SystemSet SysSet { get; set; }

        public ViewMESBindWnd()
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            // The constructor calls this before SysSet can be set, so a null SysSet falls back to
            // the default start mode; Load calls it again once SysSet is set.
            SystemSet.StartMode mode = SysSet == null ? default(SystemSet.StartMode) : SysSet.StartModee;
            this.Text = Common.Resource.Resource.ViewMESBind;
            // Clearing first stops the second call from doubling the eight columns.
            dataGridViewBind.Columns.Clear();
            dataGridViewBind.Columns.Add("colChl", Common.Resource.Resource.chl);
            dataGridViewBind.Columns.Add("colLot", ListParam.Text(ListParam.type.quavilor_mes_mapping_lot, mode));
            dataGridViewBind.Columns.Add("colBatch", ListParam.Text(ListParam.type.quavilor_mes_batch_id, mode));
            dataGridViewBind.Columns.Add("colCell", ListParam.Text(ListParam.type.quavilor_mes_cell_id, mode));
            dataGridViewBind.Columns.Add("colSample", ListParam.Text(ListParam.type.quavilor_mes_sample_no, mode));
            dataGridViewBind.Columns.Add("colCycle", ListParam.Text(ListParam.type.quavilor_mes_last_cycle_no, mode));
            dataGridViewBind.Columns.Add("colStep", ListParam.Text(ListParam.type.quavilor_mes_last_step_no, mode));
            dataGridViewBind.Columns.Add("colStatus", ListParam.Text(ListParam.type.quavilor_mes_bind_status, mode));
            buttonOK.Text = Common.Resource.Resource.ok;
        }

        private void ViewMESBindWnd_Load(object sender, EventArgs e)
        {
            try
            {
                RefreshLanguage();
                foreach (MesBindInfo info in LoadBindInfo())
                {
                    // The channel text is the device, then the one-based unit and channel: DevID
                    // 3, UnitId 0, ChlId 5 gives "3-1-6". A blank status means the test id is
                    // zero.
                    dataGridViewBind.Rows.Add(
                        string.Format("{0}-{1}-{2}", info.DevID, info.UnitId + 1, info.ChlId + 1),
                        info.MESMappingLOT, info.MESBatchID, info.MesCellID, info.MesSamplNo,
                        info.MESLASTCYCLENO, info.MesLASTSTEPNO, info.testID > 0 ? info.testID.ToString() : string.Empty);
                }
            }
            catch (Exception ex)
            {
                // A failure part-way keeps the rows already added, and the dialog still opens.
                LogFile.LogErr("ViewMESBindWnd_Load:" + ex.ToString());
            }
        }

        /// <summary>
        /// The binding of each listed channel that has one, in list order.
        /// </summary>
        private List<MesBindInfo> LoadBindInfo()
        {
            List<MesBindInfo> list = new List<MesBindInfo>();
            // A missing client, an empty list or a server without the table gives an empty list
            // instead of an error.
            if (CurrentClient == null || ListChls == null || ListChls.Count == 0 || !BindTableExists(CurrentClient.SvrIP))
            {
                return list;
            }
            // Only the first channel's device keys the query, so the list is expected to hold
            // channels of one device; the rows below are then told apart by unit and channel ids
            // alone.
            Channel first = ListChls[0];
            DataSet ds = MySqlHelper.GetDataSet(CurrentClient.SvrIP,
                "SELECT * FROM " + BindTable + " WHERE dev_uid=@dev_uid",
                new MySqlParameter("@dev_uid", ValueValidate.MakeDevUid(first.DevType, (int)first.DevID)));
            if (ds == null || ds.Tables.Count == 0)
            {
                return list;
            }
            foreach (Channel chl in ListChls)
            {
                DataView dv = new DataView(ds.Tables[0]);
                // Unit 0, channel 5 gives the filter "unit_id=0 and chl_id=5". Only the first
                // matching row is read.
                dv.RowFilter = string.Format("unit_id={0} and chl_id={1}", chl.UnitID, chl.ChlID);
                if (dv.Count == 0)
                {
                    continue;
                }
                list.Add(new MesBindInfo()
                {
                    DevType = chl.DevType,
                    DevID = chl.DevID,
                    UnitId = chl.UnitID,
                    ChlId = chl.ChlID,
                    MESMappingLOT = Sql.ParseStr(dv, 0, "lot_id"),
                    MESBatchID = Sql.ParseStr(dv, 0, "batch_id"),
                    MesCellID = Sql.ParseStr(dv, 0, "cell_id"),
                    MesSamplNo = Sql.ParseStr(dv, 0, "sample_id"),
                    MESLASTCYCLENO = Sql.ParseStr(dv, 0, "last_upload_cycle_no"),
                    MesLASTSTEPNO = Sql.ParseStr(dv, 0, "last_upload_step_no"),
                    testID = Sql.ParseUInt32(dv, 0, "test_id"),
                });
            }
            return list;
        }

        private static bool BindTableExists(string svrIP)
        {
            // This check runs on every call, adding one query before each read or update.
            DataView dv = MySqlHelper.Execute(svrIP, "show tables like '" + BindTable + "'");
            return dv != null && dv.Count > 0;
        }

        /// <summary>
        /// Records the test a channel's MES binding went to (its test_id); a server without the
        /// binding table, or a channel without a binding, is left as it is.
        /// </summary>
        public static void WriteHistoryBindInfo(string svrIP, DevType.type devType, int devID, int unitID, int chlID, uint testID)
        {
            try
            {
                if (!BindTableExists(svrIP))
                {
                    return;
                }
                // An update that matches no row changes nothing; nothing here ever inserts a
                // binding.
                MySqlHelper.ExecuteNonQuery(svrIP,
                    "UPDATE " + BindTable + " SET test_id=@test_id WHERE dev_uid=@dev_uid AND unit_id=@unit_id AND chl_id=@chl_id",
                    new MySqlParameter("@test_id", testID),
                    new MySqlParameter("@dev_uid", ValueValidate.MakeDevUid(devType, devID)),
                    new MySqlParameter("@unit_id", unitID),
                    new MySqlParameter("@chl_id", chlID));
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so the caller carries on even if the stamp
                // fails.
                LogFile.LogErr("WriteHistoryBindInfo:" + ex.ToString());
            }
        }

        /// <summary>
        /// The grid gets no columns here; RefreshLanguage adds them. The OK button closes the
        /// dialog with DialogResult.OK, and Enter does the same through AcceptButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewBind = new System.Windows.Forms.DataGridView();
            this.buttonOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBind)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewBind
            // 
            this.dataGridViewBind.AllowUserToAddRows = false;
            this.dataGridViewBind.AllowUserToDeleteRows = false;
            this.dataGridViewBind.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBind.Location = new System.Drawing.Point(8, 8);
            this.dataGridViewBind.Name = "dataGridViewBind";
            this.dataGridViewBind.ReadOnly = true;
            this.dataGridViewBind.RowHeadersVisible = false;
            this.dataGridViewBind.Size = new System.Drawing.Size(764, 400);
            this.dataGridViewBind.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(692, 416);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(80, 26);
            this.buttonOK.TabIndex = 1;
            // 
            // ViewMESBindWnd
            // 
            this.AcceptButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(780, 450);
            this.Controls.Add(this.dataGridViewBind);
            this.Controls.Add(this.buttonOK);
            this.Name = "ViewMESBindWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.ViewMESBindWnd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBind)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
