/*
 * Hosts one editor per communication interface in a left-aligned tab strip of eight CAN pages and
 * eight RS485 pages, and carries the per-interface DBC data between the caller and those editors.
 * The caller fills DicCount, the two DBC lists, ShowType, EnableEdit and CusVarGroup before the
 * form loads. Load runs Init, which trims or pads the lists to the configured counts, gives each
 * kept page an editor built from Clone() of its entry, and removes the surplus pages. Toolbar
 * actions from the parent go to the editor on the selected page. btnOk_Click asks every editor to
 * confirm, writes their results back into the lists by page position, then rejects repeated IDs
 * within each list.
 */
using Common;
using Common.Resource;
using DevComponents.DotNetBar;
using Network;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Steps
{
    public partial class NetCommItem : Form
    {
        /// <summary>
        /// 每一类通讯的数量
        /// </summary>
        public Dictionary<Type, int> DicCount { get => _dicCount; set => _dicCount = value; }
        /// <summary>
        /// Read only by Init, which passes it to each editor it creates; changing it after Load
        /// does not reach editors that already exist.
        /// </summary>
        public Boolean EnableEdit { get => _enableEdit; set => _enableEdit = value; }
        /// <summary>
        /// Indexed in the same order as the CAN pages, so entry 0 belongs to the first CAN page.
        /// Init trims or pads it, and btnOk_Click overwrites entries with the confirmed editor
        /// results.
        /// </summary>
        public List<DBC> ListCanDbc { get => _listCanDbc; set => _listCanDbc = value; }
        /// <summary>
        /// Same layout as ListCanDbc, with one entry per RS485 page in page order.
        /// </summary>
        public List<DBC> ListRs485 { get => _listRs485; set => _listRs485 = value; }

        /// <summary>
        /// 每一类通讯的数量，例如8个CAN接口，4个Rs485接口
        /// </summary>
        private Dictionary<NetCommItem.Type, int> _dicCount = new Dictionary<NetCommItem.Type, int>();
        /// <summary>
        /// 允许编辑
        /// </summary>
        private Boolean _enableEdit = true;
        /// <summary>
        /// Editors are given Clone() of these entries; the list entries themselves are replaced
        /// only in btnOk_Click.
        /// </summary>
        private List<DBC> _listCanDbc = new List<DBC>();        //CAN接口的数据
        /// <summary>
        /// RS485 counterpart of _listCanDbc; positions match the RS485 pages, and entries are
        /// replaced only in btnOk_Click.
        /// </summary>
        private List<DBC> _listRs485 = new List<DBC>();        //485接口的数据
        /// <summary>
        /// Replaced by the constructor argument, and handed only to the CAN editors.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();      //系统配置

        /// <summary>
        /// 显示类型
        /// </summary>
        public CanDbcEdit.ShowMode ShowType { get => _showType; set => _showType = value; }

        /// <summary>
        /// 数据库是否被修改
        /// </summary>
        public bool IsChanged { get => _isChanged; set => _isChanged = value; }

        /// <summary>
        /// 显示类型
        /// </summary>
        private CanDbcEdit.ShowMode _showType;
        /// <summary>
        /// 是否更改
        /// </summary>
        private bool _isChanged = false;
        /// <summary>
        /// 变量组
        /// </summary>
        private Grouping _cusVarGroup = new Grouping();

        /// <summary>
        /// Init hands this single instance to every CAN and RS485 editor it creates, so all of them
        /// share it.
        /// </summary>
        public Grouping CusVarGroup { get => _cusVarGroup; set => _cusVarGroup = value; }

        /// <summary>
        /// The constructor only builds the controls and stores the configuration. Editors are
        /// created later by Init when the form loads, so properties set between construction and
        /// showing still take effect.
        /// </summary>
        public NetCommItem(SysConfigParam sysConfig)
        {
            InitializeComponent();
            // Overwrites the default SysConfigParam created by the field initializer.
            _sysConfig = sysConfig;
        }

        /// <summary>
        /// 加载主窗口时
        /// </summary>
        public void Init()
        {
            // Any exception below is logged and leaves the pages and editors as far as they got.
            // For example, a negative count makes RemoveRange throw before any editor is built.
            try
            {
                // Collects editor titles in creation order, CAN before RS485, so the first entry
                // is the title reported after loading.
                List<string> listStr = new List<string>();
                // Without a CAN entry in DicCount this block is skipped: no CAN editors are
                // created and all eight CAN pages stay in the tab control.
                if (_dicCount.ContainsKey(Type.CAN))
                {
                    //判断CAN接口连接是否被改变
                    if (_listCanDbc.Count > _dicCount[Type.CAN])
                    {
                        // Drops the entries past the configured count. For example, 5 stored DBCs
                        // with a count of 3 leave entries 0 to 2.
                        _listCanDbc.RemoveRange(_dicCount[Type.CAN], _listCanDbc.Count - _dicCount[Type.CAN]);
                    }

                    // A fresh list in designer order, so listCan[i] is the page for interface i.
                    List<SuperTabControlPanel> listCan = GetTabPanelCan();
                    for (int i = 0; i < _dicCount[Type.CAN]; i++)
                    {
                        // Only eight CAN pages exist, so a count above 8 gets editors for the
                        // first eight pages only.
                        if (i < listCan.Count)
                        {
                            SuperTabControlPanel panel = listCan[i];
                            //当实际CAN接口大于集合数量，则添加一个CAN接口自动分配的1个内存
                            if (i >= _listCanDbc.Count)
                            {
                                // Pads the list so every page has an entry. With 2 stored entries
                                // and a count of 4, indexes 2 and 3 receive new DBC objects.
                                _listCanDbc.Add(new DBC());
                            }
                            // Each editor starts from Clone() of its entry, and btnOk_Click later
                            // reads the result back through SendDBCinfo.
                            CanDbcEdit dbcEdit = new CanDbcEdit(_sysConfig, _listCanDbc[i].Clone(), _showType, CusVarGroup);
                            // A Form can be added as a child control only when it is not
                            // top-level; with TopLevel left true, Controls.Add throws.
                            dbcEdit.TopLevel = false;
                            panel.Controls.Add(dbcEdit);
                            dbcEdit.Dock = DockStyle.Fill;
                            // Set before Show, so the editor is shown in the chosen edit state
                            // from the start.
                            dbcEdit.EnableEdit = _enableEdit;
                            dbcEdit.Show();

                            listStr.Add(dbcEdit.Text);
                        }
                    }

                    // Removes the CAN pages past the count from the tab control, so the later
                    // loops over superTabControl.Controls see only the kept pages.
                    VisibleSuperTabItemCan(_dicCount[Type.CAN]);
                }

                // Same trim, pad and fill steps as the CAN block, applied to the RS485 pages and
                // _listRs485.
                if (_dicCount.ContainsKey(Type.RS485))
                {
                    //判断RS485接口连接是否被改变
                    if (_listRs485.Count > _dicCount[Type.RS485])
                    {
                        _listRs485.RemoveRange(_dicCount[Type.RS485], _listRs485.Count - _dicCount[Type.RS485]);
                    }

                    List<SuperTabControlPanel> list485 = GetTabPanelRs485();
                    for (int i = 0; i < _dicCount[Type.RS485]; i++)
                    {
                        if (i < list485.Count)
                        {
                            SuperTabControlPanel panel = list485[i];
                            //当实际RS485接口大于集合数量，则添加一个RS485接口自动分配的1个内存
                            if (i >= _listRs485.Count)
                            {
                                _listRs485.Add(new DBC());
                            }

                            // Unlike the CAN editor, the RS485 editor receives no system
                            // configuration.
                            Rs485Edit dbcEdit = new Rs485Edit(_listRs485[i].Clone(), _showType, CusVarGroup);
                            dbcEdit.TopLevel = false;
                            panel.Controls.Add(dbcEdit);
                            dbcEdit.Dock = DockStyle.Fill;
                            dbcEdit.EnableEdit = _enableEdit;
                            dbcEdit.Show();
                            listStr.Add(dbcEdit.Text);
                        }
                    }

                    // With a count of 8 or more nothing is removed, and every RS485 page stays.
                    VisibleSuperTabItemRs485(_dicCount[Type.RS485]);
                }

                //默认选中第一个
                this.superTabControl.SelectedTabIndex = 0;
                // Reports the first created editor's title to the parent, CAN before RS485. When
                // neither type has a count, nothing is reported.
                if (listStr.Count > 0)
                {
                    CommItemEvent arg = new CommItemEvent();
                    arg.Title = listStr.First();
                    RefreshText(this, arg);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 加载主窗口时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NetCommItem_Load(object sender, EventArgs e)
        {
            // Init runs from Load, so every property it reads must be set before the form is first
            // shown.
            Init();
        }

        /// <summary>
        /// 获取所有显示通讯的界面
        /// </summary>
        /// <returns></returns>
        private List<SuperTabControlPanel> GetTabPanelCan()
        {
            // Builds a new list in designer order on each call. btnOk_Click relies on this order
            // to map a page to its DBC index.
            List<SuperTabControlPanel> listCanPanel = new List<SuperTabControlPanel>()
            {
                tabPanelCan1,tabPanelCan2,tabPanelCan3,tabPanelCan4,tabPanelCan5,tabPanelCan6,tabPanelCan7,tabPanelCan8,
            };

            return listCanPanel;
        }

        /// <summary>
        /// The eight CAN tab items, in the same designer order as the panels.
        /// </summary>
        private List<SuperTabItem> GetSuperTabItem()
        {
            List<SuperTabItem> listCanItem = new List<SuperTabItem>()
            {
                tabItemCan1,tabItemCan2,tabItemCan3,tabItemCan4,tabItemCan5,tabItemCan6,tabItemCan7,tabItemCan8
            };

            return listCanItem;
        }

        /// <summary>
        /// 仅显示这几个通讯的界面,例如nCount=3时，仅显示can0、can1、can2
        /// </summary>
        private void VisibleSuperTabItemCan(int nCount)
        {
            // A count of 8 or more keeps every page. For example, nCount = 3 removes the pages at
            // indexes 3 to 7, the fourth through the eighth.
            if (nCount < 8)
            {
                List<SuperTabControlPanel> listCanPanel = GetTabPanelCan();
                for (int i = nCount; i < 8; i++)
                {
                    if (i < listCanPanel.Count)
                    {
                        // Once removed from Controls, the panel no longer appears in the loops of
                        // btnOk_Click or the closing handlers.
                        this.superTabControl.Controls.Remove(listCanPanel[i]);
                    }
                }
            }
        }

        /// <summary>
        /// 获取所有显示通讯的界面
        /// </summary>
        /// <returns></returns>
        private List<SuperTabControlPanel> GetTabPanelRs485()
        {
            // Designer order, so index i matches _listRs485[i].
            List<SuperTabControlPanel> listRs485Panel = new List<SuperTabControlPanel>()
            {
                tabPanelRs485_1,tabPanelRs485_2,tabPanelRs485_3,tabPanelRs485_4,tabPanelRs485_5,tabPanelRs485_6,tabPanelRs485_7,tabPanelRs485_8,
            };

            return listRs485Panel;
        }

        /// <summary>
        /// The eight RS485 tab items, in designer order.
        /// </summary>
        private List<SuperTabItem> GetSuperTabItemRs485()
        {
            List<SuperTabItem> listRs485Item = new List<SuperTabItem>()
            {
                tabItemRs485_1,tabItemRs485_2,tabItemRs485_3,tabItemRs485_4,tabItemRs485_5,tabItemRs485_6,tabItemRs485_7,tabItemRs485_8,
            };

            return listRs485Item;
        }

        /// <summary>
        /// 仅显示这几个通讯的界面,例如nCount=3时，仅显示rs485_1、rs485_2、rs485_3
        /// </summary>
        private void VisibleSuperTabItemRs485(int nCount)
        {
            // Same rule as the CAN version: nCount = 5 removes the RS485 pages at indexes 5 to 7.
            if (nCount < 8)
            {
                List<SuperTabControlPanel> listRs485Panel = GetTabPanelRs485();
                for (int i = nCount; i < 8; i++)
                {
                    if (i < listRs485Panel.Count)
                    {
                        this.superTabControl.Controls.Remove(listRs485Panel[i]);
                    }
                }
            }
        }

        /// <summary>
        /// 关闭子窗口的条件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void superTabControl_SelectedTabChanging(object sender, SuperTabStripSelectedTabChangingEventArgs e)
        {
            try
            {
                // This is the page being left. If no page is selected, the access on the next line
                // throws, and the exception is only logged.
                SuperTabControlPanel curPanel = superTabControl.SelectedPanel;
                // Only a CAN editor is looked for, so leaving an RS485 page does nothing here.
                CanDbcEdit dbcEdit = GetCanDbcEdit(curPanel.Controls);
                if (dbcEdit != null)
                {
                    //判断标签集合里有没有标签的搜索界面
                    dbcEdit.CloseFindWnd();
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 选中标签时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void superTabControl_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
        {
            try
            {
                CommItemEvent arg = new CommItemEvent();
                // Runs after the switch, so SelectedPanel is the new page. Its editor's Text
                // becomes the title sent to the parent, with CAN checked before RS485.
                SuperTabControlPanel curPanel = superTabControl.SelectedPanel;
                CanDbcEdit dbcEdit = GetCanDbcEdit(curPanel.Controls);
                if (dbcEdit != null)
                {
                    arg.Title = dbcEdit.Text;
                    RefreshText(sender, arg);
                }
                else
                {
                    Rs485Edit rs485Edit = GetRs485Edit(curPanel.Controls);
                    if (rs485Edit != null)
                    {
                        arg.Title = rs485Edit.Text;
                        RefreshText(sender, arg);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        public void NetCommItem_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Walks the pages still in the tab control and passes the close notification to
                // each CAN editor; RS485 editors are not called here.
                foreach (var vari in this.superTabControl.Controls)
                {
                    if (vari is SuperTabControlPanel)
                    {
                        SuperTabControlPanel cur = vari as SuperTabControlPanel;
                        CanDbcEdit dbcEdit = GetCanDbcEdit(cur.Controls);
                        if (dbcEdit != null)
                        {
                            dbcEdit.DBCEdit_FormClosed(sender, e);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 窗口关闭之前的问询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void NetCommItem_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Each remaining page's editor receives the same FormClosingEventArgs in turn, so
            // whatever one editor sets on it is seen by the next editor and by the caller. There
            // is no try block, so an editor's exception reaches the caller.
            foreach (var vari in this.superTabControl.Controls)
            {
                if (vari is SuperTabControlPanel)
                {
                    SuperTabControlPanel cur = vari as SuperTabControlPanel;
                    CanDbcEdit dbcEdit = GetCanDbcEdit(cur.Controls);
                    if (dbcEdit != null)
                    {
                        dbcEdit.DBCEdit_FormClosing(sender, e);
                        continue;
                    }
                    Rs485Edit rs485Edit = GetRs485Edit(cur.Controls);
                    if (rs485Edit != null)
                    {
                        rs485Edit.Rs485Edit_FormClosing(sender, e);
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// 用户确认选择
        /// </summary>
        /// <returns></returns>
        public bool btnOk_Click()
        {
            try
            {
                // The full designer lists serve only to turn a page into its position, which is
                // also its index in the DBC lists.
                List<SuperTabControlPanel> listCan = GetTabPanelCan();
                List<SuperTabControlPanel> list485 = GetTabPanelRs485();

                // Pages are visited in tab-control order. The first editor that refuses stops the
                // loop, becomes the selected page and makes the method return false. Results
                // already copied from earlier pages stay in the lists.
                foreach (var vari in this.superTabControl.Controls)
                {
                    if (vari is SuperTabControlPanel)
                    {
                        SuperTabControlPanel cur = vari as SuperTabControlPanel;
                        CanDbcEdit dbcEdit = GetCanDbcEdit(cur.Controls);
                        if (dbcEdit != null)
                        {
                            if (!dbcEdit.btnOk_Click())
                            {
                                superTabControl.SelectedPanel = cur;
                                return false;
                            }

                            // For example, tabPanelCan3 gives index 2, so its result replaces
                            // _listCanDbc[2]; Init padded the list, so that index exists.
                            int nIndex = listCan.IndexOf(cur);
                            if (nIndex != -1)
                            {
                                _listCanDbc[nIndex] = dbcEdit.SendDBCinfo;
                                // This method only sets IsChanged to true and never clears it, so
                                // one changed editor marks the whole set as changed.
                                if (dbcEdit.isDbcChanged) IsChanged = true;
                            }

                            continue;
                        }
                        Rs485Edit rs485Edit = GetRs485Edit(cur.Controls);
                        if (rs485Edit != null)
                        {
                            if (!rs485Edit.btnOk_Click())
                            {
                                superTabControl.SelectedPanel = cur;
                                return false;
                            }

                            // Same mapping for RS485: tabPanelRs485_2 gives index 1 and replaces
                            // _listRs485[1] with the editor's Dbc485.
                            int nIndex = list485.IndexOf(cur);
                            if (nIndex != -1)
                            {
                                _listRs485[nIndex] = rs485Edit.Dbc485;
                                if (rs485Edit.IsChanged) IsChanged = true;
                            }

                            continue;
                        }
                    }
                }

                // Runs only after every editor has confirmed, so it checks the results just copied
                // into the lists.
                if (!CheckDbcId())
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Failures are logged with LogHit rather than LogErr, and count as a refusal.
                LogFile.LogHit(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 新建按钮点击事件
        /// </summary>
        public void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                // Forwards to whichever editor is on the selected page, with CAN checked first.
                // With no selected page or no editor, nothing happens.
                SuperTabControlPanel curPanel = superTabControl.SelectedPanel;
                if (curPanel == null) return;
                CanDbcEdit dbcEdit = GetCanDbcEdit(curPanel.Controls);
                if (dbcEdit != null)
                {
                    dbcEdit.btnNew_Click(sender, e);
                    return;
                }
                Rs485Edit rs485Edit = GetRs485Edit(curPanel.Controls);
                if (rs485Edit != null)
                {
                    rs485Edit.btnNew_Click(sender, e);
                    return;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 打开按钮点击事件
        /// </summary>
        public void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // Same dispatch as btnNew_Click, to the editor's open action.
                SuperTabControlPanel curPanel = superTabControl.SelectedPanel;
                if (curPanel == null) return;
                CanDbcEdit dbcEdit = GetCanDbcEdit(curPanel.Controls);
                if (dbcEdit != null)
                {
                    dbcEdit.btnOpen_Click(sender, e);
                    return;
                }
                Rs485Edit rs485Edit = GetRs485Edit(curPanel.Controls);
                if (rs485Edit != null)
                {
                    rs485Edit.btnOpen_Click(sender, e);
                    return;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 保存按钮点击事件
        /// </summary>
        public void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Same dispatch as btnNew_Click, to the editor's save action.
                SuperTabControlPanel curPanel = superTabControl.SelectedPanel;
                if (curPanel == null) return;
                CanDbcEdit dbcEdit = GetCanDbcEdit(curPanel.Controls);
                if (dbcEdit != null)
                {
                    dbcEdit.btnSave_Click(sender, e);
                    return;
                }
                Rs485Edit rs485Edit = GetRs485Edit(curPanel.Controls);
                if (rs485Edit != null)
                {
                    rs485Edit.btnSave_Click(sender, e);
                    return;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 另存为按钮点击事件
        /// </summary>
        public void btnSaveAs_Click(object sender, EventArgs e)
        {
            try
            {
                // Same dispatch as btnNew_Click, to the editor's save-as action.
                SuperTabControlPanel curPanel = superTabControl.SelectedPanel;
                if (curPanel == null) return;
                CanDbcEdit dbcEdit = GetCanDbcEdit(curPanel.Controls);
                if (dbcEdit != null)
                {
                    dbcEdit.btnSaveAs_Click(sender, e);
                    return;
                }
                Rs485Edit rs485Edit = GetRs485Edit(curPanel.Controls);
                if (rs485Edit != null)
                {
                    rs485Edit.btnSaveAs_Click(sender, e);
                    return;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 添加一个Dbc的tab
        /// </summary>
        /// <param name="nIndex"></param>
        public bool AddTabPanelCan(int nIndex)
        {
            // Builds a panel and tab item that copy the first CAN page's location, padding and
            // size, with names taken from nIndex + 1; nIndex = 8 gives tabPanelCan9 and
            // tabItemCan9. It returns true unless setting these properties throws.
            try
            {
                //
                // tabPanelCan
                //
                SuperTabControlPanel tabControl = new SuperTabControlPanel();
                SuperTabItem tabItem = new SuperTabItem();

                // 
                // panel
                // 
                tabControl.Dock = DockStyle.Fill;
                tabControl.Location = this.tabPanelCan1.Location;
                tabControl.Name = string.Format("tabPanelCan{0}", nIndex + 1);
                tabControl.Padding = this.tabPanelCan1.Padding;
                tabControl.Size = this.tabPanelCan1.Size;
                tabControl.TabItem = tabItem;
                // 
                // tabItem
                // 
                tabItem.AttachedControl = tabControl;
                tabItem.CanCustomize = false;
                tabItem.GlobalItem = false;
                tabItem.Name = string.Format("tabItemCan{0}", nIndex + 1);
                tabItem.Text = "CAN";
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// 添加一个Dbc的tab
        /// </summary>
        /// <param name="nIndex"></param>
        public bool AddTabPanelRs485(int nIndex)
        {
            try
            {
                //
                // tabPanelRs485
                //
                SuperTabControlPanel tabControl = new SuperTabControlPanel();
                SuperTabItem tabItem = new SuperTabItem();

                // 
                // panel
                // 
                tabControl.Dock = DockStyle.Fill;
                // Layout is copied from the first CAN page, which in the designer has the same
                // location, padding and size as every RS485 page. With nIndex = 0 the names become
                // tabPanelRs485_1 and tabItemRs485_1.
                tabControl.Location = this.tabPanelCan1.Location;
                tabControl.Name = string.Format("tabPanelRs485_{0}", nIndex + 1);
                tabControl.Padding = this.tabPanelCan1.Padding;
                tabControl.Size = this.tabPanelCan1.Size;
                tabControl.TabItem = tabItem;
                // 
                // tabItem
                // 
                tabItem.AttachedControl = tabControl;
                tabItem.CanCustomize = false;
                tabItem.GlobalItem = false;
                tabItem.Name = string.Format("tabItemRs485_{0}", nIndex + 1);
                tabItem.Text = "RS485";
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// 获取集合的DBC的Edit界面
        /// </summary>
        /// <param name="controls"></param>
        /// <returns></returns>
        public CanDbcEdit GetCanDbcEdit(Control.ControlCollection controls)
        {
            try
            {
                CanDbcEdit info = null;
                // Scans only the direct children and returns the first CanDbcEdit, or null when
                // there is none. Callers use the null result to tell CAN pages from RS485 pages.
                foreach (var variDbc in controls)
                {
                    if (variDbc is CanDbcEdit)
                    {
                        info = variDbc as CanDbcEdit;
                        break;
                    }
                }

                return info;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 获取集合的Rs485布局界面
        /// </summary>
        /// <param name="controls"></param>
        /// <returns></returns>
        public Rs485Edit GetRs485Edit(Control.ControlCollection controls)
        {
            try
            {
                Rs485Edit info = null;
                // Same scan as GetCanDbcEdit, for an Rs485Edit; null means the page holds no RS485
                // editor.
                foreach (var variDbc in controls)
                {
                    if (variDbc is Rs485Edit)
                    {
                        info = variDbc as Rs485Edit;
                        break;
                    }
                }

                return info;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 点击子窗口刷新对应的Tab标题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void RefreshText(Object sender, CommItemEvent e)
        {
            //设置父窗口的文本
            if (this.ParentForm != null)
            {
                // Only a NetCommWnd parent is told, through its RefreshText delegate. When there
                // is no parent form, or the delegate has no handlers, the title goes nowhere.
                if (this.ParentForm is NetCommWnd)
                {
                    ((NetCommWnd)this.ParentForm).RefreshText?.Invoke(sender, e);
                }
            }
        }

        /// <summary>
        /// 检测CanId的值只能用一次
        /// </summary>
        /// <returns></returns>
        public bool CheckDbcId()
        {
            try
            {
                // Compares each non-empty entry with all later ones; stopping at Count - 1 is
                // enough because the last entry has nothing after it. For example, with CanIDs 1,
                // 2, 1 and messages on entry 0, FindIndex from index 1 finds index 2, so the error
                // is shown and false is returned.
                for (int i = 0; i < _listCanDbc.Count - 1; i++)
                {
                    // An entry with no messages is never the first of a reported pair, but it can
                    // still match as a later entry.
                    if (_listCanDbc[i].messages.Count == 0) continue;
                    //找出相同CanId的个数，判断是否大于1。若大于1，不允许继续
                    int nIndex = _listCanDbc.FindIndex(i + 1, p => p.CanID == _listCanDbc[i].CanID);
                    if (nIndex != -1)
                    {
                        MessageBox.Show(string.Format(Resource1.TheSameCANInterfaceExists, _listCanDbc[i].CanID), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                // Same duplicate rule for the RS485 list, comparing the CanID of each entry.
                for (int i = 0; i < _listRs485.Count - 1; i++)
                {
                    if (_listRs485[i].messages.Count == 0) continue;
                    //找出相同CanId的个数，判断是否大于1。若大于1，不允许继续
                    int nIndex = _listRs485.FindIndex(i + 1, p => p.CanID == _listRs485[i].CanID);
                    if (nIndex != -1)
                    {
                        MessageBox.Show(string.Format(Resource1.RS485HasTheSameBusSerialNumber, _listRs485[i].CanID), Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // An exception here is logged and treated as a failed check.
                LogFile.LogErr(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 通讯类型
        /// </summary>
        public enum Type : int
        {
            /// <summary>
            /// Undefine is 0, the default value of this enum.
            /// </summary>
            Undefine = 0,
            /// <summary>
            /// CanDbc and Rs485 below share these values, so DicCount treats Type.CanDbc and
            /// Type.CAN as the same key.
            /// </summary>
            CAN = 1,
            RS485 = 2,
            // The names the right-click send menu gives them.
            CanDbc = CAN, Rs485 = RS485,
        }
    }
}
