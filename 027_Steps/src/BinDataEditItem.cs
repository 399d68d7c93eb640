/*
 * Hosts one editor form per CAN channel, one per RS485 channel and one SMBUS editor, each on its
 * own page of a left-aligned tab control, and keeps the data they edit. Init runs on Load: it
 * sizes the CAN and RS485 lists from DicCount, embeds an editor built from a clone of each entry,
 * and hides the unused tabs. Toolbar actions (new, open, save, save as) go to whichever editor
 * sits on the selected page. btnOk_Click gathers each editor's result back into ListCanDbc,
 * ListRs485 and Smbus, then rejects duplicate bus IDs. RefreshBinData reloads all pages from one
 * combined DBC list plus an SMBUS object.
 */
using Common;
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Steps
{
    public partial class BinDataEditItem : Form
    {
        // 编辑记录
        private bool _isChanged = false;
        /// <summary>
        /// Set to true by btnOk_Click when any editor reports a change or the SMBUS data differs.
        /// Nothing in this class sets it back to false, so once true it stays true until a caller
        /// resets it.
        /// </summary>
        public bool IsChanged { get => _isChanged; set => _isChanged = value; }

        /// <summary>
        /// Number of channels per interface type. Init trims or pads ListCanDbc and ListRs485 to
        /// these counts. A missing key leaves that interface's tabs without editors.
        /// </summary>
        private Dictionary<NetCommItem.Type, int> _dicCount = new Dictionary<NetCommItem.Type, int>();
        public Dictionary<NetCommItem.Type, int> DicCount { get => _dicCount; set => _dicCount = value; }

        /// <summary>
        /// Copied into each embedded editor only when the editor is created. Changing it after Init
        /// or RefreshBinData has no effect on editors that already exist.
        /// </summary>
        private bool _enableEdit = true;
        public bool EnableEdit { get => _enableEdit; set => _enableEdit = value; }

        /// <summary>
        /// Entry i belongs to the i-th CAN page, in the order GetTabPanelCan returns. btnOk_Click
        /// replaces entries with the editors' results.
        /// </summary>
        private List<DBC> _listCanDbc = new List<DBC>();
        public List<DBC> ListCanDbc { get => _listCanDbc; set => _listCanDbc = value; }

        /// <summary>
        /// Same index-to-page mapping as ListCanDbc, but for the RS485 pages from GetTabPanelRs485.
        /// </summary>
        private List<DBC> _listRs485 = new List<DBC>();
        public List<DBC> ListRs485 { get => _listRs485; set => _listRs485 = value; }


        /// <summary>
        /// Replaced wholesale by the SMBUS editor's result in btnOk_Click. The editor itself only
        /// ever works on a clone.
        /// </summary>
        private SMBUS _smbus = new SMBUS();
        public SMBUS Smbus { get => _smbus; set => _smbus = value; }

        /// <summary>
        /// Passed unchanged to the constructor of every embedded editor.
        /// </summary>
        private BinDataWnd.ShowMode _showType;
        public BinDataWnd.ShowMode ShowType { get => _showType; set => _showType = value; }

        public BinDataEditItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the editors. Call it once per form instance, after DicCount, ListCanDbc,
        /// ListRs485, Smbus, EnableEdit and ShowType are set; Load does this. Calling it again
        /// would add a second editor to each panel. Any exception is logged and leaves the pages
        /// partly built.
        /// </summary>
        public void Init()
        {
            try
            {
                List<string> lstNames = new List<string>();
                // Without a CAN entry in DicCount the whole CAN block is skipped. The CAN list is
                // then neither trimmed nor given editors.
                if (_dicCount.ContainsKey(NetCommItem.Type.CAN))
                {
                    // Drops the surplus entries so the list never outgrows the configured count.
                    // Example: count 3 with 5 entries runs RemoveRange(3, 2) and leaves 3.
                    if (_listCanDbc.Count > _dicCount[NetCommItem.Type.CAN])
                    {
                        _listCanDbc.RemoveRange(_dicCount[NetCommItem.Type.CAN], _listCanDbc.Count - _dicCount[NetCommItem.Type.CAN]);
                    }

                    // At most eight CAN pages exist. A count above 8 stops at the eighth page
                    // through the break below, so the list is padded only up to 8 entries.
                    List<SuperTabControlPanel> lstPanel = GetTabPanelCan();
                    for (int nIndex = 0; nIndex < _dicCount[NetCommItem.Type.CAN]; nIndex++)
                    {
                        if (nIndex >= lstPanel.Count)
                        {
                            break;
                        }
                        SuperTabControlPanel tabPanel = lstPanel[nIndex];

                        // Pads the list with an empty DBC when the count exceeds the stored
                        // entries. Example: count 3 with 1 entry adds two new DBC objects at
                        // indexes 1 and 2, which keeps index nIndex valid for the Clone call.
                        if (nIndex >= _listCanDbc.Count)
                        {
                            _listCanDbc.Add(new DBC());
                        }
                        // Dbc
                        BinDataEdit binDataEdit = new BinDataEdit(_listCanDbc[nIndex].Clone(), _showType);
                        // The editor is a Form, so TopLevel must be false before it can be added
                        // as a child control of the tab panel.
                        binDataEdit.TopLevel = false;
                        tabPanel.Controls.Add(binDataEdit);
                        binDataEdit.Dock = DockStyle.Fill;
                        binDataEdit.EnableEdit = _enableEdit;
                        binDataEdit.Show();
                        // Collects editor captions in page order so the first one can become the
                        // initial title.
                        lstNames.Add(binDataEdit.Text);
                    }
                    // Hides CAN pages at or beyond the configured count (see
                    // VisibleSuperTabItemCan).
                    VisibleSuperTabItemCan(_dicCount[NetCommItem.Type.CAN]);
                }

                // RS485 follows the same trim, pad, embed and hide steps as CAN, using ListRs485
                // and the Rs485BinDataEdit editor.
                if (_dicCount.ContainsKey(NetCommItem.Type.RS485))
                {
                    if (_listRs485.Count > _dicCount[NetCommItem.Type.RS485])
                    {
                        _listRs485.RemoveRange(_dicCount[NetCommItem.Type.RS485], _listRs485.Count - _dicCount[NetCommItem.Type.RS485]);
                    }
                    List<SuperTabControlPanel> lstPanel = GetTabPanelRs485();
                    for (int nIndex = 0; nIndex < _dicCount[NetCommItem.Type.RS485]; nIndex++)
                    {
                        if (nIndex >= lstPanel.Count)
                        {
                            break;
                        }
                        SuperTabControlPanel tabPanel = lstPanel[nIndex];

                        if (nIndex >= _listRs485.Count)
                        {
                            _listRs485.Add(new DBC());
                        }
                        // Dbc
                        Rs485BinDataEdit binDataEdit = new Rs485BinDataEdit(_listRs485[nIndex].Clone(), _showType);
                        binDataEdit.TopLevel = false;
                        tabPanel.Controls.Add(binDataEdit);
                        binDataEdit.Dock = DockStyle.Fill;
                        binDataEdit.EnableEdit = _enableEdit;
                        binDataEdit.Show();
                        lstNames.Add(binDataEdit.Text);
                    }
                    VisibleSuperTabItemRs485(_dicCount[NetCommItem.Type.RS485]);
                }

                // SMBUS
                SmbusBinDataEdit smbusBinDataEdit = new SmbusBinDataEdit(_smbus.Clone(), _showType);
                // The SMBUS editor is created whether or not any SMBUS data exists. RefreshBinData
                // may hide its page later.
                smbusBinDataEdit.TopLevel = false;
                tabPanelSmbus.Controls.Add(smbusBinDataEdit);
                smbusBinDataEdit.Dock = DockStyle.Fill;
                smbusBinDataEdit.EnableEdit = _enableEdit;
                smbusBinDataEdit.Show();
                lstNames.Add(smbusBinDataEdit.Text);

                // Index 0 is the first CAN tab in the Tabs order set up by InitializeComponent.
                superTabControl.SelectedTabIndex = 0;
                // Always true at this point because the SMBUS caption was added last. The title
                // sent is the first CAN caption, else the first RS485 caption, else the SMBUS
                // caption.
                if (lstNames.Count > 0)
                {
                    CommItemEvent commItem = new CommItemEvent();
                    commItem.Title = lstNames.First();
                    RefreshText(this, commItem);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Wired to the form's Load event, so the editors are built only once the form is about to
        /// be shown.
        /// </summary>
        private void NetCommItem_Load(object sender, EventArgs e)
        {
          
            Init();
        }

        // 自然顺序
        private List<SuperTabControlPanel> GetTabPanelCan()
        {
            // Returns a new list on every call. Its index order (channel 1 to 8) is the mapping
            // the data lists and btnOk_Click rely on.
            return new List<SuperTabControlPanel>() { tabPanelCan1, tabPanelCan2, tabPanelCan3, tabPanelCan4, tabPanelCan5,
                                                      tabPanelCan6, tabPanelCan7, tabPanelCan8};
        }

        private List<SuperTabItem> GetTabItemCan()
        {
            return new List<SuperTabItem>() { tabItemCan1, tabItemCan2, tabItemCan3, tabItemCan4, tabItemCan5,
                                                      tabItemCan6, tabItemCan7, tabItemCan8 };
        }

        /// <summary>
        /// Example: nCount 3 leaves CAN pages 1 to 3 visible and hides 4 to 8. nCount 0 hides all
        /// eight CAN pages.
        /// </summary>
        private void VisibleSuperTabItemCan(int nCount)
        {
            // A count of 8 or more leaves every CAN page's visibility untouched.
            if (nCount < 8)
            {
                List<SuperTabControlPanel> lstPanel = GetTabPanelCan();
                List<SuperTabItem> lstItem = GetTabItemCan();
                for (int i = 0; i < 8; i++)
                {
                    if (i >= nCount)
                    {
                        lstPanel[i].Visible = false;
                        lstItem[i].Visible = false;
                    }
                    else
                    {
                        lstPanel[i].Visible = true;
                        lstItem[i].Visible = true;
                    }
                }
            }

            // Turns the SMBUS page back on on every call, so RefreshBinData has to decide SMBUS
            // visibility only after calling both visibility methods.
            tabPanelSmbus.Visible = true;
            tabItemSmbus.Visible = true;
        }


        /// <summary>
        /// Same ordering rule as GetTabPanelCan: channel 1 to 8, index aligned with ListRs485.
        /// </summary>
        private List<SuperTabControlPanel> GetTabPanelRs485()
        {
           return new List<SuperTabControlPanel>() {   tabPanelRs485_1, tabPanelRs485_2, tabPanelRs485_3, tabPanelRs485_4, tabPanelRs485_5,
                                                        tabPanelRs485_6, tabPanelRs485_7, tabPanelRs485_8 };
        }


        private List<SuperTabItem> GetTabItemRs485()
        {
            return new List<SuperTabItem>() { tabItemRs485_1, tabItemRs485_2, tabItemRs485_3, tabItemRs485_4, tabItemRs485_5,
                                                      tabItemRs485_6, tabItemRs485_7, tabItemRs485_8 };
        }

        /// <summary>
        /// Mirrors VisibleSuperTabItemCan for the RS485 pages, including forcing the SMBUS page
        /// visible.
        /// </summary>
        private void VisibleSuperTabItemRs485(int nCount)
        {
            if (nCount < 8)
            {
                List<SuperTabControlPanel> lstPanel = GetTabPanelRs485();
                List<SuperTabItem> lstItem = GetTabItemRs485();
                for (int i = 0; i < 8; i++)
                {
                    if (i >= nCount)
                    {
                        lstPanel[i].Visible = false;
                        lstItem[i].Visible = false;
                    }
                    else
                    {
                        lstPanel[i].Visible = true;
                        lstItem[i].Visible = true;
                    }
                }
            }
            tabPanelSmbus.Visible = true;
            tabItemSmbus.Visible = true;
        }

        /// <summary>
        /// Sends the caption of the editor on the newly selected page up to the parent window as
        /// the title. The editor types are probed in the order CAN, RS485, SMBUS, and the first
        /// match wins.
        /// </summary>
        private void superTabControl_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            try
            {
                CommItemEvent commItem = new CommItemEvent();
                SuperTabControlPanel selectedTab = superTabControl.SelectedPanel;
                // Each panel holds at most one editor from Init or RefreshBinData, so the first
                // match is the page's editor.
                BinDataEdit binDataEdit = GetBinDataEdit(selectedTab.Controls);
                if (binDataEdit != null)
                {
                    commItem.Title = binDataEdit.Text;
                    RefreshText(sender, commItem);
                    return;
                }
                Rs485BinDataEdit rs485BinDataEdit = GetRs485BinDataEdit(selectedTab.Controls);
                if (rs485BinDataEdit != null)
                {
                    commItem.Title = rs485BinDataEdit.Text;
                    RefreshText(sender, commItem);
                    return;
                }
                SmbusBinDataEdit smbusBinDataEdit = GetSmbusBinDataEdit(selectedTab.Controls);
                if (smbusBinDataEdit != null)
                {
                    commItem.Title = smbusBinDataEdit.Text;
                    RefreshText(sender, commItem);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Passes the same FormClosingEventArgs to every embedded editor's own closing handler, one
        /// panel after another. This includes panels that are hidden. Panels with no editor are
        /// skipped.
        /// </summary>
        public void NetCommItem_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 在这里对现有的报文保存更改,不管报文是否编辑,都调用报文方法检查保存
            foreach (var item in superTabControl.Controls)
            {
                // superTabControl.Controls can hold children other than panels, so only
                // SuperTabControlPanel items are inspected.
                if (!(item is SuperTabControlPanel))
                {
                    continue;
                }
                SuperTabControlPanel selectedTab = item as SuperTabControlPanel;
                BinDataEdit binDataEdit = GetBinDataEdit(selectedTab.Controls);
                if (binDataEdit != null)
                {
                    binDataEdit.BinDataEdit_FormClosing(sender, e);
                    continue;
                }
                Rs485BinDataEdit rs485BinDataEdit = GetRs485BinDataEdit(selectedTab.Controls);
                if (rs485BinDataEdit != null)
                {
                    rs485BinDataEdit.Rs485BinDataEdit_FormClosing(sender, e);
                    continue;
                }
                SmbusBinDataEdit smbusBinDataEdit = GetSmbusBinDataEdit(selectedTab.Controls);
                if (smbusBinDataEdit != null)
                {
                    smbusBinDataEdit.SmbusBinDataEdit_FormClosing(sender, e);
                    continue;
                }
            }
        }

        /// <summary>
        /// Commits every page. Each editor's own OK logic runs first. The first editor that refuses
        /// selects its page and ends the method with false, so the pages after it are not
        /// committed. Once all pages succeed, duplicate IDs are checked. A thrown exception is
        /// logged with LogHit and gives false.
        /// </summary>
        public bool btnOk_Click()
        {
            try
            {
                // Fresh panel lists used only to turn a panel back into its index in the data
                // lists.
                List<SuperTabControlPanel> lstPanelCan = GetTabPanelCan();
                List<SuperTabControlPanel> lstPanelRs485 = GetTabPanelRs485();
                // 在这里对现有的报文保存更改,不管报文是否编辑,都调用报文方法检查保存
                foreach (var item in superTabControl.Controls)
                {
                    if (!(item is SuperTabControlPanel))
                    {
                        continue;
                    }
                    SuperTabControlPanel selectedTab = item as SuperTabControlPanel;
                    BinDataEdit binDataEdit = GetBinDataEdit(selectedTab.Controls);
                    if (binDataEdit != null)
                    {
                        // 还需再保存一次,否则原数据会被之前修改数据覆盖
                        if (!binDataEdit.btnOk_Click())
                        {
                            // Brings the failing editor's page to the front so the user sees where
                            // input is rejected.
                            superTabControl.SelectedPanel = selectedTab;    // 改正异常项
                            return false;
                        }
                        // 重新获取
                        int index = lstPanelCan.IndexOf(selectedTab);
                        // A panel not in the CAN list, or an editor whose index has no list entry
                        // (for example one added by RefreshBinData beyond the list size), is
                        // validated but its data is not stored.
                        if (index != -1 && index < _listCanDbc.Count)
                        {
                            // The editor's BinDbc replaces the list entry. From here on the list
                            // holds the editor's data rather than the clone made in Init.
                            _listCanDbc[index] = binDataEdit.BinDbc;
                            if (binDataEdit.IsChanged)
                            {
                                IsChanged = true;   // 编辑过
                            }
                        }
                        continue;
                    }
                    Rs485BinDataEdit rs485BinDataEdit = GetRs485BinDataEdit(selectedTab.Controls);
                    if (rs485BinDataEdit != null)
                    {
                        // 还需再保存一次,否则原数据会被之前修改数据覆盖
                        if (!rs485BinDataEdit.btnOk_Click())
                        {
                            superTabControl.SelectedPanel = selectedTab;    // 改正异常项
                            return false;
                        }
                        // 重新获取
                        int index = lstPanelRs485.IndexOf(selectedTab);
                        if (index != -1 && index < _listRs485.Count)
                        {
                            _listRs485[index] = rs485BinDataEdit.BinDbc;
                            if (rs485BinDataEdit.IsChanged)
                            {
                                IsChanged = true;   // 编辑过
                            }
                        }
                        continue;
                    }
                    // smbus
                    SmbusBinDataEdit smbusBinDataEdit = GetSmbusBinDataEdit(selectedTab.Controls);
                    if (smbusBinDataEdit != null)
                    {
                        if (!smbusBinDataEdit.btnOk_Click())
                        {
                            superTabControl.SelectedPanel = selectedTab;    // 改正异常项
                            return false;
                        }
                        // SMBUS has no per-editor change flag here. A change is detected by
                        // comparing the stored object with the editor's result through Equals,
                        // before the stored one is replaced.
                        if (!_smbus.Equals(smbusBinDataEdit.Smbus))
                        {
                            IsChanged = true;
                        }
                        _smbus = smbusBinDataEdit.Smbus;
                        continue;
                    }
                }

                // Runs after all pages are committed, so it checks the updated lists rather than
                // the ones loaded by Init.
                if(!CheckDbcId())
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Unlike the other handlers in this class, failures here go to LogHit rather than
                // LogErr.
                LogFile.LogHit(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Forwards New to the editor on the selected page. Nothing happens when no page is
        /// selected or the page has no editor.
        /// </summary>
        public void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                SuperTabControlPanel selectedTab = superTabControl.SelectedPanel;
                if (selectedTab == null)
                    return;
                // DBC
                BinDataEdit binDataEdit = GetBinDataEdit(selectedTab.Controls);
                if (binDataEdit != null)
                {
                    binDataEdit.btnNew_Click(sender, e);
                    return;
                }
                // rs485
                Rs485BinDataEdit rs485BinDataEdit = GetRs485BinDataEdit(selectedTab.Controls);
                if (rs485BinDataEdit != null)
                {
                    rs485BinDataEdit.btnNew_Click(sender, e);
                    return;
                }
                SmbusBinDataEdit smbusBinDataEdit = GetSmbusBinDataEdit(selectedTab.Controls);
                if (smbusBinDataEdit != null)
                {
                    smbusBinDataEdit.btnNew_Click(sender, e);
                    return;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }


        /// <summary>
        /// Forwards Open to the selected page's editor with the same null and no-editor handling as
        /// btnNew_Click.
        /// </summary>
        public void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                SuperTabControlPanel selectedTab = superTabControl.SelectedPanel;
                if (selectedTab == null)
                    return;

                // DBC
                BinDataEdit binDataEdit = GetBinDataEdit(selectedTab.Controls);
                if (binDataEdit != null)
                {
                    binDataEdit.btnOpen_Click(sender, e);
                    return;
                }
                // rs485
                Rs485BinDataEdit rs485BinDataEdit = GetRs485BinDataEdit(selectedTab.Controls);
                if (rs485BinDataEdit != null)
                {
                    rs485BinDataEdit.btnOpen_Click(sender, e);
                    return;
                }
                SmbusBinDataEdit smbusBinDataEdit = GetSmbusBinDataEdit(selectedTab.Controls);
                if (smbusBinDataEdit != null)
                {
                    smbusBinDataEdit.btnOpen_Click(sender, e);
                    return;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Forwards Save to the selected page's editor. It does not copy anything back into
        /// ListCanDbc, ListRs485 or Smbus; only btnOk_Click does that.
        /// </summary>
        public void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                SuperTabControlPanel selectedTab = superTabControl.SelectedPanel;
                if (selectedTab == null)
                    return;

                // DBC
                BinDataEdit binDataEdit = GetBinDataEdit(selectedTab.Controls);
                if (binDataEdit != null)
                {
                    binDataEdit.btnSave_Click(sender, e);
                    return;
                }
                // rs485
                Rs485BinDataEdit rs485BinDataEdit = GetRs485BinDataEdit(selectedTab.Controls);
                if (rs485BinDataEdit != null)
                {
                    rs485BinDataEdit.btnSave_Click(sender, e);
                    return;
                }
                SmbusBinDataEdit smbusBinDataEdit = GetSmbusBinDataEdit(selectedTab.Controls);
                if (smbusBinDataEdit != null)
                {
                    smbusBinDataEdit.btnSave_Click(sender, e);
                    return;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Forwards Save As to the selected page's editor, probing editor types in the same order
        /// as the other toolbar handlers.
        /// </summary>
        public void btnSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                SuperTabControlPanel selectedTab = superTabControl.SelectedPanel;
                if (selectedTab == null)
                    return;

                // DBC
                BinDataEdit binDataEdit = GetBinDataEdit(selectedTab.Controls);
                if (binDataEdit != null)
                {
                    binDataEdit.btnSaveAs_Click(sender, e);
                    return;
                }
                // rs485
                Rs485BinDataEdit rs485BinDataEdit = GetRs485BinDataEdit(selectedTab.Controls);
                if (rs485BinDataEdit != null)
                {
                    rs485BinDataEdit.btnSaveAs_Click(sender, e);
                    return;
                }
                SmbusBinDataEdit smbusBinDataEdit = GetSmbusBinDataEdit(selectedTab.Controls);
                if (smbusBinDataEdit != null)
                {
                    smbusBinDataEdit.btnSaveAs_Click(sender, e);
                    return;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the first BinDataEdit among the given controls, or null when there is none. The
        /// RS485 and SMBUS lookups below work the same way for their types.
        /// </summary>
        public BinDataEdit GetBinDataEdit(Control.ControlCollection controls)
        {
            try
            {
                BinDataEdit binDataEdit = null;
                // Stops at the first match, so a second editor of the same type in one panel would
                // be ignored.
                foreach (var item in controls)
                {
                    if (item is BinDataEdit)
                    {
                        binDataEdit = item as BinDataEdit;
                        break;
                    }
                }
                return binDataEdit;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        public Rs485BinDataEdit GetRs485BinDataEdit(Control.ControlCollection controls)
        {
            try
            {
                Rs485BinDataEdit rs485BinDataEdit = null;
                foreach (var item in controls)
                {
                    if (item is Rs485BinDataEdit)
                    {
                        rs485BinDataEdit = item as Rs485BinDataEdit;
                        break;
                    }
                }
                return rs485BinDataEdit;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        public SmbusBinDataEdit GetSmbusBinDataEdit(Control.ControlCollection controls)
        {
            try
            {
                SmbusBinDataEdit smbusBinDataEdit = null;
                foreach (var item in controls)
                {
                    if (item is SmbusBinDataEdit)
                    {
                        smbusBinDataEdit = item as SmbusBinDataEdit;
                        break;
                    }
                }
                return smbusBinDataEdit;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Raises the parent BinDataWnd's RefreshText delegate. Nothing happens when this form is
        /// not hosted inside a BinDataWnd or no handler is attached.
        /// </summary>
        public void RefreshText(object sender, CommItemEvent e)
        {
            // ParentForm is set only after the form is embedded, so a title sent before that is
            // dropped.
            if(ParentForm != null && ParentForm is BinDataWnd)
            {
                (ParentForm as BinDataWnd).RefreshText?.Invoke(sender, e);
            }
        }

        /// <summary>
        /// Returns false and shows an error box on the first pair of entries with the same CanID.
        /// The CAN list is scanned before the RS485 list. Empty or single-entry lists pass.
        /// </summary>
        public bool CheckDbcId()
        {
            try
            {
                // Stops at Count - 1 because the last entry has nothing after it to compare with.
                // An entry with no messages is skipped as the first of a pair.
                for (int i = 0; i < _listCanDbc.Count - 1; i++)
                {
                    if (_listCanDbc[i].messages.Count == 0)
                        continue;
                    // Searches only entries after i, so each pair is tested once. Example: CanIDs
                    // [1, 2, 1] with entry 0 holding messages finds index 2, and the error shows
                    // ID 1. A later match still counts even if it has no messages.
                    if (_listCanDbc.FindIndex(i + 1, (p) => { return p.CanID == _listCanDbc[i].CanID; }) != -1)
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource1.TheSameCANInterfaceExists, _listCanDbc[i].CanID), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                // Same duplicate scan for RS485, where CanID holds the bus number shown in the
                // message.
                for (int i = 0; i < _listRs485.Count - 1; i++)
                {
                    if (_listRs485[i].messages.Count == 0)
                        continue;
                    if (_listRs485.FindIndex(i + 1, (p) => { return p.CanID == _listRs485[i].CanID; }) != -1)
                    {
                        MessageBox.Show(string.Format(Common.Resource.Resource1.RS485HasTheSameBusSerialNumber, _listRs485[i].CanID), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Reloads every page from a combined list, split by sendType. Existing editors are
        /// refilled in place. Missing editors are created only for channels above the DicCount
        /// setting or when DicCount has no key for that type. Page visibility and the selected tab
        /// are then reset. It does not write into ListCanDbc, ListRs485 or Smbus.
        /// </summary>
        public void RefreshBinData(List<DBC> listDbc,SMBUS smbus)
        {
            try
            {
                // Entries whose sendType is neither Can nor Rs485 are dropped. Order within each
                // type decides which channel page an entry lands on.
                List<DBC> listDbcCan = listDbc.FindAll(p => { return p.sendType == DBC.Type.Can; });
                List<DBC> listDbcRs485 = listDbc.FindAll(p => { return p.sendType == DBC.Type.Rs485; });

                // CAN
                int canCount = 0;
                int rs485Count = 0;
                if (listDbcCan.Count > 0)
                {
                    List<SuperTabControlPanel> lstPanel = GetTabPanelCan();
                    // Capped at the eight pages. Example: 10 CAN entries fill pages 1 to 8, and
                    // the last two are not shown.
                    canCount = Math.Min(lstPanel.Count, listDbcCan.Count);
                    for (int index = 0; index < canCount; index++)
                    {
                        // Editors built by Init or by an earlier RefreshBinData call are reused
                        // rather than replaced.
                        BinDataEdit binDataEdit = GetBinDataEdit(lstPanel[index].Controls);
                        DBC item = new DBC();
                        if(listDbcCan.Count > index)
                        {
                            item = listDbcCan[index];
                        }
                        if (binDataEdit != null)
                        {
                            binDataEdit.InitDataGridView(item);
                            binDataEdit.RefreshPackCtrol(item);
                        }
                        else
                        {
                            // An index below the configured count with no editor gets none here.
                            // The page stays empty but visible.
                            if (!_dicCount.ContainsKey(NetCommItem.Type.CAN) ||
                                (_dicCount.ContainsKey(NetCommItem.Type.CAN) && _dicCount[NetCommItem.Type.CAN] <= index))
                            {
                                // 显示没有的
                                binDataEdit = new BinDataEdit(item.Clone(), _showType);
                                binDataEdit.TopLevel = false;
                                lstPanel[index].Controls.Add(binDataEdit);
                                binDataEdit.Dock = DockStyle.Fill;
                                binDataEdit.EnableEdit = _enableEdit;
                                binDataEdit.Show();
                            }
                        }
                    }
                }
                // Runs even when there are no CAN entries. canCount 0 then hides all CAN pages.
                VisibleSuperTabItemCan(canCount);
                // RS485
                if (listDbcRs485.Count > 0)
                {
                    List<SuperTabControlPanel> lstPanel = GetTabPanelRs485();
                    rs485Count = Math.Min(lstPanel.Count, listDbcRs485.Count);
                    for (int index = 0; index < rs485Count; index++)
                    {
                        Rs485BinDataEdit binDataEditRs485 = GetRs485BinDataEdit(lstPanel[index].Controls);
                        DBC item = new DBC();
                        if (listDbcRs485.Count > index)
                        {
                            item = listDbcRs485[index];
                        }
                        if (binDataEditRs485 != null)
                        {
                            binDataEditRs485.InitDataGridView(item);
                            binDataEditRs485.RefreshPackCtrol(item);
                        }
                        else
                        {
                            if (!_dicCount.ContainsKey(NetCommItem.Type.RS485) ||
                                (_dicCount.ContainsKey(NetCommItem.Type.RS485) && _dicCount[NetCommItem.Type.RS485] <= index))
                            {
                                binDataEditRs485 = new Rs485BinDataEdit(item.Clone(), _showType);
                                binDataEditRs485.TopLevel = false;
                                lstPanel[index].Controls.Add(binDataEditRs485);
                                binDataEditRs485.Dock = DockStyle.Fill;
                                binDataEditRs485.EnableEdit = _enableEdit;
                                binDataEditRs485.Show();
                            }
                        }
                    }
                }
                VisibleSuperTabItemRs485(rs485Count);

                // smbus
                if (smbus == null || smbus.GetAllCount() == 0)
                {
                    // Both RS485 and CAN visibility calls have just forced the SMBUS page visible,
                    // so this hide must come after them to take effect.
                    tabItemSmbus.Visible = false;
                    tabPanelSmbus.Visible = false;
                }
                else
                {
                    SmbusBinDataEdit smbusBinDataEdit = GetSmbusBinDataEdit(tabPanelSmbus.Controls);
                    if (smbusBinDataEdit != null)
                    {
                        smbusBinDataEdit.InitDataGridView(smbus);
                    }
                }

                // CAN page 1 is picked only when nothing is selected. With no CAN data, RS485 page
                // 1 is picked. With neither, the SMBUS page is picked, even if it was just hidden.
                if (canCount > 0 && superTabControl.SelectedTabIndex == -1)
                {
                    superTabControl.SelectedTab = tabItemCan1;
                }
                else if (canCount == 0 && rs485Count > 0)
                {
                    superTabControl.SelectedTab = tabItemRs485_1;
                }
                else if (canCount + rs485Count == 0)
                {
                    superTabControl.SelectedTab = tabItemSmbus;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
