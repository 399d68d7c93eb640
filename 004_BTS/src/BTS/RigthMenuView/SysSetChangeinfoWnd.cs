/*
 * Shows a read-only grid of system-setting changes in virtual mode. The caller assigns sscInfo
 * before the form loads. Load sizes the grid to the change list, and the grid then pulls each cell
 * through CellValueNeeded, which reads the matching list entry.
 */
using System;
using System.Windows.Forms;
using static Common.SysSet;
using Common;

namespace BTS.RigthMenuView
{
    public partial class SysSetChangeinfoWnd : Form
    {
        /// <summary>
        /// Write-only; it must be assigned before Load, because the row count is taken there once.
        /// </summary>
        private SysSetChangeInfo _sscInfo = new SysSetChangeInfo();
        public SysSetChangeInfo sscInfo
        {
            set { _sscInfo = value; }
        }
        public SysSetChangeinfoWnd()
        {
            InitializeComponent();
            this.Icon = Common.ProgramImage.Icon;
        }
        private void SysSetChangeinfoWnd_Load(object sender, EventArgs e)
        {
            // Rows are sized once here; later edits to the list are not reflected unless RowCount
            // is reset.
            this.dataGridViewShow.RowCount = _sscInfo.listSysChangeInfo.Count;
            this.dataGridViewShow.Invalidate();
        }
        private void dataGridViewShow_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Rejects header and out-of-range indices; the fill column matches no branch and
                // stays blank.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && e.RowIndex < this._sscInfo.listSysChangeInfo.Count)
                {
                    if (e.ColumnIndex == this.colSettingItem.Index)
                    {
                        // The setting item and name are translated through SysSetChangeInfo.Text,
                        // while the two values are shown as stored.
                        e.Value = SysSetChangeInfo.Text(this._sscInfo.listSysChangeInfo[e.RowIndex].setItem);
                    }
                    else if (e.ColumnIndex == this.colName.Index)
                    {
                        e.Value = SysSetChangeInfo.Text(this._sscInfo.listSysChangeInfo[e.RowIndex].configName);
                    }
                    else if (e.ColumnIndex == this.colOriginalValue.Index)
                    {
                        e.Value = this._sscInfo.listSysChangeInfo[e.RowIndex].OriginalValue;
                    }
                    else if (e.ColumnIndex == this.colModifyValue.Index)
                    {
                        e.Value = this._sscInfo.listSysChangeInfo[e.RowIndex].ModifyValue;
                    }
                }
            }
            catch (Exception error)
            {
                LogFile.LogErr("SysSetChangeinfoWnd dataGridViewShow_CellValueNeeded Exception:" + error.ToString());
            }
        }
    }
}
