/*
 * Shows a Windows Forms view for grouping battery channels. It builds a checkable tree of one
 * device type, its devices and their channels from a channel list the caller supplies. It also
 * holds range and within-group limit boxes for each measurement, and a result grid with one column
 * per battery match type. Callers set ListChl, CurrDevType, CurrDevID, IsSvrOnline and
 * CurrentSvrIP before InitDevTree, because the tree reads only those fields. Check changes are
 * carried down to children and up to parents, so GetSelectChl can collect the checked channel
 * leaves. OnbtnMatch queries the sort results and groups them with the two criteria lists, then in
 * every case calls OnEndSelect, which runs UpdateListView on the UI thread if the form still has a
 * handle.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CommonCtrl;
using CommonCtrl.NwCtrlEx;
using DevComponents.AdvTree;
using DevComponents.DotNetBar.Controls;
using Network;
using NPOI.HSSF.UserModel;
using Common;
using BTSDALib;
using Common.Resource;

namespace BTS
{
    public partial class ViewBatteryMatch : Form
    {
        /// <summary>
        /// Set and read only through the Client property.
        /// </summary>
        private Client _client;
        private Client _lastMatchClient;
        /// <summary>
        /// Every tree node is built from this list, filtered by device type, device ID and channel
        /// type. Replacing it through ListChl does not change the tree until InitDevTree or
        /// UpdateNodes runs again.
        /// </summary>
        private List<Channel> _listChl = new List<Channel>();
        private List<Channel> _listMatchChl;
        /// <summary>
        /// Only channels of this device type appear under the root, and UpdateNodes filters by this
        /// value too.
        /// </summary>
        Common.DevType.type _currDevType;
        /// <summary>
        /// Device ID whose device node InitDevTree checks after building the tree.
        /// </summary>
        private ushort _currDevID;
        /// <summary>
        /// Copied onto the root node only; device and channel nodes take their online flag from
        /// each Channel.
        /// </summary>
        private bool _isSvrOnline;
        /// <summary>
        /// Stamped as SvrIP on every node the tree builder creates.
        /// </summary>
        private string _currentSvrIP = string.Empty;
        /// <summary>
        /// Its SysUnit.GetUnitStr supplies unit text for the labels and grid headers. The
        /// constructor reads the default instance, because SysConfig can only be assigned after
        /// construction.
        /// </summary>
        private SysConfigParam _sysConfig = new SysConfigParam();
        /// <summary>
        /// Range criteria passed to DataGrouping as its first argument.
        /// </summary>
        private List<MatchingDataRangeItem> _matchingDataRangeItem = new List<MatchingDataRangeItem>();
        /// <summary>
        /// Within-group criteria passed to DataGrouping as its second argument.
        /// </summary>
        private List<MatchingDataRangeItem> _matchingDataIntraGrouJudgep = new List<MatchingDataRangeItem>();

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// For each measurement there is a check box, min and max boxes and a unit label in
        /// groupBoxRange, and a check box, max-difference and standard-deviation boxes and a unit
        /// label in groupBoxTeamRange.
        /// </summary>
        private GroupBoxExBorder groupBoxRange;
        private NwLabel lblUnitOpenVolt;
        private NwLabel label24;
        private LimitTextBox txtOpenVoltMax;
        private LimitTextBox txtOpenVoltMin;
        private NwCheckBox checkBoxOpenVolt;
        private NwLabel lblUnitEndVolt;
        private NwLabel label18;
        private LimitTextBox txtEndVoltMax;
        private LimitTextBox txtEndVoltMin;
        private NwCheckBox checkBoxEndVolt;
        private NwLabel lblUnitPlatCap3;
        private NwLabel label20;
        private LimitTextBox txtPlatCap3Max;
        private LimitTextBox txtPlatCap3Min;
        private NwCheckBox checkBoxPlatCap3;
        private NwLabel lblUnitIR;
        private NwLabel label14;
        private LimitTextBox txtIRMax;
        private LimitTextBox txtIRMin;
        private NwCheckBox checkBoxIR;
        private NwLabel lblUnitPlatCap2;
        private NwLabel label16;
        private LimitTextBox txtPlatCap2Max;
        private LimitTextBox txtPlatCap2Min;
        private NwCheckBox checkBoxPlatCap2;
        private NwLabel lblUnitWeakPerc;
        private NwLabel label10;
        private LimitTextBox txtWeakPercMax;
        private LimitTextBox txtWeakPercMin;
        private NwCheckBox checkBoxWeakPerc;
        private NwLabel lblUnitPlatCap1;
        private NwLabel label12;
        private LimitTextBox txtPlatCap1Max;
        private LimitTextBox txtPlatCap1Min;
        private NwCheckBox checkBoxPlatCap1;
        private NwLabel lblUnitDcrEff;
        private NwLabel label6;
        private LimitTextBox txtDcrEffMax;
        private LimitTextBox txtDcrEffMin;
        private NwCheckBox checkBoxDcrEff;
        private NwLabel lblUnitDChgTime;
        private NwLabel label8;
        private LimitTextBox txtDChgTimeMax;
        private LimitTextBox txtDChgTimeMin;
        private NwCheckBox checkBoxDChgTime;
        private NwLabel lblUnitMidVolt;
        private NwLabel label4;
        private LimitTextBox txtMidVoltMax;
        private LimitTextBox txtMidVoltMin;
        private NwCheckBox checkBoxMidVolt;
        private NwLabel lblUnitDChgCap;
        private NwLabel label1;
        private LimitTextBox txtDChgCapMax;
        private LimitTextBox txtDChgCapMin;
        private NwCheckBox checkBoxDChgCap;
        private NwLabel lblMax2;
        private NwLabel lblMin2;
        private NwLabel lblMax;
        private NwLabel lblMin;
        private GroupBoxExBorder groupBoxTeamRange;
        private NwLabel lblStdDev2;
        private NwLabel lblMaxDiff2;
        private NwLabel lblStdDev;
        private NwLabel lblMaxDiff;
        private NwLabel lblUnitOpenVoltTeam;
        private LimitTextBox txtOpenVoltStdDev;
        private LimitTextBox txtOpenVoltMaxDiff;
        private NwCheckBox checkBoxOpenVoltTeam;
        private NwLabel lblUnitEndVoltTeam;
        private LimitTextBox txtEndVoltStdDev;
        private LimitTextBox txtEndVoltMaxDiff;
        private NwCheckBox checkBoxEndVoltTeam;
        private NwLabel lblUnitPlatCap3Team;
        private LimitTextBox txtPlatCap3StdDev;
        private LimitTextBox txtPlatCap3MaxDiff;
        private NwCheckBox checkBoxPlatCap3Team;
        private NwLabel lblUnitIRTeam;
        private LimitTextBox txtIRStdDev;
        private LimitTextBox txtIRMaxDiff;
        private NwCheckBox checkBoxIRTeam;
        private NwLabel lblUnitPlatCap2Team;
        private LimitTextBox txtPlatCap2StdDev;
        private LimitTextBox txtPlatCap2MaxDiff;
        private NwCheckBox checkBoxPlatCap2Team;
        private NwLabel lblUnitWeakPercTeam;
        private LimitTextBox txtWeakPercStdDev;
        private LimitTextBox txtWeakPercMaxDiff;
        private NwCheckBox checkBoxWeakPercTeam;
        private NwLabel lblUnitPlatCap1Team;
        private LimitTextBox txtPlatCap1StdDev;
        private LimitTextBox txtPlatCap1MaxDiff;
        private NwCheckBox checkBoxPlatCap1Team;
        private NwLabel lblUnitDcrEffTeam;
        private LimitTextBox txtDcrEffStdDev;
        private LimitTextBox txtDcrEffMaxDiff;
        private NwCheckBox checkBoxDcrEffTeam;
        private NwLabel lblUnitDChgTimeTeam;
        private LimitTextBox txtDChgTimeStdDev;
        private LimitTextBox txtDChgTimeMaxDiff;
        private NwCheckBox checkBoxDChgTimeTeam;
        private NwLabel lblUnitMidVoltTeam;
        private LimitTextBox txtMidVoltStdDev;
        private LimitTextBox txtMidVoltMaxDiff;
        private NwCheckBox checkBoxMidVoltTeam;
        private NwLabel lblUnitDChgCapTeam;
        private LimitTextBox txtDChgCapStdDev;
        private LimitTextBox txtDChgCapMaxDiff;
        private NwCheckBox checkBoxDChgCapTeam;
        private NwLabel lblTip;
        private NwLabel lblCountEvery;
        private LimitTextBox txtCount;
        private NwLabel lblCount;
        private NodeConnector nodeConnector1;
        private DevComponents.DotNetBar.ElementStyle elementStyle1;
        /// <summary>
        /// RefreshLanguage enumerates this grid's columns as DataGridViewTextBoxColumn, so every
        /// column added to it must be that type or derived from it.
        /// </summary>
        private DataGridViewNF dataGridViewResultDetail;
        private DataGridViewNF dataGridViewGroupView;
        private ButtonExYellow btnMatch;
        private ButtonExYellow btnOpen;
        private ButtonExYellow btnSave;
        private CircularProgress ProgressMatchSelect;
        private DataGridViewTextBoxColumn colIndex;
        private DataGridViewTextBoxColumn colGroupNumber;
        private DataGridViewTextBoxColumn colDevChl;
        private DataGridViewCheckBoxColumn ColChkSelect;
        private DataGridViewTextBoxColumn ColTxtSerial;
        private DataGridViewTextBoxColumn ColBattCount;
        private DataGridViewCheckBoxColumn ColChkLight;
        private DevComponents.AdvTree.AdvTree treeViewDevType;
        private ImageList imageListOnline;

        /// <summary>
        /// The order matters. InitializeComponent creates the controls. CreateSortResult adds the
        /// measurement columns before RefreshLanguage renames and re-heads them. Then the unit
        /// labels are filled.
        /// </summary>
        public ViewBatteryMatch()
        {
            InitializeComponent();
            CreateSortResult();
            RefreshLanguage();
            InitGroupScopeCompanyDisplay();
        }

        #region Read Data
        public Client Client
        {
            set { _client = value; }
            get { return _client; }
        }
        public List<Channel> ListChl
        {
            get { return _listChl; }
            set { _listChl = value; }
        }
        /// <summary>
        /// Changing this after InitDevTree leaves the existing nodes as they are; only the next
        /// rebuild uses the new value.
        /// </summary>
        public Common.DevType.type CurrDevType
        {
            get { return _currDevType; }
            set { _currDevType = value; }
        }
        public ushort CurrDevID
        {
            get { return _currDevID; }
            set { _currDevID = value; }
        }
        public bool IsSvrOnline
        {
            set { _isSvrOnline = value; }
            get { return _isSvrOnline; }
        }
        public string CurrentSvrIP
        {
            get => _currentSvrIP;
            set => _currentSvrIP = value;
        }

        #region ArrayTree node
        private Thread _thread;
        /// <summary>
        /// Root node of the tree. It stays null until InitDevTree runs, and UpdateNodes does
        /// nothing while it is null.
        /// </summary>
        private NodeEx nodeDevType;
        
        /// <summary>
        /// Rebuilds the tree from scratch: clear it, add the root, then add one device node for
        /// each moduleSimple entry of the current device type. It checks the node for _currDevID
        /// and sorts the devices. With no such entries the root stays alone and the check and sort
        /// are skipped.
        /// </summary>
        public void InitDevTree()
        {
            //检查分选机状态
            bool isOnline = _isSvrOnline;

            treeViewDevType.Nodes.Clear();

            nodeDevType = new NodeEx();
            nodeDevType.CheckBoxVisible = true;
            nodeDevType.Expanded = true;
            nodeDevType.IsOnline = isOnline;
            nodeDevType.NodeType = NodeEx.type.deviceType;
            nodeDevType.SvrIP = _currentSvrIP;
            nodeDevType.DeviceType = _currDevType;
            nodeDevType.imageList = imageListOnline;
            nodeDevType.Refresh();
            treeViewDevType.Nodes.Add(nodeDevType);

            List<Channel> listDev = _listChl.Where(table => (int)table.ChlType == (int)Common.Channel.type.moduleSimple && table.DevType == _currDevType).ToList();
            if (listDev == null || listDev.Count == 0) return;
            foreach (Channel dev in listDev)
            {
                InitDevNode(dev, nodeDevType);
            }

            //选中配组设备ID
            foreach (NodeEx node in nodeDevType.Nodes)
            {
                // Only the first device node with a matching type and ID is checked; break stops
                // the search there.
                if (node.DeviceType == CurrDevType && node.DevID == _currDevID)
                {
                    node.Checked = true;
                    break;
                }
            }

            // Sorting runs after the initial check, so it reorders nodes whose check state is
            // already set.
            nodeDevType.Nodes.Sort(0, nodeDevType.Nodes.Count, NodeExComparer.Default);
        }
        /// <summary>
        /// Adds a collapsed device node, then gives it one child for every entry in _listChl with
        /// the same device type and ID. The entry passed in matches that filter as well, so it also
        /// appears among the children.
        /// </summary>
        private void InitDevNode(Common.Channel chl, NodeEx nodeDevType)
        {
            NodeEx nodeDevice = new NodeEx();
            nodeDevice.CheckBoxVisible = true;
            nodeDevice.Expanded = false;
            nodeDevice.NodeType = NodeEx.type.device;
            nodeDevice.SvrIP = _currentSvrIP;
            nodeDevice.DeviceType = chl.DevType;
            nodeDevice.DevID = chl.DevID;
            nodeDevice.IsOnline = chl.IsOnline;
            nodeDevice.imageList = imageListOnline;
            nodeDevice.Refresh();
            nodeDevType.Nodes.Add(nodeDevice);

            //Channels
            List<Channel> listChl = _listChl.Where(table => table.DevType == chl.DevType && table.DevID == chl.DevID).ToList();
            foreach (Common.Channel myChl in listChl)
            {
                InitChlNode(nodeDevice, myChl);
            }
        }

        /// <summary>
        /// Leaf node holding a reference to its Channel. GetSelectChl returns these references for
        /// checked leaves.
        /// </summary>
        private void InitChlNode(NodeEx nodeDev, Common.Channel chl)
        {
            NodeEx nodeChl = new NodeEx();
            nodeChl.CheckBoxVisible = true;
            nodeChl.Expanded = false;
            nodeChl.NodeType = NodeEx.type.chl;
            nodeChl.SvrIP = _currentSvrIP;
            nodeChl.DeviceType = chl.DevType;
            nodeChl.DevID = chl.DevID;
            nodeChl.IsOnline = chl.IsOnline;
            nodeChl.Chl = chl;
            nodeChl.Refresh();
            nodeDev.Nodes.Add(nodeChl);
        }

        /// <summary>
        /// When a node is checked, its direct children are checked and then SetNodeParentChecked
        /// climbs while every sibling is checked. An uncheck cascades only when the mouse caused
        /// it: children and grandchildren are cleared and every ancestor is unchecked. Unchecks
        /// made by code, such as those done here on children, do not cascade again. UpdateParents
        /// then recomputes the tri-state of each ancestor.
        /// </summary>
        private void OnNodeChecked(object sender, AdvTreeCellEventArgs e)
        {
            NodeEx node = (e.Cell.Parent as NodeEx);
            if (node == null) return;

            if (node.Checked)
            {
                foreach (Node childNode in node.Nodes)
                {
                    childNode.Checked = true;
                }

                SetNodeParentChecked(node);
            }
            else
            {
                if (e.Action == DevComponents.AdvTree.eTreeAction.Mouse)
                {
                    foreach (Node childNode in node.Nodes)
                    {
                        childNode.Checked = false;
                        foreach (Node channel in childNode.Nodes)
                        {
                            channel.Checked = false;
                        }
                    }

                    SetNodeParentUnchecked(node);
                }
            }
            // update the parent state
            UpdateParents(node);
        }

        /// <summary>
        /// Walks upward and checks a parent only when all of its children are checked, then repeats
        /// from that parent. For example, if a device has three channels and two are already
        /// checked, checking the third checks the device, and the root too if every device is now
        /// checked.
        /// </summary>
        private void SetNodeParentChecked(DevComponents.AdvTree.Node node)
        {
            DevComponents.AdvTree.Node parent = node.Parent;
            if (parent != null)
            {
                bool allChecked = true;
                foreach (Node childNode in parent.Nodes)
                {
                    if (childNode.Checked == false)
                    {
                        allChecked = false;
                        break;
                    }
                }
                if (allChecked)
                {
                    parent.Checked = true;
                    SetNodeParentChecked(parent);
                }
            }
        }

        /// <summary>
        /// Unchecks every ancestor up to the root, whatever the state of the siblings.
        /// </summary>
        private void SetNodeParentUnchecked(DevComponents.AdvTree.Node node)
        {
            DevComponents.AdvTree.Node parent = node.Parent;
            if (parent != null)
            {
                parent.Checked = false;
                SetNodeParentUnchecked(parent);
            }
        }

        /// <summary>
        /// Walks exactly three levels (root, device, channel) and collects checked leaves that
        /// carry a Channel. Checks on the root or device nodes alone add nothing. An empty tree or
        /// no checked leaves gives an empty list, never null.
        /// </summary>
        private List<Channel> GetSelectChl()
        {
            List<Channel> listSelect = new List<Channel>();
            foreach (NodeEx nodeType in treeViewDevType.Nodes)
            {
                foreach (NodeEx nodeDev in nodeType.Nodes)
                {
                    foreach (NodeEx nodeChl in nodeDev.Nodes)
                    {
                        if (nodeChl.Checked && nodeChl.Chl != null)
                        {
                            listSelect.Add(nodeChl.Chl);
                        }
                    }
                }
            }
            return listSelect;
        }

        /// <summary>
        /// Recomputes the state of each ancestor from the immediate parent up to the root. It stops
        /// at the first parent that is not a NodeEx.
        /// </summary>
        private void UpdateParents(NodeEx node)
        {
            NodeEx nodeParent = node.Parent as NodeEx;
            while (nodeParent != null)
            {
                SetNodeState(nodeParent);
                nodeParent = nodeParent.Parent as NodeEx;
            }
        }
        
        /// <summary>
        /// All children checked gives Checked. All children unchecked gives Unchecked. A mix gives
        /// Checked false with CheckState Indeterminate, so an indeterminate node counts as
        /// unchecked in IsAllChecked and IsAllUnChecked. Because IsAllChecked is tested first, a
        /// parent with no children becomes Checked.
        /// </summary>
        private void SetNodeState(NodeEx parent)
        {
            if (IsAllChecked(parent.Nodes))
            {
                parent.Checked = true;
                parent.CheckState = CheckState.Checked;
                return;
            }
            else
            {
                if (IsAllUnChecked(parent.Nodes))
                {
                    parent.Checked = false;
                    parent.CheckState = CheckState.Unchecked;
                    foreach (Node node in parent.Nodes)
                    {
                        if (node.CheckState == CheckState.Indeterminate)
                        {
                            return;
                        }
                    }
                    return;
                }
                else
                {
                    parent.Checked = false;
                    parent.CheckState = CheckState.Indeterminate;
                    return;
                }
            }
        }
        /// <summary>
        /// Returns true for an empty collection, since the loop never finds an unchecked node.
        /// </summary>
        public bool IsAllChecked(NodeCollection nodeChl)
        {

            foreach (Node node in nodeChl)
            {
                if (!node.Checked)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Also returns true for an empty collection; tests only Checked, not CheckState.
        /// </summary>
        public bool IsAllUnChecked(NodeCollection nodeChl)
        {
            foreach (Node node in nodeChl)
            {
                if (node.Checked)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Rebuilds one device branch after its channels change. It removes the first root child
        /// with this DevID, then re-adds the device from the first _listChl entry with that ID and
        /// the current type. That entry need not be the moduleSimple one: its type, ID and online
        /// flag label the device node. The new branch starts unchecked and collapsed. If the list
        /// has no entries for the ID, the device stays removed and the sort is skipped.
        /// </summary>
        public void UpdateNodes(ushort devID)
        {
            if (nodeDevType == null) return;
            NodeEx nodeCurrent = null;
            foreach (var item in nodeDevType.Nodes)
            {
                NodeEx nodeDev = item as NodeEx;
                if (nodeDev.DevID == devID)
                {
                    nodeCurrent = nodeDev;
                    nodeDevType.Nodes.Remove(nodeCurrent);
                    break;
                }
            }

            List<Channel> listDev = _listChl.Where(table =>
                table.DevID == devID && table.DevType == _currDevType).ToList();
            if (listDev == null || listDev.Count == 0) return;
            InitDevNode(listDev[0], nodeDevType);

            nodeDevType.Nodes.Sort(0, nodeDevType.Nodes.Count, NodeExComparer.Default);
        }
        #endregion
        #endregion

        public SysConfigParam SysConfig
        {
            get => _sysConfig;
            set => _sysConfig = value;
        }

        /// <summary>
        /// For each match type, a unit from the configurable UnitTypeTable wins over the fixed
        /// string in UnitTypeTableStr. Types found in neither table leave their labels unchanged.
        /// </summary>
        private void InitGroupScopeCompanyDisplay()
        {
            string display = "";
            foreach (Common.CapSort.type t in Common.CapSort.BatteryMatchTypes)
            {
                if (Common.CapSort.UnitTypeTable.ContainsKey(t))
                {
                    display = _sysConfig.SysUnit.GetUnitStr(Common.CapSort.UnitTypeTable[t]);
                    InitGroupCompany(t, display);
                }
                else if (Common.CapSort.UnitTypeTableStr.ContainsKey(t))
                {
                    display = Common.CapSort.UnitTypeTableStr[t];
                    InitGroupCompany(t, display);
                }
            }
        }

        /// <summary>
        /// Writes the same unit text to the range label and the within-group label of one
        /// measurement. Types not named here are ignored.
        /// </summary>
        private void InitGroupCompany(Common.CapSort.type t, string strCompany)
        {
            if (t == CapSort.type.dischargeCap)
            {
                lblUnitDChgCap.Text = strCompany;
                lblUnitDChgCapTeam.Text = strCompany;
            }
            else if (t == CapSort.type.dischargeTime)
            {
                lblUnitDChgTime.Text = strCompany;
                lblUnitDChgTimeTeam.Text = strCompany;
            }
            else if (t == CapSort.type.plat1)
            {
                lblUnitPlatCap1.Text = strCompany;
                lblUnitPlatCap1Team.Text = strCompany;
            }
            else if (t == CapSort.type.plat2)
            {
                lblUnitPlatCap2.Text = strCompany;
                lblUnitPlatCap2Team.Text = strCompany;
            }
            else if (t == CapSort.type.plat3)
            {
                lblUnitPlatCap3.Text = strCompany;
                lblUnitPlatCap3Team.Text = strCompany;
            }
            else if (t == CapSort.type.OCV)
            {
                lblUnitOpenVolt.Text = strCompany;
                lblUnitOpenVoltTeam.Text = strCompany;
            }
            else if (t == CapSort.type.midVoltage)
            {
                lblUnitMidVolt.Text = strCompany;
                lblUnitMidVoltTeam.Text = strCompany;

            }
            else if (t == CapSort.type.chgdchgEff)
            {
                lblUnitDcrEff.Text = strCompany;
                lblUnitDcrEffTeam.Text = strCompany;
            }
            else if (t == CapSort.type.endVoltage)
            {
                lblUnitEndVolt.Text = strCompany;
                lblUnitEndVoltTeam.Text = strCompany;
            }
            else if (t == CapSort.type.weakPercent)
            {
                lblUnitWeakPerc.Text = strCompany;
                lblUnitWeakPercTeam.Text = strCompany;
            }
        }

        /// <summary>
        /// Applies localized text to labels, check boxes, buttons and column headers. The three
        /// plateau capacity boxes share one resource string with "1", "2" or "3" appended. It can
        /// be called again after a language change because it only overwrites text.
        /// </summary>
        public void RefreshLanguage()
        {
            groupBoxRange.Text = Resource.machDataRange;
            lblMin.Text = Resource.minValue;
            lblMax.Text = Resource.maxValue;
            checkBoxDChgCap.Text = Resource.dchgCap;
            checkBoxDChgTime.Text = Resource.dchgTime;
            checkBoxPlatCap1.Text = Resource.platCap + "1";
            checkBoxPlatCap2.Text = Resource.platCap + "2";
            checkBoxPlatCap3.Text = Resource.platCap + "3";
            checkBoxOpenVolt.Text = Resource.openVolt;

            lblMin2.Text = Resource.minValue;
            lblMax2.Text = Resource.maxValue;
            checkBoxMidVolt.Text = Resource.dchgMidVolt;
            checkBoxDcrEff.Text = Resource.chgDchgEff;
            checkBoxWeakPerc.Text = Resource.fadRate;
            checkBoxIR.Text = Resource.ir;
            checkBoxEndVolt.Text = Resource.endVolt;

                

            groupBoxTeamRange.Text = Resource.withingGroupCompare;
            lblMaxDiff.Text = Resource.maxDIff;
            lblStdDev.Text = Resource.standard;
            checkBoxDChgCapTeam.Text = Resource.dchgCap;
            checkBoxDChgTimeTeam.Text = Resource.dchgTime;
            checkBoxPlatCap1Team.Text = Resource.platCap + "1";
            checkBoxPlatCap2Team.Text = Resource.platCap + "2";
            checkBoxPlatCap3Team.Text = Resource.platCap + "3";
            checkBoxOpenVoltTeam.Text = Resource.openVolt;

            lblMaxDiff2.Text = Resource.maxDIff;
            lblStdDev2.Text = Resource.standard;
            checkBoxMidVoltTeam.Text = Resource.dchgMidVolt;
            checkBoxDcrEffTeam.Text = Resource.chgDchgEff;
            checkBoxWeakPercTeam.Text = Resource.fadRate;
            checkBoxIRTeam.Text = Resource.ir;
            checkBoxEndVoltTeam.Text = Resource.endVolt;

            lblTip.Text = Resource.matchTip;
            btnSave.Text = Resource.saveFile;
            btnOpen.Text = Resource.openFile;
            btnMatch.Text = Resource.Match;
            lblCountEvery.Text = Resource.eachGroup;
            lblCount.Text = Resource.piece;

           
            colIndex.HeaderText = Resource.index;
            colDevChl.HeaderText = Resource.devChl;
            colGroupNumber.HeaderText = Resource.GroupNumber;

            // ColTxtSerial and colGroupNumber both take the GroupNumber header.
            ColTxtSerial.HeaderText = Resource.GroupNumber;
            ColChkSelect.HeaderText = Resource.select;
            ColChkLight.HeaderText = Resource.light;
            ColBattCount.HeaderText = Resource.batteryCount;

            // Each SortCol is renamed to its type's text and headed "name(unit)". The unit is
            // resolved the same way as in InitGroupScopeCompanyDisplay. A type in neither unit
            // table gets a new Name but keeps its old HeaderText, and the Fill column is skipped
            // because it is not a SortCol.
            foreach (DataGridViewTextBoxColumn col in dataGridViewResultDetail.Columns)
            {
                if (col is SortCol == true)
                {
                    string name = CapSort.Text(((SortCol)col).SortType);
                    col.Name = name;
                    if (CapSort.UnitTypeTable.ContainsKey(((SortCol)col).SortType))
                    {
                        col.HeaderText = col.Name + "(" + _sysConfig.SysUnit.GetUnitStr(CapSort.UnitTypeTable[((SortCol)col).SortType]) + ")";
                    }
                    else if (CapSort.UnitTypeTableStr.ContainsKey(((SortCol)col).SortType))
                    {
                        col.HeaderText = col.Name + "(" + CapSort.UnitTypeTableStr[((SortCol)col).SortType] + ")";
                    }
                }
            }
        }

        /// <summary>
        /// Adds one SortCol for each BatteryMatchTypes entry, in that order, all sharing one
        /// centered cell style, 120 wide and not user-sortable. A final header-less column named
        /// Fill absorbs the remaining width. BeginInit and EndInit wrap the batch of column
        /// additions.
        /// </summary>
        private void CreateSortResult()
        {
            dataGridViewResultDetail.BeginInit();

            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            foreach (Common.CapSort.type t in Common.CapSort.BatteryMatchTypes)
            {
                string header = CapSort.Text(t);
                SortCol col = new SortCol();
                col.SortType = t;
                col.DefaultCellStyle = cellStyle;
                col.Name = header;
                if (Common.CapSort.UnitTypeTable.ContainsKey(t))
                {
                    col.HeaderText = col.Name + "(" + _sysConfig.SysUnit.GetUnitStr(Common.CapSort.UnitTypeTable[t]) + ")";
                }
                else if (Common.CapSort.UnitTypeTableStr.ContainsKey(t))
                {
                    col.HeaderText = col.Name + "(" + Common.CapSort.UnitTypeTableStr[t] + ")";
                }
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.Width = 120;

                dataGridViewResultDetail.Columns.Add(col);
            }

            DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
            col2.DefaultCellStyle = cellStyle;
            col2.HeaderText = "";
            col2.Name = "Fill";
            col2.SortMode = DataGridViewColumnSortMode.NotSortable;
            col2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            dataGridViewResultDetail.Columns.Add(col2);
            dataGridViewResultDetail.EndInit();
        }

        /// <summary>
        /// Runs a match: queries sort results, then groups them with the range and within-group
        /// criteria. Any exception is logged with its message only. The finally block calls
        /// OnEndSelect after success or failure, so the list refresh is always attempted.
        /// </summary>
        private void OnbtnMatch()
        {
            try
            {
                var listResult = QuerySortDataResult();
                

                DataGrouping(_matchingDataRangeItem, _matchingDataIntraGrouJudgep, listResult);
                
            }
            catch (Exception exp)
            {
                LogFile.LogErr(string.Format("响应配组按钮错误:{0}", exp.Message));
            }
            finally
            {
                OnEndSelect();
            }
        }

        /// <summary>
        /// Invoke runs UpdateListView synchronously on the UI thread and blocks the caller until it
        /// returns. The disposed and handle checks avoid invoking on a form that cannot accept it.
        /// An exception between the check and Invoke is caught and logged in full.
        /// </summary>
        private void OnEndSelect()
        {
            try
            {
                if (!IsDisposed && IsHandleCreated)
                {
                    UpdateListDelegate d = UpdateListView;
                    Invoke(d);
                }
            }
            catch (Exception exp)
            {
                LogFile.LogErr(exp.ToString());
            }
        }

        /// <summary>
        /// Two SortData lists kept on the form, so their contents persist between calls; both start
        /// empty.
        /// </summary>
        List<SortData> _listLoseData = new List<SortData>();
        List<SortData> _listQualifiedData = new List<SortData>();


        /// <summary>
        /// Group counter that starts at 1.
        /// </summary>
        int _groupNumber = 1;
    }
}
