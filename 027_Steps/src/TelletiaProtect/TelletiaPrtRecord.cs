/*
 * Shows and edits the record conditions for a main channel (time, voltage and current intervals)
 * and an auxiliary channel (time, voltage and temperature intervals) on a borderless form.
 * SetRecord fills the text boxes from a TelletiaPrtWholeRecord through TelletiaPrtData, and
 * GetRecord writes them back as base-unit strings. Init and the checkbox handler share the
 * _enableEdit flag. Init(false) locks every input, and from then on the handler no longer changes
 * the auxiliary boxes. The checkbox marks the auxiliary channel as following the main one, and
 * while it is ticked the auxiliary time and voltage boxes are disabled and ignored on save.
 */
using System;
using System.Windows.Forms;
using Common;
using Common.Resource;
using DevComponents.DotNetBar;
using static Common.Unit;

namespace Steps.TelletiaProtect
{
    public partial class TelletiaPrtRecord : Form
    {
        #region 变量定义

        /// <summary>
        /// Starts true, so the checkbox handler can toggle the auxiliary boxes even before Init is
        /// called.
        /// </summary>
        private bool _enableEdit = true;

        #endregion

        #region 窗体控件
        public TelletiaPrtRecord()
        {
            InitializeComponent();

            // Must follow InitializeComponent, since it writes into the labels and tooltip that
            // this call creates.
            RefreshLanguage();
        }

        /// <summary>
        /// 刷新语言
        /// </summary>
        private void RefreshLanguage()
        {
            lblRecord.Text = Resource.record;

            #region 主通道记录参数
            lblRecordMain.Text = Resource.mainChl;

            // Each label is a resource string followed by whatever TestSimuIni.GetMap returns for
            // its index pair; main-channel labels use group 1 and auxiliary labels use group 2.
            lblRecordMainTime.Text = Resource.timeInterval + TestSimuIni.GetMap(1, 25);
            lblRecordMainVolt.Text = Resource.voltInterval + TestSimuIni.GetMap(1, 27);
            lblRecordMainCurr.Text = Resource.currInterval + TestSimuIni.GetMap(1, 26);
            #endregion

            #region 辅助通道记录参数
            checkBoxRecordAux.Text = Resource.auxChlSameAsMain;

            lblRecordAuxTime.Text = Resource.timeInterval + TestSimuIni.GetMap(2, 15);
            lblRecordAuxVolt.Text = Resource.voltInterval + TestSimuIni.GetMap(2, 17);
            lblRecordAuxTemp.Text = Resource.tempInterval + TestSimuIni.GetMap(2, 18);

            #endregion

            #region 初始化提示消息

            #region 记录参数
            // RemoveAll drops any earlier tooltip text, so only the strings set below remain.
            toolTip1.RemoveAll();

            toolTip1.SetToolTip(this.lblRecord, Resource.record);

            #region 主通道记录参数
            toolTip1.SetToolTip(this.lblRecordMain, Resource.mainChl);
            toolTip1.SetToolTip(this.lblRecordMainTime, Resource.RecordMainTimeTip);
            toolTip1.SetToolTip(this.lblRecordMainVolt, Resource.RecordMainVoltTip);
            toolTip1.SetToolTip(this.lblRecordMainCurr, Resource.RecordMainCurrTip);
            #endregion

            #region 辅助通道记录参数
            toolTip1.SetToolTip(this.checkBoxRecordAux, Resource.auxChlSameAsMain);
            toolTip1.SetToolTip(this.lblRecordAuxTime, Resource.RecordAuxTimeTip);
            toolTip1.SetToolTip(this.lblRecordAuxVolt, Resource.RecordAuxVoltTip);
            toolTip1.SetToolTip(this.lblRecordAuxTemp, Resource.RecordAuxTempTip);
            #endregion

            #endregion

            #endregion
        }

        /// <summary>
        /// 使能设置
        /// </summary>
        public void Init(bool bEnableEdit)
        {
            // Init only ever disables; passing true stores the flag but does not re-enable
            // controls that an earlier false call disabled.
            _enableEdit = bEnableEdit;

            //记录参数设置
            if (!_enableEdit)
            {
                #region 主通道记录参数设置
                txtRecordMainTime.Enabled = false;
                txtRecordMainVolt.Enabled = false;
                txtRecordMainCurr.Enabled = false;
                #endregion 主通道记录参数设置

                #region 辅助通道记录参数设置

                checkBoxRecordAux.Enabled = false;
                txtRecordAuxTime.Enabled = false;
                txtRecordAuxVolt.Enabled = false;
                txtRecordAuxTemp.Enabled = false;
                #endregion 辅助通道记录参数设置
            }
        }

        /// <summary>
        /// 设置记录条件数据
        /// </summary>
        public void SetRecord(TelletiaPrtWholeRecord record, int nCurrRange)
        {
            // nCurrRange is passed to every SetText call, including time, voltage and temperature,
            // not only current.
            TelletiaPrtData.SetText(record.recordTime, this.txtRecordMainTime, UnitIndex.TIME, nCurrRange);
            TelletiaPrtData.SetText(record.recordVolt, this.txtRecordMainVolt, UnitIndex.VOLT, nCurrRange);
            TelletiaPrtData.SetText(record.recordCurr, this.txtRecordMainCurr, UnitIndex.CURR, nCurrRange);

            TelletiaPrtData.SetText(record.auxRecordTime, this.txtRecordAuxTime, UnitIndex.TIME, nCurrRange);
            TelletiaPrtData.SetText(record.auxRecordVolt, this.txtRecordAuxVolt, UnitIndex.VOLT, nCurrRange);
            TelletiaPrtData.SetText(record.auxRecordTemp, this.txtRecordAuxTemp, UnitIndex.TEMP, nCurrRange);

            // Only the exact string "1" ticks the box; null, empty or any other value clears it. A
            // change to Checked raises CheckedChanged, which, while editing is enabled, sets the
            // auxiliary time and voltage boxes to match.
            if (record.asMainChl == "1")
            {
                checkBoxRecordAux.Checked = true;
            }
            else
            {
                checkBoxRecordAux.Checked = false;
            }
        }

        /// <summary>
        /// 获取记录条件数据
        /// </summary>
        public void GetRecord(TelletiaPrtWholeRecord record)
        {
            // A blank or whitespace box leaves its record field untouched, so the record keeps
            // whatever value it held before the call.
            if (!string.IsNullOrWhiteSpace(txtRecordMainTime.Text))
            {
                record.recordTime = TelletiaPrtData.ToBaseValueStr(this.txtRecordMainTime, UnitIndex.TIME);
            }
            if (!string.IsNullOrWhiteSpace(txtRecordMainVolt.Text))
            {
                record.recordVolt = TelletiaPrtData.ToBaseValueStr(this.txtRecordMainVolt, UnitIndex.VOLT);
            }
            if (!string.IsNullOrWhiteSpace(txtRecordMainCurr.Text))
            {
                record.recordCurr = TelletiaPrtData.ToBaseValueStr(this.txtRecordMainCurr, UnitIndex.CURR);
            }

            // When ticked, the auxiliary time and voltage boxes are not read, and those record
            // fields keep their previous values.
            if (checkBoxRecordAux.Checked)      //不选中为辅助通道记录间隔选项
            {
                record.asMainChl = "1";
            }
            else
            {
                record.asMainChl = string.Empty;

                if (!string.IsNullOrWhiteSpace(txtRecordAuxTime.Text))
                {
                    record.auxRecordTime = TelletiaPrtData.ToBaseValueStr(this.txtRecordAuxTime, UnitIndex.TIME);
                }
                if (!string.IsNullOrWhiteSpace(txtRecordAuxVolt.Text))
                {
                    record.auxRecordVolt = TelletiaPrtData.ToBaseValueStr(this.txtRecordAuxVolt, UnitIndex.VOLT);
                }
            }
            // Temperature is read outside the checkbox branch, so it is saved whether or not the
            // auxiliary channel follows the main one.
            if (!string.IsNullOrWhiteSpace(txtRecordAuxTemp.Text))
            {
                record.auxRecordTemp = TelletiaPrtData.ToBaseValueStr(this.txtRecordAuxTemp, UnitIndex.TEMP);
            }
        }
        #endregion

        #region 响应函数
        /// <summary>
        /// 是否与主通道相同
        /// </summary>
        private void checkBoxRecordAux_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (_enableEdit)
                {
                    // The auxiliary time and voltage boxes are enabled exactly when the box is
                    // unticked; the temperature box is never changed here.
                    if (!checkBoxRecordAux.Checked)
                    {
                        txtRecordAuxTime.Enabled = true;
                    }
                    else
                    {
                        txtRecordAuxTime.Enabled = false;
                    }

                    //使能输出
                    if ((!checkBoxRecordAux.Checked))
                    {
                        txtRecordAuxVolt.Enabled = true;
                    }
                    else
                    {
                        txtRecordAuxVolt.Enabled = false;
                    }
                }

            }
            catch (Exception)
            { }
        }

        #endregion
    }
}
