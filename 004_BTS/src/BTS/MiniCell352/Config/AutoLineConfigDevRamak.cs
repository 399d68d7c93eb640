/*
 * Lets the user edit four sets of settings: a device-number-to-alias table, a table of interface
 * names and URLs, the machine type and number with a print-detail checkbox, and a polarity choice.
 * SetConfig copies the shared `_sysConfig` into the controls, and in CTE mode it first hides the
 * alias, machine and polarity groups. OnApply checks the edited values, and GetConfig writes the
 * grids and fields back into `_sysConfig`. Which interface table and which fields are used depends
 * on `_sysConfigParam.sysSet.StartModee`.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using System.Text.RegularExpressions;
using static Common.MiniCellConfig;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigDevRamak : AutoLineConfigForm
    {
        /// <summary>
        /// The grids and fields stay empty until SetConfig fills them.
        /// </summary>
        public AutoLineConfigDevRamak()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns false at the first bad alias row and shows a message. Each row needs a non-blank
        /// alias in column 1. A device number may be blank, since GetConfig drops such rows, but if
        /// present it must parse as an int and be unique. For example, two rows keyed "3" fail at
        /// the second row because HashSet.Add returns false.
        /// </summary>
        public override bool OnApply()
        {
            HashSet<int> devNos = new HashSet<int>();
            // The alias grid lets users add rows, so the last row is the empty placeholder for new
            // input and is skipped.
            for (int i = 0; i < dataGridViewDevRemark.Rows.Count - 1; i++)
            {
                if (string.IsNullOrWhiteSpace(Convert.ToString(dataGridViewDevRemark.Rows[i].Cells[1].Value)))
                {
                    MessageBox.Show("接口地址为空");
                    return false;
                }
                string strKey = Convert.ToString(dataGridViewDevRemark.Rows[i].Cells[0].Value);
                int devNo;
                // Short-circuiting means Add runs only after TryParse succeeds, so only valid
                // numbers enter the set.
                if (!string.IsNullOrWhiteSpace(strKey) && (!int.TryParse(strKey, out devNo) || !devNos.Add(devNo)))
                {
                    MessageBox.Show(Common.Resource.Resource.inputFormatErr);
                    return false;
                }
            }

            // In CTE mode ControlsHiddenInit hides this group, so the machine fields are not
            // required there.
            if (groupBoxExBorder1.Visible && string.IsNullOrWhiteSpace(txtMachineType.Text))
            {
                MessageBox.Show("机台类型为空");
                return false;
            }

            if (groupBoxExBorder1.Visible && string.IsNullOrWhiteSpace(txtMachineNum.Text))
            {
                MessageBox.Show("机器编号为空");
                return false;
            }
            return true;
        }

        /// <summary>
        /// CTE模式下隐藏设备别名、机器编号与极性分组，并调整接口地址分组与打印选项的位置
        /// </summary>
        private void ControlsHiddenInit()
        {
            // Changes nothing outside CTE mode.
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.CTE)
            {
                this.groupDevRemark.Visible = false;
                this.groupBoxExBorder1.Visible = false;
                this.groupBoxExBorder2.Visible = false;
                groupHttpIp.Location = groupDevRemark.Location;
                ckbPrintThrowMsg2.Visible = true;
                // groupHttpIp has just moved to (0, 12) with height 152, so the checkbox goes to
                // (15, 172). That y value comes from Height, not Bottom, so the checkbox sits 8
                // pixels below the group's lower edge at 164.
                ckbPrintThrowMsg2.Location = new System.Drawing.Point(groupHttpIp.Left + 15, groupHttpIp.Height + 20);
            }
        }
        /// <summary>
        /// Replaces `_sysConfig.DictDevResource` with a new dictionary built from the grid,
        /// dropping rows with a blank device number along with their alias. Interface addresses and
        /// machine fields are saved only in HanJi_Laser and CTE modes; other modes save just the
        /// aliases.
        /// </summary>
        public override void GetConfig()
        {
            Dictionary<int, string> dictDevResource = new Dictionary<int, string>();
            string key = "";
            string value = "";
            for (int i = 0; i < dataGridViewDevRemark.Rows.Count - 1; i++)
            {
                key = Convert.ToString(dataGridViewDevRemark.Rows[i].Cells[0].Value);
                value = Convert.ToString(dataGridViewDevRemark.Rows[i].Cells[1].Value);
                if (!string.IsNullOrWhiteSpace(key))
                {
                    // The cell handler clears non-digit text, and OnApply refuses digits beyond
                    // the int range and a repeated device number.
                    dictDevResource.Add(int.Parse(key), value);
                }
            }
            _sysConfig.DictDevResource = dictDevResource;

            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.HanJi_Laser)
            {
                Dictionary<DevRemark, string> dictInterfaceAddress = new Dictionary<DevRemark, string>();
                // The address grid does not allow added rows, so every row is read.
                // TextHZJPInterfaceType turns the first cell's text into the key, and
                // Dictionary.Add throws if two rows give the same key.
                for (int i = 0; i < dataGridViewAdder.Rows.Count; i++)
                {
                    DevRemark interfaceRsult = 0;
                    string strValue = string.Empty;
                    interfaceRsult = TextHZJPInterfaceType(Convert.ToString(dataGridViewAdder.Rows[i].Cells[0].Value));
                    strValue = Convert.ToString(dataGridViewAdder.Rows[i].Cells[1].Value);
                    dictInterfaceAddress.Add(interfaceRsult, strValue);
                }
                _sysConfig.InterfaceAddress = dictInterfaceAddress;
                _sysConfig.StrMachineType = txtMachineType.Text;
                _sysConfig.StrMachineNum = txtMachineNum.Text;
                _sysConfig.IsPrintThrowMsg = ckbPrintThrowMsg.Checked;
                // Both flags are saved separately, so if neither radio button is checked, both are
                // stored as false.
                _sysConfig.Positive = radiobtnZ.Checked;
                _sysConfig.Negative = radioBtnF.Checked;
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.CTE)
            {
                Dictionary<CTEDevRemark, string> dictInterfaceAddress = new Dictionary<CTEDevRemark, string>();
                // Same pattern as the HanJi_Laser branch, using TextCTEInterfaceType. Only
                // ckbPrintThrowMsg2 is read because the other checkbox sits in a group hidden in
                // this mode.
                for (int i = 0; i < dataGridViewAdder.Rows.Count; i++)
                {
                    CTEDevRemark interfaceRsult = 0;
                    string strValue = string.Empty;
                    interfaceRsult = TextCTEInterfaceType(Convert.ToString(dataGridViewAdder.Rows[i].Cells[0].Value));
                    strValue = Convert.ToString(dataGridViewAdder.Rows[i].Cells[1].Value);
                    dictInterfaceAddress.Add(interfaceRsult, strValue);
                }
                _sysConfig.CTEInterfaceAddress = dictInterfaceAddress;
                _sysConfig.IsPrintThrowMsg = ckbPrintThrowMsg2.Checked;
            }
        }
        /// <summary>
        /// Controls are hidden and moved before filling. A null alias dictionary is replaced by an
        /// empty one that is stored back into `_sysConfig`.
        /// </summary>
        public override void SetConfig()
        {
            ControlsHiddenInit();

            if (_sysConfig.DictDevResource == null)
            {
                _sysConfig.DictDevResource = new Dictionary<int, string>();
            }
            // Clearing first keeps repeated SetConfig calls from piling up duplicate rows.
            dataGridViewDevRemark.Rows.Clear();
            foreach (int key in _sysConfig.DictDevResource.Keys)
            {
                dataGridViewDevRemark.Rows.Add(new object[] { key, _sysConfig.DictDevResource[key] });
            }
            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.HanJi_Laser)
            {
                dataGridViewAdder.Rows.Clear();
                // With no stored addresses, four default rows are shown; they reach `_sysConfig`
                // only when GetConfig runs.
                if (_sysConfig.InterfaceAddress == null)
                {
                    dataGridViewAdder.Rows.Add(new object[]
                        {"ACTBarcodesQuery", "http://203.0.113.10:9090/webapi/ACTBarcodesQuery"});
                    dataGridViewAdder.Rows.Add(new object[]
                        {"ACTLoadFlow", "http://203.0.113.10:9090/webapi/ACTLoadFlow"});
                    dataGridViewAdder.Rows.Add(new object[]
                        {"ACTResultData", "http://203.0.113.10:9090/webapi/ACTResultData"});
                    dataGridViewAdder.Rows.Add(new object[]
                        {"ACTResultQuery", "http://203.0.113.10:9090/webapi/ACTResultQuery"});
                }
                else
                {
                    foreach (KeyValuePair<DevRemark, string> item in _sysConfig.InterfaceAddress)
                    {
                        // HZHPInterfaceTypeText produces the display text that
                        // TextHZJPInterfaceType in GetConfig reads back into a key.
                        dataGridViewAdder.Rows.Add(new object[] { HZHPInterfaceTypeText(item.Key), item.Value });
                    }
                }
                txtMachineType.Text = _sysConfig.StrMachineType;
                txtMachineNum.Text = _sysConfig.StrMachineNum;
                ckbPrintThrowMsg.Checked = _sysConfig.IsPrintThrowMsg;
                radiobtnZ.Checked = _sysConfig.Positive;
                radioBtnF.Checked = _sysConfig.Negative;
            }
            else if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.CTE)
            {
                dataGridViewAdder.Rows.Clear();
                if (_sysConfig.CTEInterfaceAddress == null)
                {
                    dataGridViewAdder.Rows.Add(new object[]
                        {"CheckUserDo", "http://XXXX/mesproject/mesinterface/CheckUserDo.action?"});
                    dataGridViewAdder.Rows.Add(new object[]
                        {"GroupTest", "http://XXXX/mesproject/mesinterface/GroupTest.action?"});
                    dataGridViewAdder.Rows.Add(new object[]
                        {"OfflineUploadData", "http://XXXX/mesproject/mesinterface/OfflineUploadData.action?"});
                    dataGridViewAdder.Rows.Add(new object[]
                        {"WipTest", "http://XXXX/mesproject/mesinterface/WipTest.action?"});
                }
                else
                {
                    foreach (KeyValuePair<CTEDevRemark, string> item in _sysConfig.CTEInterfaceAddress)
                    {
                        dataGridViewAdder.Rows.Add(new object[] { CTEInterfaceTypeText(item.Key), item.Value });
                    }
                }
                ckbPrintThrowMsg2.Checked = _sysConfig.IsPrintThrowMsg;
            }
        }

        /// <summary>
        /// Checks only the device-number column. Whitespace is normalised to "", and text with any
        /// non-digit is cleared after a message, so "12a" is cleared while "007" stays and later
        /// parses as 7. An over-long digit string such as "99999999999" passes this check but is
        /// refused by OnApply. Setting the cell here raises the event again with "", which takes
        /// the blank branch. Errors are logged, not rethrown.
        /// </summary>
        private void dataGridViewDevRemark_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                {
                    string strDeviceNo = Convert.ToString(dataGridViewDevRemark.Rows[e.RowIndex].Cells[0].Value);
                    if (string.IsNullOrWhiteSpace(strDeviceNo))
                    {
                        this.dataGridViewDevRemark.Rows[e.RowIndex].Cells[0].Value = "";
                    }
                    else
                    {
                        Regex reDigits = new Regex(@"^[0-9]*$");
                        if (!reDigits.IsMatch(strDeviceNo))
                        {
                            MessageBox.Show(Common.Resource.Resource.inputFormatErr);
                            this.dataGridViewDevRemark.Rows[e.RowIndex].Cells[0].Value = "";
                        }
                    }                    
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(string.Format(Common.Resource.Resource1.ChangDevError, ex.Message));
            }
        }

        /// <summary>
        /// Gathers the distinct row indices of all selected cells, sorts them, then removes rows
        /// from the highest index down so each removal leaves the lower indices unchanged. For
        /// example, rows 1 and 3 are removed as 3 and then 1.
        /// </summary>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<int> selectRow = new List<int>();
                for (int i = 0; i < this.dataGridViewDevRemark.SelectedCells.Count; i++)
                    if (!selectRow.Contains(this.dataGridViewDevRemark.SelectedCells[i].RowIndex))
                        selectRow.Add(this.dataGridViewDevRemark.SelectedCells[i].RowIndex);
                selectRow.Sort();

                for (int i = selectRow.Count - 1; i >= 0; i--)
                {
                    int index = selectRow[i];
                    // The grid's new-row placeholder cannot be removed, so it is skipped.
                    if (!dataGridViewDevRemark.Rows[index].IsNewRow)
                        dataGridViewDevRemark.Rows.RemoveAt(dataGridViewDevRemark.Rows[index].Index);
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
            }
        }
    }
}
