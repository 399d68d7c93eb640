/*
 * Manages user groups and users through a network client. A left-hand tree of six action nodes
 * picks one of six stacked panels. Each panel is refilled by its Init method when it is shown, and
 * the submit button runs the matching Refer method for the panel that is current. Load asks the
 * client for the group and user lists. OnGetPopedom copies the answer into two local caches that
 * every panel reads. Each Refer method checks its input, updates the caches, and sends one
 * SetPopedom packet. Group permissions are picked in a checkbox tree that has a select-all node,
 * then packed into a 64-byte bit mask.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.AdvTree;
using System.Linq;

namespace BTS
{
    public partial class UserManagerWnd : Form
    {
        /// <summary>
        /// The six action panels, in the same order as _nodeList, so a node's index in _nodeList is
        /// the index of its panel here.
        /// </summary>
        List<DevComponents.DotNetBar.PanelEx> _panelList = new List<DevComponents.DotNetBar.PanelEx>();
        /// <summary>
        /// The panel now shown. OnNodeSelectChange compares it to skip re-selecting the same panel,
        /// and btnOK_Click uses it to choose which Refer method runs. It is null only until the
        /// constructor's first OnNodeSelectChange.
        /// </summary>
        DevComponents.DotNetBar.PanelEx _currentPanel = null;
        /// <summary>
        /// The six clickable action nodes. The two parent nodes are not listed, so clicking them
        /// gives index -1 and changes nothing.
        /// </summary>
        List<Node> _nodeList = new List<Node>();

        /// <summary>
        /// Local copy of the groups, filled by OnGetPopedom and changed by the group Refer methods
        /// before each packet is sent. All combo boxes and permission checks are built from it, not
        /// from the server.
        /// </summary>
        List<UserGroupInfo> _sysUserGroup = new List<UserGroupInfo>();
        /// <summary>
        /// Local copy of the users, matched by UserName for duplicate checks, lookups and deletes.
        /// A group's members are found by comparing GroupName text.
        /// </summary>
        List<UserInfo> _sysUser = new List<UserInfo>();
        Network.Client _client;
        /// <summary>
        /// Write-only. It must be set before the form loads, or UserManagerWnd_Load sends no
        /// request. Every Refer method also returns early while it is null or not connected.
        /// </summary>
        public Network.Client Client
        {
            set { _client = value; }
        }

        public UserManagerWnd()
        {
            InitializeComponent();


            Icon = Common.ProgramImage.Icon;

            // The Designer places all six panels in the right half of the split container. Filling
            // them makes them overlap, so only the one with Visible true is seen.
            _panelList.Add(panelAddGroup);
            _panelList.Add(panelModifyGroup);
            _panelList.Add(panelDelGroup);
            _panelList.Add(panelAddUser);
            _panelList.Add(panelModifyUser);
            _panelList.Add(panelDelUser);
            _panelList.ForEach(table => { table.Dock = DockStyle.Fill; });

            _nodeList.Add(nodeAddUserGroup);
            _nodeList.Add(nodeModifyUserGroup);
            _nodeList.Add(nodeDelUserGroup);
            _nodeList.Add(nodeAddUser);
            _nodeList.Add(nodeModifyUser);
            _nodeList.Add(nodeDelUser);

            // Shows the add-group panel at start, so _currentPanel is never null once the form
            // exists.
            OnNodeSelectChange(0);
            // Runs after InitializeComponent so the resource strings replace the Designer's fixed
            // captions.
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            // Labels get a ':' appended here because the resource strings hold only the bare word.
            Text = Common.Resource.Resource.userManager;
            nodeUserGroup.Text = Common.Resource.Resource.userGroup;
            nodeAddUserGroup.Text = Common.Resource.Resource.addUserGroup;
            nodeModifyUserGroup.Text = Common.Resource.Resource.ModifyUserGroup;
            nodeDelUserGroup.Text = Common.Resource.Resource.DelUserGroup;
            nodeUser.Text = Common.Resource.Resource.user;
            nodeAddUser.Text = Common.Resource.Resource.addUser;
            nodeModifyUser.Text = Common.Resource.Resource.modifyUser;
            nodeDelUser.Text = Common.Resource.Resource.deleteUser;

            lblDelUserGroup.Text = Common.Resource.Resource.DelUserGroup;
            lblUserGroup1.Text = Common.Resource.Resource.userGroup + ":";

            lblModifyUserGroup.Text = Common.Resource.Resource.ModifyUserGroup;
            lblUserGroup2.Text = Common.Resource.Resource.userGroup + ":";

            lblAddUserGroup.Text = Common.Resource.Resource.addUserGroup;
            lblUserGroup3.Text = Common.Resource.Resource.userGroup + ":";

            lblDelUser.Text = Common.Resource.Resource.deleteUser;
            lblUserGroup4.Text = Common.Resource.Resource.userGroup + ":";
            lblUserName1.Text = Common.Resource.Resource.userName + ":";

            lblModifyUser.Text = Common.Resource.Resource.modifyUser;
            lblUserGroup5.Text = Common.Resource.Resource.userGroup + ":";
            lblUserName2.Text = Common.Resource.Resource.userName + ":";
            lblPwd1.Text = Common.Resource.Resource.pwd + ":";

            lblAddUser.Text = Common.Resource.Resource.addUser;
            lblUserGroup6.Text = Common.Resource.Resource.userGroup + ":";
            lblUserName3.Text = Common.Resource.Resource.userName + ":";
            lblPwd2.Text = Common.Resource.Resource.pwd + ":";
            lblNewPwdInUserAdd.Text = Common.Resource.Resource.newPwd + ":";
            checkBoxShowCharacter1.Text = Common.Resource.Resource.showPwd;
            checkBoxShowCharacter2.Text = Common.Resource.Resource.showPwd;
            btnOK.Text = Common.Resource.Resource.submit;
            btnCancel.Text = Common.Resource.Resource.close;
        }

        private void UserManagerWnd_Load(object sender, EventArgs e)
        {
            // Without a client no request is sent, and the caches stay empty. The group panels
            // then list no groups.
            if (_client != null)
            {
                // One request carries two entries, first the group list and then the user list.
                // The form passes itself to the client. OnGetPopedom is the public method that
                // takes lists of the group and user response types.
                var packetInfo = new BTSCS.PacketGetPopedom();
                var userInfo = new BTSCS.PacketGetPopedom.UserInfo();
                userInfo.OperateType = BTSCS.PacketGetPopedom.UserInfo.type.group;
                packetInfo.ListGetUserInfo.Add(userInfo);
                userInfo = new BTSCS.PacketGetPopedom.UserInfo();
                userInfo.OperateType = BTSCS.PacketGetPopedom.UserInfo.type.user;
                packetInfo.ListGetUserInfo.Add(userInfo);
                _client.SendGetPopedom(packetInfo, this);
            }
        }

        /// <summary>
        /// Does nothing when no panel matches. Any exception from the Refer methods is logged and
        /// the dialog stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (_currentPanel == panelAddGroup)
                {
                    ReferAddUserGroup();
                }
                else if (_currentPanel == panelModifyGroup)
                {
                    ReferModifyUserGroup();
                }
                else if (_currentPanel == panelDelGroup)
                {
                    ReferDelUserGroup();
                }
                else if (_currentPanel == panelAddUser)
                {
                    ReferAddUser();
                }
                else if (_currentPanel == panelModifyUser)
                {
                    ReferModifyUser();
                }
                else if (_currentPanel == panelDelUser)
                {
                    ReferDelUser();
                }
            }
            catch(Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// IndexOf gives -1 for a node not in _nodeList, and OnNodeSelectChange ignores that.
        /// </summary>
        private void node_NodeClick(object sender, EventArgs e)
        {
            Node node = sender as Node;
            int index = _nodeList.IndexOf(node);
            OnNodeSelectChange(index);
        }

        /// <summary>
        /// Switches the visible panel and then refills it. The index is shared by _nodeList and
        /// _panelList, so 0 to 5 map to add group, modify group, delete group, add user, modify
        /// user and delete user.
        /// </summary>
        void OnNodeSelectChange(int index)
        {
            try
            {
                if (index < 0 || index >= _panelList.Count)
                {
                    return;
                }
                // Clicking the node of the panel already shown returns here. Its fields keep
                // whatever the user typed, because Init is not run again.
                if (_currentPanel == _panelList[index])
                {
                    return;
                }
                if (_currentPanel != null)
                {
                    _currentPanel.Visible = false;
                }
                _panelList[index].Visible = true;
                _currentPanel = _panelList[index];

                // Init runs after the panel becomes current, so the combo-box handlers it triggers
                // see the right _currentPanel.
                if (_currentPanel == panelAddGroup)
                {
                    InitAddUserGroup();
                }
                else if (_currentPanel == panelModifyGroup)
                {
                    InitModifyUserGroup();
                }
                else if (_currentPanel == panelDelGroup)
                {
                    InitDelUserGroup();
                }
                else if (_currentPanel == panelAddUser)
                {
                    InitAddUser();
                }
                else if (_currentPanel == panelModifyUser)
                {
                    InitModifyUser();
                }
                else if (_currentPanel == panelDelUser)
                {
                    InitDelUser();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Fills the two caches from the response. Each argument is cast with 'as', so an argument
        /// of another type, or null, is skipped and leaves that cache as it is. Entries are
        /// appended and the caches are not cleared first.
        /// </summary>
        public void OnGetPopedom(object objGroup, object objUser)
        {
            List<BTSCS.PacketGetPopedomResp.UGroupInfo> ugroupList = objGroup as List<BTSCS.PacketGetPopedomResp.UGroupInfo>;
            if (ugroupList != null)
            {
                foreach (BTSCS.PacketGetPopedomResp.UGroupInfo ugroup in ugroupList)
                {
                    UserGroupInfo userGroup = new UserGroupInfo();
                    // Group names are stripped of trailing '\0' characters after conversion. User
                    // fields below are not trimmed, so later name comparisons use them exactly as
                    // ByteToStr returns them.
                    userGroup.GroupName = Common.StrChg.ByteToStr(ugroup.UserGroup, true).Trim(new char[] { '\0' });
                    // The permission bytes are stored as received.
                    // comboBoxGroupModify_SelectedIndexChanged decodes them later.
                    userGroup.PepodomCode = ugroup.Popedom;
                    userGroup.IsAdmin = ugroup.IsAdmin;
                    _sysUserGroup.Add(userGroup);
                }
            }

            List<BTSCS.PacketGetPopedomResp.UserInfo> userList = objUser as List<BTSCS.PacketGetPopedomResp.UserInfo>;
            if (userList != null)
            {
                foreach (BTSCS.PacketGetPopedomResp.UserInfo user in userList)
                {
                    UserInfo userinfo = new UserInfo();
                    userinfo.UserName = Common.StrChg.ByteToStr(user.User, true);
                    userinfo.GroupName = Common.StrChg.ByteToStr(user.UserGroup, true);
                    userinfo.Pwd = Common.StrChg.ByteToStr(user.Pwd, true);
                    _sysUser.Add(userinfo);
                }
            }
            // After the constructor the current panel is already index 0, so this call returns at
            // the same-panel check and the add-group panel is not rebuilt.
            OnNodeSelectChange(0);
        }

        /// <summary>
        /// Rebuilds the add-group permission tree with one select-all node first, then one checkbox
        /// node per type in UserManager.Default. All nodes start unchecked and the name box is
        /// cleared.
        /// </summary>
        void InitAddUserGroup()
        {
            txtNewGroupName.Text = string.Empty;

            advTreeUserGroupAdd.BeginUpdate();
            advTreeUserGroupAdd.Nodes.Clear();

            NodeExx nodetmp = new NodeExx();
            nodetmp.T = UserManager.type.SelectAll;
            nodetmp.Name = nodetmp.T.ToString();
            // NodeExx.ToString returns UserManager.Text for its type, so the node shows that text.
            nodetmp.Text = nodetmp.ToString();
            nodetmp.CheckBoxVisible = true;
            advTreeUserGroupAdd.Nodes.Add(nodetmp);
            // Kept so the click handlers can read and set the select-all state without searching
            // the tree.
            _nodeAddSelectAll = nodetmp;

            foreach (UserManager.type type in UserManager.Default)
            {
                nodetmp = new NodeExx();
                nodetmp.T = type;
                nodetmp.Name = nodetmp.T.ToString();
                nodetmp.Text = nodetmp.ToString();
                nodetmp.CheckBoxVisible = true;
                advTreeUserGroupAdd.Nodes.Add(nodetmp);
            }
            advTreeUserGroupAdd.EndUpdate();

        }

        /// <summary>
        /// Select-all node of the add-group tree. It stays null until InitAddUserGroup has run, and
        /// both reset helpers return early while it is null.
        /// </summary>
        NodeExx _nodeAddSelectAll;
        /// <summary>
        /// Bound to both click and double-click. A click on select-all pushes its state down to the
        /// other nodes. A click on any other node recomputes the select-all state from them.
        /// </summary>
        private void advTreeUserGroupAdd_NodeClick(object sender, TreeNodeMouseEventArgs e)
        {
            try
            {
                if (!(e.Node is NodeExx))
                {
                    return;
                }
                if (((NodeExx)e.Node).T == UserManager.type.SelectAll)
                {
                    ResetAllSetAddNodeChecked();
                }
                else
                {
                    ResetAddNodeChecked();
                }
            }
            catch(Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Only a fully Checked or Unchecked select-all node is copied to the others. An
        /// Indeterminate state leaves every node as it is.
        /// </summary>
        void ResetAllSetAddNodeChecked()
        {
            try
            {
                if (_nodeAddSelectAll == null)
                {
                    return;
                }
                if (_nodeAddSelectAll.CheckState == CheckState.Checked)
                {
                    foreach (Node node in advTreeUserGroupAdd.Nodes)
                    {
                        if (!(node is NodeExx) || ((NodeExx)node).T == UserManager.type.SelectAll)
                        {
                            continue;
                        }
                        node.Checked = true;
                    }
                }
                else if (_nodeAddSelectAll.CheckState == CheckState.Unchecked)
                {
                    foreach (Node node in advTreeUserGroupAdd.Nodes)
                    {
                        if (!(node is NodeExx) || ((NodeExx)node).T == UserManager.type.SelectAll)
                        {
                            continue;
                        }
                        node.Checked = false;
                    }
                }
            }
            catch(Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }
        /// <summary>
        /// Sets the select-all node from the others: all checked gives Checked, none checked gives
        /// Unchecked, and a mix gives Indeterminate. For example, 2 of 3 checked gives
        /// Indeterminate. With no other nodes both flags stay true, and the result is Checked.
        /// </summary>
        void ResetAddNodeChecked()
        {
            try
            {
                if (_nodeAddSelectAll == null)
                {
                    return;
                }
                bool isAll = true;
                bool isUnAll = true;
                foreach (Node node in advTreeUserGroupAdd.Nodes)
                {
                    if (!(node is NodeExx) || ((NodeExx)node).T == UserManager.type.SelectAll)
                    {
                        continue;
                    }
                    if (node.Checked)
                    {
                        isUnAll = false;
                    }
                    else
                    {
                        isAll = false;
                    }
                }
                if (isAll)
                {
                    _nodeAddSelectAll.CheckState = CheckState.Checked;
                }
                else if (isUnAll)
                {
                    _nodeAddSelectAll.CheckState = CheckState.Unchecked;
                }
                else
                {
                    _nodeAddSelectAll.CheckState = CheckState.Indeterminate; 
                }
            }
            catch(Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Checks run in order: connection, empty name, duplicate name, then a cap of 10 groups.
        /// The admin groups count toward the cap. Any failed check shows a message, except the
        /// connection check, which returns silently.
        /// </summary>
        void ReferAddUserGroup()
        {
            if (_client == null || !_client.Connected)
            {
                return;
            }
            if(string.IsNullOrEmpty(txtNewGroupName.Text))
            {
                MessageBox.Show(Common.Resource.Resource.userGroupEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string strName = txtNewGroupName.Text;
            var result = _sysUserGroup.Where(table => { return table.GroupName == strName; });
            if (result != null && result.Count() > 0)
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.userGroupExist, strName), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The cap is checked against the local cache, so groups added in this session count
            // toward it.
            if(_sysUserGroup.Count >= 10)
            {
                MessageBox.Show(string.Format(Common.Resource.Resource.userGroupCountToMuch), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            UserGroupInfo userGroup = new UserGroupInfo();
            userGroup.GroupName = strName;
            byte[] bytePepdom = new byte[64];
            // Only its length is used here, 64 × 8 = 512 bits, as the upper bound for a type's
            // integer value.
            BitArray ba = new BitArray(new byte[64]);
            foreach (NodeExx node in advTreeUserGroupAdd.Nodes)
            {
                if (!UserManager.Default.Contains(node.T))
                {
                    continue;
                }
                // A type's integer value sets bit (value - 1) of the mask. For value 10, nIndex =
                // 9 / 8 = 1 and the bit is 1 << (9 % 8) = 2, so byte 1 gets 0x02 added.
                int index = (int)node.T;
                if (index >= ba.Length)
                {
                    continue;
                }

                if (node.Checked)
                {
                    int nIndex = (index - 1) / 8;
                    int nTemp = Convert.ToInt32(bytePepdom[nIndex].ToString());
                    int nTemp2 = 1 << (index - 1) % 8;
                    // OR-ing keeps bits already set in the byte. GetBytes(int)[0] takes the low
                    // byte on a little-endian platform, which is enough because the value stays
                    // below 256.
                    bytePepdom[nIndex] = BitConverter.GetBytes(nTemp | nTemp2)[0];
                }
            }
            userGroup.PepodomCode = bytePepdom;
            // The cache is updated before the packet is sent. Without this, a second add with the
            // same name would pass the duplicate check. InitAddUserGroup then clears the form for
            // the next entry.
            _sysUserGroup.Add(userGroup);
            InitAddUserGroup();

            var packet = new BTSCS.PacketSetPopedom();
            BTSCS.PacketSetPopedom.UGroupInfo ugInfo = new BTSCS.PacketSetPopedom.UGroupInfo();
            ugInfo.OperateType = BTSCS.PacketSetPopedom.UGroupInfo.type.add;
            ugInfo.UserGroup = Common.StrChg.StrToByte(userGroup.GroupName);
            ugInfo.Popedom = userGroup.PepodomCode;
            packet.ListUserGroup.Add(ugInfo);
            _client.SendSetPopedom(packet, this);
        }



        /// <summary>
        /// Lists only non-admin groups. When there are none it returns before the permission tree
        /// is rebuilt, so the tree keeps any nodes it already had.
        /// </summary>
        void InitModifyUserGroup()
        {
            comboBoxGroupModify.BeginUpdate();
            comboBoxGroupModify.Items.Clear();
            comboBoxGroupModify.EndUpdate();

            List<UserGroupInfo> groupNoadmin = _sysUserGroup.Where(table => { return table.IsAdmin == false; }).ToList<UserGroupInfo>();
            if (groupNoadmin == null || groupNoadmin.Count <= 0)
            {
                return;
            }
            comboBoxGroupModify.BeginUpdate();
            foreach (UserGroupInfo userGroup in groupNoadmin)
            {
                comboBoxGroupModify.Items.Add(userGroup.GroupName);
            }
            comboBoxGroupModify.EndUpdate();

            advTreeUserGroupModify.BeginUpdate();
            advTreeUserGroupModify.Nodes.Clear();

            NodeExx nodetmp = new NodeExx();
            nodetmp.T = UserManager.type.SelectAll;
            nodetmp.Name = nodetmp.T.ToString();
            nodetmp.Text = nodetmp.ToString();
            nodetmp.CheckBoxVisible = true;
            advTreeUserGroupModify.Nodes.Add(nodetmp);

            // Stored before the other nodes are added, so the handlers below can use it as soon as
            // the tree is filled.
            _nodeModifySelectAll = nodetmp;
            foreach (UserManager.type type in UserManager.Default)
            {
                nodetmp = new NodeExx();
                nodetmp.T = type;
                nodetmp.Name = nodetmp.T.ToString();
                nodetmp.Text = nodetmp.ToString();
                nodetmp.CheckBoxVisible = true;
                advTreeUserGroupModify.Nodes.Add(nodetmp);
            }
            advTreeUserGroupModify.EndUpdate();
            // Runs last, after the tree exists, because this raises
            // comboBoxGroupModify_SelectedIndexChanged, which sets the checks from the selected
            // group's stored mask.
            comboBoxGroupModify.SelectedIndex = 0;
        }

        /// <summary>
        /// Select-all node of the modify-group tree. It is set each time InitModifyUserGroup
        /// rebuilds the tree past its empty-list return.
        /// </summary>
        NodeExx _nodeModifySelectAll;
        /// <summary>
        /// Same split as the add-group handler: select-all pushes its state down, and any other
        /// node updates the select-all state.
        /// </summary>
        private void advTreeUserGroupModify_NodeClick(object sender, TreeNodeMouseEventArgs e)
        {
            try
            {
                if (!(e.Node is NodeExx))
                {
                    return;
                }
                if (((NodeExx)e.Node).T == UserManager.type.SelectAll)
                {
                    ResetAllSetModifyNodeChecked();
                }
                else
                {
                    ResetModifyNodeChecked();
                }
            }
            catch(Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Same rule as the add-group version. Only Checked or Unchecked is pushed down, and
        /// Indeterminate changes nothing.
        /// </summary>
        void ResetAllSetModifyNodeChecked()
        {
            try
            {
                if (_nodeModifySelectAll == null)
                {
                    return;
                }
                if (_nodeModifySelectAll.CheckState == CheckState.Checked)
                {
                    foreach (Node node in advTreeUserGroupModify.Nodes)
                    {
                        if (!(node is NodeExx) || ((NodeExx)node).T == UserManager.type.SelectAll)
                        {
                            continue;
                        }
                        node.Checked = true;
                    }
                }
                else if (_nodeModifySelectAll.CheckState == CheckState.Unchecked)
                {
                    foreach (Node node in advTreeUserGroupModify.Nodes)
                    {
                        if (!(node is NodeExx) || ((NodeExx)node).T == UserManager.type.SelectAll)
                        {
                            continue;
                        }
                        node.Checked = false;
                    }
                }
            }
            catch(Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Same three-way rule as ResetAddNodeChecked, applied to the modify-group tree.
        /// </summary>
        void ResetModifyNodeChecked()
        {
            try
            {
                if (_nodeModifySelectAll == null)
                {
                    return;
                }
                bool isAll = true;
                bool isUnAll = true;
                foreach (Node node in advTreeUserGroupModify.Nodes)
                {
                    if (!(node is NodeExx) || ((NodeExx)node).T == UserManager.type.SelectAll)
                    {
                        continue;
                    }
                    if (node.Checked)
                    {
                        isUnAll = false;
                    }
                    else
                    {
                        isAll = false;
                    }
                }
                if (isAll)
                {
                    _nodeModifySelectAll.CheckState = CheckState.Checked;
                }
                else if (isUnAll)
                {
                    _nodeModifySelectAll.CheckState = CheckState.Unchecked;
                }
                else
                {
                     _nodeModifySelectAll.CheckState = CheckState.Indeterminate;
                }
            }
            catch(Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Loads the selected group's permissions into the tree. The first cached group whose name
        /// equals the combo text is used. An empty text, or no match, leaves the checks as they
        /// are.
        /// </summary>
        private void comboBoxGroupModify_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectItemText = comboBoxGroupModify.Text;
            if (string.IsNullOrEmpty(selectItemText))
            {
                return;
            }
            BitArray ba = new BitArray(new byte[64]);
            List<UserGroupInfo> list = _sysUserGroup.Where(table => { return table.GroupName == selectItemText; }).ToList<UserGroupInfo>();
            if (list == null || list.Count <= 0)
            {
                return;
            }
            // The stored bytes pass through UserLogin.BackwardSolutionlPepodomCode, and each
            // type's integer value is then used as the bit index into the result.
            ba = new BitArray(UserLogin.BackwardSolutionlPepodomCode(list[0].PepodomCode));
            foreach (NodeExx node in advTreeUserGroupModify.Nodes)
            {
                if (UserManager.Default.Contains(node.T))
                {
                    if (ba[(int)node.T])
                    {
                        node.Checked = true;
                    }
                    else
                    {
                        node.Checked = false;
                    }
                }
            }
            // Checks were set directly, which does not raise the node click handler, so the
            // select-all state is synced here.
            ResetModifyNodeChecked();
        }

        /// <summary>
        /// Sends the tree's current checks as the selected group's new mask. Nothing happens when
        /// the combo text matches no cached group. Only the permissions change, never the name.
        /// </summary>
        void ReferModifyUserGroup()
        {
            if (_client == null || !_client.Connected)
            {
                return;
            }
            List<UserGroupInfo> list = _sysUserGroup.Where(table => { return table.GroupName == comboBoxGroupModify.Text; }).ToList<UserGroupInfo>();
            if (list != null && list.Count > 0)
            {
                byte[] bytePepdom = new byte[64];
                BitArray ba = new BitArray(new byte[64]);
                foreach (NodeExx node in advTreeUserGroupModify.Nodes)
                {
                    if (!UserManager.Default.Contains(node.T))
                    {
                        continue;
                    }
                    int index = (int)node.T;
                    if (index >= ba.Length)
                    {
                        continue;
                    }

                    if (node.Checked)
                    {
                        // Same packing as ReferAddUserGroup: value v sets bit (v - 1) % 8 of byte
                        // (v - 1) / 8.
                        int nIndex = (index - 1) / 8;
                        int nTemp = Convert.ToInt32(bytePepdom[nIndex].ToString());
                        int nTemp2 = 1 << (index - 1) % 8;
                        bytePepdom[nIndex] = BitConverter.GetBytes(nTemp | nTemp2)[0];
                    }
                }
                // The cached mask is replaced, so switching away and back to this group shows the
                // new checks without a new server request.
                list[0].PepodomCode = bytePepdom;

                var packet = new BTSCS.PacketSetPopedom();
                BTSCS.PacketSetPopedom.UGroupInfo ugInfo = new BTSCS.PacketSetPopedom.UGroupInfo();
                ugInfo.OperateType = BTSCS.PacketSetPopedom.UGroupInfo.type.modify;
                ugInfo.UserGroup = Common.StrChg.StrToByte(list[0].GroupName);
                ugInfo.Popedom = list[0].PepodomCode;
                packet.ListUserGroup.Add(ugInfo);
                _client.SendSetPopedom(packet, this);
            }
        }

        /// <summary>
        /// Fills the delete combo with non-admin group names and selects the first. When there are
        /// none it is left empty.
        /// </summary>
        void InitDelUserGroup()
        {
            comboBoxGroupDel.BeginUpdate();
            comboBoxGroupDel.Items.Clear();
            comboBoxGroupDel.EndUpdate();

            List<UserGroupInfo> groupNoadmin = _sysUserGroup.Where(table => { return table.IsAdmin == false; }).ToList<UserGroupInfo>();
            if (groupNoadmin == null || groupNoadmin.Count <= 0)
            {
                return;
            }
            comboBoxGroupDel.BeginUpdate();
            foreach (UserGroupInfo userGroup in groupNoadmin)
            {
                comboBoxGroupDel.Items.Add(userGroup.GroupName);
            }
            comboBoxGroupDel.EndUpdate();
            comboBoxGroupDel.SelectedIndex = 0;
        }

        /// <summary>
        /// Asks for confirmation before doing anything, then looks up the group by the combo text.
        /// </summary>
        void ReferDelUserGroup()
        {
            if (_client == null || !_client.Connected)
            {
                return;
            }
            if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            List<UserGroupInfo> list = _sysUserGroup.Where(table => { return table.GroupName == comboBoxGroupDel.Text; }).ToList<UserGroupInfo>();
            if (list == null || list.Count <= 0)
            {
                return;
            }
            // The group leaves the cache first, so the other panels stop listing it. Users whose
            // GroupName is this group stay in _sysUser.
            _sysUserGroup.Remove(list[0]);
            // Removes the selected combo item, then selects the first of the rest, or nothing when
            // the list is empty. The next delete then finds no match and returns.
            comboBoxGroupDel.Items.RemoveAt(comboBoxGroupDel.SelectedIndex);
            if (comboBoxGroupDel.Items.Count > 0)
            {
                comboBoxGroupDel.SelectedIndex = 0;
            }
            else
            {
                comboBoxGroupDel.SelectedIndex = -1;
            }

            var packet = new BTSCS.PacketSetPopedom();
            BTSCS.PacketSetPopedom.UGroupInfo ugInfo = new BTSCS.PacketSetPopedom.UGroupInfo();
            ugInfo.OperateType = BTSCS.PacketSetPopedom.UGroupInfo.type.del;
            // The packet carries the group name and its last cached mask, taken from the entry
            // removed above.
            ugInfo.UserGroup = Common.StrChg.StrToByte(list[0].GroupName);
            ugInfo.Popedom = list[0].PepodomCode;
            packet.ListUserGroup.Add(ugInfo);
            _client.SendSetPopedom(packet, this);
        }

        /// <summary>
        /// Fills the group combo with non-admin groups only, so new users can't be put in an admin
        /// group here. The name and password boxes are cleared only when at least one group exists.
        /// </summary>
        void InitAddUser()
        {
            comboBoxGroupInUserAdd.BeginUpdate();
            comboBoxGroupInUserAdd.Items.Clear();
            comboBoxGroupInUserAdd.EndUpdate();

            List<UserGroupInfo> groupNoadmin = _sysUserGroup.Where(table => { return table.IsAdmin == false; }).ToList<UserGroupInfo>();
            if (groupNoadmin == null || groupNoadmin.Count <= 0)
            {
                return;
            }
            comboBoxGroupInUserAdd.BeginUpdate();
            foreach (UserGroupInfo userGroup in groupNoadmin)
            {
                comboBoxGroupInUserAdd.Items.Add(userGroup.GroupName);
            }
            comboBoxGroupInUserAdd.EndUpdate();
            comboBoxGroupInUserAdd.SelectedIndex = 0;
            txtNewUserName.Text = string.Empty;
            txtPwdInUserAdd.Text = string.Empty;
        }

        private void comboBoxGroupInUserAdd_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A PasswordChar of '\0' shows the typed text. Both password boxes switch together so the
        /// two entries can be compared by eye.
        /// </summary>
        private void checkBoxAddUser_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxShowCharacter2.Checked)
            {
                txtPwdInUserAdd.PasswordChar = '\0';
                txtNewPwdInUserAdd.PasswordChar = '\0';
            }
            else
            {
                txtPwdInUserAdd.PasswordChar = '*';
                txtNewPwdInUserAdd.PasswordChar = '*';
            }
        }

        /// <summary>
        /// Checks run in order: connection, group, name, password, matching confirmation, duplicate
        /// name, then a cap of 200 users. Each failed check except the connection shows its own
        /// message and stops.
        /// </summary>
        void ReferAddUser()
        {
            if (_client == null || !_client.Connected)
            {
                return;
            }
            if(string.IsNullOrEmpty(comboBoxGroupInUserAdd.Text))
            {
                MessageBox.Show(Common.Resource.Resource.userGroupEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (string.IsNullOrEmpty(txtNewUserName.Text))
            {
                MessageBox.Show(Common.Resource.Resource.userNameEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (string.IsNullOrEmpty(txtPwdInUserAdd.Text))
            {
                MessageBox.Show(Common.Resource.Resource.pwdEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
           
            if(txtPwdInUserAdd.Text != txtNewPwdInUserAdd.Text)
            {
                MessageBox.Show(Common.Resource.Resource.newPwdNotSame, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string strName = txtNewUserName.Text;
            var result = _sysUser.Where(table => { return table.UserName == strName; });
            if (result != null && result.Count() > 0)
            {
                MessageBox.Show(string.Format(Common.Resource.Resource1.userNameExist, strName), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The 200 cap counts every cached user, including those added in this session.
            if (_sysUser.Count >= 200)
            {
                MessageBox.Show(string.Format(Common.Resource.Resource.userNameCountToMach), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            UserInfo user = new UserInfo();
            user.UserName = strName;
            user.GroupName = comboBoxGroupInUserAdd.Text;
            user.Pwd = txtPwdInUserAdd.Text;
            // The cache is updated before sending, so the new user shows at once in the modify and
            // delete panels.
            _sysUser.Add(user);

            var packet = new BTSCS.PacketSetPopedom();
            BTSCS.PacketSetPopedom.UserInfo userInfo = new BTSCS.PacketSetPopedom.UserInfo();
            userInfo.OperateType = BTSCS.PacketSetPopedom.UserInfo.type.add;
            userInfo.UserGroup = Common.StrChg.StrToByte(user.GroupName);
            userInfo.User = Common.StrChg.StrToByte(user.UserName);
            // The password is sent as bytes from StrChg.StrToByte and kept as plain text in the
            // cache.
            userInfo.Pwd = Common.StrChg.StrToByte(user.Pwd);
            packet.ListUserInfo.Add(userInfo);
            _client.SendSetPopedom(packet, this);
        }

        /// <summary>
        /// Unlike the other user panels, this lists every group, admin groups included. Selecting
        /// index 0 raises comboBoxGroupInUserModify_SelectedIndexChanged, which fills the user
        /// combo and then the password box.
        /// </summary>
        void InitModifyUser()
        {
            txtPwdInUserModify.Text = string.Empty;

            comboBoxGroupInUserModify.BeginUpdate();
            comboBoxGroupInUserModify.Items.Clear();
            foreach (UserGroupInfo userGroup in _sysUserGroup)
            {
                comboBoxGroupInUserModify.Items.Add(userGroup.GroupName);
            }
            comboBoxGroupInUserModify.EndUpdate();

            comboBoxGroupInUserModify.SelectedIndex = 0;
        }

        private void checkBoxModifyUser_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxShowCharacter1.Checked)
            {
                txtPwdInUserModify.PasswordChar = '\0';
            }
            else
            {
                txtPwdInUserModify.PasswordChar = '*';
            }
        }

        /// <summary>
        /// Rebuilds the user combo from cached users whose GroupName equals the selected group
        /// text. When the group has users, the first is selected, which loads that user's password.
        /// </summary>
        private void comboBoxGroupInUserModify_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxUserName.BeginUpdate();
            comboBoxUserName.Items.Clear();
            comboBoxUserName.EndUpdate();

            var result = _sysUser.Where(table => { return table.GroupName == comboBoxGroupInUserModify.Text; });
            if (result != null && result.Count() > 0)
            {
                comboBoxUserName.BeginUpdate();
                foreach (var user in result)
                {
                    comboBoxUserName.Items.Add(user.UserName);
                }
                comboBoxUserName.EndUpdate();
                comboBoxUserName.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Clears the password box first, so a name with no cached match leaves it empty. Otherwise
        /// it shows the stored password of the first user with that name.
        /// </summary>
        private void comboBoxUserName_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtPwdInUserModify.Text = string.Empty;
            var result = _sysUser.Where(table => { return table.UserName == comboBoxUserName.Text; });
            if (result != null && result.Count() > 0)
            {
                txtPwdInUserModify.Text = result.First().Pwd;
            }
        }

        /// <summary>
        /// Only the password can change. The group in the packet comes from the cached user record,
        /// not the group combo, and the user is found by name alone.
        /// </summary>
        void ReferModifyUser()
        {
            if (_client == null || !_client.Connected)
            {
                return;
            }
            if(string.IsNullOrEmpty(comboBoxGroupInUserModify.Text))
            {
                MessageBox.Show(Common.Resource.Resource.userGroupEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if(string.IsNullOrEmpty(comboBoxUserName.Text))
            {
                MessageBox.Show(Common.Resource.Resource.userNameEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if(string.IsNullOrEmpty(txtPwdInUserModify.Text))
            {
                MessageBox.Show(Common.Resource.Resource.pwdEmpty, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            string strName = comboBoxUserName.Text;
            var result = _sysUser.Where(table=>{return table.UserName == strName;});
            if(result != null && result.Count() > 0)
            {
                // The cache entry is changed in place, so reselecting this user shows the new
                // password.
                result.First().Pwd = txtPwdInUserModify.Text;
                var packet = new BTSCS.PacketSetPopedom();
                BTSCS.PacketSetPopedom.UserInfo userInfo = new BTSCS.PacketSetPopedom.UserInfo();
                userInfo.OperateType = BTSCS.PacketSetPopedom.UserInfo.type.modify;
                userInfo.UserGroup = Common.StrChg.StrToByte(result.First().GroupName);
                userInfo.User = Common.StrChg.StrToByte(result.First().UserName);
                userInfo.Pwd = Common.StrChg.StrToByte(result.First().Pwd);
                packet.ListUserInfo.Add(userInfo);
                _client.SendSetPopedom(packet, this);
            }
        }

        /// <summary>
        /// Fills the group combo with non-admin groups and selects the first. That raises
        /// comboBoxGroupInUserDel_SelectedIndexChanged, which lists the group's users.
        /// </summary>
        void InitDelUser()
        {
            comboBoxGroupInUserDel.BeginUpdate();
            comboBoxGroupInUserDel.Items.Clear();
            comboBoxGroupInUserDel.EndUpdate();


            List<UserGroupInfo> groupNoadmin = _sysUserGroup.Where(table => { return table.IsAdmin == false; }).ToList<UserGroupInfo>();
            if (groupNoadmin == null || groupNoadmin.Count <= 0)
            {
                return;
            }
            comboBoxGroupInUserDel.BeginUpdate();
            foreach (UserGroupInfo userGroup in groupNoadmin)
            {
                comboBoxGroupInUserDel.Items.Add(userGroup.GroupName);
            }
            comboBoxGroupInUserDel.EndUpdate();
            comboBoxGroupInUserDel.SelectedIndex = 0;
        }

        /// <summary>
        /// Lists cached users whose GroupName equals the selected group and selects the first, or
        /// leaves the user combo empty when the group has none.
        /// </summary>
        private void comboBoxGroupInUserDel_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxUserDel.BeginUpdate();
            comboBoxUserDel.Items.Clear();
            comboBoxUserDel.EndUpdate();

            var result = _sysUser.Where(table => { return table.GroupName == comboBoxGroupInUserDel.Text; });
            if (result != null && result.Count() > 0)
            {
                comboBoxUserDel.BeginUpdate();
                foreach (var user in result)
                {
                    comboBoxUserDel.Items.Add(user.UserName);
                }
                comboBoxUserDel.EndUpdate();
                comboBoxUserDel.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// After confirmation, finds the user by the name in the user combo. An empty combo matches
        /// no user and the method returns.
        /// </summary>
        void ReferDelUser()
        {
            if (_client == null || !_client.Connected)
            {
                return;
            }
            if (MessageBox.Show(Common.Resource.Resource.makeSureDelete, Common.Resource.Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            List<UserInfo> list = _sysUser.Where(table => { return table.UserName == comboBoxUserDel.Text; }).ToList<UserInfo>();
            if (list == null || list.Count <= 0)
            {
                return;
            }
            // The user leaves the cache before the packet is sent. The combo then reselects its
            // first remaining user, or nothing.
            _sysUser.Remove(list[0]);
            comboBoxUserDel.Items.RemoveAt(comboBoxUserDel.SelectedIndex);
            if (comboBoxUserDel.Items.Count > 0)
            {
                comboBoxUserDel.SelectedIndex = 0;
            }
            else
            {
                comboBoxUserDel.SelectedIndex = -1;
            }

            var packet = new BTSCS.PacketSetPopedom();
            BTSCS.PacketSetPopedom.UserInfo userInfo = new BTSCS.PacketSetPopedom.UserInfo();
            userInfo.OperateType = BTSCS.PacketSetPopedom.UserInfo.type.del;
            // The delete packet carries group, name and password taken from the removed cache
            // entry.
            userInfo.UserGroup = Common.StrChg.StrToByte(list[0].GroupName);
            userInfo.User = Common.StrChg.StrToByte(list[0].UserName);
            userInfo.Pwd = Common.StrChg.StrToByte(list[0].Pwd);
            packet.ListUserInfo.Add(userInfo);
            _client.SendSetPopedom(packet, this);

        }

        /// <summary>
        /// A tree node that carries a UserManager.type. InitAddUserGroup and InitModifyUserGroup
        /// build every node of the two permission trees from it, and the click handlers, the Refer
        /// methods and comboBoxGroupModify_SelectedIndexChanged read the type back to map checks to
        /// mask bits.
        /// </summary>
        class NodeExx : Node
        {
            UserManager.type _type;
            public UserManager.type T
            {
                get { return _type; }
                set { _type = value; }
            }

            /// <summary>
            /// Used by the Init methods as the node's display text: the result of UserManager.Text
            /// for the stored type.
            /// </summary>
            public override string ToString()
            {
                return UserManager.Text(_type);
            }
        }
    }
}
