/*
 * Edits the FTS location mapping and interface settings held in _sysConfig. SetConfig fills the
 * grid and the text boxes from _sysConfig, the user edits them, OnApply checks the entries, and
 * GetConfig writes them back. Each grid row is one fixture side, with five columns: fixture
 * number, side A or B, row, column and layer. GetConfig folds these rows into a dictionary keyed
 * by fixture number with a left and a right slot, and SetConfig unfolds it again. The button
 * handlers open sub-dialogs and assign their result back into _sysConfig only on OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AutoLine;
using Common;
using Common.Resource;

namespace BTS.MiniCell352.Config 
{
    public partial class AutoLineConfigFTSLocatCfg : AutoLineConfigForm
    {
        /// <summary>
        /// Builds the controls only; the values arrive later through SetConfig.
        /// </summary>
        public AutoLineConfigFTSLocatCfg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks every filled grid row and the numeric text boxes, and changes nothing in
        /// _sysConfig. At the first failure it shows a message and returns false. Rows are checked
        /// top to bottom, and within a row in the order row, column, layer, fixture, side.
        /// </summary>
        public override bool OnApply() 
        {
            // Stops one short of Rows.Count, which leaves out the trailing new-entry row that the
            // delete handlers also skip.
            for (int i = 0; i < dGMapLocatTFS.Rows.Count-1; i++)
            {
                string[] str = new string[5];
                for (int j = 0; j < 5; j++)
                {
                    // Any empty cell except the side cell aborts at once. An empty side cell is
                    // caught further down, because it is neither A nor B.
                    if (dGMapLocatTFS.Rows[i].Cells[j].Value == null && j != 1)
                    {
                        MessageBox.Show(string.Format(Resource2.FTSCfgMessage1, i + 1, 3));
                        return false;
                    }

                    str[j] = Convert.ToString(dGMapLocatTFS.Rows[i].Cells[j].Value);
                }

                // Row, column, layer and fixture must each parse as an int other than zero;
                // negative values pass. For example, 5, B, 2, 3, 1 passes, while a layer of 0 or x
                // reports column 5 of that row, with rows counted from 1.
                int num = 0;
                if(!int.TryParse(str[2],out num) || num == 0)
                {
                    MessageBox.Show(string.Format(Resource2.FTSCfgMessage1, i + 1, 3));
                    return false;
                }
                if (!int.TryParse(str[3], out num) || num == 0)
                {
                    MessageBox.Show(string.Format(Resource2.FTSCfgMessage1, i + 1, 4));
                    return false;
                }
                if (!int.TryParse(str[4], out num) || num == 0)
                {
                    MessageBox.Show(string.Format(Resource2.FTSCfgMessage1, i + 1, 5));
                    return false;
                }
                if (!int.TryParse(str[0], out num) || num == 0)
                {
                    MessageBox.Show(string.Format(Resource2.FTSCfgMessage1, i + 1, 1));
                    return false;
                }
                // The side must be exactly A or B, the two values the combo column is bound to in
                // the Load handler.
                if (str[1] != "A" && str[1] != "B")
                {
                    MessageBox.Show(string.Format(Resource2.FTSCfgMessage1, i + 1, 2));
                    return false;
                }
            }


            int iNum = 0;
            if (!int.TryParse(txtTimeOut.Text, out iNum)) 
            {
                MessageBox.Show(Resource.FTSCfgMessage3);
                return false;
            }

            // The reconciliation period must parse even when its heartbeat is unchecked; zero is
            // rejected only when the box is checked, just below.
            if (!int.TryParse(txtHeartBeatTime.Text, out iNum))
            {
                MessageBox.Show(Resource.FTSHeartBeatTimeError);
                return false;
            }

            if (chkUseFTSHeartBeat.Checked)
            {
                if (!int.TryParse(txtHeartBeatTime.Text, out iNum) || iNum == 0)
                {
                    MessageBox.Show(Resource.FTSHeartBeatTimeNoZero);
                    return false;
                }
            }

            // The location-status period is checked only while its heartbeat is enabled. The
            // no-error cycle box is not checked here; GetConfig falls back to 60 for it.
            if (chkUseFTSHeartBeatLocStatus.Checked)
            {
                if (!int.TryParse(txtHeartBeatTimeLocStatus.Text, out iNum) || iNum == 0)
                {
                    MessageBox.Show(Resource.FTSHeartBeatTimeNoZero);
                    return false;
                }
            }

            // Utilization must parse whether or not the feature is enabled. Its upper bound is
            // applied later in GetConfig, not checked here.
            if (!int.TryParse(txtUtilization.Text, out iNum))
            {
                MessageBox.Show(Resource.UtilizationFormatError);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copies the grid and the controls into _sysConfig without rejecting anything. Values that
        /// do not parse become defaults, and one notice is shown afterwards if any grid value had
        /// to be replaced or dropped. An exception is logged and swallowed, so fields assigned
        /// before it keep their new values.
        /// </summary>
        public override void GetConfig()
        {
            try
            {
                Dictionary<int, FTSLocationList> dict = new Dictionary<int, FTSLocationList>();

                FTSLocationInfo loc = null;
                bool bNotice = false;
                for (int i = 0; i < dGMapLocatTFS.Rows.Count - 1; i++)
                {
                    string[] str = new string[5];
                    loc = new FTSLocationInfo();
                    for (int j = 0; j < 5; j++)
                    {
                        // Empty cells other than side and row are written back into the grid as
                        // "0", so the user sees the filled value. An empty row cell stays empty
                        // and is stored as an empty string.
                        if (dGMapLocatTFS.Rows[i].Cells[j].Value == null && j != 1 && j!=2)
                        {
                            dGMapLocatTFS.Rows[i].Cells[j].Value = "0";
                        }

                        str[j] = Convert.ToString(dGMapLocatTFS.Rows[i].Cells[j].Value);
                    }

                    // The row number is kept as text, unlike column and layer.
                    loc.row = str[2];

                    int num = 0;
                    // Column and layer fall back to 0 when they are not numeric, and this raises
                    // the notice.
                    if (int.TryParse(str[3], out num))
                    {
                        loc.column = num;
                    }
                    else
                    {
                        bNotice = true;
                        loc.column = 0;
                    }

                    if (int.TryParse(str[4], out num))
                    {
                        loc.layer = num;
                    }
                    else
                    {
                        bNotice = true;
                        loc.layer = 0;
                    }

                    bool bRight = false;
                    // Only B selects the right slot; A, an empty cell or any other text goes to
                    // the left slot.
                    if (str[1] == "B")
                    {
                        bRight = true;
                    }

                    num = 0;
                    // Rows with the same fixture number merge into one entry, and a later row for
                    // the same side overwrites the earlier one. A row whose fixture number does
                    // not parse is dropped entirely and raises the notice.
                    if (int.TryParse(str[0], out num))
                    {
                        if (!dict.ContainsKey(num))
                        {
                            dict[num] = new FTSLocationList();
                        }

                        if (bRight)
                        {
                            dict[num].locRight = loc;
                        }
                        else
                        {
                            dict[num].locLeft = loc;
                        }
                    }
                    else
                    {
                        bNotice = true;
                    }
                }

                if (bNotice)
                {
                    MessageBox.Show(Resource.FTSCfgMessage4);
                }

                // 按照键值从小到大进行排序
                var sortedDict = from entry in dict orderby entry.Key ascending select entry;
                // Rebuilds the dictionary from the entries in ascending fixture order, then
                // replaces the stored dictionary.
                var rcms_dict = sortedDict.ToDictionary(o => o.Key, p => p.Value);
                _sysConfig.DictFTSFixLocatList = rcms_dict;

                //接口相关数据
                _sysConfig.FTSServerIp = txtFTSServerIp.Text;
                _sysConfig.FTSHouseCode = txtHouseCode.Text;
                _sysConfig.FTSSystemCode = txtSysCode.Text;
                _sysConfig.FTSAppName = txtFTSAppName.Text;
                _sysConfig.FTSMainVersionName = txtMainVersion.Text;

                int iNum = 0;
                // Values that do not parse get defaults: 50000 for the timeout and 60 for each of
                // the three periods. Values that do parse, including 0 or negative ones, are
                // stored unchanged.
                if (!int.TryParse(txtTimeOut.Text, out iNum))
                {
                    iNum = 50000;
                }
                _sysConfig.FTSTimeOut = iNum;

                if (!int.TryParse(txtHeartBeatTime.Text, out iNum))
                {
                    iNum = 60;
                }
                _sysConfig.FTSHeartBeatTime = iNum;

                if (!int.TryParse(txtHeartBeatTimeLocStatus.Text, out iNum))
                {
                    iNum = 60;
                }
                _sysConfig.FTSHeartBeatTimeLocStatus = iNum;

                if (!int.TryParse(txtLocNoErrCycle.Text, out iNum))
                {
                    iNum = 60;
                }
                _sysConfig.FTSLocNoErrCycle = iNum;

                // Utilization defaults to 100 when it is not numeric and is capped at 100. So 150
                // becomes 100, while a low or negative value is kept.
                int LocationUtilization = 0;
                if (!int.TryParse(txtUtilization.Text, out LocationUtilization))
                {
                    LocationUtilization = 100;
                }
                if(LocationUtilization > 100) { LocationUtilization = 100; }
                _sysConfig.LocationUtilization = LocationUtilization;

                // The operation box is hidden by SetCtrlEnable, but its text is still saved.
                _sysConfig.FTSOperation = txtOperation.Text;
                _sysConfig.FTSUser = txtUser.Text;


                _sysConfig.UseFTSHeartBeat = chkUseFTSHeartBeat.Checked;
                _sysConfig.UseFTSHeartBeatLocStatus = chkUseFTSHeartBeatLocStatus.Checked;
                _sysConfig.UseLocationUtilization = chkUseLocationUtilization.Checked;
            }
            catch(Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Loads _sysConfig into the controls, the reverse of GetConfig. _loading stays true for
        /// the whole fill and is reset after the catch, so it is cleared even when an exception is
        /// logged.
        /// </summary>
        public override void SetConfig()
        {
            _loading = true;
            try
            {
                // Labels are localized and the layout and read-only state are applied before any
                // values are filled in.
                RefreshLanguage();
                SetCtrlEnable();

                // A null location dictionary is replaced by an empty one inside _sysConfig itself,
                // so the loop below can enumerate it.
                if (_sysConfig.DictFTSFixLocatList == null)
                {
                    _sysConfig.DictFTSFixLocatList = new Dictionary<int, FTSLocationList>();
                }

                // Each fixture entry expands into up to two rows, A for the left slot and B for
                // the right. A slot whose row is empty or "0" is not shown, so an entry saved with
                // an empty row cell is absent on the next load.
                dGMapLocatTFS.Rows.Clear();
                foreach (int iNum in _sysConfig.DictFTSFixLocatList.Keys)
                {
                    FTSLocationList loc = _sysConfig.DictFTSFixLocatList[iNum];
                    if (loc != null)
                    {
                        if (loc.locLeft != null && loc.locLeft.row != "" && loc.locLeft.row != "0")
                        {
                            dGMapLocatTFS.Rows.Add(iNum, "A", loc.locLeft.row, loc.locLeft.column, loc.locLeft.layer);
                        }

                        if (loc.locRight != null && loc.locRight.row != "" && loc.locRight.row != "0")
                        {
                            dGMapLocatTFS.Rows.Add(iNum, "B", loc.locRight.row, loc.locRight.column, loc.locRight.layer);
                        }
                    }
                }

                txtFTSServerIp.Text = _sysConfig.FTSServerIp;
                txtSysCode.Text = _sysConfig.FTSSystemCode;
                txtHouseCode.Text = _sysConfig.FTSHouseCode;
                txtMainVersion.Text = _sysConfig.FTSMainVersionName;
                txtTimeOut.Text = _sysConfig.FTSTimeOut.ToString();
                txtFTSAppName.Text = _sysConfig.FTSAppName;
                // A missing service-name dictionary is filled from the FTSReqInfo default list, as
                // btnSetSerName_Click also does.
                if (_sysConfig.DictServiceName == null)
                {
                    _sysConfig.DictServiceName = FTSReqInfo.GetInstance().m_dDefaultSerNameList;
                }
                txtOperation.Text = _sysConfig.FTSOperation;
                txtUser.Text = _sysConfig.FTSUser;
                txtHeartBeatTime.Text = _sysConfig.FTSHeartBeatTime.ToString();
                txtHeartBeatTimeLocStatus.Text = _sysConfig.FTSHeartBeatTimeLocStatus.ToString();
                txtLocNoErrCycle.Text = _sysConfig.FTSLocNoErrCycle.ToString();

                chkUseFTSHeartBeat.Checked = _sysConfig.UseFTSHeartBeat;
                chkUseFTSHeartBeatLocStatus.Checked = _sysConfig.UseFTSHeartBeatLocStatus;
                // Enabled is set directly because assigning Checked its current value raises no
                // CheckedChanged, so the handlers would not update the boxes.
                txtHeartBeatTime.Enabled = _sysConfig.UseFTSHeartBeat;
                txtHeartBeatTimeLocStatus.Enabled = _sysConfig.UseFTSHeartBeatLocStatus;

                chkUseLocationUtilization.Checked = _sysConfig.UseLocationUtilization;
                txtUtilization.Enabled = _sysConfig.UseLocationUtilization;
                txtUtilization.Text = _sysConfig.LocationUtilization.ToString();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
            _loading = false;
        }

        /// <summary>
        /// Rearranges the parameter area and applies the read-only state taken from _enableEdit.
        /// </summary>
        private void SetCtrlEnable()
        {
            //主页参数设置通过工序参数控件完成
            this.lblSetNcCode.Location = this.lblProcToOperaList.Location;
            this.btnSetNcCode.Location = this.btnProcToOperaList.Location;

            // These moves must run in this order. The NcCode pair first takes the old place of the
            // process-operation pair, and then that pair moves into the place of the hidden MES
            // parameter pair.
            this.lblProcToOperaList.Location = this.lblSetMesParam.Location;
            this.btnProcToOperaList.Location = this.btnSetMesParam.Location;

            // The MES parameter, operation and resource controls are hidden rather than removed;
            // the operation text still passes through GetConfig and SetConfig.
            lblSetMesParam.Visible = false;
            btnSetMesParam.Visible = false;

            lblOperation.Visible = false;
            txtOperation.Visible = false;

            lblResource.Visible = false;
            txtResource.Visible = false;

            contextMenuStrip1.Enabled = true;

            // Read-only mode disables every control inside the FTS and heartbeat group boxes,
            // makes the grid read-only and disables the grid's context menu. The utilization group
            // box is not touched here.
            if (!_enableEdit)
            {
                dGMapLocatTFS.ReadOnly = true;
                foreach (Control ctrl in gBoxFTSConfig.Controls)
                {
                    ctrl.Enabled = false;
                }

                foreach (Control ctrl in grpBoxHeartBeat.Controls)
                {
                    ctrl.Enabled = false;
                }

                contextMenuStrip1.Enabled = false;
            }

            // The process-operation button is enabled in every case, and _enableEdit is passed on
            // to its dialog.
            btnProcToOperaList.Enabled = true;
        }

        /// <summary>
        /// Copies each stored service name into the dialog's dictionary, first filling the stored
        /// dictionary with defaults if it is null. On OK the dialog's dictionary replaces the
        /// stored one.
        /// </summary>
        private void btnSetSerName_Click(object sender, EventArgs e)
        {
            FTSServiceName frm = new FTSServiceName();
            if (_sysConfig.DictServiceName == null)
            {
                _sysConfig.DictServiceName = FTSReqInfo.GetInstance().m_dDefaultSerNameList;
            }

            foreach (int iNum in _sysConfig.DictServiceName.Keys)
            {
                frm.dictNum2SerName[iNum] = _sysConfig.DictServiceName[iNum];
            }

            frm.StartPosition = FormStartPosition.CenterParent;
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _sysConfig.DictServiceName = frm.dictNum2SerName;
            }
        }

        /// <summary>
        /// Lets through only backspace (8), digits and the dot (46); every other typed key is
        /// swallowed by setting Handled.
        /// </summary>
        private void txtTimeOut_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)8 || Char.IsDigit(e.KeyChar) || e.KeyChar == (char)46)
            {
                //can input backspace and number 
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Replaces the designer's fixed texts with localized strings from Resource. The five grid
        /// headers follow the column order that the other methods index by number.
        /// </summary>
        private void RefreshLanguage()
        {
            this.gBoxFTSConfig.Text = Resource.FTSCfgResource1;
            this.lblFTSTimeOut.Text = Resource.TimeOut + "(ms):";
            this.lblResource.Text = Resource.ResourceNum;
            this.lblUser.Text = Resource.FTSCfgResource2;
            this.lblOperation.Text = Resource.numberofexportthreads;
            this.btnSetSerName.Text = Resource.set;
            this.lblSerNameList.Text = Resource.FTSCfgResource4;
            this.lblHouseCode.Text = Resource.FTSCfgResource5;
            this.lblSysCode.Text = Resource.FTSCfgResource6;
            this.lblMainVersion.Text = Resource.mainVersionNum;
            this.lblFTSAppName.Text = Resource.applicationName;
            this.lblFTSServerIp.Text = Resource.FTSCfgResource9;

            this.dataGridViewTextBoxColumn1.HeaderText = Resource.FixtureID;
            this.dataGridViewTextBoxColumn2.HeaderText = Resource.Location;
            this.dataGridViewTextBoxColumn3.HeaderText = Resource.CargoRowNum;
            this.dataGridViewTextBoxColumn4.HeaderText = Resource.CargoColNum;
            this.dataGridViewTextBoxColumn5.HeaderText = Resource.LocaLayerNum;
            //参数设置
            this.btnSetMesParam.Text = Resource.set;
            this.btnSetSerName.Text = Resource.set;
            this.btnProcToOperaList.Text = Resource.set;
            this.lblSetMesParam.Text = Resource.uploadMesPara;
            this.lblProcToOperaList.Text = Resource.operationOperlist;
            //心跳
            this.grpBoxHeartBeat.Text = Resource.heartBeat;
            this.chkUseFTSHeartBeat.Text = Resource.enLocCheckHeart;
            this.lblHeartBeat.Text = Resource.locStatusCycle + ":(s)";
            this.chkUseFTSHeartBeatLocStatus.Text = Resource.enLocStatusHeart;
            this.lblHeartBeatLocStatus.Text = Resource.locStatusCycle + ":(s)";

            this.lblLocNoErrCycle.Text = Resource.locNoErrCycle + ":(s)";

            //利用率设置
            this.gBoxLocationUtilization.Text = Resource.LocationUtilizationSet;
            this.chkUseLocationUtilization.Text = Resource.UseLocationUtilization;
            this.lblUtilization.Text = Resource.Utilization + "(%)";
        }

        /// <summary>
        /// Keeps the period box editable only while its heartbeat is enabled; SetConfig sets the
        /// same state directly on load.
        /// </summary>
        private void chkUseFTSHeartBeat_CheckedChanged(object sender, EventArgs e)
        {
            this.txtHeartBeatTime.Enabled = chkUseFTSHeartBeat.Checked;
        }

        private void chkUseFTSHeartBeatLocStatus_CheckedChanged(object sender, EventArgs e)
        {
            this.txtHeartBeatTimeLocStatus.Enabled = chkUseFTSHeartBeatLocStatus.Checked;
        }

        /// <summary>
        /// The utilization box follows its checkbox, but OnApply still parses its value when the
        /// box is disabled.
        /// </summary>
        private void chkUseLocationUtilization_CheckedChanged(object sender, EventArgs e)
        {
            this.txtUtilization.Enabled = chkUseLocationUtilization.Checked;
        }

        /// <summary>
        /// Opens the parameter picker with the operation text, the start mode and the current
        /// MiPostParam. Only on OK does its ParamNeeded replace MiPostParam.
        /// </summary>
        private void btnSetMesParam_Click(object sender, EventArgs e)
        {
            SelectAldetorParam frm = new SelectAldetorParam(this.txtOperation.Text, _sysConfigParam.sysSet.StartModee, _sysConfig.MiPostParam, _sysConfig, "");
            frm.StartPosition = FormStartPosition.CenterParent;
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _sysConfig.MiPostParam = frm.ParamNeeded;
            }
        }

        /// <summary>
        /// Binds the side column to A and B, which replaces the items set in the designer, so the
        /// grid offers only the values OnApply accepts. The column is looked up by its Name string,
        /// so renaming it makes the cast yield null.
        /// </summary>
        private void AutoLineConfigFTSLocatCfg_Load(object sender, EventArgs e)
        {
            DataGridViewComboBoxColumn operaColumn = this.dGMapLocatTFS.Columns["dataGridViewTextBoxColumn2"] as DataGridViewComboBoxColumn;

            string[] operNameList = {"A", "B" };

            operaColumn.DataSource = operNameList;
        }

        /// <summary>
        /// Opens the delete menu at the cursor only for a right click on a data cell. Header clicks
        /// have index -1 and are ignored.
        /// </summary>
        private void dGMapLocatTFS_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0
                && e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        /// <summary>
        /// Collects each distinct row that holds a selected cell, sorts the indexes and removes
        /// rows from the highest down, so a removal does not shift rows still waiting to be
        /// removed. For selected cells in rows 2, 0 and 2, the list is 0, 2, and row 2 goes first.
        /// The new-entry row is skipped because the grid does not allow removing it.
        /// </summary>
        private void ToolStripMenuDeleteItems_Click(object sender, EventArgs e)
        {
            try
            {
                List<int> listIndex = new List<int>();
                for (int i = 0; i < dGMapLocatTFS.SelectedCells.Count; i++)
                {
                    int rowIndex = dGMapLocatTFS.SelectedCells[i].RowIndex;
                    if (!listIndex.Contains(rowIndex))
                    {
                        listIndex.Add(rowIndex);
                    }
                }
                listIndex.Sort();

                for (int i = listIndex.Count - 1; i >= 0; i--)
                {
                    int index = listIndex[i];
                    if (!dGMapLocatTFS.Rows[index].IsNewRow)
                    {
                        dGMapLocatTFS.Rows.RemoveAt(dGMapLocatTFS.Rows[index].Index);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// Walks backwards for the same reason as above, leaving only the new-entry row.
        /// </summary>
        private void ToolStripMenuDeleteAllItems_Click(object sender, EventArgs e)
        {
            try
            {
                for (int i = dGMapLocatTFS.Rows.Count - 1; i >= 0; i--)
                {

                    if (!dGMapLocatTFS.Rows[i].IsNewRow)
                    {
                        dGMapLocatTFS.Rows.RemoveAt(dGMapLocatTFS.Rows[i].Index);
                    }
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }

        /// <summary>
        /// The dialog receives the stored process parameter list and _enableEdit; on OK its list is
        /// assigned back to _sysConfig.
        /// </summary>
        private void btnProcToOperaList_Click(object sender, EventArgs e)
        {
            MiPostListConfig frm = new MiPostListConfig(_sysConfigParam.sysSet.StartModee);
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.DictParamList = _sysConfig.DictFtsPostParamList;
            frm.EnableEdit = _enableEdit;
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _sysConfig.DictFtsPostParamList = frm.DictParamList;
            }
        }

        private void toolTip1_Popup(object sender, PopupEventArgs e)
        {

        }

        /// <summary>
        /// Same pattern for the NcCode dictionary: the stored dictionary goes into the dialog, and
        /// the dialog's dictionary is assigned back only on OK.
        /// </summary>
        private void btnSetNcCode_Click(object sender, EventArgs e)
        {
            SelectNcCode frm = new SelectNcCode();
            frm.DictNcCode = _sysConfig.DictNcCode;
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _sysConfig.DictNcCode = frm.DictNcCode;
            }
        }
    }
}
