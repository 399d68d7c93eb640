/*
 * Shows one grid row per fixture that has a recorded MES abnormality and lets the user open a
 * handling dialog for the selected row. The caller should set SysConfig, ListFixStatus and
 * MesAbnormalStorage, then call Init. Init fills the grid once and starts a background thread that
 * polls the dictionary and rebuilds the grid on the UI thread. A double-click or the context-menu
 * item maps the selected row back to its fixture and opens MessageBoxAbnormal. That dialog's
 * exclusion event is passed on through this window's AbnormityExclusionEvent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

using AutoLine;

namespace BTS.MiniCell352
{
    public partial class AbnormalGridWnd : Form
    {
        #region 成员变量
        /// <summary>
        /// Keys are 1-based fixture numbers and values are the abnormality type. UpdateGrid lists
        /// every entry, and the polling thread watches its Count.
        /// </summary>
        Dictionary<int, FixtureStatus.MesAbnormalType> _mesAbnormalStorage = new Dictionary<int, FixtureStatus.MesAbnormalType>();
        AutoLine.AutoLineSysConfig _sysConfig = new AutoLine.AutoLineSysConfig();

        /// <summary>
        /// Indexed by 0-based fixture number, so a storage key k maps to ListFixStatus[k - 1].
        /// </summary>
        List<AutoLine.FixtureStatus> _listFistureStatus = new List<FixtureStatus>();
        Thread _thread;
        public Dictionary<int, FixtureStatus.MesAbnormalType> MesAbnormalStorage
        {
            get { return _mesAbnormalStorage; }
            set { _mesAbnormalStorage = value; }
        }

        public AutoLine.AutoLineSysConfig SysConfig
        {
            get { return _sysConfig; }
            set { _sysConfig = value; }
        }
        public List<AutoLine.FixtureStatus> ListFixStatus
        {
            get { return _listFistureStatus; }
            set { _listFistureStatus = value; }
        }

        #endregion


        /// <summary>
        /// RefreshLanguage must run after InitializeComponent, because it overwrites the header and
        /// menu texts that the designer code set.
        /// </summary>
        public AbnormalGridWnd()
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
            RefreshLanguage();
        }

        /// <summary>
        /// Fills the grid synchronously first, so the window is populated before the first 500 ms
        /// poll cycle ends.
        /// </summary>
        public void Init()
        {
            FlushUpdateGrid();
            StartThreadRefreshGrid();
        }

        /// <summary>
        /// Unless this is true, the Dispose override in the designer part only hides the form, so
        /// the same instance can be shown again.
        /// </summary>
        public bool AllowDispose { get; set; }
        public AutoLine.AutoLine _autoLine { get; set; }

        #region 双击，异常处理
        private void dataGridViewAbnormal_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewAbnormal.CurrentCell == null)
                {
                    return;
                }

                int rowIndex = dataGridViewAbnormal.CurrentCell.RowIndex;

                PopupsMessageBoxAbnormal(rowIndex);
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(string.Format(Common.Resource.Resource2.GridWndShow1, Text, exp.Message));
            }
        }

        private void MenuItemExceptionHandl_Click(object sender, EventArgs e)
        {
            try
            {
                if (dataGridViewAbnormal.CurrentCell == null)
                {
                    return;
                }

                int rowIndex = dataGridViewAbnormal.CurrentCell.RowIndex;

                PopupsMessageBoxAbnormal(rowIndex);
            }
            catch (Exception exp)
            {
                Common.LogFile.LogErr(string.Format(Common.Resource.Resource2.GridWndShow2, Text, exp.Message));
            }
        }

        /// <summary>
        /// Reverses UpdateGrid's mapping: with FixCountEachDev = 8, device 2 and floor 3 give fixNo
        /// (2-1)*8+3 = 11, which selects ListFixStatus[10].
        /// </summary>
        private void PopupsMessageBoxAbnormal(int RowIndex)
        {
            int devID = int.Parse(dataGridViewAbnormal.Rows[RowIndex].Cells[colDevID.Name].Value.ToString());
            int devFloorID = int.Parse(dataGridViewAbnormal.Rows[RowIndex].Cells[colFloorID.Name].Value.ToString());
            int fixNo = (devID - 1) * SysConfig.FixCountEachDev + devFloorID;

            // The dialog receives the same dictionary reference, so entries it changes show up
            // here once the polling thread sees the count change.
            MessageBoxAbnormal msg = new MessageBoxAbnormal(ListFixStatus[fixNo - 1])
            {
                MesAbnormalStorage = MesAbnormalStorage,
            };
            msg.AbnormityExclusionEvent += AbnormityExclusion;
            msg.ShowDialog();
        }

        void AbnormityExclusion(FixtureStatus fix)
        {
            AbnormityExclusionEvent(fix);
        }
        public event AbnormityExclusionDelegate AbnormityExclusionEvent;
        public delegate void AbnormityExclusionDelegate(FixtureStatus fix);
        #endregion

        #region 更新数据
        private void StartThreadRefreshGrid()
        {
            _thread = new Thread(new ThreadStart(ThreadRefreshGrid));
            _thread.IsBackground = true;
            _thread.Start();
        }

        /// <summary>
        /// Refreshes only when the entry count differs across a 500 ms sleep, so a changed value
        /// that leaves the count the same does not trigger a redraw.
        /// </summary>
        private void ThreadRefreshGrid()
        {
            while (true)
            {
                int oldCount = MesAbnormalStorage.Count;
                Thread.Sleep(500);
                if (oldCount != MesAbnormalStorage.Count)
                {
                    FlushUpdateGrid();
                }
            }
        }

        /// <summary>
        /// The polling thread calls this too; Invoke re-enters the method on the UI thread, where
        /// InvokeRequired is false and UpdateGrid runs.
        /// </summary>
        private void FlushUpdateGrid()
        {
            if (dataGridViewAbnormal.InvokeRequired)
            {
                FlushGrid d = new FlushGrid(FlushUpdateGrid);
                this.Invoke(d);
                return;
            }
            else
            {
                UpdateGrid();
            }
        }

        private delegate void FlushGrid();

        private void UpdateGrid()
        {
            if (MesAbnormalStorage == null)
            {
                return;
            }

            dataGridViewAbnormal.Rows.Clear();
            foreach (KeyValuePair<int, FixtureStatus.MesAbnormalType> item in MesAbnormalStorage)
            {
                int fixNo = item.Key - 1;    //fixNo从0开始

                //添加新行
                int iIndex = dataGridViewAbnormal.Rows.Add();
                DataGridViewRow row = dataGridViewAbnormal.Rows[iIndex];

                // With FixCountEachDev = 8 and key 11, fixNo is 10, so floor = 10 % 8 + 1 = 3 and
                // device = 10 / 8 + 1 = 2.
                int devFloorID = fixNo % SysConfig.FixCountEachDev + 1;
                ushort devID = (ushort)(fixNo / SysConfig.FixCountEachDev + 1);
                string strResourceID = "";
                // Uses the AB resource ID when _autoLine is set and it resolves the device;
                // otherwise it shows the device number itself.
                if (_autoLine == null || !_autoLine.GetResource_AB_DevIdToDevID(devID, ref strResourceID))
                {
                    strResourceID = devID.ToString();
                }
                FixtureStatus temp = ListFixStatus[fixNo];

                row.Cells[colResourceID.Name].Value = strResourceID;
                row.Cells[colDevID.Name].Value = devID;
                row.Cells[colFloorID.Name].Value = devFloorID;
                row.Cells[colTrayID.Name].Value = temp.TrayCode;
                row.Cells[colAbnormalInformation.Name].Value = FixtureStatus.MesAbnormalTypeToText(item.Value);
            }
        }
        #endregion

        private void AbnormalGridWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Once the form closes, the grid stops refreshing until Init starts a new thread.
            if (_thread.IsAlive)
            {
                _thread.Abort();
            }
        }
    }
}
