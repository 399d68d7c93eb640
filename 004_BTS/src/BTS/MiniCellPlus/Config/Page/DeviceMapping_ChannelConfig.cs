/*
 * Shows the channels of one device layer in a grid, lets the user give each a fixture number and
 * remark, and writes the result back into the ListFixtureConfig of the AutoLineConfigPlus it was
 * given. On Shown it reads listFixDeviceMapping, asks the Client for the channels of the chosen
 * devices and fills one row per channel, restoring values already in ListFixtureConfig.
 * Context-menu items fill or clear the fixture and remark columns in bulk. OK rebuilds the list
 * from the grid, asks for confirmation if the row count differs from the expected total, then
 * replaces ListFixtureConfig. Client and ConfigPlus must be set before the form is shown, and
 * OneZwjSomeFix switches between two layouts in every step.
 */
using Common;
using Common.AutoLinePlusConfig;
using Common.Resource;
using Network;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BTS.MiniCellPlus.Config.Page
{
    public partial class DeviceMapping_ChannelConfig : Form
    {
        /// <summary>
        /// 主控
        /// </summary>
        private Client _client;
        /// <summary>
        /// Used only in Shown to look up channels; if it is still null there, the
        /// NullReferenceException is caught and shown as a message.
        /// </summary>
        public Client Client
        {
            get { return _client; }
            set { _client = value; }
        }
        /// <summary>
        /// 最大层数
        /// </summary>
        private int _MaxFloor;
        /// <summary>
        /// Both input and output: Shown reads it, and OK clears and refills its ListFixtureConfig
        /// in place, so the caller sees the result through the same object.
        /// </summary>
        private AutoLineConfigPlus _configPlus = new AutoLineConfigPlus();
        public AutoLineConfigPlus ConfigPlus
        {
            get { return _configPlus; }
            set { _configPlus = value; }
        }
        /// <summary>
        /// Read only in Shown, so it has to be set before the form is displayed.
        /// </summary>
        private bool _enableEdit = true;
        public bool EnableEdit
        {
            get { return _enableEdit; }
            set { _enableEdit = value; }
        }
        public DeviceMapping_ChannelConfig()
        {
            InitializeComponent();
            this.Icon = ProgramImage.Icon;
            // Must follow InitializeComponent, because it overwrites the header and button texts
            // the designer assigned.
            languageRendition();
        }
        private void languageRendition()
        {
            this.Text = Resource.ChannelConfiguration;
            colFix.HeaderText = Resource.FixtureID;
            colDev.HeaderText = Resource.devID;
            colunit.HeaderText = Resource.unitID;
            colChl.HeaderText = Resource.chlID;
            colRemarks.HeaderText = Resource.ChannelRemarks;
            btnOK.Text = Resource.ok;
            btnCancel.Text = Resource.cancel;
        }
        private void DeviceMapping_ChannelConfig_Shown(object sender, EventArgs e)
        {
            try
            {
                // With no mapping the grid stays empty and the form stays open.
                if (_configPlus.listFixDeviceMapping.Count < 1)
                {
                    return;
                }
                List<Channel> listChl = new List<Channel>();
                DevType.type _devType = DevType.TextToType(_configPlus.DevType);
                // _MaxFloor is the largest ExtensionName. Only mappings on that layer pick the
                // devices queried, and _MaxFloor is reused as the modulus for device numbers and
                // as a multiplier in the OK count check.
                _MaxFloor = _configPlus.listFixDeviceMapping.Max(m => m.ExtensionName);
                var v = _configPlus.listFixDeviceMapping.Where(f => f.ExtensionName == _MaxFloor);
                // Combined layout: one device feeds several fixtures, so the device column is
                // hidden and only the lowest DevID on the top layer is queried.
                if (_configPlus.OneZwjSomeFix) //综合电源箱
                {
                    colDev.Visible = false;
                    var v1 = v.Min(m => m.DevID);
                    // The (byte) cast keeps only the low 8 bits of the DevID before it is widened
                    // to UInt16.
                    listChl = _client.LookForChls(_devType, (UInt16)(byte)v1);
                    if (listChl == null || listChl.Count < 1)
                    {
                        MessageBox.Show(string.Format(Resource1.AfterFindingTheNumberOfChannelsInTheCrewIsAt0CorrectlyConfigureTheChannelThenChannelConfiguration, v1));
                        this.Close();
                        return;
                    }
                }
                else
                {
                    // Separate layout: the fixture column is hidden, the lowest FixID on the top
                    // layer is taken, and every distinct DevID mapped to that fixture on any layer
                    // is queried.
                    colFix.Visible = false;
                    var nMinFix = v.Min(m => m.FixID);
                    var v2 = _configPlus.listFixDeviceMapping.Where(f => f.FixID == nMinFix).Select(f => f.DevID).Distinct().ToList();
                    foreach (var vv in v2)
                    {
                        byte v3 = (byte)vv;
                        var chls = _client.LookForChls(_devType, (UInt16)v3);
                        // A null result is skipped, so the error below appears only when every
                        // device returned no channels.
                        if (chls != null)
                            listChl.AddRange(chls);
                    }
                    if (listChl == null || listChl.Count < 1)
                    {
                        MessageBox.Show(string.Format(Resource1.AfterFindingTheNumberOfChannelsInTheCrewIsAt0CorrectlyConfigureTheChannelThenChannelConfiguration, string.Join(",", v2)));
                        this.Close();
                        return;
                    }
                }
                ((ISupportInitialize)dataGridViewPreviewAndEdit).BeginInit();
                // The row count is set once inside BeginInit/EndInit, and rows follow the order of
                // listChl.
                dataGridViewPreviewAndEdit.RowCount = listChl.Count;
                for (int i = 0; i < listChl.Count; i++)
                {
                    int nConfigDevID = 1;
                    if (!_configPlus.OneZwjSomeFix)
                    {
                        // Folds the device ID into 1.._MaxFloor. With _MaxFloor 4, DevID 6 gives
                        // (5 % 4) + 1 = 2 and DevID 4 gives 4. In the combined layout it stays 1
                        // in a hidden column.
                        nConfigDevID = (listChl[i].DevID - 1) % _MaxFloor + 1;
                    }
                    dataGridViewPreviewAndEdit.Rows[i].Cells[colDev.Name].Value = nConfigDevID;
                    dataGridViewPreviewAndEdit.Rows[i].Cells[colunit.Name].Value = listChl[i].UnitID;
                    dataGridViewPreviewAndEdit.Rows[i].Cells[colChl.Name].Value = listChl[i].ChlID;

                    if (_configPlus.OneZwjSomeFix) //综合电源箱
                    {
                        // Existing settings are matched on UnitID and ChlID only, and the first
                        // match restores both the remark and the fixture.
                        var list = _configPlus.ListFixtureConfig.Where(table => table.UnitID == listChl[i].UnitID && table.ChlID == listChl[i].ChlID).ToList();
                        if (list != null && list.Count > 0)
                        {
                            dataGridViewPreviewAndEdit.Rows[i].Cells[colRemarks.Name].Value = list[0].Remark;
                            dataGridViewPreviewAndEdit.Rows[i].Cells[colFix.Name].Value = list[0].FixID;
                        }
                    }
                    else
                    {
                        // This match also requires the stored DevID to equal the folded
                        // nConfigDevID; the "- 1" on both sides cancels out.
                        var list = _configPlus.ListFixtureConfig.Where(table =>
                                                                        table.UnitID == listChl[i].UnitID && table.ChlID == listChl[i].ChlID && nConfigDevID - 1 == table.DevID - 1).ToList();
                        if (list != null && list.Count > 0)
                        {
                            dataGridViewPreviewAndEdit.Rows[i].Cells[colRemarks.Name].Value = list[0].Remark;
                            dataGridViewPreviewAndEdit.Rows[i].Cells[colFix.Name].Value = list[0].FixID;
                        }
                    }
                }
                // Only the remark column and OK are locked; the other columns are already
                // read-only from the designer.
                if (!_enableEdit)
                {

                    colRemarks.ReadOnly = true;
                    btnOK.Enabled = false;
                }
                ((ISupportInitialize)dataGridViewPreviewAndEdit).EndInit();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Exceptions thrown while filling, such as a division by zero when FloorChlCount is 0, are
        /// logged and shown.
        /// </summary>
        private void ToolStripDefaultSetting_Click(object sender, EventArgs e)
        {
            try
            {
                ToolStripSetting(true);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);

            }
        }

        private void ToolStripSetbyLayer_Click(object sender, EventArgs e)
        {

            try
            {
                ToolStripSetting(false);
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Fills the grid in row order. In the combined layout the fixture number goes up every
        /// OneFixfloorCount * FloorChlCount rows. With 2 and 4 that is 8 rows: rows 0–7 get fixture
        /// 1 and default remarks 1..8, and row 8 starts fixture 2 at remark 1.
        /// </summary>
        private void ToolStripSetting(bool IsDefault)
        {
            if (_configPlus.OneZwjSomeFix) //综合电源箱
            {
                int nLayerfixId = 1;
                int nLayerchlid = 1;
                for (int n = 0; n < dataGridViewPreviewAndEdit.RowCount; n++)
                {
                    dataGridViewPreviewAndEdit.Rows[n].Cells[colFix.Name].Value = nLayerfixId;
                    if (IsDefault)
                    {
                        dataGridViewPreviewAndEdit.Rows[n].Cells[colRemarks.Name].Value = nLayerchlid; ;
                    }
                    else
                    {
                        // The "layer-channel" remark uses the global row index, not the position
                        // within the fixture. With FloorChlCount 8, row 10 gives "2-3".
                        dataGridViewPreviewAndEdit.Rows[n].Cells[colRemarks.Name].Value = $"{n / _configPlus.FloorChlCount + 1}-{n % _configPlus.FloorChlCount + 1}";
                    }
                    nLayerchlid++;
                    if (nLayerchlid > _configPlus.OneFixfloorCount * _configPlus.FloorChlCount)
                    {
                        nLayerfixId++;
                        nLayerchlid = 1;
                    }
                }
            }
            else
            {
                // Only remarks are written here. The fixture column stays hidden and is not read
                // by OK in this layout.
                for (int n = 0; n < dataGridViewPreviewAndEdit.RowCount; n++)
                {
                    if (IsDefault)
                    {
                        dataGridViewPreviewAndEdit.Rows[n].Cells[colRemarks.Name].Value = (n + 1).ToString();
                    }
                    else
                    {
                        dataGridViewPreviewAndEdit.Rows[n].Cells[colRemarks.Name].Value = $"{n / _configPlus.FloorChlCount + 1}-{n % _configPlus.FloorChlCount + 1}";
                    }
                }
            }
        }

        /// <summary>
        /// Clears only the selected rows. OK then leaves them out, because it checks the fixture
        /// cell in the combined layout and the remark cell otherwise.
        /// </summary>
        private void ToolStripDeleteSettings_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in dataGridViewPreviewAndEdit.SelectedRows)
                {
                    row.Cells[colFix.Name].Value = null;
                    row.Cells[colRemarks.Name].Value = null;
                }
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Closes without touching ListFixtureConfig, so all grid edits are lost.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds the new list before changing ConfigPlus, so an exception during conversion leaves
        /// the previous ListFixtureConfig intact.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                List<FixtureConfig> list = new List<FixtureConfig>();
                if (_configPlus.OneZwjSomeFix)
                {
                    //<夹具号，数量>键值对
                    Dictionary<int, int> dic = new Dictionary<int, int>();
                    foreach (DataGridViewRow row in dataGridViewPreviewAndEdit.Rows)
                    {
                        if (row.Cells[colFix.Name].Value != null)
                        {
                            var temp = Convert.ToInt32(row.Cells[colFix.Name].Value);
                            if (!dic.ContainsKey(temp))
                            {
                                dic[temp] = 0;
                            }
                            FixtureConfig config = new FixtureConfig();
                            config.UnitID = Convert.ToByte(row.Cells[colunit.Name].Value);
                            config.ChlID = Convert.ToInt32(row.Cells[colChl.Name].Value);
                            config.FixID = temp;
                            // A blank remark becomes the row's index inside its fixture, read
                            // before the post-increment below; a fixture's third row with no
                            // remark gets "2".
                            config.Remark = row.Cells[colRemarks.Name].Value == null || string.IsNullOrWhiteSpace(row.Cells[colRemarks.Name].Value.ToString())
                                ? dic[temp].ToString()
                                : row.Cells[colRemarks.Name].Value.ToString();
                            config.Index = dic[temp]++;
                            list.Add(config);
                        }
                    }
                    // The expected total is one fixture's channels times the number of layers; for
                    // example, 2 * 4 * 3 = 24.
                    int counts = _configPlus.OneFixfloorCount * _configPlus.FloorChlCount * _MaxFloor;
                    if (list.Count != counts)
                    {
                        // Answering No keeps the dialog open and leaves ListFixtureConfig
                        // unchanged; Yes accepts the shorter or longer list.
                        if (MessageBox.Show(string.Format(Resource1.ChlSetWndShow1, counts), Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    int i = 0;
                    foreach (DataGridViewRow row in dataGridViewPreviewAndEdit.Rows)
                    {
                        // Rows are kept only when they have a remark. Index runs across all kept
                        // rows, and FixID is not set in this layout.
                        if (row.Cells[colRemarks.Name].Value != null)
                        {
                            FixtureConfig config = new FixtureConfig();
                            // DevID is the folded 1.._MaxFloor value shown in the hidden device
                            // column, not the device's real ID.
                            config.DevID = (UInt16)Convert.ToByte(row.Cells[colDev.Name].Value);
                            config.UnitID = Convert.ToByte(row.Cells[colunit.Name].Value);
                            config.ChlID = Convert.ToByte(row.Cells[colChl.Name].Value);
                            config.Remark = row.Cells[colRemarks.Name].Value.ToString();
                            config.Index = i++;
                            list.Add(config);
                        }
                    }
                    {
                        // Here the expected total is a single fixture's channels, without the
                        // layer factor.
                        int counts = _configPlus.OneFixfloorCount * _configPlus.FloorChlCount;
                        if (list.Count != counts)
                        {
                            if (MessageBox.Show(string.Format(Resource1.ChlSetWndShow1, counts), Resource.ask, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                            {
                                return;
                            }
                        }
                    }
                }
                // The list is replaced in place so that holders of the same ConfigPlus see the new
                // entries.
                _configPlus.ListFixtureConfig.Clear();
                _configPlus.ListFixtureConfig.AddRange(list);
                this.Close();
            }
            catch (Exception ex)
            {
                LogFile.LogErr(ex.ToString());
                MessageBox.Show(ex.Message);
            }
        }
    }
}
