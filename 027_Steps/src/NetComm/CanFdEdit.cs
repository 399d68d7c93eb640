/*
 * Lets the user map the four CAN and four RS485 ports of one communication box onto channels. The
 * property setters only forward the box, client and channel list into the shared CanFdEditService,
 * so listChl and boxParam must be set before the form loads, because the Load handler reads both.
 * The Load handler fills the two left grids; the right grid is virtual and pulls each cell from
 * the service's channel list on demand. Each menu handler passes the selected row indexes to the
 * service and then invalidates the right grid so it repaints with the changed mappings.
 */
using Common;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Steps.NetComm
{
    public partial class CanFdEdit : Form
    {
        private CanFdEditService _canFdEditeService = new CanFdEditService();
        /// <summary>
        /// 对应盒子信息
        /// </summary>
        public CommBoxParam boxParam { set { _canFdEditeService.boxParam = value; } }
        /// <summary>
        /// 连接客户端
        /// </summary>
        public Network.Client CurrentClient { set { _canFdEditeService.CurrentClient = value; } }
        /// <summary>
        /// 通道列表
        /// </summary>
        public List<Channel> listChl { set { _canFdEditeService.listChl = value; } }

        /// <summary>
        /// Captions set by the designer are replaced at once by RefreshLanguage, so text edited in
        /// the designer never shows at run time.
        /// </summary>
        public CanFdEdit()
        {
            InitializeComponent();
            RefreshLanguage();
            this.Icon = Common.ProgramImage.Icon;
        }

        private void RefreshLanguage()
        {
            this.Text = Resource.map;
            lblSignalList.Text = Resource.SignalList;

            colDataIndex.HeaderText = Resource.index;
            colPlcIndex.HeaderText = Resource.CommunicationModuleIp;
            colName.HeaderText = Resource.Name;
            colSignal.HeaderText = Resource.SignalName;

            col485Index.HeaderText = Resource.index;
            col485IP.HeaderText = Resource.CommunicationModuleIp;
            col485Name.HeaderText = Resource.Name;
            col485Signal.HeaderText = Resource.SignalName;

            colMapChl.HeaderText = Resource.chl;
            lblMap.Text = Resource.map;
            MenuItemCanMapRightChl.Text = Resource.mapRightChl;
            MenuItemDeleteAllMap.Text = Resource.delAllMap;
            MenuItemDelSelectMap.Text = Resource.delSelMap;

            MenuItemMapRs485.Text = Resource.mapRightChl;

            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }

        private void CanFdEdit_Load(object sender, EventArgs e)
        {
            dataGridViewCAN.Rows.Clear();
            // The right grid runs in virtual mode, so only its row count is set here; the cell
            // text comes from dataGridViewRight_CellValueNeeded.
            dataGridViewRight.RowCount = _canFdEditeService.listChl.Count;

            //CAN序号
            byte can = 1;
            // Four fixed rows, numbered from 1; the values go by position into the number, IP,
            // name and signal columns, so BoxMac fills the name column. For example, the second
            // row reads 2, BoxIP, BoxMac, "CAN_2".
            for (int i = 0; i < 4; i++)
            {
                //当前CAN名
                string canID = string.Format("CAN_{0}", can);
                dataGridViewCAN.Rows.Add(can, _canFdEditeService.boxParam.BoxIP, _canFdEditeService.boxParam.BoxMac, canID);
                can++;
            }

            dataGridView485.Rows.Clear();

            //串口序号
            can = 1;
            for (int i = 0; i < 4; i++)
            {
                //当前RS_485名
                string canID = string.Format("RS485_{0}", can);
                dataGridView485.Rows.Add(can, _canFdEditeService.boxParam.BoxIP, _canFdEditeService.boxParam.BoxMac, canID);
                can++;
            }
        }

        private void MenuItemMapRightChl_Click(object sender, EventArgs e)
        {
            List<int> listLeftSelIndex = NetCommWnd.GetSelectRow(dataGridViewCAN, true).Keys.ToList();         //左边选中的行的索引（序号从0开始）
            List<int> listRightSelIndex = NetCommWnd.GetSelectRow(dataGridViewRight, true).Keys.ToList();    //右边选中的行的索引（索引序号从0开始）
            // 设置映射
            _canFdEditeService.SetSelectMap(listLeftSelIndex, listRightSelIndex, CommInterface.Type.CAN);
            // A virtual-mode grid keeps showing its old values until it repaints and asks for them
            // again, so it must be invalidated after every change to the mappings.
            dataGridViewRight.Invalidate();
        }

        private void MenuItemMapRs485_Click(object sender, EventArgs e)
        {
            List<int> listLeftSelIndex = NetCommWnd.GetSelectRow(dataGridView485, true).Keys.ToList();        //左边选中的行的索引（序号从0开始）
            List<int> listRightSelIndex = NetCommWnd.GetSelectRow(dataGridViewRight, true).Keys.ToList();     //右边选中的行的索引（索引序号从0开始）
            // 设置映射
            _canFdEditeService.SetSelectMap(listLeftSelIndex, listRightSelIndex, CommInterface.Type.RS485);
            dataGridViewRight.Invalidate();
        }


        private void dataGridViewRight_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // Header cells arrive with index -1 and carry no channel data.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            int count = _canFdEditeService.listChl.Count;
            // Guards against rows beyond the end of the list, since RowCount was fixed when the
            // form loaded.
            if (e.RowIndex >= count)
            {
                return;
            }

            Channel it = _canFdEditeService.listChl[e.RowIndex];

            // Builds the channel label as DevUid-UnitIDDisplay-ChlIDDisplay.
            string chl = string.Format("{0}-{1}-{2}", it.DevUid, it.UnitIDDisplay, it.ChlIDDisplay);
            if (e.ColumnIndex == colMapIndex.Index)
            {
                //序号
                e.Value = (e.RowIndex + 1).ToString();
            }
            else if (e.ColumnIndex == colMapChl.Index)
            {
                e.Value = chl;
            }
            else if (e.ColumnIndex == ColCan.Index)
            {
                // Shows every CAN port mapped to this channel as a comma-separated list; a list
                // holding 1 and 3 shows "1,3", and an empty list shows an empty cell.
                e.Value = String.Join(",", it.ListCan);
            }
            else if (e.ColumnIndex == colRS485.Index)
            {
                e.Value = String.Join(",", it.ListRs485);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only the dialog result differs between OK and Cancel; neither button applies or
            // reverts anything in the service.
            DialogResult = DialogResult.OK;

            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;

            this.Close();
        }

        private void MenuItemDelSelectMap_Click(object sender, EventArgs e)
        {
            // 删除选中映射
            List<int> listSelIndex = NetCommWnd.GetSelectRow(dataGridViewRight, true).Keys.ToList();    //右边选中的行的索引（索引序号从0开始）
            _canFdEditeService.DelelteSelectMap(listSelIndex);
            dataGridViewRight.Invalidate();
        }

        private void MenuItemDeleteAllMap_Click(object sender, EventArgs e)
        {
            // 删除所有映射
            _canFdEditeService.DeleteAllMap();
            dataGridViewRight.Invalidate();
        }
    }
}
