/*
 * Fills the cells of a virtual-mode fixture grid on the MiniCell form for the PIEF_2_6_MES line
 * layout, reading state from the automation line and from device PLC status. Rows below
 * TotalFixCount are fixture rows; each maps to a fixture entry and to a 1-based device number. The
 * rows after them, up to TotalFixCount + CoolFixCount, are cold-press rows, and they all share the
 * PLC status of the first online device. For each column type the value-needed handler calls a
 * formatter that sets e.Value and cell.Style. Most formatters run an online check last, and that
 * check can replace the style with the offline one. The cool id argument selects the branch: zero
 * or below means a fixture row, any positive value means a cold-press row.
 */
using System;
using System.Windows.Forms;
using AutoLine;
using Common;
using Common.AutoLinePlusConfig;
using CommonCtrl;
using Network;
using Regedit;
using Proto;
using Tftp.Net;
using System.ServiceModel;
using Upgrade;
using System.Net.Sockets;
using WpfCommon;
using WCFManager;
using System.Collections.Concurrent;
using Common.Data;
using Common.Resource;
using Bramedor.BTS.Service;
using BTSDALib;
using System.Runtime.Serialization.Json;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {
        #region 夹具表格控件事件响应函数
        /// <summary>
        /// 所有温箱状态列表
        /// </summary>
        void dataGridViewFixtureView_PIEF_2_6_MESValueNeeded(System.Windows.Forms.DataGridViewCell cell, FixDataGridViewCol col, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            //如果是微膨验，不需要这些列表
            if (!_autoLine.Config.OneZwjSomeFix)
            {
                // When this config flag is false the handler returns before setting anything, so
                // these columns stay blank and keep their current style for every row.
                return;
            }
            //补足16行
            if (e.RowIndex >= (_autoLine.Config.TotalFixCount + _autoLine.Config.CoolFixCount))
            {
                // Rows past the fixture and cold-press count only pad the grid. Returning here
                // leaves their value null and their style unchanged.
                return;
            }

            //均压夹具
            if (e.RowIndex < _autoLine.Config.TotalFixCount)
            {
                //夹具行号转换为夹具id
                int nFixID = e.RowIndex;

                // The grid row index is used directly as a zero-based index into ListFixStatus, so
                // that list must hold at least TotalFixCount entries.
                AutoLine.FixtureStatus fix = ListFixStatus[nFixID];
                Device dev = null;
                Common.Device.PlcStatus plc = null;

                // Fixtures are grouped FixCountEachDev per device, and device numbers start at 1.
                // For example, with 8 fixtures per device, row 10 gives 10 / 8 + 1 = 2.
                ushort Devno = (byte)(nFixID / _autoLine.Config.FixCountEachDev + 1);
                // The device is looked up only while the client is connected. Otherwise dev and
                // plc stay null, and handlers that test plc draw the cell with the offline style.
                if (Client != null && Client.Connected)
                {
                    dev =  Client.LookForDev(_autoLine.Config.Type, Devno);
                }
                if(dev != null)
                {
                    plc = dev.PlcStatuss;
                }

                //按设备类型分类
                switch (col.ColType)
                {
                    case PlcStatus.type.index:
                        // The index column shows a 1-based number, so row 0 displays 1.
                        e.Value = nFixID + 1;
                        break;

                    case PlcStatus.type.BarcodeIPAdress:
                        // This column shows the computed device number for the fixture, not an
                        // address.
                        e.Value = Devno;
                        break;

                    case PlcStatus.type.ConnectStatus:
                        OnConnectStatus(cell, e);
                        break;

                    case PlcStatus.type.OccupyBoard:
                        // Passing 0 as the cool id tells each handler that this is a fixture row.
                        // The handler then reads the fixture status and maps the row through
                        // GetFixinDev.
                        OnPIEF_2_6_MESLineMode(plc, cell, fix, e, 0);
                        break;

                    case PlcStatus.type.LineStatus:
                        OnPIEF_2_6_MESLineStatus(plc, cell, fix, e, 0);
                        break;

                    case PlcStatus.type.OpenOrClose:
                        OnPIEF_2_6_MESOpenOrClose(plc, cell, fix, e, 0);
                        break;

                    case PlcStatus.type.HaveMaterial:
                        OnPIEF_2_6_MESHaveMaterial(plc, cell, fix, e, 0);
                        break;

                    case PlcStatus.type.Req:
                        OnPIEF_2_6_MESReq(plc, cell, fix, e, 0);
                        break;

                    case PlcStatus.type.Req1:
                        OnPIEF_2_6_MESReq1(plc, cell, fix, e, 0);
                        break;

                    case PlcStatus.type.Req2:
                        // The Req2 column uses the same handler as Req, so it shows the same Req
                        // bit for the row.
                        OnPIEF_2_6_MESReq(plc, cell, fix, e, 0);
                        break;

                    case PlcStatus.type.Move1:
                        OnPIEF_2_6_MESMove1(plc, cell, fix, e, 0);
                        break;

                    case PlcStatus.type.Move2:
                        OnPIEF_2_6_MESMove2(plc, cell, fix, e, 0);
                        break;

                    case PlcStatus.type.FormStatus:
                        OnPIEF_2_6_MESFormStatus(plc, cell, fix, e, 0);
                        break;

                    case PlcStatus.type.BarcodeComeFrom:
                        OnPIEF_2_6_MESBarcodeComeFrom(plc, cell, fix, e, 0);
                        break;

                    case PlcStatus.type.Auto:
                        OnPIEF_2_6_MESAuto(plc, cell, fix, e, 0);
                        break;

                    case PlcStatus.type.Shield:
                        OnPIEF_2_6_MESShield(plc, cell, fix, e, 0);
                        break;

                    case PlcStatus.type.FormOrCap:
                        OnPIEF_2_6_MESFormOrCap(plc, cell, fix, e, 0);
                        break;

                    case PlcStatus.type.CoolSource:
                        OnPIEF112CoolSource(plc, cell, fix, e, 0);
                        break;

                    case PlcStatus.type.PerFinish:
                        On6_1PerFinish(plc, cell, fix, e, 0);
                        break;

                    case PlcStatus.type.TestPress:
                        On6_1TestPress(plc, cell, fix, e, 0);
                        break;

                    case PlcStatus.type.Finish:
                        On6_1Finish(plc, cell, fix, e, 0);
                        break;

                    case PlcStatus.type.Press:
                        On6_1Press(plc, cell, fix, e, 0);
                        break;

                    case PlcStatus.type.prePress_5V_err:
                        OnPIEF_2_6_MES5VErr(plc, cell, fix, e, 0);
                        break;

                    case PlcStatus.type.press_err:
                        OnPIEF_2_6_MESPressErr(plc, cell, fix, e, 0);
                        break;

                    case PlcStatus.type.temp_heat_stop:
                        OnPIEF_2_6_MESTempHeatStop(plc, cell, fix, e, 0);
                        break;

                    case PlcStatus.type.Polarity:
                        OnPIEF_2_6_MESPolarity(plc, cell, fix, e, 0);
                        break;

                    case PlcStatus.type.CheckStart:
                        OnPIEF_2_6_MESCheckStart(plc, cell, fix, e, 0);
                        break;

                    case PlcStatus.type.Checkresult:
                        OnPIEF_2_6_MESCheckResult(plc, cell, fix, e, 0);
                        break;

                    case PlcStatus.type.CheckRuning:
                        OnPIEF_2_6_MESCheckRuning(plc, cell, fix, e, 0);
                        break;
                }
            }
            else
            {
                // Cold-press rows have no entry in ListFixStatus, so each handler below gets null
                // for the fixture argument.
                Device dev = null;
                Common.Device.PlcStatus plc = null;

                // Scans devices 1 to TotalDevCount through _autoLine.Client and keeps the PLC
                // status of the first online device. If no device is online, plc stays null and
                // handlers that test it show the offline style.
                for (int nCoolId = 0; nCoolId < _autoLine.Config.TotalDevCount; ++nCoolId)
                {
                    dev = _autoLine.Client.LookForDev(_autoLine.Config.Type, (ushort)(nCoolId + 1));
                    if (dev != null && dev.IsOnline)
                    {
                        plc = dev.PlcStatuss;
                        break;
                    }
                }

                // nDataIndex is 1-based. With TotalFixCount 16, row 16 gives 1 and row 17 gives 2.
                // It is passed as the cool id, and because it is positive the handlers treat the
                // row as a cold-press row.
                int nDataIndex = e.RowIndex - _autoLine.Config.TotalFixCount + 1;

                //按设备类型分类
                switch (col.ColType)
                {
                    // 序号
                    case PlcStatus.type.index:
                        // The label is the resource text followed by the 1-based cold-press
                        // number. The second cold-press row therefore ends in "2".
                        e.Value = Resource.ColdPress + nDataIndex.ToString();
                        break;
                    case PlcStatus.type.BarcodeIPAdress:
                        // Cold-press rows have no device number, so this column is set to an empty
                        // string.
                        e.Value = "";
                        break;
                    // 表格列/精密夹具
                    case PlcStatus.type.ConnectStatus:
                        // The connection cell for cold-press rows is judged from the PLC status
                        // chosen by the scan above.
                        OnCoolPLC112ConnectStatus(plc, cell, e);
                        break;
                    case PlcStatus.type.OccupyBoard:
                        OnPIEF_2_6_MESLineMode(plc, cell, null, e, nDataIndex);
                        break;
                    case PlcStatus.type.LineStatus:
                        OnPIEF_2_6_MESLineStatus(plc, cell, null, e, nDataIndex);
                        break;
                    case PlcStatus.type.OpenOrClose:
                        OnPIEF_2_6_MESOpenOrClose(plc, cell, null, e, nDataIndex);
                        break;
                    case PlcStatus.type.HaveMaterial:
                        OnPIEF_2_6_MESHaveMaterial(plc, cell, null, e, nDataIndex);
                        break;
                    case PlcStatus.type.Req:
                        OnPIEF_2_6_MESReq(plc, cell, null, e, nDataIndex);
                        break;
                    case PlcStatus.type.Req1:
                        OnPIEF_2_6_MESReq1(plc, cell, null, e, nDataIndex);
                        break;
                    case PlcStatus.type.Req2:
                        OnPIEF_2_6_MESReq(plc, cell, null, e, nDataIndex);
                        break;
                    case PlcStatus.type.Move1:
                        OnPIEF_2_6_MESMove1(plc, cell, null, e, nDataIndex);
                        break;
                    case PlcStatus.type.Move2:
                        OnPIEF_2_6_MESMove2(plc, cell, null, e, nDataIndex);
                        break;
                    case PlcStatus.type.FormStatus:
                        OnPIEF_2_6_MESFormStatus(plc, cell, null, e, nDataIndex);
                        break;
                    case PlcStatus.type.BarcodeComeFrom:
                        OnPIEF_2_6_MESBarcodeComeFrom(plc, cell, null, e, nDataIndex);
                        break;
                    case PlcStatus.type.Auto:
                        // Auto, PerFinish and the error and check columns get 0 here even on a
                        // cold-press row. The shown 5V, pressure-error and heat-stop handlers then
                        // take the fixture path, reading the bit at GetFixinDev(row index) from
                        // the first online device instead of showing "--".
                        OnPIEF_2_6_MESAuto(plc, cell, null, e, 0);
                        break;
                    case PlcStatus.type.Shield:
                        OnPIEF_2_6_MESShield(plc, cell, null, e, nDataIndex);
                        break;
                    case PlcStatus.type.FormOrCap:
                        OnPIEF_2_6_MESFormOrCap(plc, cell, null, e, nDataIndex);
                        break;

                    // 表格列/冷源移载单元
                    case PlcStatus.type.CoolSource:
                        OnPIEF112CoolSource(plc, cell, null, e, nDataIndex);
                        break;
                    case PlcStatus.type.PerFinish:
                        On6_1PerFinish(plc, cell, null, e, 0);
                        break;
                    case PlcStatus.type.TestPress:
                        On6_1TestPress(plc, cell, null, e, nDataIndex);
                        break;
                    case PlcStatus.type.Finish:
                        On6_1Finish(plc, cell, null, e, nDataIndex);
                        break;
                    case PlcStatus.type.Press:
                        On6_1Press(plc, cell, null, e, nDataIndex);
                        break;
                    case PlcStatus.type.prePress_5V_err:
                        OnPIEF_2_6_MES5VErr(plc, cell, null, e, 0);
                        break;
                    case PlcStatus.type.press_err:
                        OnPIEF_2_6_MESPressErr(plc, cell, null, e, 0);
                        break;
                    case PlcStatus.type.temp_heat_stop:
                        OnPIEF_2_6_MESTempHeatStop(plc, cell, null, e, 0);
                        break;
                    case PlcStatus.type.Polarity:
                        OnPIEF_2_6_MESPolarity(plc, cell, null, e, 0);
                        break;
                    case PlcStatus.type.CheckStart:
                        OnPIEF_2_6_MESCheckStart(plc, cell, null, e, 0);
                        break;
                    case PlcStatus.type.Checkresult:
                        OnPIEF_2_6_MESCheckResult(plc, cell, null, e, 0);
                        break;
                    case PlcStatus.type.CheckRuning:
                        OnPIEF_2_6_MESCheckRuning(plc, cell, null, e, 0);
                        break;
                }
            }
        }
        #endregion

        /// <summary>
        /// Converts a grid row or fixture index into the point index used when reading PLC status
        /// bits.
        /// </summary>
        private int GetFixinDev(int nFixID, Common.Device.PlcStatus plc = null)
        {
            if(plc == null)
            {
                // A null plc returns the index unchanged. OnPIEF_2_6_MESBarcodeComeFrom passes
                // null on purpose so that no start-mode mapping is applied.
                return nFixID;
            }
            if (_sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.PIEF_2_6_48)
            {
                // In PIEF_2_6_48 start mode the global fixture index wraps within each device.
                // With 8 fixtures per device, index 10 becomes 10 % 8 = 2. In other modes the
                // global index is used as the PLC point.
                return nFixID % (_autoLine.Config.FixCountEachDev);
            }
            else
            {
                return nFixID;
            }
        }

        #region 通用函数
        /// <summary>
        /// 判断夹具是否离线
        /// </summary>
        bool IsPIEF_2_6_MESFixOnLine(int nFixIndex, int nCoolID)
        {
            // Without a connected client every row counts as offline, whatever state is cached on
            // the line or the devices.
            if (Client == null || !Client.Connected)
            {
                return false;
            }
            //均压夹具
            if (nCoolID <= 0)
            {
                // For fixture rows, callers pass the grid row index, and it is checked through
                // _autoLine.IsFixOnLine as the fixture index.
                if (_autoLine.IsFixOnLine(nFixIndex))
                {
                    return true;
                }
                return false;
            }
            else
            {
                //取工装所在的PLC的状态
                for (int nCoolId = 0; nCoolId < _autoLine.Config.TotalDevCount; ++nCoolId)
                {
                    // The first online device decides the result for every cold-press row. Devices
                    // after it are never checked, even when the first one has a different PLC
                    // type.
                    Device dev = Client.LookForDev(_autoLine.Config.Type, (ushort)(nCoolId + 1));
                    if (dev != null && dev.IsOnline)
                    {
                        // Only these PLC types count as cold-press controllers. For them the row
                        // is online only if their PLC status also reports online. Any other type
                        // makes the row offline.
                        if (dev.PlcTypee == Common.Device.PlcType.COOL_PIEF_91_25 ||
                            dev.PlcTypee == Common.Device.PlcType.Merry_FixCurve_9 ||
                            dev.PlcTypee == Common.Device.PlcType.Merry_PIEF112_Cool ||
                            dev.PlcTypee == Common.Device.PlcType.Merry_PIEF112_Cool_6_2 ||
                            dev.PlcTypee == Common.Device.PlcType.Merry_PIEF112_Cool_3_10 || dev.PlcTypee == Common.Device.PlcType.Second_ForceBat_Sec_1
                            )
                        {
                            if (dev.PlcStatuss.IsOnline())
                            {
                                return true;
                            }
                            return false;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                // Reached only when no device in the range is online.
                return false;
            }
        }

        #endregion


        //串联模式
        void OnPIEF_2_6_MESLineMode(Common.Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Shows the fixture's mode text and uses the warning style when the mode is not
            // Series. The plc argument is not read. fix is dereferenced only when nCoolID is zero
            // or below, which is why cold-press rows can pass null.
            DataGridViewCellStyle style = _styleNormal;
            if (nCoolID > 0)
            {
                e.Value = "--";
            }
            else
            {
                if (fix.Modee != AutoLine.FixtureStatus.Mode.Series)
                    style = _styleWarning;
                if (nCoolID > 0)
                    e.Value = "--";
                else
                    e.Value = AutoLine.FixtureStatus.Text(fix.Modee);
            }
            // The online check runs after the value is chosen, so an offline row always gets the
            // offline style over normal or warning.
            if (!(IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID)))
                style = _styleOffline;
            cell.Style = style;
        }

        //进度
        void OnPIEF_2_6_MESLineStatus(Common.Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Shows the fixture's progress text. Cold-press rows show "--" in the normal style
            // unless they are offline.
            DataGridViewCellStyle style = _styleNormal;
            // strToolTip starts empty and is always written back to the cell. A tooltip from an
            // earlier error is therefore cleared once the fixture has no error text.
            string strToolTip = string.Empty;
            if (nCoolID > 0)
            {
                e.Value = "--";
            }
            else
            {
                string strText = AutoLine.FixtureStatus.Text(fix.Progres);
                // The upgrade tip from GetUpgradeTip is appended to the progress text in the same
                // cell.
                strText = strText + GetUpgradeTip(fix);
                e.Value = strText;
                // Idle is checked before the error text. An idle fixture that also has an error
                // gets the warning style but no tooltip.
                if (fix.Progres == AutoLine.FixtureStatus.Status.Idle)
                {
                    style = _styleWarning;
                }
                else if (!string.IsNullOrWhiteSpace(fix.Errorr) && nCoolID <= 0)
                {
                    style = _styleWarning;
                    strToolTip = fix.Errorr;
                }
            }
            if (!(IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID)))
                style = _styleOffline;
            cell.ToolTipText = strToolTip;
            cell.Style = style;
        }


        //基准工装夹紧/松开
        void OnPIEF_2_6_MESOpenOrClose(Common.Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // The style starts as offline, so with no PLC status the value is never set and the
            // cell is drawn as offline.
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // Cold-press rows read PLC points placed after the fixtures. With TotalFixCount
                // 16, cold-press row 1 reads point 16 and row 2 reads point 17.
                int nFixInDev = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if(nCoolID <= 0)
                {
                    // Fixture rows map the grid row through GetFixinDev, so the point depends on
                    // the start mode.
                    nFixInDev = GetFixinDev(e.RowIndex, plc);
                }
                
                // A set CloseOrOpen bit shows the clamped text in the normal style. A clear bit
                // shows the release text as a warning.
                if (plc.GetPlcStatus(Common.Device.PlcStatus.type.CloseOrOpen, nFixInDev))
                {
                    e.Value = Common.Resource.Resource.Clamp;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.FRelease;
                    style = _styleWarning;
                }
            }
            if (!(IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID)))
                style = _styleOffline;
            cell.Style = style;
        }

        //有料/无料
        void OnPIEF_2_6_MESHaveMaterial(Common.Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Shows material presence. With no PLC status, the value is left unset and the style
            // is offline.
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                // Uses the same point layout as the clamp column: cold-press rows start at
                // TotalFixCount, and fixture rows go through GetFixinDev.
                int nFixInDev = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                {
                    nFixInDev = GetFixinDev(e.RowIndex, plc);
                }
                // A set HaveMaterial bit is normal. A clear bit shows no material as a warning.
                if (plc.GetPlcStatus(Common.Device.PlcStatus.type.HaveMaterial, nFixInDev))
                {
                    e.Value = Common.Resource.Resource.Materials;
                    style = _styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoMaterial;
                    style = _styleWarning;
                }
            }
            if (!(IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID)))
                style = _styleOffline;
            cell.Style = style;
        }


        //请求/无求
        void OnPIEF_2_6_MESReq(Common.Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Shows the request bit. Cold-press rows show "--" in the normal style when PLC status
            // exists, but the online check can still turn them offline.
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                    style = _styleNormal;
                }
                else
                {
                    // A set Req bit shows as a warning because a request is pending. A clear bit
                    // shows the normal style.
                    if (plc.GetPlcStatus(Common.Device.PlcStatus.type.Req, GetFixinDev(e.RowIndex, plc)))
                    {
                        e.Value = Common.Resource.Resource.HaveRequest;
                        style = _styleWarning;
                    }
                    else
                    {
                        e.Value = Common.Resource.Resource.NoRequest;
                        style = _styleNormal;
                    }
                }
            }
            if (!(IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID)))
                style = _styleOffline;
            cell.Style = style;
        }

        //Req1
        void OnPIEF_2_6_MESReq1(Common.Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Behaves like the Req column, but reads the bit through GetReq1 instead of the Req
            // status type.
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                    style = _styleNormal;
                }
                else
                {
                    if (plc.GetReq1(GetFixinDev(e.RowIndex, plc)))
                    {
                        e.Value = Common.Resource.Resource.HaveRequest;
                        style = _styleWarning;
                    }
                    else
                    {
                        e.Value = Common.Resource.Resource.NoRequest;
                        style = _styleNormal;
                    }
                }
            }

            if (!(IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID)))
                style = _styleOffline;
            cell.Style = style;
        }

        //移栽指令1
        void OnPIEF_2_6_MESMove1(Common.Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Shows transfer command 1 from the Takeout status bit. Cold-press rows read their own
            // point after the fixtures.
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int nFixInDev = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                {
                    nFixInDev = GetFixinDev(e.RowIndex, plc);
                }

                // A pending command shows as a warning, and no command shows the normal style.
                if (plc.GetPlcStatus(Common.Device.PlcStatus.type.Takeout, nFixInDev))
                {
                    e.Value = Common.Resource.Resource.HaveRequest;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoRequest;
                    style = _styleNormal;
                }
            }
            if (!(IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID)))
                style = _styleOffline;
            cell.Style = style;
        }

        //移栽指令2
        void OnPIEF_2_6_MESMove2(Common.Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Shows transfer command 2 from the StartCheck status bit, with the same row-to-point
            // mapping as command 1.
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                int nFixInDev = _autoLine.Config.TotalFixCount + nCoolID - 1;
                if (nCoolID <= 0)
                {
                    nFixInDev = GetFixinDev(e.RowIndex, plc);
                }
                if (plc.GetPlcStatus(Common.Device.PlcStatus.type.StartCheck, nFixInDev))
                {
                    e.Value = Common.Resource.Resource.HaveRequest;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoRequest;
                    style = _styleNormal;
                }
            }
            if (!(IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID)))
                style = _styleOffline;

            cell.Style = style;
        }

        //化成/容量
        void OnPIEF_2_6_MESFormStatus(Common.Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Shows whether the formation or capacity step is running. Cold-press rows show "--"
            // in the normal style.
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                    style = _styleNormal;
                }
                //分开指示
                else if (_autoLine.Config.IsFixFormOrCap)
                {
                    // With per-fixture form/cap config, the type comes from DicFixFormOrCap keyed
                    // by fix.FixtureID, not from the PLC. Only CAP gives the capacity text, and
                    // any other value gives the formation text.
                    if (_autoLine.Config.DicFixFormOrCap[fix.FixtureID] == AutoLine.AutoLine.FORM_TYPE.CAP)
                    {
                        // A set FormOrCap bit means the step is running and shows as a warning. A
                        // clear bit shows finish in the normal style.
                        if (plc.GetPlcStatus(Common.Device.PlcStatus.type.FormOrCap, GetFixinDev(e.RowIndex, plc)))
                        {
                            e.Value = Common.Resource.Resource.BeingCap;
                            style = _styleWarning;
                        }
                        else
                        {
                            e.Value = Common.Resource.Resource.finish;
                            style = _styleNormal;
                        }
                    }
                    else
                    {
                        if (plc.GetPlcStatus(Common.Device.PlcStatus.type.FormOrCap, GetFixinDev(e.RowIndex, plc)))
                        {
                            e.Value = Common.Resource.Resource.BeingFormation;
                            style = _styleWarning;
                        }
                        else
                        {
                            e.Value = Common.Resource.Resource.finish;
                            style = _styleNormal;
                        }
                    }
                }
                else
                {
                    // Without per-fixture config, GetIcOrAg on the PLC picks the type: true gives
                    // the capacity texts, false gives the formation texts.
                    if (plc.GetIcOrAg(GetFixinDev(e.RowIndex, plc)))
                    {
                        if (plc.GetPlcStatus(Common.Device.PlcStatus.type.FormOrCap, GetFixinDev(e.RowIndex, plc)))
                        {
                            e.Value = Common.Resource.Resource.BeingCap;
                            style = _styleWarning;
                        }
                        else
                        {
                            e.Value = Common.Resource.Resource.finish;
                            style = _styleNormal;
                        }
                    }
                    else
                    {
                        if (plc.GetPlcStatus(Common.Device.PlcStatus.type.FormOrCap, GetFixinDev(e.RowIndex, plc)))
                        {
                            e.Value = Common.Resource.Resource.BeingFormation;
                            style = _styleWarning;
                        }
                        else
                        {
                            e.Value = Common.Resource.Resource.finish;
                            style = _styleNormal;
                        }
                    }
                }
            }
            if (!(IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID)))
                style = _styleOffline;
            cell.Style = style;
        }

        //条码来源
        void OnPIEF_2_6_MESBarcodeComeFrom(Common.Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Shows the barcode source index from the PLC. The cell is styled normal as soon as
            // PLC status exists, before the online check.
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                style = _styleNormal;
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else
                {
                    // FixtureID - 1 is passed with a null plc, so GetFixinDev returns it unchanged
                    // in every start mode. FixtureID 3 reads barcode index 2, and the grid row
                    // index is not used.
                    e.Value = string.Format("{0}", plc.GetBarcodeIndex(GetFixinDev(fix.FixtureID - 1, null)));
                }
            }
            if (!(IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID)))
                style = _styleOffline;
            cell.Style = style;
        }

        //化成/容量类型
        void OnPIEF_2_6_MESFormOrCap(Common.Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Shows the type label, formation or capacity, not the running state. Any PLC status
            // gives the normal style unless the row is offline.
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                style = _styleNormal;
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                //分开指示
                else if (_autoLine.Config.IsFixFormOrCap)
                {
                    // FORM gives the formation label, and every other configured value gives the
                    // capacity label.
                    if (_autoLine.Config.DicFixFormOrCap[fix.FixtureID] == AutoLine.AutoLine.FORM_TYPE.FORM)
                        e.Value = Common.Resource.Resource.formation;
                    else
                        e.Value = Common.Resource.Resource.cap;
                }
                else if (plc.GetIcOrAg(GetFixinDev(e.RowIndex, plc)))
                {
                    // GetIcOrAg true means capacity, which matches how the status column reads the
                    // same bit.
                    e.Value = Common.Resource.Resource.cap;
                }
                else
                {
                    e.Value = Common.Resource.Resource.formation;
                }
            }
            if (!(IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID)))
                style = _styleOffline;
            cell.Style = style;
        }

        //就绪
        void OnPIEF_2_6_MESPerFinish(Common.Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Shows the pre-finish signal. On a cold-press row the value becomes "--", but the
            // style is not reset, so the cell keeps the offline style.
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else if (plc.GetPreFinish(GetFixinDev(e.RowIndex, plc)))
                {
                    // A set pre-finish signal shows as a warning. No signal shows the normal
                    // style.
                    e.Value = Common.Resource.Resource.HaveSignal;
                    style = _styleWarning;

                }
                else
                {
                    e.Value = Common.Resource.Resource.NoSignal;
                    style = _styleNormal;
                }
            }
            if (!(IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID)))
                style = _styleOffline;
            cell.Style = style;
        }

        //测试压力
        void OnPIEF_2_6_MESTestPress(Common.Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Pressure comes from _autoLine rather than plc, so a value is shown even without PLC
            // status. The style is normal unless the row is offline.
            DataGridViewCellStyle style = _styleNormal;
            int nPress = 0;
            if (nCoolID > 0)
            {
                // Every cold-press row shows the same current cold-press pressure, because the
                // cool id only selects this call.
                nPress = _autoLine.GetCurrCoolPress6_1();
            }
            else
            {
                nPress = _autoLine.GetPress6_1(fix.FixtureID);
            }
            // The raw pressure is divided by 1000.0 before formatting. For example, 2500 is passed
            // to GetDisplayPressStr as 2.5.
            e.Value = GetDisplayPressStr(nPress / 1000.0);
            if (!(IsPIEF_2_6_MESFixOnLine(e.RowIndex, nCoolID)))
                style = _styleOffline;
            cell.Style = style;
        }

        //5V异常
        void OnPIEF_2_6_MES5VErr(Common.Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Shows the 5V error flag. On a cold-press row the "--" keeps the offline style.
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else if (plc.GetPreChl5VErr(GetFixinDev(e.RowIndex, plc)))
                {
                    // A set flag shows the abnormal text as a warning. A clear flag shows the
                    // normal text in the normal style.
                    e.Value = Common.Resource.Resource.Abnormal;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Normal;
                    style = _styleNormal;
                }
            }
            // This handler and the heat-stop and pressure-error handlers check online state
            // through Is6_1FixOnLine, not IsPIEF_2_6_MESFixOnLine.
            if (!(Is6_1FixOnLine(e.RowIndex, nCoolID)))
                style = _styleOffline;
            cell.Style = style;
        }

        //温度启停
        void OnPIEF_2_6_MESTempHeatStop(Common.Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Shows the temperature heating switch. When the switch is set, the stop text is shown
            // as a warning.
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else if (plc.GetPreTempHeatingSwitch(GetFixinDev(e.RowIndex, plc)))
                {
                    e.Value = Common.Resource.Resource.stop;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Normal;
                    style = _styleNormal;
                }
            }
            if (!(Is6_1FixOnLine(e.RowIndex, nCoolID)))
                style = _styleOffline;
            cell.Style = style;
        }

        //压力异常
        void OnPIEF_2_6_MESPressErr(Common.Device.PlcStatus plc, DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e, int nCoolID)
        {
            // Shows the pressure error flag. It is set through the same value, style and
            // online-check steps as the 5V error column.
            DataGridViewCellStyle style = _styleOffline;
            if (plc != null)
            {
                if (nCoolID > 0)
                {
                    e.Value = "--";
                }
                else if (plc.GetPrePressErr(GetFixinDev(e.RowIndex, plc)))
                {
                    e.Value = Common.Resource.Resource.Abnormal;
                    style = _styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Normal;
                    style = _styleNormal;
                }
            }
            if (!(Is6_1FixOnLine(e.RowIndex, nCoolID)))
                style = _styleOffline;
            cell.Style = style;
        }
    }
}
