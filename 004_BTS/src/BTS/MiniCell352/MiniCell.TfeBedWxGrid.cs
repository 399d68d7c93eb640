/*
 * Drives the TFE bed right-click menu and fills the outsourced layout of the fixture status grid.
 * When the menu opens, the handler works out the device and position from the single selected
 * fixture, cancels the menu for fixtures it cannot control, and sets the labels, enabled flags and
 * tooltips of the bed and vacuum items from the PLC bed status. OpenTFEBed, CloseTFEBed and
 * SendTFEBedCtrl redo the selection and position checks, send the command through the client and
 * log it with OutPut. The value-needed handler splits grid rows into fixture rows, which come
 * first, and cooling cabinet rows after TotalFixCount. It then dispatches on the column type to
 * fill methods, which set the cell value and pick one of the shared _styleNormal, _styleWarning or
 * _styleOffline styles.
 */
using AutoLine;
using BTSDALib;
using Common;
using Common.AutoLinePlusConfig;
using static Common.Device;
using Common.Resource;
using NetworkBase;
using Newtonsoft.Json;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using Interface;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataSet = System.Data.DataSet;
using NPOI.SS.Formula.Functions;
using Network;
using System.Collections.Concurrent;
using System.Data.SqlTypes;
using Common.Helper;
using System.Net.NetworkInformation;
using System.Data.SqlClient;
using static System.ComponentModel.Design.ObjectSelectorEditor;
using Common.Log;
using static System.Net.Mime.MediaTypeNames;
using CommonCtrl;
using DBC.Net;
using Merry_BurninIn;
using PlcStatus = Common.Device.PlcStatus;
namespace BTS.MiniCell352
{
    //界面类
    public partial class MiniCell : System.Windows.Forms.Form, Common.AutoLinePlusConfig.ILogInfo
    {
        /// <summary>
        /// Cancels the menu unless exactly one fixture is selected, its position within its device
        /// is 0 to 2, the device is found and the fixture is online. For example, with
        /// FixCountEachDev = 8 and FixtureID = 11, nPosID = 10 % 8 = 2 and the device ID is 10 / 8
        /// + 1 = 2, so the menu stays open. FixtureID 12 gives nPosID 3 and cancels it.
        /// </summary>
        private void contextMenuStripTFEBed_Opening(object sender, CancelEventArgs e)
        {
            List<FixtureStatus> fixsSelected = LookForSelectedFixs();
            if (fixsSelected.Count != 1)
            {
                e.Cancel = true;
                return;
            }

            FixtureStatus fix = fixsSelected[0];
            int nPosID = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
            if (nPosID >= 3)
            {
                //只有前3个可以控制
                e.Cancel = true;
                return;
            }

            // Device IDs are 1-based: the zero-based fixture index divided by the fixtures per
            // device, plus one.
            ushort usDevID = (byte)((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev + 1);
            Device dev = _autoLine.Client.LookForDev(DeviceType, usDevID);
            // IsFixOnLine takes the zero-based fixture index, so FixtureID - 1 is passed, not the
            // ID.
            if (dev == null || !_autoLine.IsFixOnLine((fix.FixtureID - 1)))
            {
                e.Cancel = true;
                return;
            }

            //临时改变右击菜单，显示层中文名称
            string strFloor = Device.PlcTFE.GetFloorStr(nPosID + 1);
            MenuItemOpenBedTFE.Text = string.Format("{0} {1}", strFloor, Resource.openBed);
            MenuItemCloseBedTFE.Text = string.Format("{0} {1}", strFloor, Resource.closeBed);

            bool bFind = false;
            string strReason = String.Empty;
            // Numbered vacuum labels are used only when exactly one cell is selected and it lies
            // in one of the four high vacuum columns. nOrder is that column type's distance from
            // WX_TFE_High_Vacuum_1, so the third high vacuum column gives nOrder 2 and a label
            // such as "<floor>3# ...".
            if (dataGridViewFixtureStatus.SelectedCells.Count == 1)
            {
                FixDataGridViewCol col = dataGridViewFixtureStatus.Columns[dataGridViewFixtureStatus.SelectedCells[0].ColumnIndex] as FixDataGridViewCol;
                if (col != null)
                {
                    if(col.ColType == PlcStatus.type.WX_TFE_High_Vacuum_1 || col.ColType == PlcStatus.type.WX_TFE_High_Vacuum_2 ||
                       col.ColType == PlcStatus.type.WX_TFE_High_Vacuum_3 || col.ColType == PlcStatus.type.WX_TFE_High_Vacuum_4)
                    {
                        bFind = true;
                        int nOrder = col.ColType - PlcStatus.type.WX_TFE_High_Vacuum_1;
                        MenuItemOpenHighVacuumTFE.Text = string.Format("{0}{1}# {2}", strFloor, nOrder + 1, Resource.openHighVacuum);
                        MenuItemCloseHighVacuumTFE.Text = string.Format("{0}{1}# {2}", strFloor, nOrder + 1, Resource.closeHighVacuum);
                        MenuItemOpenLowVacuumTFE.Text = string.Format("{0}{1}# {2}", strFloor, nOrder + 1, Resource.openLowVacuum);
                        MenuItemCloseLowVacuumTFE.Text = string.Format("{0}{1}# {2}", strFloor, nOrder + 1, Resource.closeLowVacuum);
                        MenuItemOpenSlightTFE.Text = string.Format("{0}{1}# {2}", strFloor, nOrder + 1, Resource.openSlightVacuum);
                        MenuItemCloseSlightTFE.Text = string.Format("{0}{1}# {2}", strFloor, nOrder + 1, Resource.closeSlightVacuum);

                    }
                }
            }
            // The fixture count was already checked to be 1, so this branch runs whenever no
            // vacuum column matched, and the menu then shows the floor-only labels.
            if(!bFind && fixsSelected.Count == 1)
            {
                bFind = true;
                MenuItemOpenHighVacuumTFE.Text = string.Format("{0} {1}", strFloor, Resource.openHighVacuum);
                MenuItemCloseHighVacuumTFE.Text = string.Format("{0} {1}", strFloor, Resource.closeHighVacuum);
                MenuItemOpenLowVacuumTFE.Text = string.Format("{0} {1}", strFloor, Resource.openLowVacuum);
                MenuItemCloseLowVacuumTFE.Text = string.Format("{0} {1}", strFloor, Resource.closeLowVacuum);
                MenuItemOpenSlightTFE.Text = string.Format("{0} {1}", strFloor, Resource.openSlightVacuum);
                MenuItemCloseSlightTFE.Text = string.Format("{0} {1}", strFloor, Resource.closeSlightVacuum);
            }
            
            if (bFind == false)
            {
                e.Cancel = true;
                return;
            }
            // AllowBedCtrl fills strReason through ref. When control is refused, all eight items
            // are disabled with that reason as their tooltip and the method returns before the bed
            // status is read.
            if(dev.PlcStatusTFE.AllowBedCtrl(nPosID, ref strReason) == false)
            {
                MenuItemOpenBedTFE.Enabled = false;
                MenuItemCloseBedTFE.Enabled = false;


                MenuItemOpenHighVacuumTFE.Enabled = false;
                MenuItemCloseHighVacuumTFE.Enabled = false;
                MenuItemOpenLowVacuumTFE.Enabled = false;
                MenuItemCloseLowVacuumTFE.Enabled = false;
                MenuItemOpenSlightTFE.Enabled = false;
                MenuItemCloseSlightTFE.Enabled = false;

                MenuItemOpenBedTFE.ToolTipText = strReason;
                MenuItemCloseBedTFE.ToolTipText = strReason;
                MenuItemOpenHighVacuumTFE.ToolTipText = strReason;
                MenuItemCloseHighVacuumTFE.ToolTipText = strReason;
                MenuItemOpenLowVacuumTFE.ToolTipText = strReason;
                MenuItemCloseLowVacuumTFE.ToolTipText = strReason;
                MenuItemOpenSlightTFE.ToolTipText = strReason;
                MenuItemCloseSlightTFE.ToolTipText = strReason;
                return;
            }
            // The six vacuum items are enabled only while the bed is Up. Every path below sets the
            // enabled flag and tooltip of every item, so state left over from an earlier opening
            // never carries into this one.
            if (dev.PlcStatusTFE.BedSttus[nPosID] == Device.PlcTFE.BedStatusType.Up)
            {
                //床位上升时可以控制真空
                MenuItemOpenHighVacuumTFE.Enabled = true;
                MenuItemCloseHighVacuumTFE.Enabled = true;
                MenuItemOpenLowVacuumTFE.Enabled = true;
                MenuItemCloseLowVacuumTFE.Enabled = true;
                MenuItemOpenSlightTFE.Enabled = true;
                MenuItemCloseSlightTFE.Enabled = true;

                MenuItemOpenHighVacuumTFE.ToolTipText = String.Empty;
                MenuItemCloseHighVacuumTFE.ToolTipText = String.Empty;
                MenuItemOpenLowVacuumTFE.ToolTipText = String.Empty;
                MenuItemCloseLowVacuumTFE.ToolTipText = String.Empty;
                MenuItemOpenSlightTFE.ToolTipText = String.Empty;
                MenuItemCloseSlightTFE.ToolTipText = String.Empty;
            }
            else
            {
                // Any bed status other than Up disables vacuum control, with a tooltip for each
                // vacuum kind.
                MenuItemOpenHighVacuumTFE.Enabled = false;
                MenuItemCloseHighVacuumTFE.Enabled = false;
                MenuItemOpenLowVacuumTFE.Enabled = false;
                MenuItemCloseLowVacuumTFE.Enabled = false;
                MenuItemOpenSlightTFE.Enabled = false;
                MenuItemCloseSlightTFE.Enabled = false;

                MenuItemOpenHighVacuumTFE.ToolTipText = Resource.highVacuumWhenUp;
                MenuItemCloseHighVacuumTFE.ToolTipText = Resource.highVacuumWhenUp;
                MenuItemOpenLowVacuumTFE.ToolTipText = Resource.lowVacuumWhenUp;
                MenuItemCloseLowVacuumTFE.ToolTipText = Resource.lowVacuumWhenUp;
                MenuItemOpenSlightTFE.ToolTipText = Resource.slightVacuumWhenUp;
                MenuItemCloseSlightTFE.ToolTipText = Resource.slightVacuumWhenUp;
            }


            // Up allows only opening, Down allows only closing, and any other status, such as one
            // in motion or unknown, disables both bed items with both explanatory tooltips.
            if (dev.PlcStatusTFE.BedSttus[nPosID] == Device.PlcTFE.BedStatusType.Up)
            {
                //上升可以打开床位，不可以关闭床位
                MenuItemOpenBedTFE.Enabled = true;
                MenuItemCloseBedTFE.Enabled = false;

                MenuItemOpenBedTFE.ToolTipText = String.Empty;
                MenuItemCloseBedTFE.ToolTipText = Resource.closeBedWhenDown;
            }
            else if (dev.PlcStatusTFE.BedSttus[nPosID] == Device.PlcTFE.BedStatusType.Down)
            {
                //下降可以关闭床位，不可以打开床位
                MenuItemOpenBedTFE.Enabled = false;
                MenuItemCloseBedTFE.Enabled = true;

                MenuItemOpenBedTFE.ToolTipText = Resource.openBedWhenUp;
                MenuItemCloseBedTFE.ToolTipText = String.Empty;

            }
            else
            {
                MenuItemOpenBedTFE.Enabled = false;
                MenuItemCloseBedTFE.Enabled = false;

                MenuItemOpenBedTFE.ToolTipText = Resource.openBedWhenUp;
                MenuItemCloseBedTFE.ToolTipText = Resource.closeBedWhenDown;
            }

        }

        /// <summary>
        /// Returns the position-based floor number unchanged as a byte. Callers pass nPosID + 1,
        /// which is 1 to 3 after the position check.
        /// </summary>
        private byte GetTFEFloorID(int nFloorID)
        {
            return (byte)(nFloorID);
        }

        /// <summary>
        /// Redoes the single-selection and position checks because the selection may change after
        /// the menu opens. It does not check device presence, online state or AllowBedCtrl itself;
        /// those gates apply only when the menu opens.
        /// </summary>
        private void OpenTFEBed()
        {
            List<FixtureStatus> fixsSelected = LookForSelectedFixs();
            if (fixsSelected.Count != 1)
                return;

            FixtureStatus fix = fixsSelected[0];
            int nPosID = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
            if (nPosID >= 3)
            {
                //只有前3个可以控制
                return;
            }

            ushort usDevID = (ushort)((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev + 1);
            // true asks the device to open the bed on that floor, and the log line records the
            // floor number.
            _autoLine.Client.SendBedOpenClose(DeviceType, usDevID, GetTFEFloorID(nPosID + 1), true);
            OutPut(fix.FixtureID, string.Format(Resource1.SdOpPressCom, GetTFEFloorID(nPosID + 1)), Common.Log.Leaver.Client);
        }

        /// <summary>
        /// Mirrors OpenTFEBed, but sends false to SendBedOpenClose and logs with the close message.
        /// </summary>
        private void CloseTFEBed()
        {
            List<FixtureStatus> fixsSelected = LookForSelectedFixs();
            if (fixsSelected.Count != 1)
                return;

            FixtureStatus fix = fixsSelected[0];
            int nPosID = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
            if (nPosID >= 3)
            {
                //只有前3个可以控制
                return;
            }

            ushort usDevID = (byte)((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev + 1);
            _autoLine.Client.SendBedOpenClose(DeviceType, usDevID, GetTFEFloorID(nPosID + 1), false);
            OutPut(fix.FixtureID, string.Format(Resource1.SdClsPressCom, GetTFEFloorID(nPosID + 1)), Common.Log.Leaver.Client);

        }

        /// <summary>
        /// Sends one vacuum command for each selected cell in a high vacuum column. Cells in other
        /// columns are ignored, so nothing is sent if none match. The position always uses the
        /// floor of the single selected fixture, not the row of each cell.
        /// </summary>
        private void SendTFEBedCtrl(PlcStatus.CtrlType ctrlType, string strCtrlType,  bool bOpen)
        {
            List<FixtureStatus> fixsSelected = LookForSelectedFixs();
            if (fixsSelected.Count != 1)
                return;

            FixtureStatus fix = fixsSelected[0];
            int nPosID = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
            if (nPosID >= 3)
            {
                //只有前3个可以控制
                return;
            }



            ushort usDevID = (ushort)((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev + 1);
            // strAction is used only in the log text. The command itself carries bOpen.
            string strAction = Resource.Open;
            if (bOpen == false)
                strAction = Resource.close;
         
            foreach (DataGridViewCell cell in dataGridViewFixtureStatus.SelectedCells)
            {
                FixDataGridViewCol col = dataGridViewFixtureStatus.Columns[cell.ColumnIndex] as FixDataGridViewCol;
                if (col != null)
                {
                    if (col.ColType == PlcStatus.type.WX_TFE_High_Vacuum_1 || col.ColType == PlcStatus.type.WX_TFE_High_Vacuum_2 ||
                       col.ColType == PlcStatus.type.WX_TFE_High_Vacuum_3 || col.ColType == PlcStatus.type.WX_TFE_High_Vacuum_4)
                    {
                        // nFixID is the column's distance from WX_TFE_High_Vacuum_1, from 0 to 3,
                        // which picks one of the four vacuum units on the floor.
                        int nFixID = col.ColType - PlcStatus.type.WX_TFE_High_Vacuum_1;
                        // Each floor holds four consecutive positions. For example, floor 2
                        // (nPosID 1) and the third vacuum column (nFixID 2) give (2 - 1) * 4 + 2 +
                        // 1 = 7, and floors 1 to 3 cover positions 1 to 12.
                        int nPos = (GetTFEFloorID(nPosID + 1) - 1) * 4 + nFixID + 1;                      
                        _autoLine.Client.SendBedCtrl(DeviceType, usDevID, (byte)nPos, ctrlType, bOpen);                 
                        OutPut(fix.FixtureID, string.Format(Resource2.SendManualCmd, strAction, strCtrlType), Common.Log.Leaver.Client);
                    }

                }
            }
        }

      

       




        #region 界面适应外包数据

        /// <summary>
        /// Fills one virtual-mode cell for the outsourced layout. The handler does nothing unless
        /// OneZwjSomeFix is set, and rows at or past TotalFixCount + CoolFixCount get no value.
        /// </summary>
        private void dataGridViewFixtureView_WXValueNeeded(DataGridViewCell cell, FixDataGridViewCol col, DataGridViewCellValueEventArgs e)
        {
            if (!_autoLine.Config.OneZwjSomeFix)
                return;
            if (e.RowIndex >= _autoLine.Config.TotalFixCount + _autoLine.Config.CoolFixCount)
                return;

            Device dev = null;
            Device.PlcM2AU plc = null;
            //冷柜
            int pos = e.RowIndex;
            // Rows from TotalFixCount onward are cooling cabinet rows.
            if (pos >= _autoLine.Config.TotalFixCount)
            {
                // Picks the first online device whose PlcM2AUStatus has cooling entries. If none
                // has any, plc is left as the status of the last online device checked, or null if
                // no device is online.
                for (int i = 0; i < _autoLine.Config.TotalDevCount; i++)
                {
                    dev = _autoLine.Client.LookForDev(DeviceType, (byte)(i + 1));
                    if (dev != null && dev.IsOnline)
                    {
                        plc = dev.PlcM2AUStatus;
                        if (plc.ListCoolStatus.Count > 0)
                            break;
                    }
                }

                // Converts the row to a zero-based cooling index. For example, with TotalFixCount
                // 48, row 50 gives cooling index 2.
                int nCoolIndex = e.RowIndex - _autoLine.Config.TotalFixCount;
                // Column types not listed leave e.Value unset, so those cells stay empty on
                // cooling rows.
                switch (col.ColType)
                {
                    case PlcStatus.type.ID:
                        OnWXCoolDevID(e);
                        break;
                    case PlcStatus.type.WX_FixtureID:
                        OnWXCoolFixID(nCoolIndex, e);
                        break;
                    case PlcStatus.type.M2AU_ConnectStatus:
                        OnM2AuCoolConnectStatus(plc, cell, nCoolIndex, e);
                        break;
                    case PlcStatus.type.M2AU_LineMode:
                        OnM2AuCoolLineMode(plc, cell, nCoolIndex, e);
                        break;
                    case PlcStatus.type.M2AU_LineStatus:
                        OnM2AuCoolLineStatus(plc, cell, nCoolIndex, e);
                        break;
                    case PlcStatus.type.M2AU_Auto:
                        OnM2AuCoolAuto(plc, cell, nCoolIndex, e);
                        break;
                    case PlcStatus.type.M2AU_TempAlarm:
                        OnM2AuCoolTempAlarm(plc, cell, nCoolIndex, e);
                        break;
                    case PlcStatus.type.M2AU_Smoke:
                        OnWXCoolSmoke(plc, cell, nCoolIndex, e);
                        break;
                    case PlcStatus.type.WX_OpenOrClose:
                        OnWXCoolOpenOrClose(plc, cell, nCoolIndex, e);
                        break;
                    case PlcStatus.type.M2AU_HaveMaterial:
                        OnM2AuCoolHaveMaterial(plc, cell, nCoolIndex, e);
                        break;
                    case PlcStatus.type.WX_Req:
                        OnWXCoolReq(plc, cell, nCoolIndex, e);
                        break;
                    case PlcStatus.type.WX_PowerWorking:
                        OnWXCoolPowerWorking(plc, cell, nCoolIndex, e);
                        break;
                    case PlcStatus.type.M2AU_Finish:
                        OnM2AuCoolFinish(plc, cell, nCoolIndex, e);
                        break;
                    case PlcStatus.type.M2AU_Allow_Move:
                        OnM2AuCoolAllowMove(plc, cell, nCoolIndex, e);
                        break;
                    case PlcStatus.type.M2AU_Press:
                        OnM2AuCoolPress(plc, cell, nCoolIndex, e);
                        break;
                    case PlcStatus.type.M2AU_AllNG:
                        OnM2AuCoolAllNG(plc, cell, nCoolIndex, e);
                        break;
                    case PlcStatus.type.M2AU_ALL_COL_NG:
                        OnWXCoolAllColNG(plc, cell, nCoolIndex, e);
                        break;
                    case PlcStatus.type.M2AU_FIRE_ALARM:
                        OnWXCoolFireAlarm(plc, cell, nCoolIndex, e);
                        break;
                    case PlcStatus.type.WX_FixtureDoor:
                        OnWXCoolFixOpen(plc, cell, nCoolIndex, e);
                        break;
                    case PlcStatus.type.M2AU_PressAlarm:
                        OnM2AuCoolPressAlarm(plc, cell, nCoolIndex, e);
                        break;
                    case PlcStatus.type.WX_Cali:
                        OnM2AuCoolCali(plc, cell, nCoolIndex, e);
                        break;
                    case PlcStatus.type.WX_CellInfo:
                        OnWXCellInfo(nCoolIndex, e);
                        break;
                    case PlcStatus.type.WX_SetPress:
                        OnM2AuCoolSetPress(plc, cell, nCoolIndex, e);
                        break;
                    case PlcStatus.type.WX_TestPress:
                        OnM2AuCoolTestPress(plc, cell, nCoolIndex, e);
                        break;
                    case PlcStatus.type.WX_SafeDoor:
                        OnWXCoolSafeDoor(plc, cell, nCoolIndex, e);
                        break;
                    case PlcStatus.type.M2AU_Smoke2:
                        OnWXSmoke2(plc, cell, nCoolIndex, e);
                        break;
                    case PlcStatus.type.WX_MesFireAlarm:
                        OnWXCoolMesFireAlarm(plc, cell, nCoolIndex, e);
                        break;
                }
                // Returning here keeps cooling rows out of the fixture handling below.
                return;
            }

            //以下为设备
            ushort usDevID = (ushort)(pos / _autoLine.Config.FixCountEachDev + 1);
            // Fixture rows map to devices by integer division; for example, with FixCountEachDev
            // 8, row 13 belongs to device 2. Rows past ListFixStatus but still below TotalFixCount
            // show only the device ID, and "--" in every other column.
            if (pos >= ListFixStatus.Count)
            {
                if(col.ColType == PlcStatus.type.ID)     
                    e.Value = usDevID;                
                else
                    e.Value = "--";
                return;
            }

            FixtureStatus fix = ListFixStatus[pos];
            // The device is looked up only while Client is connected. Otherwise plc stays null and
            // the status handlers leave the value unset and show the offline style.
            if (Client != null && Client.Connected)
            {
                dev = Client.LookForDev(DeviceType, usDevID);
                
            }
            if (dev != null)
            {
               plc = dev.PlcM2AUStatus;
              
            }
            // TFEnum is the column type's offset from WX_TFE_Dcir_25ChTemp, 0 for that column
            // itself, and it is computed for any type at or above it. The five 25-channel
            // temperature columns all go to one handler, which tells them apart by this offset.
            int TFEnum = 0;
            if(col.ColType >= PlcStatus.type.WX_TFE_Dcir_25ChTemp)
            {
                TFEnum = col.ColType - PlcStatus.type.WX_TFE_Dcir_25ChTemp;
                
            }
            switch (col.ColType)
            {
                case PlcStatus.type.ID:
                    OnWXDevID(usDevID, e);
                    break;
                case PlcStatus.type.WX_FixtureID:
                    OnWXFixID(fix, e);
                    break;
                case PlcStatus.type.M2AU_ConnectStatus:
                    OnConnectStatus(cell, e);
                    break;
                case PlcStatus.type.M2AU_LineMode:
                    OnLineMode(cell, fix, e);
                    break;
                case PlcStatus.type.M2AU_LineStatus:
                    OnLineStatus(cell, fix, e);
                    break;
                case PlcStatus.type.M2AU_Auto:
                    OnM2AuAuto(plc, cell, fix, e);
                    break;
                case PlcStatus.type.M2AU_TempAlarm:
                    OnM2AuTempAlarm(plc, cell, fix, e);
                    break;
                case PlcStatus.type.M2AU_Smoke:
                    OnM2AuSmoke(plc, cell, fix, e);
                    break;
                case PlcStatus.type.M2AU_Smoke2:
                    OnM2AuSmoke2(plc, cell, fix, e);
                    break;
                case PlcStatus.type.WX_OpenOrClose:
                    OnWXOpenOrClose(plc, cell, fix, e);
                    break;
                case PlcStatus.type.M2AU_HaveMaterial:
                    OnM2AuHaveMaterial(plc, cell, fix, e);
                    break;
                case PlcStatus.type.WX_Req:
                    OnWXReq(plc, cell, fix, e);
                    break;
                case PlcStatus.type.WX_PowerWorking:
                    OnWXPowerWorking(plc, cell, fix, e);
                    break;
                case PlcStatus.type.M2AU_Finish:
                    OnM2AuFinish(plc, cell, fix, e);
                    break;
                case PlcStatus.type.M2AU_Allow_Move:
                    OnM2AuAllowMove(plc, cell, fix, e);
                    break;
                case PlcStatus.type.M2AU_Press:
                    OnM2AuPress(plc, cell, fix, e);
                    break;
                case PlcStatus.type.M2AU_AllNG:
                    OnM2AuAllNG(plc, cell, fix, e);
                    break;
                case PlcStatus.type.M2AU_ALL_COL_NG:
                    OnWXAllColNG(plc, cell, fix, e);
                    break;                
                case PlcStatus.type.M2AU_FIRE_ALARM:
                    OnWXFireAlarm(plc, cell, fix, e);
                    break;
                case PlcStatus.type.WX_FixtureDoor:
                    OnWXFixOpen(plc, cell, fix, e);
                    break;
                case PlcStatus.type.M2AU_PressAlarm:
                    OnM2AuPressAlarm(plc, cell, fix, e);
                    break;
                case PlcStatus.type.WX_Cali:
                    OnM2AuCali(plc, cell, fix, e);
                    break;
                case PlcStatus.type.WX_CellInfo:
                    OnWXCellInfo(fix.FixtureID, e);
                    break;
                case PlcStatus.type.WX_SetPress:
                    OnWXSetPress(plc, cell, fix, e);
                    break;
                case PlcStatus.type.WX_TestPress:
                    OnWXTestPress(plc, cell, fix, e);
                    break;
                case PlcStatus.type.WX_SafeDoor:
                    OnWXSafeDoor(plc, cell, fix, e);
                    break;
                case PlcStatus.type.WX_MesFireAlarm:
                    OnWXMesFireAlarm(plc, cell, fix, e);
                    break;
                case PlcStatus.type.WX_TFE_Dcir_25ChTemp:
                    OnWxDcir25chTempDetection(cell, e, TFEnum);
                    break;
                case PlcStatus.type.WX_TFE_Env_25ChTemp:
                    OnWxDcir25chTempDetection(cell, e, TFEnum);
                    break;
                case PlcStatus.type.WX_TFE_Isotonic_25ChTemp:
                    OnWxDcir25chTempDetection(cell, e, TFEnum);
                    break;
                case PlcStatus.type.WX_TFE_Trace_25ChTemp:
                    OnWxDcir25chTempDetection(cell, e, TFEnum);
                    break;
                case PlcStatus.type.WX_TFE_Warm_25ChTemp:
                    OnWxDcir25chTempDetection(cell, e, TFEnum);
                    break;
            }
        }

        #region 外包界面填充-化成柜

        private void OnWXDevID(ushort sDevID, DataGridViewCellValueEventArgs e)
        {
            e.Value = sDevID;
        }

        /// <summary>
        /// Shows the value _autoLine.Calculation returns for the fixture ID with a second argument
        /// of 0, not the raw FixtureID.
        /// </summary>
        private void OnWXFixID(FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            e.Value = _autoLine.Calculation(fix.FixtureID, 0);
        }

        /// <summary>
        /// Looks up the cell text in AutoLineConfig.DicFixMapCellNew and shows "无" when there is no
        /// entry. Fixture rows pass FixtureID, while cooling rows pass their zero-based cooling
        /// index, both as keys into the same dictionary.
        /// </summary>
        private void OnWXCellInfo(int fixID, DataGridViewCellValueEventArgs e)
        {
            if (AutoLineConfig.DicFixMapCellNew.ContainsKey(fixID))
            {
                e.Value = AutoLineConfig.DicFixMapCellNew[fixID];
            }
            else
            {
                e.Value = "无";
            }
        }

        /// <summary>
        /// Shared pattern of the fill methods below. The index within the device selects the entry
        /// in ListHotStatus, and if the index is past that list the method returns with neither
        /// value nor style set. A null plc leaves the value unset with the offline style. A set bit
        /// here shows Work with the warning style, and a clear bit shows Non_work with the normal
        /// style.
        /// </summary>
        private void OnWXPowerWorking(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (nIndex >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nIndex], Device.PlcM2AU.type.PowerWorking_Cell))
                {
                    // 用户需求：化成柜 上料区 夹具温度显示 工作状态 未工作
                    // 2019-6-4
                    e.Value = Resource.Work;
                    style = _styleWarning;
                }
                else
                {
                    // 用户需求：化成柜 上料区 夹具温度显示 工作状态 未工作
                    // 2019-6-4
                    e.Value = Resource.Non_work;
                    style = _styleNormal;
                }
            }

            // For fixture rows, the row index equals the zero-based fixture index, so an offline
            // fixture always gets the offline style, whatever its bit says.
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Here the colours are reversed: a pending request is shown as normal, and no request gets
        /// the warning style.
        /// </summary>
        private void OnWXReq(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (nIndex >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nIndex], Device.PlcM2AU.type.Req_Cell))
                {
                    e.Value = Resource.HaveRequest;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.NoRequest;
                    style = _styleWarning;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// A set OpenOrClose_Cell bit shows Clamp with the normal style; a clear bit shows FRelease
        /// with the warning style.
        /// </summary>
        private void OnWXOpenOrClose(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (nIndex >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nIndex], Device.PlcM2AU.type.OpenOrClose_Cell))
                {
                    e.Value = Resource.Clamp;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Resource.FRelease;
                    style = _styleWarning;

                }
            }

            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// A set ALL_COL_NG bit shows Abnormal with the warning style; otherwise Normal with the
        /// normal style.
        /// </summary>
        private void OnWXAllColNG(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (nIndex >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nIndex], Device.PlcM2AU.type.ALL_COL_NG))
                {
                    e.Value = Resource.Abnormal;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.Normal;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Reads the FireAlarm bit: set shows HaveFireAlarm with the warning style, clear shows
        /// NoFireAlarm with the normal style.
        /// </summary>
        private void OnWXFireAlarm(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (nIndex >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nIndex], Device.PlcM2AU.type.FireAlarm))
                {
                    e.Value = Resource.HaveFireAlarm;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoFireAlarm;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// Same texts and styles as OnWXFireAlarm, but read from the MES_Fire_Alarm bit instead.
        /// </summary>
        private void OnWXMesFireAlarm(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (nIndex >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nIndex], Device.PlcM2AU.type.MES_Fire_Alarm))
                {
                    e.Value = Resource.HaveFireAlarm;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoFireAlarm;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// A set SafeDoor bit shows Resource.close with the warning style; a clear bit shows
        /// NotClose with the normal style.
        /// </summary>
        private void OnWXSafeDoor(Device.PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int nIndex = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (nIndex >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (Device.PlcM2AU.GetPlcStatus(plc.ListHotStatus[nIndex], Device.PlcM2AU.type.SafeDoor))
                {
                    e.Value = Resource.close;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NotClose;
                    style = _styleNormal;
                }
            }

            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                style = _styleOffline;
            }
            cell.Style = style;
        }
        #endregion
        
        #endregion
    }
}
