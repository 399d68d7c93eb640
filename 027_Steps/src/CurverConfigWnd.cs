/*
 * Dialog that edits a list of curve definitions, each an X axis type, a background color, a label
 * and a set of lines placed on Y axes Y1 to Y4. Checking an X node rebuilds the four Y trees from
 * the allowed-axis map and, for a time axis, from the aux channels and signals of the opened file.
 * Checking Y nodes adds or removes rows in the line grid through AddYLine. After each edit
 * RefreshCurrTreeNode rebuilds the selected curve from the grid, while selecting a curve replays
 * its stored lines with that rebuild switched off by a shared flag.
 */
using Common;
using Common.Ndc;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Common.Nda;
using Common.Resource;

namespace Steps
{
    public partial class CurverConfigWnd : Form
    {
        /// <summary>
        /// Gate shared by advTreeY_AfterCheck and RefreshCurrTreeNode.
        /// advTreeCurveList_AfterNodeSelect sets it false while it re-checks tree nodes and refills
        /// the grid from a stored curve, so those intermediate states are not written back over
        /// that curve; its finally block sets it true again.
        /// </summary>
        private bool _isEnableRefreshSgcCurverTable = true;
        /// <summary>
        /// Opened data file, possibly null. SetYAxis reads aux channels, custom items and bus
        /// signals from it when the X axis is time; when it is null, a fixed default set of aux
        /// groups is shown instead.
        /// </summary>
        private Common.Nda.IBTSFile _file;

        /// <summary>
        /// Curves passed in and returned through ListCurve. InitCurverListBox appends one empty
        /// curve to this same list during Load, and btnxOk_Click clears it and refills it with the
        /// curves that have at least one Y line.
        /// </summary>
        List<CurveParam> _listCurve = new List<CurveParam>();

        public List<CurveParam> ListCurve
        {
            get { return _listCurve; }
            set { _listCurve = value; }
        }

        /// <summary>
        /// X axis types offered in advTreeX, taken from Curve.XAxis unless the caller replaces it
        /// before Load; InitXAxis reads it once.
        /// </summary>
        Curve.AxisType[] _XAxis = Curve.XAxis;

        public Common.Nda.Curve.AxisType[] XAxis
        {
            get { return _XAxis; }
            set { _XAxis = value; }
        }

        /// <summary>
        /// Maps each X axis type to the Y axis types allowed with it. SetYAxis looks up the checked
        /// X type here; an X type with no entry leaves the Y trees as they were.
        /// </summary>
        Dictionary<Curve.AxisType, Curve.AxisType[]> _YAxis = Curve.YAxis;

        public Dictionary<Common.Nda.Curve.AxisType, Common.Nda.Curve.AxisType[]> YAxis
        {
            get { return _YAxis; }
            set { _YAxis = value; }
        }

        /// <summary>
        /// When true, SetYAxis adds aux channel groups, custom items and DBC, SMBUS and custom
        /// variable groups to the Y trees, but only when the X axis is time.
        /// </summary>
        bool _auxCurve = true;

        public bool AuxCurve
        {
            get { return _auxCurve; }
            set { _auxCurve = value; }
        }

        /// <summary>
        /// Designer texts are replaced by RefreshLanguage right after InitializeComponent, so the
        /// localized resource strings are what the user sees. Tree and grid content is built later,
        /// in the Load handler.
        /// </summary>
        public CurverConfigWnd(Common.Nda.IBTSFile file)
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            this._file = file;

            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            this.Text = Resource.CurveSet;

            // Each axis panel title is the resource format filled with the axis name plus a colon,
            // overwriting the designer's fixed titles. The empty header of the fill column is left
            // as designed.
            expandablePanelX.TitleText = string.Format(Resource1.axis, "X") + ":";
            expandablePanelY1.TitleText = string.Format(Resource1.axis, "Y1") + ":";
            expandablePanelY2.TitleText = string.Format(Resource1.axis, "Y2") + ":";
            expandablePanelY3.TitleText = string.Format(Resource1.axis, "Y3") + ":";
            expandablePanelY4.TitleText = string.Format(Resource1.axis, "Y4") + ":";


            lblBackColor.Text = Resource.balckColor;
            lblCurveName.Text = Resource.curveName;


            btnAdd.Text = Resource.addCurve;

            groupPanelCurveProperty.Text = Resource.CurveProperty;
            colIndex.HeaderText = Resource.index;
            colAxis.HeaderText = Resource.axis;
            colChecked.HeaderText = Resource.display;
            colColor.HeaderText = Resource.color;
            colXAxis.HeaderText = Resource.axisXValue;
            colYAxis.HeaderText = Resource.axisYValue;

            btnxOk.Text = Resource.ok;
            btnxCancel.Text = Resource.cancel;

            MenuItemDelete.Text = Resource.delete;
            MenuItemRename.Text = Resource.Rename;
        }

        /// <summary>
        /// Called from Load after InitXAxis. The empty curve is appended to ListCurve itself, so it
        /// becomes the last node and is the one edited first. Example: two curves passed in give
        /// three nodes and SelectedIndex 2.
        /// </summary>
        private void InitCurverListBox()
        {
            CurveParam curParam = new CurveParam();
            ListCurve.Add(curParam);

            foreach (CurveParam curve in ListCurve)
            {
                AddCurveToTree(curve);
            }

            // Nodes.Count - 1 is the empty curve just appended.
            advTreeCurveList.SelectedIndex = advTreeCurveList.Nodes.Count - 1;
        }

        /// <summary>
        /// Creates a list node for a curve; assigning Curve also sets the node text from the
        /// curve's ToString. The node check box mirrors IsShow here and is copied back into IsShow
        /// by btnxOk_Click.
        /// </summary>
        private NodeCurve AddCurveToTree(CurveParam cur)
        {
            NodeCurve nodeCurve = new NodeCurve();
            nodeCurve.Curve = cur;
            nodeCurve.CheckBoxStyle = eCheckBoxStyle.CheckBox;
            nodeCurve.CheckBoxVisible = true;
            nodeCurve.Checked = cur.IsShow;
            advTreeCurveList.Nodes.Add(nodeCurve);
            return nodeCurve;
        }

        /// <summary>
        /// Fills advTreeX with one radio node per X type and checks the first one, so an X axis is
        /// set before any curve is shown; advTreeX_AfterCheck is the handler bound to checks in
        /// this tree.
        /// </summary>
        private void InitXAxis()
        {
            InitAxis(advTreeX, _XAxis);
            if (advTreeX.Nodes.Count > 0)
            {
                advTreeX.SelectedNode = advTreeX.Nodes[0];
                advTreeX.SelectedNode.Checked = true;
            }
        }

        /// <summary>
        /// Rebuilds a tree from scratch with one top-level radio node per axis type. The nodes
        /// carry the Channels aux data type and zero IDs, so ToString shows the plain axis text for
        /// non-aux types.
        /// </summary>
        private void InitAxis(AdvTree advTree, Curve.AxisType[] axisTypes)
        {
            advTree.Nodes.Clear();
            foreach (Curve.AxisType axis in axisTypes)
            {
                NodeAxis node = new NodeAxis(axis, Common.AuxDataType.type.Channels, 0, 0, 0);
                node.CheckBoxStyle = eCheckBoxStyle.RadioButton;
                node.CheckBoxVisible = true;
                advTree.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Aux channels are grouped by unit: the first top-level Aux node whose data type has the
        /// same unit type is reused, else a new radio group node with zero IDs is added. A
        /// check-box channel child is added only when nAuxID or nTypeID is nonzero. Example:
        /// Temperature channels with aux IDs 1 and 2 end up as two children under one group, while
        /// a call with both IDs 0 only makes sure the group exists.
        /// </summary>
        private void AddAuxAxis(AdvTree advTree, AuxDataType.type auxDataType, int nAuxID, int nAuxType, int nTypeID)
        {
            NodeAxis node = null;
            // The unit type of the requested data type is the grouping key compared in the loop.
            Unit.type unitType = AuxDataType.UnitType(auxDataType);
            foreach (NodeAxis each in advTree.Nodes)
            {
                if (each != null)
                {
                    if (each.AxisType == Curve.AxisType.Aux
                        && AuxDataType.UnitType(each.AuxDataType) == unitType)
                    {
                        node = each;
                        break;
                    }
                }
            }
            // A new group takes the data type passed in; later types of the same unit join it
            // without changing its text.
            if (node == null)
            {
                node = new NodeAxis(Curve.AxisType.Aux, auxDataType, 0, 0, 0);
                node.CheckBoxStyle = eCheckBoxStyle.RadioButton;
                node.CheckBoxVisible = true;
                advTree.Nodes.Add(node);
            }
            if (nAuxID != 0 || nTypeID != 0)
            {
                NodeAxis subNode = new NodeAxis(Common.Nda.Curve.AxisType.Aux, auxDataType, nAuxID, nAuxType, nTypeID);
                subNode.CheckBoxStyle = eCheckBoxStyle.CheckBox;
                subNode.CheckBoxVisible = true;
                node.Nodes.Add(subNode);
            }
        }

        /// <summary>
        /// DBC, SMBUS and custom variable signals share AddNodeAxis; each wrapper passes its family
        /// base type as the group type.
        /// </summary>
        private void AddDbcAxis(AdvTree advTree, Curve.AxisType axisType, string strName = "", string strUnit = "")
        {
            AddNodeAxis(advTree, axisType, Curve.AxisType.DBC, strName, strUnit);
        }
        private void AddSmbusAxis(AdvTree advTree, Curve.AxisType axisType, string strName = "", string strUnit = "")
        {
            AddNodeAxis(advTree, axisType, Curve.AxisType.SMBUS, strName, strUnit);
        }
        private void AddCustomVarAxis(AdvTree advTree, Curve.AxisType axisType, string strName = "", string strUnit = "")
        {
            AddNodeAxis(advTree, axisType, Curve.AxisType.CustomVar, strName, strUnit);
        }
        /// <summary>
        /// Finds or creates the top-level group node whose AxisType equals AddType, then adds
        /// axisType as a check-box child unless it equals AddType. A group created here keeps the
        /// name and unit of the call that created it. Passing the base type itself, as the default
        /// branch of SetYAxis does, only makes sure the empty group exists. Exceptions are logged
        /// and swallowed.
        /// </summary>
        private void AddNodeAxis(AdvTree advTree, Curve.AxisType axisType, Curve.AxisType AddType, string strName = "", string strUnit = "")
        {
            try
            {
                NodeAxis node = null;
                foreach (NodeAxis each in advTree.Nodes)
                {
                    if (each != null)
                    {
                        if (each.AxisType == AddType)
                        {
                            node = each;
                            break;
                        }
                    }
                }
                if (node == null)
                {
                    // New groups are radio nodes like the plain axis nodes, so the top level of a
                    // Y tree offers one choice among axes and signal families.
                    node = new NodeAxis(AddType, Common.AuxDataType.type.Channels, 0, 0, 0, strName, strUnit);
                    node.CheckBoxStyle = eCheckBoxStyle.RadioButton;
                    node.CheckBoxVisible = true;
                    advTree.Nodes.Add(node);
                }
                if (axisType != AddType)
                {
                    NodeAxis auxNode = new NodeAxis(axisType, Common.AuxDataType.type.Channels, 0, 0, 0, strName, strUnit);
                    auxNode.CheckBoxStyle = eCheckBoxStyle.CheckBox;
                    auxNode.CheckBoxVisible = true;
                    node.Nodes.Add(auxNode);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The X tree must be filled first, because InitCurverListBox selects a curve and loading a
        /// curve looks up its X type in advTreeX.
        /// </summary>
        private void CurverConfigWnd_Load(object sender, EventArgs e)
        {
            InitXAxis();
            InitCurverListBox();
        }

        /// <summary>
        /// Rebuilds the Y trees for the newly checked X axis and empties the grid, since existing
        /// lines were chosen for the old X axis. The selected curve is then rebuilt from the now
        /// empty grid with the new X type, so changing X discards that curve's lines.
        /// </summary>
        private void advTreeX_AfterCheck(object sender, AdvTreeCellEventArgs e)
        {
            try
            {
                if (advTreeX.SelectedNode != null)
                {
                    // A top-level radio node is not left unchecked: it is checked again and this
                    // pass ends without rebuilding anything.
                    if (advTreeX.SelectedNode.Level == 0)
                    {
                        if (!advTreeX.SelectedNode.Checked)
                        {
                            advTreeX.SelectedNode.Checked = true;
                            return;
                        }
                    }
                    NodeAxis node = advTreeX.SelectedNode as NodeAxis;
                    if (node != null)
                    {
                        SetYAxis(node.AxisType);
                        // Clearing after SetYAxis also drops any rows added while SetYAxis checked
                        // each Y tree's first node.
                        dataGridViewLine.Rows.Clear();
                    }
                }
                // Runs even when no X node is selected; RefreshCurrTreeNode returns when no curve
                // is selected or a curve is being loaded.
                NodeCurve nodeCurve = advTreeCurveList.SelectedNode as NodeCurve;
                RefreshCurrTreeNode(nodeCurve);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("advTreeX_AfterCheck {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Each Y tree is filled inside BeginUpdate and EndUpdate; the closing loop ends the update
        /// only after every tree has its first node selected and checked. Aux and signal groups are
        /// added only when AuxCurve is true and xAxis is Time, after the plain axis types from
        /// _YAxis.
        /// </summary>
        private void SetYAxis(Curve.AxisType xAxis)
        {
            if (!_YAxis.ContainsKey(xAxis))
                return;
            Curve.AxisType[] yAxis = _YAxis[xAxis];
            List<AdvTree> listAdvTree = new List<AdvTree> { advTreeY1, advTreeY2, advTreeY3, advTreeY4 };

            foreach (AdvTree each in listAdvTree)
            {
                each.BeginUpdate();
                InitAxis(each, yAxis);
            }
            if (AuxCurve)
            {
                if (xAxis == Curve.AxisType.Time)
                {
                    if (_file != null)
                    {
                        if (_file is Common.Ndc.NdcFile)
                        {
                            Common.Ndc.NdcFile curFile = (Common.Ndc.NdcFile)_file;
                            //aux
                            for (int index = 0; index < curFile.GetAuxCount(); index++)
                            {
                                // Each aux entry is a key from which aux ID, aux type and type ID
                                // are extracted.
                                long longkey = curFile.GetAuxKey(index);
                                // Two file layouts. Where IsPlus holds for the real version, the
                                // aux data type is the key's aux type offset by 1000 and one child
                                // per channel is added. Otherwise the channel's data flag is
                                // looked up and one child is added for every aux data type
                                // DicAuxDatas lists for that flag, so one channel can appear under
                                // several unit groups.
                                if (Common.Ndc.NdcDefine.IsPlus(curFile.RealNdcVersion))
                                {
                                    AuxDataType.type auxDataType = (Common.AuxDataType.type)(curFile.GetAuxTypeFromKey(longkey) + 1000);
                                    foreach (AdvTree each in listAdvTree)
                                    {
                                        AddAuxAxis(each, auxDataType, curFile.GetAuxIDFromKey(longkey), curFile.GetAuxTypeFromKey(longkey), curFile.GetAuxTypeIDFromKey(longkey));
                                    }
                                }
                                else
                                {
                                    DataFlag.type auxDataFlag = _file.AuxDataFlag(curFile.GetAuxIDFromKey(longkey), curFile.GetAuxTypeFromKey(longkey), curFile.GetAuxTypeIDFromKey(longkey));
                                    if (AuxDataType.DicAuxDatas.ContainsKey(auxDataFlag))
                                    {
                                        foreach (AuxDataType.type each in AuxDataType.DicAuxDatas[auxDataFlag])
                                        {
                                            foreach (AdvTree tree in listAdvTree)
                                            {
                                                AddAuxAxis(tree, each, curFile.GetAuxIDFromKey(longkey), curFile.GetAuxTypeFromKey(longkey), curFile.GetAuxTypeIDFromKey(longkey));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (_file is Common.Nda.NdaFile)
                        {
                            // NDA files list channels by the keys of DicDataPos; keys of 0 or less
                            // are skipped, and channels are identified by aux ID alone with aux
                            // type and type ID 0.
                            foreach (KeyValuePair<int, uint[]> kv in ((Common.Nda.NdaFile)_file).DicDataPos)
                            {
                                int auxid = kv.Key;
                                if (auxid > 0)
                                {
                                    DataFlag.type df = _file.AuxDataFlag(auxid, 0, 0);
                                    if (AuxDataType.DicAuxDatas.ContainsKey(df))
                                    {
                                        foreach (Common.AuxDataType.type auxtype in Common.AuxDataType.DicAuxDatas[df])
                                        {
                                            foreach (AdvTree each in listAdvTree)
                                            {
                                                AddAuxAxis(each, auxtype, auxid, 0, 0);
                                            }

                                        }
                                    }
                                }
                            }
                        }

                        //custom
                        foreach (Common.DataFlag.CustomItem ci in _file.GetAllCustom())
                        {
                            // Custom items from both GetAllCustom and GetAllCustomD are added for
                            // either file type, converted to an aux data type and placed as
                            // children of the matching unit group with aux type 0.
                            foreach (AdvTree each in listAdvTree)
                            {
                                AddAuxAxis(each, Common.DataFlag.ToAuxDataType(ci.T), ci.AuxID, 0, ci.TypeID);
                            }
                        }
                        foreach (Common.DataFlag.CustomDItem ci in _file.GetAllCustomD())
                        {
                            foreach (AdvTree each in listAdvTree)
                            {
                                AddAuxAxis(each, Common.DataFlag.ToAuxDataType(ci.T), ci.AuxID, 0, ci.TypeID);
                            }
                        }
                        if (_file is Common.Ndc.NdcFile)
                        {
                            Common.Ndc.NdcFile curFile = (Common.Ndc.NdcFile)_file;
                            // DBC, SMBUS and custom variable signals are read only when the file
                            // reports at least one DBC aux entry. Each tuple's first item is the
                            // signal's axis type and its third gives the name and unit shown on
                            // the node.
                            if (curFile.GetAuxDBCCount() > 0)
                            {
                                foreach (Tuple<Curve.AxisType, string[], Common.DBCSignal> each in curFile.GetAllDbc())
                                {
                                    foreach (AdvTree tree in listAdvTree)
                                    {
                                        AddDbcAxis(tree, each.Item1, each.Item3.strName, each.Item3.Unit);
                                    }
                                }
                                foreach (Tuple<Curve.AxisType, string[], Common.BitRegister> each in curFile.GetAllSmbus())
                                {
                                    foreach (AdvTree tree in listAdvTree)
                                    {
                                        AddSmbusAxis(tree, each.Item1, each.Item3.Name, each.Item3.Unit);
                                    }
                                }
                                foreach (Tuple<Curve.AxisType, string[], Common.CustomVar> each in curFile.GetAllCustomVar())
                                {
                                    foreach (AdvTree tree in listAdvTree)
                                    {
                                        AddCustomVarAxis(tree, each.Item1, each.Item3.Name, each.Item3.Unit);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //default
                        foreach (AdvTree each in listAdvTree)
                        {
                            // Without a file, each Y tree gets only group nodes: six aux unit
                            // groups with zero IDs and the three empty signal family groups, so no
                            // channel children exist.
                            AddAuxAxis(each, AuxDataType.type.Voltage, 0, 0, 0);
                            AddAuxAxis(each, AuxDataType.type.Temperature, 0, 0, 0);
                            AddAuxAxis(each, AuxDataType.type.Humidity, 0, 0, 0);
                            AddAuxAxis(each, AuxDataType.type.Pressure, 0, 0, 0);
                            AddAuxAxis(each, AuxDataType.type.GPSAltitude, 0, 0, 0);
                            AddAuxAxis(each, AuxDataType.type.SpeedofVehicle, 0, 0, 0);

                            AddDbcAxis(each, Curve.AxisType.DBC);
                            AddSmbusAxis(each, Curve.AxisType.SMBUS);
                            AddCustomVarAxis(each, Curve.AxisType.CustomVar);
                        }
                    }
                }
            }
            // Relies on each tree having at least one node, which holds when the allowed list for
            // this X type is not empty. Checking the first node gives each Y axis a default
            // choice.
            foreach (AdvTree tree in listAdvTree)
            {
                AdvTree each = tree;
                each.SelectedNode = each.Nodes[0];
                each.SelectedNode.Checked = true;
                tree.EndUpdate();
            }
        }

        /// <summary>
        /// Clicking a top-level node in an X or Y tree checks it, so a mouse click on the text of a
        /// radio node acts like clicking its radio button. Clicks without MouseEventArgs and clicks
        /// on child nodes are ignored.
        /// </summary>
        private void advTree_Click(object sender, EventArgs e)
        {
            AdvTree advTree = sender as AdvTree;
            MouseEventArgs me = e as MouseEventArgs;
            if (advTree != null && advTree.SelectedNode != null && me != null)
            {
                if (advTree.SelectedNode.Level == 0)
                {
                    advTree.SelectedNode.Checked = true;
                    return;
                }
            }
        }

        /// <summary>
        /// The color passed for each Y axis is used only for rows that AddYLine creates; reused
        /// rows keep their color.
        /// </summary>
        private void advTreeY1_AfterCheck(object sender, AdvTreeCellEventArgs e)
        {
            advTreeY_AfterCheck(advTreeY1, Curve.YAxisType.Y1, Color.Red);
        }

        private void advTreeY2_AfterCheck(object sender, AdvTreeCellEventArgs e)
        {
            advTreeY_AfterCheck(advTreeY2, Curve.YAxisType.Y2, Color.Blue);
        }

        private void advTreeY3_AfterCheck(object sender, AdvTreeCellEventArgs e)
        {
            advTreeY_AfterCheck(advTreeY3, Curve.YAxisType.Y3, Color.SkyBlue);
        }

        private void advTreeY4_AfterCheck(object sender, AdvTreeCellEventArgs e)
        {
            advTreeY_AfterCheck(advTreeY4, Curve.YAxisType.Y4, Color.Green);
        }

        /// <summary>
        /// Turns the checked state of one Y tree into grid rows for that Y axis, then saves the
        /// grid into the selected curve. A top-level node with no children is a single line. For a
        /// group, every checked child becomes a line, and the group itself becomes the line when no
        /// child is checked. Example: with children T1 and T2 under a temperature group, checking
        /// both gives two rows; unchecking T1 removes its row and leaves T2; unchecking T2 as well
        /// leaves one row for the group.
        /// </summary>
        private void advTreeY_AfterCheck(AdvTree advTreeY, Curve.YAxisType yAxisType, Color defaultColor, bool bShow = true)
        {
            if (!_isEnableRefreshSgcCurverTable)
                return;

            NodeAxis axisNodeX = advTreeX.SelectedNode as NodeAxis;
            // Both selected nodes must be NodeAxis; otherwise only the refresh at the end runs.
            NodeAxis axisNodeY = advTreeY.SelectedNode as NodeAxis;

            if (axisNodeX != null && axisNodeY != null)
            {
                // An unchecked top-level radio node is checked again and this pass ends.
                if (axisNodeY.Level == 0 && !axisNodeY.Checked)
                {
                    axisNodeY.Checked = true;
                    return;
                }

                // Covers plain axis types, None and groups without children; AddYLine decides how
                // the rows of this Y axis change.
                if (axisNodeY.Level == 0 && axisNodeY.Nodes.Count == 0)
                {
                    AddYLine(yAxisType, axisNodeX.AxisType, axisNodeY, defaultColor, bShow);
                }
                else
                {
                    NodeAxis axisNodeParentY = axisNodeY;
                    // Children sit only at level 1. Checking a child whose group is not the chosen
                    // radio node first checks that group and ends this pass.
                    if (axisNodeParentY.Level == 1)
                    {
                        axisNodeParentY = axisNodeY.Parent as NodeAxis;
                        if (!axisNodeParentY.Checked)
                        {
                            axisNodeParentY.Checked = true;
                            return;
                        }
                    }
                    // An unchecked child loses its own row before the remaining checked children
                    // are added again.
                    if (!axisNodeY.Checked)
                    {
                        RemoveAuxYLine(yAxisType, axisNodeY);
                    }

                    bool hasChild = false;
                    // AddYLine reuses a row that already holds the same node, so adding
                    // still-checked children again does not duplicate them.
                    foreach (NodeAxis nodeAxis in axisNodeParentY.Nodes)
                    {
                        if (nodeAxis != null && nodeAxis.Checked)
                        {
                            hasChild = true;
                            AddYLine(yAxisType, axisNodeX.AxisType, nodeAxis, defaultColor, bShow);
                        }
                    }
                    if (!hasChild)
                    {
                        AddYLine(yAxisType, axisNodeX.AxisType, axisNodeParentY, defaultColor, bShow);
                    }
                }
            }
            NodeCurve nodeCurve = advTreeCurveList.SelectedNode as NodeCurve;
            RefreshCurrTreeNode(nodeCurve);
        }

        /// <summary>
        /// Removes rows of this Y axis whose Y cell holds this node object; rows are collected
        /// first because the row collection cannot change while it is enumerated.
        /// </summary>
        private void RemoveAuxYLine(Curve.YAxisType yAxisType, NodeAxis yLine)
        {
            List<DataGridViewRow> listRemove = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in dataGridViewLine.Rows)
            {
                // Rows are matched by object reference, not by equal fields.
                if ((Curve.YAxisType)row.Cells[colAxis.Name].Value == yAxisType)
                {
                    if ((NodeAxis)row.Cells[colYAxis.Name].Value == yLine)
                    {
                        listRemove.Add(row);
                        continue;
                    }
                }
            }
            foreach (DataGridViewRow row in listRemove)
            {
                dataGridViewLine.Rows.Remove(row);
            }
        }

        /// <summary>
        /// Adjusts the rows of one Y axis for the chosen node's family. None removes every row of
        /// that axis. Aux, DBC, SMBUS and custom variable lines may share a Y axis with others of
        /// the same family (for aux, the same unit) and replace a group row; rows of other families
        /// are removed. Any other axis type allows one row per Y axis. New rows get the given color
        /// and show flag; reused rows keep theirs. Afterwards the index column is renumbered from
        /// 1.
        /// </summary>
        private void AddYLine(Curve.YAxisType yAxisType, Curve.AxisType xAxisValue, NodeAxis yLine, Color defaultColor, bool bShow)
        {
            // None clears the Y axis and adds no row.
            if (yLine.AxisType == Curve.AxisType.None)
            {
                List<DataGridViewRow> listRemove = new List<DataGridViewRow>();
                foreach (DataGridViewRow row in dataGridViewLine.Rows)
                {
                    if ((Curve.YAxisType)row.Cells[colAxis.Name].Value == yAxisType)
                    {
                        listRemove.Add(row);
                    }
                }
                foreach (DataGridViewRow row in listRemove)
                {
                    dataGridViewLine.Rows.Remove(row);
                }
            }
            else if (yLine.AxisType == Curve.AxisType.Aux)
            {
                DataGridViewRow row = null;
                List<DataGridViewRow> listRemove = new List<DataGridViewRow>();
                foreach (DataGridViewRow curRow in dataGridViewLine.Rows)
                {
                    // Per row of this Y axis: the same node or a group row (both IDs 0) becomes
                    // the row to reuse, a non-aux row or an aux row of another unit is removed,
                    // and another channel of the same unit stays as a separate line. If several
                    // rows qualify for reuse, the last one scanned wins.
                    if ((Curve.YAxisType)curRow.Cells[colAxis.Name].Value == yAxisType)
                    {
                        NodeAxis curAxis = (NodeAxis)curRow.Cells[colYAxis.Name].Value;
                        if (curAxis == yLine)
                        {
                            row = curRow;
                        }
                        else if (curAxis.AuxID == 0 && curAxis.TypeID == 0)
                        {
                            row = curRow;
                        }
                        else if (curAxis.AxisType != yLine.AxisType)
                        {
                            listRemove.Add(curRow);
                        }
                        else if (AuxDataType.UnitType(curAxis.AuxDataType) != AuxDataType.UnitType(yLine.AuxDataType))
                        {
                            listRemove.Add(curRow);
                        }
                    }
                }
                foreach (DataGridViewRow curRow in listRemove)
                {
                    dataGridViewLine.Rows.Remove(curRow);
                }
                if (row == null)
                {
                    // AllowUserToAddRows is off, so after Rows.Add the last row is the new one.
                    dataGridViewLine.Rows.Add();
                    row = dataGridViewLine.Rows[dataGridViewLine.RowCount - 1];
                    row.Cells[colAxis.Name].Value = yAxisType;
                    row.Cells[colChecked.Name].Value = bShow;
                    row.Cells[colColor.Name].Style.BackColor = defaultColor;
                    row.Cells[colColor.Name].Style.SelectionBackColor = defaultColor;
                    row.Cells[colXAxis.Name].Value = Curve.Text(xAxisValue);
                }
                // The Y cell stores the NodeAxis itself; RemoveAuxYLine and RefreshCurrTreeNode
                // read its identity and fields back from it.
                row.Cells[colYAxis.Name].Value = yLine;
            }

            else if (yLine.AxisType >= Curve.AxisType.DBC && (int)yLine.AxisType < 199999)
            {
                DataGridViewRow row = null;
                List<DataGridViewRow> listRemove = new List<DataGridViewRow>();
                foreach (DataGridViewRow curRow in dataGridViewLine.Rows)
                {
                    // Same rule for DBC signals: the same node or the DBC group row is reused,
                    // rows outside the DBC range are removed, and other DBC signals stay as
                    // separate lines.
                    if ((Curve.YAxisType)curRow.Cells[colAxis.Name].Value == yAxisType)
                    {
                        NodeAxis curAxis = (NodeAxis)curRow.Cells[colYAxis.Name].Value;
                        if (curAxis == yLine)
                        {
                            row = curRow;
                        }
                        else if (curAxis.AxisType == Curve.AxisType.DBC)
                        {
                            row = curRow;
                        }
                        else if (curAxis.AxisType < Curve.AxisType.DBC || (int)curAxis.AxisType >= 199999)
                        {
                            listRemove.Add(curRow);
                        }
                    }
                }
                foreach (DataGridViewRow curRow in listRemove)
                {
                    dataGridViewLine.Rows.Remove(curRow);
                }
                if (row == null)
                {
                    dataGridViewLine.Rows.Add();
                    row = dataGridViewLine.Rows[dataGridViewLine.RowCount - 1];
                    row.Cells[colAxis.Name].Value = yAxisType;
                    row.Cells[colChecked.Name].Value = bShow;
                    row.Cells[colColor.Name].Style.BackColor = defaultColor;
                    row.Cells[colColor.Name].Style.SelectionBackColor = defaultColor;
                    row.Cells[colXAxis.Name].Value = Curve.Text(xAxisValue);
                }
                row.Cells[colYAxis.Name].Value = yLine;
            }
            else if (yLine.AxisType >= Curve.AxisType.SMBUS && (int)yLine.AxisType < 299999)
            {
                DataGridViewRow row = null;
                List<DataGridViewRow> listRemove = new List<DataGridViewRow>();
                foreach (DataGridViewRow curRow in dataGridViewLine.Rows)
                {
                    // Same pattern for the SMBUS range.
                    if ((Curve.YAxisType)curRow.Cells[colAxis.Name].Value == yAxisType)
                    {
                        NodeAxis curAxis = (NodeAxis)curRow.Cells[colYAxis.Name].Value;
                        if (curAxis == yLine)
                        {
                            row = curRow;
                        }
                        else if (curAxis.AxisType == Curve.AxisType.SMBUS)
                        {
                            row = curRow;
                        }
                        else if (curAxis.AxisType < Curve.AxisType.SMBUS || (int)curAxis.AxisType >= 299999)
                        {
                            listRemove.Add(curRow);
                        }
                    }
                }
                foreach (DataGridViewRow curRow in listRemove)
                {
                    dataGridViewLine.Rows.Remove(curRow);
                }
                if (row == null)
                {
                    dataGridViewLine.Rows.Add();
                    row = dataGridViewLine.Rows[dataGridViewLine.RowCount - 1];
                    row.Cells[colAxis.Name].Value = yAxisType;
                    row.Cells[colChecked.Name].Value = bShow;
                    row.Cells[colColor.Name].Style.BackColor = defaultColor;
                    row.Cells[colColor.Name].Style.SelectionBackColor = defaultColor;
                    row.Cells[colXAxis.Name].Value = Curve.Text(xAxisValue);
                }
                row.Cells[colYAxis.Name].Value = yLine;
            }
            else if (yLine.AxisType >= Curve.AxisType.CustomVar && (int)yLine.AxisType < 399999)
            {
                DataGridViewRow row = null;
                List<DataGridViewRow> listRemove = new List<DataGridViewRow>();
                foreach (DataGridViewRow curRow in dataGridViewLine.Rows)
                {
                    // Same pattern for the custom variable range.
                    if ((Common.Nda.Curve.YAxisType)curRow.Cells[colAxis.Name].Value == yAxisType)
                    {
                        NodeAxis curAxis = (NodeAxis)curRow.Cells[colYAxis.Name].Value;
                        if (curAxis == yLine)
                        {
                            row = curRow;
                        }
                        else if (curAxis.AxisType == Curve.AxisType.CustomVar)
                        {
                            row = curRow;
                        }
                        else if (curAxis.AxisType < Curve.AxisType.CustomVar || (int)curAxis.AxisType >= 399999)
                        {
                            listRemove.Add(curRow);
                        }
                    }
                }
                foreach (DataGridViewRow curRow in listRemove)
                {
                    dataGridViewLine.Rows.Remove(curRow);
                }
                if (row == null)
                {
                    dataGridViewLine.Rows.Add();
                    row = dataGridViewLine.Rows[dataGridViewLine.RowCount - 1];
                    row.Cells[colAxis.Name].Value = yAxisType;
                    row.Cells[colChecked.Name].Value = bShow;
                    row.Cells[colColor.Name].Style.BackColor = defaultColor;
                    row.Cells[colColor.Name].Style.SelectionBackColor = defaultColor;
                    row.Cells[colXAxis.Name].Value = Curve.Text(xAxisValue);
                }
                row.Cells[colYAxis.Name].Value = yLine;
            }
            else
            {
                DataGridViewRow row = null;
                List<DataGridViewRow> listRemove = new List<DataGridViewRow>();
                foreach (DataGridViewRow curRow in dataGridViewLine.Rows)
                {
                    if ((Curve.YAxisType)curRow.Cells[colAxis.Name].Value == yAxisType)
                    {
                        // For plain axis types the first non-aux row of this Y axis is reused and
                        // every later row, plus any aux row, is removed, leaving one line.
                        // Example: rows Y1 aux group then Y1 Voltage leave only the Voltage row,
                        // which then holds the new node.
                        if (row != null || ((NodeAxis)curRow.Cells[colYAxis.Name].Value).AxisType == Curve.AxisType.Aux)
                        {
                            listRemove.Add(curRow);
                        }
                        else
                        {
                            row = curRow;
                        }
                    }
                }
                foreach (DataGridViewRow curRow in listRemove)
                {
                    dataGridViewLine.Rows.Remove(curRow);
                }
                if (row == null)
                {
                    dataGridViewLine.Rows.Add();
                    row = dataGridViewLine.Rows[dataGridViewLine.RowCount - 1];
                    row.Cells[colAxis.Name].Value = yAxisType;
                    row.Cells[colChecked.Name].Value = bShow;
                    row.Cells[colColor.Name].Style.BackColor = defaultColor;
                    row.Cells[colColor.Name].Style.SelectionBackColor = defaultColor;
                    row.Cells[colXAxis.Name].Value = Curve.Text(xAxisValue);
                }
                row.Cells[colYAxis.Name].Value = yLine;
            }

            // Renumbering after every change keeps the index column equal to the row position plus
            // one.
            for (int index = 0; index < dataGridViewLine.RowCount; index++)
            {
                dataGridViewLine.Rows[index].Cells[colIndex.Name].Value = index + 1;
            }
        }

        /// <summary>
        /// Reuses the first curve that has no Y lines, giving it the typed name, instead of adding
        /// another; only when every curve has lines is a new one appended. Selecting the node loads
        /// it through advTreeCurveList_AfterNodeSelect. The text box is cleared in both cases.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (NodeCurve curNode in advTreeCurveList.Nodes)
                {
                    if (curNode == null)
                        continue;
                    if (curNode.Curve.ListYLine.Count <= 0)
                    {
                        curNode.Curve.LabelName = txtCurverName.Text;
                        advTreeCurveList.SelectedNode = curNode;
                        // Curve is not reassigned here, so the node text is refreshed by hand to
                        // show the new label.
                        curNode.Text = curNode.Curve.ToString();
                        txtCurverName.Text = string.Empty;
                        return;
                    }
                }
                CurveParam curveParam = new CurveParam();
                curveParam.LabelName = txtCurverName.Text;
                NodeCurve nodeCurve = AddCurveToTree(curveParam);
                advTreeCurveList.SelectedNode = nodeCurve;
                txtCurverName.Text = string.Empty;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("btnAdd_Click {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Replaces the selected node's curve with a new CurveParam built from the grid: one line
        /// per row whose Y cell holds a NodeAxis, with the row's Y axis, show flag and color cell
        /// back color. The background color comes from the color label, the label from the old
        /// curve, and the X type from the selected X node if there is one. The node is then
        /// checked, so any edit marks the curve as shown.
        /// </summary>
        private void RefreshCurrTreeNode(NodeCurve node)
        {
            if (node == null)
                return;
            if (!_isEnableRefreshSgcCurverTable)
                return;

            CurveParam curve = new CurveParam();
            foreach (DataGridViewRow row in dataGridViewLine.Rows)
            {
                CurveLineParam line = new CurveLineParam();
                line.YAxisType = (Curve.YAxisType)row.Cells[colAxis.Name].Value;
                // Each row has a bool here because AddYLine sets it when it creates the row.
                line.IsShow = (bool)row.Cells[colChecked.Name].Value;
                line.Color = row.Cells[colColor.Name].Style.BackColor;
                NodeAxis nodeAxis = row.Cells[colYAxis.Name].Value as NodeAxis;
                if (nodeAxis != null)
                {
                    line.AxisType = nodeAxis.AxisType;
                    line.AuxDataType = nodeAxis.AuxDataType;
                    line.AuxID = nodeAxis.AuxID;
                    line.AuxType = nodeAxis.AuxType;
                    line.TypeID = nodeAxis.TypeID;
                    line.SignalUnit = nodeAxis.SignalUnit;
                    line.SignalName = nodeAxis.SignalName;
                    curve.ListYLine.Add(line);
                }
            }

            curve.BackColor = curverColor.BackColor;
            curve.LabelName = node.Curve.LabelName;
            NodeAxis nodeX = advTreeX.SelectedNode as NodeAxis;
            if (nodeX != null)
            {
                curve.XType = nodeX.AxisType;
            }

            // The Curve setter also updates the node text.
            node.Curve = curve;
            node.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.CheckBox;
            node.CheckBoxVisible = true;
            node.Checked = true;
        }

        /// <summary>
        /// The chosen color is shown on the label and saved as the selected curve's BackColor
        /// through RefreshCurrTreeNode.
        /// </summary>
        private void curverColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog(this) == DialogResult.OK)
            {
                curverColor.BackColor = cd.Color;

                NodeCurve nodeCurve = advTreeCurveList.SelectedNode as NodeCurve;
                RefreshCurrTreeNode(nodeCurve);
            }
        }

        /// <summary>
        /// Closes with Cancel; ListCurve is not rebuilt on this path.
        /// </summary>
        private void btnxCancel_Click(object sender, EventArgs e)
        {
            Close();
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Rebuilds the shared list in node order from curves with at least one Y line, so an empty
        /// curve, such as the one added on Load, is left out. Each kept curve's IsShow comes from
        /// its node's check box.
        /// </summary>
        private void btnxOk_Click(object sender, EventArgs e)
        {
            _listCurve.Clear();
            foreach (NodeCurve curNode in advTreeCurveList.Nodes)
            {
                if (curNode == null)
                    continue;

                CurveParam curve = curNode.Curve;
                if (curve.ListYLine.Count > 0)
                {
                    curve.IsShow = curNode.Checked;
                    _listCurve.Add(curve);
                }
            }
            Close();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Delete is disabled while one curve or none is listed, so the menu cannot remove the last
        /// curve.
        /// </summary>
        private void contextMenuStripCurveList_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (advTreeCurveList.Nodes.Count <= 1)
                {
                    MenuItemDelete.Enabled = false;
                }
                else
                {
                    MenuItemDelete.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("contextMenuStripCurveList_Opening {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Removes the selected node only; ListCurve changes only when OK rebuilds it.
        /// </summary>
        private void MenuItemDelete_Click(object sender, EventArgs e)
        {
            try
            {
                Node node = advTreeCurveList.SelectedNode;
                advTreeCurveList.Nodes.Remove(node);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemDelete_Click {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Opens the rename dialog and, on OK, stores the name as the curve label and refreshes the
        /// node text.
        /// </summary>
        private void MenuItemRename_Click(object sender, EventArgs e)
        {
            try
            {
                NodeCurve node = advTreeCurveList.SelectedNode as NodeCurve;
                if (node != null)
                {
                    WndRename rename = new WndRename();
                    if (rename.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        node.Curve.LabelName = rename.CurveName;
                        node.Text = node.Curve.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("MenuItemDelete_Click {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Loads a stored curve into the editors. With saving switched off, it checks the curve's X
        /// node, resets each Y tree to its first node with all children unchecked, sets the
        /// background color and clears the grid. Each stored line is then matched to a node in the
        /// tree of its Y axis; that node is selected and checked, and AddYLine recreates the row
        /// with the stored color and show flag. A line with no matching node produces no row.
        /// </summary>
        private void advTreeCurveList_AfterNodeSelect(object sender, AdvTreeNodeEventArgs e)
        {
            try
            {
                NodeCurve node = advTreeCurveList.SelectedNode as NodeCurve;
                if (node == null)
                {
                    return;
                }
                _isEnableRefreshSgcCurverTable = false;
                // Only the node whose type equals the stored XType is checked and selected; if
                // none matches, the X tree keeps its current choice.
                foreach (NodeAxis axis in advTreeX.Nodes)
                {
                    if (axis.AxisType == node.Curve.XType)
                    {
                        axis.Checked = true;
                        advTreeX.SelectedIndex = axis.Index;
                    }
                }
                // Checking the first node of each Y tree gives every axis a default before stored
                // lines are applied; with the flag off, these checks do not change the grid.
                advTreeY1.SelectedNode = advTreeY1.Nodes[0]; advTreeY1.SelectedNode.Checked = true;
                advTreeY2.SelectedNode = advTreeY2.Nodes[0]; advTreeY2.SelectedNode.Checked = true;
                advTreeY3.SelectedNode = advTreeY3.Nodes[0]; advTreeY3.SelectedNode.Checked = true;
                advTreeY4.SelectedNode = advTreeY4.Nodes[0]; advTreeY4.SelectedNode.Checked = true;
                // Clearing children after the first nodes are checked leaves no channel or signal
                // selected from the previous curve.
                foreach (object nc in advTreeY1.Nodes)
                {
                    foreach (object nd in ((NodeAxis)nc).Nodes)
                    {
                        ((NodeAxis)nd).Checked = false;
                    }
                }
                foreach (object nc in advTreeY2.Nodes)
                {
                    foreach (object nd in ((NodeAxis)nc).Nodes)
                    {
                        ((NodeAxis)nd).Checked = false;
                    }
                }
                foreach (object nc in advTreeY3.Nodes)
                {
                    foreach (object nd in ((NodeAxis)nc).Nodes)
                    {
                        ((NodeAxis)nd).Checked = false;
                    }
                }
                foreach (object nc in advTreeY4.Nodes)
                {
                    foreach (object nd in ((NodeAxis)nc).Nodes)
                    {
                        ((NodeAxis)nd).Checked = false;
                    }
                }
                curverColor.BackColor = node.Curve.BackColor;
                dataGridViewLine.Rows.Clear();
                foreach (CurveLineParam line in node.Curve.ListYLine)
                {
                    AdvTree adv = null;
                    // Lines assigned to any other Y axis value are skipped.
                    if (line.YAxisType == Curve.YAxisType.Y1) adv = advTreeY1;
                    else if (line.YAxisType == Curve.YAxisType.Y2) adv = advTreeY2;
                    else if (line.YAxisType == Curve.YAxisType.Y3) adv = advTreeY3;
                    else if (line.YAxisType == Curve.YAxisType.Y4) adv = advTreeY4;
                    else continue;

                    foreach (NodeAxis nc in adv.Nodes)
                    {
                        // A stored DBC line matches through the DBC group: the group itself when
                        // the line is the bare DBC type, else the child with the same signal axis
                        // type, whose group is checked too.
                        if (nc.AxisType == Curve.AxisType.DBC && line.AxisType >= Curve.AxisType.DBC && (int)line.AxisType < 199999)
                        {
                            if (line.AxisType == Curve.AxisType.DBC)
                            {
                                adv.SelectedNode = nc;
                                nc.Checked = true;
                                AddYLine(line.YAxisType, node.Curve.XType, nc, line.Color, line.IsShow);
                            }
                            else
                            {
                                foreach (NodeAxis nd in nc.Nodes)
                                {
                                    if (nd.AxisType == line.AxisType)
                                    {
                                        adv.SelectedNode = nd;
                                        nc.Checked = true;
                                        nd.Checked = true;
                                        AddYLine(line.YAxisType, node.Curve.XType, nd, line.Color, line.IsShow);
                                    }
                                }
                            }
                        }
                        // SMBUS lines are matched the same way through the SMBUS group.
                        if (nc.AxisType == Curve.AxisType.SMBUS && line.AxisType >= Curve.AxisType.SMBUS && (int)line.AxisType < 299999)
                        {
                            if (line.AxisType == Curve.AxisType.SMBUS)
                            {
                                adv.SelectedNode = nc;
                                nc.Checked = true;
                                AddYLine(line.YAxisType, node.Curve.XType, nc, line.Color, line.IsShow);
                            }
                            else
                            {
                                foreach (NodeAxis nd in nc.Nodes)
                                {
                                    if (nd.AxisType == line.AxisType)
                                    {
                                        adv.SelectedNode = nd;
                                        nc.Checked = true;
                                        nd.Checked = true;
                                        AddYLine(line.YAxisType, node.Curve.XType, nd, line.Color, line.IsShow);
                                    }
                                }
                            }
                        }
                        // Custom variable lines need the CustomVar group; for every other group
                        // the else branch compares axis types directly.
                        if (nc.AxisType == Curve.AxisType.CustomVar)
                        {
                            if (line.AxisType >= Curve.AxisType.CustomVar && (int)line.AxisType < 399999)
                            {
                                if (line.AxisType == Curve.AxisType.CustomVar)
                                {
                                    adv.SelectedNode = nc;
                                    nc.Checked = true;
                                    AddYLine(line.YAxisType, node.Curve.XType, nc, line.Color, line.IsShow);
                                }
                                else
                                {
                                    foreach (NodeAxis nd in nc.Nodes)
                                    {
                                        if (nd.AxisType == line.AxisType)
                                        {
                                            adv.SelectedNode = nd;
                                            nc.Checked = true;
                                            nd.Checked = true;
                                            AddYLine(line.YAxisType, node.Curve.XType, nd, line.Color, line.IsShow);
                                        }
                                    }
                                }
                            }
                        }
                        else if (nc.AxisType == line.AxisType)
                        {
                            // For a bare DBC or SMBUS line this branch also matches its group, and
                            // AddYLine then finds the row already holding that node and reuses it,
                            // so no second row appears. Other non-aux types match their top-level
                            // node directly.
                            if (line.AxisType != Curve.AxisType.Aux)
                            {
                                adv.SelectedNode = nc;
                                nc.Checked = true;
                                AddYLine(line.YAxisType, node.Curve.XType, nc, line.Color, line.IsShow);
                            }
                            else
                            {
                                // An aux channel line matches the child with the same data type,
                                // aux type, aux ID and type ID; a group line (both IDs 0) matches
                                // the group with the same unit.
                                if (line.AuxID != 0 || line.TypeID != 0)
                                {
                                    foreach (NodeAxis nd in nc.Nodes)
                                    {
                                        if (nd.AuxDataType == line.AuxDataType
                                            && nd.AuxType == line.AuxType && nd.AuxID == line.AuxID
                                            && nd.TypeID == line.TypeID)
                                        {
                                            adv.SelectedNode = nd;
                                            nc.Checked = true;
                                            nd.Checked = true;
                                            AddYLine(line.YAxisType, node.Curve.XType, nd, line.Color, line.IsShow);
                                        }
                                    }
                                }
                                else
                                {
                                    if (AuxDataType.UnitType(line.AuxDataType) == AuxDataType.UnitType(nc.AuxDataType))
                                    {
                                        adv.SelectedNode = nc;
                                        nc.Checked = true;
                                        AddYLine(line.YAxisType, node.Curve.XType, nc, line.Color, line.IsShow);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("advTreeCurveList_SelectedIndexChanged {0}", ex.ToString()));
            }
            finally
            {
                // Enables saving again even if loading threw, so later edits reach the curve.
                _isEnableRefreshSgcCurverTable = true;
            }
        }

        private void advTreeCurveList_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Paints color cells itself: fills the whole cell with the style's back color, draws grid
        /// lines on the right and bottom (and on top except in the first row), and outlines a
        /// selected cell in white instead of the usual selection fill. Setting Handled stops the
        /// default painting.
        /// </summary>
        private void dataGridViewLine_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                    return;
                if (e.ColumnIndex < 0)
                    return;
                if (e.ColumnIndex != colColor.Index)
                    return;

                DataGridView dgView = sender as DataGridView;
                if (dgView == null)
                    return;

                // rect is one pixel smaller than the cell so painted content stays inside the grid
                // lines.
                Rectangle rect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);

                Brush brush = new SolidBrush(e.CellStyle.BackColor);
                e.Graphics.FillRectangle(brush, e.CellBounds);

                Pen pen = new Pen(dgView.GridColor, 1);

                if (e.RowIndex != 0)
                    e.Graphics.DrawLine(pen, e.CellBounds.Left, e.CellBounds.Top - 1, e.CellBounds.Right - 1, e.CellBounds.Top - 1);
                e.Graphics.DrawLine(pen, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                e.Graphics.DrawLine(pen, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);

                // The selection marker is a white rectangle inside the cell edge; rect is shrunk
                // to match before content is painted.
                if (dgView.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected)
                {
                    pen = new Pen(Color.White, 1);
                    rect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 2, e.CellBounds.Height - 2);
                    e.Graphics.DrawRectangle(pen, rect);
                }

                // AddYLine sets only the style of color cells, never their Value, so content is
                // normally not painted for them.
                if (e.Value != null)
                {
                    e.PaintContent(rect);
                }

                e.Handled = true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("dataGridViewLine_CellPainting {0}", ex.ToString()));
            }

        }

        /// <summary>
        /// Clicking a color cell opens a color dialog preset to its color. The choice goes into
        /// both BackColor and SelectionBackColor so the cell shows it while selected, and the
        /// selected curve is rebuilt to store it.
        /// </summary>
        private void dataGridViewLine_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                    return;
                if (e.ColumnIndex < 0)
                    return;
                if (e.ColumnIndex != colColor.Index)
                    return;

                DataGridViewCell cell = dataGridViewLine.Rows[e.RowIndex].Cells[e.ColumnIndex];
                ColorDialog cd = new ColorDialog();
                cd.Color = cell.Style.BackColor;
                if (cd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    cell.Style.BackColor = cd.Color;
                    cell.Style.SelectionBackColor = cd.Color;
                    NodeCurve nodeCurve = advTreeCurveList.SelectedNode as NodeCurve;
                    RefreshCurrTreeNode(nodeCurve);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("dataGridViewLine_CellClick {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Only changes in the show column are saved here; the other columns are read-only and
        /// change only through AddYLine.
        /// </summary>
        private void dataGridViewLine_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex < 0)
                    return;
                if (e.ColumnIndex < 0)
                    return;
                if (e.ColumnIndex != colChecked.Index)
                    return;
                NodeCurve nodeCurve = advTreeCurveList.SelectedNode as NodeCurve;
                RefreshCurrTreeNode(nodeCurve);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("dataGridViewLine_CellClick {0}", ex.ToString()));
            }
        }

        /// <summary>
        /// Commits a check box edit at once, so the grid raises CellValueChanged on each toggle
        /// instead of waiting until the cell loses focus.
        /// </summary>
        private void dataGridViewLine_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewLine.IsCurrentCellDirty)
                {
                    dataGridViewLine.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format("CurverConfigWnd.dataGridViewLine_CurrentCellDirtyStateChanged:{0}", ex.ToString()));
            }
        }
        #region Node

        /// <summary>
        /// Tree node for an axis choice in the X and Y trees. Its identity (axis type, aux data
        /// type, aux ID, aux type, type ID, signal name and unit) is fixed at construction and
        /// copied into CurveLineParam by RefreshCurrTreeNode. Signal types are the family base type
        /// plus an offset: DBC values below 199999, SMBUS below 299999, custom variables below
        /// 399999.
        /// </summary>
        class NodeAxis : Node
        {
            public Common.Nda.Curve.AxisType AxisType { get { return _AxisType; } }
            public AuxDataType.type AuxDataType { get { return _auxDataType; } }
            public int AuxID { get { return _auxID; } }
            public int AuxType { get { return _auxType; } }
            public int TypeID { get { return _typeID; } }
            public String SignalUnit { get { return _signalUnit; } }
            public String SignalName { get { return _signalName; } }
            String _signalUnit = "";
            String _signalName = "";

            Curve.AxisType _AxisType;
            int _auxID;
            int _auxType;
            AuxDataType.type _auxDataType;
            int _typeID;

            /// <summary>
            /// Text is computed once from ToString after all fields are set, so it shows the final
            /// identity.
            /// </summary>
            public NodeAxis(Curve.AxisType axisType, AuxDataType.type auxDataType, int nAuxID, int nAuxType, int nTypeID, String strName = "", String strUnit = "")
            {
                this._AxisType = axisType;
                this._auxDataType = auxDataType;
                this._auxID = nAuxID;
                this._auxType = nAuxType;
                this._typeID = nTypeID;
                _signalName = strName;
                _signalUnit = strUnit;
                Text = ToString();
            }

            /// <summary>
            /// Aux groups (both IDs 0) show the aux channel label with the unit; aux channels use
            /// AuxDataType.Text. In a signal family the base type shows the family name, and a
            /// signal shows its name or, when blank, the family prefix plus its offset: a DBC type
            /// three above DBC with no name reads DBC3. Other types use Curve.Text. The ranges are
            /// tested in order DBC, SMBUS, custom variable, and the first that holds decides.
            /// </summary>
            public override string ToString()
            {
                if (_AxisType == Curve.AxisType.Aux)
                {
                    if (_auxID == 0 && _typeID == 0)
                    {
                        return Resource.auxChl + "[" + Unit.Text(Common.AuxDataType.UnitType(_auxDataType)) + "]";
                    }
                    return Common.AuxDataType.Text(_auxDataType, _auxID, _typeID);
                }
                else if (_AxisType >= Curve.AxisType.DBC && (int)_AxisType < 199999)
                {
                    if (_AxisType == Curve.AxisType.DBC)
                    {
                        return Curve.AxisType.DBC.ToString();
                    }
                    else
                    {
                        if (String.IsNullOrWhiteSpace(_signalName))
                            return "DBC" + ((int)_AxisType - (int)Curve.AxisType.DBC).ToString();
                        else
                            return _signalName;
                    }
                }
                else if (_AxisType >= Curve.AxisType.SMBUS && (int)_AxisType < 299999)
                {
                    if (_AxisType == Curve.AxisType.SMBUS)
                    {
                        return _AxisType.ToString();
                    }
                    else
                    {
                        if (String.IsNullOrWhiteSpace(_signalName))
                            return "SMBUS" + ((int)_AxisType - (int)Curve.AxisType.SMBUS).ToString();
                        else
                            return _signalName;
                    }
                }
                else if (_AxisType >= Curve.AxisType.CustomVar && (int)_AxisType < 399999)
                {
                    if (_AxisType == Curve.AxisType.CustomVar)
                    {
                        return Resource.CustomVar;
                    }
                    else
                    {
                        if (String.IsNullOrWhiteSpace(_signalName))
                            return "Var" + ((int)_AxisType - (int)Curve.AxisType.CustomVar).ToString();
                        else
                            return _signalName;
                    }
                }
                else
                {
                    return Curve.Text(_AxisType);
                }
            }
        }

        /// <summary>
        /// List node holding one curve; the node text follows the curve's ToString each time Curve
        /// is assigned.
        /// </summary>
        public class NodeCurve : Node
        {
            /// <summary>
            /// A new node starts with an empty curve that has no lines.
            /// </summary>
            CurveParam _curve = new CurveParam();

            public CurveParam Curve
            {
                get
                {
                    return _curve;
                }
                set
                {
                    _curve = value;
                    this.Text = _curve.ToString();
                }
            }

            /// <summary>
            /// Leaves Text unset; AddCurveToTree assigns Curve right after creating the node, which
            /// sets it.
            /// </summary>
            public NodeCurve()
            {
            }

            public override string ToString()
            {
                return _curve.ToString();
            }
        }

        #endregion
    }
}
