/*
 * Supplies the value, style and tooltip of each cell in the MiniCell fixture status grid, through
 * the DataGridViewCellValueEventArgs the grid passes when it asks for a cell value. In the
 * per-device row layout, the dispatcher maps a row to its fixture and its slot inside that
 * fixture. It then fetches the PLC view of the fixture's first device through the connected client
 * and switches on the column's PlcStatus type to one handler. PLC-backed handlers use
 * Get3PTTrayIndexInDev to find the row's entry in plc.ListStatus and show one flag or reading from
 * it. Most handlers pick a style from the data and then replace it with _styleOffline when
 * IsFixOnLine reports the fixture offline, so offline wins. The fixtureView_3PT helpers compute
 * device, resource and floor labels from a fixture index for the layout where rows are fixtures.
 */
namespace BTS.MiniCell352
{
    public partial class MiniCell : System.Windows.Forms.Form, Common.AutoLinePlusConfig.ILogInfo
    {





        #region fixtureView_3PT_SomeZwj
        /// <summary>
        /// Fills one cell for the layout where each grid row is one device and several device rows
        /// share one fixture. It resolves the row's fixture and the row's slot inside it, and looks
        /// up the PLC view of the fixture's first device. It then hands off by column type.
        /// Handlers that read the PLC receive null when no device was found.
        /// </summary>
        private void dataGridViewFixtureView_3PT_SomeZwj_ValueNeeded(System.Windows.Forms.DataGridViewCell cell, FixDataGridViewCol col, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // When OneZwjSomeFix is set this layout is not used, so the method returns with
            // e.Value left unassigned.
            if (this._autoLine.Config.OneZwjSomeFix == true)
            {
                return;
            }
            // Only rows 0 to TotalDevCount-1 reach the fixture lookup below; any later row returns
            // without a value.
            if (e.RowIndex >= this._autoLine.Config.TotalDevCount)
            {
                return;
            }
            //每个zwj挡板为n个夹具. 实际增加的行数等同于设备数.
            int nFixIndex           = RowIndexToFixIndex(e.RowIndex);
            AutoLine.FixtureStatus _fix   = this.ListFixStatus[nFixIndex];
            //每个设备对应n行. 本self zwj的index
            int nDevIndexInFix = e.RowIndex % _autoLine.Config.DevCountEachFixture;
            Common.Device Dev       = null;
            // The device is looked up only while the client is connected. The fixture's first
            // device ID is cast to byte and then widened to UInt16 for LookForDev, so only its low
            // eight bits take part in the lookup.
            if (this.Client != null && this.Client.Connected == true)
            {
                Dev = this.Client.LookForDev(DeviceType, (System.UInt16)(byte)_fix.ListDevID[0]);
            }
            Common.Device.PlcLY3PT Plc = null;
            // Plc stays null when the client is disconnected or no device matched. Each PLC
            // handler checks for null itself before touching ListStatus.
            if (Dev != null)
            {
                Plc   = Dev.Plc3PT;
            }
            // Each column's PlcStatus type selects exactly one handler. A type with no case here
            // leaves the cell untouched.
            switch (col.ColType)
            {
            // The NULL column type shows the FixtureID of the row's fixture.
            case Common.PlcStatus.type.NULL:
            {
                On3PT_SomeZwj_FixID(_fix, e);
                break;
            }
            case Common.PlcStatus.type.Devid:
            {
                On3PT_SomeZwj_DevID(e);
                break;
            }
            case Common.PlcStatus.type.floorID:
            {
                On3PT_SomeZwj_FloorID(nDevIndexInFix, e);
                break;
            }
            case Common.PlcStatus.type.ConnectStatus:
            {
                OnConnectStatus(cell, e);
                break;
            }
            case Common.PlcStatus.type.LineMode:
            {
                OnLineMode(cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.LineStatus:
            {
                OnLineStatus(cell, _fix, e);
                break;
            }
            // tray1 and tray2 reuse the left and right in-position handlers, so those columns show
            // the InPosLeft and InPosRight flags.
            case Common.PlcStatus.type.trayInLeft:
            case Common.PlcStatus.type.tray1:
            {
                On3PTTrayInLeft(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.trayInRight:
            case Common.PlcStatus.type.tray2:
            {
                On3PTTrayInRight(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.trayLocLeft:
            {
                On3PTTrayLocLeft(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.trayLocRight:
            {
                On3PTTrayLocRight(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.pressLoc:
            {
                On3PTPressLoc(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.fireDoor:
            {
                On3PTFireDoor(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.pressSVState:
            {
                On3PTPressSvState(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.slight:
            {
                On3PTSlight(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.lowVacuum:
            {
                On3PTLowVacuum(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.highVacuum:
            {
                On3PTHighVacuum(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.trayUpDown:
            {
                On3PTTrayUpDown(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.auto:
            {
                On3PTAuto(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.airPress:
            {
                On3PTAirPress(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.evnTempLeft:
            {
                On3PTEvnTempLeft(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.evnTempRight:
            {
                On3PTEvnTempRight(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.ctrlType:
            {
                On3PTCtrlType(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.errCode:
            {
                On3PTErrCode(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.otherFireAlarm:
            {
                On3PTOtherFireAlarm(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.bedErrAlarm:
            {
                On3PTBedErrAlarm(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.cookDoor:
            {
                On3PTCookDoor(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.plcHeartBeat:
            {
                On3PTPlcHeartBeat(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.plcAuto:
            {
                On3PTPlcAuto(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.allProtected:
            {
                On3PTAllProtected(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.sysStartStop:
            {
                On3PTSysStartStop(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.modeChg:
            {
                On3PTModeChg(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.alarmReset:
            {
                On3PTAlarmReset(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.connectTest:
            {
                On3PTConnectTest(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.showTrayCode:
            {
                On3PTShowTrayCode(Plc, cell, _fix, e);
                break;
            }
            // In this layout the resource name is keyed by the row's device number, while
            // On3PTResourceName derives the device from a fixture index.
            case Common.PlcStatus.type.resourceName:
            {
                On3PT_SomeZwj_ResourceName(nFixIndex, e);
                break;
            }
            case Common.PlcStatus.type.showTrayCodeRight:
            {
                On3PTShowTrayCodeRight(Plc, cell, _fix, e);
                break;
            }
            // Lock status and tray runtime are taken from the fixture status alone and get no PLC
            // argument.
            case Common.PlcStatus.type.lockStatus:
            {
                On3PTLockStatus(_fix, cell, e);
                break;
            }
            case Common.PlcStatus.type.trayRuntime:
            {
                On3PTTrayRuntime(_fix, e);
                break;
            }
            case Common.PlcStatus.type.tray3:
            {
                On3PTTray3(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.tray4:
            {
                On3PTTray4(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.gratingStatus:
            {
                On3PTGratingStatus(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.smokeParticles:
            {
                On3PTSmokeParticles(Plc, cell, _fix, e);
                break;
            }
            case Common.PlcStatus.type.smokeSensitiveConcentration:
            {
                On3PTSmokeSensitiveConcentration(Plc, cell, _fix, e);
                break;
            }
            }
        }

        /// <summary>
        /// Floor numbers are one-based: slot 0 shows 1 and slot n-1 shows n.
        /// </summary>
        private void On3PT_SomeZwj_FloorID(int nDevIndexInFix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            //一个fix占1-n层. nDevIndexInFix==[0,n)
            e.Value = (nDevIndexInFix + 1);
        }
        /// <summary>
        /// Looks up the display name of the device this row stands for. It falls back to "--" when
        /// the dictionary is null or has no entry for that device.
        /// </summary>
        private void On3PT_SomeZwj_ResourceName(int nFixIndex, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            string strResourceName = "--";
            // Device numbers follow the row order and are one-based, so row 0 is device 1. This
            // matches what On3PT_SomeZwj_DevID shows in the device ID column.
            int nLaoHuaJiDevID = e.RowIndex + 1;
            if (_autoLine.Config.DictDevResource != null && _autoLine.Config.DictDevResource.ContainsKey(nLaoHuaJiDevID))
            {
                strResourceName = _autoLine.Config.DictDevResource[nLaoHuaJiDevID];
            }
            e.Value = strResourceName;
        }

        /// <summary>
        /// In this layout the device ID column is simply the one-based row number.
        /// </summary>
        private void On3PT_SomeZwj_DevID(System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            //老化机id
            e.Value = (e.RowIndex + 1);
        }
        /// <summary>
        /// Shows the fixture's FixtureID, so every device row of one fixture repeats the same
        /// value.
        /// </summary>
        private void On3PT_SomeZwj_FixID(AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            //上位机FixId
            e.Value = fix.FixtureID;
        }
        #endregion

        #region fixtureView_3PT

        /// <summary>
        /// Writes the given device ID unchanged; the caller decides which ID belongs to the row.
        /// </summary>
        private void On3PTDevID(System.UInt16 sDevID, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            e.Value = sDevID;
        }

        /// <summary>
        /// Uses the same "--" fallback as On3PT_SomeZwj_ResourceName. Here the device number is
        /// derived from the fixture index, because one device holds FixCountEachDev consecutive
        /// fixtures.
        /// </summary>
        private void On3PTResourceName(int nFixIndex, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            string strResourceName = "--";
            // Integer division groups consecutive fixtures per device. For example,
            // FixCountEachDev = 3 and nFixIndex = 7 give 7 / 3 + 1 = 3. The cast to byte keeps
            // only the low eight bits.
            byte sDevID = (byte)(nFixIndex / _autoLine.Config.FixCountEachDev + 1);
            if (_autoLine.Config.DictDevResource != null && _autoLine.Config.DictDevResource.ContainsKey(sDevID))
            {
                strResourceName = _autoLine.Config.DictDevResource[sDevID];
            }
            e.Value = strResourceName;
        }

        /// <summary>
        /// Gives a fixture a one-based position number. The formula depends on the start mode in
        /// _sysConfig.sysSet.
        /// </summary>
        private void On3PTFloorID(int nFixIndex, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // By default, positions repeat every 2 * FixCountEachDev fixtures. For example,
            // FixCountEachDev = 3 and nFixIndex = 4 give 4 % 6 + 1 = 5.
            int nFloorValue = nFixIndex % (_autoLine.Config.FixCountEachDev * 2) + 1;   // 给出每列#老化机设备 1/2/3的位置编号。
            // The four listed 8Cell and Space16 chamber modes restart numbering every
            // FixCountEachDev fixtures instead. With the same numbers, nFixIndex = 4 gives 4 % 3 +
            // 1 = 2.
            if (this._sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.None_PlateBoard3PT_ChamberDouble_8Cell || this._sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.None_PlateBoard3PT_ChamberMulti_8Cell || this._sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.None_PlateBoard3PT_ChamberDouble_Space16 || this._sysConfig.sysSet.StartModee == Common.SystemSet.StartMode.None_PlateBoard3PT_ChamberMulti_Space16)
            {
                nFloorValue = nFixIndex % _autoLine.Config.FixCountEachDev + 1;
            }
            else if (Common.SystemSet.IsTJ_Space(this._sysConfig.sysSet.StartModee))
            {
                // Modes accepted by IsTJ_Space number fixtures straight through with no wrap, so
                // nFixIndex = 4 shows 5. This branch is only checked when the mode is not one of
                // the four above.
                nFloorValue = nFixIndex + 1;
            }
            e.Value = nFloorValue;
        }
        #endregion

        #region Customized
        /// <summary>
        /// BTC连接状态
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="e"></param>
        private void OnConnectStatus(System.Windows.Forms.DataGridViewCell cell, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // Style is assigned in both branches below, so it needs no starting value.
            System.Windows.Forms.DataGridViewCellStyle style;
            string tip = string.Empty;

            // IsFixOnLine fills tip through the ref argument. Whatever it writes becomes the
            // tooltip, whether the fixture is online or offline.
            if (this._autoLine.IsFixOnLine(RowIndexToFixIndex(e.RowIndex), ref tip))
            {
                style = this._styleNormal;
                e.Value = Common.Resource.Resource.connect;
            }
            else
            {
                style = this._styleWarning;
                e.Value = Common.Resource.Resource.disconnect;
            }
            // This cell gets a style on every call, because its result does not depend on a PLC
            // lookup.
            cell.Style = style;
            cell.ToolTipText = tip;
        }

        /// <summary>
        /// 设备工作模式
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="e"></param>
        private void OnLineMode(System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // Any mode other than normal is shown as a warning.
            System.Windows.Forms.DataGridViewCellStyle style = this._styleNormal;
            if (fix.Modee != AutoLine.FixtureStatus.mode.normal)
            {
                style = this._styleWarning;
            }

            // FixtureStatus.Text turns the mode value into its display text; the value is written
            // before the offline check.
            e.Value = AutoLine.FixtureStatus.Text(fix.Modee);

            // The offline check runs after the mode check, so an offline fixture shows
            // _styleOffline whatever its mode. FixtureID minus one is passed as the fixture index,
            // the same pattern every handler below uses.
            if (this._autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// 设备工序状态
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="e"></param>
        private void OnLineStatus(System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // Style precedence is: offline, then the emergency step, then a non-blank error text,
            // otherwise normal.
            System.Windows.Forms.DataGridViewCellStyle style = this._styleNormal;

            // The step text gets the GetUpgradeTip suffix appended, and the value is written
            // before any style decision.
            string stepName = AutoLine.FixtureStatus.Text(fix.Progres);
            stepName        = stepName + this.GetUpgradeTip(fix);
            e.Value         = stepName;

            string tip = string.Empty;
            // The tooltip is filled only in the error branch. An offline or emergency fixture
            // therefore shows an empty tooltip even when Errorr has text.
            if (this._autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
            {
                style = this._styleOffline;
            }
            else if (fix.Progres == AutoLine.FixtureStatus.step.emergency)
            {
                style = this._styleWarning;
            }
            else if (string.IsNullOrWhiteSpace(fix.Errorr) == false)
            {
                // When the error text equals the load-fail calibration text from N2Define, it
                // still goes into the tooltip but the style stays normal. Any other error text
                // switches the cell to warning.
                if (string.Equals(Interface.LeakRate.N2Define.Text(Interface.LeakRate.N2Define.DPL_CALI_ERR_CODE._LoadFail), fix.Errorr) == false)
                {
                    style = this._styleWarning;
                }
                tip = fix.Errorr;
            }

            // Tooltip and style are set on every call, so an earlier error tip is cleared once
            // Errorr becomes blank.
            cell.ToolTipText = tip;
            cell.Style = style;
        }

        /// <summary>
        /// 备料,在仓
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="e"></param>
        private void On3PTTrayInLeft(Common.Device.PlcLY3PT plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // The style starts as offline, so a null PLC leaves the cell styled offline with no
            // value written.
            System.Windows.Forms.DataGridViewCellStyle style = this._styleOffline;
            if (plc != null)
            {
                // Get3PTTrayIndexInDev takes the fixture ID and the one-based row number and
                // returns this row's index into plc.ListStatus. Every PLC handler below makes the
                // same call.
                int Tray_index = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);
                // An index at or past the end of ListStatus returns before cell.Style is assigned.
                // The cell then keeps its previous style and receives no value.
                if (Tray_index >= plc.ListStatus.Count)
                {
                    return;
                }
                // A set InPosLeft flag shows Have + Tray in normal style; a clear flag shows
                // NoTray as a warning.
                if (plc.ListStatus[Tray_index].Enable(Common.Device.PlcLY3PTItem.type.InPosLeft) == true)
                {
                    e.Value = Common.Resource.Resource.Have + Common.Resource.Resource.Tray;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoTray;
                    style = this._styleWarning;
                }
            }

            // This check is applied last, so an offline fixture overrides the tray result with
            // _styleOffline.
            if (this._autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// 备料,在仓
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="e"></param>
        private void On3PTTrayInRight(Common.Device.PlcLY3PT plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // Mirrors On3PTTrayInLeft but reads the InPosRight flag. The same null-PLC, range and
            // offline rules apply.
            System.Windows.Forms.DataGridViewCellStyle style = this._styleOffline;
            if (plc != null)
            {
                int Tray_index = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);
                if (Tray_index >= plc.ListStatus.Count)
                {
                    return;
                }
                // A set flag shows Have + Tray in normal style; a clear flag shows NoTray as a
                // warning.
                if (plc.ListStatus[Tray_index].Enable(Common.Device.PlcLY3PTItem.type.InPosRight) == true)
                {
                    e.Value = Common.Resource.Resource.Have + Common.Resource.Resource.Tray;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoTray;
                    style = this._styleWarning;
                }
            }

            if (this._autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 取料位
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="e"></param>
        private void On3PTTrayLocLeft(Common.Device.PlcLY3PT plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // Same structure as the in-position handlers. Here the CH1PosLeft flag chooses between
            // ArrLocation and NoArrLocation.
            System.Windows.Forms.DataGridViewCellStyle style = this._styleOffline;

            if (plc != null)
            {
                int Tray_index = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);
                if (Tray_index >= plc.ListStatus.Count)
                {
                    return;
                }
                // A set flag is shown in normal style; a clear flag is shown as a warning.
                if (plc.ListStatus[Tray_index].Enable(Common.Device.PlcLY3PTItem.type.CH1PosLeft) == true)
                {
                    e.Value = Common.Resource.Resource.ArrLocation;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoArrLocation;
                    style = this._styleWarning;
                }
            }

            if (this._autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// 取料位
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="e"></param>
        private void On3PTTrayLocRight(Common.Device.PlcLY3PT plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // Right-side counterpart of On3PTTrayLocLeft, reading the CH1PosRight flag with the
            // same texts and styles.
            System.Windows.Forms.DataGridViewCellStyle style = this._styleOffline;

            if (plc != null)
            {
                int Tray_index = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);
                if (Tray_index >= plc.ListStatus.Count)
                {
                    return;
                }
                if (plc.ListStatus[Tray_index].Enable(Common.Device.PlcLY3PTItem.type.CH1PosRight) == true)
                {
                    e.Value = Common.Resource.Resource.ArrLocation;//右获取料位
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoArrLocation;
                    style = this._styleWarning;
                }
            }

            if (this._autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }
        /// <summary>
        /// 压紧 取料位。保持压开状态。
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="e"></param>
        private void On3PTPressLoc(Common.Device.PlcLY3PT plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // Combines the Closure and Stretch flags of one ListStatus entry into one of three
            // texts.
            System.Windows.Forms.DataGridViewCellStyle style = this._styleOffline;

            if (plc != null)
            {
                int Tray_index = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);
                if (Tray_index >= plc.ListStatus.Count)
                {
                    return;
                }
                //plcPressClosure plcPressStretch, plcPress4mA, plcPress20mA  压紧 取料位
                if (plc.ListStatus[Tray_index].Enable(Common.Device.PlcLY3PTItem.type.Closure) == true && plc.ListStatus[Tray_index].Enable(Common.Device.PlcLY3PTItem.type.Stretch) == false)
                {
                    // Closure set with Stretch clear is the only combination shown in normal
                    // style.
                    e.Value = Common.Resource.Resource.Closure;
                    style = this._styleNormal;
                }
                else if (plc.ListStatus[Tray_index].Enable(Common.Device.PlcLY3PTItem.type.Closure) == false && plc.ListStatus[Tray_index].Enable(Common.Device.PlcLY3PTItem.type.Stretch) == true)
                {
                    // Stretch set with Closure clear shows Stretch as a warning.
                    e.Value = Common.Resource.Resource.Stretch;
                    style = this._styleWarning;
                }
                else
                {
                    // Both flags set, or both clear, fall through to _Running, also shown as a
                    // warning.
                    e.Value = Common.Resource.Resource._Running;
                    style = this._styleWarning;
                }
            }

            if (this._autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// 烟雾颗粒物报警
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="e"></param>
        private void On3PTSmokeParticles(Common.Device.PlcLY3PT plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // Same skeleton as the tray handlers, but the polarity is reversed: a set flag means
            // an alarm.
            System.Windows.Forms.DataGridViewCellStyle style = this._styleOffline;
            if (plc != null)
            {
                int Tray_index = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);
                if (Tray_index >= plc.ListStatus.Count)
                {
                    return;
                }
                //rSmokeParticles1, rSmokeParticles2, rSmokeParticles3, rSmokeParticles4, //烟雾颗粒物报警
                if (plc.ListStatus[Tray_index].Enable(Common.Device.PlcLY3PTItem.type.rSmokeParticles) == true)
                {
                    // A set rSmokeParticles flag shows HaveAlarm as a warning; a clear flag shows
                    // NoAlarm in normal style.
                    e.Value = Common.Resource.Resource.HaveAlarm;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoAlarm;
                    style = this._styleNormal;
                }
            }

            if (this._autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// 烟雾浓度报警
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="e"></param>
        private void On3PTSmokeSensitiveConcentration(Common.Device.PlcLY3PT plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // Same reversed polarity as On3PTSmokeParticles, reading the
            // rSmokeSensitiveConcentration flag.
            System.Windows.Forms.DataGridViewCellStyle style = this._styleOffline;

            if (plc != null)
            {
                int Tray_index = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);
                if (Tray_index >= plc.ListStatus.Count)
                {
                    return;
                }
                //rSmokeSensitiveConcentration1, rSmokeSensitiveConcentration2, rSmokeSensitiveConcentration3, rSmokeSensitiveConcentration4, //烟雾浓度报警
                if (plc.ListStatus[Tray_index].Enable(Common.Device.PlcLY3PTItem.type.rSmokeSensitiveConcentration) == true)
                {
                    // A set flag shows HaveAlarm as a warning; a clear flag shows NoAlarm in
                    // normal style.
                    e.Value = Common.Resource.Resource.HaveAlarm;
                    style = this._styleWarning;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoAlarm;
                    style = this._styleNormal;
                }
            }

            if (this._autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// 箱门开关到位报警
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="e"></param>
        private void On3PTFireDoor(Common.Device.PlcLY3PT plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // Shows the aAlarms flag of the row's ListStatus entry as an open or closed state.
            System.Windows.Forms.DataGridViewCellStyle style = this._styleOffline;

            if (plc != null)
            {
                int Tray_index = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);
                if (Tray_index >= plc.ListStatus.Count)
                {
                    return;
                }
                // A set aAlarms flag shows Open in normal style; a clear flag shows close as a
                // warning. The next four handlers use the same Open/close mapping.
                if (plc.ListStatus[Tray_index].Enable(Common.Device.PlcLY3PTItem.type.aAlarms) == true)
                {
                    e.Value = Common.Resource.Resource.Open;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.close;
                    style = this._styleWarning;
                }
            }

            if (this._autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// 压力源报警
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="e"></param>
        private void On3PTPressSvState(Common.Device.PlcLY3PT plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // Reads the PressSvState flag with the Open/close mapping of On3PTFireDoor.
            System.Windows.Forms.DataGridViewCellStyle style = this._styleOffline;

            if (plc != null)
            {
                int Tray_index = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);
                if (Tray_index >= plc.ListStatus.Count)
                {
                    return;
                }
                //plcPressSvState压力源状态，0启动1报警
                if (plc.ListStatus[Tray_index].Enable(Common.Device.PlcLY3PTItem.type.PressSvState) == true)
                {
                    e.Value = Common.Resource.Resource.Open;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.close;
                    style = this._styleWarning;
                }
            }

            if (this._autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// 保护跳动置位
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="e"></param>
        private void On3PTSlight(Common.Device.PlcLY3PT plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // Reads the Warn flag: set shows Open in normal style, clear shows close as a warning.
            System.Windows.Forms.DataGridViewCellStyle style = this._styleOffline;

            if (plc != null)
            {
                int Tray_index = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);
                if (Tray_index >= plc.ListStatus.Count)
                {
                    return;
                }
                if (plc.ListStatus[Tray_index].Enable(Common.Device.PlcLY3PTItem.type.Warn) == true)
                {
                    e.Value = Common.Resource.Resource.Open;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.close;
                    style = this._styleWarning;
                }
            }

            if (this._autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// 真空低压报警
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="e"></param>
        private void On3PTLowVacuum(Common.Device.PlcLY3PT plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // Reads the LowVacuum flag with the same Open/close mapping and the same offline
            // override.
            System.Windows.Forms.DataGridViewCellStyle style = this._styleOffline;

            if (plc != null)
            {
                int Tray_index = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);
                if (Tray_index >= plc.ListStatus.Count)
                {
                    return;
                }
                if (plc.ListStatus[Tray_index].Enable(Common.Device.PlcLY3PTItem.type.LowVacuum) == true)
                {
                    e.Value = Common.Resource.Resource.Open;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.close;
                    style = this._styleWarning;
                }
            }

            if (this._autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// 真空高压报警
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="e"></param>
        private void On3PTHighVacuum(Common.Device.PlcLY3PT plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // Reads the HighVacuum flag with the same Open/close mapping and the same offline
            // override.
            System.Windows.Forms.DataGridViewCellStyle style = this._styleOffline;

            if (plc != null)
            {
                int Tray_index = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);
                if (Tray_index >= plc.ListStatus.Count)
                {
                    return;
                }
                if (plc.ListStatus[Tray_index].Enable(Common.Device.PlcLY3PTItem.type.HighVacuum) == true)
                {
                    e.Value = Common.Resource.Resource.Open;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.close;
                    style = this._styleWarning;
                }
            }

            if (this._autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// 电机气缸上下位置
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="e"></param>
        private void On3PTTrayUpDown(Common.Device.PlcLY3PT plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // Reads the TrayUpDown flag and reuses the ArrLocation and NoArrLocation texts of the
            // pick-position handlers.
            System.Windows.Forms.DataGridViewCellStyle style = this._styleOffline;

            if (plc != null)
            {
                int Tray_index = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);
                if (Tray_index >= plc.ListStatus.Count)
                {
                    return;
                }
                if (plc.ListStatus[Tray_index].Enable(Common.Device.PlcLY3PTItem.type.TrayUpDown) == true)
                {
                    e.Value = Common.Resource.Resource.ArrLocation;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.NoArrLocation;
                    style = this._styleWarning;
                }
            }

            if (this._autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }


        /// <summary>
        /// 自动
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="e"></param>
        private void On3PTAuto(Common.Device.PlcLY3PT plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // A set Auto flag shows Automatic in normal style; a clear flag shows Manual as a
            // warning.
            System.Windows.Forms.DataGridViewCellStyle style = this._styleOffline;

            if (plc != null)
            {
                int Tray_index = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);
                if (Tray_index >= plc.ListStatus.Count)
                {
                    return;
                }
                if (plc.ListStatus[Tray_index].Enable(Common.Device.PlcLY3PTItem.type.Auto) == true)
                {
                    e.Value = Common.Resource.Resource.Automatic;
                    style = this._styleNormal;
                }
                else
                {
                    e.Value = Common.Resource.Resource.Manual;
                    style = this._styleWarning;
                }
            }

            if (this._autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// 气压传感器
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="e"></param>
        private void On3PTAirPress(Common.Device.PlcLY3PT plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // The measurement handlers start from _styleNormal rather than _styleOffline. A null
            // PLC therefore gives a normal-styled empty cell unless the fixture is offline.
            System.Windows.Forms.DataGridViewCellStyle style = this._styleNormal;

            if (plc != null)
            {
                int Tray_index = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);
                if (Tray_index >= plc.ListStatus.Count)
                {
                    return;
                }
                // AirPressure is formatted by SystemUnit.ToDisplayValueStr for the gDPa unit
                // index, and the unit text from Unit.GetUnit is appended. The cell value is
                // therefore a string, not a number.
                e.Value = Common.SystemUnit.ToDisplayValueStr(plc.ListStatus[Tray_index].AirPressure, Common.Unit.UnitIndex.gDPa, 1000f, true) + Common.Unit.GetUnit(Common.Unit.UnitIndex.gDPa);
            }

            if (this._autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// 环境温度左  1个PT一个温度.
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="e"></param>
        private void On3PTEvnTempLeft(Common.Device.PlcLY3PT plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // Same pattern as On3PTAirPress, reading EvnTempLeft with the TrayTemp unit index.
            System.Windows.Forms.DataGridViewCellStyle style = this._styleNormal;

            if (plc != null)
            {
                int Tray_index = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);
                if (Tray_index >= plc.ListStatus.Count)
                {
                    return;
                }
                // Passes the same 1000f and true arguments as the air-pressure column; only the
                // unit index differs.
                e.Value = Common.SystemUnit.ToDisplayValueStr(plc.ListStatus[Tray_index].EvnTempLeft, Common.Unit.UnitIndex.TrayTemp, 1000f, true) + Common.Unit.GetUnit(Common.Unit.UnitIndex.TrayTemp);
            }

            if (this._autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// 环境温度右
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="e"></param>
        private void On3PTEvnTempRight(Common.Device.PlcLY3PT plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // Right-side counterpart of On3PTEvnTempLeft, reading EvnTempRight with the same
            // formatting.
            System.Windows.Forms.DataGridViewCellStyle style = this._styleNormal;

            if (plc != null)
            {
                int Tray_index = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);
                if (Tray_index >= plc.ListStatus.Count)
                {
                    return;
                }
                e.Value = Common.SystemUnit.ToDisplayValueStr(plc.ListStatus[Tray_index].EvnTempRight, Common.Unit.UnitIndex.TrayTemp, 1000f, true) + Common.Unit.GetUnit(Common.Unit.UnitIndex.TrayTemp);
            }

            if (this._autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }

        /// <summary>
        /// 控制类型
        /// </summary>
        /// <param name="plc"></param>
        /// <param name="cell"></param>
        /// <param name="e"></param>
        private void On3PTCtrlType(Common.Device.PlcLY3PT plc, System.Windows.Forms.DataGridViewCell cell, AutoLine.FixtureStatus fix, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // Shows the control-type text of the row's ListStatus entry. The style only reflects
            // online or offline, because it starts normal.
            System.Windows.Forms.DataGridViewCellStyle style = this._styleNormal;

            if (plc != null)
            {
                int Tray_index = this._autoLine.Get3PTTrayIndexInDev(fix.FixtureID, e.RowIndex + 1);
                if (Tray_index >= plc.ListStatus.Count)
                {
                    return;
                }
                // GetCtrlType on the status entry supplies the display value directly, with no
                // unit formatting.
                e.Value = plc.ListStatus[Tray_index].GetCtrlType();
            }

            // As in the other handlers, an offline fixture replaces the normal style with
            // _styleOffline.
            if (this._autoLine.IsFixOnLine(fix.FixtureID - 1) == false)
            {
                style = this._styleOffline;
            }
            cell.Style = style;
        }
        #endregion
    }
}
