/*
 * Edits thirteen option sets of a configuration page, each shown as a checked list of enum values
 * inside its own group box, with a tree on the left for switching between the boxes. LoadPageWnd
 * fills every list from the matching list on _configPlus, registers each group box under its
 * caption, builds one tree node per box and shows the first one. Clicking a node hides all boxes
 * and docks the chosen one to fill the panel. SaveParame turns the checked texts back into enum
 * values and replaces the contents of the same _configPlus lists. InitCkbValues must run before
 * InitTree, because the tree is built from the dictionary it fills.
 */
using BTS.MiniCellPlus.Config;
using Common;
using Common.AutoLinePlusConfig;
using static Common.AutoLinePlusConfig.GetTemplate;
using static Common.AutoLinePlusConfig.MethodOfObta;
using static Common.AutoLinePlusConfig.Layout;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BTS.MiniCellPlus.Config
{
    public class _SelectCmbWnd : PageBasisWnd
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Maps each group box's caption to the box itself and is the only source InitTree reads,
        /// so the captions must be distinct or Add throws.
        /// </summary>
        Dictionary<string, GroupBox> _dicGroupBoxWnd = new Dictionary<string, GroupBox>();
        System.Windows.Forms.GroupBox grpGetBarTheWay;
        System.Windows.Forms.CheckedListBox ckbGetBarTheWay;
        System.Windows.Forms.TreeView treeViewOption;
        System.Windows.Forms.Panel pnlConfigPage;
        System.Windows.Forms.GroupBox grpbarcodeTemplate;
        System.Windows.Forms.CheckedListBox ckbbarcodeTemplate;
        System.Windows.Forms.GroupBox grpStepTheWay;
        System.Windows.Forms.CheckedListBox ckbStepTheWay;
        System.Windows.Forms.GroupBox grpStepTemplate;
        System.Windows.Forms.CheckedListBox ckbStepTemplate;
        System.Windows.Forms.GroupBox grplistMainOutShowItem;
        System.Windows.Forms.CheckedListBox ckblistMainOutShowItem;
        System.Windows.Forms.GroupBox grplistBottomRightButtonItem;
        System.Windows.Forms.CheckedListBox ckblistBottomRightButtonItem;
        System.Windows.Forms.GroupBox grplistMESType;
        System.Windows.Forms.CheckedListBox ckblistMESType;
        System.Windows.Forms.GroupBox grplistGetResult;
        System.Windows.Forms.CheckedListBox ckblistGetResult;
        System.Windows.Forms.GroupBox grplistThrowUpType;
        System.Windows.Forms.CheckedListBox ckblistThrowUpType;
        System.Windows.Forms.GroupBox grplistChlStates;
        System.Windows.Forms.CheckedListBox ckblistChlStates;
        private System.Windows.Forms.GroupBox grbDatabaseType;
        private System.Windows.Forms.CheckedListBox ckbDatabaseType;
        private System.Windows.Forms.GroupBox grplistWCFType;
        private System.Windows.Forms.CheckedListBox ckblistWCFType;
        private System.Windows.Forms.GroupBox grpExportOter;
        private System.Windows.Forms.CheckedListBox ckblistExportOter;

        public _SelectCmbWnd()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns true without inspecting any control, so this page never blocks a save on its
        /// own.
        /// </summary>
        public override bool VerifyParameIsLegal()
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
            return false;
        }

        public override void ShowHide()
        {
           
        }

        public override void LoadPageWnd()
        {
            // Order matters: InitTree and ShowGrp rely on the dictionary and lists this call
            // rebuilds.
            InitCkbValues();
            InitTree();
            // Nodes[0] always exists here, because InitCkbValues registers thirteen boxes and
            // InitTree adds one node per box.
            ShowGrp(treeViewOption.Nodes[0]);
           
        }
        public override void SaveParame()
        {
            SaveCkbValues();
        }


    public void InitTree()
        {
            // Clearing first means a repeated LoadPageWnd rebuilds the tree rather than appending
            // a second set of nodes.
            treeViewOption.Nodes.Clear();

            foreach(var item in _dicGroupBoxWnd)
            {
                // Each node carries its group box in grp, which ShowGrp reads back when the node
                // is clicked.
                var node = new grpTreeNode(item.Key);
                node.grp = item.Value;
                treeViewOption.Nodes.Add(node);
            }
        }

        private void treeViewOption_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            ShowGrp(e.Node);
        }

        /// <summary>
        /// Shows only the box tied to the given node, so at most one group occupies the panel at a
        /// time.
        /// </summary>
        void ShowGrp(TreeNode Node)
        {
           try
            {


                grpTreeNode node = Node as grpTreeNode;
                // Nodes that are not grpTreeNode instances are ignored and the current view is
                // left as it is.
                if (node == null)
                {
                    return;
                }

                foreach(Control item in pnlConfigPage.Controls)
                {
                    // Every group box in the panel is hidden and undocked before the chosen one is
                    // shown, so a box shown earlier does not stay docked beside it.
                    if(item is GroupBox)
                    {
                        item.Visible = false;
                        item.Dock = DockStyle.None;
                    }
                }

                node.grp.Visible = true;
                node.grp.Dock = DockStyle.Fill;


            }
            catch (Exception ex)
            {
                // Failures are logged and shown to the user instead of escaping the click handler.
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }


        }

    private void InitCkbValues()
        {
            // Clearing lets the page be loaded again without Add throwing on a caption that is
            // already registered.
            _dicGroupBoxWnd.Clear();

            _dicGroupBoxWnd.Add(grpGetBarTheWay.Text, grpGetBarTheWay);
            // Each pair registers a box, then fills its list from one enum type, using a converter
            // from value to display text and the saved config list that decides which items start
            // checked.
            InitCkb_T(GetBarcodeTheWayText,_configPlus.listGetBarcodeTheWay, ckbGetBarTheWay);

            _dicGroupBoxWnd.Add(grpbarcodeTemplate.Text, grpbarcodeTemplate);
            InitCkb_T(GetBarcodeTemplateText, _configPlus.listGetBarcodeTemplate, ckbbarcodeTemplate);

            _dicGroupBoxWnd.Add(grpStepTheWay.Text, grpStepTheWay);
            InitCkb_T(GetStepTheWayText, _configPlus.listGetStepTheWay, ckbStepTheWay);

            _dicGroupBoxWnd.Add(grpStepTemplate.Text, grpStepTemplate);
            InitCkb_T(GetStepTemplateText, _configPlus.listGetStepTemplate, ckbStepTemplate);


            _dicGroupBoxWnd.Add(grplistMainOutShowItem.Text, grplistMainOutShowItem);
            InitCkb_T(MainOutShowItemText, _configPlus.listMainOutShowItem, ckblistMainOutShowItem);

            _dicGroupBoxWnd.Add(grplistBottomRightButtonItem.Text, grplistBottomRightButtonItem);
            InitCkb_T(BottomRightButtonItemText, _configPlus.listBottomRightButtonItem, ckblistBottomRightButtonItem);

            _dicGroupBoxWnd.Add(grplistMESType.Text, grplistMESType);
            InitCkb_T(MESTypeText, _configPlus.listMESType, ckblistMESType);

            _dicGroupBoxWnd.Add(grplistWCFType.Text, grplistWCFType);
            InitCkb_T(WCFTypeText, _configPlus.listWCFType, ckblistWCFType);

            _dicGroupBoxWnd.Add(grplistGetResult.Text, grplistGetResult);
            InitCkb_T(GetResultText, _configPlus.listGetResult, ckblistGetResult);

            _dicGroupBoxWnd.Add(grplistThrowUpType.Text, grplistThrowUpType);
            InitCkb_T(ThrowUpTypeText, _configPlus.listThrowUpType, ckblistThrowUpType);

            _dicGroupBoxWnd.Add(grplistChlStates.Text, grplistChlStates);
            InitCkb_T(ChlStatesText, _configPlus.listChlStates, ckblistChlStates);

            _dicGroupBoxWnd.Add(grbDatabaseType.Text, grbDatabaseType);
            InitCkb_T(DatabaseTypeText, _configPlus.listDatabaseType, ckbDatabaseType);

            _dicGroupBoxWnd.Add(grpExportOter.Text, grpExportOter);
            InitCkb_T(eCustomCodesText, _configPlus.listeCustomCodes, ckblistExportOter);

        }

        private void SaveCkbValues()
        {
            // Each call pairs the reverse converter with the same config list and checked list box
            // used in InitCkbValues, so the text each box shows must convert back to the value it
            // came from.
            SaveValues_T(TextToGetBarcodeTheWay, _configPlus.listGetBarcodeTheWay, ckbGetBarTheWay);
            SaveValues_T(TextToGetBarcodeTemplate, _configPlus.listGetBarcodeTemplate, ckbbarcodeTemplate);
            SaveValues_T(TextToGetStepTheWay, _configPlus.listGetStepTheWay, ckbStepTheWay);
            SaveValues_T(TextToGetStepTemplate, _configPlus.listGetStepTemplate, ckbStepTemplate);
            SaveValues_T(TextToMainOutShowItem, _configPlus.listMainOutShowItem, ckblistMainOutShowItem);
            SaveValues_T(TextToBottomRightButtonItem, _configPlus.listBottomRightButtonItem, ckblistBottomRightButtonItem);
            SaveValues_T(TextToMESType, _configPlus.listMESType, ckblistMESType);
            SaveValues_T(TextToWCFType, _configPlus.listWCFType, ckblistWCFType);
            SaveValues_T(TextToGetResult, _configPlus.listGetResult, ckblistGetResult);
            SaveValues_T(TextToThrowUpType, _configPlus.listThrowUpType, ckblistThrowUpType);
            SaveValues_T(TextToChlStates, _configPlus.listChlStates, ckblistChlStates);
            SaveValues_T(TextToDatabaseType, _configPlus.listDatabaseType, ckbDatabaseType);
            SaveValues_T(TexteCustomCodes, _configPlus.listeCustomCodes, ckblistExportOter);



        }

        /// <summary>
        /// Rebuilds lis from the checked items only, mapping each displayed text through fun back
        /// to a value of T.
        /// </summary>
        void SaveValues_T<T>(Func<string, T> fun, List<T> lis, CheckedListBox cklist)
        {
            // The list is cleared in place, so the config object sees the new selection, and with
            // nothing checked it ends up empty.
            lis.Clear();
            for (int i = 0; i < cklist.Items.Count; i++)
            {
                if(cklist.GetItemChecked(i))
                {
                    // Items[i] holds the string that InitCkb_T added, so ToString yields that same
                    // text. For example, if the first and third of three items are checked, lis
                    // ends with two values, in list order.
                    lis.Add(fun(cklist.Items[i].ToString()));
                }
            }
            

        }

        /// <summary>
        /// Lists every value of T, which must be an enum type or Enum.GetValues throws, and checks
        /// those already present in lis.
        /// </summary>
        void InitCkb_T<T>(Func<T, string> fun, List<T> lis, CheckedListBox cklist)
        {
            cklist.Items.Clear();
            foreach (T item in Enum.GetValues(typeof(T)))
            {
                // For example, an enum with three values and a lis holding only the second gives
                // three items with just the second checked, in the order Enum.GetValues returns
                // them.
                cklist.Items.Add(fun(item), lis.Contains(item));
            }

        }
    /// <summary>
    /// Disposes the designer container when it was created, then lets the base class dispose the
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region 组件设计器生成的代码

    /// <summary>
    /// 设计器支持所需的方法 - 不要修改
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
        {
            this.grpGetBarTheWay = new System.Windows.Forms.GroupBox();
            this.ckbGetBarTheWay = new System.Windows.Forms.CheckedListBox();
            this.treeViewOption = new System.Windows.Forms.TreeView();
            this.pnlConfigPage = new System.Windows.Forms.Panel();
            this.grplistWCFType = new System.Windows.Forms.GroupBox();
            this.ckblistWCFType = new System.Windows.Forms.CheckedListBox();
            this.grbDatabaseType = new System.Windows.Forms.GroupBox();
            this.ckbDatabaseType = new System.Windows.Forms.CheckedListBox();
            this.grplistChlStates = new System.Windows.Forms.GroupBox();
            this.ckblistChlStates = new System.Windows.Forms.CheckedListBox();
            this.grplistThrowUpType = new System.Windows.Forms.GroupBox();
            this.ckblistThrowUpType = new System.Windows.Forms.CheckedListBox();
            this.grplistGetResult = new System.Windows.Forms.GroupBox();
            this.ckblistGetResult = new System.Windows.Forms.CheckedListBox();
            this.grplistMESType = new System.Windows.Forms.GroupBox();
            this.ckblistMESType = new System.Windows.Forms.CheckedListBox();
            this.grplistBottomRightButtonItem = new System.Windows.Forms.GroupBox();
            this.ckblistBottomRightButtonItem = new System.Windows.Forms.CheckedListBox();
            this.grplistMainOutShowItem = new System.Windows.Forms.GroupBox();
            this.ckblistMainOutShowItem = new System.Windows.Forms.CheckedListBox();
            this.grpStepTemplate = new System.Windows.Forms.GroupBox();
            this.ckbStepTemplate = new System.Windows.Forms.CheckedListBox();
            this.grpStepTheWay = new System.Windows.Forms.GroupBox();
            this.ckbStepTheWay = new System.Windows.Forms.CheckedListBox();
            this.grpbarcodeTemplate = new System.Windows.Forms.GroupBox();
            this.ckbbarcodeTemplate = new System.Windows.Forms.CheckedListBox();
            this.grpExportOter = new System.Windows.Forms.GroupBox();
            this.ckblistExportOter = new System.Windows.Forms.CheckedListBox();
            this.grpGetBarTheWay.SuspendLayout();
            this.pnlConfigPage.SuspendLayout();
            this.grplistWCFType.SuspendLayout();
            this.grbDatabaseType.SuspendLayout();
            this.grplistChlStates.SuspendLayout();
            this.grplistThrowUpType.SuspendLayout();
            this.grplistGetResult.SuspendLayout();
            this.grplistMESType.SuspendLayout();
            this.grplistBottomRightButtonItem.SuspendLayout();
            this.grplistMainOutShowItem.SuspendLayout();
            this.grpStepTemplate.SuspendLayout();
            this.grpStepTheWay.SuspendLayout();
            this.grpbarcodeTemplate.SuspendLayout();
            this.grpExportOter.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpGetBarTheWay
            // 
            this.grpGetBarTheWay.Controls.Add(this.ckbGetBarTheWay);
            this.grpGetBarTheWay.Location = new System.Drawing.Point(9, 3);
            this.grpGetBarTheWay.Name = "grpGetBarTheWay";
            this.grpGetBarTheWay.Size = new System.Drawing.Size(183, 39);
            this.grpGetBarTheWay.TabIndex = 5;
            this.grpGetBarTheWay.TabStop = false;
            this.grpGetBarTheWay.Text = "条码-获取方式集";
            // 
            // ckbGetBarTheWay
            // 
            this.ckbGetBarTheWay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckbGetBarTheWay.FormattingEnabled = true;
            this.ckbGetBarTheWay.Location = new System.Drawing.Point(3, 17);
            this.ckbGetBarTheWay.Name = "ckbGetBarTheWay";
            this.ckbGetBarTheWay.Size = new System.Drawing.Size(177, 19);
            this.ckbGetBarTheWay.TabIndex = 0;
            // 
            // treeViewOption
            // 
            this.treeViewOption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeViewOption.Location = new System.Drawing.Point(16, 16);
            this.treeViewOption.Name = "treeViewOption";
            this.treeViewOption.Size = new System.Drawing.Size(162, 358);
            this.treeViewOption.TabIndex = 7;
            this.treeViewOption.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewOption_NodeMouseClick);
            // 
            // pnlConfigPage
            // 
            this.pnlConfigPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlConfigPage.AutoScroll = true;
            this.pnlConfigPage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnlConfigPage.Controls.Add(this.grpExportOter);
            this.pnlConfigPage.Controls.Add(this.grplistWCFType);
            this.pnlConfigPage.Controls.Add(this.grbDatabaseType);
            this.pnlConfigPage.Controls.Add(this.grplistChlStates);
            this.pnlConfigPage.Controls.Add(this.grplistThrowUpType);
            this.pnlConfigPage.Controls.Add(this.grplistGetResult);
            this.pnlConfigPage.Controls.Add(this.grplistMESType);
            this.pnlConfigPage.Controls.Add(this.grplistBottomRightButtonItem);
            this.pnlConfigPage.Controls.Add(this.grplistMainOutShowItem);
            this.pnlConfigPage.Controls.Add(this.grpStepTemplate);
            this.pnlConfigPage.Controls.Add(this.grpStepTheWay);
            this.pnlConfigPage.Controls.Add(this.grpbarcodeTemplate);
            this.pnlConfigPage.Controls.Add(this.grpGetBarTheWay);
            this.pnlConfigPage.Location = new System.Drawing.Point(184, 16);
            this.pnlConfigPage.Name = "pnlConfigPage";
            this.pnlConfigPage.Size = new System.Drawing.Size(464, 358);
            this.pnlConfigPage.TabIndex = 8;
            // 
            // grplistWCFType
            // 
            this.grplistWCFType.Controls.Add(this.ckblistWCFType);
            this.grplistWCFType.Location = new System.Drawing.Point(204, 138);
            this.grplistWCFType.Name = "grplistWCFType";
            this.grplistWCFType.Size = new System.Drawing.Size(183, 39);
            this.grplistWCFType.TabIndex = 16;
            this.grplistWCFType.TabStop = false;
            this.grplistWCFType.Text = "WCF类型";
            // 
            // ckblistWCFType
            // 
            this.ckblistWCFType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckblistWCFType.FormattingEnabled = true;
            this.ckblistWCFType.Location = new System.Drawing.Point(3, 17);
            this.ckblistWCFType.Name = "ckblistWCFType";
            this.ckblistWCFType.Size = new System.Drawing.Size(177, 19);
            this.ckblistWCFType.TabIndex = 0;
            // 
            // grbDatabaseType
            // 
            this.grbDatabaseType.Controls.Add(this.ckbDatabaseType);
            this.grbDatabaseType.Location = new System.Drawing.Point(204, 93);
            this.grbDatabaseType.Name = "grbDatabaseType";
            this.grbDatabaseType.Size = new System.Drawing.Size(183, 39);
            this.grbDatabaseType.TabIndex = 15;
            this.grbDatabaseType.TabStop = false;
            this.grbDatabaseType.Text = "数据库类型";
            // 
            // ckbDatabaseType
            // 
            this.ckbDatabaseType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckbDatabaseType.FormattingEnabled = true;
            this.ckbDatabaseType.Location = new System.Drawing.Point(3, 17);
            this.ckbDatabaseType.Name = "ckbDatabaseType";
            this.ckbDatabaseType.Size = new System.Drawing.Size(177, 19);
            this.ckbDatabaseType.TabIndex = 0;
            // 
            // grplistChlStates
            // 
            this.grplistChlStates.Controls.Add(this.ckblistChlStates);
            this.grplistChlStates.Location = new System.Drawing.Point(201, 48);
            this.grplistChlStates.Name = "grplistChlStates";
            this.grplistChlStates.Size = new System.Drawing.Size(183, 39);
            this.grplistChlStates.TabIndex = 14;
            this.grplistChlStates.TabStop = false;
            this.grplistChlStates.Text = "判断可否启动-通道状态";
            // 
            // ckblistChlStates
            // 
            this.ckblistChlStates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckblistChlStates.FormattingEnabled = true;
            this.ckblistChlStates.Location = new System.Drawing.Point(3, 17);
            this.ckblistChlStates.Name = "ckblistChlStates";
            this.ckblistChlStates.Size = new System.Drawing.Size(177, 19);
            this.ckblistChlStates.TabIndex = 0;
            // 
            // grplistThrowUpType
            // 
            this.grplistThrowUpType.Controls.Add(this.ckblistThrowUpType);
            this.grplistThrowUpType.Location = new System.Drawing.Point(198, 3);
            this.grplistThrowUpType.Name = "grplistThrowUpType";
            this.grplistThrowUpType.Size = new System.Drawing.Size(183, 39);
            this.grplistThrowUpType.TabIndex = 13;
            this.grplistThrowUpType.TabStop = false;
            this.grplistThrowUpType.Text = "上抛数据方式";
            // 
            // ckblistThrowUpType
            // 
            this.ckblistThrowUpType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckblistThrowUpType.FormattingEnabled = true;
            this.ckblistThrowUpType.Location = new System.Drawing.Point(3, 17);
            this.ckblistThrowUpType.Name = "ckblistThrowUpType";
            this.ckblistThrowUpType.Size = new System.Drawing.Size(177, 19);
            this.ckblistThrowUpType.TabIndex = 0;
            // 
            // grplistGetResult
            // 
            this.grplistGetResult.Controls.Add(this.ckblistGetResult);
            this.grplistGetResult.Location = new System.Drawing.Point(12, 315);
            this.grplistGetResult.Name = "grplistGetResult";
            this.grplistGetResult.Size = new System.Drawing.Size(183, 39);
            this.grplistGetResult.TabIndex = 12;
            this.grplistGetResult.TabStop = false;
            this.grplistGetResult.Text = "获取结果方式";
            // 
            // ckblistGetResult
            // 
            this.ckblistGetResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckblistGetResult.FormattingEnabled = true;
            this.ckblistGetResult.Location = new System.Drawing.Point(3, 17);
            this.ckblistGetResult.Name = "ckblistGetResult";
            this.ckblistGetResult.Size = new System.Drawing.Size(177, 19);
            this.ckblistGetResult.TabIndex = 0;
            // 
            // grplistMESType
            // 
            this.grplistMESType.Controls.Add(this.ckblistMESType);
            this.grplistMESType.Location = new System.Drawing.Point(12, 273);
            this.grplistMESType.Name = "grplistMESType";
            this.grplistMESType.Size = new System.Drawing.Size(183, 39);
            this.grplistMESType.TabIndex = 11;
            this.grplistMESType.TabStop = false;
            this.grplistMESType.Text = "MES类型";
            // 
            // ckblistMESType
            // 
            this.ckblistMESType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckblistMESType.FormattingEnabled = true;
            this.ckblistMESType.Location = new System.Drawing.Point(3, 17);
            this.ckblistMESType.Name = "ckblistMESType";
            this.ckblistMESType.Size = new System.Drawing.Size(177, 19);
            this.ckblistMESType.TabIndex = 0;
            // 
            // grplistBottomRightButtonItem
            // 
            this.grplistBottomRightButtonItem.Controls.Add(this.ckblistBottomRightButtonItem);
            this.grplistBottomRightButtonItem.Location = new System.Drawing.Point(12, 228);
            this.grplistBottomRightButtonItem.Name = "grplistBottomRightButtonItem";
            this.grplistBottomRightButtonItem.Size = new System.Drawing.Size(183, 39);
            this.grplistBottomRightButtonItem.TabIndex = 10;
            this.grplistBottomRightButtonItem.TabStop = false;
            this.grplistBottomRightButtonItem.Text = "右下角按钮项";
            // 
            // ckblistBottomRightButtonItem
            // 
            this.ckblistBottomRightButtonItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckblistBottomRightButtonItem.FormattingEnabled = true;
            this.ckblistBottomRightButtonItem.Location = new System.Drawing.Point(3, 17);
            this.ckblistBottomRightButtonItem.Name = "ckblistBottomRightButtonItem";
            this.ckblistBottomRightButtonItem.Size = new System.Drawing.Size(177, 19);
            this.ckblistBottomRightButtonItem.TabIndex = 0;
            // 
            // grplistMainOutShowItem
            // 
            this.grplistMainOutShowItem.Controls.Add(this.ckblistMainOutShowItem);
            this.grplistMainOutShowItem.Location = new System.Drawing.Point(9, 183);
            this.grplistMainOutShowItem.Name = "grplistMainOutShowItem";
            this.grplistMainOutShowItem.Size = new System.Drawing.Size(183, 39);
            this.grplistMainOutShowItem.TabIndex = 9;
            this.grplistMainOutShowItem.TabStop = false;
            this.grplistMainOutShowItem.Text = "界面输出框与状态显示项";
            // 
            // ckblistMainOutShowItem
            // 
            this.ckblistMainOutShowItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckblistMainOutShowItem.FormattingEnabled = true;
            this.ckblistMainOutShowItem.Location = new System.Drawing.Point(3, 17);
            this.ckblistMainOutShowItem.Name = "ckblistMainOutShowItem";
            this.ckblistMainOutShowItem.Size = new System.Drawing.Size(177, 19);
            this.ckblistMainOutShowItem.TabIndex = 0;
            // 
            // grpStepTemplate
            // 
            this.grpStepTemplate.Controls.Add(this.ckbStepTemplate);
            this.grpStepTemplate.Location = new System.Drawing.Point(9, 138);
            this.grpStepTemplate.Name = "grpStepTemplate";
            this.grpStepTemplate.Size = new System.Drawing.Size(183, 39);
            this.grpStepTemplate.TabIndex = 8;
            this.grpStepTemplate.TabStop = false;
            this.grpStepTemplate.Text = "流程-获取模板集";
            // 
            // ckbStepTemplate
            // 
            this.ckbStepTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckbStepTemplate.FormattingEnabled = true;
            this.ckbStepTemplate.Location = new System.Drawing.Point(3, 17);
            this.ckbStepTemplate.Name = "ckbStepTemplate";
            this.ckbStepTemplate.Size = new System.Drawing.Size(177, 19);
            this.ckbStepTemplate.TabIndex = 0;
            // 
            // grpStepTheWay
            // 
            this.grpStepTheWay.Controls.Add(this.ckbStepTheWay);
            this.grpStepTheWay.Location = new System.Drawing.Point(9, 93);
            this.grpStepTheWay.Name = "grpStepTheWay";
            this.grpStepTheWay.Size = new System.Drawing.Size(183, 39);
            this.grpStepTheWay.TabIndex = 7;
            this.grpStepTheWay.TabStop = false;
            this.grpStepTheWay.Text = "流程-获取方式集";
            // 
            // ckbStepTheWay
            // 
            this.ckbStepTheWay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckbStepTheWay.FormattingEnabled = true;
            this.ckbStepTheWay.Location = new System.Drawing.Point(3, 17);
            this.ckbStepTheWay.Name = "ckbStepTheWay";
            this.ckbStepTheWay.Size = new System.Drawing.Size(177, 19);
            this.ckbStepTheWay.TabIndex = 0;
            // 
            // grpbarcodeTemplate
            // 
            this.grpbarcodeTemplate.Controls.Add(this.ckbbarcodeTemplate);
            this.grpbarcodeTemplate.Location = new System.Drawing.Point(9, 48);
            this.grpbarcodeTemplate.Name = "grpbarcodeTemplate";
            this.grpbarcodeTemplate.Size = new System.Drawing.Size(183, 39);
            this.grpbarcodeTemplate.TabIndex = 6;
            this.grpbarcodeTemplate.TabStop = false;
            this.grpbarcodeTemplate.Text = "条码-获取模板集";
            // 
            // ckbbarcodeTemplate
            // 
            this.ckbbarcodeTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckbbarcodeTemplate.FormattingEnabled = true;
            this.ckbbarcodeTemplate.Location = new System.Drawing.Point(3, 17);
            this.ckbbarcodeTemplate.Name = "ckbbarcodeTemplate";
            this.ckbbarcodeTemplate.Size = new System.Drawing.Size(177, 19);
            this.ckbbarcodeTemplate.TabIndex = 0;
            // 
            // grpExportOter
            // 
            this.grpExportOter.Controls.Add(this.ckblistExportOter);
            this.grpExportOter.Location = new System.Drawing.Point(204, 183);
            this.grpExportOter.Name = "grpExportOter";
            this.grpExportOter.Size = new System.Drawing.Size(183, 39);
            this.grpExportOter.TabIndex = 17;
            this.grpExportOter.TabStop = false;
            this.grpExportOter.Text = "导出其他";
            // 
            // ckblistExportOter
            // 
            this.ckblistExportOter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckblistExportOter.FormattingEnabled = true;
            this.ckblistExportOter.Location = new System.Drawing.Point(3, 17);
            this.ckblistExportOter.Name = "ckblistExportOter";
            this.ckblistExportOter.Size = new System.Drawing.Size(177, 19);
            this.ckblistExportOter.TabIndex = 0;
            // 
            // _SelectCmbWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 390);
            this.Controls.Add(this.treeViewOption);
            this.Controls.Add(this.pnlConfigPage);
            this.Name = "_SelectCmbWnd";
            this.Text = "_SelectCmbWnd";
            this.Controls.SetChildIndex(this.pnlConfigPage, 0);
            this.Controls.SetChildIndex(this.treeViewOption, 0);
            this.grpGetBarTheWay.ResumeLayout(false);
            this.pnlConfigPage.ResumeLayout(false);
            this.grplistWCFType.ResumeLayout(false);
            this.grbDatabaseType.ResumeLayout(false);
            this.grplistChlStates.ResumeLayout(false);
            this.grplistThrowUpType.ResumeLayout(false);
            this.grplistGetResult.ResumeLayout(false);
            this.grplistMESType.ResumeLayout(false);
            this.grplistBottomRightButtonItem.ResumeLayout(false);
            this.grplistMainOutShowItem.ResumeLayout(false);
            this.grpStepTemplate.ResumeLayout(false);
            this.grpStepTheWay.ResumeLayout(false);
            this.grpbarcodeTemplate.ResumeLayout(false);
            this.grpExportOter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
