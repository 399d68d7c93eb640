using Common;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace BTS.MiniCell352
{
    public class OrderTools : System.Windows.Forms.Form
    {
      /// <summary>
      /// 必需的设计器变量。
      /// </summary>
        private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// 清理所有正在使用的资源。
      /// </summary>
      /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

      #region Windows 窗体设计器生成的代码

      /// <summary>
      /// 设计器支持所需的方法 - 不要
      /// 使用代码编辑器修改此方法的内容。
      /// </summary>
        private void InitializeComponent()
        {
            this.btnSaveOrderMsg = new System.Windows.Forms.Button();
            this.btnCancleOrderMsg = new System.Windows.Forms.Button();
            this.ipAddrCtrlTool = new CommonCtrl.IPAddressCtrl.IPAddressControl();
            this.lblToolIP = new System.Windows.Forms.Label();
            this.lblMeterIP = new System.Windows.Forms.Label();
            this.ipAddrCtrlMeter = new CommonCtrl.IPAddressCtrl.IPAddressControl();
            this.lblToolXWJNo = new System.Windows.Forms.Label();
            this.lmtxtToolNo = new CommonCtrl.LimitTextBox();
            this.lmtxtMeterNo = new CommonCtrl.LimitTextBox();
            this.lblMeterXWJNo = new System.Windows.Forms.Label();
            this.lblCliFloorNo = new System.Windows.Forms.Label();
            this.lmtxtCliFloorNo = new CommonCtrl.LimitTextBox();
            this.dataGridCaliChlList =new CommonCtrl.DataGridViewNF();
            this.ColCheckChl1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColChlNo1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColCheckChl2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColChlNo2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColCheckChl3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColChlNo3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColCheckChl4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColChlNo4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbBoxSelectLocat = new System.Windows.Forms.ComboBox();
            this.lblLocat = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCaliChlList)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSaveOrderMsg
            // 
            this.btnSaveOrderMsg.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSaveOrderMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveOrderMsg.Location = new System.Drawing.Point(376, 358);
            this.btnSaveOrderMsg.Name = "btnSaveOrderMsg";
            this.btnSaveOrderMsg.Size = new System.Drawing.Size(75, 23);
            this.btnSaveOrderMsg.TabIndex = 11;
            this.btnSaveOrderMsg.Text = "确定";
            this.btnSaveOrderMsg.Click += new System.EventHandler(this.btnSaveOrderMsg_Click);
            // 
            // btnCancleOrderMsg
            // 
            this.btnCancleOrderMsg.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancleOrderMsg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancleOrderMsg.Location = new System.Drawing.Point(468, 358);
            this.btnCancleOrderMsg.Name = "btnCancleOrderMsg";
            this.btnCancleOrderMsg.Size = new System.Drawing.Size(75, 23);
            this.btnCancleOrderMsg.TabIndex = 12;
            this.btnCancleOrderMsg.Text = "取消";
            this.btnCancleOrderMsg.Click += new System.EventHandler(this.btnCancleOrderMsg_Click);
            // 
            // ipAddrCtrlTool
            // 
            this.ipAddrCtrlTool.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddrCtrlTool.Location = new System.Drawing.Point(132, 24);
            this.ipAddrCtrlTool.MinimumSize = new System.Drawing.Size(116, 21);
            this.ipAddrCtrlTool.Name = "ipAddrCtrlTool";
            this.ipAddrCtrlTool.ReadOnly = false;
            this.ipAddrCtrlTool.Size = new System.Drawing.Size(116, 21);
            this.ipAddrCtrlTool.TabIndex = 1;
            // 
            // lblToolIP
            // 
            this.lblToolIP.AutoSize = true;
            this.lblToolIP.Location = new System.Drawing.Point(34, 28);
            this.lblToolIP.Name = "lblToolIP";
            this.lblToolIP.Size = new System.Drawing.Size(65, 12);
            this.lblToolIP.TabIndex = 0;
            this.lblToolIP.Text = "工装IP地址";
            // 
            // lblMeterIP
            // 
            this.lblMeterIP.AutoSize = true;
            this.lblMeterIP.Location = new System.Drawing.Point(36, 62);
            this.lblMeterIP.Name = "lblMeterIP";
            this.lblMeterIP.Size = new System.Drawing.Size(77, 12);
            this.lblMeterIP.TabIndex = 6;
            this.lblMeterIP.Text = "万用表IP地址";
            // 
            // ipAddrCtrlMeter
            // 
            this.ipAddrCtrlMeter.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddrCtrlMeter.Location = new System.Drawing.Point(133, 58);
            this.ipAddrCtrlMeter.MinimumSize = new System.Drawing.Size(116, 21);
            this.ipAddrCtrlMeter.Name = "ipAddrCtrlMeter";
            this.ipAddrCtrlMeter.ReadOnly = false;
            this.ipAddrCtrlMeter.Size = new System.Drawing.Size(116, 21);
            this.ipAddrCtrlMeter.TabIndex = 7;
            // 
            // lblToolXWJNo
            // 
            this.lblToolXWJNo.AutoSize = true;
            this.lblToolXWJNo.Location = new System.Drawing.Point(265, 28);
            this.lblToolXWJNo.Name = "lblToolXWJNo";
            this.lblToolXWJNo.Size = new System.Drawing.Size(77, 12);
            this.lblToolXWJNo.TabIndex = 2;
            this.lblToolXWJNo.Text = "工装下位机号";
            // 
            // lmtxtToolNo
            // 
            this.lmtxtToolNo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lmtxtToolNo.Location = new System.Drawing.Point(371, 24);
            this.lmtxtToolNo.Max = 32;
            this.lmtxtToolNo.Min = 1;
            this.lmtxtToolNo.Name = "lmtxtToolNo";
            this.lmtxtToolNo.Size = new System.Drawing.Size(33, 21);
            this.lmtxtToolNo.TabIndex = 3;
            this.lmtxtToolNo.TextInputType = CommonCtrl.LimitTextBox.InputType.eDigit;
            // 
            // lmtxtMeterNo
            // 
            this.lmtxtMeterNo.Location = new System.Drawing.Point(371, 58);
            this.lmtxtMeterNo.Max = 32;
            this.lmtxtMeterNo.Min = 1;
            this.lmtxtMeterNo.Name = "lmtxtMeterNo";
            this.lmtxtMeterNo.Size = new System.Drawing.Size(33, 21);
            this.lmtxtMeterNo.TabIndex = 9;
            this.lmtxtMeterNo.TextInputType = CommonCtrl.LimitTextBox.InputType.eDigit;
            // 
            // lblMeterXWJNo
            // 
            this.lblMeterXWJNo.AutoSize = true;
            this.lblMeterXWJNo.Location = new System.Drawing.Point(267, 62);
            this.lblMeterXWJNo.Name = "lblMeterXWJNo";
            this.lblMeterXWJNo.Size = new System.Drawing.Size(89, 12);
            this.lblMeterXWJNo.TabIndex = 8;
            this.lblMeterXWJNo.Text = "万用表下位机号";
            // 
            // lblCliFloorNo
            // 
            this.lblCliFloorNo.AutoSize = true;
            this.lblCliFloorNo.Location = new System.Drawing.Point(422, 62);
            this.lblCliFloorNo.Name = "lblCliFloorNo";
            this.lblCliFloorNo.Size = new System.Drawing.Size(29, 12);
            this.lblCliFloorNo.TabIndex = 4;
            this.lblCliFloorNo.Text = "层号";
            // 
            // lmtxtCliFloorNo
            // 
            this.lmtxtCliFloorNo.Location = new System.Drawing.Point(464, 58);
            this.lmtxtCliFloorNo.Max = 100;
            this.lmtxtCliFloorNo.Min = 1;
            this.lmtxtCliFloorNo.Name = "lmtxtCliFloorNo";
            this.lmtxtCliFloorNo.Size = new System.Drawing.Size(44, 21);
            this.lmtxtCliFloorNo.TabIndex = 5;
            this.lmtxtCliFloorNo.TextInputType = CommonCtrl.LimitTextBox.InputType.eDigit;
            // 
            // dataGridCaliChlList
            // 
            this.dataGridCaliChlList.AllowUserToAddRows = false;
            this.dataGridCaliChlList.AllowUserToDeleteRows = false;
            this.dataGridCaliChlList.AllowUserToResizeRows = false;
            this.dataGridCaliChlList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridCaliChlList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridCaliChlList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColCheckChl1,
            this.ColChlNo1,
            this.ColCheckChl2,
            this.ColChlNo2,
            this.ColCheckChl3,
            this.ColChlNo3,
            this.ColCheckChl4,
            this.ColChlNo4});
            this.dataGridCaliChlList.Location = new System.Drawing.Point(36, 105);
            this.dataGridCaliChlList.MultiSelect = false;
            this.dataGridCaliChlList.Name = "dataGridCaliChlList";
            this.dataGridCaliChlList.RowHeadersVisible = false;
            this.dataGridCaliChlList.RowTemplate.Height = 23;
            this.dataGridCaliChlList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridCaliChlList.Size = new System.Drawing.Size(475, 224);
            this.dataGridCaliChlList.TabIndex = 10;
            this.dataGridCaliChlList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridCaliChlList_ColumnHeaderMouseClick);
            // 
            // ColCheckChl1
            // 
            this.ColCheckChl1.HeaderText = "全选";
            this.ColCheckChl1.Name = "ColCheckChl1";
            this.ColCheckChl1.Width = 40;
            // 
            // ColChlNo1
            // 
            this.ColChlNo1.HeaderText = "通道号";
            this.ColChlNo1.MinimumWidth = 60;
            this.ColChlNo1.Name = "ColChlNo1";
            this.ColChlNo1.ReadOnly = true;
            this.ColChlNo1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColChlNo1.Width = 70;
            // 
            // ColCheckChl2
            // 
            this.ColCheckChl2.HeaderText = "全选";
            this.ColCheckChl2.Name = "ColCheckChl2";
            this.ColCheckChl2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColCheckChl2.Width = 40;
            // 
            // ColChlNo2
            // 
            this.ColChlNo2.HeaderText = "通道号";
            this.ColChlNo2.MinimumWidth = 60;
            this.ColChlNo2.Name = "ColChlNo2";
            this.ColChlNo2.ReadOnly = true;
            this.ColChlNo2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColChlNo2.Width = 70;
            // 
            // ColCheckChl3
            // 
            this.ColCheckChl3.HeaderText = "全选";
            this.ColCheckChl3.Name = "ColCheckChl3";
            this.ColCheckChl3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColCheckChl3.Width = 40;
            // 
            // ColChlNo3
            // 
            this.ColChlNo3.HeaderText = "通道号";
            this.ColChlNo3.MinimumWidth = 60;
            this.ColChlNo3.Name = "ColChlNo3";
            this.ColChlNo3.ReadOnly = true;
            this.ColChlNo3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ColChlNo3.Width = 70;
            // 
            // ColCheckChl4
            // 
            this.ColCheckChl4.HeaderText = "全选";
            this.ColCheckChl4.Name = "ColCheckChl4";
            this.ColCheckChl4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColCheckChl4.Width = 40;
            // 
            // ColChlNo4
            // 
            this.ColChlNo4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColChlNo4.HeaderText = "通道号";
            this.ColChlNo4.MinimumWidth = 60;
            this.ColChlNo4.Name = "ColChlNo4";
            this.ColChlNo4.ReadOnly = true;
            this.ColChlNo4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // cbBoxSelectLocat
            // 
            this.cbBoxSelectLocat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBoxSelectLocat.FormattingEnabled = true;
            this.cbBoxSelectLocat.Location = new System.Drawing.Point(464, 24);
            this.cbBoxSelectLocat.Name = "cbBoxSelectLocat";
            this.cbBoxSelectLocat.Size = new System.Drawing.Size(44, 20);
            this.cbBoxSelectLocat.TabIndex = 13;
            this.cbBoxSelectLocat.SelectedIndexChanged += new System.EventHandler(this.cbBoxSelectLocat_SelectedIndexChanged);
            // 
            // lblLocat
            // 
            this.lblLocat.AutoSize = true;
            this.lblLocat.Location = new System.Drawing.Point(424, 28);
            this.lblLocat.Name = "lblLocat";
            this.lblLocat.Size = new System.Drawing.Size(29, 12);
            this.lblLocat.TabIndex = 14;
            this.lblLocat.Text = "库位";
            // 
            // OrderTools
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(555, 393);
            this.Controls.Add(this.lblLocat);
            this.Controls.Add(this.cbBoxSelectLocat);
            this.Controls.Add(this.dataGridCaliChlList);
            this.Controls.Add(this.lblCliFloorNo);
            this.Controls.Add(this.lblMeterXWJNo);
            this.Controls.Add(this.lmtxtCliFloorNo);
            this.Controls.Add(this.lmtxtMeterNo);
            this.Controls.Add(this.lmtxtToolNo);
            this.Controls.Add(this.lblToolXWJNo);
            this.Controls.Add(this.lblMeterIP);
            this.Controls.Add(this.lblToolIP);
            this.Controls.Add(this.ipAddrCtrlMeter);
            this.Controls.Add(this.ipAddrCtrlTool);
            this.Controls.Add(this.btnCancleOrderMsg);
            this.Controls.Add(this.btnSaveOrderMsg);
            this.Name = "OrderTools";
            this.Text = "预约工装";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridCaliChlList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public enum eToolType
        {
            eNegaTool,
            eCaliTool,
        }
        private const int chlPerUnit = 8;
        private int _unitPerFloor = 4;
        public int FloorChlCount
        {
            get { return _unitPerFloor * chlPerUnit; }
            set { _unitPerFloor = value / chlPerUnit; }
        }

        private OrderTools.eToolType _eTool;
        public OrderTools.eToolType ToolTp
        {
            get { return _eTool; }
            set { _eTool = value; }
        }

        int currSel;
        private AutoLine.PowerCaliList _caliChlInfo;
        public AutoLine.PowerCaliList CaliChlInfoList
        {
            get { return _caliChlInfo; }
            set { _caliChlInfo = value; }
        }

        public OrderTools(OrderTools.eToolType et)
        {
            _eTool = et;
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            InitChlList();
            InitStorageLocat();
            RefreshLanguage();
        }
        /// <summary>  
        /// 刷新界面语言  
        /// </summary> 
        private void RefreshLanguage()
        {
            this.Text = Common.Resource.Resource.OrderTool;
            this.lblToolIP.Text = Common.Resource.Resource.ToolIpAddress;
            this.lblToolXWJNo.Text = Common.Resource.Resource.ToolXWJNo;
            this.lblCliFloorNo.Text = Common.Resource.Resource.floorID;
            this.lblMeterIP.Text = Common.Resource.Resource.MeterIpAddress;
            this.lblMeterXWJNo.Text = Common.Resource.Resource.MeterXWJNo;
            this.lblLocat.Text = Common.Resource.Resource.Location;
            for (int i = 0; i < _unitPerFloor; i++)
            {
                this.dataGridCaliChlList.Columns[i * 2].HeaderCell.Value = Common.Resource.Resource.selectAll;
                this.dataGridCaliChlList.Columns[i * 2 + 1].HeaderCell.Value = Common.Resource.Resource.chlID;
            }
        }

        private void InitChlList()
        {
            _caliChlInfo = new AutoLine.PowerCaliList();
            for (int i = 0; i < chlPerUnit; i++)
            {
                object[] vals = new object[dataGridCaliChlList.ColumnCount];
                for (int j = 0; j < _unitPerFloor; j++)
                {
                    vals[j * 2 + 1] = ((j * chlPerUnit) + i) + 1;
                }
                dataGridCaliChlList.Rows.Add(vals);
                this.dataGridCaliChlList.Rows[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            }
        }
        private void InitStorageLocat()
        {
            cbBoxSelectLocat.Items.Add(Common.Resource.Resource.Left);
            cbBoxSelectLocat.Items.Add(Common.Resource.Resource.Right);
            cbBoxSelectLocat.SelectedIndex = 0;
            currSel = 0;
        }
        private void dataGridCaliChlList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {            
            try
            {
                dataGridCaliChlList.ClearSelection();
                int col = e.ColumnIndex;
                if (col % 2 != 0)
                {
                    return;
                }

                bool bDeSel = !((bool)dataGridCaliChlList[col, 1].EditedFormattedValue);
                for (int i = 0; i < chlPerUnit; i++)
                {
                    this.dataGridCaliChlList.Rows[i].Cells[col].Value = bDeSel;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private bool CheckValid(bool isShow, out AutoLine.PowerCaliInfo _caliChlInfoTemp)
        {
            _caliChlInfoTemp = new AutoLine.PowerCaliInfo();

            try
            {
                string strErrMsg = "";
                bool  bCorect = true;
                System.Net.IPAddress addr;
                if (!System.Net.IPAddress.TryParse(ipAddrCtrlMeter.Text, out addr) || !System.Net.IPAddress.TryParse(ipAddrCtrlTool.Text, out addr))
                {
                    strErrMsg = strErrMsg + Common.Resource.Resource.ipFormatErr + "\r\n";
                    bCorect = false;
                }
                _caliChlInfoTemp.calToolIP = ipAddrCtrlTool.Text;
                _caliChlInfoTemp.meterIP = ipAddrCtrlMeter.Text;

                List<int> lstCalChl = new List<int>();
                for (int j = 0; j < _unitPerFloor; j++)
                {
                    for (int i = 0; i < chlPerUnit; i++)
                    {
                        if ((bool)this.dataGridCaliChlList.Rows[i].Cells[j * 2].EditedFormattedValue)
                        {
                            lstCalChl.Add((j * chlPerUnit) + i + 1);
                        }
                    }
                }
                _caliChlInfoTemp.ChlList = lstCalChl;
                if (lstCalChl.Count < 1)
                {
                    strErrMsg = strErrMsg + Common.Resource.Resource.select0Chl + "\r\n";
                    bCorect = false;
                }

                int nFloor;
                if (!int.TryParse(lmtxtCliFloorNo.Text, out nFloor))
                {
                    bCorect = false;
                }
                _caliChlInfoTemp.floorID = nFloor;
                int nToolXWJNo;
                if (!int.TryParse(lmtxtToolNo.Text, out nToolXWJNo))
                {
                    bCorect = false;
                }
                _caliChlInfoTemp.calToolXWJNo = nToolXWJNo;
                int nMeterXWJNo;
                if (!int.TryParse(lmtxtMeterNo.Text, out nMeterXWJNo))
                {
                    bCorect = false;
                }
                _caliChlInfoTemp.calMeterXWJNo = nMeterXWJNo;

                ShowError(strErrMsg, isShow && !bCorect);
                if (bCorect)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.Message);
            }

            return false;
        }

        private void SetCtrlValue(AutoLine.PowerCaliInfo cali)
        {
            lmtxtMeterNo.Text = cali.calMeterXWJNo.ToString();
            lmtxtToolNo.Text = cali.calToolXWJNo.ToString();
            lmtxtCliFloorNo.Text = cali.floorID.ToString();
            ipAddrCtrlMeter.Text = cali.meterIP;
            ipAddrCtrlTool.Text = cali.calToolIP;
            dataGridCaliChlList.EndEdit();
            for (int j = 0; j < _unitPerFloor; j++)
            {
                for (int i = 0; i < chlPerUnit; i++)
                {
                    this.dataGridCaliChlList.Rows[i].Cells[j * 2].Value = cali.ChlList != null && cali.ChlList.Contains((j * chlPerUnit) + i + 1);
                }
            }
        }

        private void cbBoxSelectLocat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cbBoxSelectLocat.SelectedIndex == currSel)
                {
                    return;
                }
                currSel = cbBoxSelectLocat.SelectedIndex;
                AutoLine.PowerCaliInfo calCurr;
                CheckValid(false,out calCurr);
                if (currSel == 0)//store workOrderInfo
                {
                    _caliChlInfo.PowerCaliRight = calCurr; //store orderMsg from UI
                    SetCtrlValue(_caliChlInfo.PowerCaliLeft);
                }
                else
                {
                    _caliChlInfo.PowerCaliLeft = calCurr;
                    SetCtrlValue(_caliChlInfo.PowerCaliRight);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.Message);
            }
        }

        private void ShowError(string str,bool isShow)
        {
            if (!isShow)
            {
                return;
            }

            MessageBox.Show(str, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        private void btnSaveOrderMsg_Click(object sender, EventArgs e)
        {
            try
            {
                AutoLine.PowerCaliInfo calCurr;
                if (CheckValid(true, out calCurr))
                {
                    if (cbBoxSelectLocat.SelectedIndex == 0)
                    {
                        _caliChlInfo.PowerCaliLeft = calCurr;
                    }
                    else
                    {
                        _caliChlInfo.PowerCaliRight = calCurr;
                    }
                }
                else
                {
                    return;
                }

                if (cbBoxSelectLocat.SelectedIndex == 0)
                {
                    _caliChlInfo.PowerCaliLeft = calCurr;
                    cbBoxSelectLocat.SelectedIndex = 1;
                    if (!CheckValid(true, out _caliChlInfo.PowerCaliRight))
                    {
                        if (MessageBox.Show("部分参数设置错误，是否返回修改？", Common.Resource.Resource.error, MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK)
                        {
                            return;
                        }
                        _caliChlInfo.PowerCaliRight = new AutoLine.PowerCaliInfo();
                    }
                }
                else
                {
                    _caliChlInfo.PowerCaliRight = calCurr;
                    cbBoxSelectLocat.SelectedIndex = 0;
                    if (!CheckValid(true, out _caliChlInfo.PowerCaliLeft))
                    {
                        if (MessageBox.Show("部分参数设置错误，是否返回修改？", Common.Resource.Resource.error, MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK)
                        {
                            return;
                        }
                        _caliChlInfo.PowerCaliLeft = new AutoLine.PowerCaliInfo();
                    }
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        private void btnCancleOrderMsg_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #region 控件定义

        private System.Windows.Forms.Button btnSaveOrderMsg;
        private System.Windows.Forms.Button btnCancleOrderMsg;
        private CommonCtrl.IPAddressCtrl.IPAddressControl ipAddrCtrlTool;
        private System.Windows.Forms.Label lblToolIP;
        private System.Windows.Forms.Label lblMeterIP;
        private CommonCtrl.IPAddressCtrl.IPAddressControl ipAddrCtrlMeter;
        private System.Windows.Forms.Label lblToolXWJNo;
        private CommonCtrl.LimitTextBox lmtxtToolNo;
        private CommonCtrl.LimitTextBox lmtxtMeterNo;
        private System.Windows.Forms.Label lblMeterXWJNo;
        private System.Windows.Forms.Label lblCliFloorNo;
        private CommonCtrl.LimitTextBox lmtxtCliFloorNo;
        private CommonCtrl.DataGridViewNF dataGridCaliChlList;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChl1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNo1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChl2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNo2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChl3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNo3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColCheckChl4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColChlNo4;
        private System.Windows.Forms.ComboBox cbBoxSelectLocat;
        private System.Windows.Forms.Label lblLocat;
        #endregion
    }
}
