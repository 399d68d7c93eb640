/*
 * Shows one grid row per device log code, after a leading select-all row, and keeps the shared
 * SysConfigParam in step with what the user edits. A checked row means the code may alarm.
 * Unchecked codes are held in ListPrtCode, and the audio grade column writes into
 * dicLogGrade_voice, keyed by the numeric code. InitGrid rebuilds the rows and the radio choice
 * from the config, and VisibleChanged re-syncs the checkboxes from ListPrtCode each time the
 * control is shown. The cell and radio handlers write back to the config and raise
 * OnPrtCodeChanged, while the beep picture and the audio path dialog edit IsBeep and dicgradePath
 * on the same config object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Common.Resource;
using Common;

namespace BTS
{
    public partial class ViewAlarmPrtCode : CommonCtrl.RegionControlAboveLeft
    {
        /// <summary>
        /// Only stored here; RefreshOnlyRead must be called for the panel, columns and label to
        /// reflect a new value.
        /// </summary>
        public bool onlyRead
        {
            get { return _onlyRead; }
            set { _onlyRead = value; }
        }
        /// <summary>
        /// Builds the grid and beep image from the default SysConfigParam created at field
        /// initialization; after SysConfig is replaced, RefreshLanguage and RefreshBeebBtn must run
        /// again to show the new values.
        /// </summary>
        public ViewAlarmPrtCode()
        {
            this.InitializeComponent();
            this.RefreshLanguage();
            RefreshBeebBtn();
        }

        #region 公开属性
        private Common.SysConfigParam _sysConfig = new SysConfigParam();
        /// <summary>
        /// Setting this swaps the whole config object that every handler reads and writes; nothing
        /// on screen is refreshed here.
        /// </summary>
        public Common.SysConfigParam SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }
        #endregion

        #region 私有成员
        private bool _onlyRead = false;
        /// <summary>
        /// Code text of the select-all row; as hex it parses to 0, which is the value
        /// CellValueChanged adds to ListPrtCode when that row is unchecked.
        /// </summary>
        private const string strAllSelectPrtCode = "000";
        #endregion

        #region 公开事件
        public event EventHandler OnPrtCodeChanged;
        /// <summary>
        /// Invoked after pbBeep_Click has toggled IsBeep and redrawn the local image.
        /// </summary>
        public System.Action UpdateBeebBtnEvent;
        /// <summary>
        /// True only while the select-all row pushes its value to every other row; the per-row
        /// branch then skips OnPrtCodeChanged, so one bulk change gives one notification.
        /// </summary>
        private bool _bClickAll = false;

        #endregion

        #region 私有事件
        private void ViewAlarmPrtCode_VisibleChanged(object sender, EventArgs e)
        {
            // The sync runs only on becoming visible, so changes made to ListPrtCode while hidden
            // appear at the next display.
            if (!this.Visible)
            {
                return;
            }
            try
            {
                int nRowCount = this.gridViewFilterPrtCode.Rows.Count;
                // Starts at 1 to skip the select-all row, whose checkbox is left as it was. Each
                // code cell holds hex text, e.g. "01A" parses to 26, which is then looked up in
                // ListPrtCode.
                for (int i = 1; i < nRowCount; i++)
                {
                    //设置勾选
                    int nPrtCode = Convert.ToInt32((string)this.gridViewFilterPrtCode.Rows[i].Cells[colPrtCode.Index].Value, 16);
                    if (_sysConfig.ListPrtCode.Contains(nPrtCode))//不包含时，说明可以报警
                    {
                        this.gridViewFilterPrtCode.Rows[i].Cells[colIsSelect.Index].Value = false;
                    }
                    else
                    {
                        this.gridViewFilterPrtCode.Rows[i].Cells[colIsSelect.Index].Value = true;
                    }
                }
            }
            catch (Exception err) { LogFile.LogErr(err.ToString()); }
        }


        private void gridViewFilterPrtCode_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header cells report index -1 and are ignored.
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                bool bChange = false;
                bool bIsSelect = Convert.ToBoolean(this.gridViewFilterPrtCode.Rows[e.RowIndex].Cells[colIsSelect.Index].Value);
                // EditedFormattedValue gives the text as displayed, which is compared with "000"
                // to spot the select-all row.
                string strPrtCode = this.gridViewFilterPrtCode.Rows[e.RowIndex].Cells[colPrtCode.Index].EditedFormattedValue.ToString();
                //是否为全屏蔽
                if (e.ColumnIndex == 0 && strAllSelectPrtCode == strPrtCode)
                {
                    _bClickAll = true;
                    int nRowCount = this.gridViewFilterPrtCode.Rows.Count;
                    // With the list cleared first, checking select-all ends with no blocked code
                    // kept by this branch, and unchecking it ends with the 0 marker added below.
                    _sysConfig.ListPrtCode.Clear();
                    ((ISupportInitialize)this.gridViewFilterPrtCode).BeginInit();
                    for (int i = 1; i < nRowCount; i++)
                    {
                        // Each assignment is a cell value change; with _bClickAll set, any nested
                        // call for that row updates ListPrtCode but raises no notification of its
                        // own.
                        this.gridViewFilterPrtCode.Rows[i].Cells[colIsSelect.Index].Value = bIsSelect;
                    }
                    ((ISupportInitialize)this.gridViewFilterPrtCode).EndInit();
                    bChange = true;
                    //发出类型变化通知
                    if (this.OnPrtCodeChanged != null && bChange == true)
                    {
                        EventArgs args = new EventArgs();
                        // This notification goes out before the 0 marker is added on uncheck.
                        this.OnPrtCodeChanged(this, args);
                    }
                    if (!bIsSelect) _sysConfig.ListPrtCode.Add(0);
                    _bClickAll = false;
                }
                else if (e.ColumnIndex == 0 && e.RowIndex != -1)
                {
                    // Value holds the stored hex string, e.g. "0FF" gives 255.
                    int nPrtCode = Convert.ToInt32((string)this.gridViewFilterPrtCode.Rows[e.RowIndex].Cells[colPrtCode.Index].Value, 16);

                    if (bIsSelect) //选中状态要去掉保护码
                    {
                        // Both branches test membership first, so a code already in the wanted
                        // state is neither duplicated nor reported as a change.
                        if (_sysConfig.ListPrtCode.Contains(nPrtCode))
                        {
                            _sysConfig.ListPrtCode.Remove(nPrtCode);
                            bChange = true;
                        }
                    }
                    else
                    {
                        if (!_sysConfig.ListPrtCode.Contains(nPrtCode))
                        {
                            _sysConfig.ListPrtCode.Add(nPrtCode);
                            bChange = true;
                        }
                    }
                    //发出类型变化通知
                    if (this.OnPrtCodeChanged != null && bChange == true && !_bClickAll)
                    {
                        EventArgs args = new EventArgs();
                        this.OnPrtCodeChanged(this, args);
                    }
                }
                else if (e.ColumnIndex == this.colgrade.Index && e.RowIndex > 0)
                {
                    string value = this.gridViewFilterPrtCode.Rows[e.RowIndex].Cells[colgrade.Index].EditedFormattedValue.ToString();
                    if (string.IsNullOrWhiteSpace(value))
                    {
                        // Blank input is shown as "0", and this call stores nothing.
                        this.gridViewFilterPrtCode.Rows[e.RowIndex].Cells[colgrade.Index].Value = "0";
                        return;
                    }
                    int grade = 0;
                    if (!int.TryParse(value, out grade))
                    {
                        // Non-numeric text stays in the cell, but the stored grade is left
                        // unchanged.
                        MessageBox.Show("等级必须为数字");
                        return;
                    }
                    // Parsed as unsigned hex, e.g. "01A" becomes key 26; an existing entry for
                    // that code is overwritten.
                    uint logcode = Convert.ToUInt32((string)this.gridViewFilterPrtCode.Rows[e.RowIndex].Cells[colPrtCode.Index].Value, 16);

                    _sysConfig.dicLogGrade_voice[logcode] = grade;
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
            }
        }
        private void gridViewFilterPrtCode_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a pending edit as soon as the cell turns dirty, so a checkbox click raises
            // CellValueChanged at once instead of after the cell loses focus.
            if (this.gridViewFilterPrtCode.IsCurrentCellDirty)
            {
                gridViewFilterPrtCode.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        #endregion

        #region 语言转换
        /// <summary>
        /// Rebuilds every grid row, so the checkboxes start empty until the next VisibleChanged
        /// sync.
        /// </summary>
        public void RefreshLanguage()
        {
            InitGrid();
        }
        /// <summary>
        /// 初始化表格列头文字
        /// </summary>
        private void InitGrid()
        {
            this.btnAudioPaths.Text = Resource.AudioPath; ;
            //列标题的定义
            this.colIsSelect.HeaderText = Resource.select;
            this.colPrtCode.HeaderText = Resource.protectCode + "0x";
            this.colDetail.HeaderText = Resource.describe;
            this.colgrade.HeaderText = Resource.AudioLevelSetting;

            this.radioButtonNone.Text = Resource.Nix;
            this.radioButtonLightAndSound.Text = Resource.alarmLightAndSound;
            this.radioButtonLightOnly.Text = Resource.alarmLightOnly;
            this.radioButtonSoundOnly.Text = Resource.alarmSoundOnly;
            this.lblNoAccess.Text = Resource.NoAccess;

            ((ISupportInitialize)this.gridViewFilterPrtCode).BeginInit();
            // Rows are rebuilt from scratch; the select-all row always lands at index 0, which the
            // handlers rely on when they skip row 0.
            this.gridViewFilterPrtCode.Rows.Clear();
            int nIndex;
            //全选
            nIndex = this.gridViewFilterPrtCode.Rows.Add();
            string strName;
            if (this._sysConfig.Language == SysConfigParam.Language_Tpye.CN)
            {
                strName = "全选";
            }
            else if (this._sysConfig.Language == SysConfigParam.Language_Tpye.CNTW)
            {
                strName = "全選";
            }
            else
            {
                strName = "Select All";
            }
            this.gridViewFilterPrtCode.Rows[nIndex].Cells[this.colPrtCode.Index].Value = ViewAlarmPrtCode.strAllSelectPrtCode;
            this.gridViewFilterPrtCode.Rows[nIndex].Cells[this.colDetail.Index].Value = strName;
            // The select-all row gets fire rating 0 and no grade, so its grade cell stays empty.
            this.gridViewFilterPrtCode.Rows[nIndex].Cells[this.colFireRating.Index].Value = 0;
            foreach (var item in Common.DevLog.GetInstance().DicLogs)
            {
                nIndex = this.gridViewFilterPrtCode.Rows.Add();
                // Formats the code as at least three upper-case hex digits, e.g. 26 becomes "01A".
                strName = item.Value.LogCode.ToString("X3");
                this.gridViewFilterPrtCode.Rows[nIndex].Cells[this.colPrtCode.Index].Value = strName;

                if (this._sysConfig.Language == SysConfigParam.Language_Tpye.CN)
                {
                    strName = string.Format("{0}", item.Value.PrtCh);
                }
                else if (this._sysConfig.Language == SysConfigParam.Language_Tpye.CNTW)
                {
                    strName = string.Format("{0}", item.Value.PrtChTW);
                }
                else
                {
                    strName = string.Format("{0}", item.Value.PrtEn);
                }
                this.gridViewFilterPrtCode.Rows[nIndex].Cells[this.colDetail.Index].Value = strName;

                // A code with no stored grade shows "0" without adding an entry to
                // dicLogGrade_voice.
                this.gridViewFilterPrtCode.Rows[nIndex].Cells[this.colgrade.Index].Value = this._sysConfig.dicLogGrade_voice.ContainsKey(item.Value.LogCode) ? this._sysConfig.dicLogGrade_voice[item.Value.LogCode].ToString() : "0";
                this.gridViewFilterPrtCode.Rows[nIndex].Cells[this.colFireRating.Index].Value = item.Value.FireRating;
            }

            ((ISupportInitialize)this.gridViewFilterPrtCode).EndInit();

            int type = this._sysConfig.AlarmType;
            // Setting Checked raises the matching CheckedChanged handler when the state changes,
            // which writes AlarmType back and raises OnPrtCodeChanged; values outside 0 to 3
            // select None.
            switch (type)
            {
                case 0: //none
                    this.radioButtonNone.Checked = true;
                    break;
                case 1:  //声光
                    this.radioButtonLightAndSound.Checked = true;
                    break;
                case 2: //只光
                    this.radioButtonLightOnly.Checked = true;
                    break;
                case 3: //只声音
                    this.radioButtonSoundOnly.Checked = true;
                    break;
                default:
                    this.radioButtonNone.Checked = true;
                    break;
            }
        }
        #endregion
        /// <summary>
        /// 刷新界面
        /// </summary>
        public void RefreshOnlyRead()
        {
            // Disabling the panel also blocks pbBeep and the alarm-type radios, since they sit
            // inside it.
            pnlConsoln.Enabled = !_onlyRead;
            this.colIsSelect.ReadOnly = _onlyRead;
            // Code, description and fire rating stay read-only whatever the access level.
            this.colPrtCode.ReadOnly = true;
            this.colDetail.ReadOnly = true;
            this.colFireRating.ReadOnly = true;
            this.colgrade.ReadOnly = _onlyRead;
            lblNoAccess.Visible = _onlyRead;
            // Visibility of the fire rating column depends only on SystemSet.IsLY3PtProj for the
            // configured start mode.
            this.colFireRating.Visible = SystemSet.IsLY3PtProj(_sysConfig.sysSet.StartModee);
        }
        #region button Event
        /// <summary>
        /// Runs on any change of Checked, including being cleared when a sibling is chosen, because
        /// it does not test Checked.
        /// </summary>
        private void radioButtonNone_CheckedChanged(object sender, EventArgs e)
        {
            _sysConfig.AlarmType = 0;
            //发出类型变化通知
            if (this.OnPrtCodeChanged != null)
            {
                EventArgs args = new EventArgs();
                this.OnPrtCodeChanged(this, args);
            }
        }

        private void radioButtonLightAndSound_CheckedChanged(object sender, EventArgs e)
        {
            // Each radio stores the value that the matching case in InitGrid maps back to this
            // button.
            _sysConfig.AlarmType = 1;
            //发出类型变化通知
            if (this.OnPrtCodeChanged != null)
            {
                EventArgs args = new EventArgs();
                this.OnPrtCodeChanged(this, args);
            }
        }

        private void radioButtonLightOnly_CheckedChanged(object sender, EventArgs e)
        {
            _sysConfig.AlarmType = 2;
            //发出类型变化通知
            if (this.OnPrtCodeChanged != null)
            {
                EventArgs args = new EventArgs();
                this.OnPrtCodeChanged(this, args);
            }
        }

        private void radioButtonSoundOnly_CheckedChanged(object sender, EventArgs e)
        {
            _sysConfig.AlarmType = 3;
            //发出类型变化通知
            if (this.OnPrtCodeChanged != null)
            {
                EventArgs args = new EventArgs();
                this.OnPrtCodeChanged(this, args);
            }
        }

        private void btnAudioPaths_Click(object sender, EventArgs e)
        {
            // The dialog gets the current dicgradePath and IsBeep; only dicgradePath is copied
            // back, and only when the dialog returns OK.
            BTS.PopBubble.AudioPathsWnd wnd = new BTS.PopBubble.AudioPathsWnd();
            wnd.onlyRead = _onlyRead;
            wnd.dicgradePath = this._sysConfig.dicgradePath;
            wnd.IsBeep = this._sysConfig.IsBeep;
            if (wnd.ShowDialog() == DialogResult.OK)
            {
                this._sysConfig.dicgradePath = wnd.dicgradePath;
            }
        }

        private void pbBeep_Click(object sender, EventArgs e)
        {
            // Flips IsBeep before redrawing and notifying, so both see the new value.
            this._sysConfig.IsBeep = !this._sysConfig.IsBeep;
            this.RefreshBeebBtn();
            this.UpdateBeebBtnEvent?.Invoke();
        }

        public void RefreshBeebBtn()
        {
            // The keys match the names set on imageListBeep in InitializeComponent.
            if (this._sysConfig.IsBeep)
                this.pbBeep.Image = this.imageListBeep.Images["Beep"];
            else
                this.pbBeep.Image = this.imageListBeep.Images["UnBeep"];
        }
        #endregion
    }
}
