/*
 * Lists the PC's network adapters through the Keyence ReaderSearcher, searches the chosen adapter
 * for code readers, and copies the scan gun IP and port between the text boxes and _sysConfig.
 * SetConfig builds the searcher and adapter list and fills the combo box; selecting an item hands
 * that adapter to the searcher. The Select button clears the selected grid rows and starts a
 * search, whose callback passes each result to the UI thread, where appendSearchResult adds new
 * readers to the grid. Both event handlers read m_searcher and m_nicList, which exist only after
 * SetConfig has run.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 扫码枪配置
    /// </summary>
    public partial class AutoLineConfigScanCodeGun : AutoLineConfigForm
    {
        #region 字段

        /// <summary>
        /// Created in SetConfig and shared by the adapter selection handler and the search button.
        /// </summary>
        private Keyence.AutoID.SDK.ReaderSearcher m_searcher;   // 条码枪查询对象
        /// <summary>
        /// Kept in the same order as the combo box items, so a combo index is also an index into
        /// this list.
        /// </summary>
        private List<Keyence.AutoID.SDK.NicSearchResult> m_nicList = null;

        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public AutoLineConfigScanCodeGun()
        {
            //初始界面
            InitializeComponent();
            //刷新语言
            RefreshLanguage();
        }

        /// <summary>
        /// 单击OK按钮时调用
        /// </summary>
        public override bool OnApply()
        {
            // No checks are made, so OK is always accepted.
            return true;
        }

        /// <summary>
        /// 得到机台配置参数
        /// </summary>
        public override void GetConfig()
        {
            try
            {
                // IP and port are stored as the raw text typed by the user, without parsing.
                _sysConfig.GunIPaddress = textGunIP.Text;
                _sysConfig.GunProtnumber = textPort.Text;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }

            // Sits after the catch, so it is cleared even when copying the values failed.
            _loading = false;
        }

        /// <summary>
        /// 设置配置参数
        /// </summary>
        public override void SetConfig()
        {
            try
            {               
                m_nicList = new List<Keyence.AutoID.SDK.NicSearchResult>();
                m_searcher = new Keyence.AutoID.SDK.ReaderSearcher(); // 创建读取器检索对象
                // When this returns null, the combo box stays empty and no adapter is given to the
                // searcher.
                m_nicList = m_searcher.ListUpNic();                   // 检索网卡
                if (m_nicList != null)
                {
                    for (int i = 0; i < m_nicList.Count; i++)
                    {
                        this.comBoxSelect.Items.Add(m_nicList[i].NicName + "/" + m_nicList[i].NicIpAddr +"/" + m_nicList[i].NicIpv4Mask ); // 将检索到的网卡输出到 ComboBox 中一览
                    }
                    // Selects the first adapter when at least one was found.
                    if (m_nicList.Count > 0)
                    {
                        // Changing the selection fires comBoxSelect_SelectedValueChanged, which
                        // passes the first adapter to the searcher.
                        this.comBoxSelect.SelectedIndex = 0;//默认获取第一个
                    }
                }
                               
                // These lines run only after the adapter scan, so an exception there leaves the
                // text boxes unfilled.
                textGunIP.Text = _sysConfig.GunIPaddress;
                textPort.Text = _sysConfig.GunProtnumber;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// 根据查询结果添加条码枪IP
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicking while a search is running does nothing.
                if (!m_searcher.IsSearching)                             // 检索未实施
                {
                    this.dataGridGunIP.EndEdit();                       //提交单元格数据
                    // Only rows holding a selected cell are removed; readers still listed in other
                    // rows are skipped by appendSearchResult's duplicate check.
                    foreach (DataGridViewCell cell in this.dataGridGunIP.SelectedCells)      //删除选中行的方式
                    {
                        this.dataGridGunIP.Rows.Remove(this.dataGridGunIP.Rows[cell.RowIndex]);
                    }
                    this.dataGridGunIP.Refresh();                       //查询前首先刷新

                    m_searcher.Start(
                        res =>
                        {
                            // The callback may arrive on a thread other than the UI thread, so
                            // appendSearchResult is queued onto the form's thread and the grid is
                            // only changed there.
                            this.BeginInvoke(new delegateSearchResult(appendSearchResult), res);        // 搜索结果，在 Windows 窗体控件所绑定的基础句柄的线程上异步执行指定委托
                        });
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("btnSelect_Click函数异常:{0}", ex.Message));
            }
        }
        /// <summary>
        /// 搜索到的条码枪添加到Grid中
        /// </summary>
        /// <param name="res"></param>
        private void appendSearchResult(Keyence.AutoID.SDK.ReaderSearchResult res)//搜索结果
        {
            try
            {
                // Results with an empty IP address are dropped.
                if (res.IpAddress == "")
                {
                    return;
                }
                // The key has the form IP/model/name, and the duplicate check compares the whole
                // key.
                string gunIPStr = getKeyFromSearchResult(res);   // 获得扫码枪相关信息
                foreach (DataGridViewRow Row in dataGridGunIP.Rows)   // 数据表扫描
                {
                    // A reader is skipped only when IP, model and name all match an existing row;
                    // the same IP with a different name gets a new row.
                    if (string.Compare(gunIPStr, Row.Cells[this.ScanCodeGunIP.Name].Value.ToString()) == 0) // 判断扫码枪的IP是否重复
                    {
                        return;
                    }
                }

                dataGridGunIP.Rows.Add();
                DataGridViewRow selectrow = this.dataGridGunIP.Rows[dataGridGunIP.RowCount - 1];
                // The number is the row count after the add, so the third row gets 3; rows already
                // in the grid are not renumbered after removals.
                selectrow.Cells[SerialNumber.Name].Value = dataGridGunIP.RowCount;
                selectrow.Cells[ScanCodeGunIP.Name].Value = gunIPStr;   // 添加扫码枪相关信息
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(string.Format("appendSearchResult函数异常:{0}", ex.Message));
            }
        }

        /// <summary>
        /// 获取查询码枪的IP地址、型号和名称信息
        /// </summary>
        /// <param name="res"></param>
        /// <returns></returns>
        private string getKeyFromSearchResult(Keyence.AutoID.SDK.ReaderSearchResult res)
        {
            // IP Address、Model、名称
            return res.IpAddress + "/" + res.ReaderModel + "/" + res.ReaderName;
        }

        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            //返回外部获取的某个指定的键所对应的资源
            this.groupScanInquire.Text = Common.Resource.Resource.scancodequery;//扫码枪查询
            // Runs after InitializeComponent, so these resource strings replace the designer's
            // literal captions.
            this.lblNetworkSegment.Text = Common.Resource.Resource.networkSegments;     //网段
            this.lblGunIP.Text = Common.Resource.Resource.currentNetwork;           //当前网段下的条码枪IP
            this.groupGunSelect.Text = Common.Resource.Resource.scanCodeSelection;       //扫码枪选择
            this.lblIP.Text = Common.Resource.Resource.IPAddress;          //扫码枪IP
            this.toolTip1.SetToolTip(this.lblIP, Common.Resource.Resource.scanCodeIP);  //扫码枪IP
            this.lblPort.Text = Common.Resource.Resource.Port;         //端口号
            this.SerialNumber.HeaderText = Common.Resource.Resource.index;//序号
            this.ScanCodeGunIP.HeaderText = Common.Resource.Resource.scanCodeInformation;          //扫码枪信息
            this.btnSelect.Text = Common.Resource.Resource.select;         //选择
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }
        //comBoxSelect选择项改变事件
        private void comBoxSelect_SelectedValueChanged(object sender, EventArgs e)
        {
            // Relies on combo items and m_nicList sharing one order, which SetConfig sets up.
            m_searcher.SelectedNicSearchResult = m_nicList[this.comBoxSelect.SelectedIndex];
        }

        /// <summary>
        /// 搜索结果回调委托
        /// </summary>
        /// <param name="res"></param>
        private delegate void delegateSearchResult(Keyence.AutoID.SDK.ReaderSearchResult res);
    }
}
