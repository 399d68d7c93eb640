/*
 * Drives a dialog that deploys one external-device converter: it shows which device acts as the
 * converter, which devices are bound to it, and the PLC communication rows, then sends the result
 * to the server in the background. Init, run from Load, builds _currConvert from the current
 * device and the clients in _dicClient. It then fills both virtual-mode grids through their
 * CellValueNeeded handlers and sizes the window with CalcHeight. Edits flow back into _currConvert
 * through CellValuePushed and the context menu, with _listNormalDev and _listUsedDev tracked side
 * by side. btnSet_Click validates and then starts RunThreadSendCmd on a worker, which marshals
 * every UI change back with Invoke and closes the form on success; the shared _bSending flag
 * blocks closing meanwhile.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using Common;
using Network;
using Common.ExternalAdapter;
using Newtonsoft.Json;

namespace Steps
{
    public partial class AdapterDeployWnd : Form
    {
        /// <summary>
        /// Handed unchanged to ExternalAdapterWnd when the adapter configuration button opens it;
        /// nothing else here reads it.
        /// </summary>
        private SystemUnit _sysUnit = new SystemUnit();
        /// <summary>
        /// Must be assigned before the form is shown if the adapter configuration window needs a
        /// specific unit, because the field starts as a fresh default instance.
        /// </summary>
        public SystemUnit SysUnit
        {
            get { return _sysUnit; }
            set { _sysUnit = value; }
        }

        /// <summary>
        /// The client that owns the device being configured; Init dereferences it without a null
        /// check, so it must be set before the form loads.
        /// </summary>
        private Client _currClient;
        public Client CurrClient
        {
            get { return _currClient; }
            set { _currClient = value; }
        }

        /// <summary>
        /// All known clients keyed by server IP; every lookup of a converter or bound device by
        /// SvrIP goes through this dictionary, and its keys also fill the server combo box.
        /// </summary>
        private Dictionary<string, Client> _dicClient = new Dictionary<string, Client>();
        public Dictionary<string, Client> DicClient
        {
            get { return _dicClient; }
            set { _dicClient = value; }
        }

        /// <summary>
        /// Together with _currDevID this identifies the device the dialog was opened for; Init
        /// looks it up in _currClient.
        /// </summary>
        private DevType.type _currDevType;
        public DevType.type CurrDevTypee
        {
            get { return _currDevType; }
            set { _currDevType = value; }
        }

        /// <summary>
        /// Numeric device ID paired with _currDevType; it also appears in the window title built at
        /// the end of Init.
        /// </summary>
        private ushort _currDevID;
        public ushort CurrDevID
        {
            get { return _currDevID; }
            set { _currDevID = value; }
        }

        /// <summary>
        /// Packs and unpacks type and ID through ValueValidate, so setting this property is the
        /// same as setting CurrDevTypee and CurrDevID together.
        /// </summary>
        public uint CurrDevUid
        {
            // The setter writes both backing properties; a caller holding only the packed uid can
            // use this instead of setting the two parts separately.
            set
            {
                CurrDevTypee = (DevType.type)ValueValidate.GetDevTypeFromDevUid(value);
                CurrDevID = ValueValidate.GetDevIDFromDevUid(value);
            }
            // Recombines the current type, cast to byte, with the ID; the order of the arguments
            // must match what the setter's two Get calls extract.
            get { return ValueValidate.MakeDevUid((byte)CurrDevTypee, CurrDevID); }
        }

        /// <summary>
        /// Shared adapter configuration: Init reads the initial PLC rows from it, the worker writes
        /// the edited rows back into it, and its GUID decides whether device mappings are stale.
        /// </summary>
        private AdapterInfo _allPlc = new AdapterInfo();
        public AdapterInfo AllPlc
        {
            get { return _allPlc; }
            set { _allPlc = value; }
        }

        //页面不会添加新转换器，所以单个对象
        private AdapterDeployItem _currConvert = new AdapterDeployItem();
        /// <summary>
        /// Replaced by a new instance at the start of Init, so any value assigned before Load is
        /// discarded.
        /// </summary>
        public AdapterDeployItem CurrConvert
        {
            get { return _currConvert; }
            set { _currConvert = value; }
        }

        //真平台组态当前数据(如果未设置外部设备转换器，需要将旧数据保存，以便新增设置后需要修改旧数据)
        private List<AdapterPlcComm> _listInitPlcComm = new List<AdapterPlcComm>();
        //服务器设备列表
        private List<Tuple<DevType.type, ushort>> _listSelectDev = new List<Tuple<DevType.type, ushort>>();
        //服务器其它设备列表
        private List<AdapterDevItem> _listNormalDev = new List<AdapterDevItem>();
        /// <summary>
        /// Parallel to _listNormalDev and to the Add submenu items by index: entry i is true while
        /// device i is bound, which MenuStripDev_Opening uses to disable that submenu item.
        /// </summary>
        private List<bool> _listUsedDev = new List<bool>();        
        /// <summary>
        /// True only when the current device has no adapter type yet, which lets the user choose a
        /// converter server and device; otherwise the combo boxes are locked to the existing
        /// converter.
        /// </summary>
        private bool _convertEnabledEdit;

        /// <summary>
        /// Background used for PLC cells whose value differs from the value loaded at startup.
        /// </summary>
        private Color _changeColor = Color.FromArgb(255, 215, 0);

        /// <summary>
        /// RefreshLanguage runs right after InitializeComponent so every designer caption is
        /// replaced by a resource string before Load.
        /// </summary>
        public AdapterDeployWnd()
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            RefreshLanguage();
            // Cancels any close request while the worker is sending; this is the handler that can
            // actually stop the close, since FormClosed runs after the form has gone.
            FormClosing += (s, e) =>
            {
                if (_bSending)
                {
                    MessageBox.Show(Common.Resource.Resource.SendingSetDoNotClose, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }
            };
        }

        /// <summary>
        /// Any exception from Init is logged and swallowed, so the form still opens, possibly
        /// partly filled.
        /// </summary>
        private void AdapterDeployWnd_Load(object sender, EventArgs e)
        {
            try
            {
                Init();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Runs after closing has completed, so it can only show the warning; the FormClosing
        /// handler from the constructor is what prevents the close.
        /// </summary>
        private void AdapterDeployWnd_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (_bSending)
                {
                    MessageBox.Show(Common.Resource.Resource.SendingSetDoNotClose, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        
        /// <summary>
        /// Builds the working state in a fixed order: converter identity and bound devices, the
        /// warning panel, the addable device list, both combo boxes, grid row counts, the Add
        /// submenu, and finally the height.
        /// </summary>
        private void Init()
        {
            // Captured before anything resizes the group boxes, so CalcHeight can measure growth
            // against the designer heights (122 + 150 = 272 pixels).
            _initHeight = groupBoxConnectDev.Height + groupBoxPlcComm.Height;

            try
            {
                // Reset on each Init so a reopened form starts from locked combo boxes until the
                // device is shown to have no adapter.
                _convertEnabledEdit = false;
                _currConvert = new AdapterDeployItem();

                bool bDevLow = false;
                // If the device is not found, the whole converter block is skipped and
                // _currConvert keeps its default values.
                Device thisDev = _currClient.LookForDev(_currDevType, _currDevID);
                if (thisDev != null)
                {
                    // A device that already has an adapter type belongs to an existing converter,
                    // so the converter and its bound devices are read from the network rather than
                    // chosen by the user.
                    if (thisDev.AdapterType != DevType.AdapterTypes.NULL)
                    {
                        List<Device> listTemp = new List<Device>();
                        // Searches every client for the device whose address matches the stored
                        // converter IP; a converter behind another server is still found.
                        Device adapterDev = Client.LookForAdapterZwj(_dicClient, thisDev.AdapterZwjIp);
                        if (adapterDev != null)
                        {
                            _currConvert.SvrIP = adapterDev.SvrIP;
                            _currConvert.DevTypee = adapterDev.DevType;
                            _currConvert.DevID = adapterDev.DevID;
                            _currConvert.AdapterType = adapterDev.AdapterType;

                            // Collects, from every client, all devices connected to the
                            // converter's IP, so bound devices on other servers appear in the list
                            // too.
                            foreach (KeyValuePair<string, Client> temp in _dicClient)
                            {
                                List<Device> list = temp.Value.LookForAllConnectZwj(adapterDev.IP);
                                if (list != null && list.Count > 0)
                                {
                                    listTemp.AddRange(list);
                                }
                            }
                        }
                        else
                        {
                            // The device refers to a converter that cannot be found; this later
                            // shows the red tip, makes the PLC grid read-only and disables
                            // sending.
                            bDevLow = true;
                        }
                        
                        // The bound list is rebuilt from listTemp, which stays empty when the
                        // converter was not found, so the grid then shows no rows.
                        _currConvert.ListBindDev = new List<Tuple<string, DevType.type, ushort, DevType.AdapterTypes>>();
                        foreach (Device temp in listTemp)
                        {
                            _currConvert.ListBindDev.Add(new Tuple<string, DevType.type, ushort, DevType.AdapterTypes>(temp.SvrIP, temp.DevType, temp.DevID, temp.AdapterType));
                        }
                    }
                    else
                    {
                        // With no adapter configured, the user may pick any converter; the server
                        // defaults to the current client's IP.
                        _convertEnabledEdit = true;
                        _currConvert.SvrIP = _currClient.SvrIP;
                    }

                    // The initial rows are kept separately so CellValuePushed can compare every
                    // edit against them, row by row.
                    _listInitPlcComm = _allPlc.GetAdapterPlcComm();
                    _currConvert.SetInitPlcComm(_listInitPlcComm);
                }

                // The tip panel is visible in the designer; when it is not needed, its height is
                // removed from both the form and the flow panel so no blank gap remains.
                if (bDevLow)
                {
                    panelTip.Visible = true;
                    lblTip.Text = Common.Resource.Resource.NotFindConvertDev;
                    dataGridViewPlcComm.ReadOnly = true;
                    btnSet.Enabled = false;
                }
                else
                {
                    panelTip.Visible = false;
                    // Done before CalcHeight, which only adds the difference of the two group
                    // boxes and does not know about the tip panel.
                    this.Height -= panelTip.Height;
                    flowLayoutPanel1.Height -= panelTip.Height;
                }

                // Candidate devices for the Add submenu, each paired with a false entry in
                // _listUsedDev at the same index.
                _listNormalDev = new List<AdapterDevItem>();
                List<Device> listAll = _currClient.LookForAllDev(DevType.type.NET);
                foreach (Device temp in listAll)
                {
                    // A device qualifies only if it is online, its client allows adapters, the
                    // device has the adapter feature enabled and it has no adapter type yet.
                    if (temp.IsOnline && _currClient.AllowAdapter && temp.EnableAdapterFun && temp.AdapterType == DevType.AdapterTypes.NULL)//未配置适配器
                    {
                        _listNormalDev.Add(new AdapterDevItem(_currClient.SvrIP, temp.DevType, temp.DevID, (DevType.AdapterTypes)temp.AdapterType));
                        _listUsedDev.Add(false);
                    }
                }

                // Item 0 is an empty string, so combo index i maps to dictionary key i−1 in
                // insertion order; an empty choice is rejected in btnSet_Click.
                comboBoxConvertSvr.Items.Clear();
                comboBoxConvertSvr.Items.Add(string.Empty);
                foreach (KeyValuePair<string, Client> temp in _dicClient)
                {
                    comboBoxConvertSvr.Items.Add(temp.Key);
                }

                comboBoxConvertSvr.Enabled = _convertEnabledEdit;
                comboBoxConvertDev.Enabled = _convertEnabledEdit;

                // Setting Text on a DropDownList combo selects the matching item, which may also
                // raise SelectedIndexChanged and fill the device combo once already.
                comboBoxConvertSvr.Text = _currConvert.SvrIP;
                // Called directly as well, so _listSelectDev and the device combo are filled even
                // when the Text assignment selects nothing new.
                ResetSelectDev(_currConvert.SvrIP);
                comboBoxConvertDev.Items.Clear();
                comboBoxConvertDev.Items.Add(string.Empty);
                foreach (Tuple<DevType.type, ushort> temp in _listSelectDev)
                {
                    comboBoxConvertDev.Items.Add(temp.Item2);
                }

                // In locked mode the device combo shows the existing converter's ID; this works
                // because its items are IDs whose text matches DevID.ToString().
                if (!_convertEnabledEdit)
                {
                    comboBoxConvertDev.Text = _currConvert.DevID.ToString();
                }

                // In virtual mode, setting RowCount is what makes the grid request each cell from
                // CellValueNeeded.
                dataGridViewPlcComm.RowCount = _currConvert.ListPlcComm.Count;
                dataGridViewDev.RowCount = _currConvert.ListBindDev.Count;
                // Built after _listNormalDev is filled, because each submenu item's name encodes
                // its index in that list.
                InitDevMenuItemAdd();

                // Needs the final ListBindDev and ListPlcComm counts, so it must run after both
                // lists are complete.
                CalcHeight();
                this.Text = _currClient.SvrIP + "-" + _currDevID + Common.Resource.Resource.ExtConvertDeploy;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }           
        }

        /// <summary>
        /// Replaces designer captions with resource strings; Init later overwrites the title with
        /// server and device, so calling this again resets that title.
        /// </summary>
        public void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.ExtConvertDeploy;

            groupBoxConvert.Text = Common.Resource.Resource.Converter;
            lblConvertSvr.Text = Common.Resource.Resource.svrIP;
            lblConvertDev.Text = Common.Resource.Resource.device;

            groupBoxPlcComm.Text = Common.Resource.Resource.PlcCommParam;            
            colPort.HeaderText = Common.Resource.Resource.Port;            
            colDevAdd.HeaderText = Common.Resource.Resource.ExtDevAddr;

            groupBoxConnectDev.Text = Common.Resource.Resource.ConnectingConverterDev;
            colSvrIp.HeaderText = Common.Resource.Resource.svrIP;
            colDev.HeaderText = Common.Resource.Resource.device;

            DevMenuItemAdd.Text = Common.Resource.Resource.add;
            DevMenuItemDelete.Text = Common.Resource.Resource.delete;
            DevMenuItemClear.Text = Common.Resource.Resource.Clear;
            btnAdapter.Text = Common.Resource.Resource.AdapterConfig;
            btnSet.Text = Common.Resource.Resource.set;
        }

        /// <summary>
        /// Creates one submenu item per candidate device; the item name carries the list index, for
        /// example index 3 gives "DevMenuDev-3", and the text shows server and ID.
        /// </summary>
        private void InitDevMenuItemAdd()
        {
            try
            {
                DevMenuItemAdd.DropDownItems.Clear();

                int nSvrNum = _listNormalDev.Count;
                for (int i = 0; i < nSvrNum; i++)
                {
                    AdapterDevItem item = _listNormalDev[i];
                    ToolStripMenuItem ts = new ToolStripMenuItem();
                    // DevMenuItemAddSub_Click splits this name on "-" and parses the second part,
                    // so the prefix must not itself contain a dash.
                    ts.Name = string.Format("DevMenuDev-{0}", i);
                    ts.Text = string.Format("{0}-{1}", item.SvrIP, item.DevID);
                    ts.Click += DevMenuItemAddSub_Click;
                    DevMenuItemAdd.DropDownItems.Add(ts);                   
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        
        /// <summary>
        /// Adds the clicked candidate to the bound list, marks it used, re-sorts the list and
        /// refreshes the grid.
        /// </summary>
        private void DevMenuItemAddSub_Click(object sender, EventArgs e)
        {
            try
            {
                if (_currConvert == null)
                {
                    return;
                }

                ToolStripMenuItem ts = sender as ToolStripMenuItem;
                if (ts == null)
                {
                    return;
                }

                // Splitting "DevMenuDev-3" on "-" gives two parts, and the second one, "3", is the
                // index into _listNormalDev.
                string[] allInfo = ts.Name.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                if (allInfo == null || allInfo.Count() <= 0)
                {
                    return;
                }

                int index;
                // If parsing fails, index stays 0 and the first candidate is used.
                int.TryParse(allInfo[1], out index);

                AdapterDevItem item = _listNormalDev[index];

                // A device already bound, matched by server IP, type and ID, is not added again.
                if (_currConvert.ListBindDev.FindIndex(p => p.Item1.Equals(item.SvrIP) && p.Item2 == item.DevTypee && p.Item3 == item.DevID) != -1)
                {
                    return;
                }

                _currConvert.ListBindDev.Add(new Tuple<string, DevType.type, ushort, DevType.AdapterTypes>(item.SvrIP, item.DevTypee, item.DevID, item.AdapterType));
                // Marks the same index used so the next opening of the menu disables this item.
                _listUsedDev[index] = true;

                // Sorting by packed uid orders by type first and then by ID, because MakeDevUid
                // combines the two; the list is refilled in place so other references to
                // ListBindDev stay valid.
                List<Tuple<string, DevType.type, ushort, DevType.AdapterTypes>> listX = _currConvert.ListBindDev.OrderBy(p => ValueValidate.MakeDevUid((byte)p.Item2, p.Item3)).ToList();
                _currConvert.ListBindDev.Clear();
                _currConvert.ListBindDev.AddRange(listX);

                // Going through zero clears cached rows so every row is requested again in its new
                // sorted position.
                dataGridViewDev.RowCount = 0;
                dataGridViewDev.RowCount = _currConvert.ListBindDev.Count;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Shows a spinning pie over the form while the worker is sending; it is positioned by
        /// CalcHeight.
        /// </summary>
        private void ShowProgress()
        {
            ProgressSelect.Visible = true;
            ProgressSelect.IsRunning = true;
            ProgressSelect.ProgressBarType = eCircularProgressType.Pie;
            ProgressSelect.ProgressTextVisible = false;
        }

        /// <summary>
        /// Refresh repaints at once, so the spinner is gone before a message box opens from the
        /// same UI call.
        /// </summary>
        private void HideProgress()
        {
            ProgressSelect.Visible = false;
            ProgressSelect.IsRunning = false;

            // Without this, the hidden spinner could still be seen under a modal dialog shown
            // right after.
            this.Refresh();
        }

        #region dataGridViewPlcComm
        //PLC
        private void dataGridViewPlcComm_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Supplies PLC grid values from _currConvert.ListPlcComm; negative indices, a missing
            // converter and rows past the list end all leave the cell empty.
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                if (_currConvert == null)
                {
                    return;
                }
                if (e.RowIndex >= _currConvert.ListPlcComm.Count)
                {
                    return;
                }

                var item = _currConvert.ListPlcComm[e.RowIndex];
                if (e.ColumnIndex == colPlc.Index)
                {
                    // The PLC label is not stored; it is made from the 1-based row number, so row
                    // 0 shows PLC1.
                    e.Value = string.Format("PLC{0}", e.RowIndex + 1);
                }
                else if (e.ColumnIndex == colIP.Index)
                {
                    e.Value = item.Ip;
                }
                else if (e.ColumnIndex == colPort.Index)
                {
                    e.Value = item.Port;
                }
                else if (e.ColumnIndex == colDevAdd.Index)
                {
                    e.Value = item.DevAddr;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        //PLC
        private void dataGridViewPlcComm_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            // Writes an edited PLC cell back into the same row of ListPlcComm and highlights it
            // when it differs from the value loaded at startup.
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                if (_currConvert == null)
                {
                    return;
                }
                if (e.RowIndex >= _currConvert.ListPlcComm.Count)
                {
                    return;
                }

                // A null value, for example a cleared cell, is stored as an empty string, never as
                // null.
                string strValue = string.Empty;
                if (e.Value != null)
                {
                    strValue = e.Value.ToString();
                }

                // Stays false when no initial row exists at this index, so rows without an initial
                // value are never highlighted.
                bool bChg = false;

                var item = _currConvert.ListPlcComm[e.RowIndex];

                if (e.ColumnIndex == colIP.Index)
                {
                    item.Ip = strValue;
                    // Comparing against the startup copy, not the previous edit, means typing the
                    // original value back removes the highlight.
                    if (_listInitPlcComm.Count > e.RowIndex && !strValue.Equals(_listInitPlcComm[e.RowIndex].Ip))
                    {
                        bChg = true;
                    }
                }
                else if (e.ColumnIndex == colPort.Index)
                {
                    item.Port = strValue;
                    if (_listInitPlcComm.Count > e.RowIndex && !strValue.Equals(_listInitPlcComm[e.RowIndex].Port))
                    {
                        bChg = true;
                    }
                }
                else if (e.ColumnIndex == colDevAdd.Index)
                {
                    item.DevAddr = strValue;
                    if (_listInitPlcComm.Count > e.RowIndex && !strValue.Equals(_listInitPlcComm[e.RowIndex].DevAddr))
                    {
                        bChg = true;
                    }
                }

                if (bChg)
                {
                    // Setting the cell style directly works in virtual mode because the grid keeps
                    // per-cell style objects for its rows.
                    dataGridViewPlcComm.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = _changeColor;
                }
                else
                {
                    dataGridViewPlcComm.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor = dataGridViewPlcComm.DefaultCellStyle.BackColor;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion
        #region dataGridViewDev
        /// <summary>
        /// Supplies bound-device grid values: a 1-based row number, the server IP, and the device
        /// ID as text.
        /// </summary>
        private void dataGridViewDev_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0)
                {
                    return;
                }

                if (_currConvert == null)
                {
                    return;
                }
                if (e.RowIndex >= _currConvert.ListBindDev.Count)
                {
                    return;
                }

                Tuple<string, DevType.type, ushort, DevType.AdapterTypes> item = _currConvert.ListBindDev[e.RowIndex];
                if (e.ColumnIndex == colDevIndex.Index)
                {
                    e.Value = (e.RowIndex + 1).ToString();
                }
                else if (e.ColumnIndex == colSvrIp.Index)
                {
                    e.Value = item.Item1;
                }
                else if (e.ColumnIndex == colDev.Index)
                {
                    // Only the ID (Item3) is shown; the device type in Item2 has no column.
                    e.Value = item.Item3.ToString();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// An empty handler keeps the grid from showing its default error dialog when a cell value
        /// cannot be displayed.
        /// </summary>
        private void dataGridViewDev_DataError(object sender, DataGridViewDataErrorEventArgs e)//处理一些异常
        {
        }
        #endregion
        #region MenuStripDev
        /// <summary>
        /// Sets the state of each context menu item just before it opens, and cancels the menu
        /// entirely in some cases.
        /// </summary>
        private void MenuStripDev_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // The mouse position is converted to grid coordinates, so a right-click whose Y
                // falls within the header height is ignored.
                Point menuStripPos = dataGridViewDev.PointToClient(Control.MousePosition);
                if (menuStripPos.Y < dataGridViewDev.ColumnHeadersHeight)
                {
                    e.Cancel = true;
                    return;
                }

                // With nothing bound, delete and clear are disabled but left visible.
                if (_currConvert == null || _currConvert.ListBindDev.Count <= 0)
                {
                    DevMenuItemDelete.Enabled = false;
                    DevMenuItemClear.Enabled = false;
                }
                else
                {
                    // Delete is only considered when clear is allowed; Available reflects the
                    // Visible value just set here.
                    DevMenuItemClear.Visible = AdapterSendSetWnd.AllowClear(_currConvert.ListBindDev);
                    if (DevMenuItemClear.Available)
                    {
                        DevMenuItemClear.Enabled = true;

                        DevMenuItemDelete.Visible = AdapterSendSetWnd.AllowDelete(_currConvert.ListBindDev, dataGridViewDev);
                        if (DevMenuItemDelete.Available)
                        {
                            DevMenuItemDelete.Enabled = true;
                        }
                    }
                    else
                    {
                        DevMenuItemDelete.Visible = false;
                        DevMenuItemDelete.Enabled = false;
                    }
                }

                // Hidden when Init produced no candidate devices.
                if (DevMenuItemAdd.DropDownItems == null || DevMenuItemAdd.DropDownItems.Count <= 0)
                {
                    DevMenuItemAdd.Visible = false;
                }
                else
                {
                    DevMenuItemAdd.Visible = true;
                    int nCount = DevMenuItemAdd.DropDownItems.Count;
                    for (int i = 0; i < nCount; i++)
                    {
                        // Submenu index i lines up with _listUsedDev index i because both come
                        // from _listNormalDev in the same order.
                        if (_listUsedDev.Count > i && _listUsedDev[i])
                        {
                            DevMenuItemAdd.DropDownItems[i].Enabled = false;
                            DevMenuItemAdd.DropDownItems[i].ToolTipText = Common.Resource.Resource.ConvertOrConnectListExist;
                        }
                        else
                        {
                            DevMenuItemAdd.DropDownItems[i].Enabled = true;
                            DevMenuItemAdd.DropDownItems[i].ToolTipText = string.Empty;
                        }
                    }
                }

                bool bShow;
                // The helper reports whether any item is left to show; if none is, the menu does
                // not open at all.
                AdapterSendSetWnd.SetContextMenuStripVisible(MenuStripDev, out bShow);
                if (!bShow)
                {
                    e.Cancel = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Removes the selected bound rows after confirmation; only rows whose adapter type is NULL
        /// are removed, others stay bound.
        /// </summary>
        private void DevMenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }

                foreach (KeyValuePair<int, DataGridViewRow> dicRow in NetCommWnd.GetSelectRow(dataGridViewDev, false))
                {
                    // Each key from GetSelectRow is used as an index into both ListBindDev and the
                    // grid rows, so the two must stay the same length.
                    Tuple<string, DevType.type, ushort, DevType.AdapterTypes> item = _currConvert.ListBindDev[dicRow.Key];
                    if (item.Item4 == DevType.AdapterTypes.NULL)
                    {
                        // Finding the device in _listNormalDev frees its Add submenu item again;
                        // devices loaded from the converter are not in that list and free nothing.
                        int indexDev = _listNormalDev.FindIndex(p => p.SvrIP.Equals(item.Item1) && p.DevTypee == item.Item2
                            && p.DevID == item.Item3);
                        if (indexDev != -1)
                        {
                            if (_listUsedDev.Count > indexDev)
                            {
                                _listUsedDev[indexDev] = false;
                            }
                        }
                        _currConvert.ListBindDev.RemoveAt(dicRow.Key);
                        dataGridViewDev.Rows.RemoveAt(dicRow.Key);
                    }
                }

                // Remembers the current row so the cursor stays near where it was after rows
                // disappear.
                int nCurrRow = 0;
                if (dataGridViewDev.CurrentCell != null)
                {
                    nCurrRow = dataGridViewDev.CurrentCell.RowIndex;
                }

                // RowCount is set to the list length after the removals so the grid and list agree
                // again.
                dataGridViewDev.RowCount = _currConvert.ListBindDev.Count;
                // If the old row no longer exists, no current cell is set.
                if (dataGridViewDev.RowCount > nCurrRow)
                {
                    dataGridViewDev.CurrentCell = dataGridViewDev.Rows[nCurrRow].Cells[0];
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Removes every bound device, whatever its adapter type, and frees each matching Add
        /// submenu item.
        /// </summary>
        private void DevMenuItemClear_Click(object sender, EventArgs e)
        {
            try
            {
                if (_currConvert == null || _currConvert.ListBindDev == null)
                {
                    dataGridViewDev.RowCount = 0;
                    return;
                }

                // The paired i--, i++ leaves i at 0, so each pass removes the first item until the
                // list is empty; with 3 items, RemoveAt(0) runs three times.
                for (int i = 0; i < _currConvert.ListBindDev.Count; i--, i++)
                {
                    Tuple<string, DevType.type, ushort, DevType.AdapterTypes> item = _currConvert.ListBindDev[i];

                    // Frees the candidate slot when the removed device came from the Add submenu.
                    var indexDev = _listNormalDev.FindIndex(p => p.SvrIP.Equals(item.Item1) && p.DevTypee == item.Item2
                        && p.DevID == item.Item3);
                    if (indexDev != -1)
                    {
                        if (_listUsedDev.Count > indexDev)
                        {
                            _listUsedDev[indexDev] = false;
                        }
                    }
                    _currConvert.ListBindDev.RemoveAt(i);
                }

                int nCurrRow = 0;
                if (dataGridViewDev.CurrentCell != null)
                {
                    nCurrRow = dataGridViewDev.CurrentCell.RowIndex;
                }

                // After clearing, this is 0, so the following check is false and no current cell
                // is set.
                dataGridViewDev.RowCount = _currConvert.ListBindDev.Count;
                if (dataGridViewDev.RowCount > nCurrRow)
                {
                    dataGridViewDev.CurrentCell = dataGridViewDev.Rows[nCurrRow].Cells[0];
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
        #endregion

        /// <summary>
        /// Holds the combined designer heights of the two group boxes, taken at the start of Init.
        /// </summary>
        private int _initHeight;//初始高度，不显示转换器信息
        /// <summary>
        /// Sizes each group box for its grid rows, then grows the flow panel and form by the same
        /// amount and centres the spinner.
        /// </summary>
        private void CalcHeight()
        {
            try
            {
                // Row count shown is the list length plus one, at least 2 and at most 10; 3 bound
                // devices give 4 rows, that is 4 × 23 = 92 pixels plus the header height.
                int nTemp = Math.Max(2, _currConvert.ListBindDev.Count + 1);
                int nStringHeightDev = Math.Min(nTemp, 10) * dataGridViewDev.RowTemplate.Height + dataGridViewDev.ColumnHeadersHeight;

                // The 32 pixels make room for the group box caption and the panel margins around
                // the grid.
                this.groupBoxConnectDev.Height = nStringHeightDev + 32;

                nTemp = Math.Max(2, _currConvert.ListPlcComm.Count + 1);
                int nStringHeight = Math.Min(nTemp, 10) * dataGridViewPlcComm.RowTemplate.Height + dataGridViewPlcComm.ColumnHeadersHeight;
                this.groupBoxPlcComm.Height = nStringHeight + 32;

                // Measured against the designer total, not the last call, so calling this a second
                // time would add the growth again.
                int nAddHeight = this.groupBoxConnectDev.Height + this.groupBoxPlcComm.Height - _initHeight;
                this.flowLayoutPanel1.Height += nAddHeight;
                this.Height += nAddHeight;

                // Centres the spinner over panelBody using its final size; Init calls this last,
                // after all resizing.
                ProgressSelect.Location = new Point(panelBody.Left + (panelBody.Width - ProgressSelect.Width) / 2, panelBody.Top + (panelBody.Height - ProgressSelect.Height) / 2);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the device combo for the chosen server, with an empty first item so device
        /// index i maps to _listSelectDev[i−1].
        /// </summary>
        private void comboBoxConvertSvr_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string strSvrIp = comboBoxConvertSvr.Text;
                ResetSelectDev(strSvrIp);
                comboBoxConvertDev.Items.Clear();
                comboBoxConvertDev.Items.Add(string.Empty);
                foreach (Tuple<DevType.type, ushort> temp in _listSelectDev)
                {
                    comboBoxConvertDev.Items.Add(temp.Item2);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnAdapter_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens modally and passes the AllPlc object itself, so the adapter configuration
                // window works on the same instance this dialog sends.
                new ExternalAdapterWnd(AllPlc) { SysUnit = _sysUnit }.ShowDialog();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Checks the server and device selection and the PLC parameters, asks each affected client
        /// whether a send is allowed, and only then starts the worker.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)//下发
        {
            try
            {
                //1、界面参数检查
                if (string.IsNullOrWhiteSpace(comboBoxConvertSvr.Text))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.empty, lblConvertSvr.Text), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The text must parse as an IP and also be a key of _dicClient; a valid IP of an
                // unknown server is rejected at the next check.
                if (!ValueValidate.IsIP(comboBoxConvertSvr.Text))
                {
                    MessageBox.Show(Common.Resource.Resource.ipFormatErr, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (!_dicClient.ContainsKey(comboBoxConvertSvr.Text.Trim()))
                {
                    MessageBox.Show(Common.Resource.Resource.ServerIpNotExist, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (string.IsNullOrWhiteSpace(comboBoxConvertDev.Text))
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.empty, lblConvertDev.Text), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Only in edit mode are the combo choices copied into _currConvert; in locked mode
                // the converter found by Init is kept.
                if (_convertEnabledEdit)
                {
                    _currConvert.SvrIP = comboBoxConvertSvr.Text;
                    // Index 0 is the empty item, so a selection of 2 reads _listSelectDev[1]; with
                    // no valid selection, type and ID keep their earlier values.
                    if (comboBoxConvertDev.SelectedIndex > 0 && _listSelectDev.Count > comboBoxConvertDev.SelectedIndex - 1)
                    {
                        _currConvert.DevTypee = _listSelectDev[comboBoxConvertDev.SelectedIndex - 1].Item1;
                        _currConvert.DevID = _listSelectDev[comboBoxConvertDev.SelectedIndex - 1].Item2;
                    }
                }

                List<AdapterErr> listErr = new List<AdapterErr>();
                // Messages are shown only when CheckingParam returns true and listErr has entries;
                // each reads "PLC" and the first sub-index plus one, so sub-index 0 becomes PLC1.
                if (_currConvert.CheckingParam(listErr))
                {
                    List<string> listMsg = new List<string>();
                    foreach (AdapterErr item in listErr)
                    {
                        listMsg.Add(string.Format("PLC{0}:{1}", item.ListSubIndex.First() + 1, item.Err));
                    }

                    if (listMsg.Count > 0)
                    {
                        MessageBox.Show(string.Join("\r\n", listMsg), Common.Resource.Resource.tip, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }                

                // Gathers one blocking message covering the converter and any bound devices that
                // cannot receive the file.
                List<string> listNotAllow = new List<string>();
                bool bAllowConvert = true;
                if (!_dicClient.ContainsKey(_currConvert.SvrIP))
                {
                    bAllowConvert = false;
                }
                else
                {
                    Client convertClient = _dicClient[_currConvert.SvrIP];
                    // Called with the same converter and config objects before
                    // AllowSendJsonConfFile is asked, so that check sees any state this call sets.
                    AdapterSendSetWnd.CheckZwjAdapterJsonIsSame(convertClient, _currConvert, _allPlc);
                    if (!convertClient.AllowSendJsonConfFile(_currConvert.DevTypee, _currConvert.DevID, _allPlc, _currConvert))
                    {
                        bAllowConvert = false;
                    }
                }

                // A bound device is blocked if its server is unknown or its client refuses the
                // send; each is listed as server-ID.
                List<string> listBindNotAllow = new List<string>();
                foreach (Tuple<string, DevType.type, ushort, DevType.AdapterTypes> bindDev in _currConvert.ListBindDev)
                {
                    if (!_dicClient.ContainsKey(bindDev.Item1))
                    {
                        listBindNotAllow.Add(string.Format("{0}-{1}", bindDev.Item1, bindDev.Item3));
                    }
                    else if (!_dicClient[bindDev.Item1].AllowSendJsonConfFile(bindDev.Item2, bindDev.Item3, _allPlc, _currConvert))
                    {
                        listBindNotAllow.Add(string.Format("{0}-{1}", bindDev.Item1, bindDev.Item3));
                    }
                }

                // Bound-device failures take precedence: converter A-5 with rejected B-7 gives
                // "A-5(B-7)"; the converter alone is reported only when no bound device failed.
                if (listBindNotAllow.Count > 0)
                {
                    listNotAllow.Add(string.Format("{0}-{1}({2})", _currConvert.SvrIP, _currConvert.DevID, string.Join(",", listBindNotAllow)));
                }
                else if (!bAllowConvert)
                {
                    listNotAllow.Add(string.Format("{0}-{1}", _currConvert.SvrIP, _currConvert.DevID));
                }

                if (listNotAllow.Count > 0)
                {
                    MessageBox.Show(string.Format(Common.Resource.Resource1.ChlRunCannotSendConfigFileToConverter, string.Join(",", listNotAllow)), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //2、显示进度条
                btnSet.Enabled = false;
                // The button is disabled first and re-enabled by the worker's finally block, so a
                // second click cannot start a second send.
                ShowProgress();

                //3、传下发信息，开启线程发送下发命令
                StartThread(_currConvert);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                btnSet.Enabled = true;
                HideProgress();
            }
        }

        private Thread _threadSendCmd;
        private bool _bSending;
        /// <summary>
        /// Starts a background worker only if none is running, so the process can exit without
        /// waiting for it.
        /// </summary>
        private void StartThread(AdapterDeployItem sendItem)
        {
            try
            {
                if (_threadSendCmd == null || !_threadSendCmd.IsAlive)
                {
                    _threadSendCmd = new Thread(RunThreadSendCmd);
                    _threadSendCmd.IsBackground = true;
                    _threadSendCmd.Start(sendItem);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                // If the thread cannot start, the button is re-enabled here, but the spinner shown
                // by the caller stays visible.
                btnSet.Enabled = true;
            }
        }

        //开线程下发命令
        private void RunThreadSendCmd(object obj)
        {
            // bDone becomes true only when every step finishes; strErr holds a message for the
            // finally block, which shows a generic error when it is null.
            bool bDone = false;
            string strErr = null;
            try
            {
                // Run first on this new thread, before any resource string is read here.
                BTS.RefreshLanguage(BTS.Language, null, true);

                AdapterDeployItem sendItem = obj as AdapterDeployItem;
                if (sendItem == null)
                {
                    return;
                }

                // Set before any work so the FormClosing handler refuses to close while sending;
                // the finally block clears it on both paths.
                _bSending = true;

                //修改所有设备适配器配置，以当前所有PLC的数量为准
                _allPlc.SetAdapterPlcComm(sendItem.ListPlcComm);//AllPlc有外部设备PLC通信参数信号

                // Built after the edited PLC rows are written into _allPlc, so the file content
                // reflects those edits.
                AllPlcConfig thisConvert = new AllPlcConfig();
                _allPlc.ThisConvertOther(thisConvert);//外部设备转换器配置文件信号

                // Early returns still pass through finally, which re-enables the button.
                if (!_dicClient.ContainsKey(sendItem.SvrIP))
                {
                    strErr = Common.Resource.Resource.ServerIpNotExist;
                    return;
                }

                // The converter's own client sends the JSON file and later the restart command.
                Client client = _dicClient[sendItem.SvrIP];
                if (sendItem.IsSendZwj)
                {
                    string mySendMsg = JsonConvert.SerializeObject(thisConvert);
                    client.SendAllPlcConfigJson(sendItem.DevTypee, sendItem.DevID, mySendMsg, thisConvert.GUID);
                    LogFile.LogHit(string.Format("{0}-{1}发送外部设备转换器json配置文件:{2}", sendItem.SvrIP, sendItem.DevID, mySendMsg));
                }
                else
                {
                    LogFile.LogHit(string.Format("{0}-{1}与上一次下发的json配置文件一致,本次不再重复发送", sendItem.SvrIP, sendItem.DevID));
                }

                // The time right after the JSON send, used to keep at least about three seconds
                // between sending the file and restarting.
                DateTime dtSend = DateTime.Now;

                //转换器
                MySql.UpdateZwjExternalAdapterConfig(sendItem.SvrIP, (byte)sendItem.DevTypee, sendItem.DevID, _allPlc);//更新自己的适配器配置
                // Stores the same _allPlc configuration for every bound device as well as for the
                // converter, so all of them share one configuration record.
                foreach (var item in sendItem.ListBindDev)
                {
                    MySql.UpdateZwjExternalAdapterConfig(item.Item1, (byte)item.Item2, item.Item3, _allPlc);//更新对应设备的适配器配置
                }
                if (sendItem.IsSendZwj)
                {
                    // Truncated to whole seconds: if the database updates took 1.4 s, diffSec is 1
                    // and the thread sleeps 2000 ms more, about 3.4 s in all.
                    int diffSec = (int)(DateTime.Now - dtSend).TotalSeconds;
                    if (diffSec < 3)
                    {
                        Thread.Sleep((3 - diffSec) * 1000);
                    }
                    client.SendRestartZwj(sendItem.DevTypee, sendItem.DevID);
                }

                // The converter is checked first, followed by every bound device, so each one's
                // signal mapping is compared against the new configuration.
                List<Tuple<string, DevType.type, ushort, DevType.AdapterTypes>> listJudgeDev = new List<Tuple<string, DevType.type, ushort, DevType.AdapterTypes>>() { new Tuple<string, DevType.type, ushort, DevType.AdapterTypes>(sendItem.SvrIP,
                    sendItem.DevTypee, sendItem.DevID, sendItem.AdapterType)};
                listJudgeDev.AddRange(sendItem.ListBindDev);
                foreach (Tuple<string, DevType.type, ushort, DevType.AdapterTypes> judgeDev in listJudgeDev)
                {
                    if (_dicClient.ContainsKey(judgeDev.Item1))
                    {
                        Client clientTemp = _dicClient[judgeDev.Item1];
                        List<Channel> channels = clientTemp.LookForChls(judgeDev.Item2, judgeDev.Item3);
                        List<AdapterMapItem> listMap = MySql.GetListAdapterMapItem(judgeDev.Item1, channels);
                        bool bRestMap = false;
                        // A mapping counts as stale when any entry has a value and a GUID
                        // different from the configuration just sent.
                        if (listMap != null && listMap.Count > 0 && listMap.FindIndex(p => p.HasValue() && !_allPlc.GUID.Equals(p.GUID)) != -1)//设备有映射信号且映射信号的设备未更新
                        {
                            //是否需要自动更新设备映射信号
                            if (ExternalAdapterMapWnd.IsAllowAutoUpdateMapInfo(_allPlc, listMap))
                            {
                                // When the mappings differ only by GUID, the database is updated
                                // and the client is sent the new map, with no prompt.
                                MySql.UpdateExternalAdapterMap(clientTemp.SvrIP, listMap);
                                clientTemp.SendAdapterMapPlus((byte)judgeDev.Item2, judgeDev.Item3, listMap);
                                LogFile.LogHit("外部设备转换器配置文件和外部设备转换器映射仅GUID不同，映射信号一致，自动更新!");
                            }
                            else
                            {
                                bRestMap = true;
                            }
                        }

                        // Invoke blocks this worker until the user has answered and any mapping
                        // window has closed, so devices are handled one after another.
                        if (bRestMap && !IsDisposed && IsHandleCreated)
                        {
                            Invoke(new Action(() =>
                            {
                                HideProgress();

                                // Only the device ID is shown when there is a single client; with
                                // more than one, the server IP is prefixed as server-ID.
                                string strSvrIp = judgeDev.Item3.ToString();
                                bool bShowSvr = false;
                                if (_dicClient != null && _dicClient.Count > 1)
                                {
                                    bShowSvr = true;
                                }
                                if (bShowSvr)
                                {
                                    strSvrIp = string.Format("{0}-{1}", judgeDev.Item1, judgeDev.Item3);
                                }
                                if (MessageBox.Show(string.Format(Common.Resource.Resource1.AdapterFileChangeRemap, strSvrIp), Common.Resource.Resource.tip, MessageBoxButtons.YesNo, 
                                    MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    new ExternalAdapterMapWnd(clientTemp, _allPlc, listMap, bRestMap) { SvrIP = clientTemp.SvrIP, DevTypee = judgeDev.Item2, DevID = judgeDev.Item3,
                                        IsShowSvrIP = bShowSvr }.ShowDialog();
                                }

                                // The spinner comes back because the worker goes on with the next
                                // device after the dialog.
                                ShowProgress();
                            }));
                        }
                    }
                }
                // Reached only when all devices are handled; every early return above leaves it
                // false and leads to the error branch.
                bDone = true;
            }
            catch (ThreadAbortException ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                strErr = ex.Message;
            }
            finally
            {
                // Skipped when the form has been disposed or has no handle, since Invoke needs a
                // live window.
                if (!IsDisposed && IsHandleCreated)
                {
                    Invoke(new Action(() =>
                    {
                        btnSet.Enabled = true;
                        HideProgress();
                        if (!bDone)
                        {
                            // On failure the flag is cleared before the message, so the user can
                            // close the form once the error is shown.
                            _bSending = false;
                            MessageBox.Show(strErr ?? Common.Resource.Resource.error, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        MessageBox.Show(Common.Resource.Resource.DeliverySettingsComplete, Common.Resource.Resource.tip, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        ResetCellStyle();
                        // Cleared before Close, otherwise the FormClosing handler would cancel
                        // this close.
                        _bSending = false;

                        DialogResult = DialogResult.OK;
                        this.Close();
                    }));
                }
            }
        }

        /// <summary>
        /// Refills _listSelectDev with devices of the given server that can act as a converter; an
        /// empty or unknown server leaves it empty.
        /// </summary>
        private void ResetSelectDev(string strSvrIp)
        {
            try
            {
                _listSelectDev.Clear();

                if (string.IsNullOrWhiteSpace(strSvrIp))
                {
                    return;
                }

                if (!_dicClient.ContainsKey(strSvrIp))
                {
                    return;
                }

                var client = _dicClient[strSvrIp];
                List<Device> listAll = client.LookForAllDev(DevType.type.NET);
                foreach (Device temp in listAll)
                {
                    // Skips device types numbered below 26, offline devices, devices with adapter
                    // support disabled and devices already marked as converters.
                    if (((int)temp.DevType) < 26 || !temp.IsOnline || !temp.EnableAdapter || temp.AdapterType == DevType.AdapterTypes.Zwj)
                    {
                        continue;
                    }

                    _listSelectDev.Add(new Tuple<DevType.type, ushort>(temp.DevType, temp.DevID));
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Removes the edit highlight from every PLC cell except the PLC label column after a
        /// successful send.
        /// </summary>
        private void ResetCellStyle()
        {
            try
            {
                foreach (DataGridViewRow row in dataGridViewPlcComm.Rows)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        if (cell.ColumnIndex == colPlc.Index)
                        {
                            continue;
                        }

                        cell.Style.BackColor = dataGridViewPlcComm.DefaultCellStyle.BackColor;
                    }
                }

                // Invalidate repaints the whole grid at once so the cleared colours show without
                // waiting for further interaction.
                dataGridViewPlcComm.Invalidate();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
