/*
 * Builds the checkable menu that chooses which PLC status columns the fixture status grid shows,
 * and keeps the grid in step with that choice. Getstatus_autoline picks the status set for the
 * configured start mode. InitFixStatusHeadMenu fills the menu from that set, then adds
 * fixture-group items and, on non-plus lines, blower items, pre-checking whatever is already in
 * _listPlcStatusDisplay. Item_CheckedChanged writes each toggle back to that list, shows or hides
 * the matching column in _dicFixStatusCol and persists the list. A right-click on a data cell is
 * routed to the plus or plain autoline handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using NetworkBase;
using Network;
using Common;
using CommonCtrl;
using AutoLine;
using System.Linq;
using DevComponents.DotNetBar;
using System.Web;
using System.Runtime.CompilerServices;
using BTSDALib;
using System.Windows.Forms.DataVisualization.Charting;
using System.Linq.Expressions;
using MySql.Data.MySqlClient;
using ValmeDex;
using AutoLineProject;
using AutoLineLogistics.Static;
using static Common.SystemSet;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, Common.AutoLinePlusConfig.ILogInfo
    {
        #region 获取自动线状态
        /// <summary>
        /// Overwrites status with the set for _sysConfig.sysSet.StartModee; the branches are tested
        /// top to bottom and the first match wins, so if no branch matches, the caller's array
        /// (AllMiniCellStatus in InitFixStatusHeadMenu) is left in place.
        /// </summary>
        private void Getstatus_autoline(ref PlcStatus.type[] status)
        {
            // Group predicates such as Is10PPM, IsM2, IsFTW, IsWX and IsTJ_Space cover several
            // modes at once; a mode caught by an earlier branch never reaches the checks below it,
            // so a new mode must be placed with this order in mind.
            if (Common.SystemSet.Is10PPM(_sysConfig.sysSet.StartModee))
                status = PlcStatus.All10PPMStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.formation_dcr_capacity_1_6 ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.formation_capacity_1_6)
                status = PlcStatus.All6_1Status;
            else if (SystemSet.IsM2(_sysConfig.sysSet.StartModee) ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.PIEF_2_6 ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.PIEF_2_6_short ||
                _sysConfig.sysSet.StartModee== SystemSet.StartMode.formation_capacity_PIEF_2_6)
                status = PlcStatus.AllM2AuStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SHORT_N2)
                status = PlcStatus.AllN2Status;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.formation_dcr_L52)
                status = PlcStatus.AllL52FromStatus;
            else if(StartMode.FORMAT_SecondaryBatt_TTF == _sysConfig.sysSet.StartModee)
                status = PlcStatus.AllC2FormStatus;
            else if (StartMode.CAPACITY_SecondaryBatt_TTF == _sysConfig.sysSet.StartModee)
                status = PlcStatus.AllC2CapStatus;
            else if (StartMode.capacity_L52 == _sysConfig.sysSet.StartModee)
                status = PlcStatus.AllL52CapStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.FORMAT_QH_P)
                status = PlcStatus.AllQHAutoFormStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.CAPACITY_QH)
                status = PlcStatus.AllQHAutoCapStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.CAPACITY_QH_P)
                status = PlcStatus.AllQHAutoCapStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.formation_capacity_QH_no_dcr)
                status = PlcStatus.AllQHAutoCapStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.CAPACITY_QH_Manual)
                status = PlcStatus.AllQH_Manual_Cap;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.SHORT)
                status = PlcStatus.AllShortingStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Shelf_Short)
                status = PlcStatus.AllShortingTFEStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.formation_capacity_FTW_NO_RTN)
                status = PlcStatus.AllC2_generalStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.formation_capacity_STF ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.formation_capacity_1_6_STF)
                status = PlcStatus.AllStfStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.capacity_VA)
                status = PlcStatus.AllTSC132Status;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.formation_capacity_VA)
                status = PlcStatus.AllTSC432Status;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.formation_capacity_3PT)
                status = PlcStatus.All3PTCapStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Format_3PT)
                status = PlcStatus.All3PTFormStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Formation_AHLS_Shell)
                status = PlcStatus.AllAHLSShellFormStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Capacity_AHLS_Shell)
                status = PlcStatus.AllAHLSShellCapStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.capacity_KB)
                status = PlcStatus.AllKBStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.formation_capacity_1_6)
                status = PlcStatus.All6_1Status;
            else if (SystemSet.IsFTW(_sysConfig.sysSet.StartModee))
            {
                // Only these three FTW modes assign a set; any other mode for which IsFTW is true
                // leaves status as passed in, because no later else-if branch is tried once this
                // block is entered.
                if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.formation_capacity_FTW)
                    status = PlcStatus.AllFtwStatus;
                else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.formation_capacity_FTW_cap)
                    status = PlcStatus.AllFtwCapStatus;
                else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.formation_capacity_FTW_SOC)
                    status = PlcStatus.AllFtwSOCStatus;
            }
            else if (SystemSet.IsWX(_sysConfig.sysSet.StartModee))
                status = PlcStatus.AllWXStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.formation_capacity_DCR_8CH ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.capacity_DCR_8CH)
                status = PlcStatus.BydDcr256chStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.formation_capacity_Wanxiang_PIEF ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.Wanxiang_PIEF)
                status = PlcStatus.AllWxDcirStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.JNDcr)
                status = PlcStatus.AllJNDCRStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.formation_capacity_XJT_DCIR)
                status = PlcStatus.AllXJTNStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.formation_capacity_JQ_DCIR)
                status = PlcStatus.AllJQDcirStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.PIECapacitySorting_MAX ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.formation_dcr_capacity_max_2_6)
                status = PlcStatus.AllShortingMAUTOStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.formation_dcr_capacity_2_6_m_midsort
            || _sysConfig.sysSet.StartModee == SystemSet.StartMode.DCR_capacity_2_6_M_midsort)
                status = PlcStatus.AllPIEF2_6_MESStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.PIEF_128CH)
                status = PlcStatus.AllPIEF128Status;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.PIEF_112CH ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.capacity_DCIR_112CH)
                status = PlcStatus.AllPIEF_112Status;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.capacity_PX ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.CAPACITY_PX_4)
                status = PlcStatus.AllMLStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.capacity_XWD)
                status = PlcStatus.AllXWD112Status;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.FORMAT_DALRONO_DCR)
                status = PlcStatus.AllDALRONO256Status;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Formation_AHLS_Soft ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.Capacity_AHLS_Soft||
                _sysConfig.sysSet.StartModee==SystemSet.StartMode.Formation_AHLS_Soft_Small)
                status = PlcStatus.AllAHLSSoftStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Formation_JMYW||
                _sysConfig.sysSet.StartModee==SystemSet.StartMode.Capacity_JMYW||
                _sysConfig.sysSet.StartModee== SystemSet.StartMode.Formation_CapacityJMYW_V1)
                status = PlcStatus.All_JMYW_Status;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.formation_capacity_Wx_1_CH_PIEF)
                status = PlcStatus.AllWxDcir_1CHStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.formation_capacity_HX_DCR)
                status = PlcStatus.AllHX4_DCRStatus;
            else if (_sysConfig.sysSet.StartModee==SystemSet.StartMode.Capacity_MTW_5_10)
                status = PlcStatus.AllMTW_5_10_Status;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.T_Cell_Capacity)
                status = PlcStatus.AllT_Cell_Status;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Capacity_Minicell_MTW)
                status = PlcStatus.AllMinicellMTWStatus;
            else if (_sysConfig.sysSet.StartModee == SystemSet.StartMode.Format_ATMH_Shell_Small ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.Format_ATMH_Shell_Small_Test ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.Format_ATMH_Shell_Small_Internal ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.Format_ATMH_Shell_BZ ||
                SystemSet.IsTJ_Space(_sysConfig.sysSet.StartModee) ||
                StartMode.Format_ATMH_Shell_NCH_SPACE == _sysConfig.sysSet.StartModee ||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.Format_ATMH_Shell_BZ_LESS||
                _sysConfig.sysSet.StartModee == SystemSet.StartMode.Format_ATMH_Shell_Test_unload)
                status = PlcStatus.AllATMHShellStatus;
            else if (_sysConfig.sysSet.StartModee == StartMode.Byd_SH)
                status = PlcStatus.AllByd_SHStatus;
            else if (_sysConfig.sysSet.StartModee == StartMode.Format_HZHP)
                status = PlcStatus.AllHZHP144Status;
            else if(_sysConfig.sysSet.StartModee == StartMode.Format_GLST_DCIR)
                status = PlcStatus.AllGLST_DCIRStatus;
            else if(_sysConfig.sysSet.StartModee == StartMode.Format_CC1200_MTW_5_10)
                status = PlcStatus.AllCC1200_Status;
        }
        #endregion

        /// <summary>
        /// Rebuilds the whole menu: first the start-mode status items, then up to the configured
        /// number of fixture-group items, then, on non-plus lines, blower items; every item toggles
        /// column visibility through Item_CheckedChanged.
        /// </summary>
        private void InitFixStatusHeadMenu()
        {
            _menuFixStatusHead.Name = "MenuFixStatusHead";
            _menuFixStatusHead.AutoSize = true;

            // These are defaults: status is usually replaced below to match the start mode, while
            // status_fan and status_blower stay full lists that the loops cut to the configured
            // counts.
            PlcStatus.type[] status = PlcStatus.AllMiniCellStatus;
            PlcStatus.type[] status_fan = PlcStatus.WholeStatus;
            PlcStatus.type[] mergeStatus = PlcStatus.MergeMiniCellStatus;
            PlcStatus.type[] status_blower = PlcStatus.WholeBlowerStatus;

            // Only the plus helper fills these counts; this method does not read them afterwards.
            int fixCount=0;
            int blowerCount=0;

            if (_isAutoLinePlus)
            {
                // On plus lines the helper may replace both status and mergeStatus and set the
                // counts; mergeStatus is not used again in this method.
                GetstatusAndmergeStatus_autolinePlus(ref status, ref mergeStatus,ref fixCount,ref blowerCount);
            }
            else
            {
                // On plain autoline lines only status is chosen, by start mode.
                Getstatus_autoline(ref status);
            }

            // Clearing first means calling this method again rebuilds the list rather than
            // appending duplicate items.
            _menuFixStatusHead.Items.Clear();

            foreach (PlcStatus.type t in status)
            {
                FixStatusMunuItem item = new FixStatusMunuItem();
                item.Typee = t;
                item.Name = GetFixStatusHeadMenuName(t);
                item.AutoSize = true;
                item.Text = item.Name;
                item.CheckOnClick = true;

                // Restores the saved selection; Checked is set before CheckedChanged is
                // subscribed, so building the menu neither fires the handler nor rewrites the
                // saved list.
                if (_listPlcStatusDisplay.Contains(t))
                {
                    item.Checked = true;
                }

                // None and Reserved entries stay visible but disabled, so they cannot be toggled.
                if (PlcStatus.type.None == t ||
                    PlcStatus.type.Reserved == t)
                {
                    item.Enabled = false;
                }

                // Subscribing only after the initial Checked value keeps construction from
                // triggering SavePlcStatusDisplay.
                item.CheckedChanged += Item_CheckedChanged;
                _menuFixStatusHead.Items.Add(item);
            }
            
            // One-based counter used both to cap the number of fixture items and to number their
            // labels.
            int num = 0;
            //夹具组
            foreach (PlcStatus.type t in status_fan)
            {
                num++;
                // The cap comes from _autoLine's FanFixCount when that object exists, otherwise
                // from the plus config's FanFixCount when _autoLinePlus exists; with neither,
                // every entry in WholeStatus is listed. For example, with FanFixCount 3 the loop
                // adds three items, and on the fourth pass num is 4 and it breaks before creating
                // an item.
                if (_autoLine != null)
                {
                    if (num > _autoLine.Config.FanFixCount)
                        break;
                }
                else if (_autoLinePlus != null && num > ConfigVariable.Instance.ConfigPlus.FanFixCount)
                    break;
                FixStatusMunuItem item = new FixStatusMunuItem();
                item.Typee = t;
                // The label comes from the FIX text plus the running index, not from the status
                // type, so the items read FIX1, FIX2 and so on in list order.
                item.Name = PlcStatus.Text(PlcStatus.type.FIX) + num.ToString();
                item.AutoSize = true;
                item.Text = item.Name;
                item.CheckOnClick = true;

                if (_listPlcStatusDisplay.Contains(t))
                {
                    item.Checked = true;
                }

                if (PlcStatus.type.None == t ||
                    PlcStatus.type.Reserved == t)
                {
                    item.Enabled = false;
                }

                item.CheckedChanged += Item_CheckedChanged;
                _menuFixStatusHead.Items.Add(item);
            }

            // Blower items are added only for plain autoline lines; plus lines get no blower
            // entries from this method.
            if (!_isAutoLinePlus)
            {
                //风机
                num = 0;
                // Restart numbering so blower labels start at 1.
                foreach (PlcStatus.type t in status_blower)
                {
                    num++;
                    // Only _autoLine's BlowerCount caps this loop; if _autoLine is null, every
                    // entry in WholeBlowerStatus becomes an item.
                    if (_autoLine != null && num > _autoLine.Config.BlowerCount)
                        break;
                    FixStatusMunuItem item = new FixStatusMunuItem();
                    item.Typee = t;
                    item.Name = PlcStatus.Text(PlcStatus.type.Blower) + num.ToString();
                    item.AutoSize = true;
                    item.Text = item.Name;
                    item.CheckOnClick = true;

                    if (_listPlcStatusDisplay.Contains(t))
                    {
                        item.Checked = true;
                    }

                    if (PlcStatus.type.None == t ||
                        PlcStatus.type.Reserved == t)
                    {
                        item.Enabled = false;
                    }

                    item.CheckedChanged += Item_CheckedChanged;
                    _menuFixStatusHead.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Plus lines take the display name from the logistics naming table; other lines use
        /// PlcStatus.Text, so the same type can be labelled differently depending on line type.
        /// </summary>
        private string GetFixStatusHeadMenuName(PlcStatus.type t)
        {
            if (_isAutoLinePlus)
            {
                return AutoLineLogistics.Offer.Other.Other.PlcStatusName(t);
            }
            else
            {
                return PlcStatus.Text(t);
            }
        }

        /// <summary>
        /// On plus lines the width is at least 15 units per character of the plus display name. For
        /// example, a six-character name gives 90, so a table width of 80 becomes 90, while a table
        /// width of 120 stays 120.
        /// </summary>
        private int GetFixStatusHeadMenuWidth(PlcStatus.type t)
        {
            if (_isAutoLinePlus)
            {
                var length = PlcStatus.Width(t);
                return Math.Max(AutoLineLogistics.Offer.Other.Other.PlcStatusName(t).Length * 15, length);
            }
            else
            {
                // Non-plus lines use the table width unchanged.
                return PlcStatus.Width(t);
            }
        }

        /// <summary>
        /// Keeps _listPlcStatusDisplay and column visibility in step with one menu item, then saves
        /// the list; senders that are not FixStatusMunuItem are ignored.
        /// </summary>
        private void Item_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is FixStatusMunuItem)
            {
                FixStatusMunuItem item = ((FixStatusMunuItem)sender);
                if (item.Checked)
                {
                    // The Contains check keeps the saved list free of duplicate types even if the
                    // handler fires twice for the same item.
                    if (!_listPlcStatusDisplay.Contains(item.Typee))
                    {
                        _listPlcStatusDisplay.Add(item.Typee);
                    }

                    // A type may have a menu item but no grid column, so the lookup is guarded and
                    // only the list is updated in that case.
                    if (_dicFixStatusCol.ContainsKey(item.Typee))
                    {
                        _dicFixStatusCol[item.Typee].Visible = true;
                    }
                }
                else
                {
                    // List.Remove just returns false when the type is absent, so unchecking an
                    // item that was never saved is harmless.
                    _listPlcStatusDisplay.Remove(item.Typee);

                    if (_dicFixStatusCol.ContainsKey(item.Typee))
                    {
                        _dicFixStatusCol[item.Typee].Visible = false;
                    }
                }

                // Saving on every toggle means the selection survives a restart without a separate
                // save step.
                SavePlcStatusDisplay();
            }
        }

        /// <summary>
        /// Header cells report a row or column index of -1, so the checks limit the context menu to
        /// right-clicks on data cells.
        /// </summary>
        private void dataGridViewFixtureStatus_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //单元格右键菜单
            if (e.ColumnIndex >= 0 &&
                e.RowIndex >= 0 &&
                e.Button == MouseButtons.Right)
            {
                // The handler is chosen at click time from IsAutoLinePlus, so plus and plain lines
                // each build their own cell menu.
                if (IsAutoLinePlus)
                    dataGridViewFixtureStatus_Right_autolinePlus(sender, e);
                else
                    dataGridViewFixtureStatus_Right_autoline(sender, e);
            }
        }

    }


}
