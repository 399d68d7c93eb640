/*
 * Gathers a fixed set of page controls under one window. The constructor builds the pages in
 * order. On Shown, each page gets the client, the system settings, the edit flag and this window's
 * configuration, and is listed as a tree node. Clicking a node moves that page into the right-hand
 * panel, and OK checks every page before saving any. The list order sets the tree order, the check
 * order and the save order.
 */
using Common;
using Common.AutoLinePlusConfig;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BTS.MiniCellPlus.Config.Page
{
    /// <summary>
    /// The hidden layout window of the line configuration (opened from ConfigMainWnd in debug
    /// mode): the pages that shape the line itself (its status order, the choices each setting
    /// offers, the PLC type, the fixture/controller layout). It works on a copy of the configuration;
    /// after OK, ConfigPlus holds the saved copy.
    /// </summary>
    public class LayoutInterfaceWnd : Form
    {
        private System.ComponentModel.IContainer components = null;
        private TreeView treeViewOption;
        private Panel pnlConfigPage;
        private Button btnOk;
        private Button btnCancel;

        private Network.Client _client = null;
        private bool _enableEdit = true;
        /// <summary>
        /// Used as is when the caller never sets ConfigPlus; otherwise the setter's copy replaces
        /// it before Shown passes it to the pages.
        /// </summary>
        private AutoLineConfigPlus _configPlus = new AutoLineConfigPlus();
        private SysConfigParam _sysConfig = new SysConfigParam();
        /// <summary>
        /// A list, not a dictionary, so pages keep their insertion order; the key is only the tree
        /// node's text.
        /// </summary>
        private readonly List<KeyValuePair<string, PageBasisWnd>> _pages = new List<KeyValuePair<string, PageBasisWnd>>();

        public bool EnableEdit { get { return _enableEdit; } set { _enableEdit = value; } }

        public Network.Client ClientBts { set { _client = value; } }

        public SysConfigParam SysConfig { get { return _sysConfig; } set { _sysConfig = value; } }

        /// <summary>
        /// The setter keeps a deep copy, so a cancelled window leaves the caller's object as it was.
        /// </summary>
        public AutoLineConfigPlus ConfigPlus
        {
            get { return _configPlus; }
            set { _configPlus = Serializer.CloneObject(value); }
        }

        public LayoutInterfaceWnd()
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            _pages.Add(new KeyValuePair<string, PageBasisWnd>("流程状态", new _LineStatusWnd()));
            _pages.Add(new KeyValuePair<string, PageBasisWnd>("选项", new _SelectCmbWnd()));
            _pages.Add(new KeyValuePair<string, PageBasisWnd>("PLC类型", new _PlcTypeWnd()));
            _pages.Add(new KeyValuePair<string, PageBasisWnd>(Resource.other, new _MiscellaneousWnd()));
        }

        /// <summary>
        /// The pages are handed the configuration on Shown, once the caller has set it.
        /// </summary>
        private void LayoutInterfaceWnd_Shown(object sender, EventArgs e)
        {
            try
            {
                // Clearing first stops the tree from holding two nodes for one page if the handler
                // runs again.
                treeViewOption.Nodes.Clear();
                foreach (var p in _pages)
                {
                    PageBasisWnd page = p.Value;
                    page.Dock = DockStyle.Fill;
                    page.EnableEdit = _enableEdit;
                    page.ClientBts = _client;
                    page.SysConfig = _sysConfig;
                    page.ConfigPlus = _configPlus;
                    page.ShowHide();
                    page.LoadPageWnd();
                    // Showing the page doesn't place it anywhere; only ShowPage adds it to the
                    // panel.
                    page.Show();
                    // The page is kept in Tag so that a click on the node can get it back.
                    treeViewOption.Nodes.Add(new TreeNode(p.Key) { Tag = page });
                }
                // With editing off, OK stays disabled, so nothing is checked or saved and the
                // window can only be left without OK.
                btnOk.Enabled = _enableEdit;
                if (treeViewOption.Nodes.Count > 0)
                {
                    ShowPage(treeViewOption.Nodes[0]);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        private void treeViewOption_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            ShowPage(e.Node);
        }

        private void ShowPage(TreeNode node)
        {
            // A node whose Tag isn't a page is ignored, and the panel keeps what it shows.
            PageBasisWnd page = node.Tag as PageBasisWnd;
            if (page == null)
            {
                return;
            }
            // Clear only takes the previous page out of the panel without disposing it, so its
            // inputs are still there when the user comes back to it.
            pnlConfigPage.Controls.Clear();
            pnlConfigPage.Controls.Add(page);
        }

        /// <summary>
        /// Every page must pass its check before any is saved.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (var p in _pages)
                {
                    // The first page that fails ends the click: the window stays open and no page
                    // has saved yet.
                    if (!p.Value.VerifyParameIsLegal())
                    {
                        return;
                    }
                }
                foreach (var p in _pages)
                {
                    // If a save throws, the pages before it have already saved; the catch reports
                    // it and the window stays open.
                    p.Value.SaveParame();
                }
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing a modal form this way gives the caller DialogResult.Cancel.
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.treeViewOption = new System.Windows.Forms.TreeView();
            this.pnlConfigPage = new System.Windows.Forms.Panel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // treeViewOption
            // 
            this.treeViewOption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeViewOption.Location = new System.Drawing.Point(12, 12);
            this.treeViewOption.Name = "treeViewOption";
            this.treeViewOption.Size = new System.Drawing.Size(160, 404);
            this.treeViewOption.TabIndex = 0;
            this.treeViewOption.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeViewOption_NodeMouseClick);
            // 
            // pnlConfigPage
            // 
            this.pnlConfigPage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlConfigPage.AutoScroll = true;
            this.pnlConfigPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlConfigPage.Location = new System.Drawing.Point(178, 12);
            this.pnlConfigPage.Name = "pnlConfigPage";
            this.pnlConfigPage.Size = new System.Drawing.Size(600, 404);
            this.pnlConfigPage.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(608, 428);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(703, 428);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // LayoutInterfaceWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(790, 463);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.pnlConfigPage);
            this.Controls.Add(this.treeViewOption);
            this.Name = "LayoutInterfaceWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "布局";
            this.Shown += new System.EventHandler(this.LayoutInterfaceWnd_Shown);
            this.ResumeLayout(false);
        }
    }
}
