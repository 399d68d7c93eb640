/*
 * Finds devices over UDP, lists each by the IP it reports, and lets the user change that IP and
 * its server IP. On load the form opens a Udp on port 8384, hooks its receive event and sends a
 * search request. Each reply is decoded into a com2net and stored in dicCom under GetMidIP, with a
 * tree node of the same text. Selecting a node fills the grid, and Set reads the grid's edited
 * rows back, checks them and sends a modify packet. Search clears the tree, dictionary and grid
 * together so they stay in step, and the Udp is disposed when the form closes.
 */
using CommonCtrl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZwjList;

namespace BTS.MenuBarView
{
    public class ZwjListWnd : Form
    {
        private ZwjList.Udp udp;
        /// <summary>
        /// Lets NodeAdd re-invoke itself on the tree's UI thread when a UDP reply arrives on
        /// another thread.
        /// </summary>
        private delegate void deleTree(string strIP);
        /// <summary>
        /// Keys are the reported device IP strings and match the tree node texts exactly, which is
        /// how AfterSelect and btnSet_Click find the device for a node.
        /// </summary>
        private Dictionary<string, com2net> dicCom = new Dictionary<string, com2net>();
        /// <summary>
        /// When false, the Set button is disabled and lblSet shows the permission hint.
        /// </summary>
        private bool IsSet = false;

        private IContainer components = null;
        private Button btnSearch;
        private DataGridViewNF dataGridViewZWJ;
        private Button btnSet;
        private DataGridViewTextBoxColumn colAttribute;
        private DataGridViewTextBoxColumn colValues;
        private TreeView treeViewZWJList;
        private ImageList imageListOnline;
        private Label lblSet;

        public ZwjListWnd(bool _isSet)
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            IsSet = _isSet;
            RefreshLanguage();
        }


        private void ZwjListWnd_Load(object sender, EventArgs e)
        {
            // The receive handler is attached before Search runs, so replies to the first search
            // reach UDPReceiveEventMethod.
            udp = new Udp(8384);
            udp.ClientAppEvent += new Udp.appMsg(UDPReceiveEventMethod);
            InitEnabled();
            Search();
        }

        private void InitEnabled()
        {
            lblSet.Visible = false;
            if (!IsSet)
            {
                btnSet.Enabled = false;
                lblSet.Visible = true;
                lblSet.Text = string.Format("{0}--{1}",Common.Resource.Resource.set,Common.Resource.Resource.useAdministrator);
            }
        }

        //刷新语言资源
        private void RefreshLanguage()
        {
            this.colAttribute.HeaderText = Common.Resource.Resource.attribute;
            this.colValues.HeaderText = Common.Resource.Resource.value;
            this.Text = Common.Resource.Resource.ZWJIPModify;
            btnSearch.Text = Common.Resource.Resource.SearchAgain;
            btnSet.Text = Common.Resource.Resource.set;
        }

        /// <summary>
        /// Rebuilds the grid as four rows in a fixed order: ID, IP, MAC, server IP. Only rows 1 and
        /// 3 are marked editable and green, and CellValidating and btnSet_Click both read those row
        /// indexes, so the order must not change.
        /// </summary>
        private void UpdataDataGridView(com2net com)
        {
            dataGridViewZWJ.Rows.Clear();

            int index1 = dataGridViewZWJ.Rows.Add();
            DataGridViewRow row1 = dataGridViewZWJ.Rows[index1];
            row1.Cells[colAttribute.Name].Value = Common.Resource.Resource.zwjID;
            row1.Cells[colValues.Name].Value = com.Dev_ID;
            row1.Cells[colValues.Name].ReadOnly = true;

            int index2 = dataGridViewZWJ.Rows.Add();
            DataGridViewRow row2 = dataGridViewZWJ.Rows[index2];
            row2.Cells[colAttribute.Name].Value = Common.Resource.Resource.zwjIP;
            row2.Cells[colValues.Name].Value = com.GetMidIP();
            row2.Cells[colValues.Name].ReadOnly = false;
            row2.Cells[colValues.Name].Style.ForeColor = System.Drawing.Color.ForestGreen;//设置字体颜色

            int index3 = dataGridViewZWJ.Rows.Add();
            DataGridViewRow row3 = dataGridViewZWJ.Rows[index3];
            row3.Cells[colAttribute.Name].Value = Common.Resource.Resource.zwjMACAddress;
            row3.Cells[colValues.Name].Value = com.GetMac();
            row3.Cells[colValues.Name].ReadOnly = true;

            int index4 = dataGridViewZWJ.Rows.Add();
            DataGridViewRow row4 = dataGridViewZWJ.Rows[index4];
            row4.Cells[colAttribute.Name].Value = Common.Resource.Resource.zwjServerIP;
            row4.Cells[colValues.Name].Value = com.GetServerIP();
            row4.Cells[colValues.Name].ReadOnly = false;
            row4.Cells[colValues.Name].Style.ForeColor = System.Drawing.Color.ForestGreen;//设置字体颜色
        }

        /// <summary>
        /// Only value-column cells in the IP rows (1 and 3) are checked. Setting Cancel keeps focus
        /// in the cell until it holds a valid IP.
        /// </summary>
        private void dataGridViewZWJ_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // With no current cell there is nothing being edited, so nothing is checked.
            if (dataGridViewZWJ.CurrentCell == null)
            {
                return;
            }
            if (e.ColumnIndex == 1)
            {
                if (e.RowIndex == 1 || e.RowIndex == 3)
                {
                    if (!Common.ValueValidate.IsIP(e.FormattedValue.ToString()))
                    {
                        MessageBox.Show(Common.Resource.Resource.ipFormatErr, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        private void treeViewZWJList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            string strKey = e.Node.Text;
            if (dicCom.ContainsKey(strKey))
            {
                UpdataDataGridView(dicCom[strKey]);
            }
        }

        /// <summary>
        /// Replies are deduplicated by reported IP: the first reply from an IP is kept and later
        /// ones are ignored until the next Search clears dicCom.
        /// </summary>
        private void UDPReceiveEventMethod(byte[] msg, string strOppositeIP)
        {
            com2net com = new com2net();

            com.DecodeValue(msg);
            if (!dicCom.ContainsKey(com.GetMidIP()))
            {
                string strKey = com.GetMidIP();
                dicCom.Add(strKey, com);
                NodeAdd(strKey);
            }
        }

        /// <summary>
        /// Off the UI thread this calls itself through Invoke, which waits until the node is added.
        /// Only the first node is auto-selected, which raises AfterSelect and fills the grid; for
        /// example, with three replies the first device stays shown.
        /// </summary>
        private void NodeAdd(string _strIp)
        {
            if (treeViewZWJList.InvokeRequired)
            {
                deleTree t = new deleTree(NodeAdd);
                treeViewZWJList.Invoke(t, new object[] { _strIp });
            }
            else
            {
                TreeNode node = treeViewZWJList.Nodes.Add(_strIp);
                if (treeViewZWJList.Nodes.Count == 1)
                {
                    treeViewZWJList.SelectedNode = node;
                }
            }
        }

        /// <summary>
        /// The checks run in order: a node must be selected, the user must confirm (No is the
        /// default), both IPs must be valid, and at least one must differ from the stored values.
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            if (treeViewZWJList.SelectedNode == null)
            {
                MessageBox.Show(Common.Resource.Resource.NoZwjIPSelected, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show(Common.Resource.Resource.makesureFinish, Common.Resource.Resource.ask,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
            {
                return;
            }
            string strKey = treeViewZWJList.SelectedNode.Text;
            if (dicCom.ContainsKey(strKey))
            {
                com2net com = dicCom[strKey];
                // EditedFormattedValue also returns text still being typed in a cell, so an edit
                // that was not committed is still sent.
                object objLocatIP = dataGridViewZWJ.Rows[1].Cells[colValues.Name].EditedFormattedValue;
                object objServerIP = dataGridViewZWJ.Rows[3].Cells[colValues.Name].EditedFormattedValue;

                string strLocatIP = objLocatIP.ToString();
                string strServerIP = objServerIP.ToString();

                if (!Common.ValueValidate.IsIP(strLocatIP))
                {
                    MessageBox.Show(Common.Resource.Resource.zwjIP+":" + Common.Resource.Resource.ipFormatErr, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (!Common.ValueValidate.IsIP(strServerIP))
                {
                    MessageBox.Show(Common.Resource.Resource.zwjServerIP + ":"+ Common.Resource.Resource.ipFormatErr, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // For example, if both the IP and the server IP equal the decoded values, the
                // request is refused; changing either one lets it through.
                if (string.Equals(strLocatIP, com.GetMidIP()) && string.Equals(strServerIP, com.GetServerIP()))
                {
                    MessageBox.Show(Common.Resource.Resource.zwjIPAndServerIPNoModif, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                set(com, strLocatIP, strServerIP);
            }
        }

        /// <summary>
        /// Encodes the modify request into a byte list and sends it. The message is shown once the
        /// send call returns; no reply is awaited here.
        /// </summary>
        private void set(com2net com, string locatIP, string serverIP)
        {
            List<byte> list = new List<byte>();
            com.EncodeModify(list, locatIP, serverIP);
            udp.Send(list.ToArray());
            MessageBox.Show(Common.Resource.Resource.ModifSentRestartZwj, Common.Resource.Resource.tip, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        /// <summary>
        /// Clearing dicCom before sending lets devices that already answered be added again by the
        /// new round of replies.
        /// </summary>
        private void Search()
        {
            treeViewZWJList.Nodes.Clear();
            dicCom.Clear();
            dataGridViewZWJ.Rows.Clear();
            List<byte> list = new List<byte>();
            com2net com = new com2net();
            com.EncodeSearch(list);
            udp.Send(list.ToArray());
        }

        /// <summary>
        /// Releases the Udp opened in Load; Dispose below only handles the components container.
        /// </summary>
        private void ZwjListWnd_FormClosed(object sender, FormClosedEventArgs e)
        {
            udp.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this hooks the event handlers: button clicks, the grid's CellValidating,
        /// the tree's AfterSelect, and the form's Load and FormClosed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZwjListWnd));
            this.btnSearch = new System.Windows.Forms.Button();
            this.dataGridViewZWJ = new CommonCtrl.DataGridViewNF();
            this.colAttribute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValues = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSet = new System.Windows.Forms.Button();
            this.treeViewZWJList = new System.Windows.Forms.TreeView();
            this.imageListOnline = new System.Windows.Forms.ImageList(this.components);
            this.lblSet = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewZWJ)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSearch
            // 
            this.btnSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSearch.Location = new System.Drawing.Point(41, 305);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 23);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "重新搜索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // dataGridViewZWJ
            // 
            this.dataGridViewZWJ.AllowUserToAddRows = false;
            this.dataGridViewZWJ.AllowUserToResizeRows = false;
            this.dataGridViewZWJ.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewZWJ.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewZWJ.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAttribute,
            this.colValues});
            this.dataGridViewZWJ.EnableHeadersVisualStyles = false;
            this.dataGridViewZWJ.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dataGridViewZWJ.Location = new System.Drawing.Point(192, 12);
            this.dataGridViewZWJ.Name = "dataGridViewZWJ";
            this.dataGridViewZWJ.RowHeadersVisible = false;
            this.dataGridViewZWJ.RowHeadersWidth = 40;
            this.dataGridViewZWJ.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridViewZWJ.RowTemplate.Height = 23;
            this.dataGridViewZWJ.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridViewZWJ.Size = new System.Drawing.Size(470, 285);
            this.dataGridViewZWJ.TabIndex = 11;
            this.dataGridViewZWJ.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewZWJ_CellValidating);
            // 
            // colAttribute
            // 
            this.colAttribute.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colAttribute.FillWeight = 60F;
            this.colAttribute.HeaderText = "属性";
            this.colAttribute.Name = "colAttribute";
            this.colAttribute.ReadOnly = true;
            this.colAttribute.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colValues
            // 
            this.colValues.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colValues.FillWeight = 140F;
            this.colValues.HeaderText = "值";
            this.colValues.Name = "colValues";
            this.colValues.ReadOnly = true;
            this.colValues.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // btnSet
            // 
            this.btnSet.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSet.Location = new System.Drawing.Point(548, 305);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(80, 23);
            this.btnSet.TabIndex = 12;
            this.btnSet.Text = "设置";
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // treeViewZWJList
            // 
            this.treeViewZWJList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.treeViewZWJList.BackColor = System.Drawing.SystemColors.Control;
            this.treeViewZWJList.ImageIndex = 4;
            this.treeViewZWJList.ImageList = this.imageListOnline;
            this.treeViewZWJList.Location = new System.Drawing.Point(12, 12);
            this.treeViewZWJList.Name = "treeViewZWJList";
            this.treeViewZWJList.SelectedImageIndex = 0;
            this.treeViewZWJList.Size = new System.Drawing.Size(174, 285);
            this.treeViewZWJList.TabIndex = 13;
            this.treeViewZWJList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewZWJList_AfterSelect);
            // 
            // imageListOnline
            // 
            this.imageListOnline.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListOnline.ImageStream")));
            this.imageListOnline.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListOnline.Images.SetKeyName(0, "finish");
            this.imageListOnline.Images.SetKeyName(1, "offline");
            this.imageListOnline.Images.SetKeyName(2, "offlineClose");
            this.imageListOnline.Images.SetKeyName(3, "offlineOpen");
            this.imageListOnline.Images.SetKeyName(4, "OnlineClose");
            this.imageListOnline.Images.SetKeyName(5, "OnlineOpen");
            this.imageListOnline.Images.SetKeyName(6, "running");
            this.imageListOnline.Images.SetKeyName(7, "protected");
            this.imageListOnline.Images.SetKeyName(8, "stop");
            // 
            // lblSet
            // 
            this.lblSet.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblSet.AutoSize = true;
            this.lblSet.ForeColor = System.Drawing.Color.OrangeRed;
            this.lblSet.Location = new System.Drawing.Point(289, 311);
            this.lblSet.Name = "lblSet";
            this.lblSet.Size = new System.Drawing.Size(77, 12);
            this.lblSet.TabIndex = 14;
            this.lblSet.Text = "设置权限提示";
            // 
            // ZwjListWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(674, 340);
            this.Controls.Add(this.lblSet);
            this.Controls.Add(this.treeViewZWJList);
            this.Controls.Add(this.btnSet);
            this.Controls.Add(this.dataGridViewZWJ);
            this.Controls.Add(this.btnSearch);
            this.Name = "ZwjListWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "中位机IP修改";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ZwjListWnd_FormClosed);
            this.Load += new System.EventHandler(this.ZwjListWnd_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewZWJ)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
