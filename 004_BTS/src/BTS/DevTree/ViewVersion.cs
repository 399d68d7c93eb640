/*
 * Shows a grid of version information for a set of device channels and can export it to CSV.
 * ListChl must be filled before the form loads. The Load handler sends one version request per
 * channel through the Client, passing the form itself. Each reply arrives at OnGetVersion, which
 * matches it back to a channel in the same list and adds one row per auxiliary channel, or a
 * single row when there are none. The columns shared by all rows are filled only on the first row
 * added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common;
using Common.Nda;
using Common.Resource;
using Network;

namespace BTS.DevTree
{
    public class ViewVersion : Form
    {
        /// <summary>
        /// The form uses this client only to send the version requests when it loads.
        /// </summary>
        Client _client;
        List<Channel> _listChl = new List<Channel>();

        private IContainer components;
        private ListView listViewVersion;
        private ColumnHeader colDevType;
        private ColumnHeader colDevID;
        private ColumnHeader colUnitID;
        private ColumnHeader colMainChlID;
        private ColumnHeader colAuxChlID;
        private ColumnHeader colZwjVersion;
        private ColumnHeader colClientVersion;
        private ColumnHeader colServerVersion;
        private ColumnHeader colMainXwjVersion;
        private ColumnHeader colAuxXwjVersion;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem StripMenuItemExport;

        public List<Channel> ListChl
        {
            get { return _listChl; }
            set
            {
                _listChl = value;
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because RefreshLanguage writes into the controls it
        /// creates. RefreshLanguage then replaces the designer's fixed captions with resource
        /// strings.
        /// </summary>
        public ViewVersion(Client client)
        {
            InitializeComponent();
            _client = client;
            Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        void RefreshLanguage()
        {
            Text = Resource.versionInfo;
            colDevType.Text = Resource.devType;
            colDevID.Text = Resource.devID;
            colUnitID.Text = Resource.unitID;
            colMainChlID.Text = Resource.mainChlID;
            colAuxChlID.Text = Resource.auxChlID;
            colZwjVersion.Text = Resource.ZwjVersion;
            colClientVersion.Text = Resource.ClientVersion;
            colServerVersion.Text = Resource.ServerVersion;
            colMainXwjVersion.Text = Resource.MainXwjVersion;
            colAuxXwjVersion.Text = Resource.AuxXwjVersion;
            StripMenuItemExport.Text = Resource.export;
        }

        /// <summary>
        /// The requests go out only here, so channels added to ListChl after the form has loaded
        /// are never queried.
        /// </summary>
        private void ViewVersion_Load(object sender, EventArgs e)
        {
            foreach (var ch in _listChl)
            {
                _client.SendGetVersionInfo(ch.DevType, ch.DevID, ch.UnitID, ch.ChlID, 0, this);
            }
        }

        /// <summary>
        /// Replies that match no channel in ListChl are ignored, and the device type is compared
        /// after a cast to byte. A repeated reply for the same channel adds its rows again.
        /// </summary>
        public void OnGetVersion(byte btDevType, ushort sDevID, byte btUnitID, int nChlID, NdaDefine.NdaVersionInfo ver)
        {
            // Counts the rows before this reply, so the code below can tell whether this reply
            // adds the first rows of the grid.
            int nCount = listViewVersion.Items.Count;

            var table = (from temp in _listChl
                         where (byte)temp.DevType == btDevType && temp.DevID == sDevID &&
                         temp.UnitID == btUnitID && temp.ChlID == nChlID
                         select temp).ToList();
            if (table.Count <= 0)
            {
                return;
            }


            // If ListChl holds duplicates, only the first match is used.
            var chl = table[0];
            if (chl.ListAuxChl.Count <= 0)
            {
                // Subitems follow the column order. Indexes 0 and 5 to 7 are left blank for the
                // shared cells filled below, and aux ID "0" marks a channel with no auxiliary
                // channels.
                ListViewItem item = new ListViewItem(new[]{
                    "",
                    chl.DevID.ToString(),
                    chl.UnitID.ToString(),
                    chl.ChlID.ToString(),
                    "0",
                    "",
                    "",
                    "",
                    StrChg.ByteToStr(ver.btMainXwjVer,true),
                    "",
                });
                listViewVersion.Items.Add(item);
            }
            else
            {
                // Each auxiliary channel gets its own row, with the same main version and its own
                // aux version looked up by XwjID.
                foreach (var auxChl in chl.ListAuxChl)
                {
                    ListViewItem item = new ListViewItem(new[]{
                    "",
                    chl.DevID.ToString(),
                    chl.UnitID.ToString(),
                    chl.ChlID.ToString(),
                    auxChl.AuxID.ToString(),
                    "",
                    "",
                    "",
                    StrChg.ByteToStr(ver.btMainXwjVer,true),
                    StrChg.ByteToStr(GetAuxVer(ver,auxChl.XwjID),true),
                });
                    listViewVersion.Items.Add(item);
                }
            }
            // Device type and the three shared version cells are filled only on row 0, and only by
            // the reply that produced the first rows. All later rows keep those cells blank.
            if (nCount == 0 && listViewVersion.Items.Count > 0)
            {
                listViewVersion.Items[0].SubItems[0].Text = DevType.Text(chl.DevType);
                listViewVersion.Items[0].SubItems[5].Text = StrChg.ByteToStr(ver.btZwjVer,true);
                listViewVersion.Items[0].SubItems[6].Text = string.Format("BTS Client {0}({1})", ProductVersion.ToString(), "2021.07.02");
                listViewVersion.Items[0].SubItems[7].Text = StrChg.ByteToStr(ver.btCurServerVer,true);
            }
        }

        /// <summary>
        /// Scans only the first btAuxXwjCount entries for a matching ID and returns that entry's
        /// version bytes. With no match, it returns a single zero byte.
        /// </summary>
        private byte[] GetAuxVer(NdaDefine.NdaVersionInfo ver, int nXwjID)
        {
            for (int i = 0; i < ver.btAuxXwjCount; i++)
            {
                if (ver.auxXwjVer[i].btXwjID == nXwjID)
                {
                    return ver.auxXwjVer[i].btXwjVer;
                }
            }
            return new byte[1];
        }


        /// <summary>
        /// Writes the column headers to row 1 and each grid row from row 2, with 1-based column
        /// indexes. Nothing is written if the dialog is cancelled.
        /// </summary>
        private void StripMenuItemExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "*.csv|*.csv";
            if (dialog.ShowDialog() == DialogResult.OK)     //保存
            {
                CsvStreamWriter writer = new CsvStreamWriter(dialog.FileName);
                for (int i = 0; i < listViewVersion.Columns.Count; i++)
                {
                    writer[1, i + 1] = listViewVersion.Columns[i].Text;
                }
                for (int i = 0; i < listViewVersion.Items.Count; i++)
                {
                    for (int j = 0; j < listViewVersion.Items[i].SubItems.Count; j++)
                    {
                        ListViewItem.ListViewSubItem subItem = listViewVersion.Items[i].SubItems[j];
                        writer[i + 2, j + 1] = subItem.Text;
                    }
                }
                writer.Save(false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds ten columns in the same order OnGetVersion fills subitems, plus a context menu
        /// with the export item. It also wires the Load handler that sends the requests.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            listViewVersion = new ListView();
            colDevType = new ColumnHeader();
            colDevID = new ColumnHeader();
            colUnitID = new ColumnHeader();
            colMainChlID = new ColumnHeader();
            colAuxChlID = new ColumnHeader();
            colZwjVersion = new ColumnHeader();
            colClientVersion = new ColumnHeader();
            colServerVersion = new ColumnHeader();
            colMainXwjVersion = new ColumnHeader();
            colAuxXwjVersion = new ColumnHeader();
            contextMenuStrip1 = new ContextMenuStrip(components);
            StripMenuItemExport = new ToolStripMenuItem();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();

            listViewVersion.Columns.AddRange(new ColumnHeader[] {
                colDevType,
                colDevID,
                colUnitID,
                colMainChlID,
                colAuxChlID,
                colZwjVersion,
                colClientVersion,
                colServerVersion,
                colMainXwjVersion,
                colAuxXwjVersion});
            listViewVersion.ContextMenuStrip = contextMenuStrip1;
            listViewVersion.Dock = DockStyle.Fill;
            listViewVersion.FullRowSelect = true;
            listViewVersion.GridLines = true;
            listViewVersion.Location = new Point(0, 0);
            listViewVersion.Name = "listViewVersion";
            listViewVersion.Size = new Size(1083, 491);
            listViewVersion.TabIndex = 1;
            listViewVersion.UseCompatibleStateImageBehavior = false;
            listViewVersion.View = View.Details;

            colDevType.Text = "设备类型";
            colDevType.Width = 80;
            colDevID.Text = "设备号";
            colDevID.Width = 80;
            colUnitID.Text = "单元号";
            colUnitID.Width = 80;
            colMainChlID.Text = "主通道号";
            colMainChlID.Width = 80;
            colAuxChlID.Text = "辅助通道号";
            colAuxChlID.Width = 80;
            colZwjVersion.Text = "中位机版本";
            colZwjVersion.Width = 170;
            colClientVersion.Text = "客户端版本";
            colClientVersion.Width = 200;
            colServerVersion.Text = "服务器版本";
            colServerVersion.Width = 250;
            colMainXwjVersion.Text = "主通道下位机版本";
            colMainXwjVersion.Width = 200;
            colAuxXwjVersion.Text = "辅助通道下位机版本";
            colAuxXwjVersion.Width = 200;

            contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                StripMenuItemExport});
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(101, 26);

            StripMenuItemExport.Name = "StripMenuItemExport";
            StripMenuItemExport.Size = new Size(100, 22);
            StripMenuItemExport.Text = "导出";
            StripMenuItemExport.Click += new EventHandler(StripMenuItemExport_Click);

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1083, 491);
            Controls.Add(listViewVersion);
            MinimizeBox = false;
            Name = "ViewVersion";
            StartPosition = FormStartPosition.CenterParent;
            Text = "版本信息";
            WindowState = FormWindowState.Maximized;
            Load += new EventHandler(ViewVersion_Load);
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
