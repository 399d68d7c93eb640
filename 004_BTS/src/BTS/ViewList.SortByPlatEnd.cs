/*
 * Builds sorted copies of the form's channel list, _listChl, with one method per sort key, and
 * handles mouse clicks on the grid's column headers. Each sort method orders by its key in the
 * direction given by bAsc. Ties are then broken by device, unit and channel ID, always ascending,
 * so rows with equal keys keep a fixed order whichever way the key runs. The result is a new list,
 * and _listChl itself is not reordered. The two auxiliary sorts keep only channels that have at
 * least one auxiliary channel, and they sort on the first one. A left header click selects the
 * clicked column's cells, and a right click opens the column menu.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Common;
using Newtonsoft.Json;
using BTSDALib;
using System.Linq;
using System.Drawing.Drawing2D;

namespace BTS
{
    public  partial class ViewList : Form
    {
        /// <summary>
        /// Returns every item of _listChl ordered by PlatCap1, ascending when bAsc is true and
        /// descending otherwise, while the ID keys stay ascending in both cases. For example, two
        /// items with equal PlatCap1 and DevID 1 and 2 come out with DevID 1 first in either
        /// direction.
        /// </summary>
        private List<ListChlItem> SortByPlatCap1(bool bAsc)
        {
            // The empty list made here is always replaced by one of the two query results, so an
            // empty _listChl simply yields an empty list.
            List<ListChlItem> lstChlSelSort = new List<ListChlItem>();
            if (bAsc)
            {
                lstChlSelSort = (from table in _listChl
                                 orderby table.PlatCap1, table.Chl.DevID, table.Chl.UnitID, table.Chl.ChlID
                                 select table).ToList();
            }
            else
            {
                // Here descending applies only to PlatCap1, and the trailing DevID, UnitID and
                // ChlID keys are still ascending.
                lstChlSelSort = (from table in _listChl
                                 orderby table.PlatCap1 descending, table.Chl.DevID, table.Chl.UnitID, table.Chl.ChlID
                                 select table).ToList();
            }
            return lstChlSelSort;
        }
        /// <summary>
        /// Follows the same pattern as SortByPlatCap1, sorting on PlatTime2 with the same ID
        /// tie-breakers.
        /// </summary>
        private List<ListChlItem> SortByPlatTime2(bool bAsc)
        {
            List<ListChlItem> lstChlSelSort = new List<ListChlItem>();
            if (bAsc)
            {
                lstChlSelSort = (from table in _listChl
                                 orderby table.PlatTime2, table.Chl.DevID, table.Chl.UnitID, table.Chl.ChlID
                                 select table).ToList();
            }
            else
            {
                lstChlSelSort = (from table in _listChl
                                 orderby table.PlatTime2 descending, table.Chl.DevID, table.Chl.UnitID, table.Chl.ChlID
                                 select table).ToList();
            }
            return lstChlSelSort;
        }
        /// <summary>
        /// Follows the same pattern as SortByPlatCap1, sorting on PlatCap2.
        /// </summary>
        private List<ListChlItem> SortByPlatCap2(bool bAsc)
        {
            List<ListChlItem> lstChlSelSort = new List<ListChlItem>();
            if (bAsc)
            {
                lstChlSelSort = (from table in _listChl
                                 orderby table.PlatCap2, table.Chl.DevID, table.Chl.UnitID, table.Chl.ChlID
                                 select table).ToList();
            }
            else
            {
                lstChlSelSort = (from table in _listChl
                                 orderby table.PlatCap2 descending, table.Chl.DevID, table.Chl.UnitID, table.Chl.ChlID
                                 select table).ToList();
            }
            return lstChlSelSort;
        }
        /// <summary>
        /// Follows the same pattern as SortByPlatCap1, sorting on PlatTime3.
        /// </summary>
        private List<ListChlItem> SortByPlatTime3(bool bAsc)
        {
            List<ListChlItem> lstChlSelSort = new List<ListChlItem>();
            if (bAsc)
            {
                lstChlSelSort = (from table in _listChl
                                 orderby table.PlatTime3, table.Chl.DevID, table.Chl.UnitID, table.Chl.ChlID
                                 select table).ToList();
            }
            else
            {
                lstChlSelSort = (from table in _listChl
                                 orderby table.PlatTime3 descending, table.Chl.DevID, table.Chl.UnitID, table.Chl.ChlID
                                 select table).ToList();
            }
            return lstChlSelSort;
        }
        /// <summary>
        /// Follows the same pattern as SortByPlatCap1, sorting on PlatCap3.
        /// </summary>
        private List<ListChlItem> SortByPlatCap3(bool bAsc)
        {
            List<ListChlItem> lstChlSelSort = new List<ListChlItem>();
            if (bAsc)
            {
                lstChlSelSort = (from table in _listChl
                                 orderby table.PlatCap3, table.Chl.DevID, table.Chl.UnitID, table.Chl.ChlID
                                 select table).ToList();
            }
            else
            {
                lstChlSelSort = (from table in _listChl
                                 orderby table.PlatCap3 descending, table.Chl.DevID, table.Chl.UnitID, table.Chl.ChlID
                                 select table).ToList();
            }
            return lstChlSelSort;
        }
        /// <summary>
        /// Follows the same pattern as SortByPlatCap1, sorting on EndVolt.
        /// </summary>
        private List<ListChlItem> SortByEndVolt(bool bAsc)
        {
            List<ListChlItem> lstChlSelSort = new List<ListChlItem>();
            if (bAsc)
            {
                lstChlSelSort = (from table in _listChl
                                 orderby table.EndVolt, table.Chl.DevID, table.Chl.UnitID, table.Chl.ChlID
                                 select table).ToList();
            }
            else
            {
                lstChlSelSort = (from table in _listChl
                                 orderby table.EndVolt descending, table.Chl.DevID, table.Chl.UnitID, table.Chl.ChlID
                                 select table).ToList();
            }
            return lstChlSelSort;
        }

        /// <summary>
        /// Follows the same pattern as SortByPlatCap1, sorting on EndCap.
        /// </summary>
        private List<ListChlItem> SortByEndCap(bool bAsc)
        {
            List<ListChlItem> lstChlSelSort = new List<ListChlItem>();
            if (bAsc)
            {
                lstChlSelSort = (from table in _listChl
                                 orderby table.EndCap, table.Chl.DevID, table.Chl.UnitID, table.Chl.ChlID
                                 select table).ToList();
            }
            else
            {
                lstChlSelSort = (from table in _listChl
                                 orderby table.EndCap descending, table.Chl.DevID, table.Chl.UnitID, table.Chl.ChlID
                                 select table).ToList();
            }
            return lstChlSelSort;
        }

        /// <summary>
        /// Follows the same pattern as SortByPlatCap1, sorting on EndTime.
        /// </summary>
        private List<ListChlItem> SortByEndTime(bool bAsc)
        {
            List<ListChlItem> lstChlSelSort = new List<ListChlItem>();
            if (bAsc)
            {
                lstChlSelSort = (from table in _listChl
                                 orderby table.EndTime, table.Chl.DevID, table.Chl.UnitID, table.Chl.ChlID
                                 select table).ToList();
            }
            else
            {
                lstChlSelSort = (from table in _listChl
                                 orderby table.EndTime descending, table.Chl.DevID, table.Chl.UnitID, table.Chl.ChlID
                                 select table).ToList();
            }
            return lstChlSelSort;
        }
        /// <summary>
        /// Unlike the other sorts, this one can return fewer items than _listChl holds, because
        /// channels whose ListAuxChl is empty are dropped and disappear from a list sorted this
        /// way. Only the first auxiliary channel's Volt is compared, even when a channel has
        /// several.
        /// </summary>
        private List<ListChlItem> SortByAuxVolt(bool bAsc)
        {
            List<ListChlItem> lstChlSelSort = new List<ListChlItem>();
            if (bAsc)
            {
                // The where clause runs before orderby, so ListAuxChl[0] is read only on items
                // that have one. Without the filter, an item with an empty ListAuxChl would throw
                // an index exception.
                lstChlSelSort = (from table in _listChl
                                 where table.Chl.ListAuxChl.Count > 0
                                 orderby table.Chl.ListAuxChl[0].Volt, table.Chl.DevID, table.Chl.UnitID, table.Chl.ChlID
                                 select table).ToList();
            }
            else
            {
                lstChlSelSort = (from table in _listChl
                                 where table.Chl.ListAuxChl.Count > 0
                                 orderby table.Chl.ListAuxChl[0].Volt descending, table.Chl.DevID, table.Chl.UnitID, table.Chl.ChlID
                                 select table).ToList();
            }
            return lstChlSelSort;
        }
        /// <summary>
        /// Uses the same filter and first-entry rule as SortByAuxVolt, but sorts on Temp, so
        /// channels without auxiliary data are dropped here too.
        /// </summary>
        private List<ListChlItem> SortByAuxTemp(bool bAsc)
        {
            List<ListChlItem> lstChlSelSort = new List<ListChlItem>();
            if (bAsc)
            {
                lstChlSelSort = (from table in _listChl
                                 where table.Chl.ListAuxChl.Count > 0
                                 orderby table.Chl.ListAuxChl[0].Temp, table.Chl.DevID, table.Chl.UnitID, table.Chl.ChlID
                                 select table).ToList();
            }
            else
            {
                lstChlSelSort = (from table in _listChl
                                 where table.Chl.ListAuxChl.Count > 0
                                 orderby table.Chl.ListAuxChl[0].Temp descending, table.Chl.DevID, table.Chl.UnitID, table.Chl.ChlID
                                 select table).ToList();
            }
            return lstChlSelSort;
        }
        /// <summary>
        /// Follows the same pattern as SortByPlatCap1, sorting on BatteryMass with every item kept.
        /// </summary>
        private List<ListChlItem> SortByBatteryMass(bool bAsc)
        {
            List<ListChlItem> lstChlSelSort = new List<ListChlItem>();
            if (bAsc)
            {
                lstChlSelSort = (from table in _listChl
                                 orderby table.BatteryMass, table.Chl.DevID, table.Chl.UnitID, table.Chl.ChlID
                                 select table).ToList();
            }
            else
            {
                lstChlSelSort = (from table in _listChl
                                 orderby table.BatteryMass descending, table.Chl.DevID, table.Chl.UnitID, table.Chl.ChlID
                                 select table).ToList();
            }
            return lstChlSelSort;
        }
        /// <summary>
        /// A left-button header click selects a whole column, and a right-button click shows
        /// _menuHead at the cursor. Clicks with any other button do nothing.
        /// </summary>
        private void dataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Walks every cell of every row, so the cost of one header click grows with rows
                // times columns.
                foreach (DataGridViewRow row in dataGridView.Rows)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        if (cell.ColumnIndex == e.ColumnIndex)//选中被点击列的所有单元格
                        {
                            cell.Selected = true;
                        }
                        else
                        {
                            // Holding Control leaves cells in other columns selected, so repeated
                            // Control-clicks add columns to the selection. The check is an exact
                            // match, so Control combined with another modifier such as Shift
                            // clears other columns just as a plain click does.
                            if (ModifierKeys != System.Windows.Forms.Keys.Control)
                            {
                                cell.Selected = false;
                            }
                             
                        }
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                //列头右击选择显示列
                _menuHead.Show(MousePosition.X, MousePosition.Y);
            }
        }
        private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        { 

        }

    }
}
