/*
 * Lets the user pick a process type for each distinct fixture ID in the line configuration's
 * fixture-device mappings. The caller sets ConfigPlus before showing the dialog. The Shown handler
 * fills the combo column's choices and adds one row per fixture. OK rebuilds the process-type
 * dictionary on that same object from the grid, while Cancel leaves it untouched.
 */
using static Common.AutoLinePlusConfig.FixType;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BTS.MiniCellPlus.Config.Page
{
    public partial class DeviceMapping_FixtureProcessType : Form
    {
        /// <summary>
        /// 生产线流程配置
        /// </summary>
        Common.AutoLinePlusConfig.AutoLineConfigPlus _configPlus = new Common.AutoLinePlusConfig.AutoLineConfigPlus();
        /// <summary>
        /// OK writes its changes into the object assigned here, so the caller sees them without
        /// reading anything back.
        /// </summary>
        public Common.AutoLinePlusConfig.AutoLineConfigPlus ConfigPlus
        {
            get
            {
                return _configPlus;
            }
            set
            {
                _configPlus = value;
            }
        }

        public DeviceMapping_FixtureProcessType()
        {
            InitializeComponent();

            Icon = Common.ProgramImage.Icon;

            languageRendition();
        }

        private void languageRendition()
        {
            Text = Common.Resource.Resource.CraftTypeConfiguration;
            colFix.HeaderText = Common.Resource.Resource.FixtureID;
            colProcessType.HeaderText = Common.Resource.Resource.TheTypeOfProcess;
            btnOK.Text = Common.Resource.Resource.ok;
            btnCancel.Text = Common.Resource.Resource.cancel;
        }

        /// <summary>
        /// Runs on Shown rather than in the constructor, so it reads the ConfigPlus the caller
        /// assigned after construction.
        /// </summary>
        private void DeviceMapping_FixtureProcessType_Shown(object sender, EventArgs e)
        {
            colProcessType.Items.Clear();
            foreach (ProcessType processType in Enum.GetValues(typeof(ProcessType)))
            {
                colProcessType.Items.Add(ProcessTypeText(processType));
            }

            IEnumerable<int> FixID = _configPlus.listFixDeviceMapping.Select(f => f.FixID);
            // With no mappings the grid stays empty, though the combo choices are still filled.
            if (FixID.Count() < 1)
            {
                return;
            }

            // Distinct gives one row per fixture even when it maps to several devices. For
            // example, FixIDs 1, 1, 2 yield two rows.
            foreach (int iFixID in FixID.Distinct())
            {
                int rowindex = dataGridViewFixtureProcessType.Rows.Add();
                dataGridViewFixtureProcessType.Rows[rowindex].Cells[colFix.Index].Value = iFixID;
                dataGridViewFixtureProcessType.Rows[rowindex].Cells[colProcessType.Index].Value = ProcessTypeText(GetFixProcessType(iFixID, _configPlus.dicFixProcessType));
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Clearing first drops entries for fixtures that no longer have a row.
            _configPlus.dicFixProcessType.Clear();

            foreach (DataGridViewRow dr in dataGridViewFixtureProcessType.Rows)
            {
                // EditedFormattedValue picks up a combo edit that has not been committed yet.
                int iFixID = Convert.ToInt32(dr.Cells[colFix.Index].EditedFormattedValue.ToString());
                ProcessType processType = TextToProcessType(dr.Cells[colProcessType.Index].EditedFormattedValue.ToString());

                _configPlus.dicFixProcessType[iFixID] = processType;
            }

            Close();
        }
    }
}
