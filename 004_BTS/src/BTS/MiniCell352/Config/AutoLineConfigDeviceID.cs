/*
 * Binds a device-number table and backup export settings between the form and the shared
 * `_sysConfig`. `SetConfig` first adjusts visibility for the start mode, then builds one row per
 * fixture and fills the text boxes, writing defaults back into the config for blank values.
 * `GetConfig` rebuilds the fixture-to-device map from the grid and copies the controls back.
 * `OnApply` only validates that every row has a device number, reporting any exception as a failed
 * apply.
 */
using Common;
using Common.Resource;
using CommonCtrl;
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace BTS.MiniCell352.Config
{
    /// <summary>
    /// 分容柜装设备编号的地方
    /// </summary>
    public partial class AutoLineConfigDeviceID : AutoLineConfigForm
    {
        #region 构造函数

        public AutoLineConfigDeviceID()
        {
            InitializeComponent();
        }
        #endregion

        #region functions

        /// <summary>
        /// Returns false both when a row fails validation and when validation throws; the exception
        /// text goes to the log rather than to the user.
        /// </summary>
        public override bool OnApply()
        {
            try
            {
                if (!CheckDevName())
                {
                    return false;
                }
            }
            catch (Exception err)
            {
                LogFile.LogErr(err.ToString());
                return false;
            }

            return true;
        }
        /// <summary>
        /// 从设置界面获取整机配置
        /// </summary>
        public override void GetConfig()
        {
            //夹具号对应的设备号
            _sysConfig.DicFixMapCellNew.Clear();

            // Hidden controls in RFID login mode are still read here, so their loaded values are
            // written back unchanged.
            _sysConfig.CapacityBackupPath = textCapacityBackUpBox.Text;
            _sysConfig.FormBackupPath = textFormBackUpBox.Text;
            _sysConfig.OperatorName = textOperatorBox.Text;
            _sysConfig.NGBackupPath = textNGBackUpBox.Text;
            _sysConfig.IsNGBackupExport = checkNGBackupBox.Checked;
            _sysConfig.IsAddCap = checkBoxAddCap.Checked;
            // Rows whose device number is blank or whitespace are left out of the map, which was
            // cleared above, so they drop any earlier mapping.
            foreach (DataGridViewRow row in dataGridViewDevicID.Rows)
            {
                if(row!=null)
                if(row.Cells[0].Value!=null &&
                    row.Cells[1].Value!=null &&
                    !string.IsNullOrWhiteSpace(row.Cells[0].Value.ToString()) &&
                    !string.IsNullOrWhiteSpace(row.Cells[1].Value.ToString()))
                {
                    // The fixture column is read-only and filled with integers by SetConfig, so
                    // its text is digits that int.Parse accepts; a repeated fixture number would
                    // overwrite through the indexer.
                    _sysConfig.DicFixMapCellNew[int.Parse(row.Cells[0].Value.ToString())] = row.Cells[1].Value.ToString();
                }
            }
        }

        /// <summary>
        /// 设置界面
        /// </summary>
        public override void SetConfig()
        {
            SetVisible();
            dataGridViewDevicID.Rows.Clear();

            // One row per fixture across all devices. For example, 4 fixtures per device and 3
            // devices gives rows 1 to 12.
            int iTotalFixture = _sysConfig.FixCountEachDev * _sysConfig.TotalDevCount;
            for (int i = 0; i < iTotalFixture; i++)
            {
                if (_sysConfig.DicFixMapCellNew.ContainsKey(i + 1))
                {
                    dataGridViewDevicID.Rows.Add();
                    // Rows[i] addresses the row just added because the grid was cleared above and
                    // exactly one row is added per iteration.
                    dataGridViewDevicID.Rows[i].Cells[0].Value = (i + 1);
                    dataGridViewDevicID.Rows[i].Cells[1].Value = _sysConfig.DicFixMapCellNew[i + 1];
                }
                else
                {
                    dataGridViewDevicID.Rows.Add();
                    dataGridViewDevicID.Rows[i].Cells[0].Value = (i + 1);
                }
            }

            // Blank settings get defaults stored into the config object itself, not only into the
            // controls.
            if (string.IsNullOrWhiteSpace(_sysConfig.CapacityBackupPath))
            {
                _sysConfig.CapacityBackupPath = "D:\\GradingData";
            }
            if (string.IsNullOrWhiteSpace(_sysConfig.FormBackupPath))
            {
                _sysConfig.FormBackupPath = "D:\\FormationData";
            }
            if (string.IsNullOrWhiteSpace(_sysConfig.OperatorName))
            {
                _sysConfig.OperatorName = "Operator";
            }
            if (string.IsNullOrWhiteSpace(_sysConfig.NGBackupPath))
            {
                _sysConfig.NGBackupPath = "D:\\NGPath";
            }
            if (string.IsNullOrWhiteSpace(_sysConfig.CapMagnification))
            {
                _sysConfig.CapMagnification = "1.2";
            }
            textFormBackUpBox.Text = _sysConfig.FormBackupPath;
            textCapacityBackUpBox.Text = _sysConfig.CapacityBackupPath;
            textOperatorBox.Text = _sysConfig.OperatorName;
            textNGBackUpBox.Text = _sysConfig.NGBackupPath;
            checkBoxAddCap.Checked = _sysConfig.IsAddCap;
            checkNGBackupBox.Checked = _sysConfig.IsNGBackupExport;
            // Keeps the NG path box's enabled state matching the loaded checkbox, as the change
            // handler below does for later clicks.
            if (checkNGBackupBox.Checked) { textNGBackUpBox.Enabled = true; }
            else { textNGBackUpBox.Enabled = false; }
        }

        #endregion

        private void chkAutoLock_CheckedChanged(object sender, EventArgs e)
        {
            if (checkNGBackupBox.Checked)
            {
                textNGBackUpBox.Enabled = true;
            }
            else
            {
                textNGBackUpBox.Enabled = false;
            }
        }

        /// <summary>
        /// Only hides controls and never shows them again. The operator row is moved up into the
        /// formation row's place so no gap is left.
        /// </summary>
        private void SetVisible()
        {

            if (_sysConfigParam.sysSet.StartModee == SystemSet.StartMode.RFIDLoginInterface)
            {
               lblForm.Visible = false;
               textFormBackUpBox.Visible = false;
               lblCap.Visible = false;
               textCapacityBackUpBox.Visible = false;
                groupCapUpperLimitBox.Visible = false;
                lblOprear.Location = lblForm.Location;
                textOperatorBox.Location = textFormBackUpBox.Location;
            }
        }

        private bool CheckDevName()
        {
            foreach (DataGridViewRow row in dataGridViewDevicID.Rows)
            {
                // Only null cells fail. A whitespace-only device number passes here, but GetConfig
                // then skips that row.
                if(row == null || row.Cells[0].Value == null || row.Cells[1].Value == null)
                {
                    MessageBox.Show("设备编号不能为空", Resource.error, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            return true;
        }
    }
}
