/*
 * Fills cells of the fixture status grid and the floor temperature grid on demand. Each value is
 * computed from the line configuration in _autoLine.Config, the fixture list, and the live PLC and
 * channel state reached through Client. dataGridViewFixtureView_CC_1200ValueNeeded turns a row
 * into a fixture and looks up the PLC status block of that fixture's first device. It then
 * dispatches on the column type to one helper per column, and each helper writes e.Value and the
 * cell style. Most PLC helpers share one style rule: _styleNormal when at least one reported bit
 * is clear, _styleWarning when every reported bit is set, and _styleOffline whenever the fixture
 * is not online. dataGridViewFloorTemp_CC_1200ValueNeeded maps a column to an oven and a row to a
 * floor channel, then shows that channel's first auxiliary reading as a temperature.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using Microsoft.WindowsAPICodePack.Dialogs;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using NPOI.XSSF.UserModel;
using Network;
using Common;
using CommonCtrl;
using NetworkBase;
using BTSDALib;
using AutoLine;
using Regedit;
using Common.AutoLinePlusConfig;
using System.Collections.Concurrent;
using Interface;
using AutoLineProject;
using Newtonsoft.Json;
using Bramedor.BTS.Service;
using System.Web;
using Newtonsoft.Json.Linq;
using BTS.MiniCell352.OutputStatistical;
using BTS.MiniCell352.LineAllLog;
using BTS.MiniCell352.FireAlarm1230;
using NwCaliUI;
using System.Net.Http;
using System.Net.Http.Headers;
using Merry_BurninIn;
using FixtureConfig = AutoLine.FixtureConfig;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {
        private Dictionary<int, string> _dic3PTPlcLogCode = new Dictionary<int, string>();
        private List<FixtureStatus> ListFix;
        /// <summary>
        /// Source of every count the cell handlers below depend on: total devices, devices per
        /// fixture, per PLC, fixtures per PLC and floors per fixture. It also provides IsFixOnLine
        /// for the offline override and Client for channel lookup in the floor grid.
        /// </summary>
        private AutoLine.AutoLine _autoLine;
        private bool _isAutoLinePlus = false;
        private AutoExecution _autoLinePlus;
        private ShowAlarm _showAlarmWnd;
        private System.Threading.Thread _thread;
        private global::Interface.History.HistoryExport _historyExportWnd;
        private FixStatusPlus _historyLastFix;
        private QueryLockWnd _queryLockChlWnd;
        private AbnormalGridWnd _abnormalGridWnd;
        public StartUpFTPDelegate _StartUpFTP;
        private NwCaliUI.NwCaliUI _nwCaliUIWnd;
        private int _timerCount = 0;
        public AutoLineStopSign _autoLineStopSign;

        private OutputStatistical.AutoLineStatisticsPlusWnd _AutoLineStatisticsPlusWnd;

        private LineAllLog.AutoLineLog _queryAutoLineLogWnd;

        private global::Interface.AirPressure.MicroPositiveDetectionWnd _MicroPositiveDetectionWnd;

        private ManualSprayWnd _ManualSprayWndShow;
        private FireAlarmDropConnection _FireAlarmDropConnectionWnd;
        private CylinderAbnormalDisplayWnd _CylinderAbnormalDisplayWnd;
        private System.Threading.Thread _threadRealTime;
        private int _nRealTimeCount;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RichTextBox richTextBoxOutput;
        private System.Windows.Forms.RichTextBox richTextBoxAbnormalInfo;
        private System.Windows.Forms.RichTextBox richTextBoxFixErrorInfo;
        private DataGridViewMerge dataGridViewFixtureStatus;
        private CommonCtrl.DataGridViewNF dataGridViewFloorTemp;
        /// <summary>
        /// Cells in this column show the 1-based floor number. Every other column of the floor grid
        /// is read as an oven number by dataGridViewFloorTemp_CC_1200ValueNeeded.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn colFloorID;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.ContextMenuStrip contextMenuOutput;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOutputClear;
        private System.Windows.Forms.ToolStripMenuItem StripMenuItemOutputSave;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.Bar barStatus;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerFixtureStatus;
        private DevComponents.DotNetBar.PanelEx panelFixtureStatus;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemFixtureStatus;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemFloorTemp;
        private DevComponents.DotNetBar.DockSite barBottomDockSite;
        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager1;
        private DevComponents.DotNetBar.DockSite barLeftDockSite;
        private DevComponents.DotNetBar.DockSite barRightDockSite;
        private DevComponents.DotNetBar.DockSite dockSite5;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.DockSite barTopDockSite;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerFloorTemp;
        private DevComponents.DotNetBar.PanelEx panelFloorTemp;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerOutput;
        private DevComponents.DotNetBar.PanelEx panelOutput;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemOutput;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerAbnormalInfo;
        private DevComponents.DotNetBar.PanelEx panelAbnormalInfo;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemAbnormalInfo;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerFixErrorInfo;
        private DevComponents.DotNetBar.PanelEx panelFixErrorInfo;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemFixErrorInfo;
        private DevComponents.DotNetBar.Bar barOutPut;
        private DevComponents.DotNetBar.Bar batStatus;
        private DevComponents.DotNetBar.LabelItem lblStatus;
        private DevComponents.DotNetBar.ButtonItem btnItemStop;
        private DevComponents.DotNetBar.ButtonItem btnItemStart;
        private DevComponents.DotNetBar.ButtonItem btnItemSet;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.ButtonItem btnStatistical;
        private System.Windows.Forms.ToolStripMenuItem MenuItemViewHistoryLog;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripUpgradeZwj;
        private System.Windows.Forms.ToolStripMenuItem MenuItemReserveUpgradeZwj;
        private System.Windows.Forms.ToolStripMenuItem MenuItemReserveUpgreadXwj;
        private System.Windows.Forms.ToolStripMenuItem MenuItemUpgradeStatus;
        private System.Windows.Forms.ImageList imageList1;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerMES;
        private System.Windows.Forms.RichTextBox richTextBoxMES;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemMES;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerDPL;
        private System.Windows.Forms.RichTextBox richTextBoxDpl;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemDPL;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTray;
        private System.Windows.Forms.ToolStripMenuItem MenuItemTrayCode;
        private System.Windows.Forms.ToolStripMenuItem MenuItemTrayFinish;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOutputCopy;
        private System.Windows.Forms.ToolStripMenuItem MenuItemResetAlarm;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripScanBarcode;
        private System.Windows.Forms.ToolStripMenuItem ToolStripProcessRequest;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripProcessRequest;
        private System.Windows.Forms.ToolStripMenuItem manualEntryBarcodeToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripBed;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpenBed;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCloseBed;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpenHighVacuum;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCloseHighVacuum;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpenLowVacuum;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCloseLowVacuum;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpenSlight;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCloseSlight;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripLeakRate;
        private System.Windows.Forms.ToolStripMenuItem MenuItemViewBlockUp;
        private System.Windows.Forms.ToolStripMenuItem MenuItemViewLeakRate;
        private System.Windows.Forms.ToolStripMenuItem MenuItemViewNegativePressCali;
        private DevComponents.DotNetBar.ButtonItem btnQueryMesLock;
        private DevComponents.DotNetBar.ButtonItem btnMesErrList;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpenHighVacuumLeft;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCloseHighVacuumLeft;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpenLowVacuumLeft;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCloseLowVacuumLeft;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpenSlightLeft;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCloseSlightLeft;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpenHighVacuumRight;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCloseHighVacuumRight;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpenLowVacuumRight;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCloseLowVacuumRight;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpenSlightRight;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCloseSlightRight;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripLineMode;
        private System.Windows.Forms.ToolStripMenuItem MenuItemlineMode;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripLineState;
        private System.Windows.Forms.ToolStripMenuItem MenuItempLineState;
        private DevComponents.DotNetBar.ButtonItem btnLog;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripBedTFE;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpenBedTFE;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCloseBedTFE;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpenHighVacuumTFE;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCloseHighVacuumTFE;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpenLowVacuumTFE;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCloseLowVacuumTFE;
        private System.Windows.Forms.ToolStripMenuItem MenuItemCloseSlightTFE;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOpenSlightTFE;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripOrderTools;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOrderCali;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOrderNegaPress;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripLocationFunc;
        private System.Windows.Forms.ToolStripMenuItem MenuItemUnlock;
        private System.Windows.Forms.ToolStripMenuItem MenuItemInLock;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOutLock;
        private System.Windows.Forms.ToolStripMenuItem MenuItemOutInLock;
        private System.Windows.Forms.ToolStripMenuItem MenuItemAbnromalOut;
        private System.Windows.Forms.ToolStripMenuItem ToolStripEntryTrayRetest;
        private System.Windows.Forms.Timer timerFixError;
        private DevComponents.DotNetBar.ButtonItem btnItemFire;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainerFire;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemFire;
        private System.Windows.Forms.RichTextBox richTextBoxFire;
        private System.Windows.Forms.ToolStripMenuItem ToolStripCancelReq;
        private System.Windows.Forms.ToolStripMenuItem ToolStripManualExport;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripResendProcess;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemResend;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemQuery;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemModifyPLC;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripWX;
        private System.Windows.Forms.ToolStripMenuItem MenuItemTrayOut;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemUpCaliResult;
        private DevComponents.DotNetBar.PanelDockContainer panelDockContainer1;
        private DevComponents.DotNetBar.DockContainerItem dockContainerItemDcr;
        private AutoLine.WebReference_CapStep.CtiGetProcessFilePathAndStepByTrayIdServiceService ctiGetProcessFilePathAndStepByTrayIdServiceService1;
        private System.Windows.Forms.ContextMenuStrip cmsPlus;
        private System.Windows.Forms.ToolStripMenuItem ToolStripShowMicroPositive;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemLockReason;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripDFD;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEntryBarcode;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemExportData;
        private System.Windows.Forms.ToolStripMenuItem ToolStripmanualEntryStepPath;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripChlCheck;
        private System.Windows.Forms.ToolStripMenuItem MenuItemChlCheck;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripOperator;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOperator;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemChlCheck;

        /// <summary>
        /// Supplies one cell of the fixture status grid. Only fixture rows get a value. Each helper
        /// called from the switch writes e.Value and usually cell.Style itself, so this method only
        /// picks the fixture, the PLC status block and the helper. Columns whose type is not listed
        /// in the switch get nothing.
        /// </summary>
        private void dataGridViewFixtureView_CC_1200ValueNeeded(System.Windows.Forms.DataGridViewCell cell, FixDataGridViewCol col,
            DataGridViewCellValueEventArgs e)
        {
            // With OneZwjSomeFix set, this handler sets no value or style for any cell of the
            // grid.
            if (_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }
            // Rows split by configuration into three ranges. With TotalDevCount 40,
            // DevCountEachFixture 2 and CoolFixCount 2, rows 0 to 19 are fixture rows. Rows 20 and
            // 21 pass this check but fall through the next one with nothing set. Row 22 and beyond
            // return here.
            if (e.RowIndex >= _autoLine.Config.TotalDevCount / _autoLine.Config.DevCountEachFixture +
                _autoLine.Config.CoolFixCount)
            {
                return;
            }
            if (e.RowIndex < _autoLine.Config.TotalDevCount / _autoLine.Config.DevCountEachFixture)
            {
                // fid indexes ListFixStatus. The check below keeps it inside the list, so grid
                // rows beyond the tracked fixtures stay blank instead of throwing.
                int fid = RowIndexToFixIndex(e.RowIndex);

                if (fid + 1 > ListFixStatus.Count)
                {
                    return;
                }

                FixtureStatus oneFix = ListFixStatus[fid];
                Common.Device.PlcMiniCell plc = null;
                Common.Device dev = null;
                if (Client != null && Client.Connected)
                {

                    // The PLC block comes from the fixture's first device only. The ID is cast to
                    // byte, so it names the intended device only while it lies in 0 to 255.
                    dev = Client.LookForDev(this.DeviceType, (byte)oneFix.ListDevID[0]);
                }

                if (dev != null)
                {
                    // plc stays null when the client is disconnected or no device matches. The
                    // PLC-based helpers then fall back to their no-PLC output, which ends in the
                    // offline style when the fixture is not online.
                    plc = dev.PlcMiniCellStatus;
                }
                switch (col.ColType)
                {
                    // These two column types are listed only so that they receive no value from
                    // this handler.
                    case PlcStatus.type.c_bRealState:
                    case PlcStatus.type.c_bFormState:
                        break;
                    case PlcStatus.type.炉子ID:
                        GetOvenID(oneFix, e);
                        break;
                    case PlcStatus.type.fLocationFlag:
                        // Shows the 1-based row position, so row 0 shows 1 and row 19 shows 20.
                        e.Value = e.RowIndex + 1;
                        break;
                    case PlcStatus.type.通道ID:
                        CavityID(oneFix, e);
                        break;
                    case PlcStatus.type.wx1200通道在线状态:
                        OnCC_1200FixOnlineCellValueNeed(cell, e);
                        break;
                    case PlcStatus.type.wx1200设备在线状态:
                        OnLineMode(cell, oneFix, e);
                        break;
                    case PlcStatus.type.正常工作状态:
                        OnLineStatus(cell, oneFix, e);
                        break;
                    case PlcStatus.type.PLC1条码1:
                        OnMiniCellFixIcOrAg(plc, cell, e);
                        break;
                    case PlcStatus.type.PLC1开盖1:
                        OnMiniCellFixOpenOrClose(plc, cell, e);
                        break;
                    case PlcStatus.type.PLC1来料1:
                        OnMiniCellFixHaveMaterial(plc, cell, e);
                        break;
                    case PlcStatus.type.PLC1请求1:
                        OnMiniCellFixReq(plc, cell, e);
                        break;
                    case PlcStatus.type.PLC1移出1:
                        OnMiniCellFixMove1(plc, cell, e);
                        break;
                    case PlcStatus.type.PLC1移出2:
                        OnCC_1200FixMove2(plc, cell, e);
                        break;
                    case PlcStatus.type.PLC1屏蔽1:
                        OnMiniCellFixShield(plc, cell, e);
                        break;
                    case PlcStatus.type.PLC1温度1:
                        OnMiniCellFixTemp(plc, cell, e);
                        break;
                    case PlcStatus.type.fOvenFormOrCap:
                        OnCC_1200FixFormStatus(plc, cell, e, oneFix);
                        break;
                    case PlcStatus.type.fOvenCalibrationStatus:
                        OnCC_1200FixFinish1(plc, cell, e, oneFix);
                        break;
                    case PlcStatus.type.group1腔绝对舱压报警状态:
                        OnCC_1200Fix5VErr(plc, cell, e, oneFix);
                        break;
                    case PlcStatus.type.bRealTimeTestFlag1:
                        OnCC_1200FixLayerShield(plc, cell, e, oneFix);
                        break;
                    case PlcStatus.type.fTotalChlVoltageAlarm:
                        OnCC_1200FixChlErr(plc, cell, e, oneFix);
                        break;
                    case PlcStatus.type.fFanChlSel:
                        OnCC_1200FixFanState(plc, cell, e, oneFix);
                        break;
                }
            }

        }
        /// <summary>
        /// Groups fixtures into ovens of FixCountEachPlc fixtures each. With FixCountEachPlc 4,
        /// fixtures 1 to 4 give oven 1 and fixture 5 gives (5-1)/4+1 = 2. FixtureID is treated as
        /// 1-based.
        /// </summary>
        private void GetOvenID(FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            e.Value = (fix.FixtureID - 1) / _autoLine.Config.FixCountEachPlc + 1;
        }
        /// <summary>
        /// Position of the fixture inside its oven, 1-based. With FixCountEachPlc 4, fixture 4
        /// gives (4-1)%4+1 = 4 and fixture 5 gives (5-1)%4+1 = 1. This pairs with GetOvenID, so
        /// fixture 5 is oven 2, cavity 1.
        /// </summary>
        private void CavityID(FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            e.Value = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachPlc + 1;
        }
        /// <summary>
        /// Shows whether the fixture of this row is online. Value and style come only from
        /// IsFixOnLine. The two checks before it only set the tooltip text that IsFixOnLine
        /// receives by reference.
        /// </summary>
        private void OnCC_1200FixOnlineCellValueNeed(System.Windows.Forms.DataGridViewCell cell, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle curStyle;
            string text = string.Empty;

            // These branches decide just the starting tooltip text. The value and style they set
            // are always replaced by the IsFixOnLine result below.
            if (Client == null || !Client.Connected)
            {
                curStyle = _styleWarning;
                e.Value = Common.Resource.Resource.disconnect;
                text = Common.Resource.Resource.DisconServer;
            }
            else if (e.RowIndex >= (_autoLine.Config.TotalDevCount / _autoLine.Config.DevCountEachFixture))
            {
                curStyle = _styleWarning;
                e.Value = Common.Resource.Resource.disconnect;
                text = Common.Resource.Resource.FixNotConfig;
            }
            // Whatever IsFixOnLine leaves in text becomes the tooltip, so the disconnect or
            // not-configured text survives only if IsFixOnLine keeps it.
            if (_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex), ref text))
            {
                curStyle = _styleNormal;
                e.Value = Common.Resource.Resource.connect;
            }
            else
            {
                curStyle = _styleWarning;
                e.Value = Common.Resource.Resource.disconnect;
            }

            cell.Style = curStyle;
            cell.ToolTipText = text;
        }
        /// <summary>
        /// Builds one finish state per device of the fixture, joined by dashes. For example, two
        /// devices whose finish bits are set and clear give Resource.finish, a dash, then
        /// Resource.Unfinished, and the style is normal because one device is unfinished. With no
        /// PLC block, the value is left unset and the style stays offline unless the fixture is
        /// online.
        /// </summary>
        private void OnCC_1200FixFinish1(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e,
            FixtureStatus fix)
        {
            try
            {
                DataGridViewCellStyle curStyle = _styleOffline;
                List<bool> l_buf = new List<bool>();
                string text = string.Empty;
                int index = 0;
                if (plc != null)
                {
                    foreach (int iSonfix in fix.ListDevID)
                    {
                        // A fixture holding more devices than DevCountEachFixture has one extra
                        // last device. That device gets index DevCountEachFixture, one past the
                        // regular positions 0 to DevCountEachFixture-1.
                        if (fix.ListDevID.Count > _autoLine.Config.DevCountEachFixture && iSonfix == fix.ListDevID.Last())//双动子类型
                        {
                            index = _autoLine.Config.DevCountEachFixture;
                        }
                        else
                        {
                            // Position of the device inside its fixture. The iSonfix /
                            // DevCountEachPlc term subtracts one per completed PLC group of device
                            // IDs. With DevCountEachPlc 5 and DevCountEachFixture 2, device 3
                            // gives (3-1-0)%2 = 0 and device 7 gives (7-1-1)%2 = 1.
                            index = (iSonfix - 1 - (iSonfix / _autoLine.Config.DevCountEachPlc)) % _autoLine.Config.DevCountEachFixture;
                        }
                        // The bit chosen by the device index is read for this row's fixture
                        // position inside the PLC, so every device of the fixture is read from the
                        // same PLC block.
                        if (plc.GetPlcStatus(plc.GetFinish(index), MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                        {
                            text += Common.Resource.Resource.finish;
                            text += "-";
                            l_buf.Add(true);
                            // This style is provisional. The Contains(false) check after the loop
                            // sets the final style.
                            curStyle = _styleWarning;
                        }
                        else
                        {
                            text += Common.Resource.Resource.Unfinished;
                            text += "-";
                            l_buf.Add(false);
                        }
                    }
                    if (string.IsNullOrWhiteSpace(text))
                    {
                        e.Value = "";
                    }
                    else
                    {
                        // Removes the trailing dash left by the last appended state.
                        e.Value = text.Substring(0, text.Length - 1);
                    }
                    // Normal when any device is unfinished; warning only when every device reports
                    // finished.
                    if (l_buf.Contains(false))
                    {
                        curStyle = _styleNormal;
                    }
                    else
                    {
                        curStyle = _styleWarning;
                    }
                }

                // The offline check runs last, so it overrides any style chosen from the PLC bits.
                if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                {
                    curStyle = _styleOffline;
                }
                cell.Style = curStyle;
            }
            catch (Exception ex)
            {
                // Any exception ends the method here without further changes to the cell, so the
                // cell keeps whatever was written before the throw.
                ex.ToString();
            }
        }
        /// <summary>
        /// Shows each device's formation state, joined by dashes. A clear form-status bit always
        /// shows finish. For a set bit, the label depends on configuration: with IsBarcodeCustom,
        /// the PLC's c_bFormState bit chooses between Cap and Formation; otherwise the fixture's
        /// FormOrCap field chooses, and a busy device with neither type shows finish.
        /// </summary>
        private void OnCC_1200FixFormStatus(Common.Device.PlcMiniCell plc, DataGridViewCell cell,
            DataGridViewCellValueEventArgs e, FixtureStatus fix)
        {
            DataGridViewCellStyle curStyle = _styleOffline;
            List<bool> l_buf = new List<bool>();
            string text = string.Empty;
            int index = 0;

            if (_autoLine.Config.IsBarcodeCustom)
            {
                if (plc != null)
                {
                    foreach (int iSonfix in fix.ListDevID)
                    {
                        if (fix.ListDevID.Count > _autoLine.Config.DevCountEachFixture && iSonfix == fix.ListDevID.Last())//双动子类型
                        {
                            index = _autoLine.Config.DevCountEachFixture;
                        }
                        else
                        {
                            // Same device position formula as in the finish column. With
                            // DevCountEachPlc 5 and DevCountEachFixture 2, device 7 maps to
                            // (7-1-1)%2 = 1.
                            index = (iSonfix - 1 - (iSonfix / _autoLine.Config.DevCountEachPlc)) % _autoLine.Config.DevCountEachFixture;
                        }
                        if (plc.GetPlcStatus(plc.GetFormStatus(index), MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                        {
                            // The same fixture-level c_bFormState bit is read for every device, so
                            // all busy devices of one fixture get the same label.
                            if (plc.GetPlcStatus(Device.PlcMiniCell.type.c_bFormState, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                            {
                                text += Common.Resource.Resource.BeingCap;
                            }
                            else
                            {
                                text += Common.Resource.Resource.BeingFormation;
                            }
                            text += "-";
                            l_buf.Add(true);
                        }
                        else
                        {
                            text += Common.Resource.Resource.finish;
                            text += "-";
                            l_buf.Add(false);
                        }
                    }
                }
                // Unlike the finish and shield columns, this style check runs even when plc is
                // null. l_buf is then empty, Contains(false) is false, and the cell gets an empty
                // value in warning style unless the offline check below overrides it.
                if (string.IsNullOrWhiteSpace(text))
                {
                    e.Value = "";
                }
                else
                {
                    e.Value = text.Substring(0, text.Length - 1);
                }
                if (l_buf.Contains(false))
                {
                    curStyle = _styleNormal;
                }
                else
                {
                    curStyle = _styleWarning;
                }
            }
            else
            {
                if (plc != null)
                {
                    foreach (int iSonfix in fix.ListDevID)
                    {
                        if (fix.ListDevID.Count > _autoLine.Config.DevCountEachFixture && iSonfix == fix.ListDevID.Last())//双动子类型
                        {
                            index = _autoLine.Config.DevCountEachFixture;
                        }
                        else
                        {
                            index = (iSonfix - 1 - (iSonfix / _autoLine.Config.DevCountEachPlc)) % _autoLine.Config.DevCountEachFixture;
                        }
                        if (plc.GetPlcStatus(plc.GetFormStatus(index), MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                        {
                            // FormOrCap is read under fix.m_locker, so the read pairs with any
                            // code that changes it under the same lock and sees one consistent
                            // value.
                            lock (fix.m_locker)
                            {
                                if (FixtureStatus.FormOrCapType.Cap == fix.FormOrCap)
                                {
                                    text += Common.Resource.Resource.BeingCap;
                                }
                                else if (FixtureStatus.FormOrCapType.Form == fix.FormOrCap)
                                {
                                    text += Common.Resource.Resource.BeingFormation;
                                }
                                else//无
                                {
                                    text += Common.Resource.Resource.finish;
                                }
                                text += "-";
                            }
                            // A busy device counts as true even when its label says finish. The
                            // style therefore follows the PLC bit, not the label.
                            l_buf.Add(true);
                        }
                        else
                        {
                            text += Common.Resource.Resource.finish;
                            text += "-";
                            l_buf.Add(false);
                        }
                    }
                }
                if (string.IsNullOrWhiteSpace(text))
                {
                    e.Value = "";
                }
                else
                {
                    e.Value = text.Substring(0, text.Length - 1);
                }
                if (l_buf.Contains(false))
                {
                    curStyle = _styleNormal;
                }
                else
                {
                    curStyle = _styleWarning;
                }
            }

            // Offline overrides both branches, including the warning style given to an empty list.
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                curStyle = _styleOffline;
            }

            cell.Style = curStyle;
        }
        /// <summary>
        /// Reads only the first move-out bit, GetMove2(0), for this fixture. When set, it shows
        /// HaveTransplan in warning style; when clear, NoTransplan in normal style. With plc null,
        /// no value is written and the style is offline.
        /// </summary>
        private void OnCC_1200FixMove2(Common.Device.PlcMiniCell plc, DataGridViewCell cell,
            DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle curStyle = _styleOffline;
            if (plc != null)
            {
                if (plc.GetPlcStatus(plc.GetMove2(0), MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                {
                    e.Value = Common.Resource.Resource.HaveTransplan;
                    curStyle = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoTransplan;
                    curStyle = _styleNormal;
                }
            }

            // An online fixture with plc null keeps _styleOffline, because only this check can
            // change the starting style without a PLC block.
            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                curStyle = _styleOffline;
            }

            cell.Style = curStyle;
        }
        /// <summary>
        /// Reads the fixture-level group1腔绝对舱压报警状态 bit. When set, it shows Abnormal in warning
        /// style; when clear, Normal in normal style. Without a PLC block the value is left unset
        /// and the style is offline.
        /// </summary>
        private void OnCC_1200Fix5VErr(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e,
            FixtureStatus fix)
        {
            DataGridViewCellStyle curStyle = _styleOffline;
            if (plc != null)
            {
                if (plc.GetPlcStatus(Device.PlcMiniCell.type.group1腔绝对舱压报警状态, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                {
                    e.Value = Common.Resource.Resource.Abnormal;
                    curStyle = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Normal;
                    curStyle = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                curStyle = _styleOffline;
            }

            cell.Style = curStyle;
        }
        /// <summary>
        /// Reads the fixture-level fTotalChlVoltageAlarm bit. When set, it shows Abnormal in
        /// warning style; when clear, Normal in normal style. Without a PLC block the value is left
        /// unset and the style is offline.
        /// </summary>
        private void OnCC_1200FixChlErr(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e,
            FixtureStatus fix)
        {
            DataGridViewCellStyle curStyle = _styleOffline;
            if (plc != null)
            {
                if (plc.GetPlcStatus(Device.PlcMiniCell.type.fTotalChlVoltageAlarm, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                {
                    e.Value = Common.Resource.Resource.Abnormal;
                    curStyle = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Normal;
                    curStyle = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                curStyle = _styleOffline;
            }

            cell.Style = curStyle;
        }
        /// <summary>
        /// Reads the fixture-level fFanChlSel bit. When set, it shows HaveAlarm in warning style;
        /// when clear, NoAlarm in normal style. Without a PLC block the value is left unset and the
        /// style is offline.
        /// </summary>
        private void OnCC_1200FixFanState(Common.Device.PlcMiniCell plc, DataGridViewCell cell, DataGridViewCellValueEventArgs e,
            FixtureStatus fix)
        {
            DataGridViewCellStyle curStyle = _styleOffline;
            if (plc != null)
            {
                if (plc.GetPlcStatus(Device.PlcMiniCell.type.fFanChlSel, MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                {
                    e.Value = Common.Resource.Resource.HaveAlarm;
                    curStyle = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoAlarm;
                    curStyle = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
            {
                curStyle = _styleOffline;
            }

            cell.Style = curStyle;
        }
        /// <summary>
        /// Lists the shield state of every layer of every device in the fixture, joined by dashes,
        /// device by device and layer by layer. The style is normal when any layer is unshielded
        /// and warning only when all are shielded. Offline still overrides.
        /// </summary>
        private void OnCC_1200FixLayerShield(Common.Device.PlcMiniCell plc, DataGridViewCell cell,
            DataGridViewCellValueEventArgs e, FixtureStatus fix)
        {
            try
            {
                DataGridViewCellStyle curStyle = _styleOffline;
                List<bool> l_buf = new List<bool>();
                string text = string.Empty;
                int index = 0;
                if (plc != null)
                {
                    foreach (int iSonfix in fix.ListDevID)
                    {
                        if (fix.ListDevID.Count > _autoLine.Config.DevCountEachFixture && iSonfix == fix.ListDevID.Last())//双动子类型
                        {
                            index = _autoLine.Config.DevCountEachFixture;
                        }
                        else
                        {
                            index = (iSonfix - 1 - (iSonfix / _autoLine.Config.DevCountEachPlc)) % _autoLine.Config.DevCountEachFixture;
                        }
                        // Each device owns FloorCountEachFix / DevCountEachFixture layers. With 8
                        // floors and 2 devices, that is 4 layers each. Integer division drops any
                        // remainder floors.
                        for (int each_layerIndex = 0; each_layerIndex < _autoLine.Config.FloorCountEachFix / _autoLine.Config.DevCountEachFixture; each_layerIndex++)
                        {
                            // Layer bits are numbered device by device. With 4 layers per device,
                            // device index 1 and layer 2 read bit 1*4+2 = 6, and the extra device
                            // of a double fixture (index 2) reads bits 8 to 11.
                            if (plc.GetPlcStatus(plc.GetLayer(index * (_autoLine.Config.FloorCountEachFix / _autoLine.Config.DevCountEachFixture) + each_layerIndex), MiniCellRowIndexToFixIndexInPlc(e.RowIndex)))
                            {
                                text += Common.Resource.Resource.Shield;
                                text += "-";
                                l_buf.Add(true);
                                curStyle = _styleWarning;
                            }
                            else
                            {
                                text += Common.Resource.Resource.Unshielded;
                                text += "-";
                                l_buf.Add(false);
                            }
                        }
                    }
                    if (string.IsNullOrWhiteSpace(text))
                    {
                        e.Value = "";
                    }
                    else
                    {
                        // Removes the trailing dash left by the last appended layer state.
                        e.Value = text.Substring(0, text.Length - 1);
                    }
                    if (l_buf.Contains(false))
                    {
                        curStyle = _styleNormal;
                    }
                    else
                    {
                        curStyle = _styleWarning;
                    }
                }
                if (!_autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex)))
                {
                    curStyle = _styleOffline;
                }
                cell.Style = curStyle;
            }
            catch (Exception ex)
            {
                // Any exception ends the method here without further changes to the cell.
                ex.ToString();
            }
        }
        /// <summary>
        /// Supplies one cell of the floor temperature grid. Column colFloorID shows the floor
        /// number; every other column is an oven, and each row is a floor of that oven. The cell
        /// shows the first auxiliary value of that floor's channel, or nothing when the channel
        /// cannot be read.
        /// </summary>
        private void dataGridViewFloorTemp_CC_1200ValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }
            if (e.ColumnIndex == this.colFloorID.Index)
            {
                e.Value = e.RowIndex + 1;
                return;
            }

            // Without a connected client, every temperature cell stays empty; only the floor
            // numbers above are still shown.
            if (Client == null || !Client.Connected)
            {
                return;
            }
            int ovenID = e.ColumnIndex;
            // Oven IDs up to and including TotalFixCount pass. The configuration index below is
            // ovenID-1, so oven 1 reads configuration 0.
            if (ovenID > _autoLine.Config.TotalFixCount)
            {
                return;
            }

            List<FixtureConfig> lFixChl = _autoLine.Config.GetChlConfig(ovenID - 1);
            int index = e.RowIndex;

            // The grid has one row past the last floor. That row reuses the last floor's channel:
            // with FloorCountEachFix 8, row 8 reads channel entry 7.
            if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
            {
                index = e.RowIndex - 1;
            }
            // Skips rows with no configured channel, for example when an oven has fewer channel
            // entries than the grid has rows.
            if (index < 0 || index >= lFixChl.Count)
            {
                return;
            }
            // Device ID of the channel. Each oven contributes DevCountEachFixture IDs, and each
            // completed PLC group of ovens adds one more. With DevCountEachFixture 2 and
            // FixCountEachPlc 4, oven 5 and DevID 1 give 4*2+1+1 = 10.
            int wxID = (ovenID - 1) * _autoLine.Config.DevCountEachFixture + lFixChl[index].DevID + (ovenID - 1) / _autoLine.Config.FixCountEachPlc;
            Channel ch = _autoLine.Client.LookForChl(DeviceType, wxID, (int)lFixChl[index].UnitID, lFixChl[index].ChlID);
            // An unknown or offline channel leaves the cell empty.
            if (ch == null || !ch.IsOnline)
            {
                return;
            }
            // The temperature comes from the first auxiliary channel, so a channel without any
            // auxiliary channel leaves the cell empty.
            if (ch.ListAuxChl.Count <= 0)
            {
                return;
            }
            // The extra row shows a reading only for the last oven of each PLC group. With
            // FixCountEachPlc 4, ovens 4 and 8 show a temperature, while ovens 1 to 3 and 5 to 7
            // show the fixed text "0.0".
            if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
            {
                if (ovenID % _autoLine.Config.FixCountEachPlc != 0)
                {
                    e.Value = "0.0";
                    return;
                }

            }
            // CCap is narrowed to a 16-bit signed value before it becomes a double, so only what
            // fits that range reaches the display conversion.
            double value1 = (short)ch.ListAuxChl[0].CCap;
            // The raw number is turned into the configured temperature unit's display text by
            // _sysConfig.SysUnit before it is shown.
            string value = _sysConfig.SysUnit.ToDisplayTempStr(value1.ToString(), false);
            e.Value = $"{value}";
        }
    }
}
