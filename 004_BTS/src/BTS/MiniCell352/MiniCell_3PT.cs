/*
 * Supplies text and colour for the cells of the virtual-mode fixture and floor-temperature grids:
 * each handler fills e.Value, and most also set the cell's style. Hot-fixture rows read packed
 * status flags from the PLC's ListHotStatus, and cold-press rows read them from ListCoolStatus
 * through PlcM2AU.GetPlcStatus. A set flag gives warning style, a clear flag gives normal style,
 * and an offline check run last can switch either to offline style. Pressure comes from 32-bit
 * halves of an auxiliary channel's DEng, and floor temperatures from 16-bit slices of CCap, DCap,
 * CEng or DEng. The 3PT fixture grid callback looks up the device for a row and hands each column
 * type to its own On3PT handler.
 */
using AutoLine;
using Common;
using Common.AutoLinePlusConfig;
using Common.Resource;
using Keyence.AutoID.SDK;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PlcM2AU = Common.Device.PlcM2AU;
using PlcLY3PT = Common.Device.PlcLY3PT;
using FixtureConfig = AutoLine.FixtureConfig;

namespace BTS.MiniCell352
{
    public partial class MiniCell : Form, ILogInfo
    {
        private void OnWXFixOpen(PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // Offline is the default, so a null PLC leaves the value unset but still ends in
            // offline style.
            DataGridViewCellStyle st = _styleOffline;
            if (plc != null)
            {
                // Maps the one-based fixture ID to its zero-based slot within its device; with
                // FixCountEachDev 4, fixture 6 gives (6 - 1) % 4 = 1, the second slot of device 2.
                int index = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                // When the PLC reports fewer hot-status words than the slot needs, the method
                // returns without setting a value or a style, so the cell keeps whatever it had.
                if (index >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (PlcM2AU.GetPlcStatus(plc.ListHotStatus[index], PlcM2AU.type.M2AU_FIXTURE_IS_OPEN))
                {
                    e.Value = Resource.Open;
                    st = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NotOpen;
                    st = _styleNormal;
                }
            }
            // Runs after the flag test, so an offline fixture keeps its open or closed text but
            // shows in offline style; the row index is used as the zero-based fixture index.
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                st = _styleOffline;
            }
            cell.Style = st;
        }

        /// <summary>
        /// The cold-press rows have no device column value, so the cell is given an empty string.
        /// </summary>
        private void OnWXCoolDevID(DataGridViewCellValueEventArgs e)
        {
            e.Value = "";
        }

        private void OnWXCoolFixID(int nCoolIndex, DataGridViewCellValueEventArgs e)
        {
            // Labels cold-press rows by one-based position: index 0 shows Resource.ColdPress
            // followed by 1.
            e.Value = Resource.ColdPress + (nCoolIndex + 1).ToString();
        }

        /// <summary>
        /// Same pattern as the other cold-press handlers: test one flag in
        /// ListCoolStatus[nCoolFixIndex].Status, choose text and style, then let IsWXCoolFixOnLine
        /// force offline style.
        /// </summary>
        private void OnWXCoolReq(PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            // Returns before touching the value or style when there is no PLC or the index is past
            // the cold-press status list, which also keeps the indexer below in range.
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }

            // Both branches below overwrite this default, so only the online check can leave the
            // cell offline.
            DataGridViewCellStyle st = _styleOffline;
            if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, PlcM2AU.type.M3PT_COOL_REQ))
            {
                e.Value = Resource.HaveRequest;
                st = _styleWarning;
            }
            else
            {
                e.Value = Resource.NoRequest;
                st = _styleNormal;
            }
            // Runs after the flag test, so an offline cold press still shows the last flag text
            // but in offline style.
            if (!IsWXCoolFixOnLine(plc, nCoolFixIndex))
            {
                st = _styleOffline;
            }
            cell.Style = st;
        }

        private void OnWXCoolPowerWorking(PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }

            // Both branches replace this default; the working flag shows in warning style and its
            // absence in normal style.
            DataGridViewCellStyle st = _styleOffline;
            if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, PlcM2AU.type.M3PT_COOL_POWER_WORKING))
            {
                e.Value = Resource.Work;
                st = _styleWarning;
            }
            else
            {
                e.Value = Resource.Non_work;
                st = _styleNormal;
            }
            if (!IsWXCoolFixOnLine(plc, nCoolFixIndex))
            {
                st = _styleOffline;
            }
            cell.Style = st;
        }

        private void OnWXCoolSmoke(PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            // Reads the first smoke flag of the cold press; an alarm shows in warning style.
            DataGridViewCellStyle st = _styleOffline;
            if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, PlcM2AU.type.M3PT_COOL_SMOKE))
            {
                e.Value = Resource.HaveAlarm;
                st = _styleWarning;
            }
            else
            {
                e.Value = Resource.NoAlarm;
                st = _styleNormal;
            }
            if (!IsWXCoolFixOnLine(plc, nCoolFixIndex))
            {
                st = _styleOffline;
            }
            cell.Style = st;
        }

        private void OnWXSmoke2(PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            // Same as OnWXCoolSmoke but tests the second smoke flag, M3PT_COOL_SMOKE2.
            DataGridViewCellStyle st = _styleOffline;
            if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, PlcM2AU.type.M3PT_COOL_SMOKE2))
            {
                e.Value = Resource.HaveAlarm;
                st = _styleWarning;
            }
            else
            {
                e.Value = Resource.NoAlarm;
                st = _styleNormal;
            }
            if (!IsWXCoolFixOnLine(plc, nCoolFixIndex))
            {
                st = _styleOffline;
            }
            cell.Style = st;
        }

        /// <summary>
        /// Hot-fixture version of the second smoke alarm, following the same slot mapping and early
        /// return as OnWXFixOpen.
        /// </summary>
        private void OnM2AuSmoke2(PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            DataGridViewCellStyle st = _styleOffline;
            if (plc != null)
            {
                // Fixture 5 with FixCountEachDev 4 gives slot (5 - 1) % 4 = 0, the first
                // hot-status word of device 2.
                int index = (fix.FixtureID - 1) % _autoLine.Config.FixCountEachDev;
                if (index >= plc.ListHotStatus.Count)
                {
                    return;
                }
                if (PlcM2AU.GetPlcStatus(plc.ListHotStatus[index], PlcM2AU.type.M3PT_SMOKE2))
                {
                    e.Value = Resource.HaveAlarm;
                    st = _styleWarning;
                }
                else
                {
                    e.Value = Resource.NoAlarm;
                    st = _styleNormal;
                }
            }
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                st = _styleOffline;
            }
            cell.Style = st;
        }

        /// <summary>
        /// A set flag shows the clamp text in warning style, a clear flag the release text in
        /// normal style.
        /// </summary>
        private void OnWXCoolOpenOrClose(PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }

            DataGridViewCellStyle st = _styleOffline;
            if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, PlcM2AU.type.M3PT_COOL_FIXTURE_CLAMP_OR_RELEASE))
            {
                e.Value = Resource.Clamp;
                st = _styleWarning;
            }
            else
            {
                e.Value = Resource.FRelease;
                st = _styleNormal;
            }
            if (!IsWXCoolFixOnLine(plc, nCoolFixIndex))
            {
                st = _styleOffline;
            }
            cell.Style = st;
        }

        private void OnWXCoolAllColNG(PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            // A set all-column NG flag shows the abnormal text in warning style.
            DataGridViewCellStyle st = _styleOffline;
            if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, PlcM2AU.type.M3PT_COOL_ALLCOLNG))
            {
                e.Value = Resource.Abnormal;
                st = _styleWarning;
            }
            else
            {
                e.Value = Resource.Normal;
                st = _styleNormal;
            }
            if (!IsWXCoolFixOnLine(plc, nCoolFixIndex))
            {
                st = _styleOffline;
            }
            cell.Style = st;
        }

        private void OnWXCoolFireAlarm(PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            // Local fire alarm flag; OnWXCoolMesFireAlarm shows the same texts for the MES fire
            // alarm flag.
            DataGridViewCellStyle st = _styleOffline;
            if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, PlcM2AU.type.M3PT_COOL_FIRE_ALARM))
            {
                e.Value = Resource.HaveFireAlarm;
                st = _styleWarning;
            }
            else
            {
                e.Value = Resource.NoFireAlarm;
                st = _styleNormal;
            }
            if (!IsWXCoolFixOnLine(plc, nCoolFixIndex))
            {
                st = _styleOffline;
            }
            cell.Style = st;
        }

        private void OnWXCoolMesFireAlarm(PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            DataGridViewCellStyle st = _styleOffline;
            if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, PlcM2AU.type.M3PT_COOL_MES_FIRE_ALARM))
            {
                e.Value = Resource.HaveFireAlarm;
                st = _styleWarning;
            }
            else
            {
                e.Value = Resource.NoFireAlarm;
                st = _styleNormal;
            }
            if (!IsWXCoolFixOnLine(plc, nCoolFixIndex))
            {
                st = _styleOffline;
            }
            cell.Style = st;
        }

        private void OnWXCoolSafeDoor(PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }
            DataGridViewCellStyle st = _styleOffline;
            // A set door flag shows Resource.close in warning style, a clear flag
            // Resource.NotClose in normal style.
            if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, PlcM2AU.type.M3PT_COOL_DOOR_OPEN_OR_CLOSE))
            {
                e.Value = Resource.close;
                st = _styleWarning;
            }
            else
            {
                e.Value = Resource.NotClose;
                st = _styleNormal;
            }
            if (!IsWXCoolFixOnLine(plc, nCoolFixIndex))
            {
                st = _styleOffline;
            }
            cell.Style = st;
        }

        private void OnWXCoolFixOpen(PlcM2AU plc, DataGridViewCell cell, int nCoolFixIndex, DataGridViewCellValueEventArgs e)
        {
            if (plc == null || plc.ListCoolStatus.Count <= nCoolFixIndex)
            {
                return;
            }

            // Cold-press counterpart of OnWXFixOpen, reading M3PT_COOL_IS_OPEN from the cold-press
            // status list instead of a hot-status word.
            DataGridViewCellStyle st = _styleOffline;
            if (PlcM2AU.GetPlcStatus(plc.ListCoolStatus[nCoolFixIndex].Status, PlcM2AU.type.M3PT_COOL_IS_OPEN))
            {
                e.Value = Resource.Open;
                st = _styleWarning;
            }
            else
            {
                e.Value = Resource.NotOpen;
                st = _styleNormal;
            }
            if (!IsWXCoolFixOnLine(plc, nCoolFixIndex))
            {
                st = _styleOffline;
            }
            cell.Style = st;
        }

        /// <summary>
        /// Gives the online state used to grey out cold-press rows: false when the client is
        /// missing or disconnected, the PLC is null, the PLC reports itself offline, or
        /// ListCoolStatus.Count is less than nCoolFixIndex; otherwise true.
        /// </summary>
        private bool IsWXCoolFixOnLine(PlcM2AU plc, int nCoolFixIndex)
        {
            bool bRet = true;
            if (Client == null || !Client.Connected)
            {
                bRet = false;
            }
            // The PLC checks run only while the client is connected, so a disconnected client
            // always yields false.
            if (bRet)
            {
                if (plc == null)
                {
                    bRet = false;
                }
                else if (!plc.IsOnline())
                {
                    bRet = false;
                }
                else if (plc.ListCoolStatus.Count < nCoolFixIndex)
                {
                    bRet = false;
                }
            }
            return bRet;
        }

        private void OnWXSetPress(PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            // Stays 0 when no channel config, channel or auxiliary channel is found, so the cell
            // then shows the formatted zero rather than staying blank.
            double singlePress = 0;
            // One-based device number of the fixture; with FixCountEachDev 4, fixture 6 gives (6 -
            // 1) / 4 + 1 = 2.
            ushort devID = (ushort)((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev + 1);
            // Takes the channel configs of the zero-based fixture; only the first entry is used to
            // find the channel that carries the pressure.
            List<FixtureConfig> fixs = _autoLine.Config.GetChlConfig(fix.FixtureID - 1);
            if (fixs.Count > 0)
            {
                Channel chLocal = _autoLine.Client.LookForChl(DeviceType, devID,
                    fixs[0].UnitID, fixs[0].ChlID);
                if (chLocal != null && chLocal.ListAuxChl.Count > 0)
                {
                    // The set pressure is the upper 32 bits of the first auxiliary channel's DEng,
                    // narrowed to int before it becomes a double; OnWXTestPress reads the lower 32
                    // bits.
                    singlePress = (int)((chLocal.ListAuxChl[0].DEng >> 32) & 0xFFFFFFFF);
                }
            }
            e.Value = GetDisplayPressStr(singlePress);
            DataGridViewCellStyle st = _styleNormal;
            // Pressure cells are always normal unless the fixture is offline, because there is no
            // flag to raise a warning.
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                st = _styleOffline;
            }
            cell.Style = st;
        }

        private void OnWXTestPress(PlcM2AU plc, DataGridViewCell cell, FixtureStatus fix, DataGridViewCellValueEventArgs e)
        {
            double singlePress = 0;
            ushort devID = (ushort) ((fix.FixtureID - 1) / _autoLine.Config.FixCountEachDev + 1);
            List<FixtureConfig> fixs = _autoLine.Config.GetChlConfig(fix.FixtureID - 1);
            if (fixs.Count > 0)
            {
                Channel chLocal = _autoLine.Client.LookForChl(DeviceType, devID,
                    fixs[0].UnitID, fixs[0].ChlID);
                if (chLocal != null && chLocal.ListAuxChl.Count > 0)
                {
                    // The test pressure is the lower 32 bits of the same DEng word whose upper
                    // half OnWXSetPress shows as the set pressure.
                    singlePress = (int)(chLocal.ListAuxChl[0].DEng & 0xFFFFFFFF);
                }
            }
            e.Value = GetDisplayPressStr(singlePress);
            DataGridViewCellStyle st = _styleNormal;
            if (!_autoLine.IsFixOnLine(e.RowIndex))
            {
                st = _styleOffline;
            }
            cell.Style = st;
        }

        /// <summary>
        /// Shows one of five temperatures for a DCIR row; nIndex 0 to 3 selects a 16-bit slice of
        /// CCap and any larger value the low 16 bits of DCap.
        /// </summary>
        private void OnWxDcir25chTempDetection(DataGridViewCell cell, DataGridViewCellValueEventArgs e, int nIndex)
        {
            DataGridViewCellStyle st = _styleOffline;
            // The row becomes a one-based fixture number so device and unit can be derived from
            // it.
            int displayIdx = e.RowIndex + 1;
            ushort devID = (ushort)((displayIdx - 1) / _autoLine.Config.FixCountEachDev + 1);
            // Unit within the device; with FixCountEachDev 4, row 5 gives display index 6, device
            // 2 and unit (6 - 1) % 4 + 1 = 2, always channel 1.
            byte unitID = (byte)((displayIdx - 1) % _autoLine.Config.FixCountEachDev + 1);
            int chID = 1;
            Channel chLocal = _autoLine.Client.LookForChl(DeviceType, devID, unitID, chID);
            // Returns while the style is still untouched, so an offline or missing channel leaves
            // the cell's previous value and style in place.
            if (chLocal == null || !chLocal.IsOnline)
            {
                return;
            }
            if (chLocal.ListAuxChl.Count <= 0)
            {
                return;
            }


            st = _styleNormal;
            if (nIndex < 4)
            {
                // Multiplication binds tighter than the shift, so nIndex 2 shifts by 32 and takes
                // bits 32 to 47; without a short cast the slice is shown as a non-negative number.
                e.Value = _sysConfig.SysUnit.ToDisplayTempStr((((chLocal.ListAuxChl[0].CCap >> 16 * nIndex) & 0xFFFF)).ToString(), false);
            }
            else
            {
                e.Value = _sysConfig.SysUnit.ToDisplayTempStr((((chLocal.ListAuxChl[0].DCap)) & 0xFFFF).ToString(), false);
            }
            // Checks the row's own fixture; displayIdx - 1 is simply e.RowIndex again.
            if (!_autoLine.IsFixOnLine(displayIdx - 1))
            {
                st = _styleOffline;
            }
            cell.Style = st;

        }

        /// <summary>
        /// Fills the floor-temperature grid, where rows are floors and each column after the floor
        /// ID column is a fixture, with cold-press columns after the real fixtures.
        /// </summary>
        private void dataGridViewFloorTemp_WXValueNeeded(DataGridViewCellValueEventArgs e)
        {
            // Applies only in the configuration flagged OneZwjSomeFix; otherwise no cell of this
            // grid gets a value here.
            if (!_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }
            if (e.ColumnIndex == colFloorID.Index)
            {
                e.Value = e.RowIndex + 1;
                return;
            }
            else if (e.ColumnIndex > _autoLine.Config.RealTotalFixCount + _autoLine.Config.CoolFixCount)
            {
                return;
            }
            if (Client == null || !Client.Connected)
            {
                return;
            }

            // The column index is used directly as the one-based fixture number.
            int displayID = e.ColumnIndex;
            // Columns past the real fixtures take this branch; the column number is not used in
            // it, so every such column reads the same channel for a given row.
            if (displayID > _autoLine.Config.RealTotalFixCount)
            {
                // Scans devices in order and stops at the first online device that produced a
                // temperature.
                for (int i = 0; i < _autoLine.Config.TotalDevCount; i++)
                {
                    bool bGet = false;
                    Device dev = _autoLine.Client.LookForDev(DeviceType, (byte)(i + 1));
                    if (dev != null && dev.IsOnline)
                    {
                        // Does not stop after a hit, so a later fixture of the same device
                        // overwrites e.Value; the shown value is from the last fixture read before
                        // the loop ends or meets a missing channel.
                        for (int k = 0; k < _autoLine.Config.FixCountEachDev; k++)
                        {
                            List<FixtureConfig> fixs = _autoLine.Config.GetChlConfig(i * _autoLine.Config.FixCountEachDev + k);

                            int indexcell = e.RowIndex;
                            // The row equal to FloorCountEachFix reuses the previous floor's
                            // channel; with FloorCountEachFix 12, row 12 reads config index 11.
                            if (e.RowIndex == _autoLine.Config.FloorCountEachFix) { indexcell = e.RowIndex - 1; }
                            // An index outside this fixture's config list ends the whole handler,
                            // not just this fixture.
                            if (indexcell < 0 || indexcell >= fixs.Count)
                            {
                                return;
                            }

                            Channel ch = _autoLine.Client.LookForChl(DeviceType, i + 1, fixs[indexcell].UnitID,
                                fixs[indexcell].ChlID);
                            if (ch == null || !ch.IsOnline || ch.ListAuxChl.Count <= 0)
                            {
                                // A missing, offline or auxiliary-less channel ends the scan of
                                // this device, but a value already written stays.
                                break;
                            }
                            fnDisplayTemp12(e, ch);
                            bGet = true;
                        }
                        if (bGet)
                        {
                            break;
                        }
                    }
                }

                return;
            }

            // Real fixture columns read one channel, chosen from the fixture's config list by the
            // floor row.
            List<FixtureConfig> fixss = _autoLine.Config.GetChlConfig(displayID - 1);
            // Column 6 with FixCountEachDev 4 gives device (6 - 1) / 4 + 1 = 2.
            ushort devID = (ushort)((displayID - 1) / _autoLine.Config.FixCountEachDev + 1);

            int indexcell2 = e.RowIndex;
            if (e.RowIndex == _autoLine.Config.FloorCountEachFix) { indexcell2 = e.RowIndex - 1; }
            if (indexcell2 < 0 || indexcell2 >= fixss.Count)
            {
                return;
            }

            Channel chh = _autoLine.Client.LookForChl(DeviceType, devID, fixss[indexcell2].UnitID,
                fixss[indexcell2].ChlID);//将单个温度赋值给datagridviewcell（显示）
            if (chh == null || !chh.IsOnline)
            {
                return;
            }
            if (chh.ListAuxChl.Count <= 0)
            {
                return;
            }
            // The fixture branch uses the same row-to-field mapping as the cold-press branch, so
            // the row decides which 16-bit slice is shown.
            fnDisplayTemp12(e, chh);
        }

        /// <summary>
        /// Same row, column and device lookup as dataGridViewFloorTemp_WXValueNeeded, but each
        /// channel carries only two temperatures, and the row equal to FloorCountEachFix picks the
        /// other one.
        /// </summary>
        private void dataGridViewFloorTemp_DFD_DCR_2CHValueNeeded(DataGridViewCellValueEventArgs e)
        {
            if (!_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }
            if (e.ColumnIndex == colFloorID.Index)
            {
                e.Value = e.RowIndex + 1;
                return;
            }
            else if (e.ColumnIndex > _autoLine.Config.RealTotalFixCount + _autoLine.Config.CoolFixCount)
            {
                return;
            }
            if (Client == null || !Client.Connected)
            {
                return;
            }

            int displayID = e.ColumnIndex;
            if (displayID > _autoLine.Config.RealTotalFixCount)
            {
                for (int i = 0; i < _autoLine.Config.TotalDevCount; i++)
                {
                    bool bGet = false;
                    Device dev = _autoLine.Client.LookForDev(DeviceType, (byte)(i + 1));
                    if (dev != null && dev.IsOnline)
                    {
                        for (int k = 0; k < _autoLine.Config.FixCountEachDev; k++)
                        {
                            List<FixtureConfig> fixs = _autoLine.Config.GetChlConfig(i * _autoLine.Config.FixCountEachDev + k);

                            int indexcell = e.RowIndex;
                            if (e.RowIndex == _autoLine.Config.FloorCountEachFix) { indexcell = e.RowIndex - 1; }
                            if (indexcell < 0 || indexcell >= fixs.Count)
                            {
                                return;
                            }

                            Channel ch = _autoLine.Client.LookForChl(DeviceType, i + 1,
                                fixs[indexcell].UnitID, fixs[indexcell].ChlID);
                            if (ch == null || !ch.IsOnline || ch.ListAuxChl.Count <= 0)
                            {
                                break;
                            }

                            // For cold-press columns the last row shows the low 16 bits of DEng
                            // and every other row bits 32 to 47 of DEng, each read as a signed
                            // 16-bit value.
                            if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
                            {
                                // The short cast keeps the sign of the 16-bit field before it goes
                                // to ToDisplayTempStr.
                                double value = (short)(ch.ListAuxChl[0].DEng & 0xFFFF);
                                string temp = _sysConfig.SysUnit.ToDisplayTempStr(value.ToString(), false);
                                e.Value = $"{temp}";
                            }
                            else
                            {
                                double value = (short)((ch.ListAuxChl[0].DEng >> 32) & 0xFFFF);
                                string temp = _sysConfig.SysUnit.ToDisplayTempStr(value.ToString(), false);
                                e.Value = $"{temp}";
                            }
                            

                            bGet = true;
                        }

                        if (bGet)
                        {
                            break;
                        }
                    }
                }

                return;
            }

            List<FixtureConfig> fixss = _autoLine.Config.GetChlConfig(displayID - 1);
            ushort devID = (ushort)((displayID - 1) / _autoLine.Config.FixCountEachDev + 1);

            int indexcell2 = e.RowIndex;
            if (e.RowIndex == _autoLine.Config.FloorCountEachFix) { indexcell2 = e.RowIndex - 1; }
            if (indexcell2 < 0 || indexcell2 >= fixss.Count)
            {
                return;
            }

            Channel chh = _autoLine.Client.LookForChl(DeviceType, devID, fixss[indexcell2].UnitID,
                fixss[indexcell2].ChlID);//将单个温度赋值给datagridviewcell（显示）
            if (chh == null || !chh.IsOnline)
            {
                return;
            }
            if (chh.ListAuxChl.Count <= 0)
            {
                return;
            }

            // For real fixtures the fields come from CCap instead: bits 32 to 47 for the last row
            // and the low 16 bits for the others.
            if (e.RowIndex == _autoLine.Config.FloorCountEachFix)
            {
                double value = (short)((chh.ListAuxChl[0].CCap >> 32) & 0xFFFF);
                string temp = _sysConfig.SysUnit.ToDisplayTempStr(value.ToString(), false);
                e.Value = $"{temp}";
            }
            else
            {
                double value = (short)((chh.ListAuxChl[0].CCap) & 0xFFFF);
                string temp = _sysConfig.SysUnit.ToDisplayTempStr(value.ToString(), false);
                e.Value = $"{temp}";
            }
        }

        /// <summary>
        /// Maps a floor row to one 16-bit temperature: rows 0 to 3 read CCap, 4 to 7 DCap and 8 to
        /// 11 CEng, each at bit offset (row % 4) * 16; the caller must ensure the channel has at
        /// least one auxiliary channel.
        /// </summary>
        private void fnDisplayTemp12(DataGridViewCellValueEventArgs e, Channel chl)
        {
            // Position of the slice within the chosen 64-bit field; row 6 gives 2, so DCap bits 32
            // to 47 are shown.
            int displayTemp = e.RowIndex % 4;

            if (e.RowIndex >= 0 && e.RowIndex <= 3)
            {
                // The short cast makes the slice a signed 16-bit value before it is formatted.
                double value = (short)((chl.ListAuxChl[0].CCap >> displayTemp * 16) & 0xFFFF);
                string temp = _sysConfig.SysUnit.ToDisplayTempStr(value.ToString(), false);
                e.Value = $"{temp}";
            }
            else if (e.RowIndex >= 4 && e.RowIndex <= 7)
            {
                double value = (short)((chl.ListAuxChl[0].DCap >> displayTemp * 16) & 0xFFFF);
                string temp = _sysConfig.SysUnit.ToDisplayTempStr(value.ToString(), false);
                e.Value = $"{temp}";
            }
            else if (e.RowIndex >= 8 && e.RowIndex <= 11)
            {
                // Rows past 11, such as row 12 when FloorCountEachFix is 12, match none of these
                // ranges and get no value.
                double value = (short)((chl.ListAuxChl[0].CEng >> displayTemp * 16) & 0xFFFF);
                string temp = _sysConfig.SysUnit.ToDisplayTempStr(value.ToString(), false);
                e.Value = $"{temp}";
            }
        }

        /// <summary>
        /// Column dispatcher for the 3PT fixture grid: each row is one zero-based fixture, and the
        /// column's ColType selects the handler that fills the cell.
        /// </summary>
        private void dataGridViewFixtureView_3PTValueNeeded(DataGridViewCell cell, FixDataGridViewCol col,
            DataGridViewCellValueEventArgs e)
        {
            if (!_autoLine.Config.OneZwjSomeFix)
            {
                return;
            }
            // Rows past the configured fixture count get no value, which also keeps pos within the
            // range used to index ListFixStatus.
            if (e.RowIndex >= _autoLine.Config.TotalFixCount)
            {
                return;
            }

            int pos = e.RowIndex;

            FixtureStatus fix = ListFixStatus[pos];
            Device dev = null;
            PlcLY3PT plc3PT = null;
            // One-based device that owns the row; with FixCountEachDev 4, row 5 belongs to device
            // (5 / 4) + 1 = 2.
            ushort devID = (ushort)(((pos) / _autoLine.Config.FixCountEachDev) + 1);
            // The device is looked up only while the client is connected, so handlers get a null
            // plc3PT when disconnected or when no device is found.
            if (Client != null && Client.Connected)
            {
                dev = Client.LookForDev(DeviceType, devID);
            }
            if (dev != null)
            {
                plc3PT = dev.Plc3PT;
            }
            // Column types with no case here leave the cell unchanged.
            switch (col.ColType)
            {
                // The ID, floor, connection, line-mode and line-status columns come from row or
                // fixture data and do not take the PLC.
                case PlcStatus.type.BFV3PT_DEVID:
                    On3PTDevID(devID, e);
                    break;
                case PlcStatus.type.BFV3PT_FLOORID:
                    On3PTFloorID(pos, e);
                    break;

                case PlcStatus.type.BFV3PT_CONNECT_STATUS:
                    OnConnectStatus(cell, e);
                    break;
                case PlcStatus.type.BFV3PT_ON_LINE_MODE:
                    OnLineMode(cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_ON_LINE_STATUS:
                    OnLineStatus(cell, fix, e);
                    break;

                case PlcStatus.type.BFV3PT_TRAY_IN_LEFT:
                // The left tray-in type and tray 1 share one handler, as do the right tray-in type
                // and tray 2 below.
                case PlcStatus.type.BFV3PT_TRAY1:
                    On3PTTrayInLeft(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_TRAY_IN_RIGHT:
                case PlcStatus.type.BFV3PT_TRAY2:
                    On3PTTrayInRight(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_TRAY_LOC_LEFT:
                    On3PTTrayLocLeft(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_TRAY_LOC_RIGHT:
                    On3PTTrayLocRight(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_PRESS_LOC:

                    On3PTPressLoc(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_FIRE_DOOR:
                    On3PTFireDoor(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_PRESS_SV_STATE:
                    On3PTPressSvState(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_SLIGHT:
                    On3PTSlight(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_LOW_VACUUM:
                    On3PTLowVacuum(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_HIGH_VACUUM:
                    On3PTHighVacuum(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_TRAY_UP_DOWN:
                    On3PTTrayUpDown(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_AUTO:
                    On3PTAuto(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_AIR_PRESS:
                    On3PTAirPress(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_EVN_TEMP_LEFT:
                    On3PTEvnTempLeft(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_EVN_TEMP_RIGHT:
                    On3PTEvnTempRight(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_CONTROL_TYPE:
                    On3PTCtrlType(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_ERR_CODE:
                    On3PTErrCode(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_OTHER_FIRE_ALARM:
                    On3PTOtherFireAlarm(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_BED_ERR_ALARM:
                    On3PTBedErrAlarm(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_COOK_DOOR:
                    On3PTCookDoor(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_PLC_HEARTBEAT:
                    On3PTPlcHeartBeat(plc3PT, cell, fix, e);
                    break;

                case PlcStatus.type.BFV3PT_PLC_AUTO:
                    On3PTPlcAuto(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_ALL_PROTECTED:
                    On3PTAllProtected(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_SYS_START_STOP:
                    On3PTSysStartStop(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_MODE_CHG:
                    On3PTModeChg(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_ALARM_RESET:
                    On3PTAlarmReset(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_CONNECT_TEST:
                    On3PTConnectTest(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_SHOW_TRAYCODE:
                    On3PTShowTrayCode(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_GRATING_STATUS:
                    On3PTGratingStatus(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_SHOW_TRAYCODE_RIGHT:
                    On3PTShowTrayCodeRight(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_TRAY3:
                    On3PTTray3(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_TRAY4:
                    On3PTTray4(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_DOOR_LOCK:
                    // Door lock, fixture name and test time come from the fixture status or row
                    // position, so they are called without the PLC.
                    On3PTLockStatus(fix, cell, e);
                    break;
                case PlcStatus.type.BFV3PT_FIXTRURE_NAME:
                    On3PTResourceName(pos, e);
                    break;
                case PlcStatus.type.BFV3PT_TEST_TIME:
                    On3PTTrayRuntime(fix, e);
                    break;
                case PlcStatus.type.BFV3PT_SMOKE_PARTICLES:
                    On3PTSmokeParticles(plc3PT, cell, fix, e);
                    break;
                case PlcStatus.type.BFV3PT_PPC:
                    On3PTSmokeSensitiveConcentration(plc3PT, cell, fix, e);
                    break;

            }
        }
    }
}
