/*
 * Binds a fire-alarm settings page to the shared _sysConfig object in both directions. SetConfig
 * picks the visible panels through InitShow and copies _sysConfig into the controls, OnApply
 * checks the text fields and the mapping grid, and GetConfig copies the controls back into
 * _sysConfig. InitShow reads the mode from _sysConfig rather than from the radio buttons. The
 * three mode handlers therefore write the mode into _sysConfig first and then call InitShow, so
 * _sysConfig changes as soon as a mode button changes, before GetConfig runs. GetConfig's
 * conversions rely on OnApply having passed.
 */
using System;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
    public partial class AutoLineConfigFireAlarm : AutoLineConfigForm
    {
        public AutoLineConfigFireAlarm()
        {
            // Creates every control used below, so it has to run before any other method touches
            // them.
            InitializeComponent();
            RefreshLanguage();
        }

        /// <summary>
        /// Only the IP, the port, the Modbus address, the PC and line numbers, the heartbeat cycle
        /// and the mapping table are checked here. It stops at the first bad
        /// value with a message and returns false. Empty, whitespace-only or non-integer table
        /// cells are rejected, and the message gives their 1-based row and column.
        /// </summary>
        public override bool OnApply()
        {
            if (string.IsNullOrWhiteSpace(txtFireAlarmIP.Text))
            {
                MessageBox.Show("火警通讯端IP--输入框不可为空", Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            if (string.IsNullOrWhiteSpace(txtFireAlarmPort.Text))
            {
                MessageBox.Show("火警通讯端端口号--输入框不可为空", Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // byte.TryParse accepts only whole numbers from 0 to 255, so "256" or "-1" fails here
            // before Convert.ToByte in GetConfig could throw on it.
            byte modbusAddr;
            if (!byte.TryParse(txtModbusAddr.Text, out modbusAddr))
            {
                MessageBox.Show("Modbus地址--输入框必须是0到255的整数", Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // intValue is only a parse target. The parsed numbers are dropped, and GetConfig
            // converts the text again.
            int intValue;
            if (!int.TryParse(txtPCNo.Text, out intValue))
            {
                MessageBox.Show("PC编号--输入框必须是整数", Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            if (!int.TryParse(txtLineNo.Text, out intValue))
            {
                MessageBox.Show("线体编号--输入框必须是整数", Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            if (!int.TryParse(txtHeartBeatCycle.Text, out intValue))
            {
                MessageBox.Show("心跳周期--输入框必须是整数", Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            string cellValue = "";
            // RowCount - 1 leaves out the last grid row, the blank entry row the grid keeps at the
            // end while users may add rows. GetConfig uses the same bound.
            for (int row = 0; row < dataGridViewLocationMappingTable.RowCount - 1; row++)
            {
                // ColumnCount - 1 leaves out the last column, the read-only colfree filler, so
                // only the five numeric columns are checked. For example, a blank 排 cell in the
                // second row is reported as row 2, column 3.
                for (int col = 0; col < dataGridViewLocationMappingTable.ColumnCount - 1; col++)
                {
                    // EditedFormattedValue includes text still being typed in a cell, so a value
                    // that is not yet committed is validated too.
                    cellValue = dataGridViewLocationMappingTable.Rows[row].Cells[col].EditedFormattedValue.ToString();
                    if (string.IsNullOrWhiteSpace(cellValue))
                    {
                        MessageBox.Show(string.Format("火警库位映射关系表--表格值不能为空,第{0}行，第{1}列", row + 1, col + 1), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                    if (!Common.ValueValidate.IsInt(cellValue))
                    {
                        MessageBox.Show(string.Format("火警库位映射关系表--表格值不是整数,第{0}行，第{1}列", row + 1, col + 1), Common.Resource.Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return false;
                    }
                }
            }
            return true;
        }

        public override void GetConfig()
        {
            // _loading stays true for the whole copy and is cleared after the catch, so it is
            // reset even when a conversion throws.
            _loading = true;
            // If a conversion throws, the catch only logs it. Fields assigned before that point
            // keep their new values, and the rest keep their old ones.
            try
            {
                _sysConfig.FireAlarmAutoLineRemark = txtFireAlarmAutoLineRemark.Text;
                _sysConfig.FireAlarmIP = txtFireAlarmIP.Text;
                _sysConfig.FireAlarmPort = txtFireAlarmPort.Text;
                _sysConfig.FireAlarmIsAutoStart = ckbStartFireAlarm.Checked;
                _sysConfig.FireAlarmIsDetailsLog = ckbDetailsLog.Checked;
                _sysConfig.FireAlarmIsAutoSpray = ckbAutoSpray.Checked;
                // Convert.ToByte needs 0 to 255, which OnApply checks.
                _sysConfig.FireAlarmModbusAddr = Convert.ToByte(txtModbusAddr.Text);
                _sysConfig.FireAlarmPCNo = Convert.ToInt32(txtPCNo.Text);
                _sysConfig.FireAlarmLineNo = Convert.ToInt32(txtLineNo.Text);
                _sysConfig.FireAlarmIsUseHeartBeat = ckbUseHeartBeat.Checked;
                _sysConfig.FireAlarmHeartBeatCycle = Convert.ToInt32(txtHeartBeatCycle.Text);
                _sysConfig.FireAlarmIntervalTime = Convert.ToInt32(txtFireAlarmIntervalTime.Text);
                // The list is emptied before the grid is read back, so each apply replaces the
                // mapping instead of appending to it.
                _sysConfig.FireAlarmTupleDeviceIDAndTupleLocationMapping.Clear();
                for (int row = 0; row < dataGridViewLocationMappingTable.RowCount - 1; row++)
                {
                    DataGridViewRow gridRow = dataGridViewLocationMappingTable.Rows[row];
                    // Cells are read through each column's Index, so moving a column in the
                    // designer does not shift the values.
                    int deviceId = Convert.ToInt32(gridRow.Cells[colDeviceID.Index].EditedFormattedValue);
                    int unit = Convert.ToInt32(gridRow.Cells[colUnit.Index].EditedFormattedValue);
                    int rowNo = Convert.ToInt32(gridRow.Cells[colRow.Index].EditedFormattedValue);
                    int columnNo = Convert.ToInt32(gridRow.Cells[colColumn.Index].EditedFormattedValue);
                    int layer = Convert.ToInt32(gridRow.Cells[colLayer.Index].EditedFormattedValue);
                    // The tuple keeps the device ID last. A grid row 3, 1, 2, 4, 5 (device, unit,
                    // row, column, layer) becomes (1, 2, 4, 5, 3), and SetConfig reverses this by
                    // putting Item5 first.
                    Tuple<int, int, int, int, int> mapping = Tuple.Create(unit, rowNo, columnNo, layer, deviceId);
                    _sysConfig.FireAlarmTupleDeviceIDAndTupleLocationMapping.Add(mapping);
                }
                _sysConfig.CylinderAbnormalityUpper = Convert.ToInt32(txtCylinderAbnormalityUpper.Text);
                _sysConfig.CylinderAbnormalityLower = Convert.ToInt32(txtCylinderAbnormalityLower.Text);
                // If neither button is checked, the earlier selection in _sysConfig is left as it
                // was. The designer starts with the heartbeat-package button checked.
                if (rbHeartbeatPackage.Checked)
                {
                    _sysConfig.configHeartbeatFunctionSelection = Common.AutoLineConfigEnum.HeartbeatFunctionSelection.HeartbeatPackage;
                }
                else if (rbCylinderValue.Checked)
                {
                    _sysConfig.configHeartbeatFunctionSelection = Common.AutoLineConfigEnum.HeartbeatFunctionSelection.CylinderValue;
                }
                // The three mode buttons share pnlL52selectMode, so at most one is checked, and
                // the mode handlers have usually already written this value.
                if (rbModBus_52.Checked)
                {
                    _sysConfig.configL52SelectMode = Common.AutoLineConfigEnum.L52SelectMode.ModBus_52;
                }
                else if (rbTCP.Checked)
                {
                    _sysConfig.configL52SelectMode = Common.AutoLineConfigEnum.L52SelectMode.TCP;
                }
                else if (rbTCP_52.Checked)
                {
                    _sysConfig.configL52SelectMode = Common.AutoLineConfigEnum.L52SelectMode.TCP_52;
                }
                _sysConfig.MachineSpray = ckbMachineSpray.Checked;
                // The check box is stored inverted: checked means IsNo1230Communication is false,
                // and SetConfig inverts it back.
                _sysConfig.IsNo1230Communication = !ckbIs1230.Checked;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("AutoLineConfigFireAlarm GetConfig Exception" + ex.ToString());
            }
            _loading = false;
        }

        public override void SetConfig()
        {
            try
            {
                // InitShow runs before the radio buttons are set below. Setting a button that is
                // already checked raises no CheckedChanged, so the panels would not be refreshed
                // otherwise.
                InitShow();
                InitHideAutomaticLayout(this);
                txtFireAlarmAutoLineRemark.Text = _sysConfig.FireAlarmAutoLineRemark;
                txtFireAlarmIP.Text = _sysConfig.FireAlarmIP;
                txtFireAlarmPort.Text = _sysConfig.FireAlarmPort;
                ckbStartFireAlarm.Checked = _sysConfig.FireAlarmIsAutoStart;
                ckbDetailsLog.Checked = _sysConfig.FireAlarmIsDetailsLog;
                ckbAutoSpray.Checked = _sysConfig.FireAlarmIsAutoSpray;
                txtModbusAddr.Text = _sysConfig.FireAlarmModbusAddr.ToString();
                txtPCNo.Text = _sysConfig.FireAlarmPCNo.ToString();
                txtLineNo.Text = _sysConfig.FireAlarmLineNo.ToString();
                ckbUseHeartBeat.Checked = _sysConfig.FireAlarmIsUseHeartBeat;
                txtHeartBeatCycle.Text = _sysConfig.FireAlarmHeartBeatCycle.ToString();
                txtFireAlarmIntervalTime.Text = _sysConfig.FireAlarmIntervalTime.ToString();
                // Cleared first so that reloading does not stack new rows on top of the old ones.
                dataGridViewLocationMappingTable.Rows.Clear();
                foreach (Tuple<int, int, int, int, int> mapping in _sysConfig.FireAlarmTupleDeviceIDAndTupleLocationMapping)
                {
                    // Values go in grid column order: device ID, unit, row, column, layer. colfree
                    // is left empty.
                    dataGridViewLocationMappingTable.Rows.Add(new object[] { mapping.Item5, mapping.Item1, mapping.Item2, mapping.Item3, mapping.Item4 });
                }
                txtCylinderAbnormalityUpper.Text = _sysConfig.CylinderAbnormalityUpper.ToString();
                txtCylinderAbnormalityLower.Text = _sysConfig.CylinderAbnormalityLower.ToString();
                if (_sysConfig.configHeartbeatFunctionSelection == Common.AutoLineConfigEnum.HeartbeatFunctionSelection.HeartbeatPackage)
                {
                    rbHeartbeatPackage.Checked = true;
                }
                else if (_sysConfig.configHeartbeatFunctionSelection == Common.AutoLineConfigEnum.HeartbeatFunctionSelection.CylinderValue)
                {
                    rbCylinderValue.Checked = true;
                }
                if (_sysConfig.configL52SelectMode == Common.AutoLineConfigEnum.L52SelectMode.ModBus_52)
                {
                    // Setting a button here raises CheckedChanged on it and on the button it
                    // unchecks. Each handler writes its own mode and calls InitShow again.
                    rbModBus_52.Checked = true;
                }
                else if (_sysConfig.configL52SelectMode == Common.AutoLineConfigEnum.L52SelectMode.TCP)
                {
                    rbTCP.Checked = true;
                }
                else if (_sysConfig.configL52SelectMode == Common.AutoLineConfigEnum.L52SelectMode.TCP_52)
                {
                    rbTCP_52.Checked = true;
                }
                ckbMachineSpray.Checked = _sysConfig.MachineSpray;
                ckbIs1230.Checked = !_sysConfig.IsNo1230Communication;
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("AutoLineConfigFireAlarm SetConfig Exception" + ex.ToString());
            }
        }

        private void RefreshLanguage()
        {
        }

        private void InitShow()
        {
            // Every optional panel is hidden first and the mode selector is shown, so each case
            // below only switches on what it needs. Panels not named here keep their designer
            // visibility, and pnlDetailsLog is never shown.
            pnlDetailsLog.Visible = false;
            pnlModbus.Visible = false;
            pnlPCandLine.Visible = false;
            grpLocationMappingTable.Visible = false;
            pnlGasCylinderAbnormality.Visible = false;
            grpHeartbeatFunctionSelection.Visible = false;
            pnlL52selectMode.Visible = true;
            // The IsLY3PtProj start mode overrides the L52 mode: the selector is hidden and only
            // the PC and line numbers are shown.
            if (Common.SystemSet.IsLY3PtProj(_sysConfigParam.sysSet.StartModee))
            {
                pnlL52selectMode.Visible = false;
                pnlPCandLine.Visible = true;
                return;
            }
            if (_sysConfig.configL52SelectMode == Common.AutoLineConfigEnum.L52SelectMode.ModBus_52)
            {
                pnlModbus.Visible = true;
                return;
            }
            // TCP is the only mode that shows the mapping table and the heartbeat choice, together
            // with the PC and line numbers and the cylinder limits.
            if (_sysConfig.configL52SelectMode == Common.AutoLineConfigEnum.L52SelectMode.TCP)
            {
                pnlPCandLine.Visible = true;
                grpLocationMappingTable.Visible = true;
                pnlGasCylinderAbnormality.Visible = true;
                grpHeartbeatFunctionSelection.Visible = true;
                return;
            }
            // TCP_52 shows just the cylinder limits. Any other mode value leaves only the selector
            // visible.
            if (_sysConfig.configL52SelectMode == Common.AutoLineConfigEnum.L52SelectMode.TCP_52)
            {
                pnlGasCylinderAbnormality.Visible = true;
            }
        }

        private void ToolStripDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors from the row deletion are logged and not shown to the user.
                DeleteDataGridViewRow(sender, e);
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr("AutoLineConfigFireAlarm ToolStripDelete_Click Exception" + ex.ToString());
            }
        }

        private void rbModBus_CheckedChanged(object sender, EventArgs e)
        {
            // The handler runs whether its button was checked or unchecked. It writes the mode
            // before calling InitShow because InitShow reads the mode from _sysConfig.
            _sysConfig.configL52SelectMode = Common.AutoLineConfigEnum.L52SelectMode.ModBus_52;
            InitShow();
        }

        private void rbTCP_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as rbModBus_CheckedChanged, for TCP.
            _sysConfig.configL52SelectMode = Common.AutoLineConfigEnum.L52SelectMode.TCP;
            InitShow();
        }

        private void rbTCP_52_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as rbModBus_CheckedChanged, for TCP_52.
            _sysConfig.configL52SelectMode = Common.AutoLineConfigEnum.L52SelectMode.TCP_52;
            InitShow();
        }
    }
}
