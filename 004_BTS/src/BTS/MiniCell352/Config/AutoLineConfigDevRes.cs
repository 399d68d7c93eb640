/*
 * A settings page that edits three tables (device number to resource number, device and layer to
 * station, and AG/DG process to station) plus the MES abnormal-alarm settings, moving them between
 * its grids and the shared _sysConfig object. SetConfig localizes the texts, chooses which grids
 * and menu items show for the current start mode, locks editing when _enableEdit is off, then
 * fills the controls from _sysConfig. OnApply checks the edited values and stops at the first
 * problem with a message box and false. GetConfig writes the grids and alarm settings back and
 * derives the MES polling intervals from the interval box. GetConfig parses station cells with
 * int.Parse, which throws (caught and logged) unless OnApply's integer checks have passed on the
 * same cells.
 */
using AutoLine;
using Common;
using Common.Resource;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigDevRes : AutoLineConfigForm
    {
    
        /// <summary>
        /// Builds only the controls; the data is loaded later by SetConfig.
        /// </summary>
        public AutoLineConfigDevRes()
            : base()
        {
            InitializeComponent();
        }

        #region AutoLineConfigForm重写公有方法
        /// <summary>
        /// Returns false on the first invalid value after telling the user, or on any exception
        /// after logging it; true means GetConfig can parse every station device and layer cell.
        /// </summary>
        public override bool OnApply()
        {
            try
            {
                // The MES alarm fields are checked only for these start modes, and only when the
                // alarm is switched on; otherwise their text is not checked here.
                if (this._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.AutoLineSimuCellGroup
                    || Common.SystemSet.IsQHAutoProject(this._sysConfigParam.sysSet.StartModee)
                    || Common.SystemSet.IsL52AutoProject(this._sysConfigParam.sysSet.StartModee)
                    || Common.SystemSet.IsC2AutoProject(this._sysConfigParam.sysSet.StartModee))
                {
                    // The order matters: both boxes must be non-blank before int.Parse runs, so an
                    // empty interval gets its own message instead of a format exception.
                    if (ckbAbnormalAlarms.Checked)
                    {
                        if (string.IsNullOrWhiteSpace(txtIntervalTime.Text))
                        {
                            MessageBox.Show(Common.Resource.Resource.ResMESEmpty, Common.Resource.Resource.tipMsg, 
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                        else if (string.IsNullOrWhiteSpace(txtMESCountUpper.Text))
                        {
                            MessageBox.Show(Common.Resource.Resource.ResMESinputboxEmpty, Common.Resource.Resource.tipMsg, 
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }

                        // 11 s is the smallest interval accepted, the same floor SetConfig applies
                        // when loading; text that is not an integer makes int.Parse throw and
                        // lands in the catch, returning false.
                        if (int.Parse(this.txtIntervalTime.Text) < 11)
                        {
                            MessageBox.Show(Common.Resource.Resource.ResMESinTime, Common.Resource.Resource.tipMsg,
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                }


                // Stops one short of Rows.Count, leaving out the last row, the grid's blank entry
                // row when adding rows is allowed; the same bound is used in every loop that reads
                // a grid.
                for(int i=0;i< this.dataGridViewStation.Rows.Count - 1; i++)
				{
					String strdevID = this.dataGridViewStation.Rows[i].Cells[this.colStationDev.Index].EditedFormattedValue.ToString();
					String strLayerID = this.dataGridViewStation.Rows[i].Cells[this.colStationLayer.Index].EditedFormattedValue.ToString();
                    int intTemp = 0;

                    // Rows are checked even when the station grid is hidden, because GetConfig
                    // reads all of them. EditedFormattedValue includes a cell still being edited,
                    // which Value would not yet hold.
                    if(!int.TryParse(strdevID, out intTemp))
					{
						MessageBox.Show("工位配置 设备号不是整数类型", Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return false;
					}

                    if (!int.TryParse(strLayerID, out intTemp))
                    {
                        MessageBox.Show("工位配置 层号不是整数类型", Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }

                // The process grid is only checked while it is visible, which InitShow allows for
                // capacity projects.
                if(this.dataGridViewProcessStation.Visible)
				{
					for(int i=0;i< this.dataGridViewProcessStation.Rows.Count - 1; i++)
					{
						String strProcessID = this.dataGridViewProcessStation.Rows[i].Cells[this.dataGridViewTextBoxColumn1.Index].EditedFormattedValue.ToString();
						String strStationID = this.dataGridViewProcessStation.Rows[i].Cells[this.dataGridViewTextBoxColumn3.Index].EditedFormattedValue.ToString();

                        // Only the exact strings AG and DG pass, so a cell such as "ag" or " AG"
                        // is rejected.
                        if(string.IsNullOrWhiteSpace(strProcessID) || (strProcessID != "AG" && strProcessID != "DG"))
                        {
                            MessageBox.Show(String.Format("工序为空或工序不为{0}或{1}", "AG", "DG"), Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }

                        if (string.IsNullOrWhiteSpace(strStationID))
                        {
                            MessageBox.Show("工位为空", Common.Resource.Resource.tipMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                        }
                    }
				}
            }
            catch (Exception err)
            {
                // Any exception blocks the apply; it is logged but no message is shown.
                LogFile.LogErr(err.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies the grids and alarm settings into _sysConfig; an exception is logged and leaves
        /// every field written before it in place.
        /// </summary>
        public override void GetConfig()
        {
            try
            {
                //更新至_sysConfig
                Dictionary<int, string> DictDevRes = new Dictionary<int, string>();
                string strKey = "";
                string strValue = "";
                // Blank device cells are left out; a non-numeric device number throws in int.Parse
                // and ends the whole method in the catch.
                for (int i = 0; i < this.dataGridViewRes.Rows.Count - 1; i++)
                {
                    strKey = Convert.ToString(this.dataGridViewRes.Rows[i].Cells[0].Value);
                    strValue = Convert.ToString(this.dataGridViewRes.Rows[i].Cells[1].Value);

                    if (!string.IsNullOrWhiteSpace(strKey))
                    {
                        // A duplicate device number keeps the resource of its last row, so the
                        // later sections are still written.
                        DictDevRes[int.Parse(strKey)] = strValue;
                    }
                }
                // The old dictionary is replaced, not merged, so a device removed from the grid
                // disappears from the config.
                _sysConfig.DictDevResource = DictDevRes;

                //工位配置
                strKey = "";
                strValue = "";
                string strdevID = "";
                string strLayerID = "";
                string station = "";
                // The station list is cleared and rebuilt in grid order, so deleted rows are
                // dropped.
                _sysConfig.listStationInfo.Clear();
                for (int i = 0; i < this.dataGridViewStation.Rows.Count - 1; i++)
                {
					strdevID = this.dataGridViewStation.Rows[i].Cells[this.colStationDev.Index].EditedFormattedValue.ToString();
					strLayerID = this.dataGridViewStation.Rows[i].Cells[this.colStationLayer.Index].EditedFormattedValue.ToString();
                    station = this.dataGridViewStation.Rows[i].Cells[this.colStation.Index].EditedFormattedValue.ToString();

                    StationInfo sf = new StationInfo();

                    // No blank check here: an empty device or layer cell throws, which OnApply
                    // rejects beforehand as not an integer.
                    sf.devID = int.Parse(strdevID);
                    sf.layerID = int.Parse(strLayerID);
                    sf.strStation = station;
                    _sysConfig.listStationInfo.Add(sf);
                }

                //告警设置
                _sysConfig.IsAbnormalAlarm = ckbAbnormalAlarms.Checked;
                // The raw texts are saved whether or not the alarm is on, so SetConfig can show
                // them again later.
                _sysConfig.strIntervalTime = txtIntervalTime.Text;
                _sysConfig.strMESCountUpper = txtMESCountUpper.Text;
                // Worked values: an interval of 20 gives 20 s for barcode, step, export and result
                // polling, 30 s for the can-start check and 60 s for starting; 45 gives 45 and 60;
                // 90 gives 90 for all six.
                if (_sysConfig.IsAbnormalAlarm)
                {
                    int seconds = int.Parse(txtIntervalTime.Text);
                    _sysConfig.GetBarcodeTimeInterval = seconds;
                    _sysConfig.GetStepTimeInterval = seconds;
                    _sysConfig.ExportTimeInterval = seconds;
                    _sysConfig.GetResultTimeInterval = seconds;
                    _sysConfig.CheckCanStartInterval = seconds;
                    // The can-start check never runs more often than every 30 s.
                    if (seconds < 30)
                    {
                        _sysConfig.CheckCanStartInterval = 30;
                    }
                    // The starting interval never drops below 60 s.
                    if (seconds < 60)
                    {
                        _sysConfig.StartingTimeInterval = 60;
                    }
                    else
                    {
                        _sysConfig.StartingTimeInterval = seconds;
                    }
                }
                else 
                {
                    // With the alarm off the typed interval is ignored and these fixed defaults
                    // are used.
                    _sysConfig.GetBarcodeTimeInterval = 10;
                    _sysConfig.GetStepTimeInterval = 10;
                    _sysConfig.CheckCanStartInterval = 30;
                    _sysConfig.StartingTimeInterval = 60;
                    _sysConfig.ExportTimeInterval = 10;
                    _sysConfig.GetResultTimeInterval = 10;
                }
                List<string> listAGProcessStation_new = new List<string>();
                List<string> listDGProcessStation_new = new List<string>();
                // The process grid is read even when hidden; SetConfig has filled it from the same
                // lists, so an unchanged hidden grid writes them back unchanged.
                for (int i = 0; i < this.dataGridViewProcessStation.Rows.Count - 1; i++)
                {
                    strKey = Convert.ToString(this.dataGridViewProcessStation.Rows[i].Cells[0].Value);
                    strValue = Convert.ToString(this.dataGridViewProcessStation.Rows[i].Cells[1].Value);

                    if (!string.IsNullOrWhiteSpace(strKey))
                    {
                        // A key containing AG is tested first, so a key holding both AG and DG
                        // goes to the AG list; keys with neither are dropped.
                        if (strKey.Contains("AG"))
                        {
                            listAGProcessStation_new.Add(strValue);
                        }
                        else if (strKey.Contains("DG"))
                        {
                            listDGProcessStation_new.Add(strValue);
                        }
                    }
                }
                // Both lists are rebuilt from the grid, each keeping row order.
                _sysConfig.ListAGProcessStation = listAGProcessStation_new;
                _sysConfig.ListDGProcessStation = listDGProcessStation_new;
            }
            catch (Exception e1)
            {
                // An exception here leaves _sysConfig partly updated.
                LogFile.LogErr(e1.ToString());
            }
        }

        /// <summary>
        /// Order matters: visibility, localisation and edit lock are applied before the data is
        /// loaded; an exception in these first four calls is not caught here.
        /// </summary>
        public override void SetConfig()
        {
            RefreshLanguage();
            InitShow();
            SetCtrlEnable();
            base.InitHideAutomaticLayout(this);

            // _loading stays raised while the grids and boxes are filled; because the catch does
            // not return, it is lowered again after a logged exception.
            _loading = true;
            try
            {
                if(_sysConfig.DictDevResource == null)
				{
                    _sysConfig.DictDevResource = new Dictionary<int, string>();
                }

                //设备-资源
                this.dataGridViewRes.Rows.Clear();
                // Rows follow the dictionary's enumeration order, not sorted by device number.
                foreach (int key in _sysConfig.DictDevResource.Keys)
                {
                    this.dataGridViewRes.Rows.Add(key, _sysConfig.DictDevResource[key]);
                }

                //工位配置
                if(_sysConfig.listStationInfo == null)
				{
                    _sysConfig.listStationInfo = new List<StationInfo>();
				}
                this.dataGridViewStation.Rows.Clear();
                foreach (StationInfo sf in _sysConfig.listStationInfo)
                {
                    // Rows.Add() returns the new row's index, used to fill the three cells by
                    // column index.
                    int i = dataGridViewStation.Rows.Add();
                    dataGridViewStation.Rows[i].Cells[this.colStationDev.Index].Value = sf.devID;
                    dataGridViewStation.Rows[i].Cells[this.colStationLayer.Index].Value = sf.layerID;
                    dataGridViewStation.Rows[i].Cells[this.colStation.Index].Value = sf.strStation;
                }

                //告警设置
                ckbAbnormalAlarms.Checked = _sysConfig.IsAbnormalAlarm;
                // Called directly because setting Checked to its current value does not raise
                // CheckedChanged, so the box states would otherwise be left as they were.
                this.ckbAbnormalAlarm_Check();

                if (string.IsNullOrWhiteSpace(_sysConfig.strIntervalTime))
                {
                    _sysConfig.strIntervalTime = "11";
                }
                // Writes the corrected value back into _sysConfig as well, so "5" is shown and
                // stored as "11"; non-numeric text throws here and skips the rest of the loading.
                if (int.Parse(_sysConfig.strIntervalTime) < 11)
                {
                    _sysConfig.strIntervalTime = "11";
                }

                txtIntervalTime.Text = _sysConfig.strIntervalTime;
                txtMESCountUpper.Text = _sysConfig.strMESCountUpper;
                string prompt = Common.Resource.Resource.ProcessInform;
                toolTipDevRes.SetToolTip(lblIntervalTime, prompt);
                // Pops up the prompt beside the interval label for 2000 ms each time the page
                // loads, on top of the hover tooltip set just before.
                toolTipDevRes.Show(prompt, lblIntervalTime, 2000);



                //工序-工位配置
                if(_sysConfig.ListAGProcessStation == null)
				{
                    _sysConfig.ListAGProcessStation = new List<string>();
                }
                if(_sysConfig.ListDGProcessStation == null)
				{
                    _sysConfig.ListDGProcessStation = new List<string>();
                }
					// All AG rows are added before all DG rows, so their original interleaving is
					// not kept.
					this.dataGridViewProcessStation.Rows.Clear();
					foreach (string strStation in _sysConfig.ListAGProcessStation)
					{
						this.dataGridViewProcessStation.Rows.Add("AG", strStation);
					}

					foreach (string strStation in _sysConfig.ListDGProcessStation)
					{
						this.dataGridViewProcessStation.Rows.Add("DG", strStation);
					}
            }
            catch (Exception e1)
            {
                LogFile.LogErr(e1.ToString());
            }

            // Reached both after normal loading and after a caught exception.
            _loading = false;
        }

        // 清除一些不需要导入的设置（如windows用户配置) 有些类需要重写
        public override void ClearNotAllowedImportConfig()
        {
            // 该项目要求不导入设备资源
            if (Common.SystemSet.IsLY3PtProj(this._sysConfigParam.sysSet.StartModee))
            {
                // Replaced with a new empty dictionary, so the device-resource pairs are not
                // carried in by an import for this project.
                _sysConfig.DictDevResource = new Dictionary<int, string>();
            }
        }
        #endregion

        #region 私有函数
        /// <summary>
        /// Only locks; with _enableEdit true nothing is switched back on here.
        /// </summary>
        private void SetCtrlEnable()
        {
            if (!this._enableEdit)
            {
                this.dataGridViewRes.ReadOnly = true;
                this.dataGridViewProcessStation.ReadOnly = true;

				this.dataGridViewStation.ReadOnly = true;

				this.contextMenuStrip2.Enabled = false;

                // Disables every child of the alarm group, including the checkbox;
                // ckbAbnormalAlarm_Check, run later in SetConfig, sets the two text boxes' Enabled
                // from the checkbox.
                foreach (Control ctrl in this.grpAbnormalAlarm.Controls)
                {
                    ctrl.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Keeps the two alarm boxes in step with the checkbox while the user toggles it.
        /// </summary>
        private void ckbAbnormalAlarms_CheckedChanged(object sender, EventArgs e)
        {
            this.ckbAbnormalAlarm_Check();
        }
        /// <summary>
        /// The interval and count boxes can be edited only while the alarm is switched on.
        /// </summary>
        private void ckbAbnormalAlarm_Check()
        {
            if (ckbAbnormalAlarms.Checked)
            {
                txtIntervalTime.Enabled = true;
                txtMESCountUpper.Enabled = true;
            }
            else
            {
                txtIntervalTime.Enabled = false;
                txtMESCountUpper.Enabled = false;
            }
        }
        /// <summary>
        /// Runs after each edit of a device-resource cell and blanks a device number that is not
        /// all digits, before GetConfig ever parses it.
        /// </summary>
        private void dataGridViewRes_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Only the device column is checked; RowIndex -1 is the header row.
                if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                {
                    string regex = "^[0-9]*$";
                    string input = Convert.ToString(dataGridViewRes.Rows[e.RowIndex].Cells[0].Value);
                    if (string.IsNullOrWhiteSpace(input))
                    {
                        // Whitespace-only input is turned into an empty string. Setting the cell
                        // raises this event again, and the empty value returns here, so it does
                        // not loop.
                        dataGridViewRes.Rows[e.RowIndex].Cells[0].Value = "";
                        return;
                    }

                    Regex rx = new Regex(regex);
                    // ^[0-9]*$ allows digits only, so "12a" and "-1" are rejected; the cell is
                    // cleared after the message.
                    if (!rx.IsMatch(input))
                    {
                        MessageBox.Show(Common.Resource.Resource.inputFormatErr);
                        dataGridViewRes.Rows[e.RowIndex].Cells[0].Value = "";
                    }
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(String.Format(Resource1.ChangDevError, err.Message));
            }

        }
        /// <summary>
        /// The same menu is attached to all three grids; sender and args are passed on to
        /// DeleteDataGridViewRow unchanged.
        /// </summary>
        private void ToolStripMenuItemDel_Click(object sender, EventArgs e)
        {
            DeleteDataGridViewRow(sender, e);
        }
        /// <summary>
        /// Rebuilds the clicked grid as 30 rows numbered from the first row's resource number; it
        /// acts only when the current row is the first row and has a resource number.
        /// </summary>
        private void ToolStripMenuItemAutoAddRes_Click(object sender, EventArgs e)
        {
            DataGridView dgv = GetMenuDataGridView(sender);
            if (dgv == null)
            {
                return;
            }

            try
            {
                DataGridViewRow tempRow = dgv.CurrentRow;
                // Nothing happens when no row is current or the current row is not row 0.
                if (tempRow == null)
                {
                    return;
                }
                string lastRowResNo = tempRow.Cells[1].Value.ToString();   //资源编号
                if (string.IsNullOrWhiteSpace(lastRowResNo))
                {
                    return;
                }

                if (tempRow.Index != 0)
                {
                    return;
                }

                // The last two characters must be digits; a resource number shorter than two
                // characters makes Substring throw, and the catch reports it.
                string strTemp = lastRowResNo.Substring(0, lastRowResNo.Length - 2);
                int i = 0;
                if (!int.TryParse(lastRowResNo.Substring(lastRowResNo.Length - 2), out i))
                {
                    MessageBox.Show(String.Format(Common.Resource.Resource.ResNumExceptionNoNum), Common.Resource.Resource.error,
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                string newResNo = "";
                dgv.Rows.Clear();
                // i only grows on odd j, after its value is used, so each number appears twice:
                // from "ABC01" the rows are 1 ABC01, 2 ABC01, 3 ABC02, 4 ABC02, and on to 30
                // ABC15.
                for (int j = 0; j < 30; j++)
                {
                    newResNo = string.Format("{0}{1:D2}", strTemp, (j % 2 == 0) ? (i) : i++);
                    dgv.Rows.Add(j + 1, newResNo);
                }
            }
            catch (Exception err)
            {
                // Failures are both logged and shown to the user.
                string esg = string.Format(Resource1.ResNumException, err.Message);
                LogFile.LogErr(esg);
                MessageBox.Show(esg, Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Overwrites the designer texts of the alarm labels, the device-resource headers and the
        /// menu items with resource strings.
        /// </summary>
        private void RefreshLanguage()
        {
            this.lblMESCountUpperUnit.Text = Common.Resource.Resource.Times;
            this.ckbAbnormalAlarms.Text = Common.Resource.Resource.MESAlarmEnabled;
            this.lblIntervalTime.Text = Common.Resource.Resource.CallMESInterval;
            this.lblMESCountUpper.Text = Common.Resource.Resource.CallMESLimit;

   
            this.DeviceID.HeaderText = Common.Resource.Resource.devID;
            this.ResNo.HeaderText = Common.Resource.Resource.ResourceNum;
            this.ToolStripMenuItemAutoAddRes.Text = Common.Resource.Resource.AutoAdd;
            this.ToolStripMenuItemDel.Text = Common.Resource.Resource.delete;
        }

        /// <summary>
        /// Sets visibility only one way for each control, on top of the designer defaults (station
        /// grid shown, process grid hidden).
        /// </summary>
        private void InitShow()
        {
            if (Common.SystemSet.IsQHAutoProject(this._sysConfigParam.sysSet.StartModee))
            {
                this.ToolStripMenuItemAutoAddRes.Visible = false;
            }

			// The station grid is only used by QH auto projects.
			if(!Common.SystemSet.IsQHAutoProject(this._sysConfigParam.sysSet.StartModee))
			{
                this.dataGridViewStation.Visible = false;
            }
       
			if(this._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QHDispatch ||
                this._sysConfigParam.sysSet.StartModee == SystemSet.StartMode.QHDispatchFlexible)
			{
                this.ToolStripMenuItemAutoAddRes.Visible = false;   //设备资源编号单个添加
            }
            

            // Only capacity projects see the process grid, which also makes OnApply validate it.
            if (Common.SystemSet.IsQHAutoProject_Cap(this._sysConfigParam.sysSet.StartModee))
            {
                //容量项目-工序配置
                this.dataGridViewProcessStation.Visible = true;
            }
        }

        /// <summary>
        /// Same digits-only check as for the resource grid, applied to the station grid's device
        /// column.
        /// </summary>
        private void dataGridViewStation_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                {
                    string regex = "^[0-9]*$";
                    string input = Convert.ToString(dataGridViewStation.Rows[e.RowIndex].Cells[0].Value);

                    if (string.IsNullOrWhiteSpace(input))
                    {
                        dataGridViewStation.Rows[e.RowIndex].Cells[0].Value = "";
                        return;
                    }

                    Regex rx = new Regex(regex);
                    if (!rx.IsMatch(input))
                    {
                        MessageBox.Show(Common.Resource.Resource.inputFormatErr);
                        dataGridViewStation.Rows[e.RowIndex].Cells[0].Value = "";
                    }
                }
            }
            catch (Exception err)
            {
                // Only the message is logged, without the stack trace.
                LogFile.LogErr(String.Format("更改设备对应工位时出错：{0}", err.Message));
            }
        }
        #endregion

    }
}
