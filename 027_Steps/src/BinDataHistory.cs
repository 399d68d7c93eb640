/*
 * Shows stored binary send records fetched from a MySQL server, filtered by device type, device
 * number, unit, channel and date range. Matching records are listed in a virtual-mode grid, and
 * the decoded contents of one record are shown in an embedded read-only BinDataEditItem.
 * QueryBinDataHistory builds one SQL string per calendar year and starts a background thread
 * running QueryBinDataLog. That thread executes the queries, parses the rows into BinDataLog
 * objects, then marshals back to the UI thread to replace listBinDataLog, resize the grid and
 * decode the first record. The grid reads cell values from listBinDataLog on demand, and clicking
 * a row decodes that record through DBCDecode.DecodeBinData.
 */
extern alias dbcnet;
using Common;
using Common.Resource;
using CommonCtrl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Steps
{
    public class BinDataHistory : Form
    {
        /// <summary>
        /// The embedded window receives this same dictionary instance in BinDataHistory_Load, so
        /// assigning a new dictionary after the form has loaded does not reach the window.
        /// </summary>
        public Dictionary<NetCommItem.Type, int> DicCount { get => _dicCount; set => _dicCount = value; }
        /// <summary>
        /// Only copied into txtSvrIP by RefreshControls; the query reads the text box, not this
        /// property.
        /// </summary>
        public string SvrIP { get => _svrIP; set => _svrIP = value; }
        public DevType.type DevType { get => _devType; set => _devType = value; }
        public UInt16 DevID { get => _devID; set => _devID = value; }
        public Byte UnitID { get => _unitID; set => _unitID = value; }
        public Int32 ChlID { get => _chlID; set => _chlID = value; }
        /// <summary>
        /// Date part of the From picker at 00:00:00, and EndTime is the To date at 23:59:59, so
        /// choosing the same day for both covers that whole day.
        /// </summary>
        public DateTime StartTime { get => new DateTime(dateTimePickerFrom.Value.Year, dateTimePickerFrom.Value.Month, dateTimePickerFrom.Value.Day, 0, 0, 0); }
        public DateTime EndTime { get => new DateTime(dateTimePickerTo.Value.Year, dateTimePickerTo.Value.Month, dateTimePickerTo.Value.Day, 23, 59, 59); }

        Dictionary<NetCommItem.Type, int> _dicCount = new Dictionary<NetCommItem.Type, int>();
        string _svrIP = "127.0.0.1";
        DevType.type _devType;
        UInt16 _devID;
        Byte _unitID;
        Int32 _chlID;

        /// <summary>
        /// At most one query thread runs at a time; while it is alive, QueryBinDataHistory starts
        /// no new one.
        /// </summary>
        Thread _queryThread;

        /// <summary>
        /// Backing store for the virtual grid, where grid row i shows item i; it is replaced only
        /// on the UI thread, inside Invoke or BeginInvoke.
        /// </summary>
        List<BinDataLog> listBinDataLog = new List<BinDataLog>();
        public BinDataHistory()
        {
            // RefreshLanguage must follow this call, because it sets texts on the controls created
            // here.
            InitializeComponent();

            Icon = ProgramImage.Icon;

            // Fills the device type combo before RefreshControls sets its Text, since a
            // DropDownList combo only accepts text that matches an existing item.
            Init();
            RefreshLanguage();
        }

        BinDataEditItem _wnd;
        private void BinDataHistory_Load(object sender, EventArgs e)
        {
            try
            {
                // The child window is created here and not in the constructor, so RefreshBinData
                // cannot be used before the form has loaded.
                _wnd = new BinDataEditItem();
                // A Form has to stop being top-level before it can be added to a panel's Controls
                // collection.
                _wnd.TopLevel = false;
                _wnd.ListCanDbc = new List<Common.DBC>();
                _wnd.ListRs485 = new List<Common.DBC>();
                _wnd.DicCount = _dicCount;
                _wnd.ShowType = BinDataWnd.ShowMode.Redisplay;
                _wnd.EnableEdit = false;
                panelBinData.Controls.Add(_wnd);
                _wnd.Show();
                _wnd.Dock = DockStyle.Fill;

                // The inputs are filled before the first query, because GetQuerySql reads the text
                // boxes and the combo and not the properties.
                RefreshControls();
                QueryBinDataHistory();
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        private void RefreshLanguage()
        {
            Text = Resource.BinarySendHistory;
            colIndex.HeaderText = Resource.index;
            colDevID.HeaderText = Resource.devID;
            colUnit.HeaderText = Resource.unitID;
            colChl.HeaderText = Resource.chlID;
            colTime.HeaderText = Resource.time;
            lblSvrIP.Text = Resource.svrIP;
            lblDevType.Text = Resource.devType;
            lblDevID.Text = Resource.devID;
            lblUnitID.Text = Resource.unitID;
            lblChlID.Text = Resource.chlID;
            btnQuery.Text = Resource.query;
            lblFrom.Text = Resource.from;
            lblTo.Text = Resource.to;
        }

        private void Init()
        {
            try
            {
                foreach (var item in Common.DevType.HisSearchDevType)
                {
                    // Items are stored as display text; GetQuerySql turns the selected text back
                    // into a type with TextToType.
                    comboBoxDevType.Items.Add(Common.DevType.Text(item));
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        private void RefreshControls()
        {
            txtSvrIP.Text = SvrIP;
            comboBoxDevType.Text = Common.DevType.Text(DevType);
            txtDevID.Text = DevID.ToString();
            txtUnitID.Text = UnitID.ToString();
            txtChlID.Text = ChlID.ToString();
        }

        /// <summary>
        /// VirtualMode is on, so the grid stores no values and asks for each visible cell here.
        /// </summary>
        private void dataGridViewBinData_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex > listBinDataLog.Count)
                {
                    return;
                }
                var item = listBinDataLog[e.RowIndex];
                switch (e.ColumnIndex)
                {
                    case 0:
                        // Shows a 1-based position: row 0 displays "1". Column 5, the fill column,
                        // gets no value.
                        e.Value = (e.RowIndex + 1).ToString();
                        break;
                    case 1:
                        e.Value = item.DevID.ToString();
                        break;
                    case 2:
                        e.Value = item.UnitID.ToString();
                        break;
                    case 3:
                        e.Value = item.ChlID.ToString();
                        break;
                    case 4:
                        e.Value = item.Time.ToString("yyyy-MM-dd HH:mm:ss");
                        break;
                    default:
                        break;
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        private void dataGridViewBinData_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex > listBinDataLog.Count)
                {
                    return;
                }

                // Decodes the clicked record's raw bytes into a fresh DBC list and SMBUS object,
                // then redraws the embedded window with them.
                var item = listBinDataLog[e.RowIndex].BinData;

                List<Common.DBC> listDbc = new List<Common.DBC>();
                SMBUS smbus = new SMBUS();
                dbcnet::DBC.Net.DBCDecode.DecodeBinData(item, listDbc, smbus);
                RefreshBinData(listDbc, smbus);
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                // Because StartTime is 00:00:00 and EndTime is 23:59:59, this check only rejects a
                // To date that lies before the From date.
                if (StartTime >= EndTime)
                {
                    MessageBox.Show(Resource.EndLessThanStartTimeNotQuery);
                    return;
                }

                QueryBinDataHistory();
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        static Object obj = new Object();
        /// <summary>
        /// Runs on the query thread and receives the List&lt;string&gt; passed to Thread.Start. A
        /// null or empty list yields no rows, and the grid is still cleared.
        /// </summary>
        public void QueryBinDataLog(Object obj)
        {
            try
            {
                var listSql = obj as List<string>;

                // Falls back to the local address when the server box is blank or whitespace.
                var svrIp = "127.0.0.1";

                if (!string.IsNullOrWhiteSpace(txtSvrIP.Text))
                {
                    svrIp = txtSvrIP.Text;
                }

                List<BinDataLog> listInfo = new List<BinDataLog>();

                if (listSql != null && listSql.Count > 0)
                {
                    foreach (var item in listSql)
                    {
                        // Queries run in list order, newest year first, and each is sorted by
                        // send_time DESC, so the combined list runs from newest to oldest.
                        var dv = MySqlHelper.Execute(svrIp, item);
                        for (int i = 0; i < dv.Count; i++)
                        {
                            BinDataLog info = new BinDataLog();

                            // dev_uid holds device type and number together; only the device
                            // number is kept.
                            info.DevID = (uint)ValueValidate.GetDevIDFromDevUid((UInt32)Sql.ParseUInt32(dv, i, "dev_uid"));
                            info.UnitID = Sql.ParseByte(dv, i, "unit_id");
                            info.ChlID = Sql.ParseByte(dv, i, "chl_id");
                            info.Time = Sql.ParseDateTime(dv, i, "send_time");
                            var binData = Sql.ParseBytes(dv, i, "dbc_data");
                            // The stored column bytes are turned into a string with the system
                            // default encoding, and StrChg.Str16ToBuf turns that string into the
                            // record's byte array.
                            string str = Encoding.Default.GetString(binData);
                            info.BinData = StrChg.Str16ToBuf(str).ToArray();

                            listInfo.Add(info);
                        }
                    }
                }

                // Skips the UI update if the form was closed or never got a handle during the
                // query. Invoke blocks this thread until the update has finished.
                if (!IsDisposed && IsHandleCreated)
                {
                    Invoke(new Action(() =>
                    {
                        listBinDataLog.Clear();
                        listBinDataLog.AddRange(listInfo);

                        // Resetting to 0 first makes the grid drop its cached rows, so every cell
                        // asks for its value again even when the count is the same.
                        dataGridViewBinData.RowCount = 0;
                        dataGridViewBinData.RowCount = listBinDataLog.Count;

                        // The newest record is decoded and shown straight away, so the right pane
                        // matches the top row.
                        if (listBinDataLog.Count > 0)
                        {
                            List<Common.DBC> listDbc = new List<Common.DBC>();
                            SMBUS smbus = new SMBUS();
                            dbcnet::DBC.Net.DBCDecode.DecodeBinData(listBinDataLog[0].BinData, listDbc, smbus);
                            RefreshBinData(listDbc, smbus);
                        }

                        HideProgress();
                    }));
                }
            }
            catch (ThreadAbortException err)
            {
                LogFile.LogErr("QueryBinDataLog()" + err.ToString());
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                // On failure the list and grid are emptied and the spinner is hidden, so the form
                // does not stay in the busy state; BeginInvoke does not wait for the UI thread.
                try
                {
                    if (!IsDisposed && IsHandleCreated)
                    {
                        BeginInvoke(new Action(() =>
                        {
                            listBinDataLog.Clear();
                            dataGridViewBinData.RowCount = 0;
                            HideProgress();
                        }));
                    }
                }
                catch (Exception errUi)
                {
                    LogFile.LogErr(errUi.ToString());
                }
            }
        }

        private void ShowProgress()
        {
            ProgressQuery.Visible = true;
            ProgressQuery.IsRunning = true;
            ProgressQuery.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            ProgressQuery.ProgressTextVisible = false;
        }

        private void HideProgress()
        {
            ProgressQuery.Visible = false;
            ProgressQuery.IsRunning = false;
            // Forces an immediate repaint so the spinner disappears before the rest of the queued
            // UI work runs.
            ProgressQuery.Update();
        }

        /// <summary>
        /// Must run on the UI thread and after Load, because _wnd is created there.
        /// </summary>
        private void RefreshBinData(List<Common.DBC> listDbc, SMBUS smbus)
        {
            _wnd.RefreshBinData(listDbc, smbus);
            _wnd.Invalidate();
        }

        /// <summary>
        /// Returns the first direct child of the given collection that is a BinDataEdit, or null;
        /// nested controls are not searched.
        /// </summary>
        public BinDataEdit GetBinDataEdit(Control.ControlCollection controls)
        {
            try
            {
                BinDataEdit binEdit = null;
                foreach (var item in controls)
                {
                    if (item is BinDataEdit)
                    {
                        binEdit = item as BinDataEdit;
                        break;
                    }
                }
                return binEdit;
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return null;
            }
        }

        /// <summary>
        /// Same search as GetBinDataEdit, for an Rs485BinDataEdit.
        /// </summary>
        public Rs485BinDataEdit GetRs485BinDataEdit(Control.ControlCollection controls)
        {
            try
            {
                Rs485BinDataEdit binEdit = null;
                foreach (var item in controls)
                {
                    if (item is Rs485BinDataEdit)
                    {
                        binEdit = item as Rs485BinDataEdit;
                        break;
                    }
                }
                return binEdit;
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return null;
            }
        }

        /// <summary>
        /// Builds the query for one per-year table, rightsendbindata_{nYear}. Blank unit or channel
        /// boxes add no filter, and text that does not parse is treated as 0. If an exception
        /// occurs, an empty string is returned.
        /// </summary>
        public string GetQuerySql(Int32 nYear)
        {
            try
            {
                byte btDevType = (byte)Common.DevType.TextToType(comboBoxDevType.Text);
                string strSql = $"select * from rightsendbindata_{nYear} where ";

                // With a device number given, the query matches the exact dev_uid built from type
                // and number.
                if (!string.IsNullOrWhiteSpace(txtDevID.Text)) //设备类型和设备号不同时为空 
                {
                    ushort nDevID = 0;
                    UInt16.TryParse(txtDevID.Text, out nDevID);
                    strSql += $" dev_uid = {ValueValidate.MakeDevUid(btDevType, nDevID)}";
                }
                else //设备类型不为空
                {
                    // With no device number, any dev_uid strictly between the uid of (type, 0) and
                    // that of (type + 1, 0) matches; ++ raises btDevType before the second uid is
                    // built. Because the lower bound is exclusive, device number 0 itself is not
                    // matched.
                    strSql += $" dev_uid > {ValueValidate.MakeDevUid(btDevType, 0)} and dev_uid < {ValueValidate.MakeDevUid(++btDevType, 0)}";
                }

                if (!string.IsNullOrWhiteSpace(txtUnitID.Text))
                {
                    int nUnitID = 0;
                    Int32.TryParse(txtUnitID.Text.Trim(), out nUnitID);
                    strSql += $" and unit_id = { nUnitID } ";
                }

                if (!string.IsNullOrWhiteSpace(txtChlID.Text))
                {
                    int nChlID = 0;
                    Int32.TryParse(txtChlID.Text.Trim(), out nChlID);
                    strSql += $" and chl_id = { nChlID } ";
                }

                // StartTime and EndTime come from the pickers and are never MinValue or MaxValue,
                // so both clauses are always added, each joined with " and ".
                AddSqlCndTime(ref strSql, StartTime, "send_time", ">=");
                AddSqlCndTime(ref strSql, EndTime, "send_time", "<=");

                // Follows the trailing space left by AddSqlCndTime, for example "... send_time <=
                // '2021-02-10 23:59:59' ORDER BY send_time DESC".
                strSql += "ORDER BY send_time DESC";
                return strSql;
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return string.Empty;
            }
        }

        /// <summary>
        /// Appends "key compare 'yyyy-MM-dd HH:mm:ss'" to the condition, adding " and " first when
        /// it already has text. MinValue and MaxValue stand for "no limit" and add nothing.
        /// </summary>
        private void AddSqlCndTime(ref string strCnd, DateTime dateTime, string strKey, string strCompare)
        {
            if (dateTime != DateTime.MaxValue && dateTime != DateTime.MinValue)
            {
                if (strCnd.Length > 0)
                {
                    strCnd += " and ";
                }

                string strTime = dateTime.ToString("yyyy-MM-dd HH:mm:ss");
                strCnd += $" { strKey } { strCompare } '{ strTime }' ";
            }
        }

        /// <summary>
        /// Builds one query per year from EndTime.Year down to StartTime.Year. For example, From
        /// 2019-11-05 to 2021-02-10 gives the 2021, 2020 and 2019 tables, each filtered by the full
        /// date range. If the start year is after the end year, nothing is queried and no spinner
        /// is shown.
        /// </summary>
        public void QueryBinDataHistory()
        {
            try
            {
                List<string> listSql = new List<string>();
                for (int i = EndTime.Year; i >= StartTime.Year; i--)
                {
                    listSql.Add(GetQuerySql(i));
                }

                if (listSql.Count == 0)
                {
                    return;
                }

                //查询中
                ShowProgress();

                // The spinner is shown even when a running query means no new thread starts; that
                // running query's completion hides it.
                if (_queryThread == null || !_queryThread.IsAlive)
                {
                    _queryThread = new Thread(QueryBinDataLog);
                    _queryThread.IsBackground = true;
                    _queryThread.Start(listSql);
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid runs in VirtualMode with the CellValueNeeded and CellClick
        /// handlers. The label and header texts set here are replaced by RefreshLanguage in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BinDataHistory));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ProgressQuery = new DevComponents.DotNetBar.Controls.CircularProgress();
            this.panelBinData = new System.Windows.Forms.Panel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.dataGridViewBinData = new CommonCtrl.DataGridViewNF();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.comboBoxDevType = new System.Windows.Forms.ComboBox();
            this.lblDevType = new DevComponents.DotNetBar.LabelX();
            this.lblTo = new DevComponents.DotNetBar.LabelX();
            this.lblFrom = new DevComponents.DotNetBar.LabelX();
            this.txtSvrIP = new CommonCtrl.LimitTextBox();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.txtDevID = new CommonCtrl.LimitTextBox();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.txtChlID = new CommonCtrl.LimitTextBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.txtUnitID = new CommonCtrl.LimitTextBox();
            this.lblSvrIP = new DevComponents.DotNetBar.LabelX();
            this.lblDevID = new DevComponents.DotNetBar.LabelX();
            this.lblUnitID = new DevComponents.DotNetBar.LabelX();
            this.lblChlID = new DevComponents.DotNetBar.LabelX();
            this.colIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDevID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colUnit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFill = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBinData)).BeginInit();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ProgressQuery);
            this.panel1.Controls.Add(this.panelLeft);
            this.panel1.Controls.Add(this.panelBinData);
            this.panel1.Controls.Add(this.panelBottom);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1034, 516);
            this.panel1.TabIndex = 0;
            // 
            // ProgressQuery
            // 
            this.ProgressQuery.AllowDrop = true;
            this.ProgressQuery.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ProgressQuery.BackColor = System.Drawing.Color.Transparent;
            this.ProgressQuery.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ProgressQuery.Location = new System.Drawing.Point(444, 195);
            this.ProgressQuery.Name = "ProgressQuery";
            this.ProgressQuery.ProgressBarType = DevComponents.DotNetBar.eCircularProgressType.Dot;
            this.ProgressQuery.ProgressColor = System.Drawing.Color.LawnGreen;
            this.ProgressQuery.Size = new System.Drawing.Size(87, 87);
            this.ProgressQuery.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.ProgressQuery.TabIndex = 62;
            this.ProgressQuery.Visible = false;
            // 
            // panelBinData
            // 
            this.panelBinData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBinData.BackColor = System.Drawing.SystemColors.Control;
            this.panelBinData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelBinData.Location = new System.Drawing.Point(386, 0);
            this.panelBinData.Name = "panelBinData";
            this.panelBinData.Padding = new System.Windows.Forms.Padding(3);
            this.panelBinData.Size = new System.Drawing.Size(647, 446);
            this.panelBinData.TabIndex = 0;
            // 
            // panelLeft
            // 
            this.panelLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelLeft.BackColor = System.Drawing.SystemColors.Window;
            this.panelLeft.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLeft.Controls.Add(this.dataGridViewBinData);
            this.panelLeft.Location = new System.Drawing.Point(1, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(379, 446);
            this.panelLeft.TabIndex = 4;
            // 
            // dataGridViewBinData
            // 
            this.dataGridViewBinData.AllowUserToAddRows = false;
            this.dataGridViewBinData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewBinData.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewBinData.bIntervalColor = false;
            this.dataGridViewBinData.bNeedDisableGray = false;
            this.dataGridViewBinData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewBinData.bWhetherWrap = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBinData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewBinData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewBinData.ColumnHeadersHeight = 25;
            this.dataGridViewBinData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewBinData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIndex,
            this.colDevID,
            this.colUnit,
            this.colChl,
            this.colTime,
            this.colFill});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(255, 170, 5);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewBinData.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewBinData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridViewBinData.EnableHeadersVisualStyles = false;
            this.dataGridViewBinData.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.dataGridViewBinData.GridColor = System.Drawing.Color.FromArgb(208, 215, 229);
            this.dataGridViewBinData.Location = new System.Drawing.Point(1, 3);
            this.dataGridViewBinData.Name = "dataGridViewBinData";
            this.dataGridViewBinData.ReDrawHead = false;
            this.dataGridViewBinData.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewBinData.RowHeadersVisible = false;
            this.dataGridViewBinData.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewBinData.RowTemplate.Height = 25;
            this.dataGridViewBinData.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewBinData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewBinData.Size = new System.Drawing.Size(375, 436);
            this.dataGridViewBinData.TabIndex = 3;
            this.dataGridViewBinData.VirtualMode = true;
            this.dataGridViewBinData.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewBinData_CellClick);
            this.dataGridViewBinData.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dataGridViewBinData_CellValueNeeded);
            // 
            // panelBottom
            // 
            this.panelBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelBottom.Controls.Add(this.comboBoxDevType);
            this.panelBottom.Controls.Add(this.lblDevType);
            this.panelBottom.Controls.Add(this.lblTo);
            this.panelBottom.Controls.Add(this.lblFrom);
            this.panelBottom.Controls.Add(this.txtSvrIP);
            this.panelBottom.Controls.Add(this.dateTimePickerFrom);
            this.panelBottom.Controls.Add(this.txtDevID);
            this.panelBottom.Controls.Add(this.dateTimePickerTo);
            this.panelBottom.Controls.Add(this.txtChlID);
            this.panelBottom.Controls.Add(this.btnQuery);
            this.panelBottom.Controls.Add(this.txtUnitID);
            this.panelBottom.Controls.Add(this.lblSvrIP);
            this.panelBottom.Controls.Add(this.lblDevID);
            this.panelBottom.Controls.Add(this.lblUnitID);
            this.panelBottom.Controls.Add(this.lblChlID);
            this.panelBottom.Location = new System.Drawing.Point(0, 445);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1034, 71);
            this.panelBottom.TabIndex = 35;
            // 
            // comboBoxDevType
            // 
            this.comboBoxDevType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDevType.FormattingEnabled = true;
            this.comboBoxDevType.ItemHeight = 12;
            this.comboBoxDevType.Location = new System.Drawing.Point(112, 42);
            this.comboBoxDevType.Name = "comboBoxDevType";
            this.comboBoxDevType.Size = new System.Drawing.Size(100, 20);
            this.comboBoxDevType.TabIndex = 49;
            // 
            // lblDevType
            // 
            this.lblDevType.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDevType.Location = new System.Drawing.Point(32, 41);
            this.lblDevType.Name = "lblDevType";
            this.lblDevType.Size = new System.Drawing.Size(72, 23);
            this.lblDevType.TabIndex = 48;
            this.lblDevType.Text = "设备类型:";
            // 
            // lblTo
            // 
            this.lblTo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTo.Location = new System.Drawing.Point(601, 41);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(30, 23);
            this.lblTo.TabIndex = 47;
            this.lblTo.Text = "至";
            // 
            // lblFrom
            // 
            this.lblFrom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblFrom.Location = new System.Drawing.Point(601, 9);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(30, 23);
            this.lblFrom.TabIndex = 46;
            this.lblFrom.Text = "从";
            // 
            // txtSvrIP
            // 
            this.txtSvrIP.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtSvrIP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSvrIP.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtSvrIP.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtSvrIP.Location = new System.Drawing.Point(112, 9);
            this.txtSvrIP.Name = "txtSvrIP";
            this.txtSvrIP.Size = new System.Drawing.Size(100, 23);
            this.txtSvrIP.TabIndex = 45;
            this.txtSvrIP.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtSvrIP.TextEncode")));
            this.txtSvrIP.TextInputType = CommonCtrl.LimitTextBox.InputType.IP;
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerFrom.Location = new System.Drawing.Point(634, 9);
            this.dateTimePickerFrom.MinDate = new System.DateTime(1998, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(224, 21);
            this.dateTimePickerFrom.TabIndex = 40;
            this.dateTimePickerFrom.Value = new System.DateTime(2020, 1, 1, 0, 0, 0, 0);
            // 
            // txtDevID
            // 
            this.txtDevID.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtDevID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDevID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtDevID.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtDevID.Location = new System.Drawing.Point(329, 9);
            this.txtDevID.MaxLength = 3;
            this.txtDevID.Name = "txtDevID";
            this.txtDevID.Size = new System.Drawing.Size(57, 23);
            this.txtDevID.TabIndex = 30;
            this.txtDevID.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtDevID.TextEncode")));
            this.txtDevID.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerTo.Location = new System.Drawing.Point(634, 41);
            this.dateTimePickerTo.MinDate = new System.DateTime(1998, 1, 1, 0, 0, 0, 0);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(224, 21);
            this.dateTimePickerTo.TabIndex = 41;
            // 
            // txtChlID
            // 
            this.txtChlID.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtChlID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtChlID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtChlID.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtChlID.Location = new System.Drawing.Point(495, 9);
            this.txtChlID.MaxLength = 2;
            this.txtChlID.Name = "txtChlID";
            this.txtChlID.Size = new System.Drawing.Size(55, 23);
            this.txtChlID.TabIndex = 32;
            this.txtChlID.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtChlID.TextEncode")));
            this.txtChlID.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // btnQuery
            // 
            this.btnQuery.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.Location = new System.Drawing.Point(915, 24);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(76, 23);
            this.btnQuery.TabIndex = 3;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // txtUnitID
            // 
            this.txtUnitID.BackColor = System.Drawing.Color.FromArgb(254, 240, 158);
            this.txtUnitID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUnitID.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtUnitID.ForeColor = System.Drawing.Color.FromArgb(36, 47, 68);
            this.txtUnitID.Location = new System.Drawing.Point(329, 41);
            this.txtUnitID.MaxLength = 2;
            this.txtUnitID.Name = "txtUnitID";
            this.txtUnitID.Size = new System.Drawing.Size(57, 23);
            this.txtUnitID.TabIndex = 36;
            this.txtUnitID.TextEncode = ((System.Text.Encoding)(resources.GetObject("txtUnitID.TextEncode")));
            this.txtUnitID.TextInputType = CommonCtrl.LimitTextBox.InputType.Number;
            // 
            // lblSvrIP
            // 
            this.lblSvrIP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSvrIP.Location = new System.Drawing.Point(32, 9);
            this.lblSvrIP.Name = "lblSvrIP";
            this.lblSvrIP.Size = new System.Drawing.Size(72, 23);
            this.lblSvrIP.TabIndex = 33;
            this.lblSvrIP.Text = "服务器IP:";
            // 
            // lblDevID
            // 
            this.lblDevID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblDevID.Location = new System.Drawing.Point(260, 9);
            this.lblDevID.Name = "lblDevID";
            this.lblDevID.Size = new System.Drawing.Size(63, 23);
            this.lblDevID.TabIndex = 28;
            this.lblDevID.Text = "设备号:";
            // 
            // lblUnitID
            // 
            this.lblUnitID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUnitID.Location = new System.Drawing.Point(260, 41);
            this.lblUnitID.Name = "lblUnitID";
            this.lblUnitID.Size = new System.Drawing.Size(63, 23);
            this.lblUnitID.TabIndex = 35;
            this.lblUnitID.Text = "单元号:";
            // 
            // lblChlID
            // 
            this.lblChlID.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblChlID.Location = new System.Drawing.Point(426, 9);
            this.lblChlID.Name = "lblChlID";
            this.lblChlID.Size = new System.Drawing.Size(63, 23);
            this.lblChlID.TabIndex = 31;
            this.lblChlID.Text = "通道号:";
            // 
            // colIndex
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colIndex.DefaultCellStyle = dataGridViewCellStyle3;
            this.colIndex.HeaderText = "序号";
            this.colIndex.Name = "colIndex";
            this.colIndex.ReadOnly = true;
            this.colIndex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colIndex.Width = 50;
            // 
            // colDevID
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colDevID.DefaultCellStyle = dataGridViewCellStyle4;
            this.colDevID.HeaderText = "设备号";
            this.colDevID.Name = "colDevID";
            this.colDevID.ReadOnly = true;
            this.colDevID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colDevID.Width = 60;
            // 
            // colUnit
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colUnit.DefaultCellStyle = dataGridViewCellStyle5;
            this.colUnit.HeaderText = "单元号";
            this.colUnit.Name = "colUnit";
            this.colUnit.ReadOnly = true;
            this.colUnit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colUnit.Width = 60;
            // 
            // colChl
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.colChl.DefaultCellStyle = dataGridViewCellStyle6;
            this.colChl.HeaderText = "通道号";
            this.colChl.Name = "colChl";
            this.colChl.ReadOnly = true;
            this.colChl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colChl.Width = 60;
            // 
            // colTime
            // 
            this.colTime.HeaderText = "时间";
            this.colTime.Name = "colTime";
            this.colTime.ReadOnly = true;
            this.colTime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colTime.Width = 140;
            // 
            // colFill
            // 
            this.colFill.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colFill.HeaderText = "";
            this.colFill.Name = "colFill";
            this.colFill.ReadOnly = true;
            this.colFill.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // BinDataHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1034, 516);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new System.Drawing.Size(1050, 555);
            this.Name = "BinDataHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "BinDataHistory";
            this.Load += new System.EventHandler(this.BinDataHistory_Load);
            this.panel1.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewBinData)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private CommonCtrl.DataGridViewNF dataGridViewBinData;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private CommonCtrl.LimitTextBox txtUnitID;
        private DevComponents.DotNetBar.LabelX lblUnitID;
        private DevComponents.DotNetBar.LabelX lblSvrIP;
        private System.Windows.Forms.Button btnQuery;
        private CommonCtrl.LimitTextBox txtChlID;
        private DevComponents.DotNetBar.LabelX lblChlID;
        private CommonCtrl.LimitTextBox txtDevID;
        private DevComponents.DotNetBar.LabelX lblDevID;
        private CommonCtrl.LimitTextBox txtSvrIP;
        private System.Windows.Forms.Panel panelBottom;
        private DevComponents.DotNetBar.LabelX lblTo;
        private DevComponents.DotNetBar.LabelX lblFrom;
        private DevComponents.DotNetBar.Controls.CircularProgress ProgressQuery;
        private System.Windows.Forms.Panel panelBinData;
        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.ComboBox comboBoxDevType;
        private DevComponents.DotNetBar.LabelX lblDevType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDevID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colUnit;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFill;

        /// <summary>
        /// One row of query results: the device number taken from dev_uid, the unit, the channel,
        /// the send time and the decoded payload bytes.
        /// </summary>
        public class BinDataLog
        {
            private UInt32 _devID;
            private Byte _unitID;
            private Int32 _chlID;
            /// <summary>
            /// Keeps MinValue until QueryBinDataLog sets it from send_time.
            /// </summary>
            private DateTime _time = DateTime.MinValue;
            private byte[] _binData;
            public uint DevID { get => _devID; set => _devID = value; }
            public byte UnitID { get => _unitID; set => _unitID = value; }
            public int ChlID { get => _chlID; set => _chlID = value; }
            public DateTime Time { get => _time; set => _time = value; }
            public byte[] BinData { get => _binData; set => _binData = value; }
        }
    }
}
