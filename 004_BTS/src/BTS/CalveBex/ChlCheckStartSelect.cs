/*
 * Lets the user pick which channels of one fixture take part in a check. The caller sets nFixID
 * and nChlCount before showing the form, because the Load handler reads them to build one row per
 * channel, all ticked. The context menu ticks or unticks the selected rows. OK turns the grid into
 * a channel-to-ticked map, stores it in DicStartChl under nFixID, and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BTS.CalveBex
{
    public partial class ChlCheckStartSelect : Form
    {
        /// <summary>
        /// A caller can pass in a shared dictionary through DicStartChl so that selections for
        /// several fixtures build up in one place. Each OK replaces only the entry for the current
        /// fixture.
        /// </summary>
        private Dictionary<int, Dictionary<int, bool>> _dicStartChl = new Dictionary<int, Dictionary<int, bool>>();//键值1为夹具id,键值2为通道id，bool值为是否选中
        public ChlCheckParam _config = new ChlCheckParam();
        public int nFixID = 0;//控制单元的FixID
        public int nChlCount = 0;
        /// <summary>
        /// 存储所有的，选中的通道
        /// </summary>
        public Dictionary<int, Dictionary<int, bool>> DicStartChl
        {
            get { return _dicStartChl; }
            set
            {
                _dicStartChl = value;
            }
        }

        public ChlCheckStartSelect()
        {
            InitializeComponent();
        }

        private void ChlCheckStartSelect_Load(object sender, EventArgs e)
        {
            try
            {
                // Channel numbers are 1-based: nChlCount 3 gives rows for channels 1, 2 and 3. A
                // count of 0 leaves the grid empty.
                for (int i = 0; i < nChlCount; i++)
                {
                    dataGridViewChl.Rows.Add();
                    DataGridViewRow dgr = dataGridViewChl.Rows[dataGridViewChl.RowCount - 1];
                    dgr.Cells[ColChoce.Name].Value = true;//默认选中
                    dgr.Cells[colUnitID.Name].Value = nFixID;
                    dgr.Cells[colChlID.Name].Value = i + 1;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        private void toolStripMenuItemDel_Click_1(object sender, EventArgs e)
        {
            try
            {
                // Acts only on highlighted rows; because the grid selects full rows, every cell in
                // them counts.
                foreach (DataGridViewRow dgr in dataGridViewChl.SelectedRows)
                {
                    dgr.Cells[ColChoce.Index].Value = false;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void toolStripMenuItemChoce_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow dgr in dataGridViewChl.SelectedRows)
                {
                    dgr.Cells[ColChoce.Index].Value = true;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.LogErr(ex.ToString());
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A new map is built on each click, so channels from an earlier run for this fixture
            // never linger.
            Dictionary<int, bool> dic = new Dictionary<int, bool>();
            int key = 0;
            foreach (DataGridViewRow dr in dataGridViewChl.Rows)
            {
                // The casts rely on Load having stored an int channel number and a bool tick state
                // in every row.
                key = (int)dr.Cells[colChlID.Index].Value;
                dic[key] = (bool)dr.Cells[ColChoce.Index].Value;
            }
            // Overwrites any earlier selection for this fixture.
            DicStartChl[nFixID] = dic;
            this.Close();
        }
    }
}
