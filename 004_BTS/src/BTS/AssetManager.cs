/*
 * Builds an asset list of online BTS devices from the client when the form loads, then copies it
 * into the grid row by row. Each online device adds one item, followed directly by one item per
 * entry of its DicXwjInfo dictionary. The list stays in use after loading: RowPostPaint reads it
 * by row index to draw a QR image of each GUID into the QR column, and Scroll repaints the whole
 * grid so those images follow the rows. Export copies the first five cell values of every grid row
 * into a CSV file the user picks. Client must be set before the form loads, or the grid stays
 * empty.
 */
using BTSDALib;
using Common;
using Common.Resource;
using CommonCtrl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Windows.Forms;
using ThoughtWorks.QRCode.Codec;

namespace BTS
{
    public partial class AssetManager : Form
    {
        /// <summary>
        /// Backing field for Client; when it is null, Load lists nothing.
        /// </summary>
        private Network.Client _client;

        public Network.Client Client
        {
            set
            {
                _client = value;
            }
            get
            {
                return _client;
            }
        }

        /// <summary>
        /// Index i of this list is grid row i; the QR painting relies on that match.
        /// </summary>
        private List<AssetItem> _listAsset = new List<AssetItem>();

        /// <summary>
        /// The localized captions are applied after InitializeComponent, so they replace the header
        /// text set by the designer.
        /// </summary>
        public AssetManager()
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            RefreshLanguage();
        }

        /// <summary>
        /// Only the title and four headers are localized; the IP and GUID headers keep their
        /// designer text.
        /// </summary>
        private void RefreshLanguage()
        {
            Text = Resource.assetManager;
            colDevType.HeaderText = Resource.devType;
            colDevID.HeaderText = Resource.devID;
            colDevVer.HeaderText = Resource.devVer;
            colDevBarcode.HeaderText = Resource.QRCode;
        }

        private void AssetManager_Load(object sender, EventArgs e)
        {
            try
            {
                if (Client == null)
                    return;

                foreach (Device dev in _client.LookForAllDev(DevType.type.BTS))
                {
                    // Offline devices and all of their sub-entries are left out.
                    if (dev.IsOnline)
                    {
                        AssetItem item = new AssetItem();
                        item.DevType = dev.DevType.ToString();
                        item.DevID = dev.DevID.ToString();
                        item.DevIP = dev.IP;
                        item.DevVer = dev.ZwjVer;
                        item.DevGuid = dev.ZwjGuid;
                        _listAsset.Add(item);

                        // XWJ
                        foreach (KeyValuePair<int, Device.XwjInfo> kvp in dev.DicXwjInfo)
                        {
                            // Sub-items have no IP or type, so those cells stay null. The ID joins
                            // the parent ID and the key: device 5 with key 2 gives "5-2".
                            AssetItem subItem = new AssetItem();
                            subItem.DevID = dev.DevID.ToString() + "-" + kvp.Key.ToString();
                            subItem.DevVer = kvp.Value.Ver;
                            subItem.DevGuid = kvp.Value.Guid;
                            _listAsset.Add(subItem);
                        }
                    }
                }

                // 刷新
                dataGridView1.RowCount = _listAsset.Count;
                // The QR column is never given a value; its content is only drawn in RowPostPaint.
                for(int i = 0; i < dataGridView1.RowCount; ++i)
                {
                    AssetItem item = _listAsset[i];
                    DataGridViewRow row = dataGridView1.Rows[i];
                    row.Cells[colIP.Index].Value = item.DevIP;
                    row.Cells[colDevType.Index].Value = item.DevType;
                    row.Cells[colDevID.Index].Value = item.DevID;
                    row.Cells[colDevVer.Index].Value = item.DevVer;
                    row.Cells[colDevGuid.Index].Value = item.DevGuid;
                }
            }
            catch(Exception ex)
            {
                // If enumeration throws, the error is logged and the grid is never filled, even
                // though items already found stay in the list.
                LogFile.LogErr(string.Format("AssetManager_Load {0}", ex.ToString()));
            }
        }

        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            try
            {
                if (e.RowIndex >= _listAsset.Count)
                    return;

                // An empty or whitespace GUID draws nothing, so that row's QR cell stays blank.
                string strText = _listAsset[e.RowIndex].DevGuid;
                if (!string.IsNullOrWhiteSpace(strText))
                {
                    QRCodeEncoder enc = new QRCodeEncoder();
                    // A new encoder and image are made on every paint, and the image is disposed
                    // right after drawing.
                    Image imgQrCode = enc.Encode(strText, Encoding.UTF8);

                    int width = 0;
                    // Row headers are hidden, so the x offset is just the sum of the widths of the
                    // columns to the left: 90+60+50+200+200 = 600, and the image is drawn at x =
                    // 603.
                    for (int i = 0; i < colDevBarcode.Index; ++i)
                    {
                        width += dataGridView1.Columns[i].Width;
                    }

                    // A 70x70 square with a 1-pixel top margin fits within the 74-pixel row height
                    // and the 75-pixel QR column.
                    Rectangle rcPaint = new Rectangle(width + 3, e.RowBounds.Y + 1, 70, 70);
                    e.Graphics.DrawImage(imgQrCode, rcPaint, 0, 0, imgQrCode.Width, imgQrCode.Height, GraphicsUnit.Pixel);
                    imgQrCode.Dispose();
                }
            }
            catch(Exception ex)
            {
                LogFile.LogErr(string.Format("dataGridView1_RowPostPaint {0}", ex.ToString()));
            }
        }

        private void dataGridView1_Scroll(object sender, ScrollEventArgs e)
        {
            try
            {
                // The QR images are not cell values, so the whole grid is invalidated to redraw
                // them at their new positions.
                dataGridView1.Invalidate();
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dataGridView1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void MenuItemExport_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveDialog = new SaveFileDialog();
                saveDialog.Filter = "*.csv|*.csv";
                if (saveDialog.ShowDialog() != DialogResult.OK) return;

                CsvStreamWriter csv = new CsvStreamWriter(saveDialog.FileName);

                // The header row uses fixed Chinese captions, not the localized strings. Columns 1
                // to 5 match grid columns 0 to 4.
                csv[1, 1] = "IP";
                csv[1, 2] = "设备类型";
                csv[1, 3] = "设备号";
                csv[1, 4] = "设备版本";
                csv[1, 5] = "GUID";

                int nRow = 2;
                // Cells are read by position, so reordering the grid columns would change what is
                // exported. A null cell leaves its CSV field unset.
                foreach (DataGridViewRow dgvRow in dataGridView1.Rows)
                {
                    if (dgvRow.Cells[0].Value != null)
                    {
                        csv[nRow, 1] = dgvRow.Cells[0].Value.ToString();
                    }
                    if (dgvRow.Cells[1].Value != null)
                    {
                        csv[nRow, 2] = dgvRow.Cells[1].Value.ToString();
                    }
                    if (dgvRow.Cells[2].Value != null)
                    {
                        // Only the ID gets a leading space; without it, spreadsheet software may
                        // read a value such as 5-2 as a date.
                        csv[nRow, 3] = " " + dgvRow.Cells[2].Value.ToString();
                    }
                    if (dgvRow.Cells[3].Value != null)
                    {
                        csv[nRow, 4] = dgvRow.Cells[3].Value.ToString();
                    }
                    if (dgvRow.Cells[4].Value != null)
                    {
                        csv[nRow, 5] = dgvRow.Cells[4].Value.ToString();
                    }

                    nRow++;
                }
                csv.Save(false);
            }
            catch (Exception exc)
            {
                // Any failure, whether in the dialog, the writing or the save, is shown to the
                // user and not logged.
                MessageBox.Show(string.Format("{0}:{1}", Resource.exportFailed, exc.Message));
            }
        }
    }

    /// <summary>
    /// Text values for one grid row; sub-items leave DevType and DevIP null.
    /// </summary>
    class AssetItem
    {
        public string DevType
        {
            set;
            get;
        }

        public string DevID
        {
            set;
            get;
        }

        public string DevIP
        {
            set;
            get;
        }

        public string DevVer
        {
            set;
            get;
        }

        public string DevGuid
        {
            set;
            get;
        }
    }
}
