/*
 * Shows a read-only two-sided table in a dialog. Columns 0 and 1 list every Xwj record passed in,
 * and columns 2 and 3 list the single Zwj record. The constructor only stores the data. The rows
 * are built on Load, and after that the value columns are resized to fit. Right-clicking a value
 * cell opens the menu. The Opening handler records that cell in a field, and the Copy click reads
 * the field, so the Opening handler must run before the click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonCtrl;
using Common;
using Common.Nda;
using Common.Resource;

namespace Steps
{
    public partial class ViewSnInfo : Form
    {
        private NdaDefine.NdaZwjSn _zwjSn;
        private List<NdaDefine.NdaXwjSn> _listXwjSn;
        /// <summary>
        /// Set by the menu Opening handler and read by the Copy handler. It is reset to null each
        /// time the menu opens.
        /// </summary>
        private ListViewItem.ListViewSubItem _currentSelectedSubItem;

        public ViewSnInfo(NdaDefine.NdaZwjSn zwjSn, List<NdaDefine.NdaXwjSn> listXwjSn)
        {
            InitializeComponent();
            Icon = ProgramImage.Icon;
            _zwjSn = zwjSn;
            _listXwjSn = listXwjSn;
            // This runs after InitializeComponent because it overwrites the designer's fixed
            // header, menu and title texts with resource strings in the current language.
            RefreshLanguage();
        }

        private void RefreshLanguage()
        {
            colXwj.Text = Resource.xwjProperty;
            colXwjValue.Text = Resource.value;
            colZwj.Text = Resource.zwjProperty;
            colZwjValue.Text = Resource.value;
            StripMenuItemCopy.Text = Resource.copy;
            Text = Resource.zwjxwjInfo;
        }

        private void ViewSnInfo_Load(object sender, EventArgs e)
        {
            // Each Xwj record adds sixteen rows: fifteen property rows and one blank separator.
            // Their Zwj columns are left empty here so the Zwj block can fill them below.
            for (int i = 0; i < _listXwjSn.Count; i++)
            {
                NdaDefine.NdaXwjSn xwjSn = _listXwjSn[i];

                listView1.Items.Add(new ListViewItem(new string[] { Resource.xwjID, xwjSn.btXwjID.ToString(), "", "" }));
                listView1.Items.Add(new ListViewItem(new string[] { Resource.xwjGuid, StrChg.BufToStr16(xwjSn.btGuid), "", "" }));
                listView1.Items.Add(new ListViewItem(new string[] { Resource.GuidTime, StrChg.TimeToStr(xwjSn.stGuidTime), "", "" }));
                listView1.Items.Add(new ListViewItem(new string[] { Resource.productSN, StrChg.ByteToStr(xwjSn.btSN), "", "" }));
                listView1.Items.Add(new ListViewItem(new string[] { Resource.ManufacturingDate, StrChg.TimeToStr(xwjSn.stProductionTime), "", "" }));
                listView1.Items.Add(new ListViewItem(new string[] { Resource.ExpriyDate, StrChg.TimeToStr(xwjSn.stEffectiveUseOf), "", "" }));
                listView1.Items.Add(new ListViewItem(new string[] { Resource.xwjFunction, NdaDefine.XwjFunction(xwjSn.dwXwjFuncTion), "", "" }));
                listView1.Items.Add(new ListViewItem(new string[] { Resource.kbModifyTimes, string.Format("{0}", xwjSn.dwKbChangeCount), "", "" }));
                listView1.Items.Add(new ListViewItem(new string[] { Resource.firstCaliTime, StrChg.TimeToStr(xwjSn.stFirstCaliTime), "", "" }));
                listView1.Items.Add(new ListViewItem(new string[] { Resource.mostRecentCaliTime, StrChg.TimeToStr(xwjSn.stLatestCaliTime), "", "" }));
                UInt32 ver = xwjSn.dwLatestCaliSoftWareVer;
                string strVer = string.Format("{0}.{1}.{2}.{3}", (ver & 0xFF000000) >> 24, (ver & 0x00FF0000) >> 16, (ver & 0x0000FF00) >> 8, ver & 0x000000FF);
                listView1.Items.Add(new ListViewItem(new string[] { Resource.mostRecentCaliSoftwareVer, string.Format("{0}", strVer), "", "" }));
                ver = xwjSn.dwLatestCaliToolingVer;
                strVer = string.Format("{0}.{1}.{2}.{3}", (ver & 0xFF000000) >> 24, (ver & 0x00FF0000) >> 16, (ver & 0x0000FF00) >> 8, ver & 0x000000FF);
                listView1.Items.Add(new ListViewItem(new string[] { Resource.mostRecentCaliToolVer, string.Format("{0}", strVer), "", "" }));
                string strWorker = StrChg.ByteToStr(xwjSn.btLatestCaliWorker);
                listView1.Items.Add(new ListViewItem(new string[] { Resource.mostRecentCaliTechrician, strWorker, "", "" }));
                listView1.Items.Add(new ListViewItem(new string[] { Resource.xwjProgramCopyNum, string.Format("{0}", xwjSn.dwCpn), "", "" }));
                listView1.Items.Add(new ListViewItem(new string[] { Resource.cnpData, StrChg.TimeToStr(xwjSn.stCpnTime), "", "" }));
                listView1.Items.Add(new ListViewItem(new string[] { "", "", "", "" }));
            }
            // The Zwj block needs eight rows. With no Xwj records, eight blank rows are added so
            // the Items[0] to Items[7] writes below have rows to fill. When there is any record,
            // its sixteen rows already cover the eight.
            if (_listXwjSn.Count <= 0)
            {
                for ( int i = 0; i < 8; i++)
                { listView1.Items.Add(new ListViewItem(new string[] { "", "", "", "" })); }
            }
            // The Zwj fields go into the right-hand columns of the first eight rows, beside the
            // first Xwj record's properties.
            listView1.Items[0].SubItems[2].Text = Resource.zwjGuid;
            listView1.Items[0].SubItems[3].Text = StrChg.BufToStr16(_zwjSn.btGuid);
            listView1.Items[1].SubItems[2].Text = Resource.GuidTime;
            listView1.Items[1].SubItems[3].Text = StrChg.TimeToStr(_zwjSn.stGuidTime);
            listView1.Items[2].SubItems[2].Text = Resource.productSN;
            listView1.Items[2].SubItems[3].Text = StrChg.ByteToStr(_zwjSn.btSN);
            listView1.Items[3].SubItems[2].Text = Resource.ManufacturingDate;
            listView1.Items[3].SubItems[3].Text = StrChg.TimeToStr(_zwjSn.stProductionTime);
            listView1.Items[4].SubItems[2].Text = Resource.zwjProductionSerialNum;
            listView1.Items[4].SubItems[3].Text = string.Format("{0}", _zwjSn.dwCnp);
            listView1.Items[5].SubItems[2].Text = Resource.cnpData;
            listView1.Items[5].SubItems[3].Text = StrChg.TimeToStr(_zwjSn.stCpnTime);
            listView1.Items[6].SubItems[2].Text = Resource.cnpLanguage;
            listView1.Items[6].SubItems[3].Text = string.Format("{0}", _zwjSn.btCpnLanguate);
            listView1.Items[7].SubItems[2].Text = Resource.cnpCompatibility;
            listView1.Items[7].SubItems[3].Text = string.Format("{0}", _zwjSn.btCompatibility);
            // This is called once the rows exist so the first layout already uses the current list
            // width.
            OnSizeChange();
        }

        private void listView1_SizeChanged(object sender, EventArgs e)
        {
            OnSizeChange();
        }
        private void OnSizeChange()
        {
            // The property column width is taken twice, for the Xwj and Zwj property columns,
            // which the designer gives the same width of 150. The remaining width, less 10, is
            // split between the two value columns. For example, (784 - 300 - 10) / 2 = 237.
            int width = (listView1.Width - colXwj.Width * 2 - 10) / 2;
            // Below 200 the widths are left as they are, so narrowing the dialog never shrinks the
            // value columns under that size.
            if (width >= 200)
            {
                colXwjValue.Width = width;
                colZwjValue.Width = width;
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            _currentSelectedSubItem = null;

            ContextMenuStrip menuStrip = sender as ContextMenuStrip;
            if (menuStrip == null)
            {
                e.Cancel = true;
                return;
            }
            ListViewNF listView = menuStrip.SourceControl as ListViewNF;
            if (listView == null)
            {
                e.Cancel = true;
                return;
            }

            // The mouse position is converted to list coordinates so it can be compared with the
            // subitem bounds.
            Point point = listView.PointToClient(Control.MousePosition);
            foreach (ListViewItem item in listView.SelectedItems)
            {
                int count = 0;
                foreach (ListViewItem.ListViewSubItem subItem in item.SubItems)
                {
                    // Only odd indexes pass, which are subitems 1 and 3, the two value columns.
                    // Clicks on property names never select a cell.
                    if (count++ % 2 != 0)
                    {
                        if (subItem.Bounds.Contains(point))
                        {
                            _currentSelectedSubItem = subItem;
                            break;
                        }
                    }
                }
                // Stops at the first selected item that has a hit. With MultiSelect off, there is
                // at most one.
                if (_currentSelectedSubItem != null) { break; }
            }
            // The menu is suppressed when no value cell is under the cursor or the cell is blank,
            // such as a separator row or an empty Zwj column.
            if (_currentSelectedSubItem == null || string.IsNullOrWhiteSpace(_currentSelectedSubItem.Text))
            {
                e.Cancel = true;
            }
        }

        private void StripMenuItemCopy_Click(object sender, EventArgs e)
        {
            // The guard covers the case where the field was reset and no later Opening handler
            // found a cell.
            if (_currentSelectedSubItem != null)
            {
                Clipboard.SetDataObject(_currentSelectedSubItem.Text);
            }
        }
    }
}
